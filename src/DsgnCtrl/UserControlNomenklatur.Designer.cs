namespace DsgnCtrl
{
    partial class UserControlNomenklatur
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnPrefix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAspect = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnPostfix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNumbering = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVariable = new FTLib.DataGridViewDisableCheckBoxCell.DataGridViewDisableCheckBoxColumn();
            this.checkBoxHideCommonParts = new System.Windows.Forms.CheckBox();
            this.checkBoxFrameDesignation = new System.Windows.Forms.CheckBox();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewDisableCheckBoxColumn1 = new FTLib.DataGridViewDisableCheckBoxCell.DataGridViewDisableCheckBoxColumn();
            this.checkBoxSuppressPrefixPostfix = new System.Windows.Forms.CheckBox();
            this.checkBoxShortNotation = new System.Windows.Forms.CheckBox();
            this.textBoxExample = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnPrefix,
            this.ColumnAspect,
            this.ColumnPostfix,
            this.ColumnNumbering,
            this.ColumnValue,
            this.ColumnVariable});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridView1.Size = new System.Drawing.Size(571, 229);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded);
            // 
            // ColumnPrefix
            // 
            this.ColumnPrefix.FillWeight = 50F;
            this.ColumnPrefix.HeaderText = "Prefix";
            this.ColumnPrefix.Name = "ColumnPrefix";
            // 
            // ColumnAspect
            // 
            this.ColumnAspect.HeaderText = "Aspect";
            this.ColumnAspect.Name = "ColumnAspect";
            // 
            // ColumnPostfix
            // 
            this.ColumnPostfix.FillWeight = 50F;
            this.ColumnPostfix.HeaderText = "Postfix";
            this.ColumnPostfix.Name = "ColumnPostfix";
            // 
            // ColumnNumbering
            // 
            this.ColumnNumbering.HeaderText = "Nummerierung";
            this.ColumnNumbering.Name = "ColumnNumbering";
            // 
            // ColumnValue
            // 
            this.ColumnValue.HeaderText = "Wert";
            this.ColumnValue.Name = "ColumnValue";
            this.ColumnValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnVariable
            // 
            this.ColumnVariable.FillWeight = 50F;
            this.ColumnVariable.HeaderText = "Variabel";
            this.ColumnVariable.Name = "ColumnVariable";
            // 
            // checkBoxHideCommonParts
            // 
            this.checkBoxHideCommonParts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxHideCommonParts.AutoSize = true;
            this.checkBoxHideCommonParts.Location = new System.Drawing.Point(3, 305);
            this.checkBoxHideCommonParts.Name = "checkBoxHideCommonParts";
            this.checkBoxHideCommonParts.Size = new System.Drawing.Size(206, 17);
            this.checkBoxHideCommonParts.TabIndex = 1;
            this.checkBoxHideCommonParts.Text = "Gemeinsame Bestandteile ausblenden";
            this.checkBoxHideCommonParts.UseVisualStyleBackColor = true;
            // 
            // checkBoxFrameDesignation
            // 
            this.checkBoxFrameDesignation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxFrameDesignation.AutoSize = true;
            this.checkBoxFrameDesignation.Location = new System.Drawing.Point(3, 351);
            this.checkBoxFrameDesignation.Name = "checkBoxFrameDesignation";
            this.checkBoxFrameDesignation.Size = new System.Drawing.Size(154, 17);
            this.checkBoxFrameDesignation.TabIndex = 2;
            this.checkBoxFrameDesignation.Text = "Kennzeichnung Umrahmen";
            this.checkBoxFrameDesignation.UseVisualStyleBackColor = true;
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.HeaderText = "Aspect";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Width = 117;
            // 
            // dataGridViewComboBoxColumn2
            // 
            this.dataGridViewComboBoxColumn2.HeaderText = "Nummerierung";
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            this.dataGridViewComboBoxColumn2.Width = 117;
            // 
            // dataGridViewDisableCheckBoxColumn1
            // 
            this.dataGridViewDisableCheckBoxColumn1.FillWeight = 50F;
            this.dataGridViewDisableCheckBoxColumn1.HeaderText = "Variabel";
            this.dataGridViewDisableCheckBoxColumn1.Name = "dataGridViewDisableCheckBoxColumn1";
            this.dataGridViewDisableCheckBoxColumn1.Width = 59;
            // 
            // checkBoxSuppressPrefixPostfix
            // 
            this.checkBoxSuppressPrefixPostfix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxSuppressPrefixPostfix.AutoSize = true;
            this.checkBoxSuppressPrefixPostfix.Location = new System.Drawing.Point(3, 282);
            this.checkBoxSuppressPrefixPostfix.Name = "checkBoxSuppressPrefixPostfix";
            this.checkBoxSuppressPrefixPostfix.Size = new System.Drawing.Size(249, 17);
            this.checkBoxSuppressPrefixPostfix.TabIndex = 3;
            this.checkBoxSuppressPrefixPostfix.Text = "Prefix/Postfix bei fehlendem Wert unterdrücken";
            this.checkBoxSuppressPrefixPostfix.UseVisualStyleBackColor = true;
            // 
            // checkBoxShortNotation
            // 
            this.checkBoxShortNotation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxShortNotation.AutoSize = true;
            this.checkBoxShortNotation.Location = new System.Drawing.Point(3, 328);
            this.checkBoxShortNotation.Name = "checkBoxShortNotation";
            this.checkBoxShortNotation.Size = new System.Drawing.Size(127, 17);
            this.checkBoxShortNotation.TabIndex = 4;
            this.checkBoxShortNotation.Text = "Verkürzte Darstellung";
            this.checkBoxShortNotation.UseVisualStyleBackColor = true;
            // 
            // textBoxExample
            // 
            this.textBoxExample.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExample.Location = new System.Drawing.Point(106, 246);
            this.textBoxExample.Name = "textBoxExample";
            this.textBoxExample.ReadOnly = true;
            this.textBoxExample.Size = new System.Drawing.Size(462, 20);
            this.textBoxExample.TabIndex = 5;
            this.textBoxExample.Text = "=AM1+UC2-AB3:4.6";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 249);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Beispiel";
            // 
            // UserControlNomenklatur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxExample);
            this.Controls.Add(this.checkBoxShortNotation);
            this.Controls.Add(this.checkBoxSuppressPrefixPostfix);
            this.Controls.Add(this.checkBoxFrameDesignation);
            this.Controls.Add(this.checkBoxHideCommonParts);
            this.Controls.Add(this.dataGridView1);
            this.Name = "UserControlNomenklatur";
            this.Size = new System.Drawing.Size(571, 372);
            this.Load += new System.EventHandler(this.UserControlNomenklatur_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.CheckBox checkBoxHideCommonParts;
        private System.Windows.Forms.CheckBox checkBoxFrameDesignation;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private FTLib.DataGridViewDisableCheckBoxCell.DataGridViewDisableCheckBoxColumn dataGridViewDisableCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPrefix;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnAspect;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPostfix;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnNumbering;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnValue;
        private FTLib.DataGridViewDisableCheckBoxCell.DataGridViewDisableCheckBoxColumn ColumnVariable;
        private System.Windows.Forms.CheckBox checkBoxSuppressPrefixPostfix;
        private System.Windows.Forms.CheckBox checkBoxShortNotation;
        private System.Windows.Forms.TextBox textBoxExample;
        private System.Windows.Forms.Label label1;
    }
}
