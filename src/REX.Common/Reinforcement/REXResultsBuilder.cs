using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ResultsBuilder;
using REX.Reinforcement.ReinfAreas.CalculationPoints;

namespace REX.Common.Revit
{
    /// <summary>
    /// Access of the RC modules (beam, column) to the BIM host's results storage: whether it is
    /// there, the result packages of an element, the required areas of a beam in a package. The
    /// BIM host stand-in stores no result packages, so none is found and the modules read the areas
    /// kept on the element instead.
    /// </summary>
    public static class REXResultsBuilder
    {
        /// <summary>
        /// True when the host's results storage is loaded.
        /// </summary>
        public static bool IsResultsBuilderLoaded()
        {
            return Type.GetType("Autodesk.Revit.DB.ResultsBuilder.ResultsPackageBuilder, RevitAPI") != null;
        }

        /// <summary>
        /// The result packages holding results of the element; false when there is none.
        /// </summary>
        public static bool IsAnyResultForElement(Document document, ElementId elementId, out List<object> packages)
        {
            packages = new List<object>();
            return packages.Count > 0;
        }

        /// <summary>
        /// The required areas along the beam stored in the package.
        /// </summary>
        public static List<ReinfArea> GetBeamResult(ResultsPackage package, ElementId elementId)
        {
            return new List<ReinfArea>();
        }

        /// <summary>
        /// The names of the packages, in their order.
        /// </summary>
        public static List<string> GetPackageNames(List<object> packages)
        {
            List<string> names = new List<string>();
            foreach (object package in packages)
            {
                ResultsPackage resultsPackage = package as ResultsPackage;
                names.Add(resultsPackage != null ? resultsPackage.Name : "");
            }
            return names;
        }
    }
}
