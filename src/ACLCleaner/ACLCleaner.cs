/*
 * Runs the main window of a tool that removes access-control entries and resets owners for paths
 * listed in an imported report. A license XML in the application folder gates the actions:
 * CheckLicense compares a hash of its FileServer and CreationTime values with its Data value, then
 * enables or disables the sidebar items. ImportReport and ImportReport2 read the lines after a
 * configured header marker into two DataSets shown in two grids. The test items apply one selected
 * row at once, while CleanAll hands each DataSet and its grid to its own BackgroundWorker running
 * SIDHelper. The completion handlers re-enable the sidebar only after both progress labels are
 * hidden, and export writes the grids to tab-separated files.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Text;

using syrolia.Messages;
using syrolia.Utils;

using syrolia.DataSets;
using syrolia.SID;

using System.Security.Principal;
using System.Security.AccessControl;

using System.Globalization;
using System.Security.Cryptography;

using System.Xml;

using System.Diagnostics;
using System.Configuration;




namespace ACLCleaner
{
	public partial class ACLCleaner : Form
	{
		/// <summary>
		/// Writes exception text and stack traces to the event log. Most catch blocks here log
		/// through it before showing a generic message box that points the user to the event log.
		/// </summary>
		clsMessages _objMessages;

		/// <summary>
		/// Product name read from the assembly attribute in the constructor. Every message box uses
		/// it as its caption.
		/// </summary>
		private string _strAssemblyProduct = "";
		private string _strAssemblyVersion = "";
        private string _strAssemblyCopyright = "";
		/// <summary>
		/// Shared by ImportLicense, ImportReport and ImportReport2. Each of them sets Filter,
		/// FilterIndex and RestoreDirectory again before showing the dialog, so the xml or csv
		/// filter left by the previous call never carries over.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog objOpenFileDialog;
		/// <summary>
		/// Runs the ACL cleaning of the first list. Its DoWork, ProgressChanged and
		/// RunWorkerCompleted handlers are wired in InitializeComponent, and CleanAll starts it
		/// only while it is not busy.
		/// </summary>
		private System.ComponentModel.BackgroundWorker objJob;


        /// <summary>
        /// DataSet of the ACL SID list, bound to objGridReport. It stays null until ImportReport
        /// has bound a list. CleanAll needs it and _objDataSet1 to be non-null, with at least one
        /// row in its first table.
        /// </summary>
        private DataSet _objDSReportData1 = null;
        /// <summary>
        /// Collects the parsed rows of the ACL import. ImportReport creates a fresh one on each
        /// import, so a new import replaces the old list instead of appending to it.
        /// </summary>
        private clsDataSet _objDataSet1 = null;

        /// <summary>
        /// Owner-list counterpart of _objDSReportData1, bound to objGridReport2 and set by
        /// ImportReport2.
        /// </summary>
        private DataSet _objDSReportData2 = null;
        private clsDataSet _objDataSet2 = null;

		/// <summary>
		/// Builds the docked tab group, reads the version info, applies the license state and shows
		/// the logged-on user. The wait cursor stays on through all of these steps.
		/// </summary>
		public ACLCleaner()
		{
			// Must run first, because every later step uses controls that the designer code
			// creates.
			InitializeComponent();

			this.Cursor = Cursors.WaitCursor;

			#region Initialize Panel-Group and Panel (DON´T CHANGE THIS CODE!)
			// Four tabs, one for each explorer bar, are stacked in a single tab group. Drag, drop
			// and resize are switched off on each tab so the layout cannot be rearranged.
			Janus.Windows.UI.Dock.UIPanelGroup uiPanelGroup1 = new Janus.Windows.UI.Dock.UIPanelGroup();
			uiPanelGroup1.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.TabGroup;

			Janus.Windows.UI.Dock.UIPanel objPanel1 = new Janus.Windows.UI.Dock.UIPanel("Importing");
			Janus.Windows.UI.Dock.UIPanel objPanel2 = new Janus.Windows.UI.Dock.UIPanel("Testing");
			Janus.Windows.UI.Dock.UIPanel objPanel3 = new Janus.Windows.UI.Dock.UIPanel("Cleaning");
			Janus.Windows.UI.Dock.UIPanel objPanel4 = new Janus.Windows.UI.Dock.UIPanel("Reporting");

			objPanel1.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
			objPanel1.AllowDrop = false;
			objPanel1.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
			objPanel1.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;

			objPanel2.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
			objPanel2.AllowDrop = false;
			objPanel2.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
			objPanel2.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;

			objPanel3.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
			objPanel3.AllowDrop = false;
			objPanel3.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
			objPanel3.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;

			objPanel4.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
			objPanel4.AllowDrop = false;
			objPanel4.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
			objPanel4.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;

			Janus.Windows.UI.Dock.UIPanelInnerContainer panelInnerContainer1 = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			// Adding the explorer bar to the inner container re-parents it from the form into the
			// tab. Dock Fill then makes it take the whole tab.
			panelInnerContainer1.Controls.Add(objExplorerImport);
			objPanel1.InnerContainer = panelInnerContainer1;
			objExplorerImport.Dock = DockStyle.Fill;

			Janus.Windows.UI.Dock.UIPanelInnerContainer panelInnerContainer2 = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			panelInnerContainer2.Controls.Add(objExplorerTesting);
			objPanel2.InnerContainer = panelInnerContainer2;
			objExplorerTesting.Dock = DockStyle.Fill;

			Janus.Windows.UI.Dock.UIPanelInnerContainer panelInnerContainer3 = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			panelInnerContainer3.Controls.Add(objExplorerCleaning);
			objPanel3.InnerContainer = panelInnerContainer3;
			objExplorerCleaning.Dock = DockStyle.Fill;

			Janus.Windows.UI.Dock.UIPanelInnerContainer panelInnerContainer4 = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			panelInnerContainer4.Controls.Add(objExplorerReporting);
			objPanel4.InnerContainer = panelInnerContainer4;
			objExplorerReporting.Dock = DockStyle.Fill;

			uiPanelGroup1.Panels.Add(objPanel1);
			uiPanelGroup1.Panels.Add(objPanel2);
			uiPanelGroup1.Panels.Add(objPanel3);
			uiPanelGroup1.Panels.Add(objPanel4);

			// Docks the whole tab group on the left. The report and info panels fill the rest of
			// the client area.
			uiPanelGroup1.DockStyle = Janus.Windows.UI.Dock.PanelDockStyle.Left;

			this.objPanelManager.Panels.Add(uiPanelGroup1);

			// Panels[0] is the group added just above, since the manager holds no other panel at
			// this point. The group may be resized but not closed, dragged or dropped.
			this.objPanelManager.Panels[0].AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
			this.objPanelManager.Panels[0].AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
			this.objPanelManager.Panels[0].AllowResize = Janus.Windows.UI.InheritableBoolean.True;
			this.objPanelManager.Panels[0].CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.objPanelManager.Panels[0].AutoHide = false;
			this.objPanelManager.Panels[0].AutoHideActive = true;
			this.objPanelManager.Panels[0].BackColor = Color.White;

			uiPanelGroup1.AllowDrop = false;
			uiPanelGroup1.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
			uiPanelGroup1.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
			uiPanelGroup1.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
			uiPanelGroup1.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;

			this.objPanelManager.DefaultPanelSettings.CloseButtonVisible = false;
			this.objPanelManager.AllowPanelDrop = false;
			this.objPanelManager.AllowPanelResize = false;
			#endregion

			#region Version-Info
			_objMessages = new clsMessages();

			AssemblyName objAssemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName();
			System.Reflection.AssemblyProductAttribute objAssemblyProductAttribute = (System.Reflection.AssemblyProductAttribute)System.Reflection.AssemblyProductAttribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyProductAttribute));
			System.Reflection.AssemblyCopyrightAttribute objAssemblyCopyrightAttribute = (System.Reflection.AssemblyCopyrightAttribute)System.Reflection.AssemblyCopyrightAttribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyCopyrightAttribute));
			_strAssemblyProduct = objAssemblyProductAttribute.Product;
			_strAssemblyVersion = objAssemblyName.Version.ToString();
			_strAssemblyCopyright = objAssemblyCopyrightAttribute.Copyright;			
			this.lblVersion.Text = "Product " + _strAssemblyProduct + "\r\n"
									+ "Version " + _strAssemblyVersion + "\r\n"
                                    + _strAssemblyCopyright;

			// Both grids fill panReport and lie on top of each other. The Visible flags set by the
			// import, test and job handlers decide which one shows.
			this.objGridReport.Dock = DockStyle.Fill;
			this.objGridReport2.Dock = DockStyle.Fill;


			#endregion

			//License check
			FileInfo objFileInfo = new FileInfo(Application.StartupPath + "\\license.xml");

			// Without license.xml, every report, test, clean and export item is disabled and only
			// the license import stays usable. With the file present, CheckLicense decides, and it
			// disables the same items when the hash does not match.
			if (!objFileInfo.Exists)
			{
				this.lblLicense.Text = "Please import your license file.";

				// Groups[1] of the import bar holds the ACL and owner report imports. Groups[0] of
				// the testing bar holds the ACL and owner tests, in designer order. The cleaning
				// bar and the reporting bar each have one item.
				objExplorerImport.Groups[1].Items[0].Enabled = false;
				objExplorerImport.Groups[1].Items[1].Enabled = false;				
				objExplorerTesting.Groups[0].Items[0].Enabled = false;
				objExplorerTesting.Groups[0].Items[1].Enabled = false;
				objExplorerCleaning.Groups[0].Items[0].Enabled = false;
				objExplorerReporting.Groups[0].Items[0].Enabled = false;
			}
			else
			{
				CheckLicense();
			}

			#region Logon-Info
			// IsInRole(Administrator) is false for a non-elevated process under UAC, even when the
			// user belongs to the group. In that case the status text asks the user to start the
			// program as administrator.
			WindowsIdentity objWindowsIdentity = System.Security.Principal.WindowsIdentity.GetCurrent();
			WindowsPrincipal objWindowsPrincipal = new WindowsPrincipal(objWindowsIdentity);

			// Panel 0 springs to fill the width and shows the account name. Panel 1 is the fixed
			// 350-pixel black panel that holds the admin state.
			this.objStatusBar.Panels[0].Text = "Logon as: " + System.Security.Principal.WindowsIdentity.GetCurrent().Name;

			//check admin login
			if (!objWindowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
			{
				this.objStatusBar.Panels[1].Text = "Please, call the program \"run as administrator\".";
			}
			else
			{
				this.objStatusBar.Panels[1].Text = "Administrator";
			}
			#endregion

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Both panels fill the client area on top of each other. Showing one and hiding the other
		/// switches the view, and the info panel is the start view.
		/// </summary>
		private void ACLCleaner_Load(object sender, System.EventArgs e)
		{
			panInfo.Visible = true;
			panReport.Visible = false;
			panInfo.Dock = DockStyle.Fill;
			panReport.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Dispatches the toolbar commands by their key. The wait cursor is set first, and each
		/// case resets it except exit, which ends the application.
		/// </summary>
		private void objCommandManager_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				switch (e.Command.Key)
				{
					case "cmdExit":
						{
                            this.Cursor = Cursors.WaitCursor;
							// Closes all forms and ends the message loop, so the cursor is not
							// reset afterwards.
							Application.Exit();
							break;
						}

					case "cmdInfo":
						{
							this.panInfo.Visible = true;
							this.panReport.Visible = false;
							this.Cursor = Cursors.Default;
							break;
						}

                    case "cmdHelp":
                        {
                            // Opens the help page through the shell in the default browser. If the
                            // shell cannot start it, the exception lands in the catch below.
                            Process.Start("http://www.cyrator.example/pr_acl-cleaner-help.aspx");
                            this.Cursor = Cursors.Default;
                            break;
                        }

                    
                }
			}
			catch(Exception ex)
			{
				_objMessages.fnWriteMessage(ex.Message, ex.StackTrace, clsMessages.MessageType.EXCEPTION, clsMessages.LogType.EVENTLOG);
				MessageBox.Show("An exception occurred, please read the event-logs for more information", this._strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The license import is always reachable. Each report import first switches to the report
		/// panel, and its method then checks the license itself before opening the file dialog.
		/// </summary>
		private void objExplorerImport_ItemClick(object sender, Janus.Windows.ExplorerBar.ItemEventArgs e)
		{
            
			switch (e.Item.Key)
			{
				case "objLicenseTest":
					{
						ImportLicense();
						break;
					}

				case "obj8ManImport":
					{
						panInfo.Visible = false;
						panReport.Visible = true;
						ImportReport();
						break;
					}

                case "obj8ManImport2":
					{
						panInfo.Visible = false;
						panReport.Visible = true;
						ImportReport2();
						break;
					}


			}
		}

		/// <summary>
		/// Applies a single row as a test. Only the first selected row of the chosen grid is
		/// processed, because the break after it leaves the foreach. The other grid is hidden so
		/// the user sees the list being tested.
		/// </summary>
		private void objExplorerTesting_ItemClick(object sender, Janus.Windows.ExplorerBar.ItemEventArgs e)
		{
			try
			{
                switch (e.Item.Key)
				{
                    case "objCleanTest":
                       
					        // CheckLicense runs before every test, so a license file replaced or
					        // broken after start-up disables the items at once. An empty grid
					        // makes the click do nothing.
					        if (CheckLicense())
                                if (objGridReport.GetRows().Length > 0)
					            {
                                    objGridReport.Visible = true;
                                    objGridReport2.Visible = false;

                                    foreach (Janus.Windows.GridEX.GridEXRow objRow in objGridReport.GetRows())
                                    {
                                        if (objRow.Selected == true)
                                        {
                                            this.Cursor = Cursors.WaitCursor;
                                            // Cell 0 holds the path and cell 1 the SID string. A
                                            // string the SecurityIdentifier constructor cannot
                                            // parse throws to the outer catch, and the row stays
                                            // unchanged.
                                            string strPath = objRow.Cells[0].Value.ToString();
                                            System.Security.Principal.SecurityIdentifier objSecurityIdentifier = new System.Security.Principal.SecurityIdentifier(objRow.Cells[1].Value.ToString());
                                            if (Directory.Exists(strPath))
                                            {
                                                // Only the access section (the DACL) is read, so
                                                // writing it back leaves the owner, group and audit
                                                // entries as they are.
                                                System.Security.AccessControl.DirectorySecurity objDirectorySecurity = new System.Security.AccessControl.DirectorySecurity(strPath, System.Security.AccessControl.AccessControlSections.Access);
                                                try
                                                {
                                                    // Removes every allow and deny rule for this SID
                                                    // from the in-memory descriptor. Nothing changes on
                                                    // disk until SetAccessControl writes the descriptor
                                                    // back.
                                                    objDirectorySecurity.PurgeAccessRules(objSecurityIdentifier);

                                                    Directory.SetAccessControl(strPath, objDirectorySecurity);
                                                    MessageBox.Show("Done", _strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                                }
                                                catch (Exception exc)
                                                {
                                                    // A write refused by the system is logged and shown
                                                    // with a hint about admin rights, and the loop still
                                                    // ends normally.
                                                    _objMessages.fnWriteMessage(exc.Message, exc.StackTrace, clsMessages.MessageType.EXCEPTION, clsMessages.LogType.EVENTLOG);
                                                    MessageBox.Show(exc.Message + "\nFor cleaning acl you need admin-rights.", _strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                                }
                                            }
                                            else if (File.Exists(strPath))
                                            {
                                                // The same purge for a file path. Directory.Exists
                                                // is checked first, so a path that exists as a
                                                // directory never reaches this branch.
                                                System.Security.AccessControl.FileSecurity objFileSecurity = new System.Security.AccessControl.FileSecurity(strPath, System.Security.AccessControl.AccessControlSections.Access);
                                                objFileSecurity.GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));

                                                try
                                                {
                                                    objFileSecurity.PurgeAccessRules(objSecurityIdentifier);
                                                    File.SetAccessControl(strPath, objFileSecurity);
                                                    MessageBox.Show("Done", _strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                                }
                                                catch (Exception exc)
                                                {
                                                    _objMessages.fnWriteMessage(exc.Message, exc.StackTrace, clsMessages.MessageType.EXCEPTION, clsMessages.LogType.EVENTLOG);
                                                    MessageBox.Show(exc.Message + "\nFor cleaning acl you need admin-rights.", _strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                                }
                                            }
                                            else
                                            {
                                                // Reached when the path is neither an existing
                                                // directory nor an existing file, for example after
                                                // it was moved or deleted since the report was made.
                                                MessageBox.Show("Path doesn't exist", _strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                            }
                                            this.Cursor = Cursors.Default;
                                            // Leaves the foreach after the first selected row, so
                                            // a multi-row selection still applies only one row.
                                            break;
                                        }
                                    }
                                }
                        break;

                    // Tests one owner row. The owner grid is made visible and the ACL grid hidden,
                    // mirroring the ACL case.
                    case "objCleanTest2":

                            if (CheckLicense())
                                if (objGridReport2.GetRows().Length > 0)
                                {
                                    objGridReport.Visible = false;
                                    objGridReport2.Visible = true;

                                    foreach (Janus.Windows.GridEX.GridEXRow objRow in objGridReport2.GetRows())
                                    {
                                        if (objRow.Selected == true)
                                        {
                                            this.Cursor = Cursors.WaitCursor;

                                            string strPath = objRow.Cells[0].Value.ToString();

                                            // Only a directory path is acted on. For a file or a
                                            // missing path, the loop just resets the cursor and
                                            // stops without showing a message.
                                            if (Directory.Exists(strPath))
                                            {
                                                try
                                                {
                                                    // Asks the helper to enable the take-ownership
                                                    // privilege and set the owner of strPath to the SID
                                                    // from the OwnerSID app setting. An empty returned
                                                    // string counts as success, and any other text is
                                                    // shown as a warning.
                                                    string strMsg = syrolia.SID_Owner.TokenAdjuster.SetOwner("SeTakeOwnershipPrivilege", true, strPath, ConfigurationManager.AppSettings["OwnerSID"], true);
                                                    if (strMsg.Length == 0)
                                                    {
                                                        MessageBox.Show("Done", _strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show(strMsg, _strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    MessageBox.Show(ex.Message, _strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                                }
                                            }

                                            this.Cursor = Cursors.Default;
                                            break;
                                        }
                                    }
                                }   
                        break;
				}
			}
			catch(Exception ex)
			{
				_objMessages.fnWriteMessage(ex.Message, ex.StackTrace, clsMessages.MessageType.EXCEPTION, clsMessages.LogType.EVENTLOG);
				MessageBox.Show("An exception occurred, please read the event-logs for more information", this._strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// CleanAll performs no license check of its own. Its item only becomes enabled after a
		/// report import that passed CheckLicense.
		/// </summary>
		private void objExplorerCleaning_ItemClick(object sender, Janus.Windows.ExplorerBar.ItemEventArgs e)
		{
			switch (e.Item.Key)
			{
				case "objCleanAll":
					{
						CleanAll();

						break;
					}
			}
		}

		private void objExplorerReporting_ItemClick(object sender, Janus.Windows.ExplorerBar.ItemEventArgs e)
		{
			try
			{
                switch (e.Item.Key)
				{
					case "objCleanExport":
						
						// Switches to the report panel so the grids being exported are on screen.
						this.Cursor = Cursors.WaitCursor;

							this.panInfo.Visible = false;
							this.panReport.Visible = true;

							DateTime objDateTime = System.DateTime.Now;
							// A fixed culture and an all-numeric pattern give a stable
							// yyyy-MM-dd_HH_mm_ss stamp. Both files of one export share this
							// prefix, so the SID and owner files can be paired.
							CultureInfo objCultureInfo = new CultureInfo("de-DE");
							string strDateTime = objDateTime.ToString("yyyy-MM-dd_HH_mm_ss", objCultureInfo);

                            
							// sid report
							if (objGridReport.GetRows().Length > 0)
							{
                                // The array is sized from the row count, so each grid row fills
                                // exactly one line of the file.
                                string[] strReport = new string[objGridReport.GetRows().Length];

                                Janus.Windows.GridEX.GridEXRow[] objRows = this.objGridReport.GetRows();
							
								int intCount = 0;
								foreach (Janus.Windows.GridEX.GridEXRow objRow in objRows)
								{
									// Cells 0 to 3 are joined with tabs, so the .csv files are
									// tab-separated. A cell whose Value is null makes ToString
									// throw, and the catch ends the export at that point.
									strReport[intCount] = objRow.Cells[0].Value.ToString() + "\t"
									                      + objRow.Cells[1].Value.ToString() + "\t"
									                      + objRow.Cells[2].Value.ToString() + "\t"
									                      + objRow.Cells[3].Value.ToString();
									intCount++;
								}
								// WriteAllLines creates or overwrites the file. A name clash can
								// only happen when two exports fall in the same second.
								File.WriteAllLines(Application.StartupPath + "\\" + strDateTime + "_ACLCleaner_SID.csv", strReport);
							}

							// owner report
							if (objGridReport2.GetRows().Length > 0)
							{
								string[] strReport2 = new string[objGridReport2.GetRows().Length];

								Janus.Windows.GridEX.GridEXRow[] objRows = this.objGridReport2.GetRows();
							

								// Hides owner-grid column 2 on screen. The export loop below still
								// reads cells 0 to 3 by index.
								objGridReport2.Tables[0].Columns[2].Visible = false;
								int intCount = 0;
								foreach (Janus.Windows.GridEX.GridEXRow objRow in objRows)
								{
									strReport2[intCount] = objRow.Cells[0].Value.ToString() + "\t"
									                      + objRow.Cells[1].Value.ToString() + "\t"
									                      + objRow.Cells[2].Value.ToString() + "\t"
									                      + objRow.Cells[3].Value.ToString();
									intCount++;
								}
                                
								File.WriteAllLines(Application.StartupPath + "\\" + strDateTime + "_ACLCleaner_Owner.csv", strReport2);
							}

							this.Cursor = Cursors.Default;
							// The cursor is reset before the message box, so it is already normal
							// while the box is open.
							MessageBox.Show("Your reports were generated. You will find them in the application folder.", this._strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						
						break;

				}
			}
			catch(Exception ex)
			{
				_objMessages.fnWriteMessage(ex.Message, ex.StackTrace, clsMessages.MessageType.EXCEPTION, clsMessages.LogType.EVENTLOG);
				MessageBox.Show("An exception occurred, please read the event-logs for more information", this._strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				this.Cursor = Cursors.Default;
			}
		}

		#region ImportLicense
		/// <summary>
		/// Lets the user pick a license XML, copies it over license.xml in the application folder
		/// and checks it. The finally block resets the cursor on every path, including a cancelled
		/// dialog.
		/// </summary>
		private void ImportLicense()
		{
			try
			{
				objOpenFileDialog.Filter = "xml-file (*.xml)|*.xml";
				objOpenFileDialog.FilterIndex = 1;
				objOpenFileDialog.RestoreDirectory = true;

				if (objOpenFileDialog.ShowDialog() == DialogResult.OK)
				{
                    this.Cursor = Cursors.WaitCursor;

					try
					{
						// Overwrites license.xml in the application folder, where writing may need
						// elevation; hence the hint in the error message. A failed copy does not
						// stop the method: CheckLicense then checks whatever license.xml already
						// exists.
						File.Copy(objOpenFileDialog.FileName, Application.StartupPath + "\\" + "license.xml", true);
					}
					catch (Exception exc)
					{
						_objMessages.fnWriteMessage(exc.Message, exc.StackTrace, clsMessages.MessageType.EXCEPTION, clsMessages.LogType.EVENTLOG);
						MessageBox.Show(exc.Message + "\nPlease call the program \"run as administrator\"", this._strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					}

					// Clears the old license text. CheckLicense either writes the new details or
					// replaces it with a request for a valid file.
					this.lblLicense.Text = string.Empty;

					// With a valid license, both report imports are enabled, while testing,
					// cleaning and export stay off until a report has been imported. With an
					// invalid one, CheckLicense has already disabled them.
					if (CheckLicense())
					{
						objExplorerImport.Groups[1].Items[0].Enabled = true;
						objExplorerImport.Groups[1].Items[1].Enabled = true;						
						objExplorerTesting.Groups[0].Items[0].Enabled = false;
                        objExplorerTesting.Groups[0].Items[1].Enabled = false;
						objExplorerCleaning.Groups[0].Items[0].Enabled = false;
						objExplorerReporting.Groups[0].Items[0].Enabled = false;
					}
				}
			}
			catch(Exception ex)
			{
				_objMessages.fnWriteMessage(ex.Message, ex.StackTrace, clsMessages.MessageType.EXCEPTION, clsMessages.LogType.EVENTLOG);
				MessageBox.Show("An exception occurred, please read the event-logs for more information", this._strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		#endregion

		/// <summary>
		/// Reads an ACL SID report. Lines before the header marker are skipped, lines after it are
		/// parsed into _objDataSet1 until the first empty line, and the result is bound to
		/// objGridReport.
		/// </summary>
		private void ImportReport()
		{
			
			#region Report for acl-entries
			StreamReader objReportReader = null;
			try
			{
				if (CheckLicense()) //license?
				{
					objOpenFileDialog.Filter = "csv-file (*.csv)|*.csv";
					objOpenFileDialog.FilterIndex = 1;
					objOpenFileDialog.RestoreDirectory = true;

					if (objOpenFileDialog.ShowDialog() == DialogResult.OK)
					{
                        this.Cursor = Cursors.WaitCursor;

						try
						{
							// A failure to open the file is shown with an elevation hint, but the
							// method goes on with a null reader.
							objReportReader = File.OpenText(objOpenFileDialog.FileName);
						}
						catch (Exception ex)
						{
							_objMessages.fnWriteMessage(ex.Message, ex.StackTrace, clsMessages.MessageType.EXCEPTION, clsMessages.LogType.EVENTLOG);
							MessageBox.Show(ex.Message + "\nPlease call the program \"run as administrator\"", this._strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						}


						// The marker test comes after the data branch in each loop. The header
						// line itself is therefore never parsed as data, and parsing starts with
						// the next line.
						bool blnHeaderFound = false;

						// Lowercases the licensed semicolon-separated server list with a fixed
						// culture and sorts it ordinally.
						string[] strFileServer = this.lblFileServer.Text.ToLower(new CultureInfo("de-DE")).Split(';');
						Array.Sort(strFileServer, StringComparer.Ordinal); //sort server list

						_objDataSet1 = new clsDataSet();  

						// Splitter "2" selects comma-separated input with the ...2 marker keys,
						// and "1" selects tab-separated input with the ...1 keys. Any other value
						// reads no lines and binds an empty list.
						if (ConfigurationManager.AppSettings["Splitter"] == "2") //old data
						{
							// If File.OpenText failed above, objReportReader is still null here. The
							// first EndOfStream access then throws and the outer catch logs it.
							while (!objReportReader.EndOfStream)
							{
							
								// Each line is trimmed first, so a line of only blanks counts as
								// empty and ends the table.
								string strLine = objReportReader.ReadLine().Trim();
								string strTmpPath = string.Empty;
                            
								if (blnHeaderFound == true && strLine.Length > 0)
								{
									char[] chrSplitter = { ',' };
									string[] strArray = strLine.Split(chrSplitter);

									if (strArray != null)
									{
										if (strArray.Length > 1)
										{
											// The fields between the first and the last are joined
											// with no separator into the middle value. For
											// example, A,B,C,D gives FillDataSet("A", "D", "BC").
											// A,B gives FillDataSet("A", "B", "") because the loop
											// never runs. A line with one field is skipped.
											for (int i = 1; i < strArray.Length - 1; i++)
											{
												strTmpPath += strArray[i];
											}

											strArray[1] = strTmpPath;
											_objDataSet1.FillDataSet(strArray[0], strArray[strArray.Length - 1], strArray[1]);      //without server names	
										}
									}
								}
								else if (blnHeaderFound == true)
								{
									// An empty line after the header ends the table, so later
									// sections of the report are never read.
									break;
								}
							



								// Both marker settings must be present in the config, because
								// string.Contains throws on a null argument and the outer catch
								// would then abort the import.
								if (strLine.Contains(ConfigurationManager.AppSettings["SpitterSIDTableEN2"]) || strLine.Contains(ConfigurationManager.AppSettings["SpitterSIDTableDE2"]))
								{
									blnHeaderFound = true;
								}

                            
							}
						}
						else if(ConfigurationManager.AppSettings["Splitter"] == "1")//new data
						{
							while (!objReportReader.EndOfStream)
							{
							
								string strLine = objReportReader.ReadLine().Trim();
								string strTmpPath = string.Empty;
                            
								if (blnHeaderFound == true && strLine.Length > 0)
								{
									// The same parsing as above, but split on tabs, so commas
									// inside a field stay part of it.
									char[] chrSplitter = { '\t' };
									string[] strArray = strLine.Split(chrSplitter);

									if (strArray != null)
									{
										if (strArray.Length > 1)
										{
											for (int i = 1; i < strArray.Length - 1; i++)
											{
												strTmpPath += strArray[i];
											}

											strArray[1] = strTmpPath;
											_objDataSet1.FillDataSet(strArray[0], strArray[strArray.Length - 1], strArray[1]);     //without server names		
										}
									}
								}
								else if (blnHeaderFound == true)
								{
									break;
								}
							



								if (strLine.Contains(ConfigurationManager.AppSettings["SpitterSIDTableEN1"]) || strLine.Contains(ConfigurationManager.AppSettings["SpitterSIDTableDE1"]))
								{
									blnHeaderFound = true;
								}

                            
							}
						}

							
                        // GetDataSet yields the DataSet whose objDTReportData table is bound
                        // below. RetrieveStructure builds the grid columns from that table, and
                        // the fifth column is then hidden from view.
                        _objDSReportData1 = _objDataSet1.GetDataSet();

                        this.objGridReport.DataSource = _objDSReportData1;
                        this.objGridReport.DataMember = "objDTReportData";
                        this.objGridReport.RetrieveStructure();

                        this.objGridReport.Tables[0].Columns[4].Visible = false;

                        this.objGridReport.SetDataBinding(_objDSReportData1, "objDTReportData");

                        this.Cursor = Cursors.Default;

                        // Importing the ACL list enables its test item and Clean all. Export stays
                        // off until a cleaning run completes.
                        this.objExplorerImport.Groups[1].Items[0].Enabled = true;
                        this.objExplorerTesting.Groups[0].Items[0].Enabled = true;
                        this.objExplorerCleaning.Groups[0].Items[0].Enabled = true;
                        this.objExplorerReporting.Groups[0].Items[0].Enabled = false;
					}
				}
			}

			catch (Exception exm)
			{
				_objMessages.fnWriteMessage(exm.Message, exm.StackTrace, clsMessages.MessageType.EXCEPTION, clsMessages.LogType.EVENTLOG);
				MessageBox.Show("An exception occurred, please read the event-logs for more information", this._strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				this.Cursor = Cursors.Default;
			}
			finally
			{
				// Runs on every path, including a cancelled dialog or a failed license check. The
				// ACL grid always ends up as the visible one.
				if (objReportReader != null)
					objReportReader.Close();
                this.objGridReport.Visible = true;
                this.objGridReport2.Visible = false;

			}
			#endregion
		}

        /// <summary>
        /// Reads an owner report the same way as ImportReport, into _objDataSet2 and
        /// objGridReport2, using the owner header markers and a different rule for splitting the
        /// path.
        /// </summary>
        private void ImportReport2()
		{
			#region Report for acl-owner
			StreamReader objReportReader = null;
			try
			{
				if (CheckLicense()) //license?
				{
					objOpenFileDialog.Filter = "csv-file (*.csv)|*.csv";
					objOpenFileDialog.FilterIndex = 1;
					objOpenFileDialog.RestoreDirectory = true;

					if (objOpenFileDialog.ShowDialog() == DialogResult.OK)
					{
                        this.Cursor = Cursors.WaitCursor;

						try
						{
							objReportReader = File.OpenText(objOpenFileDialog.FileName);
						}
						catch (Exception ex)
						{
							_objMessages.fnWriteMessage(ex.Message, ex.StackTrace, clsMessages.MessageType.EXCEPTION, clsMessages.LogType.EVENTLOG);
							MessageBox.Show(ex.Message + "\nPlease call the program \"run as administrator\"", this._strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						}



						#region If owner list
						bool blnHeaderFound = false;

						string[] strFileServer = this.lblFileServer.Text.ToLower(new CultureInfo("de-DE")).Split(';');
						Array.Sort(strFileServer, StringComparer.Ordinal); //sort server list
						string strTmpPath = string.Empty;

						// A new builder for each import, so importing again replaces the owner
						// list.
						_objDataSet2 = new clsDataSet(); 

						if (ConfigurationManager.AppSettings["Splitter"] == "2") //old data
						{
							while (!objReportReader.EndOfStream)
							{
							
								string strLine = objReportReader.ReadLine().Trim();                                
                            
								if (blnHeaderFound == true && strLine.Length > 0)
								{
									char[] chrSplitter = { ',' };
									string[] strArray = strLine.Split(chrSplitter);

									if (strArray != null)
									{
										if (strArray.Length > 1)
										{

                                            strTmpPath = string.Empty;

                                            // The path is every field but the last, and the owner
                                            // is the last. The third value is always passed empty
                                            // for owner rows.
                                            if (strArray.Length > 2)
                                            {
                                                strTmpPath = string.Empty;
                                                // For example, A,B,C gives the path "AB" with owner
                                                // C. A two-field line A,B takes the branch below and
                                                // uses the path A.
                                                for (int i = 0; i < strArray.Length - 1; i++)
                                                {
                                                    strTmpPath += strArray[i];
                                                }
                                            }
                                            else
                                            {
                                                strTmpPath = strArray[0];
                                            }

                                            _objDataSet2.FillDataSet(strTmpPath, strArray[strArray.Length - 1], string.Empty);      //without server names	
										}
									}
								}
								else if (blnHeaderFound == true)
								{
									break;
								}




								// Same marker rule as in ImportReport, with the owner-table keys.
								// Both settings must exist, or Contains throws.
								if (strLine.Contains(ConfigurationManager.AppSettings["SpitterOwnerTableEN2"]) || strLine.Contains(ConfigurationManager.AppSettings["SpitterOwnerTableDE2"]))
								{
									blnHeaderFound = true;
								}


							}
						}
						else if (ConfigurationManager.AppSettings["Splitter"] == "1")//new data
						{
							while (!objReportReader.EndOfStream)
							{
							
								string strLine = objReportReader.ReadLine().Trim();								
                            
								if (blnHeaderFound == true && strLine.Length > 0)
								{
									// Tab-separated variant using the same rule for path and owner
									// as the comma branch.
									char[] chrSplitter = { '\t' };
									string[] strArray = strLine.Split(chrSplitter);

									if (strArray != null)
									{
										if (strArray.Length > 1)
										{
											
                                            strTmpPath = string.Empty;

                                            if (strArray.Length > 2)
                                            {
                                                strTmpPath = string.Empty;
                                                for (int i = 0; i < strArray.Length - 1; i++)
                                                {
                                                    strTmpPath += strArray[i];
                                                }
                                            }
                                            else
                                            {
                                                strTmpPath = strArray[0];
                                            }

                                            _objDataSet2.FillDataSet(strTmpPath, strArray[strArray.Length - 1], string.Empty);           //without server names	

										}
									}
								}
								else if (blnHeaderFound == true)
								{
									break;
								}



								if (strLine.Contains(ConfigurationManager.AppSettings["SpitterOwnerTableEN1"]) || strLine.Contains(ConfigurationManager.AppSettings["SpitterOwnerTableDE1"]))
								{
									blnHeaderFound = true;
								}

                            
							}
						}

                        _objDSReportData2 = _objDataSet2.GetDataSet();
                        
						this.objGridReport2.DataSource = _objDSReportData2;
						this.objGridReport2.DataMember = "objDTReportData";
						this.objGridReport2.RetrieveStructure();

						// Hides the fifth column and column 2. Column 2 carries the empty third
						// value of every owner row.
						this.objGridReport2.Tables[0].Columns[4].Visible = false;
						this.objGridReport2.Tables[0].Columns[2].Visible = false;

						this.objGridReport2.SetDataBinding(_objDSReportData2, "objDTReportData");

                        this.Cursor = Cursors.Default;

						// Enables the owner test item and Clean all. Export stays off until a
						// cleaning run completes.
						this.objExplorerImport.Groups[1].Items[0].Enabled = true;
						this.objExplorerTesting.Groups[0].Items[1].Enabled = true;
						this.objExplorerCleaning.Groups[0].Items[0].Enabled = true;
						this.objExplorerReporting.Groups[0].Items[0].Enabled = false;

						#endregion
					}
				}
			}
			catch (Exception exm)
			{
				_objMessages.fnWriteMessage(exm.Message, exm.StackTrace, clsMessages.MessageType.EXCEPTION, clsMessages.LogType.EVENTLOG);
				MessageBox.Show("An exception occurred, please read the event-logs for more information", this._strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				this.Cursor = Cursors.Default;
			}
			finally
			{
				if (objReportReader != null)
					objReportReader.Close();
                // Runs on every path, so the owner grid becomes the visible one whatever happened
                // above.
                this.objGridReport2.Visible = true;
                this.objGridReport.Visible = false;
			}
			#endregion
		}

		#region CheckLicense
		/// <summary>
		/// Returns true only when the Data element equals the Base64 form of the hash that
		/// Utils.CreateHash returns for FileServer followed by CreationTime. On a match it also
		/// fills the license text and the hidden server list.
		/// </summary>
		private bool CheckLicense()
		{
			try
			{
				XmlDocument objXmlDocument = new XmlDocument();
				// A null XmlResolver stops the loader from fetching external DTDs or entities that
				// the file references.
				objXmlDocument.XmlResolver = null;
				objXmlDocument.Load(Application.StartupPath + "\\license.xml");
				// Only the first element of each name is read. A missing element, or a missing or
				// malformed file, throws to the catch, which returns false without disabling any
				// items.
				string strFileServer = objXmlDocument.GetElementsByTagName("FileServer")[0].InnerXml;
				string strCreationTime = objXmlDocument.GetElementsByTagName("CreationTime")[0].InnerXml;
				string strData = objXmlDocument.GetElementsByTagName("Data")[0].InnerXml;

				// The two values are concatenated with no separator before hashing. FileServer
				// "s1;s2" with CreationTime "t" hashes the text "s1;s2t".
				string strHashLicense = Convert.ToBase64String(Utils.CreateHash(new StringBuilder(strFileServer + strCreationTime)));

				if (strHashLicense.CompareTo(strData) == 0)
				{
					// lblFileServer, drawn with transparent text, holds the licensed
					// semicolon-separated server list, which the importers split on ';'.
					this.lblFileServer.Text = strFileServer;
					this.lblLicense.Text = "License for " + objXmlDocument.GetElementsByTagName("Customer")[0].InnerXml + "\n"
											+ "Date: " + objXmlDocument.GetElementsByTagName("CreationTime")[0].InnerXml + "\n"
											+ "Valid Fileserver: " + objXmlDocument.GetElementsByTagName("FileServer")[0].InnerXml;


					return true;
				}
				else
				{
					// A mismatch switches the view to the info panel and disables every report,
					// test, clean and export item, leaving only the license import.
					this.lblLicense.Text = "Please import a valid license file.";
					panInfo.Visible = true;
					panReport.Visible = false;

					objExplorerImport.Groups[1].Items[0].Enabled = false;
					objExplorerImport.Groups[1].Items[1].Enabled = false;
                    
					objExplorerTesting.Groups[0].Items[0].Enabled = false;
                    objExplorerTesting.Groups[0].Items[1].Enabled = false;
					objExplorerCleaning.Groups[0].Items[0].Enabled = false;
					objExplorerReporting.Groups[0].Items[0].Enabled = false;

					return false;
				}
			}
			catch(Exception ex)
			{
				_objMessages.fnWriteMessage(ex.Message, ex.StackTrace, clsMessages.MessageType.EXCEPTION, clsMessages.LogType.EVENTLOG);
				MessageBox.Show("An exception occurred, please read the event-logs for more information", this._strAssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				this.Cursor = Cursors.Default;
				return false;
			}
		}
		#endregion

        #region Worker jobs

        /// <summary>
        /// Starts one worker for each list that has rows, and both can run at the same time. A list
        /// that was never imported, imported with no rows, or still being cleaned is skipped.
        /// </summary>
        private void CleanAll()
        {
            // The IsBusy check keeps RunWorkerAsync from throwing when Clean all is clicked again
            // during a run. Each list has its own worker, bar and label.
            if (this._objDSReportData1 != null && this._objDataSet1 != null && !objJob.IsBusy)
                if (this._objDSReportData1.Tables[0].Rows.Count > 0)
                {
                    objProgressBar.Visible = true;
                    objProgressBar.Minimum = 0;
                    objProgressBar.Maximum = 100;

                    // The worker receives the DataSet and its grid as one object array, which
                    // objJob_DoWork passes on to SIDHelper.Clean unchanged.
                    object[] objData = { _objDSReportData1, objGridReport };


                    this.Cursor = Cursors.Default;
                    this.objProgressBar.Visible = true;
                    this.lblProgress.Visible = true;

                    // The grid is hidden while its bar and label show. The completion handler
                    // hides the label again, and that hidden label is how both handlers tell that
                    // a run has ended.
                    this.objGridReport.Visible = false;
                    objJob.RunWorkerAsync(objData);
                }

            if (this._objDSReportData2 != null && this._objDataSet2 != null && !objJob2.IsBusy)
                if (this._objDSReportData2.Tables[0].Rows.Count > 0)
                {
                    objProgressBar2.Visible = true;
                    objProgressBar2.Minimum = 0;
                    objProgressBar2.Maximum = 100;

                    object[] objData = { _objDSReportData2, objGridReport2 };


                    this.Cursor = Cursors.Default;
                    this.objProgressBar2.Visible = true;
                    this.lblProgress2.Visible = true;

                    this.objGridReport2.Visible = false;
                    objJob2.RunWorkerAsync(objData);
                }
        }

        /// <summary>
        /// Runs on a worker thread and hands the data, the worker and the event args to
        /// SIDHelper.Clean.
        /// </summary>
        private void objJob_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] objData = (object[])e.Argument;
            BackgroundWorker objBackgroundWorker1 = sender as BackgroundWorker;

            SIDHelper objSIDHelper = new SIDHelper();
            objSIDHelper.Clean(objData, objBackgroundWorker1, e);
        }

        /// <summary>
        /// Raised on the UI thread that started the worker, so it may update the controls directly.
        /// </summary>
        private void objJob_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Sets the bar to full, then blocks the UI thread for one second before hiding the bar
            // and label.
            objProgressBar.Value = 100;
            System.Threading.Thread.Sleep(1000);

            this.objProgressBar.Visible = false;
            this.lblProgress.Visible = false;

            // This run's label was just hidden, so the check passes only when the owner run is
            // also done or was never started. Then both imports, both tests and export are
            // enabled, and Clean all is disabled.
            if (this.lblProgress.Visible == false && this.lblProgress2.Visible == false)
            {
                this.objExplorerImport.Groups[1].Items[0].Enabled = true;
                this.objExplorerImport.Groups[1].Items[1].Enabled = true;

                this.objExplorerTesting.Groups[0].Items[0].Enabled = true;
                this.objExplorerTesting.Groups[0].Items[1].Enabled = true;

                this.objExplorerCleaning.Groups[0].Items[0].Enabled = false;
                this.objExplorerReporting.Groups[0].Items[0].Enabled = true;

                // Only the ACL grid is shown again here. The owner grid's visibility is left as it
                // was.
                this.objGridReport.Visible = true;

                this.Cursor = Cursors.Default;
            }
        }

        private void objJob_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Copies the percentage straight to the bar, whose range CleanAll set to 0 to 100.
            objProgressBar.Value = e.ProgressPercentage;
        }



        /// <summary>
        /// Owner counterpart of objJob_DoWork, handing the data, worker and event args to
        /// SIDHelper.Clean2.
        /// </summary>
        private void objJob2_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] objData = (object[])e.Argument;
            BackgroundWorker objBackgroundWorker2 = sender as BackgroundWorker;

            SIDHelper objSIDHelper = new SIDHelper();
            objSIDHelper.Clean2(objData, objBackgroundWorker2, e);
        }

        /// <summary>
        /// Mirror of objJob_RunWorkerCompleted for the owner run: it fills the bar, waits one
        /// second and hides this run's bar and label.
        /// </summary>
        private void objJob2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            objProgressBar2.Value = 100;
            System.Threading.Thread.Sleep(1000);

            this.objProgressBar2.Visible = false;
            this.lblProgress2.Visible = false;


            // Passes only when the ACL label is hidden too, so whichever run ends last re-enables
            // the sidebar.
            if (this.lblProgress.Visible == false && this.lblProgress2.Visible == false)
            {
                this.objExplorerImport.Groups[1].Items[0].Enabled = true;
                this.objExplorerImport.Groups[1].Items[1].Enabled = true;

                this.objExplorerTesting.Groups[0].Items[0].Enabled = true;
                this.objExplorerTesting.Groups[0].Items[1].Enabled = true;

                this.objExplorerCleaning.Groups[0].Items[0].Enabled = false;
                this.objExplorerReporting.Groups[0].Items[0].Enabled = true;

                // Only the owner grid is shown again here. The ACL grid's visibility is left as it
                // was.
                this.objGridReport2.Visible = true;

                this.Cursor = Cursors.Default;
            }
        }

        private void objJob2_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Copies the owner run's percentage to its own bar, whose range is 0 to 100.
            objProgressBar2.Value = e.ProgressPercentage;
        }

        #endregion


    }      
}
