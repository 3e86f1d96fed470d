/*
 * Checks the nomenclature grid built from a project: its default rows, the aspect choices gathered
 * from component attributes, and keeping a typed aspect.
 */
using System.Linq;
using System.Windows.Forms;
using DsgnCtrl;
using FTLib;
using Xunit;

namespace FluidTools.Tests
{
	public class NomenclatureTests
	{
		static FTComponent WithAttributes(params string[] names)
		{
			FTComponent c = new FTComponent(FTObject.ObjectType.Component);
			c.attributes.AddRange(names.Select(n => new FTComponent.ComponentAttribute { name = n }));
			return c;
		}

		[Fact]
		public void GridShowsDefaultRowsAttributesAndKeepsTypedAspect()
		{
			FTProject prj = new FTProject();
			FTCircuit circ = new FTCircuit();
			circ.Components.Add(WithAttributes("Druck", "Hersteller"));
			circ.Components.Add(WithAttributes("Druck"));
			prj.circuits.Add(circ);

			using (Form form = new Form())
			{
				UserControlNomenklatur ctl = new UserControlNomenklatur(prj);
				form.Controls.Add(ctl);
				// Shown so the grid builds its rows and can start editing.
				form.Show();
				DataGridView grid = (DataGridView)ctl.Controls.Find("dataGridView1", true)[0];

				// Columns 0, 1, 3 and 5 of the first three default rows are compared.
				Assert.Equal(new object[] { "=", "Komponente", "1,2,3,...", false },
					new[] { 0, 1, 3, 5 }.Select(i => grid.Rows[0].Cells[i].Value));
				Assert.Equal(new object[] { "+", "Ort", "Konstant", false },
					new[] { 0, 1, 3, 5 }.Select(i => grid.Rows[1].Cells[i].Value));
				Assert.Equal(new object[] { ":", "Blattnummer", "Automatisch", true },
					new[] { 0, 1, 3, 5 }.Select(i => grid.Rows[2].Cells[i].Value));
				DataGridViewComboBoxCell aspect = (DataGridViewComboBoxCell)grid.Rows[1].Cells[1];
				// An empty entry and the fixed aspects come first, then the attribute names, each
				// only once although "Druck" appears on both components.
				Assert.Equal(new object[] { "", "Komponente", "Anlage", "Schaltkreis", "Ort", "Blattnummer", "Druck", "Hersteller" },
					aspect.Items.Cast<object>());

				grid.CurrentCell = aspect;
				grid.BeginEdit(false);
				ComboBox box = (ComboBox)grid.EditingControl;
				box.SelectedIndex = 0;
				// The editing combo box is a drop-down, so text that is not in the list can be
				// typed.
				Assert.Equal(ComboBoxStyle.DropDown, box.DropDownStyle);
				box.Text = "Druckstufe";
				// Moving the current cell ends the edit and commits the typed text.
				grid.CurrentCell = grid.Rows[0].Cells[0];

				Assert.Equal("Druckstufe", aspect.Value);
				// The typed aspect becomes the value and item 0 of the list.
				Assert.Equal("Druckstufe", aspect.Items[0]);
			}
		}
	}
}
