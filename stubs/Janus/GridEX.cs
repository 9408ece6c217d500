// Stand-in for the Janus Windows Forms controls: Janus.Windows.GridEX, a DataGridView that shows the rows of
// the bound table as they were at the last SetDataBinding.
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public enum InheritableBoolean
    {
        False,
        True
    }

    public enum VisualStyle
    {
        Office2007
    }

    public enum GroupRowVisualStyle
    {
        Office2010
    }

    public enum GroupTotals
    {
        ExpandedGroups
    }

    public class GridEXRow
    {
        private readonly DataGridViewRow _objRow;

        internal GridEXRow(DataGridViewRow objRow)
        {
            _objRow = objRow;
        }

        public bool Selected
        {
            get { return _objRow.Selected; }
        }

        public DataGridViewCellCollection Cells
        {
            get { return _objRow.Cells; }
        }
    }

    public class GridEXTable
    {
        internal GridEXTable(DataGridViewColumnCollection objColumns)
        {
            Columns = objColumns;
        }

        public DataGridViewColumnCollection Columns { get; private set; }
    }

    public class GridEX : DataGridView
    {
        public GridEX()
        {
            AllowUserToAddRows = false;
            ReadOnly = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public new object DataSource { get; set; }
        public new string DataMember { get; set; }

        public GridEXTable[] Tables
        {
            get { return new[] { new GridEXTable(Columns) }; }
        }

        public bool AllowCardSizing { get; set; }
        public bool AllowColumnDrag { get; set; }
        public InheritableBoolean AllowEdit { get; set; }
        public bool AlternatingColors { get; set; }
        public bool AutomaticSort { get; set; }
        public bool ColumnAutoResize { get; set; }
        public string FilterRowInfoText { get; set; }
        public bool GroupByBoxVisible { get; set; }
        public GroupRowVisualStyle GroupRowVisualStyle { get; set; }
        public GroupTotals GroupTotals { get; set; }
        public bool Hierarchical { get; set; }
        public InheritableBoolean RowHeaders { get; set; }
        public VisualStyle VisualStyle { get; set; }

        /// <summary>
        /// One column for each column of the table named by DataSource and DataMember.
        /// </summary>
        public void RetrieveStructure()
        {
            Columns.Clear();
            foreach (DataColumn objColumn in ((DataSet)DataSource).Tables[DataMember].Columns)
                Columns.Add(objColumn.ColumnName, objColumn.ColumnName);
        }

        /// <summary>
        /// Shows the table's rows afresh, with its columns where the grid has none yet.
        /// </summary>
        public void SetDataBinding(object objDataSource, string strDataMember)
        {
            DataSource = objDataSource;
            DataMember = strDataMember;
            if (Columns.Count == 0)
                RetrieveStructure();
            Rows.Clear();
            foreach (DataRow objRow in ((DataSet)objDataSource).Tables[strDataMember].Rows)
                Rows.Add(objRow.ItemArray);
        }

        /// <summary>
        /// The rows in the order shown, their cells in the table's column order.
        /// </summary>
        public GridEXRow[] GetRows()
        {
            return Rows.Cast<DataGridViewRow>().Select(objRow => new GridEXRow(objRow)).ToArray();
        }
    }
}
