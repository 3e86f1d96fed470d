/*
 * A WinForms panel for editing a component's detailed designation. It covers the convention combo,
 * prefix and postfix, installation, circuit and location with their inherit boxes, and a live
 * identification preview. Setup must run first: it clones the passed designation, fills the combo,
 * loads the fields and then calls UpdateControls and UpdateIdentificationPreview, the pair that
 * the setters and several handlers repeat. UpdateControls enables fields by the combo index and
 * copies inherited values from the circuit, a parent or a host component.
 * UpdateIdentificationPreview builds the identification text and pushes it to the caller's full-ID
 * box and the preview callback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DsgnCtrl
{
    public class DetailedDesignationControl : UserControl
    {

        #region Fields
        /// <summary>
        /// Both are set by Setup. circ is dereferenced without a null check in UpdateControls, the
        /// preview and the combo handler, so Setup needs a real circuit; prj is null-checked only
        /// before the project-wide component lookups.
        /// </summary>
        private FTLib.FTProject prj = null;
        private FTLib.FTCircuit circ = null;
        /// <summary>
        /// Set from c_dsg.Clone() in Setup. The combo handler writes designating_system into it and
        /// may replace it with a parsed result, and the uncheck handler restores text boxes from
        /// it.
        /// </summary>
        private FTLib.FTComponent.DetailedDesignation designation = null;
        /// <summary>
        /// When above zero, UpdateControls takes inherited values from this component after the
        /// parent's, so the host's values win; the preview also copies it onto its throwaway
        /// component.
        /// </summary>
        private long hostComponentId = 0;
        /// <summary>
        /// Written by UpdateIdentificationPreview with suppression off. The combo handler copies it
        /// back into DesignationTextBox when the selection lands on the free convention or the
        /// blank item.
        /// </summary>
        public string FullIdentification = null;

        /// <summary>
        /// Caller's box that receives the displayed identification; the convention branch of the
        /// preview writes to it without a null check, so there an exception makes the preview
        /// return false.
        /// </summary>
        private TextBox textBoxFullId = null;
        public TextBox DesignationTextBox = null;
        /// <summary>
        /// While non-null, both the FixedInheritanceText setter and UpdateControls keep the three
        /// inherit boxes disabled.
        /// </summary>
        private string fixedInheritanceText = null;

        /// <summary>
        /// Computed in Setup; true gives a two-item combo (Free, UserDefined) instead of four, plus
        /// the blank item if one was added.
        /// </summary>
        private bool commonConventionOnly;
        /// <summary>
        /// In the reduced list, the getter reports this at index 1 until designatingSystemChosen
        /// becomes true.
        /// </summary>
        private FTLib.FTComponent.DesignatingSystem initialDesignatingSystem = FTLib.FTComponent.DesignatingSystem.None;
        /// <summary>
        /// Set only by the combo handler, on a selection change that happens outside Setup.
        /// </summary>
        private bool designatingSystemChosen = false;
        /// <summary>
        /// True once a blank item has been appended as the last combo entry.
        /// </summary>
        private bool hasIndeterminateItem = false;

        /// <summary>
        /// Supplied by Setup; each is invoked only when non-null, and a null openDesignationOptions
        /// hides the options button.
        /// </summary>
        private OpenDesgOptsCallBackDelegate openDesignationOptions = null;
        private UpdateFullComponentIDPreviewDelegate updatePreviewCallback = null;
        private DesignationSystemChangedCallbackDelegate designationSystemChanged = null;
        /// <summary>
        /// With the combo at index 0 and a line given to Setup, this selects the preview branch
        /// that computes the line's own identification.
        /// </summary>
        public bool PreviewLineDesignation;
        #endregion
        #region Methods

        /// <summary>
        /// Only comboBoxConvention_SelectedIndexChanged checks this; the CheckedChanged and
        /// TextChanged handlers still run while Setup loads values.
        /// </summary>
        private bool isSettingUp;//to prevent unnecessary updates due to event callbacks (e.g. SelectedIndexChanged) during setting the controls
        #endregion
        #region Properties
        /// <summary>
        /// Optional line from Setup. When set, the combo handler skips parsing, and the preview may
        /// read the line's identification instead.
        /// </summary>
        FTLib.FTLine line = null;
        /// <summary>
        /// True only when the blank item exists and is selected. Setting true appends it if needed
        /// and selects it; false selects the free convention at index 0.
        /// </summary>
        public bool Indeterminate
        {
            get
            {
                return hasIndeterminateItem && comboBoxConvention.SelectedIndex == comboBoxConvention.Items.Count - 1;
            }
            set
            {
                try
                {
                    // With an empty combo, i.e. before Setup, the value is dropped rather than
                    // stored; exceptions are swallowed.
                    if (comboBoxConvention.Items.Count > 0)
                    {
                        if (value)
                        {
                            if (!hasIndeterminateItem) AddIndeterminateItem();
                            comboBoxConvention.SelectedIndex = comboBoxConvention.Items.Count - 1;
                        }
                        else comboBoxConvention.SelectedIndex = 0;
                    }
                }
                catch { }
            }
        }

        public string FixedInheritanceText
        {
            set
            {
                // With null, circ is read below, so Setup must have run first. The label wording
                // then depends on circ.inherit_from_project.
                fixedInheritanceText = value;
                if (fixedInheritanceText != null)
                {
                    // A non-null value labels all three inherit boxes and forces them checked and
                    // disabled along with the combo; the Checked writes fire
                    // checkBoxInherit_CheckedChanged.
                    checkBoxInheritCircuit.Text = FTLib.SharedResources.TransProg(fixedInheritanceText);
                    checkBoxInheritLocation.Text = FTLib.SharedResources.TransProg(fixedInheritanceText);
                    checkBoxInheritInstallation.Text = FTLib.SharedResources.TransProg(fixedInheritanceText);
                    checkBoxInheritCircuit.Enabled = false;
                    checkBoxInheritLocation.Enabled = false;
                    checkBoxInheritInstallation.Enabled = false;
                    checkBoxInheritCircuit.Checked = true;
                    checkBoxInheritLocation.Checked = true;
                    checkBoxInheritInstallation.Checked = true;
                    comboBoxConvention.Enabled = false;
                }
                else if (circ.inherit_from_project)
                {
                    checkBoxInheritCircuit.Text = FTLib.SharedResources.TransProg("~OptionInheritFromProject");
                    checkBoxInheritLocation.Text = FTLib.SharedResources.TransProg("~OptionInheritFromProject");
                    checkBoxInheritInstallation.Text = FTLib.SharedResources.TransProg("~OptionInheritFromProject");
                    // Both null branches re-enable the boxes and the combo, which undoes a
                    // previous fixed text.
                    checkBoxInheritCircuit.Enabled = true;
                    checkBoxInheritLocation.Enabled = true;
                    checkBoxInheritInstallation.Enabled = true;
                    comboBoxConvention.Enabled = true;
                }
                else
                {
                    checkBoxInheritCircuit.Text = FTLib.SharedResources.TransProg("~OptionInheritFromCircuit");
                    checkBoxInheritLocation.Text = FTLib.SharedResources.TransProg("~OptionInheritFromCircuit");
                    checkBoxInheritInstallation.Text = FTLib.SharedResources.TransProg("~OptionInheritFromCircuit");
                    checkBoxInheritCircuit.Enabled = true;
                    checkBoxInheritLocation.Enabled = true;
                    checkBoxInheritInstallation.Enabled = true;
                    comboBoxConvention.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Ignored until Setup has created designation; otherwise UpdateControls re-reads the
        /// parent's inherited values and the preview is rebuilt.
        /// </summary>
        public long ParentComponentId
        {
            set
            {
                if (designation == null) return;
                designation.parent_id = value;
                UpdateControls();
                UpdateIdentificationPreview();
            }
        }
        /// <summary>
        /// Stored even before Setup; with the combo still empty, SelectedIndex is -1, so
        /// UpdateControls only disables fields and never reaches circ.
        /// </summary>
        public long HostComponentId
        {
            set
            {
                hostComponentId = value;
                UpdateControls();
                UpdateIdentificationPreview();
            }
        }

        #endregion
        /// <summary>
        /// Reset to -1 by Setup. The combo handler compares it with the new index to detect a move
        /// from free (or nothing) to a named convention.
        /// </summary>
        int previousSelectedIndex = -1;
        public DetailedDesignationControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Example: full list, index 2 gives Electric; reduced list, index 1 after Setup loaded
        /// Electric still gives Electric until the user picks. Index 0 and the blank item both fall
        /// through to None.
        /// </summary>
        public FTLib.FTComponent.DesignatingSystem DesignatingSystem
        {
            get
            {
                try
                {
                    // The index mapping depends on the list built in Setup. Normally it is Free,
                    // Fluidics, Electric, UserDefined; with commonConventionOnly it is Free,
                    // UserDefined.
                    if (!commonConventionOnly && comboBoxConvention.SelectedIndex == 1) return FTLib.FTComponent.DesignatingSystem.Fluidics;
                    else if (!commonConventionOnly && comboBoxConvention.SelectedIndex == 2) return FTLib.FTComponent.DesignatingSystem.Electric;
                    else if (!commonConventionOnly && comboBoxConvention.SelectedIndex == 3) return FTLib.FTComponent.DesignatingSystem.UserDefined;
                    else if (commonConventionOnly && comboBoxConvention.SelectedIndex == 1)
                    {
                        // With the reduced list, index 1 reports the system loaded by Setup or the
                        // setter, such as Electric or Fluidics that the list no longer shows. Once
                        // the user touches the combo it reports UserDefined.
                        if (designatingSystemChosen) return FTLib.FTComponent.DesignatingSystem.UserDefined;
                        return initialDesignatingSystem;
                    }
                }
                catch { }
                return FTLib.FTComponent.DesignatingSystem.None;
            }
            set
            {
                try
                {
                    // Stored before the combo check, so it survives an empty combo. If the
                    // selection changes, the handler sets designatingSystemChosen, and in the
                    // reduced list the getter then reports UserDefined.
                    initialDesignatingSystem = value;
                    if (comboBoxConvention.Items.Count > 0)
                    {
                        if (!commonConventionOnly && value == FTLib.FTComponent.DesignatingSystem.Fluidics) comboBoxConvention.SelectedIndex = 1;
                        else if (!commonConventionOnly && value == FTLib.FTComponent.DesignatingSystem.Electric) comboBoxConvention.SelectedIndex = 2;
                        else if (!commonConventionOnly && value == FTLib.FTComponent.DesignatingSystem.UserDefined) comboBoxConvention.SelectedIndex = 3;
                        else if (commonConventionOnly && value != FTLib.FTComponent.DesignatingSystem.None) comboBoxConvention.SelectedIndex = 1;
                        else comboBoxConvention.SelectedIndex = 0;
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Also hides the displayed and entire identification rows; nothing in this class makes
        /// them visible again.
        /// </summary>
        public void AddIndeterminateItem()
        {
            comboBoxConvention.Items.Add("");
            hasIndeterminateItem = true;
            labelDisplayedIdentification.Visible = textBoxDisplayedIdentification.Visible = labelEntireIdentification.Visible = textBoxEntireIdentification.Visible = false;
        }
        public void Setup(FTLib.FTComponent.DetailedDesignation c_dsg, string c_designation, long componentId,
            FTLib.FTCircuit circuit, FTLib.FTProject project, UpdateFullComponentIDPreviewDelegate updatePreview,
            TextBox textBoxFullId, TextBox designationTextBox, FTDomainTools._c312_ lkb,
            OpenDesgOptsCallBackDelegate OpenDesgOptsCallBack, DesignationSystemChangedCallbackDelegate DesignationSystemChanged,
            bool hide_fluidics_and_electrics_if_common, FTLib.FTLine l = null)
        {
            // Set before any control is touched, so the SelectedIndex writes below skip the combo
            // handler's inherit and parse logic.
            isSettingUp = true;
            line = l;
            circ = circuit;
            prj = project;
            updatePreviewCallback = updatePreview;
            this.textBoxFullId = textBoxFullId;
            this.DesignationTextBox = designationTextBox;
            if (this.DesignationTextBox != null)
                this.DesignationTextBox.TextChanged += textBox_TextChanged;
            openDesignationOptions = OpenDesgOptsCallBack;
            designationSystemChanged = DesignationSystemChanged;
            buttonDesignationOptions.Enabled = true;
            previousSelectedIndex = -1;
            // The list is reduced only when the caller asks for it and the circuit reports
            // common_format for this project.
            commonConventionOnly = hide_fluidics_and_electrics_if_common && circ.GetDesignationFormat(prj).common_format;
            designation = c_dsg.Clone();
            initialDesignatingSystem = designation.designating_system;
            // Rebuilt on each call; the item order must match the index mappings in
            // DesignatingSystem, its setter and the combo handler.
            comboBoxConvention.Items.Clear();
            comboBoxConvention.Items.Add(FTLib.SharedResources.TransProg("~OptionFree"));
            if (!commonConventionOnly)
            {
                comboBoxConvention.Items.Add(FTLib.SharedResources.TransProg("~OptionFluidics"));
                comboBoxConvention.Items.Add(FTLib.SharedResources.TransProg("~OptionElectric"));
            }
            comboBoxConvention.Items.Add(FTLib.SharedResources.TransProg("~OptionUserDefined"));
            // An unused designation starts on the free convention with prefix and postfix
            // inherited.
            if (designation.in_use)
            {
                if (!commonConventionOnly && designation.designating_system == FTLib.FTComponent.DesignatingSystem.Fluidics) comboBoxConvention.SelectedIndex = 1;
                else if (!commonConventionOnly && designation.designating_system == FTLib.FTComponent.DesignatingSystem.Electric) comboBoxConvention.SelectedIndex = 2;
                else if (!commonConventionOnly && designation.designating_system == FTLib.FTComponent.DesignatingSystem.UserDefined) comboBoxConvention.SelectedIndex = 3;
                else if (commonConventionOnly && designation.designating_system != FTLib.FTComponent.DesignatingSystem.None) comboBoxConvention.SelectedIndex = 1;
                else comboBoxConvention.SelectedIndex = 0;
                // A "\0" in both prefix and postfix marks inheritance. Example: prefix "\0" and
                // postfix "-A" leaves the box unchecked, puts "-A" in the postfix box, and leaves
                // the prefix box's text as it was.
                checkBoxInheritPrefixPostfix.Checked = designation.prefix == "\0" && designation.postfix == "\0";
                if (designation.prefix != "\0") textBoxPrefix.Text = designation.prefix;
                if (designation.postfix != "\0") textBoxPostfix.Text = designation.postfix;
            }
            else
            {
                comboBoxConvention.SelectedIndex = 0;
                checkBoxInheritPrefixPostfix.Checked = true;
            }

            // For a named convention, UpdateControls at the end overwrites these with inherited
            // values wherever the matching inherit box is checked.
            textBoxInstallation.Text = designation.installation;
            textBoxCircuit.Text = designation.circuit;
            if (this.DesignationTextBox != null)
            {
                // With in_use set, the designation's own text is shown; otherwise the plain
                // c_designation string is used.
                if (designation.in_use) this.DesignationTextBox.Text = designation.designation_text;
                else this.DesignationTextBox.Text = c_designation;
            }
            if (textBoxLocation != null) textBoxLocation.Text = designation.location;
            // These Checked writes run checkBoxInherit_CheckedChanged even during setup;
            // unchecking refills the box from designation and calls both update methods.
            checkBoxInheritInstallation.Checked = designation.inherit_installation;
            checkBoxInheritCircuit.Checked = designation.inherit_circuit;
            checkBoxInheritLocation.Checked = designation.inherit_location;
            checkBoxSuppressInherited.Checked = designation.suppress_inherited;
            if (openDesignationOptions == null) buttonDesignationOptions.Visible = false;
            isSettingUp = false;
            // Runs with isSettingUp cleared, so the final state reflects every field loaded above.
            UpdateControls();
            UpdateIdentificationPreview();
        }
        /// <summary>
        /// FindForm may return null when the control is not on a form. The refresh afterwards picks
        /// up whatever the callback changed.
        /// </summary>
        void buttonDesignationOptions_Click(object sender, EventArgs e)
        {
            if (openDesignationOptions != null)
                openDesignationOptions(this.FindForm());
            UpdateControls();
            UpdateIdentificationPreview();
        }
        /// <summary>
        /// Always returns true. The blank indeterminate item has an index above zero, so it counts
        /// as enabled just like a named convention.
        /// </summary>
        bool UpdateControls()
        {
            bool enabled = comboBoxConvention.SelectedIndex > 0;
            foreach (Control ctrl in this.Controls)
            {
                // Only direct children are visited; the DesignationTextBox exclusion matters only
                // if the caller's box was added to this control.
                if (ctrl != comboBoxConvention && ctrl != DesignationTextBox && ctrl != checkBoxSuppressInherited)
                {
                    if (ctrl == checkBoxInheritCircuit && fixedInheritanceText != null) ctrl.Enabled = false;
                    else if (ctrl == checkBoxInheritLocation && fixedInheritanceText != null) ctrl.Enabled = false;
                    else if (ctrl == checkBoxInheritInstallation && fixedInheritanceText != null) ctrl.Enabled = false;
                    else ctrl.Enabled = enabled;
                }
            }
            // Inherited values start from the circuit and are overwritten by the parent, then by
            // the host. Example: parent 12 found in circ and host 40 found in the project, so host
            // 40's values are shown.
            if (enabled)
            {
                string installation = circ.GetInstallation(prj);
                string circuitName = circ.GetCircuitName(prj);
                string location = circ.GetLocation(prj);
                if (designation.parent_id > 0)
                {
                    FTLib.FTCircuit owner = circ;
                    // The own circuit is searched first; the project search also returns the
                    // owning circuit, which the getters then receive.
                    FTLib.FTComponent component = circ.FindComponent(designation.parent_id);
                    if (prj != null) if (component == null) component = prj.FindComponent(designation.parent_id, out owner);
                    if (component != null)
                    {
                        installation = component.GetInstallation(owner, prj);
                        circuitName = component.GetCircuitName(owner, prj);
                        location = component.GetLocation(owner, prj);
                    }
                }
                if (hostComponentId > 0)
                {
                    FTLib.FTCircuit owner = circ;
                    FTLib.FTComponent component = circ.FindComponent(hostComponentId);
                    if (prj != null) if (component == null) component = prj.FindComponent(hostComponentId, out owner);
                    if (component != null)
                    {
                        installation = component.GetInstallation(owner, prj);
                        circuitName = component.GetCircuitName(owner, prj);
                        location = component.GetLocation(owner, prj);
                    }
                }
                // The text writes are bracketed by LockUpdate(false) and, only when that returned
                // false, UnlockUpdate(). Keep any new writes to these boxes inside the bracket.
                bool wasLocked = circ.LockUpdate(false);
                // Only checked boxes receive inherited text; each write fires textBox_TextChanged
                // and so rebuilds the preview.
                if (checkBoxInheritInstallation.Checked) textBoxInstallation.Text = installation;
                if (checkBoxInheritCircuit.Checked) textBoxCircuit.Text = circuitName;
                if (checkBoxInheritLocation.Checked) textBoxLocation.Text = location;
                if (!wasLocked) circ.UnlockUpdate();
                // Boxes that are not inherited stay editable; with a disabled convention the loop
                // above already disabled them all.
                textBoxInstallation.Enabled = !checkBoxInheritInstallation.Checked;
                textBoxCircuit.Enabled = !checkBoxInheritCircuit.Checked;
                textBoxLocation.Enabled = !checkBoxInheritLocation.Checked;
                textBoxPrefix.Enabled = textBoxPostfix.Enabled = !checkBoxInheritPrefixPostfix.Checked;
            }
            // All three rows are made visible on every call, whatever the convention.
            checkBoxInheritLocation.Visible = true;
            labelLocation.Visible = true;
            textBoxLocation.Visible = true;
            checkBoxInheritCircuit.Visible = true;
            labelCircuit.Visible = true;
            textBoxCircuit.Visible = true;
            checkBoxInheritInstallation.Visible = true;
            labelInstallation.Visible = true;
            textBoxInstallation.Visible = true;
            return true;
        }
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            UpdateIdentificationPreview();
        }
        /// <summary>
        /// Three branches: a named convention builds from the panel, the line branch reads the
        /// line, and otherwise the plain text is copied. Returns false only when an exception is
        /// caught.
        /// </summary>
        bool UpdateIdentificationPreview()
        {
            try
            {
                if (comboBoxConvention.SelectedIndex > 0)
                {
                    // Also mirrors the text into the small box between prefix and postfix; a null
                    // DesignationTextBox throws here and the method returns false.
                    string designationText = textBoxDesignationPreview.Text = this.DesignationTextBox.Text;
                    string prefix = textBoxPrefix.Text;
                    string postfix = textBoxPostfix.Text;
                    // Inheriting writes the same "\0" markers that Setup reads back.
                    if (checkBoxInheritPrefixPostfix.Checked) prefix = postfix = "\0";
                    // The preview is computed on a throwaway component built from the current
                    // panel state, so the edited designation and the circuit's own components are
                    // not touched. ResolveInheritedNames runs over a one-item collection holding it
                    // before the identifier is read.
                    FTLib.FTComponent previewComponent = new FTLib.FTComponent(FTLib.FTObject.ObjectType.Component);
                    previewComponent.detailed_designation.in_use = true;
                    previewComponent.detailed_designation.designating_system = designation.designating_system;
                    previewComponent.detailed_designation.designation_text = designationText;
                    previewComponent.detailed_designation.prefix = prefix;
                    previewComponent.detailed_designation.postfix = postfix;
                    previewComponent.host_component_id = hostComponentId;
                    previewComponent.detailed_designation.parent_id = designation.parent_id;
                    previewComponent.detailed_designation.installation = textBoxInstallation.Text;
                    previewComponent.detailed_designation.circuit = textBoxCircuit.Text;
                    previewComponent.detailed_designation.location = textBoxLocation.Text;
                    previewComponent.detailed_designation.inherit_installation = checkBoxInheritInstallation.Checked;
                    previewComponent.detailed_designation.inherit_circuit = checkBoxInheritCircuit.Checked;
                    previewComponent.detailed_designation.inherit_location = checkBoxInheritLocation.Checked;
                    previewComponent.detailed_designation.suppress_inherited = checkBoxSuppressInherited.Checked;
                    bool nc = false;
                    FTLib.FTCircuit.ResolveInheritedNames(new FTLib.FTCircuit.ComponentList<FTLib.FTComponent>(new FTLib.FTComponent[] { previewComponent }), circ, prj, out nc);
                    bool change_detected = false;
                    // FullIdentification ignores suppression, while the displayed text honours
                    // suppress_inherited, so the two can differ.
                    FullIdentification = previewComponent.BuildIdentification(false, circ, circ, prj, out change_detected);
                    this.textBoxFullId.Text = this.textBoxDisplayedIdentification.Text = previewComponent.BuildIdentification(previewComponent.detailed_designation.suppress_inherited, circ, circ, prj, out change_detected);
                }
                else if (line != null && PreviewLineDesignation)
                {
                    // The line is fetched again by ID from circ. Its designation is snapshotted,
                    // altered for the computation and put back at the end, so the restore must
                    // stay after GetIdentification has been read.
                    line = circ.FindLine(line.ID);
                    FTLib.FTComponent.DetailedDesignation dsg = line.detailed_designation.Clone();
                    line.detailed_designation.in_use = true;
                    line.detailed_designation.designating_system = designation.designating_system;
                    line.detailed_designation.suppress_inherited = checkBoxSuppressInherited.Checked;
                    bool change_detected1 = false;
                    // The update covers all of circ.Components. FullIdentification is not assigned
                    // in this branch, so the callback and the entire box below get its previous
                    // value.
                    FTLib.FTCircuit.UpdateIdentifications(circ.Components, circ, prj, ref change_detected1);
                    this.textBoxFullId.Text = textBoxDisplayedIdentification.Text = line.GetIdentification();
                    line.detailed_designation = dsg;
                }
                else if (this.textBoxFullId != null && this.textBoxDisplayedIdentification != null && this.DesignationTextBox != null)
                    FullIdentification = this.textBoxFullId.Text = this.textBoxDisplayedIdentification.Text = this.DesignationTextBox.Text;
                // Skipped while FullIdentification is null, which stays so until a branch that
                // assigns it has run.
                if (updatePreviewCallback != null)
                    if (FullIdentification != null) updatePreviewCallback(FullIdentification);
                if (FullIdentification != null) textBoxEntireIdentification.Text = FullIdentification;
                return true;
            }
            catch { }
            return false;
        }

        void control_Changed(object sender, EventArgs e)
        {
            UpdateIdentificationPreview();
        }
        /// <summary>
        /// Also wired to the suppress box, where none of the three ifs match and only the updates
        /// run. Unchecking restores the stored value, so a null designation.circuit gives an empty
        /// circuit box.
        /// </summary>
        void checkBoxInherit_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == checkBoxInheritInstallation && !checkBoxInheritInstallation.Checked) textBoxInstallation.Text = designation.installation == null ? "" : designation.installation;
            if (sender == checkBoxInheritCircuit && !checkBoxInheritCircuit.Checked) textBoxCircuit.Text = designation.circuit == null ? "" : designation.circuit;
            if (sender == checkBoxInheritLocation && !checkBoxInheritLocation.Checked) textBoxLocation.Text = designation.location == null ? "" : designation.location;
            UpdateControls();
            UpdateIdentificationPreview();
        }
        /// <summary>
        /// Order: mark the choice, map the index into designation, notify, fill inherited values
        /// and parse on entering a named convention, record the index, then refresh.
        /// </summary>
        void comboBoxConvention_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSettingUp) return;
            designatingSystemChosen = true;
            // The else branch covers index 0 and also the blank indeterminate item, which both map
            // to None.
            if (!commonConventionOnly && comboBoxConvention.SelectedIndex == 1) designation.designating_system = FTLib.FTComponent.DesignatingSystem.Fluidics;
            else if (!commonConventionOnly && comboBoxConvention.SelectedIndex == 2) designation.designating_system = FTLib.FTComponent.DesignatingSystem.Electric;
            else if (!commonConventionOnly && comboBoxConvention.SelectedIndex == 3) designation.designating_system = FTLib.FTComponent.DesignatingSystem.UserDefined;
            else if (commonConventionOnly && comboBoxConvention.SelectedIndex == 1) designation.designating_system = FTLib.FTComponent.DesignatingSystem.UserDefined;
            else
            {
                designation.designating_system = FTLib.FTComponent.DesignatingSystem.None;
                // Turns the composed identification into plain text for the free convention; the
                // write fires textBox_TextChanged.
                if (DesignationTextBox != null) DesignationTextBox.Text = FullIdentification;
            }
            if (designationSystemChanged != null) designationSystemChanged(designation.designating_system);
            // Example: from -1 or 0 to 2 takes this branch. A move from 1 to 3, or to 0, takes the
            // else branch, which re-checks all three inherit boxes.
            if (previousSelectedIndex < 1 && comboBoxConvention.SelectedIndex > 0)
            {
                // Unlike UpdateControls, only the parent is consulted here, not hostComponentId,
                // and the values are also stored into designation.
                string installation = circ.GetInstallation(prj);
                string circuitName = circ.GetCircuitName(prj);
                string location = circ.GetLocation(prj);
                if (designation.parent_id > 0)
                {
                    FTLib.FTCircuit owner = circ;
                    FTLib.FTComponent component = circ.FindComponent(designation.parent_id);
                    if (prj != null) if (component == null) component = prj.FindComponent(designation.parent_id, out owner);
                    if (component != null)
                    {
                        installation = component.GetInstallation(owner, prj);
                        circuitName = component.GetCircuitName(owner, prj);
                        location = component.GetLocation(owner, prj);
                    }
                }
                if (checkBoxInheritInstallation.Checked) textBoxInstallation.Text = designation.installation = installation;
                if (checkBoxInheritCircuit.Checked) textBoxCircuit.Text = designation.circuit = circuitName;
                if (checkBoxInheritLocation.Checked) textBoxLocation.Text = designation.location = location;
                if (line == null && DesignationTextBox != null)
                {
                    // Parsing is skipped when a line or no designation text box was passed to
                    // Setup. A null result leaves designation and the boxes as set above.
                    FTLib.FTComponent.DetailedDesignation dsgn = FTLib.FTComponent.DetailedDesignation.Parse(DesignationTextBox.Text, prj, circ, designation, false);
                    if (dsgn != null)
                    {
                        designation = dsgn;
                        // For each field, a checked box whose inherited text differs from the
                        // parsed value is unchecked, otherwise it is set checked. Example:
                        // inherited "P1", parsed "P2" gives unchecked, then the box shows "P2".
                        if (textBoxInstallation.Text != dsgn.installation && checkBoxInheritInstallation.Checked)
                        {
                            checkBoxInheritInstallation.Checked = false;
                        }
                        else
                            checkBoxInheritInstallation.Checked = true;
                        if (textBoxCircuit.Text != dsgn.circuit && checkBoxInheritCircuit.Checked)
                        {
                            checkBoxInheritCircuit.Checked = false;
                        }
                        else
                            checkBoxInheritCircuit.Checked = true;
                        if (textBoxLocation.Text != dsgn.location && checkBoxInheritLocation.Checked)
                        {
                            checkBoxInheritLocation.Checked = false;
                        }
                        else
                            checkBoxInheritLocation.Checked = true;
                        // Written after the Checked changes, so the boxes end up with the parsed
                        // values whatever the CheckedChanged handlers wrote.
                        textBoxInstallation.Text = dsgn.installation;
                        textBoxCircuit.Text = dsgn.circuit;
                        if (comboBoxConvention.SelectedIndex > 0)
                            DesignationTextBox.Text = dsgn.designation_text;
                        textBoxLocation.Text = dsgn.location;
                    }
                }
            }
            else
            {
                checkBoxInheritInstallation.Checked = true;
                checkBoxInheritCircuit.Checked = true;
                checkBoxInheritLocation.Checked = true;
            }
            // Recorded before the refresh, so events raised from here on compare against the new
            // index.
            previousSelectedIndex = comboBoxConvention.SelectedIndex;
            // Here the preview runs before UpdateControls; the inherited text writes in
            // UpdateControls then rebuild it again through TextChanged.
            UpdateIdentificationPreview();
            UpdateControls();
        }
        /// <summary>
        /// Toggling enables or disables the prefix and postfix boxes and switches the preview to or
        /// from the "\0" markers.
        /// </summary>
        void checkBoxInheritPrefixPostfix_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
            UpdateIdentificationPreview();
        }

        /// <summary>
        /// base.Dispose disposes the child controls in Controls; components is only for non-visual
        /// parts.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Texts beginning with ~ are the same kind of key that this class passes
        /// to TransProg. The four check boxes including suppress share
        /// checkBoxInherit_CheckedChanged, and the five editable text boxes share
        /// textBox_TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonDesignationOptions = new System.Windows.Forms.Button();
            this.checkBoxSuppressInherited = new System.Windows.Forms.CheckBox();
            this.checkBoxInheritCircuit = new System.Windows.Forms.CheckBox();
            this.checkBoxInheritLocation = new System.Windows.Forms.CheckBox();
            this.checkBoxInheritInstallation = new System.Windows.Forms.CheckBox();
            this.textBoxCircuit = new System.Windows.Forms.TextBox();
            this.textBoxLocation = new System.Windows.Forms.TextBox();
            this.textBoxInstallation = new System.Windows.Forms.TextBox();
            this.labelCircuit = new System.Windows.Forms.Label();
            this.labelLocation = new System.Windows.Forms.Label();
            this.labelInstallation = new System.Windows.Forms.Label();
            this.comboBoxConvention = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelEntireIdentification = new System.Windows.Forms.Label();
            this.textBoxEntireIdentification = new System.Windows.Forms.TextBox();
            this.labelDisplayedIdentification = new System.Windows.Forms.Label();
            this.textBoxDisplayedIdentification = new System.Windows.Forms.TextBox();
            this.textBoxPrefix = new System.Windows.Forms.TextBox();
            this.textBoxPostfix = new System.Windows.Forms.TextBox();
            this.checkBoxInheritPrefixPostfix = new System.Windows.Forms.CheckBox();
            this.textBoxDesignationPreview = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonDesignationOptions
            // 
            this.buttonDesignationOptions.Location = new System.Drawing.Point(370, 102);
            this.buttonDesignationOptions.Name = "buttonDesignationOptions";
            this.buttonDesignationOptions.Size = new System.Drawing.Size(161, 23);
            this.buttonDesignationOptions.TabIndex = 11;
            this.buttonDesignationOptions.Text = "~ButtonDesignationOptions";
            this.buttonDesignationOptions.UseVisualStyleBackColor = true;
            this.buttonDesignationOptions.Click += new System.EventHandler(this.buttonDesignationOptions_Click);
            // 
            // checkBoxSuppressInherited
            // 
            this.checkBoxSuppressInherited.AutoSize = true;
            this.checkBoxSuppressInherited.Location = new System.Drawing.Point(6, 55);
            this.checkBoxSuppressInherited.Name = "checkBoxSuppressInherited";
            this.checkBoxSuppressInherited.Size = new System.Drawing.Size(172, 17);
            this.checkBoxSuppressInherited.TabIndex = 6;
            this.checkBoxSuppressInherited.Text = "~OptionSuppressInheritedData";
            this.checkBoxSuppressInherited.UseVisualStyleBackColor = true;
            this.checkBoxSuppressInherited.CheckedChanged += new System.EventHandler(this.checkBoxInherit_CheckedChanged);
            // 
            // checkBoxInheritCircuit
            // 
            this.checkBoxInheritCircuit.AutoSize = true;
            this.checkBoxInheritCircuit.Location = new System.Drawing.Point(279, 189);
            this.checkBoxInheritCircuit.Name = "checkBoxInheritCircuit";
            this.checkBoxInheritCircuit.Size = new System.Drawing.Size(145, 17);
            this.checkBoxInheritCircuit.TabIndex = 20;
            this.checkBoxInheritCircuit.Text = "~OptionInheritFromCircuit";
            this.checkBoxInheritCircuit.UseVisualStyleBackColor = true;
            this.checkBoxInheritCircuit.CheckedChanged += new System.EventHandler(this.checkBoxInherit_CheckedChanged);
            // 
            // checkBoxInheritLocation
            // 
            this.checkBoxInheritLocation.AutoSize = true;
            this.checkBoxInheritLocation.Location = new System.Drawing.Point(279, 163);
            this.checkBoxInheritLocation.Name = "checkBoxInheritLocation";
            this.checkBoxInheritLocation.Size = new System.Drawing.Size(145, 17);
            this.checkBoxInheritLocation.TabIndex = 17;
            this.checkBoxInheritLocation.Text = "~OptionInheritFromCircuit";
            this.checkBoxInheritLocation.UseVisualStyleBackColor = true;
            this.checkBoxInheritLocation.CheckedChanged += new System.EventHandler(this.checkBoxInherit_CheckedChanged);
            // 
            // checkBoxInheritInstallation
            // 
            this.checkBoxInheritInstallation.AutoSize = true;
            this.checkBoxInheritInstallation.Location = new System.Drawing.Point(279, 137);
            this.checkBoxInheritInstallation.Name = "checkBoxInheritInstallation";
            this.checkBoxInheritInstallation.Size = new System.Drawing.Size(145, 17);
            this.checkBoxInheritInstallation.TabIndex = 14;
            this.checkBoxInheritInstallation.Text = "~OptionInheritFromCircuit";
            this.checkBoxInheritInstallation.UseVisualStyleBackColor = true;
            this.checkBoxInheritInstallation.CheckedChanged += new System.EventHandler(this.checkBoxInherit_CheckedChanged);
            // 
            // textBoxCircuit
            // 
            this.textBoxCircuit.Location = new System.Drawing.Point(165, 187);
            this.textBoxCircuit.Name = "textBoxCircuit";
            this.textBoxCircuit.Size = new System.Drawing.Size(100, 20);
            this.textBoxCircuit.TabIndex = 19;
            this.textBoxCircuit.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBoxLocation
            // 
            this.textBoxLocation.Location = new System.Drawing.Point(165, 161);
            this.textBoxLocation.Name = "textBoxLocation";
            this.textBoxLocation.Size = new System.Drawing.Size(100, 20);
            this.textBoxLocation.TabIndex = 16;
            this.textBoxLocation.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBoxInstallation
            // 
            this.textBoxInstallation.Location = new System.Drawing.Point(165, 135);
            this.textBoxInstallation.Name = "textBoxInstallation";
            this.textBoxInstallation.Size = new System.Drawing.Size(100, 20);
            this.textBoxInstallation.TabIndex = 13;
            this.textBoxInstallation.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // labelCircuit
            // 
            this.labelCircuit.AutoSize = true;
            this.labelCircuit.Location = new System.Drawing.Point(3, 190);
            this.labelCircuit.Name = "labelCircuit";
            this.labelCircuit.Size = new System.Drawing.Size(63, 13);
            this.labelCircuit.TabIndex = 18;
            this.labelCircuit.Text = "~TitleCircuit";
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(3, 164);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(75, 13);
            this.labelLocation.TabIndex = 15;
            this.labelLocation.Text = "~TitleLocation";
            // 
            // labelInstallation
            // 
            this.labelInstallation.AutoSize = true;
            this.labelInstallation.Location = new System.Drawing.Point(3, 138);
            this.labelInstallation.Name = "labelInstallation";
            this.labelInstallation.Size = new System.Drawing.Size(84, 13);
            this.labelInstallation.TabIndex = 12;
            this.labelInstallation.Text = "~TitleInstallation";
            // 
            // comboBoxConvention
            // 
            this.comboBoxConvention.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConvention.FormattingEnabled = true;
            this.comboBoxConvention.Location = new System.Drawing.Point(165, 104);
            this.comboBoxConvention.Name = "comboBoxConvention";
            this.comboBoxConvention.Size = new System.Drawing.Size(176, 21);
            this.comboBoxConvention.TabIndex = 10;
            this.comboBoxConvention.SelectedIndexChanged += new System.EventHandler(this.comboBoxConvention_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "~LabelDesignationConvention";
            // 
            // labelEntireIdentification
            // 
            this.labelEntireIdentification.AutoSize = true;
            this.labelEntireIdentification.Location = new System.Drawing.Point(3, 6);
            this.labelEntireIdentification.Name = "labelEntireIdentification";
            this.labelEntireIdentification.Size = new System.Drawing.Size(127, 13);
            this.labelEntireIdentification.TabIndex = 0;
            this.labelEntireIdentification.Text = "~LabelEntireIdentification";
            // 
            // textBoxEntireIdentification
            // 
            this.textBoxEntireIdentification.Location = new System.Drawing.Point(165, 3);
            this.textBoxEntireIdentification.Name = "textBoxEntireIdentification";
            this.textBoxEntireIdentification.ReadOnly = true;
            this.textBoxEntireIdentification.Size = new System.Drawing.Size(176, 20);
            this.textBoxEntireIdentification.TabIndex = 1;
            // 
            // labelDisplayedIdentification
            // 
            this.labelDisplayedIdentification.AutoSize = true;
            this.labelDisplayedIdentification.Location = new System.Drawing.Point(3, 81);
            this.labelDisplayedIdentification.Name = "labelDisplayedIdentification";
            this.labelDisplayedIdentification.Size = new System.Drawing.Size(146, 13);
            this.labelDisplayedIdentification.TabIndex = 7;
            this.labelDisplayedIdentification.Text = "~LabelDisplayedIdentification";
            // 
            // textBoxDisplayedIdentification
            // 
            this.textBoxDisplayedIdentification.Location = new System.Drawing.Point(165, 78);
            this.textBoxDisplayedIdentification.Name = "textBoxDisplayedIdentification";
            this.textBoxDisplayedIdentification.ReadOnly = true;
            this.textBoxDisplayedIdentification.Size = new System.Drawing.Size(176, 20);
            this.textBoxDisplayedIdentification.TabIndex = 8;
            // 
            // textBoxPrefix
            // 
            this.textBoxPrefix.Location = new System.Drawing.Point(165, 29);
            this.textBoxPrefix.Name = "textBoxPrefix";
            this.textBoxPrefix.Size = new System.Drawing.Size(50, 20);
            this.textBoxPrefix.TabIndex = 2;
            this.textBoxPrefix.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBoxPostfix
            // 
            this.textBoxPostfix.Location = new System.Drawing.Point(291, 29);
            this.textBoxPostfix.Name = "textBoxPostfix";
            this.textBoxPostfix.Size = new System.Drawing.Size(50, 20);
            this.textBoxPostfix.TabIndex = 4;
            this.textBoxPostfix.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // checkBoxInheritPrefixPostfix
            // 
            this.checkBoxInheritPrefixPostfix.AutoSize = true;
            this.checkBoxInheritPrefixPostfix.Location = new System.Drawing.Point(347, 31);
            this.checkBoxInheritPrefixPostfix.Name = "checkBoxInheritPrefixPostfix";
            this.checkBoxInheritPrefixPostfix.Size = new System.Drawing.Size(150, 17);
            this.checkBoxInheritPrefixPostfix.TabIndex = 5;
            this.checkBoxInheritPrefixPostfix.Text = "~OptionInheritPrefixPostfix";
            this.checkBoxInheritPrefixPostfix.UseVisualStyleBackColor = true;
            this.checkBoxInheritPrefixPostfix.CheckedChanged += new System.EventHandler(this.checkBoxInheritPrefixPostfix_CheckedChanged);
            // 
            // textBoxDesignationPreview
            // 
            this.textBoxDesignationPreview.Location = new System.Drawing.Point(221, 29);
            this.textBoxDesignationPreview.Name = "textBoxDesignationPreview";
            this.textBoxDesignationPreview.ReadOnly = true;
            this.textBoxDesignationPreview.Size = new System.Drawing.Size(64, 20);
            this.textBoxDesignationPreview.TabIndex = 3;
            // 
            // DetailedDesignationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxDesignationPreview);
            this.Controls.Add(this.checkBoxInheritPrefixPostfix);
            this.Controls.Add(this.textBoxPostfix);
            this.Controls.Add(this.textBoxPrefix);
            this.Controls.Add(this.textBoxDisplayedIdentification);
            this.Controls.Add(this.labelDisplayedIdentification);
            this.Controls.Add(this.textBoxEntireIdentification);
            this.Controls.Add(this.labelEntireIdentification);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonDesignationOptions);
            this.Controls.Add(this.comboBoxConvention);
            this.Controls.Add(this.checkBoxSuppressInherited);
            this.Controls.Add(this.checkBoxInheritCircuit);
            this.Controls.Add(this.checkBoxInheritLocation);
            this.Controls.Add(this.checkBoxInheritInstallation);
            this.Controls.Add(this.textBoxCircuit);
            this.Controls.Add(this.textBoxLocation);
            this.Controls.Add(this.textBoxInstallation);
            this.Controls.Add(this.labelCircuit);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.labelInstallation);
            this.Name = "DetailedDesignationControl";
            this.Size = new System.Drawing.Size(534, 213);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These controls are public, so outside code can set Checked or Text and thereby fire the
        /// same handlers.
        /// </summary>
        public System.Windows.Forms.CheckBox checkBoxSuppressInherited;
        public System.Windows.Forms.CheckBox checkBoxInheritCircuit;
        public System.Windows.Forms.CheckBox checkBoxInheritLocation;
        public System.Windows.Forms.CheckBox checkBoxInheritInstallation;
        public System.Windows.Forms.TextBox textBoxCircuit;
        public System.Windows.Forms.TextBox textBoxLocation;
        public System.Windows.Forms.TextBox textBoxInstallation;
        public System.Windows.Forms.Label labelCircuit;
        public System.Windows.Forms.Label labelLocation;
        public System.Windows.Forms.Label labelInstallation;
        private System.Windows.Forms.Button buttonDesignationOptions;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// A DropDownList, so the user can only pick among the items that Setup and
        /// AddIndeterminateItem added.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxConvention;
        private System.Windows.Forms.Label labelEntireIdentification;
        private System.Windows.Forms.TextBox textBoxEntireIdentification;
        private System.Windows.Forms.Label labelDisplayedIdentification;
        private System.Windows.Forms.TextBox textBoxDisplayedIdentification;
        public System.Windows.Forms.TextBox textBoxPrefix;
        public System.Windows.Forms.TextBox textBoxPostfix;
        public System.Windows.Forms.CheckBox checkBoxInheritPrefixPostfix;
        private System.Windows.Forms.TextBox textBoxDesignationPreview;
    }
}
