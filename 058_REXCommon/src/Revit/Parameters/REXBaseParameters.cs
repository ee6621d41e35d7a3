/*
 * Binds a set of shared parameters from a definition file to the active Revit document and reads
 * and writes their string values on elements. It also finds extension ids on selected elements,
 * resolving rebars and openings to their hosts, and keeps a record on project information of
 * elements marked as generated. Setup runs two passes, one per parameter set. Each pass points
 * Revit's shared parameters file at the set's file and copies definition GUIDs into the
 * parameters. It then binds or removes the definitions for the chosen categories, and EndSetup
 * restores the user's file name. The cached UIApplication is created by Valid, so methods that
 * read the selection directly rely on an earlier ActiveDocument or Valid call.
 */
using Autodesk.REX.Framework;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using REX.Common.Parameters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace REX.Common.Revit.Parameters
{
    /// <summary>
    /// Revit-typed implementation of the generic parameter control: the application type is the
    /// Revit Application and the stored-on type is Element.
    /// </summary>
    public class REXBaseParameters : REXParametersControl2<Application, Element>
    {
        /// <summary>
        /// Handlers receive the list GetElements will filter on and add categories to it.
        /// </summary>
        public delegate void QueryCategoriesEventHandler(List<BuiltInCategory> ListCategory);
        /// <summary>
        /// Raised by GetElements only while the cached category list is empty, so handlers run at
        /// most once per instance unless they leave the list empty.
        /// </summary>
        public event QueryCategoriesEventHandler QueryCategories;
        /// <summary>
        /// Created lazily by Valid from RevitApp and then kept; selection-based methods dereference
        /// it directly.
        /// </summary>
        private UIApplication appUI;
        /// <summary>
        /// Set by Setup; its SharedParametersFilename is switched and restored around reading
        /// definitions.
        /// </summary>
        protected Application RevitApp;
        /// <summary>
        /// Backing value for REXParametersFile, started as an empty string by the constructor.
        /// </summary>
        private string REXParametersFileVal;
        /// <summary>
        /// User's shared parameters file name saved at the start of Setup and written back by
        /// RestoreRevitParametersFile, then reset to null.
        /// </summary>
        private string OldParametersFileVal;
        /// <summary>
        /// File names are built once in the constructor; GetREXParamsPath picks one of them by
        /// which parameter set is active.
        /// </summary>
        private string FileREXParamsCompatible;
        private string FileREXParams;
        /// <summary>
        /// Category cache for GetElements, distinct from the ListCategory argument passed to Setup.
        /// </summary>
        private List<BuiltInCategory> ListCategory;

        /// <summary>
        /// Builds both definition file names from the two version names, for example
        /// "REXParams.X.txt" for a version name X, or "REXParams.txt" when the name is empty.
        /// </summary>
        public REXBaseParameters()
        {
            FileREXParamsCompatible = GetParamsFileName(REXConst.ENG_DedicatedCompatibileVersionName);
            FileREXParams = GetParamsFileName(REXConst.ENG_DedicatedVersionName);
            REXParametersFileVal = "";
        }

        /// <summary>
        /// Runs Setup in check mode with no extension-name delegate and no category list, so
        /// nothing is bound; the result only tells whether project information already carries the
        /// Parameters-type parameter.
        /// </summary>
        public override bool Exists(Autodesk.Revit.ApplicationServices.Application RevitApp)
        {
            return Setup(RevitApp, null, null, true);
        }

        /// <summary>
        /// Forwards to a three-argument Setup with false as its last argument.
        /// </summary>
        public override bool Setup(Autodesk.Revit.ApplicationServices.Application RevitApp, DelegateGetExtensionName GetExtensionName)
        {
            return Setup(RevitApp, GetExtensionName, false);
        }

        /// <summary>
        /// True only when an application is set and a UI document with a document is active; every
        /// ActiveDocument read goes through here.
        /// </summary>
        public override bool Valid()
        {
            if (RevitApp == null)
                return false;
            // First successful call caches the UIApplication; later calls reuse it even if Setup
            // assigns a different RevitApp.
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
        /// Null when Valid fails, so callers that check this before touching appUI also ensure
        /// appUI exists.
        /// </summary>
        public Document ActiveDocument
        {
            get
            {
                if (Valid())
                    return appUI.ActiveUIDocument.Document;
                else
                    return null;
            }
        }

        /// <summary>
        /// Tests for the Extensions-type parameter, looked up by its GUID; a null element gives
        /// false because GetElementParameter catches the exception and returns null.
        /// </summary>
        public override bool ValidParameter(Element Element, REXParameter.ParameterType ParameterType)
        {
            if (GetElementParameter(Element, REXParameter.ParameterType.Extensions) == null)
                return false;
            return true;
        }

        /// <summary>
        /// Project information is the one element holding document-wide values such as the Tag,
        /// Parameters and Group parameters used below.
        /// </summary>
        public override Element GetProjectElement()
        {
            return ActiveDocument.ProjectInformation;
        }

        /// <summary>
        /// Wraps the numeric id in an ElementId; the document returns null when no element has that
        /// id.
        /// </summary>
        public override Element GetElement(long Id)
        {
            ElementId IdValue = new ElementId(Id);
            return ActiveDocument.GetElement(IdValue);
        }

        /// <summary>
        /// Inverse of GetElement: the id's long value, which GetElement turns back into the same
        /// element.
        /// </summary>
        public override long GetElementId(Element Element)
        {
            return Element.Id.Value;
        }

        public override bool Multiselection()
        {
            return Multiselection(true);
        }

        /// <summary>
        /// With HostsOnly, elements sharing a host count as one, so several rebars in one wall
        /// return false; a rebar in a wall plus a separate column returns true. Without it, any
        /// selection of two or more ids returns true.
        /// </summary>
        public override bool Multiselection(bool HostsOnly)
        {
            if (HostsOnly)
            {
                Element ElementHost = null;
                // Uses appUI without calling Valid, so an earlier ActiveDocument or Valid call
                // must have created it.
                foreach (ElementId ElementId in appUI.ActiveUIDocument.Selection.GetElementIds())
                {
                    Element Element = appUI.ActiveUIDocument.Document.GetElement(ElementId);
                    if (Element != null)
                    {
                        // Rebars and openings map to their host; any other element stands for
                        // itself.
                        Element ElementHostTemp = GetHostElement(Element);
                        if (ElementHostTemp == null)
                            ElementHostTemp = Element;
                        // The first resolved element becomes the reference; the first one with a
                        // different id ends the scan with true.
                        if (ElementHostTemp != null && ElementHost == null)
                            ElementHost = ElementHostTemp;
                        else if (ElementHostTemp != null && ElementHost != null && ElementHostTemp.Id.Value != ElementHost.Id.Value)
                            return true;
                    }
                }
                return false;
            }
            else
                return appUI.ActiveUIDocument.Selection.GetElementIds().Count > 1;
        }

        /// <summary>
        /// Also reads appUI directly, with the same need for a prior Valid call.
        /// </summary>
        public override bool NoSelection()
        {
            return (appUI.ActiveUIDocument.Selection.GetElementIds().Count == 0);
        }

        /// <summary>
        /// Starts with no preferred host, so only the current selection is searched.
        /// </summary>
        public override string GetExtensionIdFromSelection()
        {
            Element HostElementRet = null;
            return GetExtensionIdFromSelection(ref HostElementRet);
        }

        /// <summary>
        /// Returns the first non-empty extension id and sets HostElementRet to the element that
        /// carried it; the result is empty, or null as the checks allow, when nothing is found.
        /// </summary>
        public override string GetExtensionIdFromSelection(ref Element HostElementRet)
        {
            string ExtensionId = "";
            // A host supplied by the caller is tried before the selection, which lets a previously
            // found host keep priority.
            if (HostElementRet != null)
            {
                ExtensionId = GetExtensionIdFromElement(HostElementRet, ref HostElementRet);
                if (ExtensionId != "" && ExtensionId != null)
                    return ExtensionId;
            }
            // Selection order decides which element wins when several carry extension ids.
            foreach (ElementId ElementId in appUI.ActiveUIDocument.Selection.GetElementIds())
            {
                Element Element = appUI.ActiveUIDocument.Document.GetElement(ElementId);
                if (Element != null)
                {
                    ExtensionId = GetExtensionIdFromElement(Element, ref HostElementRet);
                    if (ExtensionId != "" && ExtensionId != null)
                        return ExtensionId;
                }
            }
            // Holds the last element's result, which is empty or null here.
            return ExtensionId;
        }

        public override string GetExtensionIdFromElement(Element Element, ref Element HostElementRet)
        {
            return GetExtensionIdFromElement(Element, ref HostElementRet, true);
        }

        /// <summary>
        /// For each of the two parameter sets, reads the Extension parameter on the host; if that
        /// is empty, falls back to the full list from GetExtensionsIdFromElement and takes its
        /// first entry. HostElementRet is written only on success.
        /// </summary>
        public override string GetExtensionIdFromElement(Element Element, ref Element HostElementRet, bool RecognizeHost)
        {
            string ExtensionId = "";
            Element HostElement = null;
            if (RecognizeHost)
                HostElement = GetHostElement(Element);
            if (HostElement == null)
                HostElement = Element;
            if (HostElement == null)
                return ExtensionId;

            // Pass 0 calls UseParameters(true), pass 1 UseParameters(false); the first set that
            // yields an id wins.
            for (byte Index = 0; Index < 2; Index++)
            {
                UseParameters(Index == 0);
                REXParameter.ParameterState State = this.State(HostElement, true);
                // Ok, Copied and Other are the states whose stored values are read; any other
                // state skips the pass.
                if (State == REXParameter.ParameterState.Ok || State == REXParameter.ParameterState.Copied || State == REXParameter.ParameterState.Other)
                {
                    ExtensionId = GetValue(HostElement, REXParameter.ParameterType.Extension);
                    if (ExtensionId != "" && ExtensionId != null)
                    {
                        HostElementRet = HostElement;
                        return ExtensionId;
                    }
                    // The fallback receives the original element and resolves its host itself. It
                    // runs its own two UseParameters passes, so the second set is active when it
                    // returns.
                    List<Element> Subelements = new List<Element>();
                    List<string> ListExtensionId = GetExtensionsIdFromElement(Element, ref Subelements);
                    if (ListExtensionId != null && ListExtensionId.Count > 0)
                    {
                        // Ids and elements are appended in pairs, so index 0 of both lists belongs
                        // together.
                        HostElementRet = Subelements[0];
                        return ListExtensionId[0];
                    }
                }
            }
            return ExtensionId;
        }

        /// <summary>
        /// Forwards with no preferred host to an overload taking a host by reference.
        /// </summary>
        public override string[] GetExtensionsIdFromSelection()
        {
            Element HostElementRet = null;
            return GetExtensionsIdFromSelection(ref HostElementRet);
        }

        public override List<string> GetExtensionsListIdFromSelection(ref List<Element> HostElementsRet)
        {
            return GetExtensionsListIdFromSelection(ref HostElementsRet, false);
        }

        /// <summary>
        /// Collects extension ids from every selected element, appending each id's host to
        /// HostElementsRet, so the caller passes a list. With Explicite, an entry is skipped when
        /// its host id is already in the list, including entries the caller put there. Otherwise it
        /// is skipped when the id string is already in the result. Two walls both tagged "X" give
        /// ["X","X"] explicitly but ["X"] otherwise.
        /// </summary>
        public List<string> GetExtensionsListIdFromSelection(ref List<Element> HostElementsRet, bool Explicite)
        {
            List<string> ListExtensionIdRet = new List<string>();
            // Both branches walk the selection the same way; a pre-filled list matters only to the
            // Explicite host check.
            if (HostElementsRet != null && HostElementsRet.Count > 0)
            {
                foreach (ElementId ElementId in appUI.ActiveUIDocument.Selection.GetElementIds())
                {
                    Element Element = appUI.ActiveUIDocument.Document.GetElement(ElementId);
                    if (Element != null)
                    {
                        List<Element> SubElements = new List<Element>();
                        List<string> ListExtensionId = GetExtensionsIdFromElement(Element, ref SubElements);
                        if (ListExtensionId != null && ListExtensionId.Count > 0)
                        {
                            for (int Index = 0; Index < ListExtensionId.Count; Index++)
                            {
                                if (Explicite)
                                {
                                    // Find runs at once, so the lambda sees the current Index; a
                                    // host already present blocks any further ids from it.
                                    if (HostElementsRet.Find(el => SubElements[Index].Id.Value == el.Id.Value) == null)
                                    {
                                        ListExtensionIdRet.Add(ListExtensionId[Index]);
                                        HostElementsRet.Add(SubElements[Index]);
                                    }
                                }
                                else
                                {
                                    // Deduplicates by id string; the first element found keeps the
                                    // pairing.
                                    if (!ListExtensionIdRet.Contains(ListExtensionId[Index]))
                                    {
                                        ListExtensionIdRet.Add(ListExtensionId[Index]);
                                        HostElementsRet.Add(SubElements[Index]);
                                    }
                                }
                            }
                        }
                    }
                }
                return ListExtensionIdRet;
            }
            else
            {
                foreach (ElementId ElementId in appUI.ActiveUIDocument.Selection.GetElementIds())
                {
                    Element Element = appUI.ActiveUIDocument.Document.GetElement(ElementId);
                    if (Element != null)
                    {
                        List<Element> SubElements = new List<Element>();
                        List<string> ListExtensionId = GetExtensionsIdFromElement(Element, ref SubElements);
                        if (ListExtensionId != null && ListExtensionId.Count > 0)
                        {
                            for (int Index = 0; Index < ListExtensionId.Count; Index++)
                            {
                                if (Explicite)
                                {
                                    if (HostElementsRet.Find(el => SubElements[Index].Id.Value == el.Id.Value) == null)
                                    {
                                        ListExtensionIdRet.Add(ListExtensionId[Index]);
                                        HostElementsRet.Add(SubElements[Index]);
                                    }
                                }
                                else
                                {
                                    if (!ListExtensionIdRet.Contains(ListExtensionId[Index]))
                                    {
                                        ListExtensionIdRet.Add(ListExtensionId[Index]);
                                        HostElementsRet.Add(SubElements[Index]);
                                    }
                                }
                            }
                        }
                    }
                }
                return ListExtensionIdRet;
            }
        }

        /// <summary>
        /// Resolves rebars and openings to their hosts by default.
        /// </summary>
        public override List<string> GetExtensionsIdFromElement(Element Element, ref List<Element> HostElementsRet)
        {
            return GetExtensionsIdFromElement(Element, ref HostElementsRet, true);
        }

        /// <summary>
        /// Gathers every extension id on the host from both parameter sets: the Extension parameter
        /// when the state is readable, plus each named module from GetExtensions. Returns null only
        /// when the element is null, otherwise a list, possibly empty. Each id is paired with the
        /// host in HostElementsRet, which must be a list.
        /// </summary>
        public override List<string> GetExtensionsIdFromElement(Element Element, ref List<Element> HostElementsRet, bool RecognizeHost)
        {
            List<string> ListExtensionIdRet = new List<string>();
            string ExtensionId = "";
            Element HostElement = null;
            if (RecognizeHost)
                HostElement = GetHostElement(Element);
            if (HostElement == null)
                HostElement = Element;
            // Reached only for a null element, because a non-null element becomes its own host.
            if (HostElement == null)
                return null;

            // The same id found by both passes or by both sources is added once.
            for (byte Index = 0; Index < 2; Index++)
            {
                UseParameters(Index == 0);
                REXParameter.ParameterState State = this.State(HostElement, true);
                if (State == REXParameter.ParameterState.Ok || State == REXParameter.ParameterState.Copied || State == REXParameter.ParameterState.Other)
                {
                    ExtensionId = GetValue(HostElement, REXParameter.ParameterType.Extension);
                    if (ExtensionId != "" && ExtensionId != null)
                    {
                        if (!ListExtensionIdRet.Contains(ExtensionId))
                        {
                            ListExtensionIdRet.Add(ExtensionId);
                            HostElementsRet.Add(HostElement);
                        }
                    }
                }

                // Runs whatever the parameter state, unlike the Extension parameter read above;
                // modules with empty names are ignored.
                List<REXExtensionModule> ListExtensions = this.GetExtensions(HostElement);
                if (ListExtensions != null)
                {
                    foreach (REXExtensionModule Extension in ListExtensions)
                    {
                        if (Extension.Name != "" && !ListExtensionIdRet.Contains(Extension.Name))
                        {
                            ListExtensionIdRet.Add(Extension.Name);
                            HostElementsRet.Add(HostElement);
                        }
                    }
                }
            }
            return ListExtensionIdRet;
        }

        /// <summary>
        /// Returns the host of a rebar or an opening, or null for anything else, for a null
        /// element, or when the host cannot be found; callers then fall back to the element itself.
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
                        // A rebar stores its host as an id, resolved in the rebar's own document.
                        Element HostElement = Rebar.Document.GetElement(Rebar.GetHostId());
                        if (HostElement != null)
                            return HostElement;
                    }
                }
                if (Element is Autodesk.Revit.DB.Opening)
                {
                    Autodesk.Revit.DB.Opening Opening = Element as Autodesk.Revit.DB.Opening;
                    if (Opening != null)
                    {
                        // An opening exposes its host element directly.
                        Element HostElement = Opening.Host;
                        if (HostElement != null)
                            return HostElement;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Writes the string through the parameter matched by the type's GUID; false when the
        /// element lacks the parameter, otherwise the result of Parameter.Set.
        /// </summary>
        public override bool SetValue(Element Element, REXParameter.ParameterType Type, ref string Value)
        {
            Parameter Parameter = GetElementParameter(Element, Type);
            if (Parameter != null)
            {
                return Parameter.Set(Value);
            }
            return false;
        }

        /// <summary>
        /// An absent parameter yields "", while AsString on a present one can still return null,
        /// which is why callers test for both.
        /// </summary>
        public override string GetValue(Element Element, REXParameter.ParameterType Type)
        {
            Parameter Parameter = GetElementParameter(Element, Type);
            if (Parameter != null)
            {
                return Parameter.AsString();
            }
            return "";
        }

        /// <summary>
        /// Plain get/set over REXParametersFileVal.
        /// </summary>
        public string REXParametersFile
        {
            get
            {
                return REXParametersFileVal;
            }
            set
            {
                REXParametersFileVal = value;
            }
        }

        /// <summary>
        /// Bind mode: Check is false and Remove is false.
        /// </summary>
        protected virtual bool Setup(Application RevitApp, DelegateGetExtensionName GetExtensionName, List<BuiltInCategory> ListCategory)
        {
            return Setup(RevitApp, GetExtensionName, ListCategory, false);
        }

        protected virtual bool Setup(Application RevitApp, DelegateGetExtensionName GetExtensionName, List<BuiltInCategory> ListCategory, bool Check)
        {
            return Setup(RevitApp, GetExtensionName, ListCategory, Check, false);
        }

        /// <summary>
        /// Binds, removes or checks the parameters. Check answers only whether project information
        /// has the Parameters-type parameter. In bind mode an existing Tag parameter means the
        /// parameters are already there; MustUpdate then decides between returning at once and
        /// rebinding with values kept. Categories come from the list, or every category that allows
        /// bound parameters. Returns false on any failure, logging exceptions.
        /// </summary>
        protected virtual bool Setup(Autodesk.Revit.ApplicationServices.Application RevitApp, DelegateGetExtensionName GetExtensionName, List<BuiltInCategory> ListCategory, bool Check, bool Remove)
        {
            if (RevitApp == null)
                return false;
            // AppRef and the extension-name delegate are set before any check, so they stay
            // assigned even when Setup returns false.
            this.RevitApp = RevitApp;
            AppRef = RevitApp;
            this.GetExtensionName = GetExtensionName;

            // These early returns come before the shared file name is saved or changed, so there
            // is nothing to restore.
            if (ActiveDocument == null)
                return false;
            try
            {
                // From here on every exit goes through EndSetup, so Revit's shared parameters
                // setting is put back after ReadParamaetersData changes it.
                OldParametersFileVal = RevitApp.SharedParametersFilename;
                DefinitionFile DefFile;
                if (!ReadParamaetersData(out DefFile))
                {
                    EndSetup();
                    return false;
                }
                if (DefFile == null)
                {
                    EndSetup();
                    return false;
                }
                bool Found = false;
                Element ProjectInformationElement = ActiveDocument.ProjectInformation;
                // Check mode returns before categories are built, so it never alters bindings.
                if (Check)
                {
                    if (GetElementParameter(ProjectInformationElement, REXParameter.ParameterType.Parameters) != null)
                    {
                        EndSetup();
                        return true;
                    }
                    else
                    {
                        EndSetup();
                        return false;
                    }
                }
                else if (!Remove && ProjectInformationElement != null && GetElementParameter(ProjectInformationElement, REXParameter.ParameterType.Tag) != null)
                {
                    // Found doubles as the Update flag for BindParameters: true means store
                    // values, remove and re-insert the bindings, then write the values back.
                    Found = MustUpdate();
                    if (!Found)
                    {
                        EndSetup();
                        return true;
                    }
                }
                CategorySet Categories;
                // A list whose categories all refuse bound parameters still gives an empty,
                // non-null set.
                if (ListCategory != null)
                {
                    Categories = CreateCategories(ListCategory);
                    if (Categories == null)
                    {
                        EndSetup();
                        return false;
                    }
                }
                else
                {
                    Categories = CreateAllCategories();
                    if (Categories == null)
                    {
                        EndSetup();
                        return false;
                    }
                }

                // DefFile comes from the second read pass, and the set left active by that pass
                // also chooses the group name that RemoveParameters or BindParameters looks up.
                if (Remove)
                {
                    RemoveParameters(Categories, DefFile);
                }
                else
                {
                    BindParameters(Categories, DefFile, Found);
                }

                EndSetup();
                return true;
            }
            catch (Exception ex)
            {
                REXLogger.Log(REXLogger.Level.Failure, "REXParameters.Setup exception!:", ex);
                EndSetup();
            }
            return false;
        }

        /// <summary>
        /// Restores the user's shared parameters file; a failure is logged rather than thrown, so
        /// Setup's own result stands.
        /// </summary>
        protected virtual void EndSetup()
        {
            try
            {
                RestoreRevitParametersFile();
            }
            catch (Exception ex)
            {
                REXLogger.Log(REXLogger.Level.Failure, "REXParameters.EndSetup exception!:", ex);
            }
        }

        /// <summary>
        /// Returns elements of the categories in ListCategory, which the QueryCategories handlers
        /// fill. With no categories no elements are returned.
        /// </summary>
        public IList<Element> GetElements()
        {
            // The list is filled once and cached; categories added by handlers later are not
            // picked up while it is non-empty.
            if (ListCategory == null)
                ListCategory = new List<BuiltInCategory>();
            // Handlers add to the same list instance they are given.
            if ((ListCategory.Count == 0) && (QueryCategories != null))
                QueryCategories(ListCategory);

            FilteredElementCollector ElementCollector = new FilteredElementCollector(ActiveDocument);

            IList<Autodesk.Revit.DB.ElementFilter> CategoriesFilters = new List<Autodesk.Revit.DB.ElementFilter>();
            foreach (BuiltInCategory Item in ListCategory)
            {
                CategoriesFilters.Add(new Autodesk.Revit.DB.ElementCategoryFilter(Item));
            }
            // LogicalOrFilter is not built from an empty list; an empty category list gives an
            // empty result instead.
            if (CategoriesFilters.Count == 0)
                return new List<Element>();
            return ElementCollector.WherePasses(new LogicalOrFilter(CategoriesFilters)).ToElements();
        }

        /// <summary>
        /// Appends one "name &gt; value" line per parameter for every element of the queried
        /// categories whose state is Ok, Copied or Other; the caller's list is extended, not
        /// replaced.
        /// </summary>
        public void Dump(ref List<string> TextLines)
        {
            foreach (Element Element in GetElements())
            {
                if (Element != null)
                {
                    REXParameter.ParameterState State = this.State(Element, true);
                    if (State == REXParameter.ParameterState.Ok || State == REXParameter.ParameterState.Copied || State == REXParameter.ParameterState.Other)
                    {
                        foreach (REXParameter Item in this.Parameters)
                        {
                            string Value = GetValue(Element, Item.Type);
                            TextLines.Add(GetParameterName(Item.Name) + " > " + Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pass 0 uses UseParameters(true), pass 1 UseParameters(false). Each pass switches Revit
        /// to that set's file, opens it and copies GUIDs into the parameters. Any failure returns
        /// false at once. On success DefFile is the second pass's file.
        /// </summary>
        private bool ReadParamaetersData(out DefinitionFile DefFile)
        {
            DefFile = null;
            for (byte Index = 0; Index < 2; Index++)
            {
                UseParameters(Index == 0);
                // Changes Revit's global shared parameters setting; Setup saved the previous value
                // and EndSetup puts it back.
                AssignRevitParametersFile();
                DefFile = OpenDefinitionFile();
                if (DefFile == null)
                    return false;
                if (!AssignParameters(DefFile))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// OpenSharedParameterFile reads whichever file this setting names, so it has to be set
        /// first.
        /// </summary>
        private void AssignRevitParametersFile()
        {
            RevitApp.SharedParametersFilename = GetREXParamsPath();
        }

        /// <summary>
        /// Runs only when a non-empty name was saved; otherwise the REX file name stays assigned.
        /// Resetting the saved value to null makes a second call do nothing.
        /// </summary>
        private void RestoreRevitParametersFile()
        {
            if (OldParametersFileVal != null && OldParametersFileVal != "")
            {
                RevitApp.SharedParametersFilename = OldParametersFileVal;
                OldParametersFileVal = null;
            }
        }

        /// <summary>
        /// Both sets live in the shared-data "Revit" folder; the set compared against
        /// ParametersCurrent picks FileREXParams or FileREXParamsCompatible.
        /// </summary>
        private string GetREXParamsPath()
        {
            REXEnvironment REXEnv = new REXEnvironment(REXConst.ENG_DedicatedVersionName);
            if (Parameters == ParametersCurrent)
                return Path.Combine(REXEnv.GetPath(REXEnvironment.PathType.SharedData, "Revit"), FileREXParams);
            else
                return Path.Combine(REXEnv.GetPath(REXEnvironment.PathType.SharedData, "Revit"), FileREXParamsCompatible);
        }

        /// <summary>
        /// Returns null and logs the path when the file is missing or Revit cannot open it.
        /// </summary>
        private DefinitionFile OpenDefinitionFile()
        {
            DefinitionFile DefFile = null;

            // The existence check keeps Revit from being asked to open a missing file.
            if (File.Exists(RevitApp.SharedParametersFilename))
                DefFile = RevitApp.OpenSharedParameterFile();

            if (DefFile == null)
            {
                REXLogger.Log(REXLogger.Level.Failure, "No parameters file!:" + RevitApp.SharedParametersFilename);
                return null;
            }
            return DefFile;
        }

        /// <summary>
        /// Finds the group named for the active set, then copies each definition's GUID into the
        /// parameters whose names match ignoring case. A parameter with no matching definition
        /// keeps its earlier Id. Returns false only when the group is absent.
        /// </summary>
        private bool AssignParameters(DefinitionFile DefFile)
        {
            DefinitionGroup DefGroup = null;
            string GroupName = GetParamsGroupName();
            foreach (DefinitionGroup Group in DefFile.Groups)
            {
                if (Group.Name == GroupName)
                {
                    DefGroup = Group;
                    break;
                }
            }
            if (DefGroup == null)
            {
                REXLogger.Log(REXLogger.Level.Failure, "No REX group for parameters!:" + DefGroup);
                return false;
            }

            foreach (ExternalDefinition Definition in DefGroup.Definitions)
            {
                foreach (REXParameter Parameter in this.Parameters)
                {
                    // GetParameterName turns the parameter's name into the name used in the file
                    // before comparing.
                    if (GetParameterName(Parameter.Name).ToLower() == Definition.Name.ToLower())
                        Parameter.Id = Definition.GUID;
                }
            }
            return true;
        }

        /// <summary>
        /// Turns built-in category enums into the document's Category objects, keeping only those
        /// that allow bound parameters. Each document category is inserted at most once, so
        /// duplicates in the list are harmless.
        /// </summary>
        private Autodesk.Revit.DB.CategorySet CreateCategories(List<BuiltInCategory> ListCategory)
        {
            Autodesk.Revit.DB.CategorySet Categories = RevitApp.Create.NewCategorySet();
            if (Categories == null)
            {
                REXLogger.Log(REXLogger.Level.Failure, "Can't create categories!");
                return null;
            }
            Categories.Clear();
            foreach (Category Cat in ActiveDocument.Settings.Categories)
            {
                foreach (BuiltInCategory Item in ListCategory)
                {
                    // Built-in category ids match the enum's numeric value, so the enum cast is
                    // compared with Cat.Id.Value.
                    long Value = (long)Item;
                    if (Cat.Id.Value == Value)
                    {
                        // The break also ends the inner search for this category, so a category
                        // refusing bound parameters is simply left out.
                        if (!Cat.AllowsBoundParameters)
                            break;
                        Categories.Insert(Cat);
                        break;
                    }
                }
            }
            return Categories;
        }

        /// <summary>
        /// Binding target when Setup has no category list: every document category that accepts
        /// bound parameters.
        /// </summary>
        private Autodesk.Revit.DB.CategorySet CreateAllCategories()
        {
            Autodesk.Revit.DB.CategorySet Categories = RevitApp.Create.NewCategorySet();
            if (Categories == null)
            {
                REXLogger.Log(REXLogger.Level.Failure, "Can't create categories!");
                return null;
            }
            foreach (Category Cat in ActiveDocument.Settings.Categories)
            {
                if (Cat.AllowsBoundParameters)
                {
                    Categories.Insert(Cat);
                }
            }
            return Categories;
        }

        /// <summary>
        /// Single-category variant; the loop stops at the first matching category whether or not it
        /// was inserted.
        /// </summary>
        private Autodesk.Revit.DB.CategorySet CreateCategories(BuiltInCategory ItemCategory)
        {
            Autodesk.Revit.DB.CategorySet Categories = RevitApp.Create.NewCategorySet();
            if (Categories == null)
            {
                REXLogger.Log(REXLogger.Level.Failure, "Can't create categories!");
                return null;
            }
            Categories.Clear();
            foreach (Category Cat in ActiveDocument.Settings.Categories)
            {
                long Value = (long)ItemCategory;
                if (Cat.Id.Value == Value)
                {
                    if (!Cat.AllowsBoundParameters)
                        break;
                    Categories.Insert(Cat);
                    break;
                }
            }
            return Categories;
        }

        /// <summary>
        /// An empty or null version name gives the plain "REXParams.txt".
        /// </summary>
        private string GetParamsFileName(string VersionName)
        {
            string ParamsFile;
            if (VersionName != "" && VersionName != null)
                ParamsFile = "REXParams." + VersionName + ".txt";
            else
                ParamsFile = "REXParams.txt";
            return ParamsFile;
        }

        /// <summary>
        /// Group naming follows the same rule: "Extensions." plus the version name, or "REX" when
        /// it is empty.
        /// </summary>
        private string GetParamsGroupName(string VersionName)
        {
            string GroupName;
            if (VersionName != "" && VersionName != null)
                GroupName = "Extensions." + VersionName;
            else
                GroupName = "REX";
            return GroupName;
        }

        /// <summary>
        /// Same choice as GetREXParamsPath, so the group looked up always belongs to the file that
        /// was opened for that set.
        /// </summary>
        private string GetParamsGroupName()
        {
            if (Parameters == ParametersCurrent)
                return GetParamsGroupName(REXConst.ENG_DedicatedVersionName);
            else
                return GetParamsGroupName(REXConst.ENG_DedicatedCompatibileVersionName);
        }

        /// <summary>
        /// Before bindings are rebuilt, saves every non-empty parameter value of each queried
        /// element into UpdateParametersCache, keyed by element id and parameter type. Elements
        /// with no values get no entry. Any exception stops the whole loop and leaves the cache
        /// partly filled.
        /// </summary>
        private void StoreParametersData()
        {
            if (ActiveDocument == null)
                return;

            int Count = 0;
            try
            {
                foreach (Element Element in GetElements())
                {
                    if (Element != null)
                    {
                        if (UpdateParametersCache == null)
                            UpdateParametersCache = new Dictionary<long, Dictionary<REXParameter.ParameterType, string>>();

                        Dictionary<REXParameter.ParameterType, string> DictionaryParameters = new Dictionary<REXParameter.ParameterType, string>();
                        for (int L = 0; L < this.Parameters.Count; L++)
                        {
                            string Value = GetValue(Element, this.Parameters[L].Type);
                            // If two entries in Parameters share a Type, Dictionary.Add throws and
                            // the catch below ends the store.
                            if (!string.IsNullOrEmpty(Value))
                            {
                                DictionaryParameters.Add(this.Parameters[L].Type, GetValue(Element, this.Parameters[L].Type));
                            }
                        }
                        // UpdateParametersCache.Add throws if an element id is already cached, so
                        // the cache must be empty or null when this runs.
                        if (DictionaryParameters.Count > 0)
                            UpdateParametersCache.Add(Element.Id.Value, DictionaryParameters);
                        Count++;
                    }
                }
            }
            catch (Exception ex)
            {
                REXLogger.Log(REXLogger.Level.Failure, "Error storing parameters data!", ex);
            }
        }

        /// <summary>
        /// Writes cached values back through SetValue, skipping elements no longer in the document,
        /// then clears the cache and sets it to null for the next update.
        /// </summary>
        private void RestoreParametersData()
        {
            try
            {
                if (UpdateParametersCache == null)
                    return;
                if (ActiveDocument == null)
                    return;
                // Keys are only read here; the dictionary is not changed during the loop.
                foreach (long ElementId in UpdateParametersCache.Keys)
                {
                    ElementId IdValue = new ElementId(ElementId);
                    Element Element = ActiveDocument.GetElement(IdValue);
                    if (Element != null)
                    {
                        Dictionary<REXParameter.ParameterType, string> DictionaryParameters = UpdateParametersCache[ElementId];
                        if (DictionaryParameters != null)
                        {
                            foreach (REXParameter.ParameterType Key in DictionaryParameters.Keys)
                            {
                                string Value = DictionaryParameters[Key];
                                SetValue(Element, Key, ref Value);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                REXLogger.Log(REXLogger.Level.Failure, "Error restoring parameters data!", ex);
            }
            // Runs after an exception too, but not after the early returns above, so a cache kept
            // while no document is active survives to a later call.
            UpdateParametersCache.Clear();
            UpdateParametersCache = null;
        }

        private void BindParameters(Autodesk.Revit.DB.CategorySet Categories, DefinitionFile DefFile)
        {
            BindParameters(Categories, DefFile, false);
        }

        /// <summary>
        /// Binds every definition of the active set's group to one instance binding over
        /// Categories. With Update, values are stored first, each definition's old binding is
        /// removed before insert, and values are written back afterwards. Removing a binding takes
        /// the parameter and its values off the elements. Progress hooks wrap the loop, and the
        /// parameter version is saved at the end.
        /// </summary>
        private void BindParameters(Autodesk.Revit.DB.CategorySet Categories, DefinitionFile DefFile, bool Update)
        {
            DefinitionGroup DefGroup = null;
            string GroupName = GetParamsGroupName();
            foreach (DefinitionGroup Group in DefFile.Groups)
            {
                if (Group.Name == GroupName)
                {
                    DefGroup = Group;
                    break;
                }
            }

            if (DefGroup == null)
            {
                REXLogger.Log(REXLogger.Level.Failure, "No REX group for parameters!:" + DefGroup);
                return; 
            }

            // The hook receives the definition count minus one, for example 4 for a group of 5,
            // and then one step call per definition.
            OnStartBinding(DefGroup.Definitions.Size - 1);
            try
            {
                // Values must be captured before Remove below drops them with the binding.
                if (Update)
                    StoreParametersData();

                Autodesk.Revit.DB.BindingMap Bindings = ActiveDocument.ParameterBindings;
                if (Bindings != null)
                {
                    // One binding object, covering all the categories, is shared by every
                    // definition.
                    Autodesk.Revit.DB.Binding NewBinding = RevitApp.Create.NewInstanceBinding(Categories);
                    if (NewBinding != null)
                    {
                        foreach (ExternalDefinition Definition in DefGroup.Definitions)
                        {
                            OnStepBinding();

                            // A fresh bind inserts without removing first; an update replaces the
                            // existing binding.
                            if (Update)
                                Bindings.Remove(Definition);
                            ExternalDefinition Def = Definition as ExternalDefinition;
                            if (Def != null)
                            {
                                // A failure on one definition is logged and the loop continues
                                // with the next.
                                try
                                {
                                    Bindings.Insert(Def, NewBinding);
                                }
                                catch (Exception ex)
                                {
                                    REXLogger.Log(REXLogger.Level.Failure, "Error binding parameter!:" + Definition.Name, ex);
                                }
                                if (Def.Name == "")
                                    REXLogger.Log(REXLogger.Level.Failure, "Error binding parameter!:" + Definition.Name);
                            }
                            else
                                REXLogger.Log(REXLogger.Level.Failure, "Error binding parameter! Null definition.");
                        }
                    }
                }

                // Runs only if nothing above threw, since the outer catch skips it.
                if (Update)
                    RestoreParametersData();

                // Called on every bind that reaches the end of the loop, update or not.
                SaveParametersVersion();
            }
            catch (Exception ex)
            {
                REXLogger.Log(REXLogger.Level.Failure, "Error binding parameters!", ex);
            }
            // Runs after success or a caught exception, but not after the missing-group return,
            // which also skips OnStartBinding.
            OnEndBinding();
        }

        /// <summary>
        /// Looks up the GUID assigned to the type, which AssignParameters fills from the definition
        /// file.
        /// </summary>
        public Autodesk.Revit.DB.Parameter GetElementParameter(Autodesk.Revit.DB.Element Element, REXParameter.ParameterType Type)
        {
            Guid Id = ParameterId(Type);
            return GetElementParameter(Element, Id);
        }

        /// <summary>
        /// Any exception, including a null element, is logged and turned into null, so callers see
        /// the same result as a missing parameter.
        /// </summary>
        public Autodesk.Revit.DB.Parameter GetElementParameter(Autodesk.Revit.DB.Element Element, System.Guid Id)
        {
            try
            {
                return Element.get_Parameter(Id);
            }
            catch (Exception ex)
            {
                REXLogger.Set("");
                REXLogger.Log(REXLogger.Level.Failure, "REXParameters.GetElementParameter exception!:", ex);
                return null;
            }
        }

        /// <summary>
        /// Removes the binding of every definition in the active set's group from the document,
        /// with the same progress hooks and logging as binding.
        /// </summary>
        private void RemoveParameters(Autodesk.Revit.DB.CategorySet Categories, DefinitionFile DefFile)
        {
            DefinitionGroup DefGroup = null;
            string GroupName = GetParamsGroupName();
            foreach (DefinitionGroup Group in DefFile.Groups)
            {
                if (Group.Name == GroupName)
                {
                    DefGroup = Group;
                    break;
                }
            }

            if (DefGroup == null)
            {
                REXLogger.Log(REXLogger.Level.Failure, "No REX group for parameters!:" + DefGroup);
                return;
            }

            OnStartBinding(DefGroup.Definitions.Size - 1);

            try
            {
                Autodesk.Revit.DB.BindingMap Bindings = ActiveDocument.ParameterBindings;
                if (Bindings != null)
                {
                    Autodesk.Revit.DB.Binding NewBinding = RevitApp.Create.NewInstanceBinding(Categories);
                    if (NewBinding != null)
                    {
                        foreach (ExternalDefinition Definition in DefGroup.Definitions)
                        {
                            OnStepBinding();
                            // Removing the binding also removes the parameter values from the
                            // elements.
                            Bindings.Remove(Definition);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                REXLogger.Log(REXLogger.Level.Failure, "Error removing parameters!", ex);
            }
            OnEndBinding();
        }

        /// <summary>
        /// Virtual hook; the base version loads regional settings through a Loading event.
        /// </summary>
        public virtual bool LoadRegionalSettings(IREXPreferences2 preferences)
        {
            return RegionalSettingsLoad(preferences);
        }

        public virtual bool SaveRegionalSettings(IREXPreferences2 preferences)
        {
            return RegionalSettingsChanged(preferences);
        }

        /// <summary>
        /// Sends a Saving event through a preferences helper tied to AppRef, which Setup assigns;
        /// the result is always true.
        /// </summary>
        public bool RegionalSettingsChanged(IREXPreferences2 preferences)
        {
            REXRevitPreferencesParameters PreferencesParameters = new REXRevitPreferencesParameters();
            PreferencesParameters.Set(AppRef, preferences);
            REXManagerEventArgs EventArgs = new REXManagerEventArgs();
            EventArgs.Type = Autodesk.REX.Framework.REXManagerEventType.Saving;
            PreferencesParameters.HandleManagerEvent(ref EventArgs);
            return true;
        }

        /// <summary>
        /// Same as RegionalSettingsChanged but with a Loading event.
        /// </summary>
        public bool RegionalSettingsLoad(IREXPreferences2 preferences)
        {
            REXRevitPreferencesParameters PreferencesParameters = new REXRevitPreferencesParameters();
            PreferencesParameters.Set(AppRef, preferences);
            REXManagerEventArgs EventArgs = new REXManagerEventArgs();
            EventArgs.Type = Autodesk.REX.Framework.REXManagerEventType.Loading;
            PreferencesParameters.HandleManagerEvent(ref EventArgs);
            return true;
        }

        /// <summary>
        /// Empty progress hooks, called by BindParameters and RemoveParameters.
        /// </summary>
        public virtual void OnStartBinding(int Length)
        {
        }

        public virtual void OnStepBinding()
        {
        }

        public virtual void OnEndBinding()
        {
        }

        /// <summary>
        /// Reads the generated-elements record from project information's Group parameter as a map
        /// from element id to UniqueId. Returns null when there is no document, the parameter is
        /// empty or absent, or deserialization fails.
        /// </summary>
        public System.Collections.Generic.Dictionary<long, string> LoadGeneratedElements(Autodesk.Revit.ApplicationServices.Application App)
        {
            if (App == null)
                return null;
            if (ActiveDocument == null)
                return null;

            Element Element = ActiveDocument.ProjectInformation;
            if (Element != null)
            {
                string[] Values = new string[1];
                Values[0] = GetValue(Element, REXParameter.ParameterType.Group);
                if (Values[0] != null && Values[0] != "")
                {
                    Dictionary<long, string>  Ids = new Dictionary<long, string>();
                    // The serializer works on a one-element string array both ways; the same
                    // layout is used when saving.
                    if (REXSerialization.LoadFromString(ref Values, ref Ids))
                        return Ids;
                }
            }
            return null;
        }

        /// <summary>
        /// Records every currently selected element as generated; the ActiveDocument check also
        /// makes sure appUI exists before the selection is read.
        /// </summary>
        public bool SaveGeneratedSelectedElements(Autodesk.Revit.ApplicationServices.Application App)
        {
            if (App == null)
                return false;
            if (ActiveDocument == null)
                return false;

            System.Collections.Generic.List<long> Ids = new List<long>();
            // Ids are taken as they are; SaveGeneratedElements drops any that do not resolve to an
            // element.
            foreach (ElementId ElementId in appUI.ActiveUIDocument.Selection.GetElementIds())
            {
                Ids.Add(ElementId.Value);
            }
            return SaveGeneratedElements(App, Ids);
        }

        public bool SaveGeneratedElements(Autodesk.Revit.ApplicationServices.Application App, System.Collections.Generic.List<long> Elements)
        {
            return SaveGeneratedElements(App, Elements, true);
        }

        /// <summary>
        /// Merges the given ids into the stored record with their current UniqueId, then serializes
        /// and writes it to the Group parameter. The UniqueId lets a later check detect an id that
        /// now belongs to another element. Returns false if serializing or writing fails.
        /// </summary>
        public bool SaveGeneratedElements(Autodesk.Revit.ApplicationServices.Application App, System.Collections.Generic.List<long> Elements, bool VerifyDeleted)
        {
            if (App == null)
                return false;
            if (ActiveDocument == null)
                return false;

            // Pruning stale entries writes the parameter, so it must run before the record is
            // loaded below.
            if (VerifyDeleted)
                VerifyGeneratedElements(App);

            Element Element = ActiveDocument.ProjectInformation;
            // Called after verification, so the map reflects the pruned record.
            System.Collections.Generic.Dictionary<long, string> Ids = LoadGeneratedElements(App);

            if (Ids != null)
            {
                foreach (long Item in Elements)
                {
                    // An existing entry is dropped first so Add cannot throw on a duplicate key,
                    // and an id whose element is gone ends up removed from the record.
                    if (Ids.ContainsKey(Item))
                        Ids.Remove(Item);
                    ElementId IdValue = new ElementId(Item);
                    Element Obj = ActiveDocument.GetElement(IdValue);
                    if (Obj != null)
                        Ids.Add(Item, Obj.UniqueId);
                }
            }
            else
            {
                Ids = new Dictionary<long, string>();
                foreach (long Item in Elements)
                {
                    ElementId IdValue = new ElementId(Item);
                    Element Obj = ActiveDocument.GetElement(IdValue);
                    if (Obj != null)
                        Ids.Add(Item, Obj.UniqueId);
                }
            }

            string[] Values = new string[1];
            // The && stops the write when serialization fails; SetValue returns false when project
            // information lacks the Group parameter.
            return REXSerialization.SaveToString(ref Values, ref Ids) && SetValue(Element, REXParameter.ParameterType.Group, ref Values[0]);
        }

        /// <summary>
        /// Removes the given ids from the record without deleting the elements. Returns true only
        /// when something was removed and the write succeeded, so false also means nothing in the
        /// list was recorded.
        /// </summary>
        public bool FreeGeneratedElements(Autodesk.Revit.ApplicationServices.Application App, System.Collections.Generic.List<long> Elements)
        {
            if (App == null)
                return false;
            if (ActiveDocument == null)
                return false;

            System.Collections.Generic.Dictionary<long, string> Ids = LoadGeneratedElements(App);

            if (Ids != null)
            {
                bool Changed = false;
                foreach (long Item in Elements)
                {
                    if (Ids.ContainsKey(Item))
                    {
                        Ids.Remove(Item);
                        if (!Changed)
                            Changed = true;
                    }
                }
                // The record is rewritten only when it changed.
                if (Changed)
                {
                    Element Element = ActiveDocument.ProjectInformation;
                    if (Element != null)
                    {
                        string[] Values = new string[1];
                        if (REXSerialization.SaveToString(ref Values, ref Ids))
                            return SetValue(Element, REXParameter.ParameterType.Group, ref Values[0]);
                    }
                }
            }
            return false;
        }

        public bool ClearGeneratedElements(Autodesk.Revit.ApplicationServices.Application App)
        {
            return ClearGeneratedElements(App, false);
        }

        /// <summary>
        /// Deletes recorded elements from the document and removes them from the record. With All,
        /// every recorded element is deleted; otherwise only selected ones are. An entry is acted
        /// on only when the element's UniqueId still matches. Document.Delete and parameter writes
        /// require an open Revit transaction.
        /// </summary>
        public bool ClearGeneratedElements(Autodesk.Revit.ApplicationServices.Application App, bool All)
        {
            if (App == null)
                return false;
            if (ActiveDocument == null)
                return false;
            // Without All, an empty selection returns true at once with nothing done.
            if (!All)
            {
                if (appUI.ActiveUIDocument.Selection == null || appUI.ActiveUIDocument.Selection.GetElementIds().Count == 0)
                    return true;
            }

            bool Changed = false;
            System.Collections.Generic.Dictionary<long, string> Ids = LoadGeneratedElements(App);

            if (Ids != null)
            {
                // Keys are copied because Ids is changed inside the loop, and changing a
                // dictionary while enumerating it throws.
                System.Collections.Generic.List<long> KeysList = new List<long>();
                foreach (long Item in Ids.Keys)
                {
                    KeysList.Add(Item);
                }
                if (All)
                {
                    foreach (long Item in KeysList)
                    {
                        try
                        {
                            ElementId IdValue = new ElementId(Item);
                            Element Element = ActiveDocument.GetElement(IdValue);
                            // A matching UniqueId shows the id still refers to the recorded
                            // element rather than a new one that reused the number.
                            if (Element != null && Element.UniqueId == Ids[Item])
                            {
                                // If Delete throws, the empty catch skips this entry and it stays
                                // recorded.
                                ActiveDocument.Delete(Element.Id);

                                Ids.Remove(Item);
                                if (!Changed)
                                    Changed = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    if (appUI.ActiveUIDocument.Selection != null)
                    {
                        foreach (ElementId ElementId in appUI.ActiveUIDocument.Selection.GetElementIds())
                        {
                            Element ElementSel = appUI.ActiveUIDocument.Document.GetElement(ElementId);
                            string UniqueId;
                            // TryGetValue both checks membership and gives the UniqueId to
                            // compare, so unrecorded selected elements are left alone.
                            if (ElementSel != null && Ids.TryGetValue(ElementSel.Id.Value, out UniqueId) && UniqueId == ElementSel.UniqueId)
                            {
                                ActiveDocument.Delete(ElementSel.Id);
                                Ids.Remove(ElementSel.Id.Value);
                                if (!Changed)
                                    Changed = true;
                            }
                        }
                    }
                }
            }

            // When the record changed, the result is the outcome of the write.
            if (Changed)
            {
                Element Element = ActiveDocument.ProjectInformation;
                if (Element != null)
                {
                    string[] Values = new string[1];
                    if (REXSerialization.SaveToString(ref Values, ref Ids))
                        return SetValue(Element, REXParameter.ParameterType.Group, ref Values[0]);
                }
            }
            // Reached when nothing changed, or when project information is missing or
            // serialization fails after a change.
            return Changed;
        }

        /// <summary>
        /// Drops entries whose element no longer exists or whose id now belongs to an element with
        /// a different UniqueId, then rewrites the record if anything changed. Nothing is deleted
        /// from the document.
        /// </summary>
        public bool VerifyGeneratedElements(Autodesk.Revit.ApplicationServices.Application App)
        {
            if (App == null)
                return false;
            if (ActiveDocument == null)
                return false;

            bool Changed = false;
            System.Collections.Generic.Dictionary<long, string> Ids = LoadGeneratedElements(App);

            if (Ids != null)
            {
                // Copied for the same reason as in ClearGeneratedElements: entries are removed
                // during the loop.
                System.Collections.Generic.List<long> KeysList = new List<long>();
                foreach (long Item in Ids.Keys)
                {
                    KeysList.Add(Item);
                }
                    foreach (long Item in KeysList)
                    {
                        try
                        {
                            ElementId IdValue = new ElementId(Item);
                            Element Element = ActiveDocument.GetElement(IdValue);
                            // Both a missing element and a reused id make the entry stale.
                            if (Element == null)
                            {
                                Ids.Remove(Item);
                                if (!Changed)
                                    Changed = true;
                            }
                            else if (Element.UniqueId != Ids[Item])
                            {
                                // Exceptions from the lookup are swallowed, so that entry simply
                                // stays.
                                Ids.Remove(Item);
                                if (!Changed)
                                    Changed = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            

            if (Changed)
            {
                Element Element = ActiveDocument.ProjectInformation;
                if (Element != null)
                {
                    string[] Values = new string[1];
                    if (REXSerialization.SaveToString(ref Values, ref Ids))
                        return SetValue(Element, REXParameter.ParameterType.Group, ref Values[0]);
                }
            }
            return Changed;
        }

        /// <summary>
        /// Switches the active parameter set with UseParameters before checking, so the set stays
        /// switched afterwards.
        /// </summary>
        protected bool ParametersBinded(bool Compatible)
        {
            UseParameters(Compatible);
            return ParametersBinded();
        }

        /// <summary>
        /// The Tag parameter on project information shows that the active set's parameters are
        /// bound, the same test Setup uses before asking MustUpdate.
        /// </summary>
        protected bool ParametersBinded()
        {
            Element ProjectInformationElement = ActiveDocument.ProjectInformation;
            if (ProjectInformationElement != null && GetElementParameter(ProjectInformationElement, REXParameter.ParameterType.Tag) != null)
                return true;
            return false;
        }
    }
}
