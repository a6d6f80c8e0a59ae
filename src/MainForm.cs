/*
 * Lists files and computes an MD5 hash for each one on a background thread. Files come in by drag
 * and drop or through the open dialog, and dropped folders are walked recursively. Each file
 * becomes a list row whose Tag holds an ItemData record, and an empty hash in that record means
 * the row is still pending. StartWork launches one worker thread. The worker asks the UI thread
 * through Invoke for the first pending row, streams that file through MD5 and writes back the hex
 * digest or the error text. Settings live in a ConfigData object that is read from and written to
 * an XML file beside the executable.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.IO;
using System.Threading;
using System.Xml;
using System.Security.Cryptography;
using System.Xml.Serialization;


namespace VisualMD5
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Fills the two image lists with file icons. The index returned by AddFileIcon is stored
        /// in each list row.
        /// </summary>
        private Etier.IconHelper.IconListManager _iconListManager;
        /// <summary>
        /// The list view draws from these two image lists, assigned in the constructor: small icons
        /// for detail rows and large icons for the icon view.
        /// </summary>
        private System.Windows.Forms.ImageList _smallImageList = new System.Windows.Forms.ImageList();
        private System.Windows.Forms.ImageList _largeImageList = new System.Windows.Forms.ImageList();

        /// <summary>
        /// Kept so that StopWork can abort the worker and wait for it when the form closes.
        /// </summary>
        private Thread m_WorkThread = null;
        /// <summary>
        /// Set to true by StartWork and set back by GetWorkItem once no pending row is left.
        /// GetWorkItem runs on the UI thread through Invoke, and StartWork is called from UI
        /// handlers, so reads and writes of this flag never overlap.
        /// </summary>
        private bool m_bWorking = false;

        /// <summary>
        /// Held in a field so that FormClosing can remove this same delegate instance from the
        /// static Application.Idle event. Otherwise the event would go on calling OnIdle after the
        /// form is gone.
        /// </summary>
        private System.EventHandler idleEventHandler;


        /// <summary>
        /// Stays empty until MainForm_Load builds the path. That happens before LoadConfig reads
        /// the file and before SaveConfig writes it.
        /// </summary>
        private string m_sConfigFile = "";

        /// <summary>
        /// The field initializers of ConfigData act as the defaults when the file is missing or
        /// fails to deserialize.
        /// </summary>
        private ConfigData m_Config = new ConfigData();


        public MainForm()
        {
            InitializeComponent();

            // 32-bit depth keeps the alpha channel of the file icons.
            _smallImageList.ColorDepth = ColorDepth.Depth32Bit;
            _largeImageList.ColorDepth = ColorDepth.Depth32Bit;

            _smallImageList.ImageSize = new Size(16, 16);
            _largeImageList.ImageSize = new Size(32, 32);

            // The image lists are configured before they are handed over, so every icon added
            // later uses these sizes and this depth.
            _iconListManager = new Etier.IconHelper.IconListManager(_smallImageList, _largeImageList);

            listView1.SmallImageList = _smallImageList;
            listView1.LargeImageList = _largeImageList;

            // OnIdle enables or disables commands each time the message queue empties, so no
            // handler has to update them itself.
            idleEventHandler = new System.EventHandler(OnIdle);
            System.Windows.Forms.Application.Idle += idleEventHandler;

        }



        private void menuItem_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }



        private string StringToMD5Hash(string inputString)
        {
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] result = md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(inputString));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                sb.AppendFormat("{0:x2}",result[i]);
            }

            return sb.ToString();
        }


        private string StringToMD5Hash2(string inputString)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            return BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(inputString)))
                .Replace("-", "").ToLower();
        }

        private string StringToMD5Hash3(string inputString)
        {
            byte[] b = Encoding.ASCII.GetBytes(inputString);
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            md5.TransformBlock(b, 0, 1, b, 0);
            md5.TransformFinalBlock(b, 1, 2);
            
            byte[] result = md5.Hash;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                sb.AppendFormat("{0:x2}", result[i]);
            }

            return sb.ToString();
        }

        private void menuItem_About_Click(object sender, EventArgs e)
        {
            AboutForm about = new AboutForm();
            about.ShowDialog(this);
            about.Dispose();
        }


        /// <summary>
        /// Walks the folder depth-first: subfolders recurse and files become rows. A path that is
        /// not an existing directory returns silently. No hashing starts here, so the caller must
        /// call StartWork afterwards.
        /// </summary>
        private void SearchAndAddFileToList(string sPath)
        {
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(sPath);
            if (!di.Exists)
            {
                return;
            }

            FileSystemInfo[] fsis = di.GetFileSystemInfos("*.*");
            foreach (FileSystemInfo fsi in fsis)
            {
                if (fsi is DirectoryInfo)
                {
                    SearchAndAddFileToList(fsi.FullName);
                }
                else if (fsi is FileInfo)
                {
                    AddFileToList(fsi.FullName);
                }
            }
        }


        /// <summary>
        /// Each dropped path is expanded if it is a folder and added as one row if it is a file.
        /// The worker is started once, after all rows exist.
        /// </summary>
        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] sFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
                for (int i = 0; i < sFiles.Length; i++)
                {
                    if (Directory.Exists(sFiles[i]))
                    {
                        SearchAndAddFileToList(sFiles[i]);
                    }
                    else
                    {
                        AddFileToList(sFiles[i]);
                    }
                }

                StartWork();
            }
        }

        /// <summary>
        /// Only file-list drops are accepted, and they are shown with the copy cursor. Any other
        /// data gets None, so DragDrop never fires for it.
        /// </summary>
        private void listView1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = DragDropEffects.None;
        }






        /// <summary>
        /// Adds one pending row for the path. Nothing checks whether the path is already listed, so
        /// a second add creates a second row. The row text follows the full-path option at the time
        /// of the add.
        /// </summary>
        private void AddFileToList(string sPathName)
        {
            System.Threading.Monitor.Enter(listView1);

            System.IO.FileInfo fi = new System.IO.FileInfo(sPathName);
            string sTypeName = Etier.IconHelper.IconReader.GetFileTypeName(sPathName);
            System.Windows.Forms.ListViewItem Item = null;

            if (menuItem_ShowFullPath.Checked)
            {
                Item = listView1.Items.Add(sPathName, _iconListManager.AddFileIcon(sPathName));
            }
            else
            {
                Item = listView1.Items.Add(System.IO.Path.GetFileName(sPathName), _iconListManager.AddFileIcon(sPathName));
            }
            // The sub-item order is fixed and is used by index everywhere else: 0 name, 1 hash, 2
            // size, 3 type, 4 modified. The "n0" format gives grouped digits, for example 1234567
            // becomes "1,234,567" under an English culture.
            Item.SubItems.Add("");
            Item.SubItems.Add(fi.Length.ToString("n0"));
            Item.SubItems.Add(sTypeName);
            Item.SubItems.Add(fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm"));

            // The record keeps the full path, whatever column 0 shows, so ShowFullPath, the worker
            // and double-click can always find the file. The empty sMD5 marks the row as pending
            // for GetWorkItem.
            ItemData Data = new ItemData();
            Data.sPathName = sPathName;
            Data.sMD5 = "";
            Data.lSize = fi.Length;
            Data.sTypeName = sTypeName;
            Data.Modified = fi.LastWriteTime;
            Item.Tag = Data;

            System.Threading.Monitor.Exit(listView1);
        }




        /// <summary>
        /// Rewrites column 0 of every row from the stored path. This relies on every row's Tag
        /// holding an ItemData record.
        /// </summary>
        private void ShowFullPath(bool bShow)
        {
            System.Threading.Monitor.Enter(listView1);

            ItemData Data;
            foreach (ListViewItem Item in listView1.Items)
            {
                Data = (ItemData)Item.Tag;
                if (bShow)
                {
                    Item.SubItems[0].Text = Data.sPathName;
                }
                else
                {
                    Item.SubItems[0].Text = System.IO.Path.GetFileName(Data.sPathName);
                }
            }

            System.Threading.Monitor.Exit(listView1);
        }

     
        /// <summary>
        /// Starts the worker only if none is working. A working worker finds newly added items by
        /// itself; one that has found none left is only ending, so a new one is started.
        /// </summary>
        private bool StartWork()
        {
            if (m_bWorking)
            {
                return true;
            }

            m_bWorking = true;
            m_WorkThread = new Thread(WorkThread);
            // A background thread does not keep the process alive once the main window's message
            // loop ends.
            m_WorkThread.IsBackground = true;
            m_WorkThread.Start();

            return true;
        }

        /// <summary>
        /// Returns when no worker was ever started or the last one has already finished. Otherwise
        /// it aborts the worker and waits in Join until it has ended, so the worker is no longer
        /// touching the list when FormClosed goes on to SaveConfig.
        /// </summary>
        private void StopWork()
        {
            if (m_WorkThread == null)
            {
                return;
            }
            if (!m_WorkThread.IsAlive)
            {
                return;
            }

            m_WorkThread.Abort();
            m_WorkThread.Join();
        }


        /// <summary>
        /// These delegate types let the worker marshal calls onto the UI thread with Invoke and
        /// BeginInvoke.
        /// </summary>
        private delegate System.Windows.Forms.ListViewItem GetWorkItemDelegate();
        /// <summary>
        /// Scans the rows from the top and returns the first one with an empty hash, marked in blue
        /// with the calculating text. It returns null when none is pending. Rows added while the
        /// worker runs are found on the next call, and rows that Refresh has reset are found again.
        /// </summary>
        private System.Windows.Forms.ListViewItem GetWorkItem()
        {
            System.Windows.Forms.ListViewItem itemCurrent = null;

            System.Threading.Monitor.Enter(listView1);

            foreach (System.Windows.Forms.ListViewItem item in listView1.Items)
            {
                ItemData Data = (ItemData)item.Tag;
                if (Data.sMD5 == "")
                {
                    item.SubItems[1].Text = Properties.Resources.str_calculating;
                    item.ForeColor = Color.Blue;
                    itemCurrent = item;
                    break;
                }
            }
            // With no pending item the worker ends, so StartWork must start a new one.
            m_bWorking = (itemCurrent != null);

            System.Threading.Monitor.Exit(listView1);

            return itemCurrent;
        }

        private delegate void SetItemMD5Delegate(System.Windows.Forms.ListViewItem Item, string sMD5);
        /// <summary>
        /// Stores either a digest or an error message. Both are non-empty, so GetWorkItem skips
        /// this row from now on. Black replaces the blue set while the row was calculating.
        /// </summary>
        private void SetItemMD5(System.Windows.Forms.ListViewItem Item, string sMD5)
        {
            System.Threading.Monitor.Enter(listView1);

            ItemData Data = (ItemData)Item.Tag;
            Data.sMD5 = sMD5;
            Item.Tag = Data;
            Item.SubItems[1].Text = sMD5;
            Item.ForeColor = Color.Black;

            System.Threading.Monitor.Exit(listView1);
        }

        private delegate void ShowWorkStatusDelegate(bool bShow);
        /// <summary>
        /// The owner-draw style makes the status bar raise DrawItem, where the progress bar is
        /// placed over the panel. The Text style stops those calls while the bar is hidden.
        /// </summary>
        private void ShowWorkStatus(bool bShow)
        {
            if (bShow)
            {
                progressBar1.Visible = true;
                progressBar1.Value = 0;
                statusBar1.Panels[0].Style = StatusBarPanelStyle.OwnerDraw;
            }
            else
            {
                progressBar1.Visible = false;
                progressBar1.Value = 0;
                statusBar1.Panels[0].Style = StatusBarPanelStyle.Text;
            }
        }

        private delegate void UpdateWorkProgressDelegate(int nPercent);
        /// <summary>
        /// WorkThread only sends percentages from 1 to 100, each larger than the one before, for
        /// the current file.
        /// </summary>
        private void UpdateWorkProgress(int nPercent)
        {
            progressBar1.Value = nPercent;
        }

        /// <summary>
        /// The worker loop hashes one pending row at a time until GetWorkItem returns null. Getting
        /// a row and setting its hash use the blocking Invoke, so the list is changed only on the
        /// UI thread. Progress uses BeginInvoke, so reading the file never waits for the progress
        /// bar to repaint.
        /// </summary>
        private void WorkThread()
        {
            // Files are read in chunks of this size. A 1,048,576-byte file takes 103 reads, the
            // last of 4,096 bytes.
            byte[] bufData = new byte[10240];

            int nRead = 0;

            System.Windows.Forms.ListViewItem itemCurrent = null;
            string sMD5_string = "";

            long nDoneBytes = 0;
            int nCurrent = 0;
            int nLast = 0;


            GetWorkItemDelegate fGetWorkItem = new GetWorkItemDelegate(this.GetWorkItem);
            SetItemMD5Delegate fSetItemMD5 = new SetItemMD5Delegate(this.SetItemMD5);

            ShowWorkStatusDelegate fShowWorkStatus = new ShowWorkStatusDelegate(this.ShowWorkStatus);
            UpdateWorkProgressDelegate fUpdateWorkProgress = new UpdateWorkProgressDelegate(this.UpdateWorkProgress);

            this.Invoke(fShowWorkStatus, true);

            itemCurrent = (System.Windows.Forms.ListViewItem)this.Invoke(fGetWorkItem);

            while (itemCurrent != null)
            {
                ItemData Data = (ItemData)itemCurrent.Tag;
                // A new hasher is created for each file, because TransformFinalBlock finalizes the
                // previous one.
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                try
                {
                    // The stream is closed even when a read fails or the worker is aborted.
                    using (FileStream fs = new FileStream(Data.sPathName, FileMode.Open, FileAccess.Read))
                    {
                        // The counters restart for each file, so the bar begins again from zero.
                        nDoneBytes = 0;
                        nCurrent = 0;
                        nLast = 0;

                        // An empty file returns 0 on the first read. The loop body never runs, so
                        // there is no division by its zero length, and the result is the MD5 of no
                        // data.
                        nRead = fs.Read(bufData, 0, bufData.Length);
                        while (nRead > 0)
                        {
                            // Only the nRead bytes just read are hashed, so leftover bytes from a
                            // longer earlier read in the buffer never enter the digest.
                            md5.TransformBlock(bufData, 0, nRead, bufData, 0);

                            nDoneBytes += nRead;
                            // The percentage of the current file read so far, counted in long so large
                            // files do not overflow. For example, 5,120 of 10,240 bytes gives 50.
                            nCurrent = (int)((nDoneBytes * 100) / fs.Length);
                            // A message is posted only when the whole percentage grows, which
                            // makes at most 100 posts per file however many reads it takes.
                            if (nCurrent > nLast)
                            {
                                this.BeginInvoke(fUpdateWorkProgress, nCurrent);
                                nLast = nCurrent;
                            }

                            nRead = fs.Read(bufData, 0, bufData.Length);
                        }
                        // A zero-length final block completes the hash after all data has gone
                        // through TransformBlock.
                        md5.TransformFinalBlock(bufData, 0, 0);
                    }


                    // Each of the 16 hash bytes becomes two lowercase hex digits, giving 32
                    // characters in total.
                    byte[] hashBytes = md5.Hash;
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < hashBytes.Length; i++)
                    {
                        sb.AppendFormat("{0:x2}", hashBytes[i]);
                    }
                    sMD5_string = sb.ToString();
                }
                catch (IOException ex)
                {
                    // A file that is gone, locked or unreadable shows the error in place of its
                    // hash, so the worker moves on to the next item.
                    sMD5_string = ex.Message;
                }
                catch (UnauthorizedAccessException ex)
                {
                    // A denied file gets the same treatment as an I/O error: its message is shown
                    // in place of a hash.
                    sMD5_string = ex.Message;
                }


                // Invoke waits until the row is updated, so the next GetWorkItem cannot hand back
                // this same row.
                this.Invoke(fSetItemMD5, itemCurrent, sMD5_string);

                itemCurrent = (System.Windows.Forms.ListViewItem)this.Invoke(fGetWorkItem);
            }

            // Hides and resets the bar once no pending row is left. m_bWorking is already false at
            // this point, so a later StartWork creates a new worker.
            this.Invoke(fShowWorkStatus, false);
        }

        /// <summary>
        /// Places the progress bar over the panel. The panel's bounds are relative to the status
        /// bar, so the status bar's location is added, and the bar is grown by one pixel on each
        /// side. For example, a panel at (0,2,200,18) in a status bar at (0,400) gives bar bounds
        /// (-1,401,202,20).
        /// </summary>
        private void statusBar1_DrawItem(object sender, StatusBarDrawItemEventArgs sbdevent)
        {
            if (sbdevent.Panel == statusBarPanel1 && progressBar1.IsHandleCreated)
            {
                progressBar1.Bounds = new Rectangle(
                    sbdevent.Bounds.X + statusBar1.Location.X - 1,
                    sbdevent.Bounds.Y + statusBar1.Location.Y - 1,
                    sbdevent.Bounds.Width + 2,
                    sbdevent.Bounds.Height + 2
                    );
            }
        }

        /// <summary>
        /// Reads the settings and applies them to the window and the menus. When the file is
        /// missing, the window is centred using the default size. When reading fails, the exception
        /// is swallowed and m_Config keeps its defaults, so left and top are both 0. Clearing
        /// XmlResolver stops the reader from resolving external resources.
        /// </summary>
        private void LoadConfig()
        {
            bool bDefaultWindowPos = false;
            XmlSerializer sr = new XmlSerializer(typeof(ConfigData));
            if (File.Exists(m_sConfigFile))
            {
                try
                {
                    // The reader is closed even when the file cannot be read.
                    using (XmlTextReader reader = new XmlTextReader(m_sConfigFile))
                    {
                        reader.XmlResolver = null;
                        m_Config = (ConfigData)sr.Deserialize(reader);
                    }
                }
                catch
                {
                }
            }
            else
            {
                bDefaultWindowPos = true;
            }

            if (bDefaultWindowPos)
            {
                Rectangle rcWork = Screen.GetWorkingArea(this);

                // For example, a 1920 by 1040 working area with the default 674 by 432 size gives
                // Left 623 and Top 304.
                Left = (rcWork.Width - m_Config.width) / 2;
                Top = (rcWork.Height - m_Config.height) / 2;
            }
            else
            {
                Left = m_Config.left;
                Top = m_Config.top;
            }

            Size = new Size(m_Config.width, m_Config.height);

            // This relies on the list view having exactly the five columns added by the designer.
            listView1.Columns[0].Width = m_Config.col_0_size;
            listView1.Columns[1].Width = m_Config.col_1_size;
            listView1.Columns[2].Width = m_Config.col_2_size;
            listView1.Columns[3].Width = m_Config.col_3_size;
            listView1.Columns[4].Width = m_Config.col_4_size;

            menuItem_TopMost.Checked = m_Config.always_on_top;
            TopMost = menuItem_TopMost.Checked;
            menuItem_ShowFullPath.Checked = m_Config.show_full_path;
            ShowFullPath(menuItem_ShowFullPath.Checked);
            menuItem_DoubleClickToRun.Checked = m_Config.double_click_to_run;

            // Every option in the group is unchecked first, so exactly one is checked afterwards.
            // A stored value outside the three cases leaves none checked.
            foreach (MenuItem item in menuItem_CopyToClipboard.MenuItems)
            {
                item.Checked = false;
            }

            switch (m_Config.copy_to_clipboard)
            {
                case InfoMode.md5_only:
                    menuItem_MD5Only.Checked = true;
                    break;
                case InfoMode.name_and_md5:
                    menuItem_NameAndMD5.Checked = true;
                    break;
                case InfoMode.all_details:
                    menuItem_AllDetails.Checked = true;
                    break;
            }


            foreach (MenuItem item in menuItem_SaveToFile.MenuItems)
            {
                item.Checked = false;
            }

            switch (m_Config.save_to_file)
            {
                case InfoMode.md5_only:
                    menuItem_MD5Only2.Checked = true;
                    break;
                case InfoMode.name_and_md5:
                    menuItem_NameAndMD52.Checked = true;
                    break;
                case InfoMode.all_details:
                    menuItem_AllDetails2.Checked = true;
                    break;
            }

        }

        /// <summary>
        /// Copies the window geometry and the column widths into m_Config. The other fields are
        /// already current because the Options handlers write them at each change. The file is then
        /// overwritten.
        /// </summary>
        private void SaveConfig()
        {
            m_Config.left = Left;
            m_Config.top = Top;
            m_Config.width = Size.Width;
            m_Config.height = Size.Height;

            m_Config.col_0_size = listView1.Columns[0].Width;
            m_Config.col_1_size = listView1.Columns[1].Width;
            m_Config.col_2_size = listView1.Columns[2].Width;
            m_Config.col_3_size = listView1.Columns[3].Width;
            m_Config.col_4_size = listView1.Columns[4].Width;

            XmlSerializer sr = new XmlSerializer(typeof(ConfigData));
            System.IO.StreamWriter sw = new System.IO.StreamWriter(m_sConfigFile, false, System.Text.Encoding.Default);
            sr.Serialize(sw, m_Config);
            sw.Close();
        }



        /// <summary>
        /// Each field maps to a child element of the same name under the root element. A field
        /// missing from the file keeps the value of its initializer.
        /// </summary>
        [Serializable()]
        [XmlRoot("VisualMD5_Config")]
        public class ConfigData
        {
            [XmlElement("left")]
            public int left = 0;

            [XmlElement("top")]
            public int top = 0;

            [XmlElement("width")]
            public int width = 674;

            [XmlElement("height")]
            public int height = 432;

            [XmlElement("col_0_size")]
            public int col_0_size = 120;

            [XmlElement("col_1_size")]
            public int col_1_size = 220;

            [XmlElement("col_2_size")]
            public int col_2_size = 90;

            [XmlElement("col_3_size")]
            public int col_3_size = 100;

            [XmlElement("col_4_size")]
            public int col_4_size = 100;


            [XmlElement("always_on_top")]
            public bool always_on_top = false;

            [XmlElement("show_full_path")]
            public bool show_full_path = false;

            [XmlElement("double_click_to_run")]
            public bool double_click_to_run = false;

            [XmlElement("copy_to_clipboard")]
            public InfoMode copy_to_clipboard = InfoMode.md5_only;

            [XmlElement("save_to_file")]
            public InfoMode save_to_file = InfoMode.name_and_md5;
        }

        /// <summary>
        /// A row's record. sMD5 is empty while the row is pending, and afterwards holds either the
        /// hex digest or an error message.
        /// </summary>
        public class ItemData
        {
            public string sPathName;
            public string sMD5;
            public long lSize;
            public string sTypeName;
            public DateTime Modified;
        }


        /// <summary>
        /// Sets which columns Copy and Save write: hash only; hash and name; or hash, name, size,
        /// type and modified time.
        /// </summary>
        public enum InfoMode
        {
            md5_only,
            name_and_md5,
            all_details
        }


        /// <summary>
        /// The config path is built from the folder of the running assembly before LoadConfig needs
        /// it. The progress bar starts hidden.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string sAppPath = Path.GetDirectoryName(asm.Location);
            m_sConfigFile = Path.Combine(sAppPath, "VisualMD5.cfg");
  
            ShowWorkStatus(false);

            LoadConfig();
        }

        /// <summary>
        /// The worker is stopped first, so it is no longer updating the list when the settings are
        /// saved.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopWork();
            SaveConfig();
        }

        // Edit menu begin
        private void menuItem_ClearAll_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count == 0)
            {
                return;
            }

            // The confirmation question and title come from the resource strings. Only OK clears
            // the list.
            DialogResult dr = MessageBox.Show(Properties.Resources.str_ClearAll, Properties.Resources.str_ConfirmTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                listView1.Items.Clear();
            }
        }
        // Edit menu end


        // Options menu begin
        private void menuItem_TopMost_Click(object sender, EventArgs e)
        {
            // Every Options toggle updates the checkmark, m_Config and, where there is one, the
            // live effect together, so SaveConfig only has to write m_Config.
            menuItem_TopMost.Checked = !menuItem_TopMost.Checked;
            m_Config.always_on_top = menuItem_TopMost.Checked;
            TopMost = menuItem_TopMost.Checked;
        }

        private void menuItem_ShowFullPath_Click(object sender, EventArgs e)
        {
            menuItem_ShowFullPath.Checked = !menuItem_ShowFullPath.Checked;
            m_Config.show_full_path = menuItem_ShowFullPath.Checked;
            ShowFullPath(menuItem_ShowFullPath.Checked);
        }

        private void menuItem_DoubleClickToRun_Click(object sender, EventArgs e)
        {
            menuItem_DoubleClickToRun.Checked = !menuItem_DoubleClickToRun.Checked;
            m_Config.double_click_to_run = menuItem_DoubleClickToRun.Checked;
        }

        private void menuItem_MD5Only_Click(object sender, EventArgs e)
        {
            // The radio group is emulated by hand: all items are unchecked and then the chosen one
            // is checked.
            foreach (MenuItem item in menuItem_CopyToClipboard.MenuItems)
            {
                item.Checked = false;
            }

            menuItem_MD5Only.Checked = true;
            m_Config.copy_to_clipboard = InfoMode.md5_only;
        }

        private void menuItem_NameAndMD5_Click(object sender, EventArgs e)
        {
            foreach (MenuItem item in menuItem_CopyToClipboard.MenuItems)
            {
                item.Checked = false;
            }

            menuItem_NameAndMD5.Checked = true;
            m_Config.copy_to_clipboard = InfoMode.name_and_md5;
        }

        private void menuItem_AllDetails_Click(object sender, EventArgs e)
        {
            foreach (MenuItem item in menuItem_CopyToClipboard.MenuItems)
            {
                item.Checked = false;
            }

            menuItem_AllDetails.Checked = true;
            m_Config.copy_to_clipboard = InfoMode.all_details;
        }

        private void menuItem_MD5Only2_Click(object sender, EventArgs e)
        {
            foreach (MenuItem item in menuItem_SaveToFile.MenuItems)
            {
                item.Checked = false;
            }

            menuItem_MD5Only2.Checked = true;
            m_Config.save_to_file = InfoMode.md5_only;
        }

        private void menuItem_NameAndMD52_Click(object sender, EventArgs e)
        {
            foreach (MenuItem item in menuItem_SaveToFile.MenuItems)
            {
                item.Checked = false;
            }

            menuItem_NameAndMD52.Checked = true;
            m_Config.save_to_file = InfoMode.name_and_md5;
        }

        private void menuItem_AllDetails2_Click(object sender, EventArgs e)
        {
            foreach (MenuItem item in menuItem_SaveToFile.MenuItems)
            {
                item.Checked = false;
            }

            menuItem_AllDetails2.Checked = true;
            m_Config.save_to_file = InfoMode.all_details;
        }
        // Options menu end



        private void menuItem_Copy_Click(object sender, EventArgs e)
        {
            // Builds one line per selected row whose hash is not empty, so pending rows are
            // skipped but error messages are included. Lines are joined with CRLF and fields with
            // tabs. The text is taken from the displayed cells, so the name follows the full-path
            // setting. For example, name_and_md5 gives "hash<TAB>name".
            string sClipboardString = "";

            System.Threading.Monitor.Enter(listView1);

            ItemData Data;
            foreach (ListViewItem Item in listView1.SelectedItems)
            {
                Data = (ItemData)Item.Tag;
                if (Data.sMD5 == "")
                {
                    continue;
                }

                if (sClipboardString != "")
                {
                    sClipboardString += "\r\n";
                }
                switch (m_Config.copy_to_clipboard)
                {
                    case InfoMode.md5_only:
                        sClipboardString += Item.SubItems[1].Text;
                        break;
                    case InfoMode.name_and_md5:
                        sClipboardString += Item.SubItems[1].Text + "\t" + Item.SubItems[0].Text;
                        break;
                    case InfoMode.all_details:
                        sClipboardString += Item.SubItems[1].Text + "\t" + Item.SubItems[0].Text + "\t" + Item.SubItems[2].Text + "\t" + Item.SubItems[3].Text + "\t" + Item.SubItems[4].Text;
                        break;
                    default:
                        break;
                }
            }

            System.Threading.Monitor.Exit(listView1);

            // When no selected row qualifies, the clipboard is left untouched.
            if (sClipboardString != "")
            {
                System.Windows.Forms.Clipboard.SetText(sClipboardString);
            }
        }

        private void menuItem_Remove_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }

            // Nothing is removed unless the user confirms with OK.
            DialogResult dr = MessageBox.Show(Properties.Resources.str_Remove, Properties.Resources.str_ConfirmTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr != DialogResult.OK)
            {
                return;
            }

            System.Threading.Monitor.Enter(listView1);

            foreach (ListViewItem Item in listView1.SelectedItems)
            {
                Item.Remove();
            }

            System.Threading.Monitor.Exit(listView1);
        }

        /// <summary>
        /// Clears every row's hash so that the worker recomputes all rows from the top. If a worker
        /// is still running, it picks up the reset rows itself.
        /// </summary>
        private void menuItem_Refresh_Click(object sender, EventArgs e)
        {
            System.Threading.Monitor.Enter(listView1);

            foreach (ListViewItem Item in listView1.Items)
            {
                Item.SubItems[1].Text = "";

                ItemData Data = (ItemData)Item.Tag;
                Data.sMD5 = "";
                Item.Tag = Data;
            }

            System.Threading.Monitor.Exit(listView1);


            StartWork();
        }

        /// <summary>
        /// Adds every file chosen in the multi-select dialog and then starts the worker. Cancel
        /// adds nothing.
        /// </summary>
        private void menuItem_Open_Click(object sender, EventArgs e)
        {
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == DialogResult.Cancel)
            {
                return;
            }

            foreach (string sPathName in openFileDialog1.FileNames)
            {
                AddFileToList(sPathName);
            }

            StartWork();
        }

        /// <summary>
        /// Builds text the same way as Copy, but from all rows and with the save_to_file format.
        /// The dialog is not shown when no row has a hash yet. The chosen file is overwritten.
        /// </summary>
        private void menuItem_Save_Click(object sender, EventArgs e)
        {
            string sFileContent = "";

            System.Threading.Monitor.Enter(listView1);

            ItemData Data;
            foreach (ListViewItem Item in listView1.Items)
            {
                Data = (ItemData)Item.Tag;
                if (Data.sMD5 == "")
                {
                    continue;
                }

                if (sFileContent != "")
                {
                    sFileContent += "\r\n";
                }
                switch (m_Config.save_to_file)
                {
                    case InfoMode.md5_only:
                        sFileContent += Item.SubItems[1].Text;
                        break;
                    case InfoMode.name_and_md5:
                        sFileContent += Item.SubItems[1].Text + "\t" + Item.SubItems[0].Text;
                        break;
                    case InfoMode.all_details:
                        sFileContent += Item.SubItems[1].Text + "\t" + Item.SubItems[0].Text + "\t" + Item.SubItems[2].Text + "\t" + Item.SubItems[3].Text + "\t" + Item.SubItems[4].Text;
                        break;
                    default:
                        break;
                }
            }

            System.Threading.Monitor.Exit(listView1);

            if (sFileContent == "")
            {
                return;
            }

            
            DialogResult dr = saveFileDialog1.ShowDialog();
            if (dr == DialogResult.Cancel)
            {
                return;
            }

            System.IO.StreamWriter sw = new StreamWriter(saveFileDialog1.FileName);
            sw.Write(sFileContent);
            sw.Close();
        }

        /// <summary>
        /// When the option is on, the focused row's file is opened through the shell with its
        /// associated program.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (!m_Config.double_click_to_run)
            {
                return;
            }

            ListViewItem item = listView1.FocusedItem;
            if (item == null)
            {
                return;
            }

            ItemData Data = (ItemData)item.Tag;
            System.Diagnostics.Process.Start(Data.sPathName);
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        /// <summary>
        /// Marks every row as selected, which also enables the selection commands on the next idle
        /// pass.
        /// </summary>
        private void menuItem_SelectAll_Click(object sender, EventArgs e)
        {
           
                System.Threading.Monitor.Enter(listView1);
                foreach (ListViewItem item in listView1.Items)
                {
                    item.Selected = true;
                }
                System.Threading.Monitor.Exit(listView1);
            
        }

        /// <summary>
        /// Removes the idle handler before the form goes away.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            System.Windows.Forms.Application.Idle -= idleEventHandler;
        }

        private void OnIdle(object sender, EventArgs e)
        {

            // Commands that work on the whole list need at least one row.
            menuItem_Save.Enabled = menuItem_Refresh.Enabled = menuItem_SelectAll.Enabled = menuItem_ClearAll.Enabled
                = toolBarButton_Save.Enabled = toolBarButton_Refresh.Enabled = toolBarButton_ClearAll.Enabled
                = menuItem_Refresh2.Enabled = menuItem_SelectAll2.Enabled = menuItem_ClearAll2.Enabled
                = (listView1.Items.Count != 0);

            // Commands that work on the selection need at least one selected row.
            menuItem_Copy.Enabled = menuItem_Remove.Enabled = toolBarButton_Copy.Enabled = toolBarButton_Remove.Enabled
                = menuItem_Copy2.Enabled = menuItem_Remove2.Enabled
                = (listView1.SelectedItems.Count != 0);
        }

        /// <summary>
        /// Dispatches on the button's position in Buttons. Positions 2 and 5 have no case, so
        /// clicking those buttons does nothing. Adding or moving buttons changes these numbers.
        /// </summary>
        private void toolBar1_Click(object sender, ToolBarButtonClickEventArgs e)
        {
            switch (toolBar1.Buttons.IndexOf(e.Button))
            {
                case 0:
                    menuItem_Open_Click(sender, e);
                    break;
                case 1:
                    menuItem_Save_Click(sender, e);
                    break;
                case 3:
                    menuItem_Refresh_Click(sender, e);
                    break;
                case 4:
                    menuItem_Copy_Click(sender, e);
                    break;
                case 6:
                    menuItem_Remove_Click(sender, e);
                    break;
                case 7:
                    menuItem_ClearAll_Click(sender, e);
                    break;
            }
        }

        private void menuItem_HomePage_Click(object sender, EventArgs e)
        {
            // The address is handed to the shell, which opens it in the default handler.
            System.Diagnostics.Process.Start("http://www.vendor-home.example");
        }


    }
}
