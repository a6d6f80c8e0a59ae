/*
 * Drives MainForm end to end under xUnit: each test builds a fresh form with Start, feeds it files
 * through the drag-drop handler, file dialogs or AddFileToList, and checks the list, clipboard,
 * saved files and config file. Private fields and handlers are reached by name through Get and
 * Call, so renaming one in MainForm breaks a test at run time, not at compile time. Hashing runs
 * on a worker thread that reports through Invoke, so tests pump messages with WaitForHashes before
 * reading MD5 cells. Modal dialogs block the test thread, so Answer closes them from a timer that
 * ticks inside their modal loop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VisualMD5.Tests
{
    /// <summary>
    /// Drives the real MainForm as Program starts it: menu items are clicked, and the private
    /// handlers of the list and toolbar are called as their events call them.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Expected hashes for a file holding the three bytes of "abc" and for an empty file, in
        /// the lowercase hex the MD5 column shows.
        /// </summary>
        const string AbcMD5 = "900150983cd24fb0d6963f7d28e17f72";
        const string EmptyMD5 = "d41d8cd98f00b204e9800998ecf8427e";

        /// <summary>
        /// xUnit makes one instance per test, so each test gets its own random folder under the
        /// temp path, removed recursively in Dispose.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// The config file sits beside the built assembly, so all tests share it; the collection
        /// attribute runs them one at a time, and it is deleted before and after each test so every
        /// test starts from defaults.
        /// </summary>
        readonly string _configFile = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "VisualMD5.cfg");
        MainForm _form;
        System.Windows.Forms.Timer _answerTimer;

        public MainFormTests()
        {
            // File.Delete does nothing when the file is absent, so a first run does not fail here.
            Directory.CreateDirectory(_dir);
            File.Delete(_configFile);
        }

        public void Dispose()
        {
            // The timer goes first so it stops answering dialogs while the form shuts down.
            _answerTimer?.Dispose();
            // Tests that already closed the form leave it disposed, and Close on a disposed form
            // throws.
            if (_form != null && !_form.IsDisposed)
            {
                _form.Close();
            }
            // Closing the form writes settings, so the config is deleted only after Close.
            File.Delete(_configFile);
            Directory.Delete(_dir, true);
        }

        void Start()
        {
            // Show is modeless, so the test keeps control; DoEvents then handles the messages Show
            // queued before anything is asserted.
            _form = new MainForm();
            _form.Show();
            Application.DoEvents();
        }

        string MakeFile(string name, string content)
        {
            // Names may carry subfolders such as "folder/sub/deep.txt"; CreateDirectory makes the
            // parents and does nothing when they exist.
            string path = Path.Combine(_dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        object Call(string method, params object[] args)
        {
            // With no arguments the method gets (form, EventArgs.Empty) like an event handler;
            // otherwise the given arguments pass as they are, e.g. one path for AddFileToList. A
            // name with no match fails with a NullReferenceException here.
            return typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(_form, args.Length == 0 ? new object[] { _form, EventArgs.Empty } : args);
        }

        T Get<T>(string field)
        {
            // The designer fields are private, so reflection is the only way in; the cast fails
            // when the field has another type.
            return (T)typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_form);
        }

        /// <summary>
        /// Read again on each use, so it always reflects the form currently in _form.
        /// </summary>
        ListView List => Get<ListView>("listView1");

        void Click(string menuItem) => Get<MenuItem>(menuItem).PerformClick();

        /// <summary>
        /// A ToolBar reports clicks through one handler with the button in the event args, so the
        /// test builds those args for the named button and calls that handler.
        /// </summary>
        void ClickToolBar(string button)
        {
            var toolBar = Get<ToolBar>("toolBar1");
            Call("toolBar1_Click", toolBar, new ToolBarButtonClickEventArgs(Get<ToolBarButton>(button)));
        }

        /// <summary>
        /// Texts of the first cell in list order, which are file names or full paths depending on
        /// the Show Full Path option.
        /// </summary>
        string[] Names() => List.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();

        /// <summary>
        /// Local write time to the minute, e.g. 2 Jan 2020 15:04 gives "2020-01-02 15:04", the form
        /// the Modified cell is expected to use.
        /// </summary>
        static string Time(string path) => File.GetLastWriteTime(path).ToString("yyyy-MM-dd HH:mm");

        /// <summary>
        /// What Copy and Save give for a.txt ("abc") and b.txt (empty) in each mode, in menu order:
        /// MD5 only, name and MD5, all details.
        /// </summary>
        static string[] ModeTexts(string a, string b) => new[]
        {
            AbcMD5 + "\r\n" + EmptyMD5,
            AbcMD5 + "\ta.txt\r\n" + EmptyMD5 + "\tb.txt",
            AbcMD5 + "\ta.txt\t3\tTXT File\t" + Time(a) + "\r\n" + EmptyMD5 + "\tb.txt\t0\tTXT File\t" + Time(b),
        };

        /// <summary>
        /// Key state 0 at point (0,0), all effects allowed and Effect starting at None, so a
        /// DragEnter handler's choice can be read back from Effect.
        /// </summary>
        static DragEventArgs Drag(IDataObject data) => new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);

        /// <summary>
        /// Paths go in the FileDrop format as a string array, the shape file-manager drags take.
        /// </summary>
        void Drop(params string[] paths) => Call("listView1_DragDrop", List, Drag(new DataObject(DataFormats.FileDrop, paths)));

        /// <summary>
        /// Pumps messages, so the worker's Invoke calls get through, until every row has its hash
        /// and the worker has ended.
        /// </summary>
        void WaitForHashes()
        {
            // A wall-clock limit keeps a stuck worker from hanging the whole run.
            DateTime deadline = DateTime.Now.AddSeconds(30);
            // A row is pending while its sMD5 is the empty string; the thread check also waits out
            // the moment after the last row is filled but before the worker ends, and a null
            // thread counts as ended.
            while (List.Items.Cast<ListViewItem>().Any(item => ((MainForm.ItemData)item.Tag).sMD5 == "")
                || Get<Thread>("m_WorkThread")?.IsAlive == true)
            {
                Assert.True(DateTime.Now < deadline, "the hashes were not computed in time");
                // DoEvents runs the worker's Invoke calls on this thread; without it the worker
                // would block in Invoke and rows would never fill.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Answers each dialog that opens from now on, from a timer that ticks in its modal loop,
        /// and returns the dialogs seen.
        /// </summary>
        List<Form> Answer(Action<Form> answer)
        {
            // Only one timer answers at a time, so a later call replaces the earlier answer, as
            // the Remove test does when it switches from Cancel to OK.
            _answerTimer?.Dispose();
            var seen = new List<Form>();
            // A WinForms timer ticks through the message queue on the UI thread, so it still fires
            // inside a dialog's modal loop while the test thread waits in the click.
            _answerTimer = new System.Windows.Forms.Timer { Interval = 100 };
            _answerTimer.Tick += (sender, e) =>
            {
                // OpenForms is copied first because answering can close a form and change the
                // collection mid-loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The main form is skipped, and seen keeps the timer from answering the same
                    // dialog twice on later ticks.
                    if (form != _form && !seen.Contains(form))
                    {
                        seen.Add(form);
                        answer(form);
                    }
                }
            };
            _answerTimer.Start();
            // The list is still empty here; it fills during ticks and is read after the click that
            // opened the dialog returns.
            return seen;
        }

        /// <summary>
        /// Depth-first walk of every descendant control, since dialogs nest their controls inside
        /// panels.
        /// </summary>
        static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));

        static void Choose(Form fileDialog, string fileName, string button)
        {
            // The file name box is taken as the first editable drop-down combo; several files go
            // quoted and space-separated, as the Open test does.
            All(fileDialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
            All(fileDialog).OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        [Fact]
        public void Start_ShowsMenusToolbarAndColumnsAndClosesCleanly()
        {
            Start();

            // Top-level menus in display order.
            Assert.Equal(new[] { "File", "Edit", "Options", "Help" }, _form.Menu.MenuItems.Cast<MenuItem>().Select(item => item.Text));
            Assert.Equal(8, Get<ToolBar>("toolBar1").Buttons.Count);
            Assert.Equal(new[] { "Name", "MD5", "Size", "Type", "Modified" }, List.Columns.Cast<ColumnHeader>().Select(column => column.Text));

            _form.Close();
            Assert.True(_form.IsDisposed);
            // The config exists only after closing, since the constructor deleted it.
            Assert.True(File.Exists(_configFile));
        }

        [Fact]
        public void Open_ListsAndHashesTheChosenFiles()
        {
            string a = MakeFile("a.txt", "abc");
            string b = MakeFile("b.txt", "");
            Start();

            // Mono's file dialogs hang when the folder they last showed is gone.
            Get<OpenFileDialog>("openFileDialog1").InitialDirectory = _dir;
            // Answer must be set up before Click, because Click does not return until the dialog
            // closes.
            Answer(dialog => Choose(dialog, "\"" + a + "\" \"" + b + "\"", "Open"));
            Click("menuItem_Open");
            WaitForHashes();

            // Rows keep the order the files were given in the dialog.
            Assert.Equal(new[] { "a.txt", "b.txt" }, Names());
        }

        [Fact]
        public void DragAndDrop_AcceptsFilesAndAddsFoldersWithTheirSubFolders()
        {
            MakeFile("folder/top.txt", "1");
            MakeFile("folder/sub/deep.txt", "2");
            string single = MakeFile("single.txt", "3");
            Start();

            DragEventArgs files = Drag(new DataObject(DataFormats.FileDrop, new[] { single }));
            Call("listView1_DragEnter", List, files);
            DragEventArgs text = Drag(new DataObject(DataFormats.Text, "text"));
            // The same handler must give Copy for files and None for plain text.
            Call("listView1_DragEnter", List, text);
            Drop(Path.Combine(_dir, "folder"), single);
            WaitForHashes();

            Assert.Equal(DragDropEffects.Copy, files.Effect);
            Assert.Equal(DragDropEffects.None, text.Effect);
            // Sorted because the order in which a folder's files are listed is not fixed.
            Assert.Equal(new[] { "deep.txt", "single.txt", "top.txt" }, Names().OrderBy(name => name));
        }

        [Fact]
        public void Hashing_FillsTheMD5AndTheOtherCells()
        {
            string abc = MakeFile("abc.txt", "abc");
            // A fixed write time makes the Modified cell predictable.
            File.SetLastWriteTime(abc, new DateTime(2020, 1, 2, 15, 4, 0));
            string empty = MakeFile("empty.txt", "");
            string gone = MakeFile("gone.txt", "x");
            Start();

            // The worker waits for the form, so gone.txt is deleted before it is read.
            Drop(abc, empty, gone);
            File.Delete(gone);
            WaitForHashes();

            ListViewItem first = List.Items[0];
            // Cells are name, MD5, size in bytes, type name and modified time; "abc" written by
            // WriteAllText is 3 bytes.
            Assert.Equal(new[] { "abc.txt", AbcMD5, "3", "TXT File", "2020-01-02 15:04" }, first.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text));
            Assert.Equal(Color.Black, first.ForeColor);
            Assert.Equal(EmptyMD5, List.Items[1].SubItems[1].Text);
            // A file that cannot be read gets a message naming its path in the MD5 cell instead of
            // a hash.
            Assert.Contains(gone, List.Items[2].SubItems[1].Text);
        }

        [Fact]
        public void Save_WritesTheFinishedRowsInEachSaveMode()
        {
            string a = MakeFile("a.txt", "abc");
            string b = MakeFile("b.txt", "");
            Start();
            Drop(a, b);
            WaitForHashes();
            // Added without waiting, so this row has no hash yet and the expected text leaves it
            // out.
            Call("AddFileToList", MakeFile("pending.txt", "x"));
            Get<SaveFileDialog>("saveFileDialog1").InitialDirectory = _dir;

            string[] expected = ModeTexts(a, b);
            // The mode index follows the order of the Save To File submenu, the same order
            // ModeTexts uses.
            for (int mode = 0; mode < 3; mode++)
            {
                string target = Path.Combine(_dir, mode + ".txt");
                Get<MenuItem>("menuItem_SaveToFile").MenuItems[mode].PerformClick();
                Answer(dialog => Choose(dialog, target, "Save"));
                Click("menuItem_Save");

                // Rows are joined by CRLF with none after the last row.
                Assert.Equal(expected[mode], File.ReadAllText(target));
            }
        }

        [Fact]
        public void Copy_PutsTheSelectedFinishedRowsOnTheClipboardInEachCopyMode()
        {
            string a = MakeFile("a.txt", "abc");
            string b = MakeFile("b.txt", "");
            Start();
            Drop(a, b, MakeFile("unselected.txt", "x"));
            WaitForHashes();
            Call("AddFileToList", MakeFile("pending.txt", "x"));
            // Rows 0 and 1 are finished and selected, row 2 is finished but unselected, row 3 is
            // selected but unhashed; only rows 0 and 1 should be copied.
            List.Items[0].Selected = List.Items[1].Selected = List.Items[3].Selected = true;

            string[] expected = ModeTexts(a, b);
            for (int mode = 0; mode < 3; mode++)
            {
                Get<MenuItem>("menuItem_CopyToClipboard").MenuItems[mode].PerformClick();
                Click("menuItem_Copy");

                Assert.Equal(expected[mode], Clipboard.GetText());
            }
        }

        [Fact]
        public void Refresh_ComputesEveryHashAgain()
        {
            string a = MakeFile("a.txt", "");
            Start();
            Drop(a);
            WaitForHashes();

            // The row already shows the empty-file hash, so only a fresh read of the file can give
            // AbcMD5.
            File.WriteAllText(a, "abc");
            ClickToolBar("toolBarButton_Refresh");
            WaitForHashes();

            Assert.Equal(AbcMD5, List.Items[0].SubItems[1].Text);
        }

        [Fact]
        public void SelectAll_SelectsEveryRow()
        {
            Start();
            Drop(MakeFile("a.txt", "abc"), MakeFile("b.txt", ""));
            WaitForHashes();

            Click("menuItem_SelectAll");

            Assert.Equal(2, List.SelectedItems.Count);
        }

        [Fact]
        public void Remove_TakesTheSelectedRowsOnlyWhenConfirmed()
        {
            Start();
            Drop(MakeFile("a.txt", "abc"), MakeFile("b.txt", ""));
            WaitForHashes();
            List.Items[0].Selected = true;

            // Setting DialogResult on a modal form closes it; Cancel must leave both rows.
            List<Form> asked = Answer(dialog => dialog.DialogResult = DialogResult.Cancel);
            Click("menuItem_Remove");
            Assert.Equal(new[] { "a.txt", "b.txt" }, Names());
            // Exactly one dialog, titled Confirm, was shown.
            Assert.Equal("Confirm", asked.Single().Text);

            Answer(dialog => dialog.DialogResult = DialogResult.OK);
            // The toolbar path, confirmed with OK, removes only the selected a.txt.
            ClickToolBar("toolBarButton_Remove");
            Assert.Equal(new[] { "b.txt" }, Names());
        }

        [Fact]
        public void ClearAll_EmptiesTheListWhenConfirmed()
        {
            Start();
            Drop(MakeFile("a.txt", "abc"), MakeFile("b.txt", ""));
            WaitForHashes();

            List<Form> asked = Answer(dialog => dialog.DialogResult = DialogResult.OK);
            Click("menuItem_ClearAll2");

            Assert.Empty(List.Items);
            Assert.Equal("Confirm", asked.Single().Text);
        }

        [Fact]
        public void Options_TopMostFullPathAndDoubleClickToRun()
        {
            string a = MakeFile("a.txt", "abc");
            // The script marks its run by creating a file next to itself; chmod lets it be started
            // directly.
            string script = MakeFile("run.sh", "#!/bin/sh\ntouch \"$0.ran\"\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            Start();
            Drop(a, script);
            WaitForHashes();

            Click("menuItem_TopMost");
            Assert.True(_form.TopMost);

            Click("menuItem_ShowFullPath");
            string b = MakeFile("b.txt", "");
            Drop(b);
            WaitForHashes();
            // The option rewrites the rows already listed as well as new ones, and turning it off
            // restores plain names.
            Assert.Equal(new[] { a, script, b }, Names());
            Click("menuItem_ShowFullPath");
            Assert.Equal(new[] { "a.txt", "run.sh", "b.txt" }, Names());

            List.FocusedItem = List.Items[1];
            // With the option off a double-click must start nothing; the half-second sleep gives a
            // started process time to leave its mark.
            Call("listView1_DoubleClick");
            Thread.Sleep(500);
            Assert.False(File.Exists(script + ".ran"));

            Click("menuItem_DoubleClickToRun");
            Call("listView1_DoubleClick");
            // The process runs on its own, so its mark is polled for up to ten seconds.
            DateTime deadline = DateTime.Now.AddSeconds(10);
            while (!File.Exists(script + ".ran") && DateTime.Now < deadline)
            {
                Thread.Sleep(50);
            }
            Assert.True(File.Exists(script + ".ran"));
        }

        [Fact]
        public void ModeItems_ActAsRadioGroups()
        {
            Start();

            foreach (string group in new[] { "menuItem_CopyToClipboard", "menuItem_SaveToFile" })
            {
                MenuItem[] items = Get<MenuItem>(group).MenuItems.Cast<MenuItem>().ToArray();
                foreach (MenuItem chosen in items)
                {
                    chosen.PerformClick();
                    // After each click exactly the clicked item of its group is checked.
                    Assert.Equal(items.Select(item => item == chosen), items.Select(item => item.Checked));
                }
            }
        }

        [Fact]
        public void Settings_AreSavedOnExitAndRestoredAtTheNextStart()
        {
            Start();
            Rectangle area = Screen.GetWorkingArea(_form);
            // With no config the 674 by 432 form is centered in the working area, e.g. a 1920 by
            // 1040 area gives (623, 304).
            Assert.Equal(new Point((area.Width - 674) / 2, (area.Height - 432) / 2), _form.Location);

            Click("menuItem_TopMost");
            Click("menuItem_ShowFullPath");
            Click("menuItem_DoubleClickToRun");
            Click("menuItem_AllDetails");
            Click("menuItem_MD5Only2");
            _form.Bounds = new Rectangle(10, 20, 700, 500);
            List.Columns[1].Width = 250;
            // Exit closes the form, which writes these settings to the config file.
            Click("menuItem_Exit");

            // A new form reads the config written by the first one.
            Start();
            Assert.Equal(new Rectangle(10, 20, 700, 500), _form.Bounds);
            Assert.Equal(250, List.Columns[1].Width);
            Assert.True(_form.TopMost);
            Assert.All(new[] { "menuItem_TopMost", "menuItem_ShowFullPath", "menuItem_DoubleClickToRun", "menuItem_AllDetails", "menuItem_MD5Only2" },
                item => Assert.True(Get<MenuItem>(item).Checked, item));
        }

        [Fact]
        public void Commands_AreEnabledOnlyWithRowsOrASelection()
        {
            string[] needRows = { "menuItem_Save", "menuItem_Refresh", "menuItem_SelectAll", "menuItem_ClearAll", "toolBarButton_Save",
                "toolBarButton_Refresh", "toolBarButton_ClearAll", "menuItem_Refresh2", "menuItem_SelectAll2", "menuItem_ClearAll2" };
            string[] needSelection = { "menuItem_Copy", "menuItem_Remove", "toolBarButton_Copy", "toolBarButton_Remove", "menuItem_Copy2", "menuItem_Remove2" };
            // Fields are MenuItem or ToolBarButton, so Enabled is read by reflection on either
            // type.
            Func<string, bool> enabled = name =>
            {
                object command = Get<object>(name);
                return (bool)command.GetType().GetProperty("Enabled").GetValue(command);
            };
            Start();

            // OnIdle is where the enabled states are updated, and no idle message arrives between
            // these steps, so it is called directly.
            Call("OnIdle");
            Assert.DoesNotContain(true, needRows.Concat(needSelection).Select(enabled));

            Drop(MakeFile("a.txt", "abc"));
            WaitForHashes();
            Call("OnIdle");
            // A row without a selection enables the list-wide commands but not the ones that act
            // on a selection.
            Assert.DoesNotContain(false, needRows.Select(enabled));
            Assert.DoesNotContain(true, needSelection.Select(enabled));

            List.Items[0].Selected = true;
            Call("OnIdle");
            Assert.DoesNotContain(false, needSelection.Select(enabled));
        }

        [Fact]
        public void About_OpensTheDialogWithNameAndVersion()
        {
            Start();
            string[] labels = null;

            List<Form> seen = Answer(dialog =>
            {
                labels = All(dialog).OfType<Label>().Select(label => label.Text).ToArray();
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Click("menuItem_About");

            Assert.IsType<AboutForm>(seen.Single());
            // The about dialog is disposed once it closes.
            Assert.True(seen.Single().IsDisposed);
            Assembly program = typeof(MainForm).Assembly;
            // ProductName and ProductVersion come from these two assembly attributes, so the
            // labels must match them.
            Assert.Equal(new[] { program.GetCustomAttribute<AssemblyProductAttribute>().Product,
                program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion }, labels);
        }

        [Fact]
        public void CommandsWithNothingToActOn_AskNothingAndLeaveTheClipboard()
        {
            Start();
            // Any dialog that opens is closed and recorded; the test expects none.
            List<Form> asked = Answer(dialog => dialog.Close());
            Clipboard.SetText("before");

            // Clear All on an empty list must not ask.
            Call("menuItem_ClearAll_Click");
            Call("AddFileToList", MakeFile("pending.txt", "x"));
            // Remove with no row selected must not ask.
            Call("menuItem_Remove_Click");
            List.Items[0].Selected = true;
            // The only selected row has no hash, so Copy and Save have nothing to output and must
            // neither ask nor touch the clipboard.
            Call("menuItem_Copy_Click");
            Call("menuItem_Save_Click");

            Assert.Equal("before", Clipboard.GetText());
            Assert.Empty(asked);
            Assert.Single(List.Items);
        }

        [Fact]
        public void UnreadableConfig_LeavesTheDefaults()
        {
            File.WriteAllText(_configFile, "not a config");
            Start();

            // An unreadable file leaves the designer size at a location of 0,0.
            Assert.Equal(new Rectangle(0, 0, 674, 432), _form.Bounds);
            Assert.False(Get<MenuItem>("menuItem_ShowFullPath").Checked);
            // The unreadable file also leaves the default mode, Name and MD5, checked in the Save
            // To File group.
            Assert.True(Get<MenuItem>("menuItem_NameAndMD52").Checked);
        }
    }
}
