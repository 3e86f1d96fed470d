/*
 * A WinForms user control for editing three designation format strings: fluidic, electric and
 * user-defined. Each string is held as up to four rows, and each row is a prefix text box, a combo
 * of %XX% identifiers and a suffix text box. SetDesignationFormat splits incoming strings into
 * those rows and sets the checkboxes. The Get*Format methods join the rows back into bracketed
 * parts. Every text edit, combo change and tab switch re-renders a preview from fixed sample
 * values. When a common format is loaded with hiding requested, the fluidic and electric tabs are
 * removed and their getters read the user-defined tab instead.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FTLib;

namespace DsgnCtrl
{
    /////////////////////////////////////////////////////////////////////////////

    // Control for editing internal designation format and frame designation format.
    public class FormatDesignationUserControl : UserControl
    {
        /// <summary>
        /// Set only in SetDesignationFormat, and nothing here sets it back to false. While it is
        /// true, GetFluidicFormat, GetElectricFormat and the two matching auto-enumerate getters
        /// all answer from the user-defined tab.
        /// </summary>
        bool isCommonFormat = false;
        //  Format identifier to display name
        class FormatItem
        {
            /// <summary>
            /// text is the translated label shown in the combo, because ToString returns it. var is
            /// the raw token written into the format string and compared by GetFormatItem.
            /// </summary>
            public FormatItem(string t, string v)
            {
                text = FTLib.SharedResources.TransProg(t);
                @var = v;
            }

            public override string ToString()
            {
                return text;
            }
            public string text;
            public string var;
        }
    /// <summary>
    /// Matches one bracketed part. pre lazily takes the non-bracket characters before the first
    /// %..% token, id is % plus any two characters plus %, and post takes the rest up to the
    /// closing bracket. Example: "[-%CM%.]" gives pre "-", id "%CM%" and post ".".
    /// </summary>
    internal const string match_str = @"\[(?<pre>[^\[\]]*?)(?<id>%..%)(?<post>[^\[\]]*?)\]";

        /////////////////////////////////////////////////////////////////////////
        // For view

        public bool ResetButtonVisible { set { buttonReset.Visible = value; } }

        //  Substitute characters for D, L, C (designation format representation only)
        string sampleInstallation = "1";
        /// <summary>
        /// These preview values are read only by ToExample. SetSampleIdentifiers can replace five
        /// of them.
        /// </summary>
        string sampleLocation = "2";
        string sampleComponent = "K3";
        /// <summary>
        /// sampleNumber and sampleExtra have no setter, so their literals are always what the
        /// preview uses.
        /// </summary>
        string sampleNumber = "6";
        string sampleCircuit = "2";
        string sampleConnector = "4";
        string sampleExtra = "7\tA";

        public FormatDesignationUserControl()
        {
            InitializeComponent();

            // The same FormatItem instances are added to all twelve combos. The first entry has an
            // empty identifier and is the one chosen when a row is reset to index 0.
            FormatItem[] common_fn_str = new FormatItem[] 
                { 
                    new FormatItem("", ""),
                    new FormatItem("~TitleInstallation", "%IN%"), //  Installation identifier
                    new FormatItem("~TitleLocation", "%LC%"), // Designation of location 
                    new FormatItem("~TitleComponent", "%CM%"), //  Component identifier
                    new FormatItem("~TitleCircuit", "%CT%"), // Circuit identifier
                    new FormatItem("~TitleConnector", "%CN%") //  Connector identifier
                };
            fluidCombo1.Items.AddRange(common_fn_str);
            fluidCombo2.Items.AddRange(common_fn_str);
            fluidCombo3.Items.AddRange(common_fn_str);
            fluidCombo4.Items.AddRange(common_fn_str);
            elecCombo1.Items.AddRange(common_fn_str);
            elecCombo2.Items.AddRange(common_fn_str);
            elecCombo3.Items.AddRange(common_fn_str);
            elecCombo4.Items.AddRange(common_fn_str);
            userCombo1.Items.AddRange(common_fn_str);
            userCombo2.Items.AddRange(common_fn_str);
            userCombo3.Items.AddRange(common_fn_str);
            userCombo4.Items.AddRange(common_fn_str);

            // Hidden until a caller sets ResetButtonVisible.
            buttonReset.Visible = false;
        }

        // Set display string for D, L, C (designation format character representation only)
        public void SetSampleIdentifiers(string installationId, string locationId,
            string componentId, string circuitId, string cn_id)
        {
            // A null argument keeps the current sample, so callers can change only some values.
            // The preview is refreshed straight away.
            if ( installationId != null )
                sampleInstallation = installationId;
            if ( locationId != null )
                sampleLocation = locationId;
            if ( componentId != null )
                sampleComponent = componentId ;
            if ( circuitId != null )
                sampleCircuit = circuitId;
            if ( cn_id != null )
                sampleConnector = cn_id ;
            UpdateExample() ;
        }

        /////////////////////////////////////////////////////////////////////////
        // For edit (Set values)

        FormatDesignationUserControl.FormatItem GetFormatItem(
            ComboBox comboBox, string var)
        {
            // Linear search on the raw token. An identifier that is not in the list returns null.
            foreach ( FormatDesignationUserControl.FormatItem item in comboBox.Items )
            {
                if ( item.var == var )
                    return item;
            }
            return null;
        }

        void SetFormatPart(
            TextBox pre, ComboBox comboBox, TextBox post,
            Match match)
        {
            pre.Text = match.Groups["pre"].Value;
            // A null result from GetFormatItem clears the combo's selection instead of choosing
            // the empty first entry.
            comboBox.SelectedItem = GetFormatItem( comboBox, match.Groups["id"].Value);
            post.Text = match.Groups["post"].Value;
        }

        void SetFormatDesignation(
            string format_designation,
            TextBox pre1, ComboBox cb1, TextBox post1,
            TextBox pre2, ComboBox cb2, TextBox post2,
            TextBox pre3, ComboBox cb3, TextBox post3,
            TextBox pre4, ComboBox cb4, TextBox post4)
        {
            // Callers already skip null; this guard also leaves the rows untouched in that case.
            if ( format_designation == null )
                return ;
            // All four rows are blanked first, so a string with fewer than four parts leaves the
            // later rows empty and no values from an earlier format stay behind.
            pre1.Text = pre2.Text = pre3.Text = pre4.Text = "";
            post1.Text = post2.Text = post3.Text = post4.Text = "";
            cb1.SelectedIndex = cb2.SelectedIndex = cb3.SelectedIndex = cb4.SelectedIndex = 0;
            int i = 0;
            // The outer pattern finds each innermost bracket pair in order. Example:
            // "[%IN%][=%LC%]" puts %IN% in row 1, and "=" with %LC% in row 2, while rows 3 and 4
            // stay blank. A fifth or later part is counted but never shown.
            foreach ( Match item in Regex.Matches( format_designation, @"\[[^\[\]]*?\]") )
            {
                // A bracket with no %..% token gives an unsuccessful match, and its groups are
                // still read by SetFormatPart.
                Match m = Regex.Match( item.Value, match_str) ;
                i++;
                if (i == 1)
                    SetFormatPart(pre1, cb1, post1, m);
                else if (i == 2)
                    SetFormatPart(pre2, cb2, post2, m);
                else if (i == 3)
                    SetFormatPart(pre3, cb3, post3, m);
                else if (i == 4)
                    SetFormatPart(pre4, cb4, post4, m);
            }
        }

        //  Set the internal designation format string to control
        void SetFluidicFormat(string format)
        {
            if ( format != null )
                SetFormatDesignation( format, 
                    fluidPre1, fluidCombo1, fluidPost1,
                    fluidPre2, fluidCombo2, fluidPost2,
                    fluidPre3, fluidCombo3, fluidPost3, 
                    fluidPre4, fluidCombo4, fluidPost4);
        }

        //  Set the external designation format string to control
        void SetElectricFormat(string format)
        {
            if ( format != null )
                SetFormatDesignation( format, 
                    elecPre1, elecCombo1, elecPost1,
                    elecPre2, elecCombo2, elecPost2, 
                    elecPre3, elecCombo3, elecPost3, 
                    elecPre4, elecCombo4, elecPost4);
        }

        // Set to control the user-defined frame designation format string
        void SetUserDefinedFormat(string format_designation_user_defined )
        {
            if ( format_designation_user_defined != null )
                SetFormatDesignation( format_designation_user_defined, 
                    userPre1, userCombo1, userPost1,
                    userPre2, userCombo2, userPost2, 
                    userPre3, userCombo3, userPost3, 
                    userPre4, userCombo4, userPost4);
        }

        /// <summary>
        /// A null format changes nothing, and a null string inside it leaves that tab as it was.
        /// The checkboxes are always copied when format is non-null.
        /// </summary>
        public void SetDesignationFormat(
                FTLib.DesignationFormat format,
                bool hide_if_common)
        {
            if (format != null)
            {
                SetFluidicFormat(format.fluidic);
                SetElectricFormat(format.electric);
                SetUserDefinedFormat(format.user_defined);

                checkBoxAutoFluidic.Checked = format.auto_enumerate_fluidic;
                checkBoxAutoElectric.Checked = format.auto_enumerate_electric;
                checkBoxAutoUserDefined.Checked = format.auto_enumerate_user_defined;
                checkBoxAutoFreeInput.Checked = format.auto_enumerate_free_input;
                checkBoxNumberBeforeComponent.Checked = format.number_before_component;
            }

            // Both the caller's flag and the format's common_format must be true. After this the
            // user-defined tab stands for all three formats.
            if ( hide_if_common && format != null && format.common_format ) 
            {
                tabControl.TabPages.Remove( tabPageFluidic );
                tabControl.TabPages.Remove( tabPageElectric );
                isCommonFormat = true ;
            }
        }

        /////////////////////////////////////////////////////////////////////////
        // Clear boxes

        void ClearBoxes(
            TextBox pre1, ComboBox cb1, TextBox post1,
            TextBox pre2, ComboBox cb2, TextBox post2,
            TextBox pre3, ComboBox cb3, TextBox post3,
            TextBox pre4, ComboBox cb4, TextBox post4)
        {
            // Does the same reset as SetFormatDesignation. Changed values raise the wired change
            // events, so the preview may be refreshed several times.
            pre1.Text = pre2.Text = pre3.Text = pre4.Text = "";
            post1.Text = post2.Text = post3.Text = post4.Text = "";
            cb1.SelectedIndex = cb2.SelectedIndex = cb3.SelectedIndex = cb4.SelectedIndex = 0;
        }

        /// <summary>
        /// Only the rows are cleared. The checkboxes and common-format mode are not touched.
        /// </summary>
        public void ClearAll()
        {
            ClearBoxes(
                fluidPre1, fluidCombo1, fluidPost1, fluidPre2, fluidCombo2,
                fluidPost2, fluidPre3, fluidCombo3, fluidPost3, fluidPre4,
                fluidCombo4, fluidPost4);
            ClearBoxes(
                elecPre1, elecCombo1, elecPost1, elecPre2,
                elecCombo2, elecPost2, elecPre3, elecCombo3, elecPost3,
                elecPre4, elecCombo4, elecPost4);
            ClearBoxes(
                userPre1, userCombo1, userPost1, userPre2, userCombo2,
                userPost2, userPre3, userCombo3, userPost3, userPre4,
                userCombo4, userPost4);
        }

        /////////////////////////////////////////////////////////////////////////
        // Set/Get Auto enumerate checkbox

        public bool AutoEnumerateFluidic
        {
            get 
            {
                // In common mode this reads the user-defined checkbox, matching GetFluidicFormat.
                // The setter still writes the fluidic checkbox.
                if ( ! isCommonFormat )
                    return checkBoxAutoFluidic.Checked;
                else
                    return AutoEnumerateUserDefined ;
            }
            set { checkBoxAutoFluidic.Checked = value; }
        }
        public bool AutoEnumerateElectric
        {
            get 
            {
                // Same routing as AutoEnumerateFluidic: the electric checkbox is ignored on read
                // while in common mode.
                if ( ! isCommonFormat )
                    return checkBoxAutoElectric.Checked;
                else
                    return AutoEnumerateUserDefined ;
            }
            set { checkBoxAutoElectric.Checked = value; }
        }
        public bool AutoEnumerateUserDefined
        {
            get { return checkBoxAutoUserDefined.Checked; }
            set { checkBoxAutoUserDefined.Checked = value; }
        }
        public bool AutoEnumerateFreeInput
        {
            get { return checkBoxAutoFreeInput.Checked; }
            set { checkBoxAutoFreeInput.Checked = value; }
        }

        public bool NumberBeforeComponent
        {
            get { return checkBoxNumberBeforeComponent.Checked; }
            set { checkBoxNumberBeforeComponent.Checked = value; }
        }

        /////////////////////////////////////////////////////////////////////////
        // Get user edit value (String expression of designation format)

        // Get designation format
        public string GetDesignationFormat(
            TextBox pre1, ComboBox cb1, TextBox post1,
            TextBox pre2, ComboBox cb2, TextBox post2,
            TextBox pre3, ComboBox cb3, TextBox post3,
            TextBox pre4,
            ComboBox cb4, TextBox post4)
        {
            string format = "";
            if (cb1.Text.Length > 0)
            {
                // The combo is a DropDownList, so non-empty Text comes from a selected FormatItem,
                // and the cast reads its raw token.
                format += "[" + pre1.Text +
                    ((FormatItem)cb1.SelectedItem).var +
                    post1.Text + "]";
            }
            if (cb2.Text.Length > 0)
            {
                format += "[" + pre2.Text +
                    ((FormatItem)cb2.SelectedItem).var +
                    post2.Text + "]";
            }
            if (cb3.Text.Length > 0)
            {
                format += "[" + pre3.Text +
                    ((FormatItem)cb3.SelectedItem).var +
                    post3.Text + "]";
            }
            if (cb4.Text.Length > 0)
            {
                format += "[" + pre4.Text +
                    ((FormatItem)cb4.SelectedItem).var +
                    post4.Text + "]";
            }
            return format;
        }

        // Get designation format (Fluidics)
        public string GetFluidicFormat()
        {
            // In common mode the fluidic tab has been removed, so the user-defined rows supply
            // this format.
            if (isCommonFormat)
                return GetUserDefinedFormat();
            else
                return GetDesignationFormat(
                    fluidPre1, fluidCombo1, fluidPost1,
                    fluidPre2, fluidCombo2, fluidPost2,
                    fluidPre3, fluidCombo3, fluidPost3,
                    fluidPre4, fluidCombo4, fluidPost4);
        }

        // Get designation format (External equipment designation)
        public string GetElectricFormat()
        {
            // Same delegation as GetFluidicFormat for the electric format.
            if (isCommonFormat)
                return GetUserDefinedFormat();
            else
                return GetDesignationFormat(
                    elecPre1, elecCombo1, elecPost1,
                    elecPre2, elecCombo2, elecPost2,
                    elecPre3, elecCombo3, elecPost3,
                    elecPre4,
                    elecCombo4,
                    elecPost4);
        }

        // Get designation format (Frame designation)
        public string GetUserDefinedFormat()
        {
            return GetDesignationFormat(
                userPre1, userCombo1, userPost1,
                userPre2, userCombo2, userPost2,
                userPre3, userCombo3, userPost3,
                userPre4,
                userCombo4,
                userPost4);
        }

        /////////////////////////////////////////////////////////////////////////
        // Update example display

        /*
         * Convert to a designation that can be displayed as an example
         * */
        string ToExample(string format)
        {
            // The preview is built only from this control's sample fields. The two null and two
            // "\0" arguments are passed as they stand, and their order must follow FillFormat's
            // parameters.
            return FTComponent.DetailedDesignation.FillFormat(
                format,
                sampleInstallation, 
                sampleLocation,
                null,
                null,
                "\0",
                sampleComponent,
                "\0",
                sampleCircuit,
                sampleConnector,
                sampleNumber,
                sampleExtra );
        }

        // Example display update
        void UpdateExample()
        {
            // If the selected tab is none of the three, the preview is rendered from an empty
            // format.
            string format = string.Empty;
            if (tabControl.SelectedTab == tabPageFluidic)
            {
                format = GetFluidicFormat();
            }
            else if (tabControl.SelectedTab == tabPageElectric)
            {
                format = GetElectricFormat();
            }
            else if (tabControl.SelectedTab == tabPageUserDefined)
            {
                format = GetUserDefinedFormat();
            }

            textBoxExample.Text = ToExample( format );
        }

        /// <summary>
        /// Only the visible tab's format is reset to its default, but all checkboxes are reset.
        /// Setting the rows raises the change events, which refresh the preview.
        /// </summary>
        void ResetButton_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == tabPageFluidic)
            {
                SetFluidicFormat( FTConst.DefaultFluidicFormat );
            }
            else if (tabControl.SelectedTab == tabPageElectric)
            {
                SetElectricFormat( FTConst.DefaultElectricFormat );
            }
            else if (tabControl.SelectedTab == tabPageUserDefined)
            {
                SetUserDefinedFormat( FTConst.DefaultUserDefinedFormat );
            }

            checkBoxAutoFluidic.Checked = FTConst.DefaultAutoEnumerateFluidic;
            checkBoxAutoElectric.Checked = FTConst.DefaultAutoEnumerateElectric;
            checkBoxAutoUserDefined.Checked = FTConst.DefaultAutoEnumerateUserDefined;
            checkBoxAutoFreeInput.Checked = FTConst.DefaultAutoEnumerateFreeInput;
            // Default value
            checkBoxNumberBeforeComponent.Checked = false;
        }

        /////////////////////////////////////////////////////////////////////////
        // Check validity

        public bool IsValid
        {
            get
            {
                // Checks stop at the first invalid format. In common mode the user-defined string
                // is in effect checked three times, because the fluidic and electric getters
                // return it.
                if (!FTLib.DesignationFormat.IsValidFormat( GetFluidicFormat() ))
                    return false;
                if (!FTLib.DesignationFormat.IsValidFormat( GetElectricFormat() ))
                    return false;
                if (!FTLib.DesignationFormat.IsValidFormat( GetUserDefinedFormat() ))
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Wired to all twelve combos in InitializeComponent. Any identifier change refreshes the
        /// preview for the visible tab.
        /// </summary>
        void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateExample();
        }

        /// <summary>
        /// Wired to every prefix and suffix text box, so each keystroke rebuilds the preview.
        /// </summary>
        void TextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateExample();
        }

        /// <summary>
        /// Switching tabs changes which format UpdateExample reads, so the preview must be rebuilt.
        /// </summary>
        void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateExample();
        }

        /////////////////////////////////////////////////////////////////////////
        // Dispose by form

        protected override void Dispose(bool disposing)
        {
            // base.Dispose then disposes the child controls added in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /////////////////////////////////////////////////////////////////////////
        // Layout

        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageFluidic = new System.Windows.Forms.TabPage();
            this.checkBoxAutoFluidic = new System.Windows.Forms.CheckBox();
            this.fluidPost4 = new System.Windows.Forms.TextBox();
            this.fluidPre4 = new System.Windows.Forms.TextBox();
            this.fluidCombo4 = new System.Windows.Forms.ComboBox();
            this.fluidPost3 = new System.Windows.Forms.TextBox();
            this.fluidPre3 = new System.Windows.Forms.TextBox();
            this.fluidCombo3 = new System.Windows.Forms.ComboBox();
            this.fluidPost2 = new System.Windows.Forms.TextBox();
            this.fluidPre2 = new System.Windows.Forms.TextBox();
            this.fluidCombo2 = new System.Windows.Forms.ComboBox();
            this.fluidPost1 = new System.Windows.Forms.TextBox();
            this.fluidPre1 = new System.Windows.Forms.TextBox();
            this.fluidCombo1 = new System.Windows.Forms.ComboBox();
            this.tabPageElectric = new System.Windows.Forms.TabPage();
            this.checkBoxAutoElectric = new System.Windows.Forms.CheckBox();
            this.elecPost4 = new System.Windows.Forms.TextBox();
            this.elecPre4 = new System.Windows.Forms.TextBox();
            this.elecCombo4 = new System.Windows.Forms.ComboBox();
            this.elecPost3 = new System.Windows.Forms.TextBox();
            this.elecPre3 = new System.Windows.Forms.TextBox();
            this.elecCombo3 = new System.Windows.Forms.ComboBox();
            this.elecPost2 = new System.Windows.Forms.TextBox();
            this.elecPre2 = new System.Windows.Forms.TextBox();
            this.elecCombo2 = new System.Windows.Forms.ComboBox();
            this.elecPost1 = new System.Windows.Forms.TextBox();
            this.elecPre1 = new System.Windows.Forms.TextBox();
            this.elecCombo1 = new System.Windows.Forms.ComboBox();
            this.tabPageUserDefined = new System.Windows.Forms.TabPage();
            this.checkBoxAutoUserDefined = new System.Windows.Forms.CheckBox();
            this.userPost4 = new System.Windows.Forms.TextBox();
            this.userPre4 = new System.Windows.Forms.TextBox();
            this.userCombo4 = new System.Windows.Forms.ComboBox();
            this.userPost3 = new System.Windows.Forms.TextBox();
            this.userPre3 = new System.Windows.Forms.TextBox();
            this.userCombo3 = new System.Windows.Forms.ComboBox();
            this.userPost2 = new System.Windows.Forms.TextBox();
            this.userPre2 = new System.Windows.Forms.TextBox();
            this.userCombo2 = new System.Windows.Forms.ComboBox();
            this.userPost1 = new System.Windows.Forms.TextBox();
            this.userPre1 = new System.Windows.Forms.TextBox();
            this.userCombo1 = new System.Windows.Forms.ComboBox();
            this.buttonReset = new System.Windows.Forms.Button();
            this.textBoxExample = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxAutoFreeInput = new System.Windows.Forms.CheckBox();
            this.checkBoxNumberBeforeComponent = new System.Windows.Forms.CheckBox();
            this.tabControl.SuspendLayout();
            this.tabPageFluidic.SuspendLayout();
            this.tabPageElectric.SuspendLayout();
            this.tabPageUserDefined.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageFluidic);
            this.tabControl.Controls.Add(this.tabPageElectric);
            this.tabControl.Controls.Add(this.tabPageUserDefined);
            this.tabControl.Location = new System.Drawing.Point(3, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(306, 167);
            this.tabControl.TabIndex = 4;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // tabPageFluidic
            // 
            this.tabPageFluidic.Controls.Add(this.checkBoxAutoFluidic);
            this.tabPageFluidic.Controls.Add(this.fluidPost4);
            this.tabPageFluidic.Controls.Add(this.fluidPre4);
            this.tabPageFluidic.Controls.Add(this.fluidCombo4);
            this.tabPageFluidic.Controls.Add(this.fluidPost3);
            this.tabPageFluidic.Controls.Add(this.fluidPre3);
            this.tabPageFluidic.Controls.Add(this.fluidCombo3);
            this.tabPageFluidic.Controls.Add(this.fluidPost2);
            this.tabPageFluidic.Controls.Add(this.fluidPre2);
            this.tabPageFluidic.Controls.Add(this.fluidCombo2);
            this.tabPageFluidic.Controls.Add(this.fluidPost1);
            this.tabPageFluidic.Controls.Add(this.fluidPre1);
            this.tabPageFluidic.Controls.Add(this.fluidCombo1);
            this.tabPageFluidic.Location = new System.Drawing.Point(4, 22);
            this.tabPageFluidic.Name = "tabPageFluidic";
            this.tabPageFluidic.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFluidic.Size = new System.Drawing.Size(298, 141);
            this.tabPageFluidic.TabIndex = 0;
            this.tabPageFluidic.Text = "~TabFluidics";
            this.tabPageFluidic.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoFluidic
            // 
            this.checkBoxAutoFluidic.AutoSize = true;
            this.checkBoxAutoFluidic.Location = new System.Drawing.Point(6, 118);
            this.checkBoxAutoFluidic.Name = "checkBoxAutoFluidic";
            this.checkBoxAutoFluidic.Size = new System.Drawing.Size(234, 17);
            this.checkBoxAutoFluidic.TabIndex = 12;
            this.checkBoxAutoFluidic.Text = "~OptionViewFrameDesignationAutomatically";
            this.checkBoxAutoFluidic.UseVisualStyleBackColor = true;
            // 
            // fluidPost4
            // 
            this.fluidPost4.Location = new System.Drawing.Point(255, 91);
            this.fluidPost4.Name = "fluidPost4";
            this.fluidPost4.Size = new System.Drawing.Size(37, 20);
            this.fluidPost4.TabIndex = 11;
            this.fluidPost4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // fluidPre4
            // 
            this.fluidPre4.Location = new System.Drawing.Point(6, 91);
            this.fluidPre4.Name = "fluidPre4";
            this.fluidPre4.Size = new System.Drawing.Size(37, 20);
            this.fluidPre4.TabIndex = 9;
            this.fluidPre4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // fluidCombo4
            // 
            this.fluidCombo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fluidCombo4.FormattingEnabled = true;
            this.fluidCombo4.Location = new System.Drawing.Point(49, 91);
            this.fluidCombo4.Name = "fluidCombo4";
            this.fluidCombo4.Size = new System.Drawing.Size(200, 21);
            this.fluidCombo4.TabIndex = 10;
            this.fluidCombo4.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // fluidPost3
            // 
            this.fluidPost3.Location = new System.Drawing.Point(255, 64);
            this.fluidPost3.Name = "fluidPost3";
            this.fluidPost3.Size = new System.Drawing.Size(37, 20);
            this.fluidPost3.TabIndex = 8;
            this.fluidPost3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // fluidPre3
            // 
            this.fluidPre3.Location = new System.Drawing.Point(6, 64);
            this.fluidPre3.Name = "fluidPre3";
            this.fluidPre3.Size = new System.Drawing.Size(37, 20);
            this.fluidPre3.TabIndex = 6;
            this.fluidPre3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // fluidCombo3
            // 
            this.fluidCombo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fluidCombo3.FormattingEnabled = true;
            this.fluidCombo3.Location = new System.Drawing.Point(49, 64);
            this.fluidCombo3.Name = "fluidCombo3";
            this.fluidCombo3.Size = new System.Drawing.Size(200, 21);
            this.fluidCombo3.TabIndex = 7;
            this.fluidCombo3.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // fluidPost2
            // 
            this.fluidPost2.Location = new System.Drawing.Point(255, 37);
            this.fluidPost2.Name = "fluidPost2";
            this.fluidPost2.Size = new System.Drawing.Size(37, 20);
            this.fluidPost2.TabIndex = 5;
            this.fluidPost2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // fluidPre2
            // 
            this.fluidPre2.Location = new System.Drawing.Point(6, 37);
            this.fluidPre2.Name = "fluidPre2";
            this.fluidPre2.Size = new System.Drawing.Size(37, 20);
            this.fluidPre2.TabIndex = 3;
            this.fluidPre2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // fluidCombo2
            // 
            this.fluidCombo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fluidCombo2.FormattingEnabled = true;
            this.fluidCombo2.Location = new System.Drawing.Point(49, 37);
            this.fluidCombo2.Name = "fluidCombo2";
            this.fluidCombo2.Size = new System.Drawing.Size(200, 21);
            this.fluidCombo2.TabIndex = 4;
            this.fluidCombo2.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // fluidPost1
            // 
            this.fluidPost1.Location = new System.Drawing.Point(255, 10);
            this.fluidPost1.Name = "fluidPost1";
            this.fluidPost1.Size = new System.Drawing.Size(37, 20);
            this.fluidPost1.TabIndex = 2;
            this.fluidPost1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // fluidPre1
            // 
            this.fluidPre1.Location = new System.Drawing.Point(6, 10);
            this.fluidPre1.Name = "fluidPre1";
            this.fluidPre1.Size = new System.Drawing.Size(37, 20);
            this.fluidPre1.TabIndex = 0;
            this.fluidPre1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // fluidCombo1
            // 
            this.fluidCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fluidCombo1.FormattingEnabled = true;
            this.fluidCombo1.Location = new System.Drawing.Point(49, 10);
            this.fluidCombo1.Name = "fluidCombo1";
            this.fluidCombo1.Size = new System.Drawing.Size(200, 21);
            this.fluidCombo1.TabIndex = 1;
            this.fluidCombo1.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // tabPageElectric
            // 
            this.tabPageElectric.Controls.Add(this.checkBoxAutoElectric);
            this.tabPageElectric.Controls.Add(this.elecPost4);
            this.tabPageElectric.Controls.Add(this.elecPre4);
            this.tabPageElectric.Controls.Add(this.elecCombo4);
            this.tabPageElectric.Controls.Add(this.elecPost3);
            this.tabPageElectric.Controls.Add(this.elecPre3);
            this.tabPageElectric.Controls.Add(this.elecCombo3);
            this.tabPageElectric.Controls.Add(this.elecPost2);
            this.tabPageElectric.Controls.Add(this.elecPre2);
            this.tabPageElectric.Controls.Add(this.elecCombo2);
            this.tabPageElectric.Controls.Add(this.elecPost1);
            this.tabPageElectric.Controls.Add(this.elecPre1);
            this.tabPageElectric.Controls.Add(this.elecCombo1);
            this.tabPageElectric.Location = new System.Drawing.Point(4, 22);
            this.tabPageElectric.Name = "tabPageElectric";
            this.tabPageElectric.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageElectric.Size = new System.Drawing.Size(298, 141);
            this.tabPageElectric.TabIndex = 1;
            this.tabPageElectric.Text = "~TabElectric";
            this.tabPageElectric.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoElectric
            // 
            this.checkBoxAutoElectric.AutoSize = true;
            this.checkBoxAutoElectric.Location = new System.Drawing.Point(6, 118);
            this.checkBoxAutoElectric.Name = "checkBoxAutoElectric";
            this.checkBoxAutoElectric.Size = new System.Drawing.Size(234, 17);
            this.checkBoxAutoElectric.TabIndex = 24;
            this.checkBoxAutoElectric.Text = "~OptionViewFrameDesignationAutomatically";
            this.checkBoxAutoElectric.UseVisualStyleBackColor = true;
            // 
            // elecPost4
            // 
            this.elecPost4.Location = new System.Drawing.Point(255, 91);
            this.elecPost4.Name = "elecPost4";
            this.elecPost4.Size = new System.Drawing.Size(37, 20);
            this.elecPost4.TabIndex = 23;
            this.elecPost4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // elecPre4
            // 
            this.elecPre4.Location = new System.Drawing.Point(6, 91);
            this.elecPre4.Name = "elecPre4";
            this.elecPre4.Size = new System.Drawing.Size(37, 20);
            this.elecPre4.TabIndex = 21;
            this.elecPre4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // elecCombo4
            // 
            this.elecCombo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elecCombo4.FormattingEnabled = true;
            this.elecCombo4.Location = new System.Drawing.Point(49, 91);
            this.elecCombo4.Name = "elecCombo4";
            this.elecCombo4.Size = new System.Drawing.Size(200, 21);
            this.elecCombo4.TabIndex = 22;
            this.elecCombo4.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // elecPost3
            // 
            this.elecPost3.Location = new System.Drawing.Point(255, 64);
            this.elecPost3.Name = "elecPost3";
            this.elecPost3.Size = new System.Drawing.Size(37, 20);
            this.elecPost3.TabIndex = 20;
            this.elecPost3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // elecPre3
            // 
            this.elecPre3.Location = new System.Drawing.Point(6, 64);
            this.elecPre3.Name = "elecPre3";
            this.elecPre3.Size = new System.Drawing.Size(37, 20);
            this.elecPre3.TabIndex = 18;
            this.elecPre3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // elecCombo3
            // 
            this.elecCombo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elecCombo3.FormattingEnabled = true;
            this.elecCombo3.Location = new System.Drawing.Point(49, 64);
            this.elecCombo3.Name = "elecCombo3";
            this.elecCombo3.Size = new System.Drawing.Size(200, 21);
            this.elecCombo3.TabIndex = 19;
            this.elecCombo3.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // elecPost2
            // 
            this.elecPost2.Location = new System.Drawing.Point(255, 37);
            this.elecPost2.Name = "elecPost2";
            this.elecPost2.Size = new System.Drawing.Size(37, 20);
            this.elecPost2.TabIndex = 17;
            this.elecPost2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // elecPre2
            // 
            this.elecPre2.Location = new System.Drawing.Point(6, 37);
            this.elecPre2.Name = "elecPre2";
            this.elecPre2.Size = new System.Drawing.Size(37, 20);
            this.elecPre2.TabIndex = 15;
            this.elecPre2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // elecCombo2
            // 
            this.elecCombo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elecCombo2.FormattingEnabled = true;
            this.elecCombo2.Location = new System.Drawing.Point(49, 37);
            this.elecCombo2.Name = "elecCombo2";
            this.elecCombo2.Size = new System.Drawing.Size(200, 21);
            this.elecCombo2.TabIndex = 16;
            this.elecCombo2.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // elecPost1
            // 
            this.elecPost1.Location = new System.Drawing.Point(255, 10);
            this.elecPost1.Name = "elecPost1";
            this.elecPost1.Size = new System.Drawing.Size(37, 20);
            this.elecPost1.TabIndex = 14;
            this.elecPost1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // elecPre1
            // 
            this.elecPre1.Location = new System.Drawing.Point(6, 10);
            this.elecPre1.Name = "elecPre1";
            this.elecPre1.Size = new System.Drawing.Size(37, 20);
            this.elecPre1.TabIndex = 12;
            this.elecPre1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // elecCombo1
            // 
            this.elecCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elecCombo1.FormattingEnabled = true;
            this.elecCombo1.Location = new System.Drawing.Point(49, 10);
            this.elecCombo1.Name = "elecCombo1";
            this.elecCombo1.Size = new System.Drawing.Size(200, 21);
            this.elecCombo1.TabIndex = 13;
            this.elecCombo1.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // tabPageUserDefined
            // 
            this.tabPageUserDefined.Controls.Add(this.checkBoxAutoUserDefined);
            this.tabPageUserDefined.Controls.Add(this.userPost4);
            this.tabPageUserDefined.Controls.Add(this.userPre4);
            this.tabPageUserDefined.Controls.Add(this.userCombo4);
            this.tabPageUserDefined.Controls.Add(this.userPost3);
            this.tabPageUserDefined.Controls.Add(this.userPre3);
            this.tabPageUserDefined.Controls.Add(this.userCombo3);
            this.tabPageUserDefined.Controls.Add(this.userPost2);
            this.tabPageUserDefined.Controls.Add(this.userPre2);
            this.tabPageUserDefined.Controls.Add(this.userCombo2);
            this.tabPageUserDefined.Controls.Add(this.userPost1);
            this.tabPageUserDefined.Controls.Add(this.userPre1);
            this.tabPageUserDefined.Controls.Add(this.userCombo1);
            this.tabPageUserDefined.Location = new System.Drawing.Point(4, 22);
            this.tabPageUserDefined.Name = "tabPageUserDefined";
            this.tabPageUserDefined.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUserDefined.Size = new System.Drawing.Size(298, 141);
            this.tabPageUserDefined.TabIndex = 2;
            this.tabPageUserDefined.Text = "~TabUserDefined";
            this.tabPageUserDefined.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoUserDefined
            // 
            this.checkBoxAutoUserDefined.AutoSize = true;
            this.checkBoxAutoUserDefined.Location = new System.Drawing.Point(6, 118);
            this.checkBoxAutoUserDefined.Name = "checkBoxAutoUserDefined";
            this.checkBoxAutoUserDefined.Size = new System.Drawing.Size(234, 17);
            this.checkBoxAutoUserDefined.TabIndex = 12;
            this.checkBoxAutoUserDefined.Text = "~OptionViewFrameDesignationAutomatically";
            this.checkBoxAutoUserDefined.UseVisualStyleBackColor = true;
            // 
            // userPost4
            // 
            this.userPost4.Location = new System.Drawing.Point(255, 91);
            this.userPost4.Name = "userPost4";
            this.userPost4.Size = new System.Drawing.Size(37, 20);
            this.userPost4.TabIndex = 11;
            this.userPost4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // userPre4
            // 
            this.userPre4.Location = new System.Drawing.Point(6, 91);
            this.userPre4.Name = "userPre4";
            this.userPre4.Size = new System.Drawing.Size(37, 20);
            this.userPre4.TabIndex = 9;
            this.userPre4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // userCombo4
            // 
            this.userCombo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userCombo4.FormattingEnabled = true;
            this.userCombo4.Location = new System.Drawing.Point(49, 91);
            this.userCombo4.Name = "userCombo4";
            this.userCombo4.Size = new System.Drawing.Size(200, 21);
            this.userCombo4.TabIndex = 10;
            this.userCombo4.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // userPost3
            // 
            this.userPost3.Location = new System.Drawing.Point(255, 64);
            this.userPost3.Name = "userPost3";
            this.userPost3.Size = new System.Drawing.Size(37, 20);
            this.userPost3.TabIndex = 8;
            this.userPost3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // userPre3
            // 
            this.userPre3.Location = new System.Drawing.Point(6, 64);
            this.userPre3.Name = "userPre3";
            this.userPre3.Size = new System.Drawing.Size(37, 20);
            this.userPre3.TabIndex = 6;
            this.userPre3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // userCombo3
            // 
            this.userCombo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userCombo3.FormattingEnabled = true;
            this.userCombo3.Location = new System.Drawing.Point(49, 64);
            this.userCombo3.Name = "userCombo3";
            this.userCombo3.Size = new System.Drawing.Size(200, 21);
            this.userCombo3.TabIndex = 7;
            this.userCombo3.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // userPost2
            // 
            this.userPost2.Location = new System.Drawing.Point(255, 37);
            this.userPost2.Name = "userPost2";
            this.userPost2.Size = new System.Drawing.Size(37, 20);
            this.userPost2.TabIndex = 5;
            this.userPost2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // userPre2
            // 
            this.userPre2.Location = new System.Drawing.Point(6, 37);
            this.userPre2.Name = "userPre2";
            this.userPre2.Size = new System.Drawing.Size(37, 20);
            this.userPre2.TabIndex = 3;
            this.userPre2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // userCombo2
            // 
            this.userCombo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userCombo2.FormattingEnabled = true;
            this.userCombo2.Location = new System.Drawing.Point(49, 37);
            this.userCombo2.Name = "userCombo2";
            this.userCombo2.Size = new System.Drawing.Size(200, 21);
            this.userCombo2.TabIndex = 4;
            this.userCombo2.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // userPost1
            // 
            this.userPost1.Location = new System.Drawing.Point(255, 10);
            this.userPost1.Name = "userPost1";
            this.userPost1.Size = new System.Drawing.Size(37, 20);
            this.userPost1.TabIndex = 2;
            this.userPost1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // userPre1
            // 
            this.userPre1.Location = new System.Drawing.Point(6, 10);
            this.userPre1.Name = "userPre1";
            this.userPre1.Size = new System.Drawing.Size(37, 20);
            this.userPre1.TabIndex = 0;
            this.userPre1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // userCombo1
            // 
            this.userCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userCombo1.FormattingEnabled = true;
            this.userCombo1.Location = new System.Drawing.Point(49, 10);
            this.userCombo1.Name = "userCombo1";
            this.userCombo1.Size = new System.Drawing.Size(200, 21);
            this.userCombo1.TabIndex = 1;
            this.userCombo1.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(198, 167);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(111, 23);
            this.buttonReset.TabIndex = 6;
            this.buttonReset.Text = "~ButtonReset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // textBoxExample
            // 
            this.textBoxExample.Location = new System.Drawing.Point(91, 169);
            this.textBoxExample.Name = "textBoxExample";
            this.textBoxExample.ReadOnly = true;
            this.textBoxExample.Size = new System.Drawing.Size(101, 20);
            this.textBoxExample.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 172);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "~LabelExample";
            // 
            // checkBoxAutoFreeInput
            // 
            this.checkBoxAutoFreeInput.AutoSize = true;
            this.checkBoxAutoFreeInput.Location = new System.Drawing.Point(8, 195);
            this.checkBoxAutoFreeInput.Name = "checkBoxAutoFreeInput";
            this.checkBoxAutoFreeInput.Size = new System.Drawing.Size(271, 17);
            this.checkBoxAutoFreeInput.TabIndex = 13;
            this.checkBoxAutoFreeInput.Text = "~OptionFrameDesignationForFreeInputAutomatically";
            this.checkBoxAutoFreeInput.UseVisualStyleBackColor = true;
            // 
            // checkBoxNumberBeforeComponent
            // 
            this.checkBoxNumberBeforeComponent.AutoSize = true;
            this.checkBoxNumberBeforeComponent.Location = new System.Drawing.Point(8, 218);
            this.checkBoxNumberBeforeComponent.Name = "checkBoxAutoEnumerateLinesByComponents";
            this.checkBoxNumberBeforeComponent.Size = new System.Drawing.Size(186, 17);
            this.checkBoxNumberBeforeComponent.TabIndex = 14;
            this.checkBoxNumberBeforeComponent.Text = "~OptionNumberBeforeComponent";
            this.checkBoxNumberBeforeComponent.UseVisualStyleBackColor = true;
            // 
            // FormatDesignationUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxNumberBeforeComponent);
            this.Controls.Add(this.checkBoxAutoFreeInput);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxExample);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonReset);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FormatDesignationUserControl";
            this.Size = new System.Drawing.Size(311, 240);
            this.tabControl.ResumeLayout(false);
            this.tabPageFluidic.ResumeLayout(false);
            this.tabPageFluidic.PerformLayout();
            this.tabPageElectric.ResumeLayout(false);
            this.tabPageElectric.PerformLayout();
            this.tabPageUserDefined.ResumeLayout(false);
            this.tabPageUserDefined.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /////////////////////////////////////////////////////////////////////////
        // Member variable
        #region 
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageFluidic;
        private System.Windows.Forms.TabPage tabPageElectric;
        /// <summary>
        /// Each tab has four rows named Pre, Combo and Post with the row number. That number is the
        /// row's position in the format string that GetDesignationFormat builds and
        /// SetFormatDesignation fills.
        /// </summary>
        private System.Windows.Forms.TextBox elecPost4;
        private System.Windows.Forms.TextBox elecPre4;
        private System.Windows.Forms.ComboBox elecCombo4;

        private System.Windows.Forms.TextBox elecPost3;
        private System.Windows.Forms.TextBox elecPre3;
        private System.Windows.Forms.ComboBox elecCombo3;

        private System.Windows.Forms.TextBox elecPost2;
        private System.Windows.Forms.TextBox elecPre2;
        private System.Windows.Forms.ComboBox elecCombo2;
        private System.Windows.Forms.TextBox elecPost1;
        private System.Windows.Forms.TextBox elecPre1;
        private System.Windows.Forms.ComboBox elecCombo1;
        private System.Windows.Forms.TabPage tabPageUserDefined;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.TextBox textBoxExample;
        private System.Windows.Forms.TextBox fluidPost4;
        private System.Windows.Forms.TextBox fluidPre4;
        private System.Windows.Forms.ComboBox fluidCombo4;
        private System.Windows.Forms.TextBox fluidPost3;
        private System.Windows.Forms.TextBox fluidPre3;
        private System.Windows.Forms.ComboBox fluidCombo3;
        private System.Windows.Forms.TextBox fluidPost2;
        private System.Windows.Forms.TextBox fluidPre2;
        private System.Windows.Forms.ComboBox fluidCombo2;
        private System.Windows.Forms.TextBox fluidPost1;
        private System.Windows.Forms.TextBox fluidPre1;
        private System.Windows.Forms.ComboBox fluidCombo1;
        private System.Windows.Forms.TextBox userPost4;
        private System.Windows.Forms.TextBox userPre4;
        private System.Windows.Forms.ComboBox userCombo4;
        private System.Windows.Forms.TextBox userPost3;
        private System.Windows.Forms.TextBox userPre3;
        private System.Windows.Forms.ComboBox userCombo3;
        private System.Windows.Forms.TextBox userPost2;
        private System.Windows.Forms.TextBox userPre2;
        private System.Windows.Forms.ComboBox userCombo2;
        private System.Windows.Forms.TextBox userPost1;
        private System.Windows.Forms.TextBox userPre1;
        private System.Windows.Forms.ComboBox userCombo1;
        /// <summary>
        /// These back the AutoEnumerate properties. SetDesignationFormat and the reset button also
        /// write them directly.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAutoFluidic;
        private System.Windows.Forms.CheckBox checkBoxAutoElectric;
        private System.Windows.Forms.CheckBox checkBoxAutoUserDefined;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxAutoFreeInput;
        private System.Windows.Forms.CheckBox checkBoxNumberBeforeComponent;
        #endregion // member variable
    }
    /////////////////////////////////////////////////////////////////////////////
}
