/*
 * Checks the program's rules apart from the form: how clsDataSet orders and numbers its rows, hash
 * comparison, which messages reach the event log, how Clean marks missing paths and reports
 * progress through a BackgroundWorker, and what TokenAdjuster.SetOwner returns on success and
 * failure. The Clean test builds the worker as the form does and pumps messages so its events run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using syrolia.DataSets;
using syrolia.Messages;
using syrolia.SID;
using syrolia.SID_Owner;
using Xunit;
using static ACLCleaner.Tests.clsFormHelper;

namespace ACLCleaner.Tests
{
    public class RuleTests
    {
        [Fact]
        public void DataSet_SortsRowsByPathWithIdsInInputOrderAndRefusesLongPaths()
        {
            var objDataSet = new clsDataSet();
            objDataSet.FillDataSet("/srv/b", "S-1-5-21-1", "Read");
            objDataSet.FillDataSet("/srv/a", "S-1-5-21-2", "Write");
            // The 500-character path throws and adds no row, so two rows remain below.
            Assert.Throws<ArgumentException>(() => objDataSet.FillDataSet("/" + new string('x', 500), "S-1-5-21-3", "Read"));

            var objRows = objDataSet.GetDataSet().Tables["objDTReportData"].Rows.Cast<DataRow>().ToArray();

            // A row holds path, SID, right, an empty message and an id as a long; ids follow fill
            // order (/srv/b got 1, /srv/a got 2) while rows are sorted by path.
            Assert.Equal(new object[] { "/srv/a", "S-1-5-21-2", "Write", "", 2L }, objRows[0].ItemArray);
            Assert.Equal(new object[] { "/srv/b", "S-1-5-21-1", "Read", "", 1L }, objRows[1].ItemArray);
            Assert.Equal(2, objRows.Length);

            // A second call holds the rows filled since, in the one table.
            objDataSet.FillDataSet("/srv/0", "S-1-5-21-4", "Read");
            var objTables = objDataSet.GetDataSet().Tables;
            Assert.Equal(new object[] { "/srv/0", "/srv/a", "/srv/b" }, objTables[0].Rows.Cast<DataRow>().Select(objRow => objRow["Path"]));
            Assert.Single(objTables);
        }

        [Fact]
        public void Hash_MatchesOnlyEqualInput()
        {
            // The two parts are joined with no separator, so this input equals the single literal
            // hashed below.
            var objHash = syrolia.Utils.Utils.CreateHash(new StringBuilder("fs01" + "2026-12-13"));

            Assert.Equal(16, objHash.Length);
            Assert.True(syrolia.Utils.Utils.CheckHash(objHash, syrolia.Utils.Utils.CreateHash(new StringBuilder("fs012026-12-13"))));
            Assert.False(syrolia.Utils.Utils.CheckHash(objHash, syrolia.Utils.Utils.CreateHash(new StringBuilder("fs022026-12-13"))));
            // A hash cut to 15 bytes fails the check, so the lengths must match as well.
            Assert.False(syrolia.Utils.Utils.CheckHash(objHash, objHash.Take(15).ToArray()));
        }

        [Fact]
        public void Messages_WritesOnlyEventLogMessagesWithTheirEntryType()
        {
            var objMessages = new clsMessages();
            // The entry count is taken first so the new entry is found at index intEntries.
            var objLog = new EventLog("ACL-Cleaner");
            var intEntries = objLog.Entries.Count;

            objMessages.fnWriteMessage("disk full", "at Clean", clsMessages.MessageType.WARNING, clsMessages.LogType.EVENTLOG);
            // A TRACE message writes no entry, which is why the count grows by one only.
            objMessages.fnWriteMessage("not logged", "at Clean", clsMessages.MessageType.ERROR, clsMessages.LogType.TRACE);

            Assert.Equal(intEntries + 1, objLog.Entries.Count);
            Assert.Equal(EventLogEntryType.Warning, objLog.Entries[intEntries].EntryType);
            // The entry text is the message, a newline, then "Stack: " and the stack text.
            Assert.Equal("disk full\nStack: at Clean", objLog.Entries[intEntries].Message);
        }

        [Fact]
        public void Clean_MarksMissingPathsAndReportsProgressTo100()
        {
            var objDataSet = new clsDataSet();
            objDataSet.FillDataSet("/nonexistent/aclcleaner/a", "S-1-5-21-1-2-3-1001", "Read");
            objDataSet.FillDataSet("/nonexistent/aclcleaner/b", "S-1-5-21-1-2-3-1002", "Read");
            var objDSReportData = objDataSet.GetDataSet();
            // Constructing the first control installs the Windows Forms synchronization context on
            // this thread, so the worker's events are posted here and run only while messages are
            // pumped; CreateControl gives the grid the handle that marshalling a call onto its
            // thread needs.
            var objGrid = new GridEX();
            objGrid.CreateControl();
            var objWorker = new BackgroundWorker { WorkerReportsProgress = true };
            var lstProgress = new List<int>();
            objWorker.ProgressChanged += (sender, e) => lstProgress.Add(e.ProgressPercentage);
            // As the form's worker does; the grid refuses a call from the worker's thread.
            objWorker.DoWork += (sender, e) => new SIDHelper().Clean((object[])e.Argument, objWorker, e);
            Control.CheckForIllegalCrossThreadCalls = true;

            // The array order, data set then grid, matches what Clean reads from e.Argument.
            objWorker.RunWorkerAsync(new object[] { objDSReportData, objGrid });
            PumpUntil(() => !objWorker.IsBusy);

            Assert.All(objDSReportData.Tables[0].Rows.Cast<DataRow>(), objRow => Assert.Equal("Path doesn't exist", objRow["Message"]));
            Assert.All(objGrid.GetRows(), objRow => Assert.Equal("Path doesn't exist", objRow.Cells[3].Value));
            // One report per row of the share done: 1 of 2 rows is 50, 2 of 2 is 100.
            Assert.Equal(new[] { 50, 100 }, lstProgress);
        }

        [Fact]
        public void SetOwner_RecordsTheOwnerSidOfAFolder()
        {
            var strFolder = Path.Combine(Path.GetTempPath(), "aclcleaner-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);

            // An empty string means success; the recorded owner is then read back from the folder.
            var strResult = TokenAdjuster.SetOwner("SeTakeOwnershipPrivilege", true, strFolder, ConfigurationManager.AppSettings["OwnerSID"], true);

            Assert.Equal("", strResult);
            Assert.Equal(ConfigurationManager.AppSettings["OwnerSID"], RecordedOwner(strFolder));
            Directory.Delete(strFolder);
        }

        [Fact]
        public void SetOwner_ReportsMalformedSidAndMissingPath()
        {
            // A malformed SID is returned after "Error: sidid ".
            Assert.Equal("Error: sidid S-1-5-x", TokenAdjuster.SetOwner("SeTakeOwnershipPrivilege", true, Path.GetTempPath(), "S-1-5-x", true));

            var strResult = TokenAdjuster.SetOwner("SeTakeOwnershipPrivilege", true, "/nonexistent/aclcleaner", "S-1-5-32-544", true);
            Assert.StartsWith("ERROR: ", strResult);
            // The trailing 2 is the Windows error code for a file that cannot be found.
            Assert.EndsWith("2", strResult);
        }
    }
}
