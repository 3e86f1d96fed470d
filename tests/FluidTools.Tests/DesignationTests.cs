/*
 * Tests for the designation control, the format editor and the designation helpers, working on
 * freshly built projects and circuits. Each control test wires the control through Setup, then
 * drives its public check boxes, IDs and combo boxes and reads the resulting full identification.
 * The helper tests check filling, parsing and validating formats and translating tilde keys.
 */
using System.Windows.Forms;
using DsgnCtrl;
using FTLib;
using Xunit;
using Sys = FTLib.FTComponent.DesignatingSystem;

namespace FluidTools.Tests
{
	public class DesignationTests
	{
		static T Find<T>(Control owner, string name) where T : Control
		{
			// Searches nested controls too and throws if the name is missing, which makes the test
			// fail.
			return (T)owner.Controls.Find(name, true)[0];
		}

		static FTCircuit NewCircuit(FTProject prj)
		{
			// Installation "1" and location "2" feed the "=1+2-..." identifications expected
			// below.
			FTCircuit circ = new FTCircuit { installation = "1", location = "2", name = "3" };
			prj.circuits.Add(circ);
			return circ;
		}

		static FTComponent NewComponent(FTCircuit circ, Sys system, bool inUse, string text)
		{
			FTComponent c = new FTComponent(FTObject.ObjectType.Component);
			c.detailed_designation.designating_system = system;
			c.detailed_designation.in_use = inUse;
			c.detailed_designation.designation_text = text;
			circ.Components.Add(c);
			return c;
		}

		[Fact]
		public void ControlShowsInheritedIdentificationSuppressedAndFromParent()
		{
			FTProject prj = new FTProject();
			FTCircuit circ = NewCircuit(prj);
			FTComponent parent = NewComponent(circ, Sys.Electric, true, "A1");
			parent.detailed_designation.inherit_installation = false;
			parent.detailed_designation.installation = "9";
			FTComponent comp = NewComponent(circ, Sys.Electric, true, "K3");
			string preview = null;
			TextBox fullId = new TextBox(), text = new TextBox();
			DetailedDesignationControl ctl = new DetailedDesignationControl();
			ctl.Setup(comp.detailed_designation, "K3", comp.ID, circ, prj, s => preview = s, fullId, text,
				new FTDomainTools._c312_(), null, null, false);

			Assert.Equal("Electric", Find<ComboBox>(ctl, "comboBoxConvention").Text);
			// Installation and location come from the circuit, giving "=1+2-K3" in the callback
			// and in both text boxes.
			Assert.Equal("=1+2-K3", preview);
			Assert.Equal("=1+2-K3", fullId.Text);
			Assert.Equal("=1+2-K3", Find<TextBox>(ctl, "textBoxEntireIdentification").Text);

			ctl.checkBoxSuppressInherited.Checked = true;
			// Suppressing inherited parts shortens only the full-id box; the preview keeps the
			// whole identification.
			Assert.Equal("-K3", fullId.Text);
			Assert.Equal("=1+2-K3", preview);

			ctl.checkBoxSuppressInherited.Checked = false;
			ctl.ParentComponentId = parent.ID;
			// The parent's own installation "9" replaces the circuit's "1" in the display.
			Assert.Equal("9", ctl.textBoxInstallation.Text);
			Assert.Equal("=9+2-K3", preview);
			// Only the display shows the parent's value; the component's stored installation stays
			// null.
			Assert.Null(comp.detailed_designation.installation);
		}

		[Fact]
		public void HostWinsOverParentAndFixedTextLocksInheritance()
		{
			FTProject prj = new FTProject { installation = "P", location = "Q" };
			FTCircuit circ = NewCircuit(prj);
			// The circuit inherits from the project, so the first identification uses P and Q.
			circ.inherit_from_project = true;
			FTComponent parent = NewComponent(circ, Sys.Electric, true, "A1");
			parent.detailed_designation.inherit_installation = false;
			parent.detailed_designation.installation = "9";
			FTCircuit other = new FTCircuit { installation = "7", location = "8", name = "C2" };
			prj.circuits.Add(other);
			FTComponent host = NewComponent(other, Sys.None, false, "H1");
			FTComponent comp = NewComponent(circ, Sys.Electric, true, "K3");
			TextBox fullId = new TextBox(), text = new TextBox();
			DetailedDesignationControl ctl = new DetailedDesignationControl();
			ctl.Setup(comp.detailed_designation, "K3", comp.ID, circ, prj, null, fullId, text, null, null, null, false);
			Assert.Equal("=P+Q-K3", fullId.Text);
			ctl.ParentComponentId = parent.ID;
			Assert.Equal("=9+Q-K3", fullId.Text);
			ctl.HostComponentId = host.ID;
			// A host in another circuit wins over the parent: its circuit's 7, 8 and name C2 are
			// shown.
			Assert.Equal("=7+8-K3", fullId.Text);
			Assert.Equal("C2", ctl.textBoxCircuit.Text);

			// A fixed inheritance text replaces the check box captions and disables the
			// inheritance and convention choices; null restores caption and enabled state.
			ctl.FixedInheritanceText = "Fixed";
			Assert.Equal("Fixed", ctl.checkBoxInheritCircuit.Text);
			Assert.False(ctl.checkBoxInheritLocation.Enabled);
			Assert.False(Find<ComboBox>(ctl, "comboBoxConvention").Enabled);
			ctl.FixedInheritanceText = null;
			Assert.Equal("Inherit from project", ctl.checkBoxInheritInstallation.Text);
			Assert.True(ctl.checkBoxInheritInstallation.Enabled);

			ctl.Indeterminate = true;
			Assert.True(ctl.Indeterminate);
			// The indeterminate state reports no designating system.
			Assert.Equal(Sys.None, ctl.DesignatingSystem);
		}

