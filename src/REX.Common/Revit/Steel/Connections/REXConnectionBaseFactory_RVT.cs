using System.Collections.Generic;
using System.Linq;

using Autodesk.REX.Framework;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using REX.Common.Geometry;
using REX.Common.Steel.Connections;

namespace REX.Common.Revit.Steel.Connections
{
    /// <summary>
    /// The factory of a steel connection in the BIM host. When the extension is created it reads the connection from
    /// the host's selection (SetConnectionFromSelection: a connection instance, or the members it joins) and sets the
    /// data's parameters from it (SetDataParameters); the module creates the connection's family and instance on Run
    /// (CreateConnection gives the family's type) and removes connections on Clear. The family of a connection is made
    /// in a family document of the structural connections' category with one type, and loaded into the document.
    /// </summary>
    public abstract class REXConnectionBaseFactory_RVT<TData, TRevitData, TConnection, TExtension> : REXConnectionBaseFactory<TData, TExtension>
        where TData : REXConnectionData<TData>
        where TRevitData : REXRevitData
        where TConnection : REXRvtSteelConnection<TData, TRevitData, TConnection, TExtension>
        where TExtension : ConnectionExtension<TData, TExtension>
    {
        /// <summary>The template the connections' families are made from.</summary>
        public const string FamilyTemplate = "Structural Connection.rft";

        protected REXConnectionBaseFactory_RVT(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>The connection the extension works on.</summary>
        public TConnection Connection { get; private set; }

        /// <summary>The databases of the document.</summary>
        public TRevitData RevitData { get; private set; }

        /// <summary>The geometry of the connection's members.</summary>
        public RexRevitConnectionAnalyzer ConnectionAnalyzer { get; private set; }

        /// <summary>The command data the BIM host gave the command that started the extension.</summary>
        public ExternalCommandData CommandData
        {
            get { return ThisExtension.Revit.CommandData(); }
        }

        public Document ActiveDocument
        {
            get { return ThisExtension.Revit.ActiveDocument; }
        }

        /// <summary>The ids of the elements the host had selected when the extension started.</summary>
        public List<ElementId> SelectedElements { get; private set; } = new List<ElementId>();

        /// <summary>True when the extension runs without its window (started through the connection API).</summary>
        public bool IsAPIContext()
        {
            return !ThisExtension.ExtensionContext.Control.UserInterface;
        }

        public abstract REXRvtSteelConnection<TData, TRevitData, TConnection, TExtension> CreateConnectionObject();

        public abstract REXRevitData CreateRevitDataObject();

        public abstract string GetGenerationDescription();

        public abstract string GetModuleDescription();

        /// <summary>Sets the data's parameters from the connection (defaults for a new one).</summary>
        public abstract void SetDataParameters();

        /// <summary>Reads the connection from the selection; a new one on selected members when CreateNewIfNotExist.</summary>
        public abstract void SetConnectionFromSelection(bool CreateNewIfNotExist);

        /// <summary>Additional functionality of the extension; null when none answers the query.</summary>
        public virtual object Query(string query, params object[] args)
        {
            return null;
        }

        /// <summary>
        /// Reads the connection of the host's selection. A selection no connection can be made of is reported as the
        /// extension's error (so it is not created), its text the exception's.
        /// </summary>
        public override void OnCreate()
        {
            ExternalCommandData commandData = CommandData;
            if (commandData != null && commandData.Application.ActiveUIDocument != null)
            {
                SelectedElements = commandData.Application.ActiveUIDocument.Selection.GetElementIds().ToList();
            }
            RevitData = (TRevitData)CreateRevitDataObject();
            Connection = (TConnection)CreateConnectionObject();
            ConnectionAnalyzer = new RexRevitConnectionAnalyzer();
            try
            {
                SetConnectionFromSelection(true);
                SetDataParameters();
            }
            catch (ConnectionGenerationException ex)
            {
                ThisExtension.System.SystemBase.Errors.AddError(GetModuleDescription(), ex.Message, null);
            }
        }

        /// <summary>
        /// The type of the connection's new family: the family (of the name, in the structural connections' category)
        /// is made with the type, loaded into the document and its databases read again. Null when the document has a
        /// family of that name.
        /// </summary>
        protected FamilySymbol CreateConnection(string familyName, string typeName, bool interactive)
        {
            Document doc = ActiveDocument;
            RevitData.Load();
            if (RevitData.Families.ContainsKey(familyName) || doc.Application == null)
            {
                return null;
            }
            Document familyDoc = doc.Application.NewFamilyDocument(FamilyTemplate);
            familyDoc.OwnerFamily.Name = familyName;
            familyDoc.OwnerFamily.FamilyCategory = doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructConnections);
            familyDoc.FamilyManager.NewType(typeName);
            Family family = familyDoc.LoadFamily(doc);
            RevitData.Load();
            return family.GetFamilySymbolIds().Select(id => doc.GetElement(id)).OfType<FamilySymbol>().FirstOrDefault(s => s.Name == typeName);
        }

        /// <summary>Shows the component's material on the instance (its parameter "&lt;name&gt; Material", where the
        /// family has one and the document the material).</summary>
        protected void SetMaterial(FamilyInstance fi, REXRvtConnectionComponent component)
        {
            if (fi == null || component == null)
            {
                return;
            }
            Material material = new FilteredElementCollector(fi.Document).OfClass(typeof(Material)).ToElements().OfType<Material>()
                .FirstOrDefault(m => m.Name == component.MaterialName);
            if (material == null)
            {
                return;
            }
            foreach (Parameter parameter in fi.Parameters)
            {
                if (parameter.Definition != null && parameter.Definition.Name == component.Name + " Material" && parameter.StorageType == StorageType.ElementId)
                {
                    parameter.Set(material.Id);
                }
            }
        }

        /// <summary>Converts a contour from the host's units to the base units.</summary>
        protected void Recalculate2Base(List<REXxyz> contour)
        {
            if (contour == null)
            {
                return;
            }
            foreach (REXxyz point in contour)
            {
                point.x = ThisExtension.Units.Base(point.x, EUnitType.UT_Length, REXInterfaceType.REX);
                point.y = ThisExtension.Units.Base(point.y, EUnitType.UT_Length, REXInterfaceType.REX);
                point.z = ThisExtension.Units.Base(point.z, EUnitType.UT_Length, REXInterfaceType.REX);
            }
        }
    }
}
