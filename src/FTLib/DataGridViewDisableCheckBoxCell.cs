using System.Windows.Forms;

namespace FTLib
{
    public class DataGridViewDisableCheckBoxCell : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// A check box column whose cell template is a DataGridViewDisableCheckBoxCell.
        /// </summary>
        public class DataGridViewDisableCheckBoxColumn : DataGridViewCheckBoxColumn
        {
            public DataGridViewDisableCheckBoxColumn()
            {
                CellTemplate = new DataGridViewDisableCheckBoxCell();
            }
        }
    }
}
