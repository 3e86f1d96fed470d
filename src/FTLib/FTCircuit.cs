using System.Collections.Generic;

namespace FTLib
{
    public class FTCircuit
    {
        /// <summary>
        /// A list of T, also built from a T[].
        /// </summary>
        public class _c15e_<T> : List<T>
        {
            public _c15e_()
            {
            }
            public _c15e_(T[] items) : base(items)
            {
            }
        }

        public _c15e_<FTComponent> Components = new _c15e_<FTComponent>();
        /// <summary>
        /// Installation, location and designation format come from the project.
        /// </summary>
        public bool _f2d34_ = false;
        public string installation;
        public string location;
        public string name;
        public DesignationFormat designation_format = new DesignationFormat();
        bool updateLocked = false;

        public FTComponent FindComponent(long id)
        {
            return Components.Find(c => c.ID == id);
        }

        public FTLine _ff3b_(long id)
        {
            return FindComponent(id) as FTLine;
        }

        public DesignationFormat _f2e7c_(FTProject prj)
        {
            return _f2d34_ ? prj.designation_format : designation_format;
        }

        public string _f2e83_(FTProject prj)
        {
            return _f2d34_ ? prj.installation : installation;
        }

        public string _f2e84_(FTProject prj)
        {
            return name;
        }

        public string _f2e85_(FTProject prj)
        {
            return _f2d34_ ? prj.location : location;
        }

        /// <summary>
        /// Takes the update lock and returns whether it was already held.
        /// </summary>
        public bool _f2ec8_(bool b)
        {
            bool wasLocked = updateLocked;
            updateLocked = true;
            return wasLocked;
        }

        public void _f2eca_()
        {
            updateLocked = false;
        }

        /// <summary>
        /// Fills the inherited names of each component whose detailed designation is in use: from
        /// the circuit, overridden by the parent component, overridden by the host component.
        /// </summary>
        public static void _f2dad_(_c15e_<FTComponent> components, FTCircuit circuit, FTProject project, out bool changed)
        {
            changed = false;
            foreach (FTComponent c in components)
            {
                FTComponent.DetailedDesignation d = c._f344d_;
                if (!d._f3939_) continue;
                string installation = circuit._f2e83_(project);
                string circuitName = circuit._f2e84_(project);
                string location = circuit._f2e85_(project);
                foreach (long id in new long[] { d._f14b7_, c._f9c8_ })
                {
                    if (id <= 0) continue;
                    FTCircuit owner = circuit;
                    FTComponent source = circuit.FindComponent(id);
                    if (source == null && project != null) source = project.FindComponent(id, out owner);
                    if (source == null) continue;
                    installation = source._f3458_(owner, project);
                    circuitName = source._f3459_(owner, project);
                    location = source._f345a_(owner, project);
                }
                if ((d._f3936_ && d._f126f_ != installation) || (d._f3937_ && d._f1270_ != location)
                    || (d._f3938_ && d._f1271_ != circuitName)) changed = true;
                if (d._f3936_) d._f126f_ = installation;
                if (d._f3937_) d._f1270_ = location;
                if (d._f3938_) d._f1271_ = circuitName;
            }
        }

        /// <summary>
        /// Resolves the inherited names, then computes and keeps each component's identification;
        /// changed becomes true when a kept identification changed.
        /// </summary>
        public static void _f318c_(_c15e_<FTComponent> components, FTCircuit circuit, FTProject project, ref bool changed)
        {
            bool namesChanged;
            _f2dad_(components, circuit, project, out namesChanged);
            foreach (FTComponent c in components)
            {
                bool identificationChanged;
                c.identification = c._f345b_(c._f344d_._f31da_, circuit, circuit, project, out identificationChanged);
                if (identificationChanged) changed = true;
            }
        }
    }
}
