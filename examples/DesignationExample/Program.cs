/*
 * Builds a small in-memory project with one circuit and two electrically designated components,
 * then shows the designation controls on one form against that data. The detailed designation
 * control edits the child component's designation and writes what it derives into the form's own
 * text boxes and preview label. The format control shows the format that applies to the circuit,
 * and the nomenclature grid reads the whole project. All data is set up before Application.Run,
 * which blocks until the form is closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DsgnCtrl;
using FTLib;

namespace DesignationExample
{
    /// <summary>
    /// Does a host program's part: builds a small project and shows the designation controls on it.
    /// </summary>
    static class Program
    {
        static FTComponent AddComponent(FTCircuit circuit, string text, params string[] attributes)
        {
            // The designation is marked in use under the electric system, and each attribute gets
            // only a name; the component joins the circuit before it is returned, so callers can
            // still change it afterwards.
            FTComponent component = new FTComponent(FTObject.ObjectType.Component);
            component.detailed_designation.in_use = true;
            component.detailed_designation.designating_system = FTComponent.DesignatingSystem.Electric;
            component.detailed_designation.designation_text = text;
            foreach (string name in attributes)
                component.attributes.Add(new FTComponent.ComponentAttribute { name = name });
            circuit.Components.Add(component);
            return component;
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            FTProject project = new FTProject();
            FTCircuit circuit = new FTCircuit { installation = "A1", location = "H2", name = "S1", designation_format = new DesignationFormat() };
            project.circuits.Add(circuit);
            FTComponent parent = AddComponent(circuit, "Q1", "Hersteller", "Druck");
            // Q1 stops inheriting its location and carries H7 in place of the circuit's H2.
            parent.detailed_designation.inherit_location = false;
            parent.detailed_designation.location = "H7";
            FTComponent child = AddComponent(circuit, "K3", "Druck", "Nennweite");
            // Links K3 to Q1 by ID, so the two components differ in where their location comes
            // from.
            child.detailed_designation.parent_id = parent.ID;

            Form form = new Form { Text = "Designation example", ClientSize = new Size(1260, 560) };
            TextBox designation = new TextBox { Location = new Point(130, 10), Width = 150 };
            // Read-only because the control, not the user, fills it with the full identification.
            TextBox fullId = new TextBox { Location = new Point(400, 10), Width = 150, ReadOnly = true };
            Label preview = new Label { Location = new Point(570, 13), AutoSize = true };
            form.Controls.Add(new Label { Text = "Designation", Location = new Point(10, 13), AutoSize = true });
            form.Controls.Add(new Label { Text = "Full id", Location = new Point(330, 13), AutoSize = true });
            form.Controls.AddRange(new Control[] { designation, fullId, preview });

            DetailedDesignationControl detailed = new DetailedDesignationControl { Location = new Point(10, 45) };
            form.Controls.Add(detailed);
            // The child's designation is edited in place, and the preview callback and both text
            // boxes receive what the control derives from it.
            detailed.Setup(child.detailed_designation, child.detailed_designation.designation_text, child.ID, circuit, project,
                id => preview.Text = "Preview: " + id, fullId, designation, new FTDomainTools._c312_(),
                null, null, false);

            FormatDesignationUserControl format = new FormatDesignationUserControl { Location = new Point(10, 270) };
            // The format is resolved through the project rather than read from the circuit's own
            // field.
            format.SetDesignationFormat(circuit.GetDesignationFormat(project), false);
            form.Controls.Add(format);

            form.Controls.Add(new UserControlNomenklatur(project) { Location = new Point(680, 45) });
            Application.Run(form);
        }
    }
}
