using System.Collections.Generic;

namespace FTLib
{
    /// <summary>
    /// Root of the data model: circuits in list order, plus project-level installation and location
    /// that a circuit can inherit.
    /// </summary>
    public class FTProject
    {
        public List<FTCircuit> circuits = new List<FTCircuit>();
        public string installation;
        public string location;
        public DesignationFormat designation_format = new DesignationFormat();

        /// <summary>
        /// Searches all circuits; owner is the circuit holding the component, or null.
        /// </summary>
        public FTComponent FindComponent(long id, out FTCircuit owner)
        {
            // Linear search in list order, so the first circuit holding the ID wins; on no match
            // both the result and owner are null.
            foreach (FTCircuit circuit in circuits)
            {
                FTComponent component = circuit.FindComponent(id);
                if (component != null)
                {
                    owner = circuit;
                    return component;
                }
            }
            owner = null;
            return null;
        }
    }
}
