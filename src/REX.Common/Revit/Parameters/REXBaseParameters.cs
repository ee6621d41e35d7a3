/*
 * Connects the REX parameter control to a Revit document. It points Revit at a REX
 * shared-parameter file, maps parameter names to GUIDs, and binds or unbinds those parameters on
 * categories. It also reads and writes their string values, finds extension ids on selected
 * elements and their rebar or opening hosts, and keeps a map of generated element ids to UniqueIds
 * in a project-information parameter. Setup or Exists must run first, because they set RevitApp,
 * and ActiveDocument creates appUI, which the selection methods use directly. Many methods call
 * UseParameters(true) and then UseParameters(false), leaving the second set active, and file and
 * group names follow that choice.
 */
using REX.Common.Parameters;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.REX.Framework;

namespace REX.Common.Revit.Parameters
{
    /// <summary>
    /// Specializes the generic parameters control for Revit, with Application as the application
    /// type and Element as the item type; the overrides below supply element access, selection
    /// queries and parameter storage.
    /// </summary>
    public class REXBaseParameters : REXParametersControl2<Application, Element>
    {
        #region Variables

        /// <summary>
        /// Created lazily in Valid from RevitApp and then reused; methods that read the selection
        /// through it directly rely on Valid or ActiveDocument having run earlier, which Setup
        /// does.
        /// </summary>
        private UIApplication appUI;

        /// <summary>
        /// Assigned only by the five-argument Setup; while it is null, Valid returns false and
        /// ActiveDocument returns null.
        /// </summary>
        protected Application RevitApp = null;

        /// <summary>
        /// Backing store for REXParametersFile; the constructor sets it to an empty string and
        /// nothing else in this class reads it.
        /// </summary>
        private string REXParametersFileVal;
        /// <summary>
        /// Revit's shared-parameter file path captured at the start of Setup;
        /// RestoreRevitParametersFile writes it back and nulls it, so a second restore call changes
        /// nothing.
        /// </summary>
        private string OldParametersFileVal;

        /// <summary>
        /// File names come from GetParamsFileName: a version name V gives "REXParams.V.txt", and an
        /// empty or null name gives "REXParams.txt"; GetREXParamsPath picks one of them depending
        /// on which parameter set is active.
        /// </summary>
        private string FileREXParamsCompatible;
        private string FileREXParams;
        /// <summary>
        /// Category list used by GetElements; it is created on first use and filled by
        /// QueryCategories handlers. It is separate from the ListCategory argument of Setup, which
        /// shadows it there.
        /// </summary>
        private List<BuiltInCategory> ListCategory = null;

        #endregion Variables

        #region Construction

        public REXBaseParameters()
            : base()
        {
            // Both file names are fixed at construction, so the paths used later depend only on
            // the version constants and the active parameter set.
            FileREXParamsCompatible = GetParamsFileName(REXConst.ENG_DedicatedCompatibileVersionName);
            FileREXParams = GetParamsFileName(REXConst.ENG_DedicatedVersionName);
            REXParametersFileVal = "";
        }

        #endregion Construction

        #region Override\Interfaz implementation

        /// <summary>
        /// Runs Setup in check mode, which only reports whether the project information already
        /// carries the ID parameter and binds nothing; the definition files are still read and the
        /// shared-parameter path restored.
        /// </summary>
        public override bool Exists(Application RevitApp)
        {
            return Setup(RevitApp, null, null, true);
        }

        /// <summary>
        /// A null category list makes Setup bind to every category that allows bound parameters.
        /// </summary>
        public override bool Setup(Application RevitApp, DelegateGetExtensionName GetExtensionName)
        {
            return Setup(RevitApp, GetExtensionName, null, false);
        }

        /// <summary>
        /// Walks the chain application → UI application → active UI document → document, and
        /// returns false at the first missing link.
        /// </summary>
        public override bool Valid()
        {
            if (RevitApp == null)
                return false;

            // The UIApplication is built once and kept in the field; later calls reuse it without
            // rebuilding it.
            if (appUI == null)
                appUI = new UIApplication(RevitApp);
            if (appUI == null)
                return false;

            if (appUI.ActiveUIDocument == null)
                return false;

            if (appUI.ActiveUIDocument.Document == null)
                return false;

            return true;
        }

        /// <summary>
        /// Calls Valid on every access, so it returns null instead of throwing when no document is
        /// open; most callers below test for that null.
        /// </summary>
        public Autodesk.Revit.DB.Document ActiveDocument
        {
            get
            {
                if (Valid())
                    return appUI.ActiveUIDocument.Document;
                return null;
            }
        }

        /// <summary>
        /// The result depends only on whether the NAME parameter is present, whatever ParameterType
        /// is requested.
        /// </summary>
        public override bool ValidParameter(Element Element, REXParameter.ParameterType ParameterType)
        {
            if (GetElementParameter(Element, REXParameter.ParameterType.NAME) == null)
                return false;
            return true;
        }

        /// <summary>
        /// With no valid document, ActiveDocument is null and this member access throws.
        /// </summary>
        public override Element GetProjectElement()
        {
            return ActiveDocument.ProjectInformation;
        }

        /// <summary>
        /// Takes the long value produced by GetElementId, so the two methods round-trip an element
        /// through its numeric id.
        /// </summary>
        public override Element GetElement(long Id)
        {
            ElementId SelectedElementId = new ElementId(Id);
            return ActiveDocument.GetElement(SelectedElementId);
        }

        public override long GetElementId(Element Element)
        {
            return Element.Id.Value;
        }

        /// <summary>
        /// Defaults to host-aware counting.
        /// </summary>
        public override bool Multiselection()
        {
            return Multiselection(true);
        }

        /// <summary>
        /// With HostsOnly, each selected element is mapped to its host (GetHostElement) or to
        /// itself, and the method returns true as soon as two different ids appear. Example: two
        /// rebars hosted by the same wall both map to that wall, giving false; a rebar in that wall
        /// plus a separate beam gives true. Without HostsOnly it is a plain count of selected ids
        /// above one.
        /// </summary>
        public override bool Multiselection(bool HostsOnly)
        {
            if (HostsOnly == true)
            {
                Element HostElement = null;
                foreach (ElementId SelectedElementId in appUI.ActiveUIDocument.Selection.GetElementIds())
                {
                    Element SelectedElement = appUI.ActiveUIDocument.Document.GetElement(SelectedElementId);
                    if (SelectedElement != null)
                    {
                        Element RecognizedHostElement = GetHostElement(SelectedElement);
                        if (RecognizedHostElement == null)
                            RecognizedHostElement = SelectedElement;
                        // The first element found becomes the reference, and every later element
                        // is compared against it by id value.
                        if (RecognizedHostElement != null && HostElement == null)
                            HostElement = RecognizedHostElement;
                        else if (RecognizedHostElement != null && HostElement != null)
                        {
                            if (RecognizedHostElement.Id.Value != HostElement.Id.Value)
                                return true;
                        }
                    }
                }
                return false;
            }
            return (appUI.ActiveUIDocument.Selection.GetElementIds().Count > 1);
        }

