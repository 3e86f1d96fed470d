/*
 * Each circuit holds its components and lines, and either its own installation, location and
 * designation format or the project's, depending on inherit_from_project. ResolveInheritedNames
 * writes the inherited installation, location and circuit name into each in-use detailed
 * designation. UpdateIdentifications runs that step first, so the identifications are built from
 * the resolved names, and then stores each result on its component.
 */
using System.Collections.Generic;

namespace FTLib
{
    public class FTCircuit
    {
        /// <summary>
        /// A list of T, also built from a T[].
        /// </summary>
        public class ComponentList<T> : List<T>
        {
            public ComponentList()
            {
            }
            public ComponentList(T[] items) : base(items)
            {
            }
        }

        /// <summary>
        /// Lines are kept here as well, so FindComponent returns the first object of any kind whose
        /// ID matches.
        /// </summary>
        public ComponentList<FTComponent> Components = new ComponentList<FTComponent>();
        /// <summary>
        /// Installation, location and designation format come from the project.
        /// </summary>
        public bool inherit_from_project = false;
        public string installation;
        public string location;
        public string name;
        public DesignationFormat designation_format = new DesignationFormat();
        bool updateLocked = false;

        public FTComponent FindComponent(long id)
        {
            return Components.Find(c => c.ID == id);
        }

        public FTLine FindLine(long id)
        {
            // Null either when no object has this id or when the one found is not an FTLine.
            return FindComponent(id) as FTLine;
        }

        public DesignationFormat GetDesignationFormat(FTProject prj)
        {
            // prj is read only when inheriting, so a null prj is allowed only when
            // inherit_from_project is false.
            return inherit_from_project ? prj.designation_format : designation_format;
        }

        public string GetInstallation(FTProject prj)
        {
            return inherit_from_project ? prj.installation : installation;
        }

        public string GetCircuitName(FTProject prj)
        {
            // The circuit name is never taken from the project, even when inheriting.
            return name;
        }

        public string GetLocation(FTProject prj)
        {
            return inherit_from_project ? prj.location : location;
        }

        /// <summary>
        /// Takes the update lock and returns whether it was already held.
        /// </summary>
        public bool LockUpdate(bool b)
        {
            // The lock is one flag rather than a count, so the first UnlockUpdate releases it even
            // if LockUpdate was called several times.
            bool wasLocked = updateLocked;
            updateLocked = true;
            return wasLocked;
        }

        public void UnlockUpdate()
        {
            updateLocked = false;
        }

        /// <summary>
        /// Fills the inherited names of each component whose detailed designation is in use: from
        /// the circuit, overridden by the parent component, overridden by the host component.
        /// </summary>
        public static void ResolveInheritedNames(ComponentList<FTComponent> components, FTCircuit circuit, FTProject project, out bool changed)
        {
            changed = false;
            foreach (FTComponent c in components)
            {
                FTComponent.DetailedDesignation d = c.detailed_designation;
                if (!d.in_use) continue;
                // The names start from the circuit's values for each component before the parent
                // or host may replace them.
                string installation = circuit.GetInstallation(project);
                string circuitName = circuit.GetCircuitName(project);
                string location = circuit.GetLocation(project);
                // The parent is applied first and the host second, so the host wins. For example,
                // a parent with location "A" and a host with location "B" leave "B".
                foreach (long id in new long[] { d.parent_id, c.host_component_id })
                {
                    // An id of 0 means none, because object ids start at 1.
                    if (id <= 0) continue;
                    FTCircuit owner = circuit;
                    FTComponent source = circuit.FindComponent(id);
                    // The project lookup sets owner to the circuit that holds the source, so the
                    // source falls back to its own circuit's names.
                    if (source == null && project != null) source = project.FindComponent(id, out owner);
                    if (source == null) continue;
                    installation = source.GetInstallation(owner, project);
                    circuitName = source.GetCircuitName(owner, project);
                    location = source.GetLocation(owner, project);
                }
                // The comparison runs before the assignments below, so it tests the values stored
                // before this call.
                if ((d.inherit_installation && d.installation != installation) || (d.inherit_location && d.location != location)
                    || (d.inherit_circuit && d.circuit != circuitName)) changed = true;
                if (d.inherit_installation) d.installation = installation;
                if (d.inherit_location) d.location = location;
                if (d.inherit_circuit) d.circuit = circuitName;
            }
        }

        /// <summary>
        /// Resolves the inherited names, then computes and keeps each component's identification;
        /// changed becomes true when a kept identification changed.
        /// </summary>
        public static void UpdateIdentifications(ComponentList<FTComponent> components, FTCircuit circuit, FTProject project, ref bool changed)
        {
            bool namesChanged;
            ResolveInheritedNames(components, circuit, project, out namesChanged);
            foreach (FTComponent c in components)
            {
                bool identificationChanged;
                c.identification = c.BuildIdentification(c.detailed_designation.suppress_inherited, circuit, circuit, project, out identificationChanged);
                // changed is only ever set to true here, so a caller's earlier true is never
                // cleared.
                if (identificationChanged) changed = true;
            }
        }
    }
}
