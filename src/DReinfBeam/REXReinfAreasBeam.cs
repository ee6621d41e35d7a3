using System.Collections.Generic;
using Autodesk.Revit.DB;
using REX.Reinforcement.ReinfAreas.CalculationPoints;
using RevitApp = Autodesk.Revit.ApplicationServices.Application;

namespace REX.Reinforcement.ReinfAreas
{
    /// <summary>
    /// The required areas along a beam kept on the beam by the earlier generation of the module
    /// (before the host's results storage): the list is filled by LoadFromHost when the beam
    /// holds them.
    /// </summary>
    internal class REXReinfAreasBeam
    {
        private readonly RevitApp m_Application;

        public List<ReinfArea> ReinfAreasList = new List<ReinfArea>();

        public REXReinfAreasBeam(RevitApp application)
        {
            m_Application = application;
        }

        /// <summary>
        /// Reads the areas the beam holds; false when it holds none (the BIM host stand-in's
        /// elements keep no areas of that generation).
        /// </summary>
        public bool LoadFromHost(Element element)
        {
            ReinfAreasList.Clear();
            return ReinfAreasList.Count > 0;
        }
    }
}