        /// <summary>
        /// True only when the selection holds no ids.
        /// </summary>
        public override bool NoSelection()
        {
            return (appUI.ActiveUIDocument.Selection.GetElementIds().Count == 0);
        }

        /// <summary>
        /// Starting with a null host means the whole selection is scanned.
        /// </summary>
        public override string GetExtensionIdFromSelection()
        {
            Element HostElement = null;
            return GetExtensionIdFromSelection(ref HostElement);
        }

        /// <summary>
        /// HostElementRet is both input and output: a host supplied by the caller is tried first,
        /// and on success it is overwritten with the element that actually carried the id.
        /// Otherwise the selection is scanned in order and the first non-empty id wins. The result
        /// can be "" or null when nothing is found, so callers should test both, as this method
        /// does.
        /// </summary>
        public override string GetExtensionIdFromSelection(ref Element HostElementRet)
        {
            string ExtensionId = "";
            if (HostElementRet != null)
            {
                ExtensionId = GetExtensionIdFromElement(HostElementRet, ref HostElementRet);
                if ((ExtensionId != "") && (ExtensionId != null))
                    return ExtensionId;
            }

            foreach (ElementId SelectedElementId in appUI.ActiveUIDocument.Selection.GetElementIds())
            {
                Element SelectedElement = appUI.ActiveUIDocument.Document.GetElement(SelectedElementId);
                if (SelectedElement != null)
                {
                    // Each selected element gets host recognition inside
                    // GetExtensionIdFromElement, so selecting a rebar reports its host's
                    // extension.
                    ExtensionId = GetExtensionIdFromElement(SelectedElement, ref HostElementRet);
                    if ((ExtensionId != "") && (ExtensionId != null))
                        return ExtensionId;
                }
            }
            return ExtensionId;
        }

        public override string GetExtensionIdFromElement(Element Element, ref Element HostElementRet)
        {
            return GetExtensionIdFromElement(Element, ref HostElementRet, true);
        }

        /// <summary>
        /// Runs two passes, UseParameters(true) and then UseParameters(false), so both parameter
        /// sets are tried. The EXTENSION value is read only when State reports Own, Typical or
        /// Updated. Whichever set the last pass selected stays active after the method returns,
        /// which affects every later call that depends on the active set.
        /// </summary>
        public override string GetExtensionIdFromElement(Element Element, ref Element HostElementRet, bool RecognizeHost)
        {
            string ExtensionId = "";
            Element HostElement = null;
            if (RecognizeHost == true)
                HostElement = GetHostElement(Element);
            // Without a recognized host the element itself is examined, so a wall is read directly
            // while a rebar is read through its wall.
            if (HostElement == null)
                HostElement = Element;
            if (HostElement == null)
                return ExtensionId;

            for (byte i = 0; i < 2; i++)
            {
                UseParameters(i==0);
                REXParameter.ParameterState State = (base.State(HostElement, true));
                if ((State == REXParameter.ParameterState.Own) 
                    || (State == REXParameter.ParameterState.Typical) 
                    || (State == REXParameter.ParameterState.Updated))
                {
                    ExtensionId = GetValue(HostElement, REXParameter.ParameterType.EXTENSION);
                    if ((ExtensionId != "") && (ExtensionId != null))
                    {
                        // The element reported back is the host that carried the value, not
                        // necessarily the element passed in.
                        HostElementRet = HostElement;
                        return ExtensionId;
                    }
                    else
                    {
                        //Check embedded extensions
                        List<Element> Subelements = new List<Element>();
                        // The nested call runs its own two passes and leaves the active set
                        // switched; the outer loop selects its set again at the top of each pass,
                        // which is why UseParameters sits inside the loop.
                        List<string> ExtensionsId = GetExtensionsIdFromElement(Element, ref Subelements);
                        if ((ExtensionsId != null) && (ExtensionsId.Count > 0))
                        {
                            // Takes the first embedded extension and the element recorded for it;
                            // the two lists are filled in parallel, so index 0 matches.
                            HostElementRet = Subelements[0];
                            return ExtensionsId[0];
                        }
                    }
                }
            }
            return ExtensionId;
        }

        public override string[] GetExtensionsIdFromSelection()
        {
            Element HostElement = null;
            // Delegates to the base overload with no starting host.
            return base.GetExtensionsIdFromSelection(ref HostElement);
        }

        public override List<string> GetExtensionsListIdFromSelection(ref List<Element> HostElementsRet)
        {
            // Non-explicit mode removes duplicates by extension id.
            return GetExtensionsListIdFromSelection(ref HostElementsRet, false);
        }

        /// <summary>
        /// For each selected element, gathers parallel (extension id, element) pairs from
        /// GetExtensionsIdFromElement. With Explicite, a pair is skipped only when its element id
        /// is already in HostElementsRet, including elements the caller passed in; otherwise a pair
        /// is skipped when its extension id was already returned by this call. Example: walls W1
        /// and W2 both carry "E": false gives ["E"] with W1 appended, true gives ["E","E"] with W1
        /// and W2. HostElementsRet must be non-null.
        /// </summary>
        public List<string> GetExtensionsListIdFromSelection(ref List<Element> HostElementsRet, bool Explicite)
        {
            List<string> ExtensionsId = new List<string>();
            // Existing entries in HostElementsRet are kept and new ones are appended, while the
            // returned list holds only ids added in this call; index i of the result matches
            // HostElementsRet[i + initial count].
            if ((HostElementsRet != null) && (HostElementsRet.Count > 0))
            {
                foreach (ElementId SelectedElementId in appUI.ActiveUIDocument.Selection.GetElementIds())
                {
                    Element SelectedElement = appUI.ActiveUIDocument.Document.GetElement(SelectedElementId);
                    if (SelectedElement != null)
                    {
                        List<Element> subelements = new List<Element>();
                        List<string> ResultExtensionsId = GetExtensionsIdFromElement(SelectedElement, ref subelements);
                        if ((ResultExtensionsId != null) && (ResultExtensionsId.Count > 0))
                        {
                            for (int i = 0; i < ResultExtensionsId.Count; i++)
                            {
                                if (Explicite)
                                {
                                    // Find runs at once, inside the loop iteration, so the lambda
                                    // sees the current i; it compares by id value rather than by
                                    // object reference.
                                    if (HostElementsRet.Find((el) => { return subelements[i].Id.Value == el.Id.Value; }) == null)
                                    {
                                        ExtensionsId.Add(ResultExtensionsId[i]);
                                        HostElementsRet.Add((Element)subelements[i]);
                                    }
                                }
                                else
                                {
                                    // Only the first element carrying a given extension id is
                                    // recorded, so later elements with the same id are not added
                                    // to HostElementsRet.
                                    if (!ExtensionsId.Contains(ResultExtensionsId[i]))
                                    {
                                        ExtensionsId.Add(ResultExtensionsId[i]);
                                        HostElementsRet.Add((Element)subelements[i]);
                                    }
                                }
                            }
                        }
                    }
                }
                return ExtensionsId;
            }
            foreach (ElementId SelectedElementId in appUI.ActiveUIDocument.Selection.GetElementIds())
            {
                Element SelectedElement = appUI.ActiveUIDocument.Document.GetElement(SelectedElementId);
                if (SelectedElement != null)
                {
                    List<Element> subelements = new List<Element>();
                    List<string> ResultExtensionsId = GetExtensionsIdFromElement(SelectedElement, ref subelements);
                    if ((ResultExtensionsId != null) && (ResultExtensionsId.Count > 0))
                    {
                        for (int i = 0; i < ResultExtensionsId.Count; i++)
                        {
                            if (Explicite)
                            {
                                if (HostElementsRet.Find((el) => { return subelements[i].Id.Value == el.Id.Value; }) == null)
                                {
                                    ExtensionsId.Add(ResultExtensionsId[i]);
                                    HostElementsRet.Add((Element)subelements[i]);
                                }
                            }
                            else
                            {
                                if (!ExtensionsId.Contains(ResultExtensionsId[i]))
                                {
                                    ExtensionsId.Add(ResultExtensionsId[i]);
                                    HostElementsRet.Add((Element)subelements[i]);
                                }
                            }
                        }
                    }
                }
            }
            return ExtensionsId;
        }

