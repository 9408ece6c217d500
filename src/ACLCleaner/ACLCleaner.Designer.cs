using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ACLCleaner
{
	public partial class ACLCleaner : System.Windows.Forms.Form
	{
		private Janus.Windows.UI.CommandBars.UICommandManager objCommandManager;
		private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar objTopRebar;
		private Janus.Windows.UI.CommandBars.UICommandBar objCommandBar1;
		private Janus.Windows.UI.CommandBars.UICommand cmdClose1;
		private Janus.Windows.UI.CommandBars.UICommand cmdExit;		
		private Janus.Windows.UI.StatusBar.UIStatusBar objStatusBar;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Panel panInfo;
		private System.Windows.Forms.Panel panReport;
		private Janus.Windows.GridEX.GridEX objGridReport;
		private Janus.Windows.EditControls.UIProgressBar objProgressBar;
		private System.ComponentModel.IContainer components;
		private Janus.Windows.UI.CommandBars.UICommand Separator2;
		private Janus.Windows.UI.CommandBars.UICommand cmdInfo1;
		private Janus.Windows.UI.CommandBars.UICommand Separator1;
		private Janus.Windows.UI.CommandBars.UICommand cmdInfo;		
		private System.Windows.Forms.SaveFileDialog objSaveFileDialog;
		private System.Windows.Forms.Label lblLicense;
		private System.Windows.Forms.Label lblFileServer;
		private System.Windows.Forms.Label lblProgress;


		private Janus.Windows.UI.CommandBars.UICommand cmdHelp;
		private Janus.Windows.UI.CommandBars.UICommand cmdHelp1;   
        




		private Janus.Windows.GridEX.GridEX objGridReport2;




        private System.ComponentModel.BackgroundWorker objJob2;
        private Janus.Windows.EditControls.UIProgressBar objProgressBar2;
        private System.Windows.Forms.Label lblProgress2;


        private Janus.Windows.UI.Dock.UIPanelManager objPanelManager;
        private Janus.Windows.ExplorerBar.ExplorerBar objExplorerImport;
        private Janus.Windows.ExplorerBar.ExplorerBar objExplorerReporting;
        private Janus.Windows.ExplorerBar.ExplorerBar objExplorerCleaning;
        private Janus.Windows.ExplorerBar.ExplorerBar objExplorerTesting;





		#region VS Designer
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel statusBarPanel1 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel statusBarPanel2 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.ExplorerBar.ExplorerBarGroup objExplorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarItem objExplorerBarItem1 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarGroup objExplorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarItem objExplorerBarItem4 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem objExplorerBarItem5 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarGroup objExplorerBarGroup3 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarItem objExplorerBarItem11 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarItem objExplorerBarItem14 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarGroup objExplorerBarGroup4 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarItem objExplorerBarItem12 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            Janus.Windows.ExplorerBar.ExplorerBarGroup objExplorerBarGroup5 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarItem objExplorerBarItem13 = new Janus.Windows.ExplorerBar.ExplorerBarItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ACLCleaner));
            this.objProgressBar = new Janus.Windows.EditControls.UIProgressBar();
            this.objCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.objCommandBar1 = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdHelp1 = new Janus.Windows.UI.CommandBars.UICommand("cmdHelp");
            this.cmdInfo1 = new Janus.Windows.UI.CommandBars.UICommand("cmdInfo");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdClose1 = new Janus.Windows.UI.CommandBars.UICommand("cmdExit");
            this.cmdExit = new Janus.Windows.UI.CommandBars.UICommand("cmdExit");
            this.cmdInfo = new Janus.Windows.UI.CommandBars.UICommand("cmdInfo");
            this.cmdHelp = new Janus.Windows.UI.CommandBars.UICommand("cmdHelp");
            this.objGridReport = new Janus.Windows.GridEX.GridEX();
            this.objGridReport2 = new Janus.Windows.GridEX.GridEX();
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.objTopRebar = new Janus.Windows.UI.CommandBars.UIRebar();
            this.objStatusBar = new Janus.Windows.UI.StatusBar.UIStatusBar();
            this.lblVersion = new System.Windows.Forms.Label();
            this.panInfo = new System.Windows.Forms.Panel();
            this.lblFileServer = new System.Windows.Forms.Label();
            this.lblLicense = new System.Windows.Forms.Label();
            this.panReport = new System.Windows.Forms.Panel();
            this.objProgressBar2 = new Janus.Windows.EditControls.UIProgressBar();
            this.lblProgress2 = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.objOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.objJob = new System.ComponentModel.BackgroundWorker();
            this.objPanelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.objExplorerImport = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.objExplorerTesting = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.objExplorerCleaning = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.objExplorerReporting = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.objSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.objJob2 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.objCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objGridReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objGridReport2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTopRebar)).BeginInit();
            this.objTopRebar.SuspendLayout();
            this.panInfo.SuspendLayout();
            this.panReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objPanelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objExplorerImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objExplorerTesting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objExplorerCleaning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objExplorerReporting)).BeginInit();
            this.SuspendLayout();
            // 
            // objProgressBar
            // 
            this.objProgressBar.Location = new System.Drawing.Point(106, 85);
            this.objProgressBar.Name = "objProgressBar";
            this.objProgressBar.ShowPercentage = true;
            this.objProgressBar.Size = new System.Drawing.Size(343, 27);
            this.objProgressBar.TabIndex = 10;
            this.objProgressBar.Text = "objProgressBar";
            this.objProgressBar.Visible = false;
            this.objProgressBar.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // objCommandManager
            // 
            this.objCommandManager.BottomRebar = this.BottomRebar1;
            this.objCommandManager.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.objCommandBar1});
            this.objCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdExit,
            this.cmdInfo,
            this.cmdHelp});
            this.objCommandManager.ContainerControl = this;
            this.objCommandManager.EditContextMenu.SetUseJanusEditMenu(this.objGridReport, true);
            this.objCommandManager.EditContextMenu.SetUseJanusEditMenu(this.objGridReport2, true);
            this.objCommandManager.Id = new System.Guid("c4984bd5-6ab0-48b0-b371-860d84bc9d4c");
            this.objCommandManager.LeftRebar = this.LeftRebar1;
            this.objCommandManager.MenuAnimation = Janus.Windows.UI.DropDownAnimation.System;
            this.objCommandManager.RightRebar = this.RightRebar1;
            this.objCommandManager.ShowAddRemoveButton = Janus.Windows.UI.InheritableBoolean.False;
            this.objCommandManager.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
            this.objCommandManager.TopRebar = this.objTopRebar;
            this.objCommandManager.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.objCommandManager_CommandClick);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.objCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 540);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(966, 0);
            this.BottomRebar1.TabIndex = 5;
            // 
            // objCommandBar1
            // 
            this.objCommandBar1.AllowClose = Janus.Windows.UI.InheritableBoolean.False;
            this.objCommandBar1.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
            this.objCommandBar1.CommandManager = this.objCommandManager;
            this.objCommandBar1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Separator2,
            this.cmdHelp1,
            this.cmdInfo1,
            this.Separator1,
            this.cmdClose1});
            this.objCommandBar1.CommandsStyle = Janus.Windows.UI.CommandBars.CommandStyle.ToolbarButtonText;
            this.objCommandBar1.FloatingLocation = new System.Drawing.Point(1150, 168);
            this.objCommandBar1.FloatingSize = new System.Drawing.Size(66, 22);
            this.objCommandBar1.ForeColor = System.Drawing.Color.Maroon;
            this.objCommandBar1.FormatStyle.BackColor = System.Drawing.Color.LightGray;
            this.objCommandBar1.FormatStyle.BackColorGradient = System.Drawing.Color.LightGray;
            this.objCommandBar1.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.objCommandBar1.Key = "objCommandMenuBar";
            this.objCommandBar1.Location = new System.Drawing.Point(1225, 0);
            this.objCommandBar1.LockCommandBar = Janus.Windows.UI.InheritableBoolean.True;
            this.objCommandBar1.Margin = new System.Windows.Forms.Padding(0);
            this.objCommandBar1.Name = "objCommandBar1";
            this.objCommandBar1.RowIndex = 0;
            this.objCommandBar1.ShowAddRemoveButton = Janus.Windows.UI.InheritableBoolean.False;
            this.objCommandBar1.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
            this.objCommandBar1.Size = new System.Drawing.Size(128, 26);
            this.objCommandBar1.TabIndex = 0;
            this.objCommandBar1.Text = "objCommandMenuBar";
            this.objCommandBar1.TextAlign = Janus.Windows.UI.CommandBars.TextAlign.Right;
            this.objCommandBar1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // cmdHelp1
            // 
            this.cmdHelp1.Key = "cmdHelp";
            this.cmdHelp1.Name = "cmdHelp1";
            // 
            // cmdInfo1
            // 
            this.cmdInfo1.Key = "cmdInfo";
            this.cmdInfo1.Name = "cmdInfo1";
            // 
            // Separator1
            // 
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            // 
            // cmdClose1
            // 
            this.cmdClose1.Key = "cmdExit";
            this.cmdClose1.Name = "cmdClose1";
            // 
            // cmdExit
            // 
            this.cmdExit.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ToolbarButtonText;
            this.cmdExit.Key = "cmdExit";
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
            this.cmdExit.Text = " &Close";
            this.cmdExit.ToolTipText = "Close program";
            // 
            // cmdInfo
            // 
            this.cmdInfo.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ToolbarButtonText;
            this.cmdInfo.Key = "cmdInfo";
            this.cmdInfo.Name = "cmdInfo";
            this.cmdInfo.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
            this.cmdInfo.Text = " &Info ";
            // 
            // cmdHelp
            // 
            this.cmdHelp.Key = "cmdHelp";
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Shortcut = System.Windows.Forms.Shortcut.CtrlH;
            this.cmdHelp.Text = "&Help";
            // 
            // objGridReport
            // 
            this.objGridReport.AllowCardSizing = false;
            this.objGridReport.AllowColumnDrag = false;
            this.objGridReport.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.objGridReport.AlternatingColors = true;
            this.objGridReport.AutomaticSort = false;
            this.objGridReport.ColumnAutoResize = true;
            this.objGridReport.FilterRowInfoText = "Filter";
            this.objGridReport.GroupByBoxVisible = false;
            this.objGridReport.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Office2010;
            this.objGridReport.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroups;
            this.objGridReport.Hierarchical = true;
            this.objGridReport.Location = new System.Drawing.Point(21, 4);
            this.objGridReport.Name = "objGridReport";
            this.objGridReport.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.objGridReport.Size = new System.Drawing.Size(219, 38);
            this.objGridReport.TabIndex = 0;
            this.objGridReport.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // objGridReport2
            // 
            this.objGridReport2.AllowCardSizing = false;
            this.objGridReport2.AllowColumnDrag = false;
            this.objGridReport2.AlternatingColors = true;
            this.objGridReport2.AutomaticSort = false;
            this.objGridReport2.ColumnAutoResize = true;
            this.objGridReport2.FilterRowInfoText = "Filter";
            this.objGridReport2.GroupByBoxVisible = false;
            this.objGridReport2.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Office2010;
            this.objGridReport2.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroups;
            this.objGridReport2.Hierarchical = true;
            this.objGridReport2.Location = new System.Drawing.Point(344, 15);
            this.objGridReport2.Name = "objGridReport2";
            this.objGridReport2.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.objGridReport2.Size = new System.Drawing.Size(142, 26);
            this.objGridReport2.TabIndex = 12;
            this.objGridReport2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.objCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 442);
            this.LeftRebar1.TabIndex = 3;
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.objCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(838, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 442);
            this.RightRebar1.TabIndex = 4;
            this.RightRebar1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // objTopRebar
            // 
            this.objTopRebar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.objTopRebar.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.objCommandBar1});
            this.objTopRebar.CommandManager = this.objCommandManager;
            this.objTopRebar.Controls.Add(this.objCommandBar1);
            this.objTopRebar.Dock = System.Windows.Forms.DockStyle.Top;
            this.objTopRebar.FormatStyle.BackColor = System.Drawing.Color.LightGray;
            this.objTopRebar.FormatStyle.BackColorGradient = System.Drawing.Color.LightGray;
            this.objTopRebar.Location = new System.Drawing.Point(0, 0);
            this.objTopRebar.Margin = new System.Windows.Forms.Padding(0);
            this.objTopRebar.Name = "objTopRebar";
            this.objTopRebar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.objTopRebar.Size = new System.Drawing.Size(1353, 26);
            this.objTopRebar.TabIndex = 2;
            this.objTopRebar.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // objStatusBar
            // 
            this.objStatusBar.Location = new System.Drawing.Point(0, 707);
            this.objStatusBar.Name = "objStatusBar";
            statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            statusBarPanel1.BorderColor = System.Drawing.Color.Empty;
            statusBarPanel1.Key = "";
            statusBarPanel1.ProgressBarValue = 0;
            statusBarPanel1.Width = 980;
            statusBarPanel2.BorderColor = System.Drawing.Color.Empty;
            statusBarPanel2.FormatStyle.BackColor = System.Drawing.Color.Black;
            statusBarPanel2.FormatStyle.ForeColor = System.Drawing.Color.White;
            statusBarPanel2.Key = "";
            statusBarPanel2.ProgressBarValue = 0;
            statusBarPanel2.Width = 350;
            this.objStatusBar.Panels.AddRange(new Janus.Windows.UI.StatusBar.UIStatusBarPanel[] {
            statusBarPanel1,
            statusBarPanel2});
            this.objStatusBar.PanelsBorderColor = System.Drawing.SystemColors.ControlDark;
            this.objStatusBar.Size = new System.Drawing.Size(1353, 23);
            this.objStatusBar.TabIndex = 6;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(33, 35);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(32, 18);
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "xxx";
            // 
            // panInfo
            // 
            this.panInfo.Controls.Add(this.lblFileServer);
            this.panInfo.Controls.Add(this.lblLicense);
            this.panInfo.Controls.Add(this.lblVersion);
            this.panInfo.Location = new System.Drawing.Point(592, 158);
            this.panInfo.Name = "panInfo";
            this.panInfo.Size = new System.Drawing.Size(500, 177);
            this.panInfo.TabIndex = 8;
            // 
            // lblFileServer
            // 
            this.lblFileServer.AutoSize = true;
            this.lblFileServer.ForeColor = System.Drawing.Color.Transparent;
            this.lblFileServer.Location = new System.Drawing.Point(285, 126);
            this.lblFileServer.Name = "lblFileServer";
            this.lblFileServer.Size = new System.Drawing.Size(0, 13);
            this.lblFileServer.TabIndex = 9;
            // 
            // lblLicense
            // 
            this.lblLicense.AutoSize = true;
            this.lblLicense.Location = new System.Drawing.Point(33, 140);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Size = new System.Drawing.Size(0, 13);
            this.lblLicense.TabIndex = 8;
            // 
            // panReport
            // 
            this.panReport.Controls.Add(this.objProgressBar2);
            this.panReport.Controls.Add(this.lblProgress2);
            this.panReport.Controls.Add(this.objGridReport2);
            this.panReport.Controls.Add(this.lblProgress);
            this.panReport.Controls.Add(this.objProgressBar);
            this.panReport.Controls.Add(this.objGridReport);
            this.panReport.Location = new System.Drawing.Point(221, 341);
            this.panReport.Name = "panReport";
            this.panReport.Size = new System.Drawing.Size(991, 316);
            this.panReport.TabIndex = 9;
            // 
            // objProgressBar2
            // 
            this.objProgressBar2.Location = new System.Drawing.Point(106, 165);
            this.objProgressBar2.Name = "objProgressBar2";
            this.objProgressBar2.ShowPercentage = true;
            this.objProgressBar2.Size = new System.Drawing.Size(343, 27);
            this.objProgressBar2.TabIndex = 14;
            this.objProgressBar2.Text = "objProgressBar2";
            this.objProgressBar2.Visible = false;
            this.objProgressBar2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // lblProgress2
            // 
            this.lblProgress2.AutoSize = true;
            this.lblProgress2.Location = new System.Drawing.Point(106, 145);
            this.lblProgress2.Name = "lblProgress2";
            this.lblProgress2.Size = new System.Drawing.Size(162, 13);
            this.lblProgress2.TabIndex = 13;
            this.lblProgress2.Text = "Cleaning owner process";
            this.lblProgress2.Visible = false;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(106, 65);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(141, 13);
            this.lblProgress.TabIndex = 11;
            this.lblProgress.Text = "Cleaning sid process";
            this.lblProgress.Visible = false;
            // 
            // objJob
            // 
            this.objJob.WorkerReportsProgress = true;
            this.objJob.DoWork += new System.ComponentModel.DoWorkEventHandler(this.objJob_DoWork);
            this.objJob.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.objJob_ProgressChanged);
            this.objJob.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.objJob_RunWorkerCompleted);
            // 
            // objPanelManager
            // 
            this.objPanelManager.ContainerControl = this;
            this.objPanelManager.DefaultTabGroupStyle = Janus.Windows.UI.Dock.TabGroupStyle.Office2007;
            this.objPanelManager.TabbedMdiSettings.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // objExplorerImport
            // 
            objExplorerBarItem1.FormatStyle.ForeColor = System.Drawing.Color.Maroon;
            objExplorerBarItem1.Key = "objLicenseTest";
            objExplorerBarItem1.Text = "Import license";
            objExplorerBarGroup1.Items.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarItem[] {
            objExplorerBarItem1});
            objExplorerBarGroup1.Key = "objGroup1";
            objExplorerBarGroup1.Text = "License";
            objExplorerBarItem4.FormatStyle.ForeColor = System.Drawing.Color.Maroon;
            objExplorerBarItem4.Key = "obj8ManImport";
            objExplorerBarItem4.Text = "Import unresolved acl sids";
            objExplorerBarItem5.FormatStyle.ForeColor = System.Drawing.Color.Maroon;
            objExplorerBarItem5.Key = "obj8ManImport2";
            objExplorerBarItem5.Text = "Import unresolved owner sids";
            objExplorerBarGroup2.Items.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarItem[] {
            objExplorerBarItem4,
            objExplorerBarItem5});
            objExplorerBarGroup2.Key = "Group1";
            objExplorerBarGroup2.Text = "8Man Report";
            this.objExplorerImport.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            objExplorerBarGroup1,
            objExplorerBarGroup2});
            this.objExplorerImport.Location = new System.Drawing.Point(35, 44);
            this.objExplorerImport.Name = "objExplorerImport";
            this.objExplorerImport.Size = new System.Drawing.Size(86, 136);
            this.objExplorerImport.TabIndex = 10;
            this.objExplorerImport.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2007;
            this.objExplorerImport.ItemClick += new Janus.Windows.ExplorerBar.ItemEventHandler(this.objExplorerImport_ItemClick);
            // 
            // objExplorerTesting
            // 
            objExplorerBarItem11.FormatStyle.ForeColor = System.Drawing.Color.Maroon;
            objExplorerBarItem11.Key = "objCleanTest";
            objExplorerBarItem11.Text = "Test selected item | sid list";
            objExplorerBarItem14.FormatStyle.ForeColor = System.Drawing.Color.Maroon;
            objExplorerBarItem14.Key = "objCleanTest2";
            objExplorerBarItem14.Text = "Test selected item | owner list";
            objExplorerBarGroup3.Items.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarItem[] {
            objExplorerBarItem11,
            objExplorerBarItem14});
            objExplorerBarGroup3.Key = "Group1";
            objExplorerBarGroup3.Text = "Test purging";
            this.objExplorerTesting.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            objExplorerBarGroup3});
            this.objExplorerTesting.Location = new System.Drawing.Point(47, 205);
            this.objExplorerTesting.Name = "objExplorerTesting";
            this.objExplorerTesting.Size = new System.Drawing.Size(86, 80);
            this.objExplorerTesting.TabIndex = 11;
            this.objExplorerTesting.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2007;
            this.objExplorerTesting.ItemClick += new Janus.Windows.ExplorerBar.ItemEventHandler(this.objExplorerTesting_ItemClick);
            // 
            // objExplorerCleaning
            // 
            objExplorerBarItem12.FormatStyle.ForeColor = System.Drawing.Color.Maroon;
            objExplorerBarItem12.Key = "objCleanAll";
            objExplorerBarItem12.Text = "Clean all";
            objExplorerBarGroup4.Items.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarItem[] {
            objExplorerBarItem12});
            objExplorerBarGroup4.Key = "objGroup1";
            objExplorerBarGroup4.Text = "Cleaning Methods";
            this.objExplorerCleaning.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            objExplorerBarGroup4});
            this.objExplorerCleaning.Location = new System.Drawing.Point(47, 307);
            this.objExplorerCleaning.Name = "objExplorerCleaning";
            this.objExplorerCleaning.Size = new System.Drawing.Size(86, 55);
            this.objExplorerCleaning.TabIndex = 12;
            this.objExplorerCleaning.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2007;
            this.objExplorerCleaning.ItemClick += new Janus.Windows.ExplorerBar.ItemEventHandler(this.objExplorerCleaning_ItemClick);
            // 
            // objExplorerReporting
            // 
            objExplorerBarItem13.FormatStyle.ForeColor = System.Drawing.Color.Maroon;
            objExplorerBarItem13.Key = "objCleanExport";
            objExplorerBarItem13.Text = "Export acl-cleaner report";
            objExplorerBarGroup5.Items.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarItem[] {
            objExplorerBarItem13});
            objExplorerBarGroup5.Key = "objGroup1";
            objExplorerBarGroup5.Text = "Report-File";
            this.objExplorerReporting.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            objExplorerBarGroup5});
            this.objExplorerReporting.Location = new System.Drawing.Point(47, 389);
            this.objExplorerReporting.Name = "objExplorerReporting";
            this.objExplorerReporting.Size = new System.Drawing.Size(86, 93);
            this.objExplorerReporting.TabIndex = 13;
            this.objExplorerReporting.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2007;
            this.objExplorerReporting.ItemClick += new Janus.Windows.ExplorerBar.ItemEventHandler(this.objExplorerReporting_ItemClick);
            // 
            // objJob2
            // 
            this.objJob2.WorkerReportsProgress = true;
            this.objJob2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.objJob2_DoWork);
            this.objJob2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.objJob2_ProgressChanged);
            this.objJob2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.objJob2_RunWorkerCompleted);
            // 
            // ACLCleaner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1353, 730);
            this.Controls.Add(this.objExplorerReporting);
            this.Controls.Add(this.objExplorerCleaning);
            this.Controls.Add(this.objExplorerTesting);
            this.Controls.Add(this.objExplorerImport);
            this.Controls.Add(this.panReport);
            this.Controls.Add(this.panInfo);
            this.Controls.Add(this.objStatusBar);
            this.Controls.Add(this.objTopRebar);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1369, 768);
            this.Name = "ACLCleaner";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ACL-Cleaner";
            this.Load += new System.EventHandler(this.ACLCleaner_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objGridReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objGridReport2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTopRebar)).EndInit();
            this.objTopRebar.ResumeLayout(false);
            this.panInfo.ResumeLayout(false);
            this.panInfo.PerformLayout();
            this.panReport.ResumeLayout(false);
            this.panReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objPanelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objExplorerImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objExplorerTesting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objExplorerCleaning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objExplorerReporting)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
