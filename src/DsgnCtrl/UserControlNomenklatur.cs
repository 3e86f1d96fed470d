/*
 * Edits a designation scheme as a grid of prefix, aspect, postfix, numbering, value and variable
 * columns. Load gathers component attribute names, then adds three preset rows, and RowsAdded
 * fills each row's aspect and numbering drop-down lists, using those names. The aspect column
 * takes free text only through item 0: the editing handlers make the box editable when item 0 is
 * selected, and CellValidating stores unknown text in that slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using FTLib;


namespace DsgnCtrl
{
    public partial class UserControlNomenklatur : UserControl
    {
        private FTProject project;
        HashSet<string> attribs = new HashSet<string>();


        /// <summary>
        /// Load reads project.circuits, so prj must be non-null by the time the control loads.
        /// </summary>
        public UserControlNomenklatur(FTProject prj)
        {
            InitializeComponent();

            this.project = prj;
        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Column 1 is the aspect column; other columns keep their default editors.
            if (dataGridView1.CurrentCell.ColumnIndex == 1)
            { 
                ComboBox cb = e.Control as ComboBox;
                if (cb != null)
                {
                    // The grid reuses its editing control across edits, so unsubscribing first
                    // keeps a single handler attached.
                    cb.SelectedIndexChanged -= Cb_SelectedIndexChanged;
                    cb.DropDownStyle = (cb.SelectedIndex == 0) ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                    cb.SelectedIndexChanged += Cb_SelectedIndexChanged;
                }
            }
        }

        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                var cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewComboBoxCell;
                if (cell != null)
                {
                    // Text not in the list replaces item 0 (initially the empty entry), e.g.
                    // typing "Gruppe" makes item 0 "Gruppe" and the cell's value "Gruppe"; the
                    // empty choice is then gone for that cell.
                    if (e.FormattedValue.ToString() != string.Empty && !cell.Items.Contains(e.FormattedValue))
                    {
                        cell.Items[0] = e.FormattedValue;
                        if (dataGridView1.IsCurrentCellDirty)
                        {
                            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        }

                        cell.Value = e.FormattedValue;
                    }
                }
            }
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                // Only data errors in the aspect column are cancelled, such as a value missing
                // from that cell's list.
                e.Cancel = true;
            }
        }

        private void Cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell.ColumnIndex == 1)
            {
                (sender as ComboBox).DropDownStyle = ((sender as ComboBox).SelectedIndex == 0) ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
        }

        /// <summary>
        /// Cell types follow the six designer columns; cells 1 and 3 must be combo cells because
        /// RowsAdded casts them.
        /// </summary>
        private DataGridViewRow NewRow()
        {
            DataGridViewRow row = new DataGridViewRow();

            DataGridViewTextBoxCell cell0 = new DataGridViewTextBoxCell();
            DataGridViewComboBoxCell cell1 = new DataGridViewComboBoxCell();
            DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
            DataGridViewComboBoxCell cell3 = new DataGridViewComboBoxCell();
            DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
            DataGridViewDisableCheckBoxCell cell5 = new DataGridViewDisableCheckBoxCell();

            row.Cells.AddRange(cell0, cell1, cell2, cell3, cell4, cell5);

            return row;
        }

        private void UserControlNomenklatur_Load(object sender, EventArgs e)
        {
            // Attribute names must be collected before rows are added, since RowsAdded copies
            // attribs into each aspect list; the HashSet drops duplicate names.
            foreach (FTCircuit circuit in project.circuits)
            {
                foreach (FTComponent component in circuit.Components)
                {
                    foreach (FTComponent.ComponentAttribute attrib in component.attributes)
                    {
                        attribs.Add(attrib.name);
                    }
                }
            }

            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            var row0 = NewRow();
            rows.Add(row0);
            var row1 = NewRow();
            rows.Add(row1);
            var row2 = NewRow();
            rows.Add(row2);
            dataGridView1.Rows.Clear();
            dataGridView1.Rows.AddRange(rows.ToArray());

            // Values are assigned after AddRange, when RowsAdded has filled the lists, so each
            // combo value is one of the cell's items.
            row0.Cells[0].Value = "=";
            row0.Cells[1].Value = "Komponente";
            row0.Cells[3].Value = "1,2,3,...";
            row0.Cells[5].Value = false;

            row1.Cells[0].Value = "+";
            row1.Cells[1].Value = "Ort";
            // Overrides the "Automatisch" default that RowsAdded gives every numbering cell.
            row1.Cells[3].Value = "Konstant";
            row1.Cells[5].Value = false;

            row2.Cells[0].Value = ":";
            row2.Cells[1].Value = "Blattnummer";
            row2.Cells[3].Value = "Automatisch";
            row2.Cells[5].Value = true;
        }

        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Handles any range the event reports, e.g. RowIndex 0 with RowCount 3 fills rows
                // 0, 1 and 2.
                for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
                {
                    var cell1 = (DataGridViewComboBoxCell)dataGridView1.Rows[i].Cells[1];
                    // Index 0 is the empty entry, the slot CellValidating later reuses for free
                    // text.
                    cell1.Items.Add("");
                    cell1.Items.Add("Komponente");
                    cell1.Items.Add("Anlage");
                    cell1.Items.Add("Schaltkreis");
                    cell1.Items.Add("Ort");
                    cell1.Items.Add("Blattnummer");
                    foreach (var attrib in attribs)
                    {
                        // Attribute names are listed after the fixed aspects, passed through
                        // SharedResources.TransProg.
                        cell1.Items.Add(SharedResources.TransProg(attrib));
                    }

                    var cell3 = (DataGridViewComboBoxCell)dataGridView1.Rows[i].Cells[3];
                    cell3.Items.Add("Konstant");
                    cell3.Items.Add("Automatisch");
                    cell3.Items.Add("1,2,3,...");
                    cell3.Items.Add("10,20,30,...");
                    cell3.Items.Add("a,b,c,...");
                    cell3.Value = "Automatisch";
                }
            }
            catch
            {

            }
        }
    }
}