        public override List<string> GetExtensionsIdFromElement(Element Element, ref List<Element> HostElementsRet)
        {
            // Host recognition is on by default, so rebars and openings are resolved to their
            // hosts.
            return GetExtensionsIdFromElement(Element, ref HostElementsRet, true);
        }

        /// <summary>
        /// Returns null only when no element is given; otherwise it returns a list, possibly empty.
        /// Each of the two parameter-set passes adds the EXTENSION value (when the state qualifies)
        /// and the names of the base's GetExtensions modules, skipping empty and already-listed
        /// ids. HostElement is appended once per added id, keeping the appended part of
        /// HostElementsRet parallel to the result. Example: pass 0 reads "A" and modules [A, B],
        /// pass 1 reads "A", giving [A, B] with two host entries.
        /// </summary>
        public override List<string> GetExtensionsIdFromElement(Element Element, ref List<Element> HostElementsRet, bool RecognizeHost)
        {
            List<string> ExtensionsId = new List<string>();
            string ExtensionValue = "";
            Element HostElement = null;
            if (RecognizeHost == true)
                HostElement = GetHostElement(Element);
            if (HostElement == null)
                HostElement = Element;
            if (HostElement == null)
                return null;

            for (byte i = 0; i < 2; i++)
            {
                UseParameters(i==0);
                REXParameter.ParameterState State = (base.State(HostElement, true));
                if ((State == REXParameter.ParameterState.Own) || (State == REXParameter.ParameterState.Typical) 
                    || (State == REXParameter.ParameterState.Updated))
                {
                    ExtensionValue = GetValue(HostElement, REXParameter.ParameterType.EXTENSION);
                    if ((ExtensionValue != "") && (ExtensionValue != null) 
                        && !ExtensionsId.Contains(ExtensionValue))
                    {
                        ExtensionsId.Add(ExtensionValue);
                        HostElementsRet.Add(HostElement);
                    }
                }

                //extensions[]
                var Extensions = GetExtensions(HostElement);
                if(Extensions != null)
                {
                    foreach (REXExtensionModule ExtensionModule in Extensions)
                    {
                        if(ExtensionModule.Name != "" && !ExtensionsId.Contains(ExtensionModule.Name))
                        {
                            ExtensionsId.Add(ExtensionModule.Name);
                            HostElementsRet.Add(HostElement);
                        }
                    }
                }
            }
            return ExtensionsId;
        }

