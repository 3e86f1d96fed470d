/*
 * Holds a grid's sort column, sort direction, displayed row and selected text, plus per-column
 * integer arrays, and flattens them into one semicolon-delimited string.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FTSearchListCtrl
{
    public class TCPCommandSort
    {
        #region fields

        public int SortColumnIndex;

        public SortOrder SortOrder;

        public int DisplayedRow = 0;
        public int FirstSelectedRow = 0;
        public int SelectedRowCount = 0;
        public string SelectedText = "";

        /// <summary>
        /// Keys are column indexes; ToString writes each key followed by its array's values.
        /// </summary>
        public Dictionary<int, int[]> ColInfo = new Dictionary<int, int[]>();

        #endregion

        /// <summary>
        /// FirstSelectedRow and SelectedRowCount are not set here and keep their zero defaults;
        /// ToString does not write them.
        /// </summary>
        public TCPCommandSort(int indexOfSorterColumn, SortOrder dgvSortOrder,int displayedRow , string selectedText)
        {
            SortColumnIndex = indexOfSorterColumn;
            SortOrder = dgvSortOrder;
            DisplayedRow = displayedRow;
            SelectedText = selectedText;
        }

        public override string ToString()
        {
            string line = "";
            try
            {
                // SortOrder is written as its enum integer: column 3, Descending, row 10 and text
                // "ab" give "3;2;10;ab;".
                line =     SortColumnIndex.ToString() + ";" +
               ((int)SortOrder).ToString() + ";" +
               DisplayedRow.ToString() + ";" + SelectedText + ";";



                if (ColInfo != null)
                {
                    foreach (int column in ColInfo.Keys)
                    {
                        line += column.ToString() + ";";
                        // Key 1 mapped to {5, 6} appends "1;5;6;".
                        foreach (int value in ColInfo[column])
                        {
                            line += value.ToString() + ";";
                        }
                    }
                }
            }
            catch
            {
            }
            // If an exception occurs partway through the loop, the text built so far is returned.
            return line;
        }


    }



}
