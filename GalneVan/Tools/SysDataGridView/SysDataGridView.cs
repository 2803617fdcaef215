using System.Windows.Forms;

namespace GalneVan.Tools.SysDataGridView
{
    /// <summary>
    /// Grid of the dialogs: AllowSort lets the user sort by a column header, AllowToolTipText shows cell tool tips.
    /// </summary>
    public class SysDataGridView : DataGridView
    {
        #region Variables
        private bool m_blnAllowSort = true;
        #endregion

        #region Properties
        public bool AllowSort
        {
            get { return m_blnAllowSort; }
            // The new value is applied to the columns already in the grid. Columns added later get
            // it through OnColumnAdded. Setting true again does not restore columns already made
            // NotSortable.
            set
            {
                m_blnAllowSort = value;
                foreach (DataGridViewColumn objColumn in this.Columns)
                    setSortMode(objColumn);
            }
        }

        public bool AllowToolTipText
        {
            get { return this.ShowCellToolTips; }
            set { this.ShowCellToolTips = value; }
        }

        public int PagingSize { get; set; }
        #endregion

        #region Methods
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            setSortMode(e.Column);
        }

        /// <summary>
        /// This only ever lowers SortMode to NotSortable. While sorting is allowed, a column keeps
        /// the sort mode it was created with.
        /// </summary>
        private void setSortMode(DataGridViewColumn p_objColumn)
        {
            if (!m_blnAllowSort)
                p_objColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
        #endregion
    }
}
