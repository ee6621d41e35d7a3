// Stand-in for the BIM host API: what the content generator module (024) asks the host: the disciplines the
// product offers (the stand-in plays the full product: structure and architecture) and the document's reinforcement
// settings (kept per document while it is open; rebar shapes define their hooks, the host's default), and whether the
// document can be changed (a transaction is open in it).
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        public bool IsStructureEnabled
        {
            get { return true; }
        }

        public bool IsArchitectureEnabled
        {
            get { return true; }
        }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public class ReinforcementSettings
    {
        private static readonly ConditionalWeakTable<Autodesk.Revit.DB.Document, ReinforcementSettings> Settings =
            new ConditionalWeakTable<Autodesk.Revit.DB.Document, ReinforcementSettings>();

        private ReinforcementSettings()
        {
        }

        /// <summary>Whether a rebar shape holds its hooks (its shape's hooks are part of the shape's definition).</summary>
        public bool RebarShapeDefinesHooks { get; set; } = true;

        public static ReinforcementSettings GetReinforcementSettings(Autodesk.Revit.DB.Document document)
        {
            return Settings.GetValue(document, d => new ReinforcementSettings());
        }
    }
}

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        /// <summary>Whether the document can be changed now: a transaction is open in it.</summary>
        public bool IsModifiable
        {
            get { return OpenTransactions.Count > 0; }
        }
    }
}
