/*
 * Drives the main form through helper calls that open it, read and set its private fields and
 * invoke its private methods, then checks its labels, explorer-bar items, grids, event log and the
 * files it writes. Each test runs on a fresh instance whose constructor and Dispose delete the
 * license file, so a test starts unlicensed unless it writes one before OpenForm. Report data
 * comes from clsDataSet and is bound to the form's grids as an import would bind it. The clean
 * test pumps messages until the worker's completion enables the export item.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.StatusBar;
using syrolia.DataSets;
using Xunit;
using static ACLCleaner.Tests.clsFormHelper;

namespace ACLCleaner.Tests
{
    public class FormTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this delete gives every test an unlicensed
        /// start; File.Delete does not throw when the file is absent.
        /// </summary>
        public FormTests()
        {
            File.Delete(strLicensePath);
        }

        public void Dispose()
        {
            File.Delete(strLicensePath);
        }

        /// <summary>
        /// Groups and items are picked by position, so a reordered bar shifts which item a test
        /// reads.
        /// </summary>
        private static ExplorerBarItem Item(object objForm, string strBar, int intGroup, int intItem)
        {
            return Field<ExplorerBar>(objForm, strBar).Groups[intGroup].Items[intItem];
        }

        /// <summary>
        /// These six items all stay disabled until a license is accepted; the first item of the
        /// import bar's first group is left out because it stays enabled to import the license.
        /// </summary>
        private static bool[] ItemsBehindLicense(object objForm)
        {
            return new[]
            {
                Item(objForm, "objExplorerImport", 1, 0).Enabled, Item(objForm, "objExplorerImport", 1, 1).Enabled,
                Item(objForm, "objExplorerTesting", 0, 0).Enabled, Item(objForm, "objExplorerTesting", 0, 1).Enabled,
                Item(objForm, "objExplorerCleaning", 0, 0).Enabled, Item(objForm, "objExplorerReporting", 0, 0).Enabled
            };
        }

        /// <summary>
        /// Binds a report data set to a grid as ImportReport and ImportReport2 do.
        /// </summary>
        private static void BindAsImport(GridEX objGrid, DataSet objDSReportData, params int[] intHidden)
        {
            objGrid.DataSource = objDSReportData;
            objGrid.DataMember = "objDTReportData";
            objGrid.RetrieveStructure();
            foreach (var intColumn in intHidden)
                objGrid.Tables[0].Columns[intColumn].Visible = false;
            objGrid.SetDataBinding(objDSReportData, "objDTReportData");
        }

        [Fact]
        public void Start_WithoutLicense_ShowsVersionAndLeavesOnlyLicenseImportEnabled()
        {
            using (var objForm = OpenForm())
            {
                Assert.Equal("Product ACL-Cleaner\r\nVersion 1.0.0.0\r\nCopyright © 2026", Field<Label>(objForm, "lblVersion").Text);
                Assert.Equal("Please import your license file.", Field<Label>(objForm, "lblLicense").Text);
                Assert.True(Item(objForm, "objExplorerImport", 0, 0).Enabled);
                // Assert.False serves as the check run on every element, so one enabled item fails
                // the test.
                Assert.All(ItemsBehindLicense(objForm), Assert.False);
                Assert.StartsWith("Logon as: ", Field<UIStatusBar>(objForm, "objStatusBar").Panels[0].Text);
            }
        }

        [Fact]
        public void InfoCommand_ShowsInfoPanel()
        {
            using (var objForm = OpenForm())
            {
                // The panels start in the opposite state, so the click must flip both of them.
                Field<Panel>(objForm, "panInfo").Visible = false;
                Field<Panel>(objForm, "panReport").Visible = true;

                // The stub's EndInit names each button after its command key, which lets the
                // indexer find it; PerformClick goes through OnCommandClick to the form's
                // CommandClick handler.
                Field<UICommandBar>(objForm, "objCommandBar1").Items["cmdInfo"].PerformClick();

                Assert.True(Field<Panel>(objForm, "panInfo").Visible);
                Assert.False(Field<Panel>(objForm, "panReport").Visible);
            }
        }

        [Fact]
        public void CheckLicense_RefusesWrongDataAndLogsMissingElement()
        {
            // Every element is present, but the form refuses this Data value when it opens, so the
            // license label asks for a valid file and every gated item stays disabled.
            File.WriteAllText(strLicensePath, "<License><Customer>Test</Customer><FileServer>fs01</FileServer>" +
                                              "<CreationTime>2026-12-13</CreationTime><Data>bm90IHRoZSBoYXNo</Data></License>");
            using (var objForm = OpenForm())
            using (CloseMessageBoxes())
            {
                Assert.Equal("Please import a valid license file.", Field<Label>(objForm, "lblLicense").Text);
                Assert.True(Item(objForm, "objExplorerImport", 0, 0).Enabled);
                Assert.All(ItemsBehindLicense(objForm), Assert.False);

                // Without CreationTime and Data, a direct CheckLicense call returns false; the
                // entry count is taken first, so the one new entry sits at index intEntries.
                File.WriteAllText(strLicensePath, "<License><Customer>Test</Customer><FileServer>fs01</FileServer></License>");
                var objLog = new EventLog("ACL-Cleaner");
                var intEntries = objLog.Entries.Count;

                Assert.False((bool)Call(objForm, "CheckLicense"));

                Assert.Equal(intEntries + 1, objLog.Entries.Count);
                Assert.Equal(EventLogEntryType.Error, objLog.Entries[intEntries].EntryType);
            }
        }

        [Fact]
        public void Export_WritesBothReportsBesideTheProgram()
        {
            var objSIDs = new clsDataSet();
            objSIDs.FillDataSet("/srv/share/b", "S-1-5-21-1-2-3-1001", "FullControl");
            objSIDs.FillDataSet("/srv/share/a", "S-1-5-21-1-2-3-1002", "Read");
            var objOwners = new clsDataSet();
            objOwners.FillDataSet("/srv/share/c", "S-1-5-21-1-2-3-1003", string.Empty);
            // One second earlier, so a report stamped at the start still passes the >= filter.
            var objStart = DateTime.Now.AddSeconds(-1);

            using (var objForm = OpenForm())
            using (CloseMessageBoxes())
            {
                BindAsImport(Field<GridEX>(objForm, "objGridReport"), objSIDs.GetDataSet(), 4);
                BindAsImport(Field<GridEX>(objForm, "objGridReport2"), objOwners.GetDataSet(), 4, 2);

                // The handler is called directly with a null sender; the first item of the
                // reporting bar exports both grids.
                Call(objForm, "objExplorerReporting_ItemClick", null,
                    new ItemEventArgs(Item(objForm, "objExplorerReporting", 0, 0)));
            }

            // Single demands exactly one report of each kind written since the start, which
            // ignores files left by earlier runs.
            var strSIDReport = Directory.GetFiles(Application.StartupPath, "*_ACLCleaner_SID.csv").Single(strFile => File.GetLastWriteTime(strFile) >= objStart);
            var strOwnerReport = Directory.GetFiles(Application.StartupPath, "*_ACLCleaner_Owner.csv").Single(strFile => File.GetLastWriteTime(strFile) >= objStart);
            Assert.Matches(@"^\d{4}-\d\d-\d\d_\d\d_\d\d_\d\d_ACLCleaner_SID\.csv$", Path.GetFileName(strSIDReport));
            // The SID rows come out sorted by path though /srv/share/b was filled first; values
            // are tab-separated, and the hidden id appears in neither file.
            Assert.Equal(new[] { "/srv/share/a\tS-1-5-21-1-2-3-1002\tRead\t", "/srv/share/b\tS-1-5-21-1-2-3-1001\tFullControl\t" },
                File.ReadAllLines(strSIDReport));
            Assert.Equal(new[] { "/srv/share/c\tS-1-5-21-1-2-3-1003\t\t" }, File.ReadAllLines(strOwnerReport));
            File.Delete(strSIDReport);
            File.Delete(strOwnerReport);
        }

        [Fact]
        public void CleanAll_OwnerList_SetsOwnerOfFoldersAndEnablesExport()
        {
            var strRoot = Path.Combine(Path.GetTempPath(), "aclcleaner-" + Guid.NewGuid().ToString("N"));
            var strFolder = Path.Combine(strRoot, "a_folder");
            var strFile = Path.Combine(strRoot, "b_file.txt");
            Directory.CreateDirectory(strFolder);
            File.WriteAllText(strFile, "x");
            var objOwners = new clsDataSet();
            // Filled in reverse; sorted by path the rows become a_folder, b_file.txt, c_missing.
            objOwners.FillDataSet(Path.Combine(strRoot, "c_missing"), "S-1-5-21-1-2-3-1003", string.Empty);
            objOwners.FillDataSet(strFile, "S-1-5-21-1-2-3-1002", string.Empty);
            objOwners.FillDataSet(strFolder, "S-1-5-21-1-2-3-1001", string.Empty);

            using (var objForm = OpenForm())
            {
                var objDSReportData2 = objOwners.GetDataSet();
                // These fields stand for the data an import would have left on the form.
                SetField(objForm, "_objDataSet2", objOwners);
                SetField(objForm, "_objDSReportData2", objDSReportData2);
                Field<Panel>(objForm, "panInfo").Visible = false;
                Field<Panel>(objForm, "panReport").Visible = true;
                BindAsImport(Field<GridEX>(objForm, "objGridReport2"), objDSReportData2, 4, 2);

                // The grid refuses a call from the worker's thread.
                Control.CheckForIllegalCrossThreadCalls = true;
                Call(objForm, "CleanAll");
                // Clicked again while the worker is busy, "Clean all" starts nothing.
                Call(objForm, "objExplorerCleaning_ItemClick", null, new ItemEventArgs(Item(objForm, "objExplorerCleaning", 0, 0)));
                // The worker's completion runs on this thread, so messages are pumped until it
                // enables the export item.
                PumpUntil(() => Item(objForm, "objExplorerReporting", 0, 0).Enabled);

                // Only the folder gets "Done."; the plain file is reported like the missing path.
                var strMessages = new[] { "Done.", "Path doesn't exist", "Path doesn't exist" };
                Assert.Equal(strMessages, objDSReportData2.Tables[0].Rows.Cast<DataRow>().Select(objRow => objRow["Message"]));
                // Cell 3 is the Message column, so the grid shows the same results as the data
                // table.
                Assert.Equal(strMessages, Field<GridEX>(objForm, "objGridReport2").GetRows().Select(objRow => objRow.Cells[3].Value));
                Assert.Equal(ConfigurationManager.AppSettings["OwnerSID"], RecordedOwner(strFolder));
                // After a run, cleaning stays off and the progress bar is hidden.
                Assert.False(Item(objForm, "objExplorerCleaning", 0, 0).Enabled);
                Assert.False(Field<UIProgressBar>(objForm, "objProgressBar").Visible);
            }

            // Recursive, since the folder and the file are still in the root.
            Directory.Delete(strRoot, true);
        }
    }
}
