namespace VisualMD5
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem_File = new System.Windows.Forms.MenuItem();
            this.menuItem_Open = new System.Windows.Forms.MenuItem();
            this.menuItem_Save = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem_Exit = new System.Windows.Forms.MenuItem();
            this.menuItem_Edit = new System.Windows.Forms.MenuItem();
            this.menuItem_Copy = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem_Refresh = new System.Windows.Forms.MenuItem();
            this.menuItem_SelectAll = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem_Remove = new System.Windows.Forms.MenuItem();
            this.menuItem_ClearAll = new System.Windows.Forms.MenuItem();
            this.menuItem_Options = new System.Windows.Forms.MenuItem();
            this.menuItem_TopMost = new System.Windows.Forms.MenuItem();
            this.menuItem_ShowFullPath = new System.Windows.Forms.MenuItem();
            this.menuItem_DoubleClickToRun = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem_CopyToClipboard = new System.Windows.Forms.MenuItem();
            this.menuItem_MD5Only = new System.Windows.Forms.MenuItem();
            this.menuItem_NameAndMD5 = new System.Windows.Forms.MenuItem();
            this.menuItem_AllDetails = new System.Windows.Forms.MenuItem();
            this.menuItem_SaveToFile = new System.Windows.Forms.MenuItem();
            this.menuItem_MD5Only2 = new System.Windows.Forms.MenuItem();
            this.menuItem_NameAndMD52 = new System.Windows.Forms.MenuItem();
            this.menuItem_AllDetails2 = new System.Windows.Forms.MenuItem();
            this.menuItem_Help = new System.Windows.Forms.MenuItem();
            this.menuItem_About = new System.Windows.Forms.MenuItem();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarButton_Open = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Save = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Refresh = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Copy = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_Remove = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_ClearAll = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem_Copy2 = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.menuItem_Refresh2 = new System.Windows.Forms.MenuItem();
            this.menuItem_SelectAll2 = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.menuItem_Remove2 = new System.Windows.Forms.MenuItem();
            this.menuItem_ClearAll2 = new System.Windows.Forms.MenuItem();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuItem_HomePage = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_File,
            this.menuItem_Edit,
            this.menuItem_Options,
            this.menuItem_Help});
            // 
            // menuItem_File
            // 
            this.menuItem_File.Index = 0;
            this.menuItem_File.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_Open,
            this.menuItem_Save,
            this.menuItem9,
            this.menuItem_Exit});
            resources.ApplyResources(this.menuItem_File, "menuItem_File");
            // 
            // menuItem_Open
            // 
            this.menuItem_Open.Index = 0;
            resources.ApplyResources(this.menuItem_Open, "menuItem_Open");
            this.menuItem_Open.Click += new System.EventHandler(this.menuItem_Open_Click);
            // 
            // menuItem_Save
            // 
            this.menuItem_Save.Index = 1;
            resources.ApplyResources(this.menuItem_Save, "menuItem_Save");
            this.menuItem_Save.Click += new System.EventHandler(this.menuItem_Save_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 2;
            resources.ApplyResources(this.menuItem9, "menuItem9");
            // 
            // menuItem_Exit
            // 
            this.menuItem_Exit.Index = 3;
            resources.ApplyResources(this.menuItem_Exit, "menuItem_Exit");
            this.menuItem_Exit.Click += new System.EventHandler(this.menuItem_Exit_Click);
            // 
            // menuItem_Edit
            // 
            this.menuItem_Edit.Index = 1;
            this.menuItem_Edit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_Copy,
            this.menuItem6,
            this.menuItem_Refresh,
            this.menuItem_SelectAll,
            this.menuItem7,
            this.menuItem_Remove,
            this.menuItem_ClearAll});
            resources.ApplyResources(this.menuItem_Edit, "menuItem_Edit");
            // 
            // menuItem_Copy
            // 
            this.menuItem_Copy.Index = 0;
            resources.ApplyResources(this.menuItem_Copy, "menuItem_Copy");
            this.menuItem_Copy.Click += new System.EventHandler(this.menuItem_Copy_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 1;
            resources.ApplyResources(this.menuItem6, "menuItem6");
            // 
            // menuItem_Refresh
            // 
            this.menuItem_Refresh.Index = 2;
            resources.ApplyResources(this.menuItem_Refresh, "menuItem_Refresh");
            this.menuItem_Refresh.Click += new System.EventHandler(this.menuItem_Refresh_Click);
            // 
            // menuItem_SelectAll
            // 
            this.menuItem_SelectAll.Index = 3;
            resources.ApplyResources(this.menuItem_SelectAll, "menuItem_SelectAll");
            this.menuItem_SelectAll.Click += new System.EventHandler(this.menuItem_SelectAll_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 4;
            resources.ApplyResources(this.menuItem7, "menuItem7");
            // 
            // menuItem_Remove
            // 
            this.menuItem_Remove.Index = 5;
            resources.ApplyResources(this.menuItem_Remove, "menuItem_Remove");
            this.menuItem_Remove.Click += new System.EventHandler(this.menuItem_Remove_Click);
            // 
            // menuItem_ClearAll
            // 
            this.menuItem_ClearAll.Index = 6;
            resources.ApplyResources(this.menuItem_ClearAll, "menuItem_ClearAll");
            this.menuItem_ClearAll.Click += new System.EventHandler(this.menuItem_ClearAll_Click);
            // 
            // menuItem_Options
            // 
            this.menuItem_Options.Index = 2;
            this.menuItem_Options.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_TopMost,
            this.menuItem_ShowFullPath,
            this.menuItem_DoubleClickToRun,
            this.menuItem3,
            this.menuItem_CopyToClipboard,
            this.menuItem_SaveToFile});
            resources.ApplyResources(this.menuItem_Options, "menuItem_Options");
            // 
            // menuItem_TopMost
            // 
            this.menuItem_TopMost.Index = 0;
            resources.ApplyResources(this.menuItem_TopMost, "menuItem_TopMost");
            this.menuItem_TopMost.Click += new System.EventHandler(this.menuItem_TopMost_Click);
            // 
            // menuItem_ShowFullPath
            // 
            this.menuItem_ShowFullPath.Index = 1;
            resources.ApplyResources(this.menuItem_ShowFullPath, "menuItem_ShowFullPath");
            this.menuItem_ShowFullPath.Click += new System.EventHandler(this.menuItem_ShowFullPath_Click);
            // 
            // menuItem_DoubleClickToRun
            // 
            this.menuItem_DoubleClickToRun.Index = 2;
            resources.ApplyResources(this.menuItem_DoubleClickToRun, "menuItem_DoubleClickToRun");
            this.menuItem_DoubleClickToRun.Click += new System.EventHandler(this.menuItem_DoubleClickToRun_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 3;
            resources.ApplyResources(this.menuItem3, "menuItem3");
            // 
            // menuItem_CopyToClipboard
            // 
            this.menuItem_CopyToClipboard.Index = 4;
            this.menuItem_CopyToClipboard.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_MD5Only,
            this.menuItem_NameAndMD5,
            this.menuItem_AllDetails});
            resources.ApplyResources(this.menuItem_CopyToClipboard, "menuItem_CopyToClipboard");
            // 
            // menuItem_MD5Only
            // 
            this.menuItem_MD5Only.Index = 0;
            this.menuItem_MD5Only.RadioCheck = true;
            resources.ApplyResources(this.menuItem_MD5Only, "menuItem_MD5Only");
            this.menuItem_MD5Only.Click += new System.EventHandler(this.menuItem_MD5Only_Click);
            // 
            // menuItem_NameAndMD5
            // 
            this.menuItem_NameAndMD5.Index = 1;
            this.menuItem_NameAndMD5.RadioCheck = true;
            resources.ApplyResources(this.menuItem_NameAndMD5, "menuItem_NameAndMD5");
            this.menuItem_NameAndMD5.Click += new System.EventHandler(this.menuItem_NameAndMD5_Click);
            // 
            // menuItem_AllDetails
            // 
            this.menuItem_AllDetails.Index = 2;
            this.menuItem_AllDetails.RadioCheck = true;
            resources.ApplyResources(this.menuItem_AllDetails, "menuItem_AllDetails");
            this.menuItem_AllDetails.Click += new System.EventHandler(this.menuItem_AllDetails_Click);
            // 
            // menuItem_SaveToFile
            // 
            this.menuItem_SaveToFile.Index = 5;
            this.menuItem_SaveToFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_MD5Only2,
            this.menuItem_NameAndMD52,
            this.menuItem_AllDetails2});
            resources.ApplyResources(this.menuItem_SaveToFile, "menuItem_SaveToFile");
            // 
            // menuItem_MD5Only2
            // 
            this.menuItem_MD5Only2.Index = 0;
            this.menuItem_MD5Only2.RadioCheck = true;
            resources.ApplyResources(this.menuItem_MD5Only2, "menuItem_MD5Only2");
            this.menuItem_MD5Only2.Click += new System.EventHandler(this.menuItem_MD5Only2_Click);
            // 
            // menuItem_NameAndMD52
            // 
            this.menuItem_NameAndMD52.Index = 1;
            this.menuItem_NameAndMD52.RadioCheck = true;
            resources.ApplyResources(this.menuItem_NameAndMD52, "menuItem_NameAndMD52");
            this.menuItem_NameAndMD52.Click += new System.EventHandler(this.menuItem_NameAndMD52_Click);
            // 
            // menuItem_AllDetails2
            // 
            this.menuItem_AllDetails2.Index = 2;
            this.menuItem_AllDetails2.RadioCheck = true;
            resources.ApplyResources(this.menuItem_AllDetails2, "menuItem_AllDetails2");
            this.menuItem_AllDetails2.Click += new System.EventHandler(this.menuItem_AllDetails2_Click);
            // 
            // menuItem_Help
            // 
            this.menuItem_Help.Index = 3;
            this.menuItem_Help.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_HomePage,
            this.menuItem_About});
            resources.ApplyResources(this.menuItem_Help, "menuItem_Help");
            // 
            // menuItem_HomePage
            // 
            this.menuItem_HomePage.Index = 0;
            resources.ApplyResources(this.menuItem_HomePage, "menuItem_HomePage");
            this.menuItem_HomePage.Click += new System.EventHandler(this.menuItem_HomePage_Click);
            // 
            // menuItem_About
            // 
            this.menuItem_About.Index = 1;
            resources.ApplyResources(this.menuItem_About, "menuItem_About");
            this.menuItem_About.Click += new System.EventHandler(this.menuItem_About_Click);
            // 
            // toolBar1
            // 
            resources.ApplyResources(this.toolBar1, "toolBar1");
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton_Open,
            this.toolBarButton_Save,
            this.toolBarButton7,
            this.toolBarButton_Refresh,
            this.toolBarButton_Copy,
            this.toolBarButton8,
            this.toolBarButton_Remove,
            this.toolBarButton_ClearAll});
            this.toolBar1.ImageList = this.imageList1;
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_Click);
            // 
            // toolBarButton_Open
            // 
            resources.ApplyResources(this.toolBarButton_Open, "toolBarButton_Open");
            // 
            // toolBarButton_Save
            // 
            resources.ApplyResources(this.toolBarButton_Save, "toolBarButton_Save");
            // 
            // toolBarButton7
            // 
            resources.ApplyResources(this.toolBarButton7, "toolBarButton7");
            // 
            // toolBarButton_Refresh
            // 
            resources.ApplyResources(this.toolBarButton_Refresh, "toolBarButton_Refresh");
            // 
            // toolBarButton_Copy
            // 
            resources.ApplyResources(this.toolBarButton_Copy, "toolBarButton_Copy");
            // 
            // toolBarButton8
            // 
            resources.ApplyResources(this.toolBarButton8, "toolBarButton8");
            // 
            // toolBarButton_Remove
            // 
            resources.ApplyResources(this.toolBarButton_Remove, "toolBarButton_Remove");
            // 
            // toolBarButton_ClearAll
            // 
            resources.ApplyResources(this.toolBarButton_ClearAll, "toolBarButton_ClearAll");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "open.bmp");
            this.imageList1.Images.SetKeyName(1, "save.bmp");
            this.imageList1.Images.SetKeyName(2, "refresh.bmp");
            this.imageList1.Images.SetKeyName(3, "copy.bmp");
            this.imageList1.Images.SetKeyName(4, "remove.bmp");
            this.imageList1.Images.SetKeyName(5, "clear.bmp");
            // 
            // statusBar1
            // 
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel1});
            this.statusBar1.ShowPanels = true;
            this.statusBar1.SizingGrip = false;
            this.statusBar1.DrawItem += new System.Windows.Forms.StatusBarDrawItemEventHandler(this.statusBar1_DrawItem);
            // 
            // statusBarPanel1
            // 
            resources.ApplyResources(this.statusBarPanel1, "statusBarPanel1");
            // 
            // listView1
            // 
            this.listView1.AllowDrop = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView1.ContextMenu = this.contextMenu1;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView1_DragEnter);
            this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_Copy2,
            this.menuItem11,
            this.menuItem_Refresh2,
            this.menuItem_SelectAll2,
            this.menuItem14,
            this.menuItem_Remove2,
            this.menuItem_ClearAll2});
            // 
            // menuItem_Copy2
            // 
            this.menuItem_Copy2.Index = 0;
            resources.ApplyResources(this.menuItem_Copy2, "menuItem_Copy2");
            this.menuItem_Copy2.Click += new System.EventHandler(this.menuItem_Copy_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Index = 1;
            resources.ApplyResources(this.menuItem11, "menuItem11");
            // 
            // menuItem_Refresh2
            // 
            this.menuItem_Refresh2.Index = 2;
            resources.ApplyResources(this.menuItem_Refresh2, "menuItem_Refresh2");
            this.menuItem_Refresh2.Click += new System.EventHandler(this.menuItem_Refresh_Click);
            // 
            // menuItem_SelectAll2
            // 
            this.menuItem_SelectAll2.Index = 3;
            resources.ApplyResources(this.menuItem_SelectAll2, "menuItem_SelectAll2");
            this.menuItem_SelectAll2.Click += new System.EventHandler(this.menuItem_SelectAll_Click);
            // 
            // menuItem14
            // 
            this.menuItem14.Index = 4;
            resources.ApplyResources(this.menuItem14, "menuItem14");
            // 
            // menuItem_Remove2
            // 
            this.menuItem_Remove2.Index = 5;
            resources.ApplyResources(this.menuItem_Remove2, "menuItem_Remove2");
            this.menuItem_Remove2.Click += new System.EventHandler(this.menuItem_Remove_Click);
            // 
            // menuItem_ClearAll2
            // 
            this.menuItem_ClearAll2.Index = 6;
            resources.ApplyResources(this.menuItem_ClearAll2, "menuItem_ClearAll2");
            this.menuItem_ClearAll2.Click += new System.EventHandler(this.menuItem_ClearAll_Click);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "*.*";
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            this.openFileDialog1.Multiselect = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "*.txt";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.toolBar1);
            this.Menu = this.mainMenu1;
            this.Name = "MainForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem_File;
        private System.Windows.Forms.MenuItem menuItem_Edit;
        private System.Windows.Forms.MenuItem menuItem_ClearAll;
        private System.Windows.Forms.MenuItem menuItem_Options;
        private System.Windows.Forms.MenuItem menuItem_Help;
        private System.Windows.Forms.MenuItem menuItem_Exit;
        private System.Windows.Forms.MenuItem menuItem_About;
        private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.StatusBarPanel statusBarPanel1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.MenuItem menuItem_TopMost;
        private System.Windows.Forms.MenuItem menuItem_ShowFullPath;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem_CopyToClipboard;
        private System.Windows.Forms.MenuItem menuItem_MD5Only;
        private System.Windows.Forms.MenuItem menuItem_NameAndMD5;
        private System.Windows.Forms.MenuItem menuItem_AllDetails;
        private System.Windows.Forms.MenuItem menuItem_Copy;
        private System.Windows.Forms.MenuItem menuItem_Remove;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem menuItem_Refresh;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItem_Open;
        private System.Windows.Forms.MenuItem menuItem_Save;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.MenuItem menuItem_DoubleClickToRun;
        private System.Windows.Forms.MenuItem menuItem_SelectAll;
        private System.Windows.Forms.MenuItem menuItem_SaveToFile;
        private System.Windows.Forms.MenuItem menuItem_MD5Only2;
        private System.Windows.Forms.MenuItem menuItem_NameAndMD52;
        private System.Windows.Forms.MenuItem menuItem_AllDetails2;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem_Refresh2;
        private System.Windows.Forms.MenuItem menuItem_SelectAll2;
        private System.Windows.Forms.MenuItem menuItem11;
        private System.Windows.Forms.MenuItem menuItem_Copy2;
        private System.Windows.Forms.MenuItem menuItem_Remove2;
        private System.Windows.Forms.MenuItem menuItem14;
        private System.Windows.Forms.MenuItem menuItem_ClearAll2;
        private System.Windows.Forms.ToolBarButton toolBarButton_Open;
        private System.Windows.Forms.ToolBarButton toolBarButton_Save;
        private System.Windows.Forms.ToolBarButton toolBarButton_Refresh;
        private System.Windows.Forms.ToolBarButton toolBarButton_Copy;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolBarButton toolBarButton7;
        private System.Windows.Forms.ToolBarButton toolBarButton8;
        private System.Windows.Forms.ToolBarButton toolBarButton_Remove;
        private System.Windows.Forms.ToolBarButton toolBarButton_ClearAll;
        private System.Windows.Forms.MenuItem menuItem_HomePage;
    }
}