		[Fact]
		public void SwitchingFromFreeParsesTextAndBackKeepsFullIdentifier()
		{
			FTProject prj = new FTProject();
			FTCircuit circ = NewCircuit(prj);
			FTComponent comp = NewComponent(circ, Sys.None, false, null);
			Sys reported = Sys.None;
			TextBox fullId = new TextBox(), text = new TextBox();
			DetailedDesignationControl ctl = new DetailedDesignationControl();
			ctl.Setup(comp.detailed_designation, "=5+2-K3", comp.ID, circ, prj, null, fullId, text,
				null, null, s => reported = s, false);
			// In free input the text is shown as typed.
			Assert.Equal("=5+2-K3", fullId.Text);

			ctl.DesignatingSystem = Sys.Electric;
			Assert.Equal(Sys.Electric, reported);
			// Switching to electric parses "=5+2-K3": installation 5 differs from the circuit's 1
			// and is kept as its own, location 2 matches and is inherited, and the circuit box
			// shows the circuit name 3.
			Assert.False(ctl.checkBoxInheritInstallation.Checked);
			Assert.True(ctl.checkBoxInheritLocation.Checked);
			Assert.Equal("5", ctl.textBoxInstallation.Text);
			Assert.Equal("2", ctl.textBoxLocation.Text);
			Assert.Equal("3", ctl.textBoxCircuit.Text);
			Assert.Equal("K3", text.Text);

			text.Text = "K4";
			Assert.Equal("=5+2-K4", fullId.Text);
			ctl.DesignatingSystem = Sys.None;
			Assert.Equal(Sys.None, reported);
			// Going back to free input puts the full identification into the text box, not the
			// short text.
			Assert.Equal("=5+2-K4", text.Text);

			DetailedDesignationControl noText = new DetailedDesignationControl();
			noText.Setup(comp.detailed_designation, "K3", comp.ID, circ, prj, null, fullId, null, null, null, s => reported = s, false);
			ComboBox convention = Find<ComboBox>(noText, "comboBoxConvention");
			// Without a designation text box, selecting index 0 of the convention combo still
			// reports None.
			convention.SelectedIndex = 2;
			convention.SelectedIndex = 0;
			Assert.Equal(Sys.None, reported);
		}

		[Fact]
		public void LinePreviewKeepsIdentificationAndRestoresLine()
		{
			FTProject prj = new FTProject();
			FTCircuit circ = NewCircuit(prj);
			FTLine line = new FTLine();
			line.detailed_designation.designation_text = "L1";
			circ.Components.Add(line);
			FTComponent.DetailedDesignation dsg = line.detailed_designation.Clone();
			dsg.designating_system = Sys.Electric;
			TextBox fullId = new TextBox(), text = new TextBox();
			DetailedDesignationControl ctl = new DetailedDesignationControl { PreviewLineDesignation = true };
			// The line is passed last so the control can preview its identification; it edits a
			// clone, not the line's own designation.
			ctl.Setup(dsg, "L1", line.ID, circ, prj, null, fullId, text, null, null, null, false, line);

			Assert.Equal("=1+2-L1", fullId.Text);
			Assert.Equal("=1+2-L1", line.GetIdentification());
			// After setup the line still has its own designation, not in use and with no system,
			// while GetIdentification returns "=1+2-L1".
			Assert.False(line.detailed_designation.in_use);
			Assert.Equal(Sys.None, line.detailed_designation.designating_system);
		}

