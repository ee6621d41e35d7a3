// Stands in for the BIM host's results storage (Autodesk.Revit.DB.ResultsBuilder): a package of analysis results
// stored with the document, known by its id and name.
using System;

namespace Autodesk.Revit.DB.ResultsBuilder
{
    public class ResultsPackage
    {
        public ResultsPackage(Guid guid, string name)
        {
            GUID = guid;
            Name = name ?? "";
        }

        public Guid GUID { get; private set; }

        public string Name { get; private set; }
    }
}