        /// <summary>
        /// Recognizes two kinds of hosted element: a rebar resolves through its host id, and an
        /// opening through its Host property. Any other element, or a host that cannot be found,
        /// yields null, which callers treat as "use the element itself".
        /// </summary>
        public Element GetHostElement(Element Element)
        {
            if (Element != null)
            {
                if (Element is Autodesk.Revit.DB.Structure.Rebar)
                {
                    Autodesk.Revit.DB.Structure.Rebar Rebar = Element as Autodesk.Revit.DB.Structure.Rebar;
                    if (Rebar != null)
                    {
                        Element HostElement = Rebar.Document.GetElement(Rebar.GetHostId());
                        if (HostElement != null)
                            return HostElement;
                    }
                }
                if (Element is Opening)
                {
                    Opening Opening = Element as Opening;
                    if (Opening != null)
                    {
                        Element HostElement = Opening.Host;
                        if (HostElement != null)
                            return HostElement;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Value is passed by reference but left unchanged here; the result is false when the
        /// element lacks the parameter or when Set reports failure.
        /// </summary>
        public override bool SetValue(Element Element, REXParameter.ParameterType Type, ref string Value)
        {
            Parameter EditParameter = GetElementParameter(Element, Type);
            if (EditParameter != null)
            {
                return EditParameter.Set(Value);
            }
            return false;
        }

        /// <summary>
        /// Returns "" when the parameter is absent, but AsString can still return null for a
        /// present parameter, which is why callers test for both.
        /// </summary>
        public override string GetValue(Element Element, REXParameter.ParameterType Type)
        {
            Parameter EditParameter = GetElementParameter(Element, Type);
            if (EditParameter != null)
            {
                return EditParameter.AsString();
            }
            return "";
        }

        #endregion Override\Interfaz implementation

        #region Properties

        public string REXParametersFile
        {
            get { return REXParametersFileVal; }
            set { REXParametersFileVal = value; }
        }

        #endregion Properties

        #region Virtual functions

        /// <summary>
        /// Handlers receive the class's own category list and fill it in place; GetElements raises
        /// the event only while that list is empty.
        /// </summary>
        public delegate void QueryCategoriesEventHandler(List<BuiltInCategory> ListCategory);
        public event QueryCategoriesEventHandler QueryCategories;

        /// <summary>
        /// Overload chain: Check and Remove both default to false, which means a normal bind or
        /// update.
        /// </summary>
        protected virtual bool Setup(Application RevitApp, DelegateGetExtensionName GetExtensionName, List<Autodesk.Revit.DB.BuiltInCategory> ListCategory)
        {
            return Setup(RevitApp, GetExtensionName, ListCategory, false);
        }

        protected virtual bool Setup(Application RevitApp, DelegateGetExtensionName GetExtensionName, List<Autodesk.Revit.DB.BuiltInCategory> ListCategory, bool Check)
        {
            return Setup(RevitApp, GetExtensionName, ListCategory, Check, false);
        }

        /// <summary>
        /// Stores the application and extension-name callback, requires an open document, then
        /// reads both definition sets. Check mode reports whether ID exists on the project
        /// information. Otherwise an existing PARAMETERS_VERSION lets MustUpdate skip the work or
        /// turn it into an update; after that, categories are built and the parameters bound or
        /// removed. Every exit inside the try goes through EndSetup, which puts back the
        /// shared-parameter file that ReadParamaetersData replaced.
        /// </summary>
        protected virtual bool Setup(Application RevitApp, DelegateGetExtensionName GetExtensionName, List<Autodesk.Revit.DB.BuiltInCategory> ListCategory, bool Check, bool Remove)
        {
            if (RevitApp == null) return false;
            this.RevitApp = RevitApp;
            // AppRef is also read by the regional-settings methods, so they use the application
            // from the latest Setup.
            AppRef = RevitApp;
            this.GetExtensionName = GetExtensionName;

            // This first ActiveDocument access runs Valid, which also creates appUI.
            if (ActiveDocument == null)
                return false;

            try
            {
                // Saved before ReadParamaetersData points Revit at the REX files, so EndSetup can
                // restore the user's file.
                OldParametersFileVal = RevitApp.SharedParametersFilename;

                DefinitionFile DefFile;
                // Both parameter sets get their GUIDs assigned, but DefFile and the active set
                // left afterwards belong to the second pass, UseParameters(false), so the binding
                // below uses that set's group.
                if (ReadParamaetersData(out DefFile) == false)
                {
                    EndSetup();
                    return false;
                }

                if (DefFile == null)
                {
                    EndSetup();
                    return false;
                }

                bool UpdateParameters = false;
                Element ProjectElement = ActiveDocument.ProjectInformation;
                // Check mode returns at this point whatever the result, so it never binds, and the
                // definition files are still restored.
                if (Check == true)
                {
                    if (GetElementParameter(ProjectElement, REXParameter.ParameterType.ID) != null)
                    {
                        EndSetup();
                        return true;
                    }
                    EndSetup();
                    return false;
                }
                else
                {
                    // Removal skips the version test, so unbinding proceeds even when the
                    // parameters look current. When PARAMETERS_VERSION is absent, UpdateParameters
                    // stays false and a fresh bind follows.
                    if ((Remove == false) && (ProjectElement != null) && 
                        (GetElementParameter(ProjectElement, REXParameter.ParameterType.PARAMETERS_VERSION) != null))
                    {
                        // When MustUpdate returns true, binding runs in update mode: values are
                        // saved, bindings are removed and re-inserted, and values are written
                        // back.
                        UpdateParameters = MustUpdate();
                        if (UpdateParameters == false)
                        {
                            EndSetup();
                            return true;
                        }
                    }
                }

                CategorySet SelectedCategories;
                // A given list is limited to its categories that allow bound parameters; a null
                // list means all such categories in the document.
                if (ListCategory != null)
                {
                    SelectedCategories = CreateCategories(ListCategory);
                    if (SelectedCategories == null)
                    {
                        EndSetup();
                        return false;
                    }
                }
                else
                {
                    SelectedCategories = CreateAllCategories();
                    if (SelectedCategories == null)
                    {
                        EndSetup();
                        return false;
                    }
                }

                // Removal and binding both use the group that GetParamsGroupName chooses for the
                // active set.
                if (Remove == true)
                    RemoveParameters(SelectedCategories, DefFile);
                else
                    BindParameters(SelectedCategories, DefFile, UpdateParameters);

                EndSetup();

                return true;
            }
            catch (Exception Exc)
            {
                // Any failure is logged, the shared-parameter path is restored, and false is
                // returned instead of rethrowing.
                REXLogger.Log(REXLogger.Level.ERROR, "REXParameters.Setup exception!:", Exc);
                EndSetup();
                return false;
            }
        }

        /// <summary>
        /// Being virtual, overrides can add steps; an exception from restoring the path is logged
        /// and swallowed, so Setup's own return value stands.
        /// </summary>
        protected virtual void EndSetup()
        {
            try
            {
                RestoreRevitParametersFile();
            }
            catch (Exception Exc)
            {
                REXLogger.Log(REXLogger.Level.ERROR, "REXParameters.EndSetup exception!:", Exc);
            }
        }

        /// <summary>
        /// The category list is filled by the QueryCategories handlers; if none fills it, no
        /// elements are returned.
        /// </summary>
        public IList<Element> GetElements()
        {
            // Once the list is non-empty, later calls reuse it without asking the handlers again.
            if (ListCategory == null)
                ListCategory = new List<BuiltInCategory>();
            if ((ListCategory.Count == 0) && (QueryCategories != null))
                QueryCategories(ListCategory);

            // The collector is scoped to the active document, so a null document makes this
            // constructor fail.
            FilteredElementCollector collector = new FilteredElementCollector(ActiveDocument);

            IList<Autodesk.Revit.DB.ElementFilter> categoryFilterList = new List<Autodesk.Revit.DB.ElementFilter>();

            // One category filter per listed category, combined with OR below, so a list of walls
            // and floors returns elements of either.
            foreach (BuiltInCategory Category in ListCategory)
                categoryFilterList.Add(new ElementCategoryFilter(Category));

            if (categoryFilterList.Count == 0)
                return new List<Element>();
            // No WhereElementIsNotElementType step is applied, so element types in those
            // categories pass as well as instances.
            return collector.WherePasses(new LogicalOrFilter(categoryFilterList)).ToElements();
        }

        /// <summary>
        /// Appends, without clearing, one "name &gt; value" line per parameter of the active set
        /// for each collected element whose state is Own, Typical or Updated; absent parameters
        /// show an empty value.
        /// </summary>
        public void Dump(ref List<string> TextLines)
        {
            IList<Element> Elements = GetElements();

            foreach (Element ProjectItem in Elements)
            {
                if (ProjectItem != null)
                {
                    REXParameter.ParameterState State = (base.State(ProjectItem, true));
                    if ((State == REXParameter.ParameterState.Own) || (State == REXParameter.ParameterState.Typical) || (State == REXParameter.ParameterState.Updated))
                    {
                        foreach (REXParameter Parameter in this.Parameters)
                        {
                            string Value = GetValue(ProjectItem, Parameter.Type);
                            TextLines.Add(GetParameterName(Parameter.Name)+" > "+Value);
                        }
                    }
                }
            }
        }

        #endregion Virtual functions

        #region Funciones Locales

        /// <summary>
        /// ParameterId maps the type to the GUID assigned from the definition file by
        /// AssignParameters, so lookups work only after Setup has read that file.
        /// </summary>
        public Autodesk.Revit.DB.Parameter GetElementParameter(Element Element, REXParameter.ParameterType Type)
        {
            Guid IdParameter = ParameterId(Type);
            return GetElementParameter(Element, IdParameter);
        }

        /// <summary>
        /// Looks the parameter up by shared-parameter GUID; any exception, for example from a null
        /// element, is logged and reported as a missing parameter by returning null.
        /// </summary>
        public Autodesk.Revit.DB.Parameter GetElementParameter(Element Element, Guid Id)
        {
            try
            {
                return Element.get_Parameter(Id);
            }
            catch (Exception Exc)
            {
                REXLogger.Set("");
                REXLogger.Log(REXLogger.Level.ERROR, "REXParameters.GetElementParameter exception!:", Exc);
            }
            return null;
        }

        #endregion Funciones Locales

        #region Save Generated Elements

        /// <summary>
        /// Reads the REVERSE parameter of the project information and deserializes it into a map
        /// from element id value to UniqueId. It returns null when there is no document, the value
        /// is empty, or deserialization fails. The one-element array is the string buffer the
        /// serializer takes by reference.
        /// </summary>
        public Dictionary<long, string> LoadGeneratedElements(Application App)
        {
            if (App == null) return null;
            if (ActiveDocument == null) return null;

            Element ProjectElement = ActiveDocument.ProjectInformation;
            if (ProjectElement != null)
            {
                string[] stream = new string[1];
                stream[0] = GetValue(ProjectElement, REXParameter.ParameterType.REVERSE);
                if ((stream[0] != null) && (stream[0] != ""))
                {
                    var Result = new Dictionary<long, string>();
                    if (REXSerialization.LoadFromString(ref stream, ref Result))
                        return Result;
                }
            }
            return null;
        }

        /// <summary>
        /// Records every currently selected element, with stale entries pruned first by the default
        /// overload.
        /// </summary>
        public bool SaveGeneratedSelectedElements(Application App)
        {
            if (App == null) return false;
            if (ActiveDocument == null) return false;

            var Elements = new List<long>();
            foreach (ElementId SelectedElementId in appUI.ActiveUIDocument.Selection.GetElementIds())
                Elements.Add(SelectedElementId.Value);

            return SaveGeneratedElements(App, Elements);
        }

        public bool SaveGeneratedElements(Application App, List<long> Elements)
        {
            return SaveGeneratedElements(App, Elements, true);
        }

        /// <summary>
        /// Merges the given ids into the stored map: each id is removed and then re-added with the
        /// element's current UniqueId if the element exists. Example: stored {5:"a"}, saving [5, 9]
        /// where 9 is not found gives {5: current UniqueId of 5}. The serialized map is written
        /// back to REVERSE; the result is false when serialization or SetValue fails.
        /// </summary>
        public bool SaveGeneratedElements(Application App, List<long> Elements, bool VerifyDeleted)
        {
            if (App == null) return false;
            if (ActiveDocument == null) return false;

            // Verification writes its pruned map back first, so the load below already sees the
            // pruned data.
            if (VerifyDeleted)
                VerifyGeneratedElements(App);

            Element ProjectElement = ActiveDocument.ProjectInformation;

            var Value = LoadGeneratedElements(App);
            if (Value != null)
            {
                foreach (long ElementId in Elements)
                {
                    // Removing before Add avoids Dictionary.Add throwing on an existing key and
                    // refreshes the UniqueId.
                    if (Value.ContainsKey(ElementId) == true)
                        Value.Remove(ElementId);
                    Autodesk.Revit.DB.ElementId Id = new Autodesk.Revit.DB.ElementId(ElementId);
                    Element Storing = ActiveDocument.GetElement(Id);
                    // Ids with no element in the document are not stored, and any earlier entry
                    // for them has just been removed.
                    if (Storing != null)
                        Value.Add(ElementId, Storing.UniqueId);
                }
            }
            else
            {
                Value = new Dictionary<long, string>();
                foreach (long ElementId in Elements)
                {
                    Autodesk.Revit.DB.ElementId Id = new Autodesk.Revit.DB.ElementId(ElementId);
                    Element Storing = ActiveDocument.GetElement(Id);
                    if (Storing != null)
                        Value.Add(ElementId, Storing.UniqueId);
                }
            }

            // ProjectElement is not null-checked here; SetValue on a missing project element goes
            // through GetElementParameter, which returns null, so the result is false.
            string[] stream = new string[1];
            if (REXSerialization.SaveToString(ref stream, ref Value) == true)
            {
                if (SetValue(ProjectElement, REXParameter.ParameterType.REVERSE, ref stream[0]) == true)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Forgets the given ids without deleting any element. Returns true only when at least one
        /// entry was removed and the write succeeded; no stored map or no matching id gives false.
        /// </summary>
        public bool FreeGeneratedElements(Application App, List<long> Elements)
        {
            if (App == null) return false;
            if (ActiveDocument == null) return false;

            Dictionary<long, string> Value = LoadGeneratedElements(App);
            if (Value != null)
            {
                bool Updated = false;
                // Keys are copied first because removing from a Dictionary while enumerating its
                // Keys throws.
                List<long> Keys = new List<long>();
                foreach (long Key in Value.Keys)
                    Keys.Add(Key);
                foreach(long Key in Keys)
                {
                    if(Elements.Contains(Key))
                    {
                        Value.Remove(Key);
                        if (Updated == false)
                            Updated = true;
                    }
                }
                if (Updated == true)
                {
                    Element ProjectElement = ActiveDocument.ProjectInformation;
                    if (ProjectElement != null)
                    {
                        string[] stream = new string[1];
                        if (REXSerialization.SaveToString(ref stream, ref Value) == true)
                        {
                            return SetValue(ProjectElement, REXParameter.ParameterType.REVERSE, ref stream[0]);
                        }
                    }
                }
            }
            return false;
        }

        public bool ClearGeneratedElements(Application App)
        {
            return ClearGeneratedElements(App, false);
        }

        /// <summary>
        /// Deletes recorded generated elements from the document and drops them from the map. With
        /// All, every recorded element whose UniqueId still matches is deleted; otherwise only
        /// selected elements that are recorded with a matching UniqueId are deleted.
        /// Document.Delete and the parameter write need an open transaction, and none is started
        /// here.
        /// </summary>
        public bool ClearGeneratedElements(Application App, bool All)
        {
            if (App == null) return false;
            if (ActiveDocument == null) return false;

            // An empty or missing selection means there is nothing to clear, and the method
            // reports success without touching the map.
            if (All == false)
            {
                if (appUI.ActiveUIDocument.Selection == null)
                    return true;
                if (appUI.ActiveUIDocument.Selection.GetElementIds().Count == 0)
                    return true;
            }

            bool Updated = false;
            Dictionary<long, string> Value = LoadGeneratedElements(App);
            if (Value != null)
            {
                List<long> Keys = new List<long>();
                foreach (long Key in Value.Keys)
                    Keys.Add(Key);
                
                if(All == true)
                {
                    foreach(long Key in Keys)
                    {
                        try
                        {
                            ElementId Id = new ElementId(Key);
                            var Generated = ActiveDocument.GetElement(Id);
                            if (Generated != null)
                            {
                                // Matching the UniqueId ensures an element id now held by a
                                // different element is not deleted.
                                if (Generated.UniqueId == Value[Key])
                                {
                                    ActiveDocument.Delete(Generated.Id);
                                    Value.Remove(Key);
                                    if (Updated == false)
                                        Updated = true;
                                }
                            }
                        }
                        catch { }//Element deleted before
                    }
                }
                else
                {
                    if (appUI.ActiveUIDocument.Selection != null)
                    {
                        foreach (ElementId SelectedElementId in appUI.ActiveUIDocument.Selection.GetElementIds())
                        {
                            Element SelectedElement = appUI.ActiveUIDocument.Document.GetElement(SelectedElementId);
                            string UniqueId;
                            if ((SelectedElement != null)
                                && Value.TryGetValue(SelectedElement.Id.Value, out UniqueId)
                                && (UniqueId == SelectedElement.UniqueId))
                            {
                                ActiveDocument.Delete(SelectedElement.Id);
                                Value.Remove(SelectedElement.Id.Value);
                                if (Updated == false)
                                    Updated = true;
                            }
                        }
                    }
                }
            }
            // When an entry was removed but the project element is missing or serialization fails,
            // the method still returns true even though nothing was saved.
            if(Updated == true)
            {
                Element ProjectElement = ActiveDocument.ProjectInformation;
                if (ProjectElement != null)
                {
                    string[] stream = new string[1];
                    if (REXSerialization.SaveToString(ref stream, ref Value) == true)
                    {
                        return SetValue(ProjectElement, REXParameter.ParameterType.REVERSE, ref stream[0]);
                    }
                }
            }
            return Updated;
        }

        /// <summary>
        /// Drops entries whose element no longer exists or whose UniqueId changed. Example: stored
        /// {5:"a", 7:"b"}, where element 7 now has UniqueId "c", leaves {5:"a"}. Returns true only
        /// when something was pruned and written back.
        /// </summary>
        public bool VerifyGeneratedElements(Application App)
        {
            if (App == null) return false;
            if (ActiveDocument == null) return false;

            bool Updated = false;
            Dictionary<long, string> Value = LoadGeneratedElements(App);
            if (Value != null)
            {
                List<long> Keys = new List<long>();
                foreach (long Key in Value.Keys)
                    Keys.Add(Key);
                
                foreach (long Key in Keys)
                {
                    try
                    {
                        ElementId Id = new ElementId(Key);
                        var Generated = ActiveDocument.GetElement(Id);
                        if (Generated == null)
                        {
                            Value.Remove(Key);
                            if (Updated == false)
                                Updated = true;
                        }
                        else if (Generated.UniqueId != Value[Key])
                        {
                            Value.Remove(Key);
                            if (Updated == false)
                                Updated = true;
                        }
                    }
                    catch { }//Element deleted before
                }
            }
            if (Updated == true)
            {
                Element ProjectElement = ActiveDocument.ProjectInformation;
                if (ProjectElement != null)
                {
                    string[] stream = new string[1];
                    if (REXSerialization.SaveToString(ref stream, ref Value) == true)
                    {
                        return SetValue(ProjectElement, REXParameter.ParameterType.REVERSE, ref stream[0]);
                    }
                }
            }
            return Updated;
        }

        #endregion Save Generated Elements

        #region Local functions

        /// <summary>
        /// Switches the active parameter set before checking, and the switch persists after the
        /// call.
        /// </summary>
        protected bool ParametersBinded(bool Compatible)
        {
            base.UseParameters(Compatible);
            return ParametersBinded();
        }

        /// <summary>
        /// Treats the parameters as bound exactly when PARAMETERS_VERSION can be found on the
        /// project information.
        /// </summary>
        protected bool ParametersBinded()
        {
            Element ProjectElement = ActiveDocument.ProjectInformation;
            if ((ProjectElement != null) && (GetElementParameter(ProjectElement, REXParameter.ParameterType.PARAMETERS_VERSION) != null))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// For each parameter set in turn, points Revit at that set's file, opens it, and assigns
        /// GUIDs from its group. It fails at the first missing file or group, and otherwise leaves
        /// the second set active with DefFile from its file.
        /// </summary>
        private bool ReadParamaetersData(out DefinitionFile DefFile)
        {
            DefFile = null;
            for (byte i = 0; i < 2; i++)
            {
                UseParameters(i == 0);

                AssignRevitParametersFile();

                DefFile = OpenDefinitionFile();
                if (DefFile == null)
                    return false;

                if (AssignParameters(DefFile) == false)
                    return false;
            }
            return true;
        }

        private void AssignRevitParametersFile()
        {
            // Changes the application-wide shared-parameter setting; RestoreRevitParametersFile
            // undoes it using the value Setup saved.
            RevitApp.SharedParametersFilename = GetREXParamsPath();
        }

        private void RestoreRevitParametersFile()
        {
            // When Revit had no shared-parameter file before Setup, nothing is written back and
            // the REX path stays set.
            if ((OldParametersFileVal != null) && (OldParametersFileVal != ""))
            {
                RevitApp.SharedParametersFilename = OldParametersFileVal;
                OldParametersFileVal = null;
            }
        }

        /// <summary>
        /// Both files live in the REXEnvironment CONFIG path for "Revit"; the file is chosen by
        /// reference equality between the active Parameters list and ParametersCurrent.
        /// </summary>
        private string GetREXParamsPath()
        {
            REXEnvironment Environment = new REXEnvironment(REXConst.ENG_DedicatedVersionName);
            if (Parameters == ParametersCurrent)
                return System.IO.Path.Combine(Environment.GetPath(REXEnvironment.PathType.CONFIG, "Revit"), FileREXParams);
            return System.IO.Path.Combine(Environment.GetPath(REXEnvironment.PathType.CONFIG, "Revit"), FileREXParamsCompatible);
        }

        private DefinitionFile OpenDefinitionFile()
        {
            DefinitionFile DefFile = null;
            // OpenSharedParameterFile is attempted only when the path exists; a missing file is
            // logged with its path and yields null.
            if (System.IO.File.Exists(RevitApp.SharedParametersFilename))
                DefFile = RevitApp.OpenSharedParameterFile();
            if (DefFile == null)
            {
                REXLogger.Log(REXLogger.Level.ERROR, "No parameters file!:" + RevitApp.SharedParametersFilename);
                return null;
            }
            return DefFile;
        }

        /// <summary>
        /// Finds the group named for the active set, then gives each parameter whose name matches a
        /// definition name, ignoring case, that definition's GUID. Parameters with no matching
        /// definition keep their previous Id. Returns false only when the group is missing, even if
        /// nothing matched.
        /// </summary>
        private bool AssignParameters(DefinitionFile DefFile)
        {
            DefinitionGroup DefinitionGroup = null;
            string ParamsGroupName = GetParamsGroupName();
            foreach (DefinitionGroup Group in DefFile.Groups)
            {
                if (Group.Name == ParamsGroupName)
                {
                    DefinitionGroup = Group;
                    break;
                }
            }
            if (DefinitionGroup == null)
            {
                REXLogger.Log(REXLogger.Level.ERROR, "No REX group for parameters!:" + DefinitionGroup);
                return false;
            }
            
            foreach (ExternalDefinition Definition in DefinitionGroup.Definitions)
            {
                foreach (REXParameter Parameter in Parameters)
                {
                    if (GetParameterName(Parameter.Name).ToLower() == Definition.Name.ToLower())
                    {
                        Parameter.Id = Definition.GUID;
                    }
                }
            }
            
            return true;
        }

        private CategorySet CreateCategories(List<BuiltInCategory> ListCategory)
        {
            // A category is inserted only if its id equals a listed BuiltInCategory value and it
            // allows bound parameters; the inner break stops at the first match.
            CategorySet Categories = RevitApp.Create.NewCategorySet();
            if (Categories == null)
            {
                REXLogger.Log(REXLogger.Level.ERROR, "Can't create categories!");
                return null;
            }
            Categories.Clear();
            foreach (Category Category in ActiveDocument.Settings.Categories)
            {
                foreach (BuiltInCategory BuiltInCategory in ListCategory)
                {
                    long LongBuiltInCategory = (long)BuiltInCategory;
                    if (Category.Id.Value == LongBuiltInCategory)
                    {
                        if (Category.AllowsBoundParameters == false)
                            break;
                        Categories.Insert(Category);
                        break;
                    }
                }
            }
            return Categories;
        }

        /// <summary>
        /// Includes every document category that allows bound parameters.
        /// </summary>
        private CategorySet CreateAllCategories()
        {
            CategorySet Categories = RevitApp.Create.NewCategorySet();
            if (Categories == null)
            {
                REXLogger.Log(REXLogger.Level.ERROR, "Can't create categories!");
                return null;
            }
            foreach (Category Category in ActiveDocument.Settings.Categories)
            {
                if (Category.AllowsBoundParameters)
                {
                    Categories.Insert(Category);
                }
            }
            return Categories;
        }

        /// <summary>
        /// Single-category variant: the loop ends at the first category with a matching id, and
        /// leaves the set empty when that category cannot take bound parameters.
        /// </summary>
        private CategorySet CreateCategories(BuiltInCategory ItemCategory)
        {
            CategorySet Categories = RevitApp.Create.NewCategorySet();
            if (Categories == null)
            {
                REXLogger.Log(REXLogger.Level.ERROR, "Can't create categories!");
                return null;
            }
            Categories.Clear();
            foreach (Category Category in ActiveDocument.Settings.Categories)
            {
                if (Category.Id.Value == (long)ItemCategory)
                {
                    if (Category.AllowsBoundParameters == false)
                        break;
                    Categories.Insert(Category);
                    break;
                }
            }
            return Categories;
        }

        private string GetParamsFileName(string VersionName)
        {
            // Example: version name V gives "REXParams.V.txt".
            if ((VersionName != "") && (VersionName != null))
                return "REXParams." + VersionName + ".txt";
            else
                return "REXParams.txt";
        }

        private string GetParamsGroupName(string VersionName)
        {
            // Example: version name V gives group "Extensions.V", and an empty name gives "REX".
            if ((VersionName != "")&&(VersionName != null))
                return "Extensions."+VersionName;
            else
                return "REX";
        }

        private string GetParamsGroupName()
        {
            // The group follows the active set the same way the file choice in GetREXParamsPath
            // does, so file and group stay paired.
            if (Parameters == ParametersCurrent)
                return GetParamsGroupName(REXConst.ENG_DedicatedVersionName);
            return GetParamsGroupName(REXConst.ENG_DedicatedCompatibileVersionName);
        }

        /// <summary>
        /// Snapshots the non-empty values of every active-set parameter for each element from
        /// GetElements, keyed by element id, into the base's UpdateParametersCache. BindParameters
        /// takes it before re-binding and writes it back through RestoreParametersData. An element
        /// id already in the cache makes Add throw, which the catch logs and which ends the
        /// snapshot early.
        /// </summary>
        private void StoreParametersData()
        {
            if (ActiveDocument == null) return;

            int ItemCount = 0;
            try
            {
                IList<Element> Elements = GetElements();
                foreach (Element ProjectItem in Elements)
                {
                    if (ProjectItem != null)
                    {
                        if (UpdateParametersCache == null)
                            UpdateParametersCache = new Dictionary<long, Dictionary<REXParameter.ParameterType, string>>();
                        Dictionary<REXParameter.ParameterType, string> ElementParameters = new Dictionary<REXParameter.ParameterType, string>();
                        for (int i = 0; i < Parameters.Count; i++)
                        {
                            string Value = GetValue(ProjectItem, Parameters[i].Type);
                            if (!String.IsNullOrEmpty(Value))
                                ElementParameters.Add(Parameters[i].Type, Value);
                        }
                        // Elements without any stored value are left out, so restoring touches
                        // only elements that had data.
                        if (ElementParameters.Count > 0)
                            UpdateParametersCache.Add(ProjectItem.Id.Value, ElementParameters);
                        ItemCount++;
                    }
                }
            }
            catch (Exception Exc)
            {
                REXLogger.Log(REXLogger.Level.ERROR, "Error storing parameters data!", Exc);
            }
        }

        /// <summary>
        /// Writes each cached value back through SetValue, ignoring individual failures and
        /// skipping elements no longer found. The early returns leave the method before the
        /// clearing lines, so the cache is cleared and nulled only after the loop or a caught
        /// exception.
        /// </summary>
        private void RestoreParametersData()
        {
            try
            {
                if (UpdateParametersCache == null)
                    return;
                if (ActiveDocument == null)
                    return;
                foreach (long ItemKey in UpdateParametersCache.Keys)
                {
                    ElementId SelectedElementId = new ElementId(ItemKey);
                    Element SelectedElement = ActiveDocument.GetElement(SelectedElementId);
                    if (SelectedElement != null)
                    {
                        var ElementParameters = UpdateParametersCache[ItemKey];
                        if (ElementParameters != null)
                        {
                            foreach (REXParameter.ParameterType Key in ElementParameters.Keys)
                            {
                                string Value = ElementParameters[Key];
                                SetValue(SelectedElement, Key, ref Value);
                            }
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                REXLogger.Log(REXLogger.Level.ERROR, "Error restoring parameters data!", Exc);
            }
            UpdateParametersCache.Clear();
            UpdateParametersCache = null;
        }

        /// <summary>
        /// Plain bind without saving and restoring values.
        /// </summary>
        private void BindParameters(CategorySet Categories, DefinitionFile DefFile)
        {
            BindParameters(Categories, DefFile, false);
        }

        /// <summary>
        /// Binds every definition in the active set's group to one instance binding over the given
        /// categories. In update mode, values are saved first, each existing binding is removed
        /// before re-insertion, and the values are restored afterwards; SaveParametersVersion then
        /// runs. A failed insert is logged and the loop goes on.
        /// </summary>
        private void BindParameters(CategorySet Categories, DefinitionFile DefFile, bool Update)
        {
            DefinitionGroup DefinitionGroup = null;
            string ParamsGroupName = GetParamsGroupName();
            foreach (DefinitionGroup Group in DefFile.Groups)
            {
                if (Group.Name == ParamsGroupName)
                {
                    DefinitionGroup = Group;
                    break;
                }
            }
            if (DefinitionGroup == null)
            {
                REXLogger.Log(REXLogger.Level.ERROR, "No REX group for parameters!:" + DefinitionGroup);
                return;
            }
            // The progress hooks receive Definitions.Size - 1 as the length, and OnStepBinding
            // then fires once per definition.
            OnStartBinding(DefinitionGroup.Definitions.Size - 1);
            try
            {
                if (Update == true)
                    StoreParametersData();

                BindingMap BindingMap = ActiveDocument.ParameterBindings;
                if (BindingMap != null)
                {
                    // A single InstanceBinding is shared by all definitions, so every parameter is
                    // attached to the same category set.
                    InstanceBinding InstanceBinding = RevitApp.Create.NewInstanceBinding(Categories);
                    if (InstanceBinding != null)
                    {
                        foreach (ExternalDefinition Definition in DefinitionGroup.Definitions)
                        {
                            OnStepBinding();
                            if (Update == true)
                                BindingMap.Remove(Definition);
                            ExternalDefinition NewDefinition = Definition;
                            if (NewDefinition != null)
                            {
                                try
                                {
                                    BindingMap.Insert(NewDefinition, InstanceBinding);
                                }
                                catch (Exception Exc)
                                {
                                    REXLogger.Log(REXLogger.Level.ERROR, "Error binding parameter!:" + Definition.Name, Exc);
                                }
                                // A definition with an empty name is logged even when its insert
                                // did not throw.
                                if(NewDefinition.Name == "")
                                    REXLogger.Log(REXLogger.Level.ERROR, "Error binding parameter!:" + Definition.Name);
                            }
                            else
                                REXLogger.Log(REXLogger.Level.ERROR, "Error binding parameter! Null definition.");
                        }
                    }
                }
                if (Update == true)
                    RestoreParametersData();
                SaveParametersVersion();
            }
            catch (Exception Exc)
            {
                REXLogger.Log(REXLogger.Level.ERROR, "Error binding parameters!", Exc);
            }
            // Reached after both success and a logged failure, so progress hooks always see a
            // matching end call once the group was found.
            OnEndBinding();
        }

        /// <summary>
        /// Removes the binding of each definition in the active set's group from the document, with
        /// the same progress hooks as binding; failures are logged and not rethrown.
        /// </summary>
        private void RemoveParameters(CategorySet Categories, DefinitionFile DefFile)
        {
            DefinitionGroup DefinitionGroup = null;
            string ParamsGroupName = GetParamsGroupName();
            foreach (DefinitionGroup Group in DefFile.Groups)
            {
                if (Group.Name == ParamsGroupName)
                {
                    DefinitionGroup = Group;
                    break;
                }
            }
            if (DefinitionGroup == null)
            {
                REXLogger.Log(REXLogger.Level.ERROR, "No REX group for parameters!:" + DefinitionGroup);
                return;
            }
            OnStartBinding(DefinitionGroup.Definitions.Size - 1);
            try
            {
                BindingMap BindingMap = ActiveDocument.ParameterBindings;
                if (BindingMap != null)
                {
                    InstanceBinding InstanceBinding = RevitApp.Create.NewInstanceBinding(Categories);
                    if (InstanceBinding != null)
                    {
                        foreach (ExternalDefinition Definition in DefinitionGroup.Definitions)
                        {
                            OnStepBinding();
                            BindingMap.Remove(Definition);
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                REXLogger.Log(REXLogger.Level.ERROR, "Error removing parameters!", Exc);
            }
            OnEndBinding();
        }

        #endregion Local\virtual functions

        #region Regional settings 

        /// <summary>
        /// Wraps the preferences with AppRef and raises PREFERENCES_UPDATED through a new
        /// REXRevitPreferencesParameters; the result is true whatever the handler does.
        /// </summary>
        public bool RegionalSettingsChanged(IREXPreferences2 preferences)
        {
            var REXPreferences = new REXRevitPreferencesParameters();
            REXPreferences.Set(AppRef, preferences);

            var Args = new REXManagerEventArgs();
            Args.Type = REXManagerEventType.PREFERENCES_UPDATED;

            REXPreferences.HandleManagerEvent(ref Args);

            return true;
        }

        /// <summary>
        /// Same wrapping as RegionalSettingsChanged, but raises PREFERENCES_LOADED; the result is
        /// also always true.
        /// </summary>
        public bool RegionalSettingsLoad(Autodesk.REX.Framework.IREXPreferences2 preferences)
        {

            var REXPreferences = new REXRevitPreferencesParameters();
            REXPreferences.Set(AppRef, preferences);

            var Args = new REXManagerEventArgs();
            Args.Type = REXManagerEventType.PREFERENCES_LOADED;

            REXPreferences.HandleManagerEvent(ref Args);
            
            return true;
        }

        /// <summary>
        /// Overridable entry point that routes loading to the PREFERENCES_LOADED path.
        /// </summary>
        public virtual bool LoadRegionalSettings(Autodesk.REX.Framework.IREXPreferences2 preferences)
        {
            return RegionalSettingsLoad(preferences);
        }

        /// <summary>
        /// Overridable entry point that routes saving to the PREFERENCES_UPDATED path.
        /// </summary>
        public virtual bool SaveRegionalSettings(Autodesk.REX.Framework.IREXPreferences2 preferences)
        {
            return RegionalSettingsChanged(preferences);
        }

        #endregion Regional settings

        #region Progress bar

        /// <summary>
        /// Called by BindParameters and RemoveParameters before their loops; empty here, so
        /// overrides supply any progress display.
        /// </summary>
        public virtual void OnStartBinding(int Length)
        {
        }

        /// <summary>
        /// Called once per definition in the binding and removal loops.
        /// </summary>
        public virtual void OnStepBinding()
        {
        }

        /// <summary>
        /// Called when binding or removal ends, whether the loop finished normally or after a
        /// logged exception.
        /// </summary>
        public virtual void OnEndBinding()
        {
        }

        #endregion Progress bar

    }
}