		[Fact]
		public void FormatControlShowsExampleReadsBackResetsAndValidates()
		{
			using (Form form = new Form())
			{
				FormatDesignationUserControl f = new FormatDesignationUserControl { ResetButtonVisible = true };
				form.Controls.Add(f);
				// The form is shown so the controls exist on screen before tabs and text boxes are
				// used.
				form.Show();
				f.SetDesignationFormat(new DesignationFormat(), false);
				Find<TabControl>(f, "tabControl").SelectedIndex = 1;
				TextBox example = Find<TextBox>(f, "textBoxExample");
				Assert.Equal("=1+2-K3", example.Text);
				Assert.Equal(FTConst.DefaultFluidicFormat, f.GetFluidicFormat());
				Assert.Equal(FTConst.DefaultElectricFormat, f.GetElectricFormat());
				Assert.Equal(FTConst.DefaultUserDefinedFormat, f.GetUserDefinedFormat());
				Assert.True(f.IsValid);

				Find<TextBox>(f, "elecPre1").Text = "=[";
				Find<TextBox>(f, "fluidPre1").Text = "x";
				// A bracket inside an electric prefix makes the whole set invalid.
				Assert.False(f.IsValid);
				Find<Button>(f, "buttonReset").PerformClick();
				Assert.Equal(FTConst.DefaultElectricFormat, f.GetElectricFormat());
				// Reset restores the electric format but keeps the typed fluidic prefix "x".
				Assert.Equal("[x%IN%-][%CT%][%CM%]", f.GetFluidicFormat());
				Assert.Equal("=1+2-K3", example.Text);
				Assert.True(f.IsValid);

				Find<ComboBox>(f, "elecCombo2").SelectedIndex = 1;
				// Selecting index 1 in the second electric combo repeats %IN%, and a repeated
				// placeholder is invalid.
				Assert.Equal("[=%IN%][+%IN%][-%CM%]", f.GetElectricFormat());
				Assert.False(f.IsValid);
			}
		}

		[Theory]
		[InlineData("\0", "\0", "2", "=1+2-K3")]
		[InlineData("#", ".", "2", "=1+2#K3.")]
		[InlineData("\0", "\0", "", "=1-K3")]
		[InlineData("\0", "\0", null, "=1-K3")]
		public void FillsFormatParts(string prefix, string postfix, string location, string expected)
		{
			// The "[/%XX%]" part with an unknown placeholder adds nothing in every case; a "#"
			// prefix and "." postfix turn "-K3" into "#K3.", and an empty or null location drops
			// the "+" part.
			Assert.Equal(expected, FTComponent.DetailedDesignation.FillFormat(FTConst.DefaultElectricFormat + "[/%XX%]",
				"1", location, null, null, prefix, "K3", postfix, "3", null, "6", "7"));
		}

		[Theory]
		[InlineData(Sys.Electric, "=5+2-K3", "5|2|K3")]
		[InlineData(Sys.Electric, "-K3", "1||K3")]
		[InlineData(Sys.Electric, "K3", null)]
		[InlineData(Sys.Fluidics, "K35", "1||K35")]
		[InlineData(Sys.None, "=5+2-K3", null)]
		[InlineData(Sys.UserDefined, "=5+2", "5|2|T")]
		public void ParsesTextByFormatInForce(Sys system, string text, string expected)
		{
			FTProject prj = new FTProject();
			FTCircuit circ = NewCircuit(prj);
			FTComponent.DetailedDesignation template = new FTComponent.DetailedDesignation
			{
				designating_system = system, installation = "1", designation_text = "T"
			};
			// "-K3" keeps the template's installation 1 and leaves location empty; "K3" does not
			// match the electric format and gives null, as does any free text; a user-defined text
			// without a component part keeps the template text "T".
			FTComponent.DetailedDesignation d = FTComponent.DetailedDesignation.Parse(text, prj, circ, template, false);
			Assert.Equal(expected, d == null ? null : d.installation + "|" + d.location + "|" + d.designation_text);
			// Parsing never writes into the template.
			Assert.Null(template.location);
		}

		[Theory]
		[InlineData(null, false)]
		[InlineData("", false)]
		[InlineData("[=%IN%]x", false)]
		[InlineData("[=[%IN%]", false)]
		[InlineData("[=IN]", false)]
		[InlineData("[%XX%]", false)]
		[InlineData("[%IN%][+%IN%]", false)]
		[InlineData(FTConst.DefaultElectricFormat, true)]
		[InlineData("[%IN%-][%CT%][%CM%][.%CN%]", true)]
		public void ValidatesFormat(string format, bool valid)
		{
			// Invalid: null or empty, text outside brackets, nested brackets, a part without a
			// placeholder, an unknown placeholder and a repeated one.
			Assert.Equal(valid, DesignationFormat.IsValidFormat(format));
		}

		[Theory]
		[InlineData("~OptionInheritFromProject", "Inherit from project")]
		[InlineData("~Missing", "~Missing")]
		[InlineData("Druck", "Druck")]
		public void TranslatesTildeKeys(string text, string expected)
		{
			// Known tilde keys are translated; an unknown key and plain text come back unchanged.
			Assert.Equal(expected, SharedResources.TransProg(text));
		}
	}
}
