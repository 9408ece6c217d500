/*
 * Collects report rows of path, SID and rights in one table and hands them out as a data set
 * sorted by path. Rows are added one at a time through FillDataSet. GetDataSet rebuilds the data
 * set's only table from a sorted copy, and every call returns the same data set object.
 */
using System.Data;
using System.Linq;

namespace syrolia.DataSets
{
    internal class clsDataSet : DataSet
    {
        private string _strPath = string.Empty;
        private string _strSID = string.Empty;
        private string _strRights = string.Empty;
        private string _strMessage = string.Empty;

        private readonly DataSet _objDSReportData;

        private readonly DataTable _objDTReportData;

        public clsDataSet()
        {
            // DataSet DS für Ausgabe erzeugen

            _objDSReportData = new DataSet("objDSReportData");

            // Tabelle erstellen
            _objDTReportData = new DataTable("objDTReportData");

            // Tabelle Spalten erstellen
            var objColPath = new DataColumn("Path", typeof(string));
            // MaxLength makes the column reject longer strings with an exception when a row value
            // is set, so a path over 500 characters makes FillDataSet fail.
            objColPath.MaxLength = 500;
            var objColSID = new DataColumn("SID", typeof(string));
            objColSID.MaxLength = 255;
            var objColRights = new DataColumn("Rights", typeof(string));
            objColRights.MaxLength = 255;
            var objColMessage = new DataColumn("Message", typeof(string));
            objColMessage.MaxLength = 255;
            // ID numbers the rows 1, 2, 3 in the order they are added; FillDataSet never sets it,
            // and ImportRow carries the value over to the sorted copy.
            var objColID = new DataColumn("ID", typeof(long));
            objColID.AutoIncrement = true;
            objColID.AutoIncrementSeed = 1;
            objColID.AutoIncrementStep = 1;
            objColID.Unique = true;

            _objDTReportData.Columns.Add(objColPath);
            _objDTReportData.Columns.Add(objColSID);
            _objDTReportData.Columns.Add(objColRights);
            _objDTReportData.Columns.Add(objColMessage);
            _objDTReportData.Columns.Add(objColID);
        }

        public string Path
        {
            set { _strPath = value; }
        }

        public string SID
        {
            set { _strSID = value; }
        }

        public string Rights
        {
            set { _strRights = value; }
        }

        public string Message
        {
            get { return _strMessage; }
            set { _strMessage = value; }
        }

        public void FillDataSet(string strPath, string strSID, string strRights)
        {
            var objTableRow = _objDTReportData.NewRow();
            // Columns are set by position, in the order they were added; Message starts empty for
            // the clean step to fill.
            objTableRow[0] = strPath;
            objTableRow[1] = strSID;
            objTableRow[2] = strRights;
            objTableRow[3] = "";
            _objDTReportData.Rows.Add(objTableRow);
        }

        public DataSet GetDataSet()
        {
            // Clone copies the schema and the table name but no rows, so a grid bound to the
            // member objDTReportData still finds the sorted table.
            var objDTReportSorted = _objDTReportData.Clone();
            // Sorting by Path puts all rows of one path next to each other: C:\B, C:\A, C:\B
            // becomes C:\A, C:\B, C:\B.
            var objRowsSorted = from objRow in _objDTReportData.AsEnumerable()
                orderby objRow.Field<string>("Path")
                select objRow;

            foreach (var objDataRow in objRowsSorted)
                objDTReportSorted.ImportRow(objDataRow);

            // Replaces the table of an earlier call, so the clean loop's Tables[0] holds every row.
            _objDSReportData.Tables.Clear();
            _objDSReportData.Tables.Add(objDTReportSorted);
            return _objDSReportData;
        }
    }
}
