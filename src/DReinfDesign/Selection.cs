/*
 * Collects concrete beams, columns and spread footings from the active Revit document into a list
 * of ElementData, and then drives the data exchange between Revit and Robot for them. GetElements,
 * or its wrappers GetRevitSelection and SelectElements, fills the list and the summary flags from
 * the current selection, from an id list or from the whole model; the BeamSupported,
 * ColumnSupported and SpreadFootSupported modes must be set first, because they decide which
 * supported elements are kept. AnalyseElements then links each element to a ModuleData of its type
 * in the project set, which GetElementsData, GetGlobalMappingData and Compare all read. The check
 * methods and RemoveWrongElems prune the list, and SendRevit2Robot and SendRobot2Revit work on the
 * project set's module list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

using Autodesk.REX.Framework;

using REX.API;
using REX.API.Reinforcement;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using REX.Common.Revit.Concrete;

using ElementType = REX.API.ElementType;
using ReinforcementSettings = REX.API.Reinforcement.ReinforcementSettings;

namespace REX.DReinfDesign
{
    /// <summary>
    /// Class for elements selection evaluation
    /// </summary>
    class Selection
    {
        /// <summary>
        /// Extension variable
        /// </summary>
        private Extension _ext;
        /// <summary>
        /// List of elements, include all container elements and reinforced elements
        /// </summary>
        private List<ElementData> _elements;
        /// <summary>
        /// Flag, if any analysed selected element contain reinforcement
        /// </summary>
        private bool _isAnyReinfElement;
        /// <summary>
        /// Flag, if any selected element is not supported
        /// </summary>
        private bool _isNotSupportedElement;
        /// <summary>
        /// Flag, if any analysed selected element is supported
        /// </summary>
        private bool _isAnySupportedElement;
        /// <summary>
        /// Flag, if element data are taken
        /// </summary>
        private bool _elementDataTaken;
        /// <summary>
        /// Flag, if selected elemnts only or all
        /// </summary>
        private bool _selectedElementsOnly;

        /// <summary>
        /// Selected elements mode - beam
        /// </summary>
        private bool _beamSupported;
        /// <summary>
        /// Selected elements mode - column
        /// </summary>
        private bool _columnSupported;
        /// <summary>
        /// Selected elements mode - spread foot
        /// </summary>
        private bool _spreadFootSupported;
        /// <summary>
        /// Flag, if elements without mark were selected
        /// </summary>
        private bool _isElementWithoutMark;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Ext">Extension</param>
        public Selection(Extension Ext)
        {
            // The three mode flags are not set here and keep their default false, so GetElements
            // keeps no element until at least one of BeamSupported, ColumnSupported or
            // SpreadFootSupported is set to true.
            _ext = Ext;
            _elements = new List<ElementData>();
            _isAnyReinfElement = false;
            _isNotSupportedElement = false;
        }

        /// <summary>
        /// List of analysed elements
        /// </summary>
        public List<ElementData> Elements
        {
            // Returns the live list rather than a copy, so callers that add to it or remove from
            // it change this object's state; GetElements itself adds through this property.
            get { return _elements; }
        }

        /// <summary>
        /// List of analysed elements
        /// </summary>
        public List<IElement> IElements
        {
            get
            {
                if (_elements != null)
                {
                    // A new list is built on each read, so adding to it or removing from it leaves
                    // _elements unchanged, while the items are the same ElementData objects.
                    List<IElement> iEls = new List<IElement>();

                    foreach (ElementData el in _elements)
                    {
                        iEls.Add(el);
                    }

                    return iEls;
                }

                return null;
            }
        }

        /// <summary>
        /// Flag, if any analysed selected element contain reinforcement
        /// </summary>
        public bool IsAnyReinfElement
        {
            get { return _isAnyReinfElement; }
        }
        /// <summary>
        /// Flag, if any analysed selected element is supported
        /// </summary>
        public bool IsAnySupportedElement
        {
            get { return _isAnySupportedElement; }
        }
        /// <summary>
        /// Flag, if any selected element is not supported
        /// </summary>
        public bool IsNotSupportedElement
        {
            get { return _isNotSupportedElement; }
        }
        /// <summary>
        /// Flag, if element data are taken
        /// </summary>
        public bool ElementDataTaken
        {
            get { return _elementDataTaken; }
        }
        /// <summary>
        /// Flag, if selected elemnts only or all
        /// </summary>
        public bool SelectedElementsOnly
        {
            get { return _selectedElementsOnly; }
        }
        /// <summary>
        /// Flag, if elements without mark were selected
        /// </summary>
        public bool IsElementWithoutMark
        {
            get { return _isElementWithoutMark; }
        }
        /// <summary>
        /// Selected elements mode - beam
        /// </summary>
        public bool BeamSupported
        {
            // The three mode flags are read by GetElements to decide which element types are kept,
            // and by ShowLimitationMessageBox to pick a message.
            get { return _beamSupported; }
            set { _beamSupported = value; }
        }
        /// <summary>
        /// Selected elements mode - column
        /// </summary>
        public bool ColumnSupported
        {
            get { return _columnSupported; }
            set { _columnSupported = value; }
        }
        /// <summary>
        /// Selected elements mode - spread foot
        /// </summary>
        public bool SpreadFootSupported
        {
            get { return _spreadFootSupported; }
            set { _spreadFootSupported = value; }
        }

        /// <summary>
        /// Commanddata
        /// </summary>
        private ExternalCommandData _commandData
        {
            // Resolved through the extension on each access instead of being stored, so it
            // reflects the command data current at that moment.
            get { return _ext.Revit.CommandData(); }
        }
        /// <summary>
        /// Active document
        /// </summary>
        private Document _activeDocument
        {
            get { return _commandData.Application.ActiveUIDocument.Document; }
        }
        /// <summary>
        /// Selected elements in Revit
        /// </summary>
        private ICollection<Element> _selectElem
        {
            get
            {
                // get elements from ElementIds
                List<Element> el = new List<Element>();

                // Each selected id is resolved to its Element; any null result is added unchanged,
                // and GetElements skips it through its own null check.
                foreach(ElementId elId in _commandData.Application.ActiveUIDocument.Selection.GetElementIds())
                {
                    el.Add(_commandData.Application.ActiveUIDocument.Document.GetElement(elId));
                }

                return el;
            }
        }

        /// <summary>
        /// Check existence of selection
        /// </summary>
        /// <returns></returns>
        public bool IsAnythingSelectedInRevit()
        {
            // Only counts the selected ids; unlike _selectElem it resolves no elements.
            return _ext.Revit.CommandData().Application.ActiveUIDocument.Selection.GetElementIds().Count > 0;
        }

        /// <summary>
        /// Analyse elements 
        /// </summary>
        /// <returns>Evaluation successful or unsuccessful</returns>
        public bool AnalyseElements()
        {
            // Gives every element in Elements a ModuleData of its type, reusing the first module
            // in the project set with a matching Type or creating one; for example two beams and
            // one column, with an empty module list, yield two new modules named DReinfBeam and
            // DReinfColumn, and both beams share the same beam module. Returns false when Elements
            // is empty.
            List<ModuleData> modules = _ext.Data.ProjectSet.ModuleList;

            // clear all data
            foreach (ModuleData mD in modules)
            {
                // The groups of every module are cleared before anything else, so they are left
                // empty even when there are no elements and the method returns false.
                mD.Elements.Clear();
            }

            // list of analysed elements
            if (Elements.Count > 0)
            {
                foreach (ElementData el in Elements)
                {
                    bool found = false;

                    foreach (ModuleData mD in modules)
                    {
                        // The first matching module wins; if the list held two modules of the same
                        // type, the later one would never be linked.
                        if (mD.Type == el.ElementType)
                        {
                            found = true;
                            el.ModuleData = mD;
                            break;
                        }
                    }

                    if (!found)
                    {
                        List<ElementGroup> groups = new List<ElementGroup>();
                        ModuleData mD = new ModuleData(el.ElementType, groups);

                        // Only the three types below get a module name here; any other type gets a
                        // module with no name set by this method.
                        switch (mD.Type)
                        {
                            case ElementType.Column:
                                mD.Name = "DReinfColumn";
                                break;
                            case ElementType.Beam:
                                mD.Name = "DReinfBeam";
                                break;
                            case ElementType.SpreadFooting:
                                mD.Name = "DReinfFootingSpread";
                                break;
                        }

                        // The new module is appended to the project set's list straight away, so
                        // later elements of the same type in this loop find it and do not create a
                        // second one.
                        modules.Add(mD);
                        el.ModuleData = mD;
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get list of selected elements from Revit
        /// </summary>
        /// <returns>Evaluation</returns>
        public bool GetRevitSelection()
        {
            // With selectedOnly true and no id list, every selected supported element is kept
            // without id filtering.
            return GetElements(true, null);
        }

        /// <summary>
        /// Get all elements
        /// </summary>
        /// <param name="doc">Document</param>
        /// <returns></returns>
        private IList<Element> GetAllElements(Document doc)
        {
            // Non-type elements come first, followed by the element types; types are neither
            // FamilyInstance nor Rebar, so in GetElements they only reach the wall, opening and
            // floor checks and match none of them.
            List<Element> allEls = new List<Element>(new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements());
            List<Element> allTyps = new List<Element>(new FilteredElementCollector(doc).WhereElementIsElementType().ToElements());

            allEls.AddRange(allTyps);

            return allEls;
        }

        /// <summary>
        /// Get list of elements
        /// </summary>
        /// <param name="selectedOnly">Evalute only selected or all elements</param>
        /// <param name="elementId">Selected element_ids, if only one element, evaluate all elements selected element, if null all elements).</param>
        /// <returns></returns>
        public bool GetElements(bool selectedOnly, List<long> elementId = null)
        {
            // Every call starts from scratch: the previous elements and all result flags are
            // dropped, while the mode flags are kept, so AnalyseElements and GetElementsData have
            // to run again afterwards.
            _elements.Clear();
            _isAnyReinfElement = false;
            _isAnySupportedElement = false;
            _isNotSupportedElement = false;
            _selectedElementsOnly = selectedOnly;
            _elementDataTaken = false;
            _isElementWithoutMark = false;

            try
            {
                // Holds the host ids already added, so that a column selected together with one of
                // its rebars, or two rebars of the same beam, gives only one entry.
                List<long> foundedElems = new List<long>();

                IEnumerator ie = null;
                List<Element> elColl = null;
                bool elementIdExist = false;

                // Id filtering applies only to a non-empty list; a null or empty list filters
                // nothing.
                if (elementId != null && elementId.Count > 0)
                {
                    elementIdExist = true;
                }

                // filtered selected elements
                if (selectedOnly)
                {
                    // With selectedOnly true the Revit selection is the source even when an id
                    // list is given; that list then only acts as a filter through elementIdExist.
                    ie = _selectElem.GetEnumerator();
                }
                else
                {
                    // filtered selected element of elementId
                    if (elementId != null)
                    {
                        // A single id is resolved directly, so only that element is examined; with
                        // two or more ids, for example 123 and 456, the whole model is scanned and
                        // kept only where the host id is in the list.
                        if (elementId.Count == 1)
                        {
                            elColl = new List<Element>();

                            Element el = _activeDocument.GetElement(new ElementId(elementId[0]));
                            if (el != null)
                            {
                                elColl.Add(el);
                            }

                            ie = elColl.GetEnumerator();
                        }
                        else
                        {
                            // A non-empty list is used as a filter later; an empty but non-null
                            // list also lands here, and because elementIdExist is false it then
                            // behaves like null and takes every supported element.
                            elColl = new List<Element>(GetAllElements(_activeDocument));
                            ie = elColl.GetEnumerator();
                        }
                    }
                    else
                    {
                        // filtered all elements
                        elColl = new List<Element>(GetAllElements(_activeDocument));
                        ie = elColl.GetEnumerator();
                    }
                }

                while (ie.MoveNext())
                {
                    // select only supported elements
                    Element el = ie.Current as Element;
                    if (el != null)
                    {
                        FamilyInstance famIns = el as FamilyInstance;
                        // A Rebar is not a FamilyInstance, so a selected bar is resolved to its
                        // host below and the host is evaluated in its place.
                        Rebar reb = el as Rebar;

                        // reinforcement is family- get family instance
                        if (famIns == null)
                        {
                            if (reb != null)
                            {
                                // When the host is not a family instance, for example a wall or a
                                // floor, the cast yields null, and the bar falls through to the
                                // wall, opening and floor checks, none of which it matches, so it
                                // sets no flag.
                                famIns = _activeDocument.GetElement(reb.GetHostId()) as FamilyInstance;
                            }
                        }

                        if (famIns != null)
                        {
                            StructuralType strType = famIns.StructuralType;

                            if (famIns != null)
                            {
                                bool isSupported = false;

                                // Beams and columns pass only as Concrete or PrecastConcrete,
                                // footings also as Other; every other structural type passes this
                                // test but is marked not supported in the second switch below.
                                switch (strType)
                                {
                                    case StructuralType.Beam:
                                    case StructuralType.Column:
                                        if (REXGeometryRvt.GetFamilyMaterial(famIns).Equals(StructuralMaterialType.Concrete) || REXGeometryRvt.GetFamilyMaterial(famIns).Equals(StructuralMaterialType.PrecastConcrete))
                                        {
                                            isSupported = true;
                                        }
                                        break;
                                    case StructuralType.Footing:
                                        if (REXGeometryRvt.GetFamilyMaterial(famIns).Equals(StructuralMaterialType.Concrete) ||
                                            REXGeometryRvt.GetFamilyMaterial(famIns).Equals(StructuralMaterialType.PrecastConcrete) ||
                                            REXGeometryRvt.GetFamilyMaterial(famIns).Equals(StructuralMaterialType.Other))
                                        {
                                            isSupported = true;
                                        }
                                        break;
                                    default:
                                        isSupported = true;
                                        break;
                                }

                                if (isSupported)
                                {
                                    // The host's id is used for filtering and duplicates, so a
                                    // rebar passes the id filter only when its host's id is in the
                                    // list.
                                    long elId = famIns.Id.Value;

                                    // control existence of element in Revit selection
                                    if (elementIdExist)
                                    {
                                        // Elements left out by the filter are not recorded in
                                        // foundedElems, so they add nothing and set no flag.
                                        if (!elementId.Contains(elId))
                                        {
                                            continue;
                                        }
                                    }

                                    // add element
                                    if (!foundedElems.Contains(elId))
                                    {
                                        // Recorded before the mode check, so an element dropped
                                        // because its mode is off is also not evaluated again.
                                        foundedElems.Add(elId);
                                        List<object> views = new List<object>();
                                        views.Add(famIns);
                                        List<object> elemIds = new List<object>();
                                        // The stored id is the host's id, which for a selected
                                        // rebar is the member it reinforces rather than the
                                        // bar itself.
                                        elemIds.Add(elId);
                                        List<object> matmapData = new List<object>();
                                        ElementType type;
                                        bool addElement = true;

                                        // control of supported element by mode
                                        switch (strType)
                                        {
                                            // _isAnySupportedElement is set even when the mode
                                            // excludes the type, so a concrete beam with beam mode
                                            // off counts as supported although it is not added.
                                            case StructuralType.Beam:
                                                type = ElementType.Beam;
                                                _isAnySupportedElement = true;
                                                if (!_beamSupported) addElement = false;
                                                break;
                                            case StructuralType.Footing:
                                                type = ElementType.SpreadFooting;
                                                _isAnySupportedElement = true;
                                                if (!_spreadFootSupported) addElement = false;
                                                break;
                                            case StructuralType.Column:
                                                type = ElementType.Column;
                                                _isAnySupportedElement = true;
                                                if (!_columnSupported) addElement = false;
                                                break;
                                            default:
                                                // Reached by a family instance of any other
                                                // structural type, such as a brace or a
                                                // non-structural family, which then sets
                                                // _isNotSupportedElement.
                                                type = ElementType.Unknown;
                                                _isNotSupportedElement = true;
                                                addElement = false;
                                                break;
                                        }

                                        if (addElement)
                                        {
                                            // Only the instance, its host id and the type are
                                            // filled here; mark, material and reinforcement data
                                            // are read later by GetElementsData.
                                            ElementData elData = new ElementData(views, elemIds, type, matmapData, "", null, "",
                                                                                 null, false, null, false, 0.0, null);
                                            Elements.Add(elData);

                                            // A quick check based on the rebar count parameter,
                                            // made before the full element data are read.
                                            if (HasElementReinforcement(famIns))
                                            {
                                                _isAnyReinfElement = true;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Walls, openings and floors mark the selection as containing an
                            // unsupported element; any other non-family element, such as a level
                            // or an element type, is ignored without a flag.
                            Wall wall = el as Wall;
                            if (wall != null)
                            {
                                _isNotSupportedElement = true;
                            }

                            Opening opening = el as Opening;
                            if (opening != null)
                            {
                                _isNotSupportedElement = true;
                            }

                            Floor floor = el as Floor;
                            if (floor != null)
                            {
                                _isNotSupportedElement = true;
                            }
                        }
                    }
                }

                if (elColl != null)
                {
                    // Drops the references held by the temporary list built for this scan.
                    elColl.Clear();
                }

                // True only when at least one element was kept; any exception ends the scan
                // without a message and returns false, while elements added before it stay in
                // Elements.
                if (this.Elements.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Get elements data
        /// </summary>
        /// <returns></returns>
        public bool GetElementsData()
        {
            // get all modules
            List<ModuleData> modules = _ext.Data.ProjectSet.ModuleList;

            // get all elements
            IList<Element> _allElements = REXGeometryRvt.FilterElements(_activeDocument, new Type[] { typeof(FamilyInstance),
                                                                        typeof(Wall),
                                                                        typeof(Opening),
                                                                        typeof(Floor),
                                                                        typeof(WallFoundation) });

            // get Bounding box of all elements
            ViewDetailLevel viewDetLevel = ViewDetailLevel.Fine;
            // The second tolerance passed below is a tenth of this value, 0.2.
            double roughness = 2;
            Dictionary<long, REXBoundBoxRevitElement> allBBox = null;
            // Bounding boxes are built once for every family instance, wall, opening, floor and
            // wall foundation in the document, and the same dictionary is handed to each element's
            // module drawer.
            REXBoundBoxExtended.BuildElementsBoundingBox(_allElements, 200, roughness, 0.1 * roughness, viewDetLevel, ref allBBox);

            if (!_ext.ExtensionContext.Control.NoUI)
            {
                // One progress step is planned per element; Step is called only for elements whose
                // module is supported.
                _ext.Progress.Steps = _elements.Count;
            }

            // for all elements, get element data
            foreach (ElementData el in _elements)
            {
                // Needs AnalyseElements to have run, because ModuleData is linked there and not by
                // GetElements.
                ModuleData moduleData = el.ModuleData;

                // The first element whose module is not supported ends the method with false;
                // elements handled before it keep their data, and _elementDataTaken stays false.
                if (moduleData.IsSupported)
                {
                    // set Bounding Box
                    moduleData.Draw.SetBoxModel(allBBox);

                    if (!_ext.ExtensionContext.Control.NoUI)
                    {
                        _ext.Progress.Step(REX.DReinfDesign.Resources.Strings.Texts.RunStepGetElementData);
                    }

                    // Flags are updated only when the external read succeeds; a failed read leaves
                    // them unchanged and the loop goes on with the next element.
                    if (_ext.ExternalExt.GetElementData(moduleData, el))
                    {
                        if (el.ReinforcementExist)
                        {
                            _isAnyReinfElement = true;
                        }

                        // The mark is trimmed first, so a mark made only of spaces counts as
                        // missing.
                        if (el.Mark.Trim() == "")
                        {
                            _isElementWithoutMark = true;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }

            // Set only after every element has been handled without hitting an unsupported module.
            _elementDataTaken = true;
            return true;
        }

        /// <summary>
        /// Check existence of element of Member with one steel.
        /// Returns existence of elements
        /// </summary>
        /// <param name="WrongElementID"></param>
        /// <returns></returns>
        public List<ElementData> CheckOneSteelTranLong(out List<string> WrongElementID)
        {
            // get all modules
            List<ModuleData> modules = _ext.Data.ProjectSet.ModuleList;

            // Within each element, main bar types are compared with each other and stirrup bar
            // types with each other, never main against stirrup; main bars all of one material and
            // stirrups all of another leave OneSteelOnly true, while two main bars of different
            // materials put the element in the returned list with OneSteelOnly false.
            List<ElementData> descs = new List<ElementData>();
            WrongElementID = new List<string>();
            foreach (ElementData el in _elements)
            {
                ModuleData moduleData = el.ModuleData;
                bool oneSteel = false;

                // Reset to true first, so every element gets a fresh value, including those
                // without mapping data.
                el.OneSteelOnly = true;
                if (el != null && el.ReinfMappingData != null)
                {
                    ReinforcementSettings reinfSet = el.ReinfMappingData as ReinforcementSettings;
                    if (reinfSet != null)
                    {
                        string bar = "";
                        
                        //Main Riebar
                        if (reinfSet.RstBarRebarBarFamilyId.Count > 1)
                        {
                            // Only a list of two or more bar types can mix materials; a single
                            // type is skipped.
                            foreach (long rstBarRebarBarFamId in reinfSet.RstBarRebarBarFamilyId)
                            {
                                ElementId elId = new ElementId(rstBarRebarBarFamId);
                                Element barEl = _ext.Revit.ActiveDocument.GetElement(elId);
                                Material mat = REXUtilities.GetMaterial(_ext.Revit.ActiveDocument, barEl);
                                if (mat != null)
                                {
                                    // Apostrophes are removed before comparing, so names that
                                    // differ only by them count as the same material; bar types
                                    // without a material are skipped.
                                    string matName = mat.Name.Replace("'", "");

                                    if (bar == "")
                                    {
                                        bar = matName;
                                    }
                                    else if (matName != bar)
                                    {
                                        oneSteel = true;
                                        break;
                                    }
                                }
                            }
                        }

                        //Stirrups
                        if (!oneSteel)
                        {
                            // Stirrups are checked only when the main bars did not already differ,
                            // since one difference is enough.
                            string stir = "";
                            if (reinfSet.RstStirRebarBarFamilyId.Count > 1)
                            {
                                foreach (long rstStirRebarBarFamId in reinfSet.RstStirRebarBarFamilyId)
                                {
                                    ElementId elId = new ElementId(rstStirRebarBarFamId);
                                    Element barEl = _ext.Revit.ActiveDocument.GetElement(elId);
                                    Material mat = REXUtilities.GetMaterial(_ext.Revit.ActiveDocument, barEl);
                                    if (mat != null)
                                    {
                                        string matName = mat.Name.Replace("'", "");

                                        if (stir == "")
                                        {
                                            stir = matName;
                                        }
                                        else if (matName != stir)
                                        {
                                            oneSteel = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (oneSteel)
                {
                    oneSteel = false;
                    el.OneSteelOnly = false;
                    // The element joins the returned list, which the caller can pass to
                    // RemoveWrongElems.
                    descs.Add(el);
                }
            }

            foreach (ElementData el in descs)
            {
                if (el.ElementID != null && el.ElementID.Count > 0)
                {
                    // The first stored id, which GetElements sets to the host element's Revit id,
                    // is reported as text; elements without ids are listed in the result but not
                    // here.
                    WrongElementID.Add(el.ElementID[0].ToString());
                }
            }

            return descs;
        }

        /// <summary>
        /// Check element based on exported notice - incomplete reinforcement, etc.
        /// </summary>
        /// <returns>Exist invalid (not completed) element or not</returns>
        public List<ElementData> CheckIncorrectElements(out List<string> WrongElementID, out List<string> Warnings)
        {
            // get all modules
            List<ModuleData> modules = _ext.Data.ProjectSet.ModuleList;

            // Warnings and the returned list line up index by index, one warning per incorrect
            // element; WrongElementID lines up with them only while each listed element has at
            // least one id.
            List<ElementData> descs = new List<ElementData>();
            WrongElementID = new List<string>();
            Warnings = new List<string>();
            foreach (ElementData el in _elements)
            {
                ModuleData moduleData = el.ModuleData;

                if (el != null && el.ReinfMappingData != null)
                {
                    ReinforcementSettings reinfSet = el.ReinfMappingData as ReinforcementSettings;
                    if (reinfSet != null)
                    {
                        // The incorrect state and its message come from the ReinforcementSettings
                        // mapped to the element, not from this class.
                        if (reinfSet.IncorrectElement)
                        {
                            descs.Add(el);

                            Warnings.Add(reinfSet.WarningMessage);
                        }
                    }
                }
            }

            foreach (ElementData el in descs)
            {
                if (el.ElementID != null && el.ElementID.Count > 0)
                {
                    WrongElementID.Add(el.ElementID[0].ToString());
                }
            }


            return descs;
        }

        /// <summary>
        /// Remove one steel elements
        /// Returns Elements with only one steel
        /// </summary>
        /// <returns>Evaluation</returns>
        public bool RemoveWrongElems(List<ElementData> WrongElems)
        {
            // get all modules
            List<ModuleData> modules = _ext.Data.ProjectSet.ModuleList;

            // Remove one steel Elements
            List<ElementData> cloneElements = new List<ElementData>(WrongElems);
            // A copy of the argument is iterated, so the caller may pass Elements itself without
            // the outer loop running over a list that shrinks beneath it.
            foreach (ElementData el in cloneElements)
            {
                foreach (ElementData wroE in _elements)
                {
                    // Entries are matched with ==, and the inner loop stops right after removing,
                    // so it never continues over the list it has just changed.
                    if (wroE == el)
                    {
                        _elements.Remove(el);
                        break;
                    }
                }
            }

            // Always returns true; module groups are not touched here.
            return true;
        }

        /// <summary>
        /// Set global mapping setting for all elements
        /// </summary>
        /// <returns>List of FamilyTypeId numbers</returns>
        public List<long> GetGlobalMappingData()
        {
            // get all modules
            List<ModuleData> modules = _ext.Data.ProjectSet.ModuleList;
            // Collects unique bar type ids from every element of a supported module: unique main
            // bar ids first in the order they are met, then stirrup ids not yet present; for
            // example main lists 10, 12 and 12 with a stirrup list 8, 10 give 10, 12, 8. Null id
            // lists are skipped.
            List<long> MainRebarList = new List<long>();
            List<long> ArmoringList = new List<long>();
            List<long> rstFamTypeId = new List<long>();

            // for all elements
            foreach (ElementData el in _elements)
            {
                if (el.ModuleData.IsSupported)
                {
                    ReinforcementSettings reinfSet = el.ReinfMappingData as ReinforcementSettings;
                    if (reinfSet != null)
                    {
                        // rebar main
                        if (reinfSet.RstBarRebarBarFamilyId != null)
                        {
                            foreach (long rstBarRebarBarFamId in reinfSet.RstBarRebarBarFamilyId)
                            {
                                if (!MainRebarList.Contains(rstBarRebarBarFamId))
                                {
                                    MainRebarList.Add(rstBarRebarBarFamId);
                                }
                            }
                        }
                        // rebar armoring
                        if (reinfSet.RstStirRebarBarFamilyId != null)
                        {
                            foreach (long rstStirRebarBarFamId in reinfSet.RstStirRebarBarFamilyId)
                            {
                                if (!ArmoringList.Contains(rstStirRebarBarFamId))
                                {
                                    ArmoringList.Add(rstStirRebarBarFamId);
                                }
                            }
                        }

                    }
                }
            }

            // MainRebarList is already free of duplicates, so it is copied in whole before the
            // stirrup ids are merged in.
            rstFamTypeId.AddRange(MainRebarList);
            // Add from Armoring lits
            foreach (long rstStirRebarBarFamId in ArmoringList)
            {
                if (!rstFamTypeId.Contains(rstStirRebarBarFamId))
                {
                    rstFamTypeId.Add(rstStirRebarBarFamId);
                }
            }

            return rstFamTypeId;
        }

        /// <summary>
        /// Send Revit data to Robot - based on external command
        /// </summary>
        /// <param name="TransferGeometry">Send geometry</param>
        /// <param name="TransferReinforcement">Send reinforcement</param>
        /// <param name="FreezeReinforcement">Freeze reinforcement</param>
        /// <param name="CreateRobotRcElements">Create Robot RC elements</param>
        /// <param name="ErrorMessages">Error messages</param>
        /// <returns>Evaluation</returns>
        public bool SendRevit2Robot(bool TransferGeometry, bool TransferReinforcement, bool FreezeReinforcement, bool CreateRobotRcElements, out List<string> ErrorMessages)
        {
            List<ModuleData> modules = _ext.Data.ProjectSet.ModuleList;
            ErrorMessages = new List<string>();
            bool noUI = _ext.ExtensionContext.Control.NoUI;

            // With no modules nothing is transferred and the error list stays empty.
            if (modules.Count == 0)
            {
                // exit
                return false;
            }


            // When neither geometry nor reinforcement is requested, the method returns false
            // without mapping or creating anything, even when CreateRobotRcElements is true.
            if ((TransferGeometry == true) || (TransferReinforcement == true))
            {
                // do mapping
                if (noUI)
                {
                    // Without a UI, the bar database from the project settings is used directly;
                    // with a UI, the suggested database is preferred and the project setting is
                    // only the fallback when the suggestion is blank.
                    _ext.Mapping.DoMapping(_ext.Data.ProjectSet.RobotReinfSetting.BarDbName);
                }
                else
                {
                    string barDbName = _ext.Mapping.GetSuggestedDb.Trim();
                    if (barDbName == "")
                    {
                        barDbName = _ext.Data.ProjectSet.RobotReinfSetting.BarDbName;
                    }
                    _ext.Mapping.DoMapping(barDbName);
                }

                // map elements
                _ext.Mapping.MapElements(_ext.Data.ProjectSet.RobotReinfSetting.ShapeDbName);

                // The progress total is the sum of the element groups across all modules,
                // supported or not.
                int stepsCount = 0;
                if (!noUI)
                {
                    // initialize progress bar
                    foreach (ModuleData mD in modules)
                    {
                        stepsCount += mD.Elements.Count;
                    }

                    _ext.Progress.Steps = stepsCount;
                }

                if (CreateRobotRcElements)
                {
                    // create one RC element 
                    if (!noUI)
                    {
                        _ext.Progress.Step(REX.DReinfDesign.Resources.Strings.Texts.RunStepCreateRcElems);
                    }
                    // Either new RC elements are created in Robot, or, when not requested, the
                    // existing single RC element, if there is one, is set for the group.
                    _ext.RsaStatus.CreateRcElements();
                }
                else
                {
                    // take existing Rc element
                    if (_ext.RsaStatus.SingleRcElement != null)
                    {
                        _ext.RsaStatus.SetOneGroupRcElem(_ext.RsaStatus.SingleRcElement);
                    }
                }

                // process all elements
                foreach (ModuleData mD in modules)
                {
                    // Modules that are not supported are skipped without an error message.
                    if (mD.IsSupported)
                    {
                        List<string> errorMsgs = _ext.ExternalExt.Revit2Robot(mD, !noUI, TransferGeometry, TransferReinforcement, FreezeReinforcement);

                        // A null error list from the external call is treated as no errors.
                        if (errorMsgs != null)
                        {
                            ErrorMessages.AddRange(errorMsgs);
                        }
                    }
                }

                // evaluation
                return true;
            }

            // evaluation
            return false;
        }

        /// <summary>
        /// Send Robot data to Revit - based on external command
        /// </summary>
        /// <param name="ErrorMessages">Error messages</param>
        /// <returns>Evaluation</returns>
        public bool SendRobot2Revit(out List<string> ErrorMessages)
        {
            List<ModuleData> modules = _ext.Data.ProjectSet.ModuleList;
            ErrorMessages = new List<string>();
            bool noUI = _ext.ExtensionContext.Control.NoUI;

            if (modules.Count == 0)
            {
                // exit
                return false;
            }

            // set object in RsaStatus.IdentOut (to get one object in element group)
            foreach (ModuleData mD in modules)
            {
                // For each group whose first member holds at least one object, that object becomes
                // the group's RsaRcObject; groups with empty lists keep whatever value they had.
                foreach (ElementGroup group in mD.Elements)
                {
                    if (group.Elements.Count > 0)
                    {
                        if (group.Elements[0].Elements.Count > 0)
                        {
                            group.RsaRcObject = group.Elements[0].Elements[0];
                        }
                    }
                }
            }

            // As in SendRevit2Robot, one progress step is planned per element group across all
            // modules.
            int stepsCount = 0;
            if (!noUI)
            {
                // initialize progress bar
                foreach (ModuleData mD in modules)
                {
                    stepsCount += mD.Elements.Count;
                }

                _ext.Progress.Steps = stepsCount;
            }

            // process all elements
            foreach (ModuleData mD in modules)
            {
                if (mD.IsSupported)
                {
                    // Errors from every supported module are gathered, and the method still
                    // returns true after the loop.
                    List<string> errorMsgs = _ext.ExternalExt.Robot2Revit(mD, !noUI);

                    if (errorMsgs != null)
                    {
                        ErrorMessages.AddRange(errorMsgs);
                    }
                }
            }

            // evaluation
            return true;
        }

        /// <summary>
        /// method for comparing if two objects have same data. special method for comparing GeometricalData class
        /// </summary>
        /// <param name="el1">first element</param>
        /// <param name="el2">second element</param>
        /// <returns></returns>
        public bool Compare(IElement el1, IElement el2)
        {
            // if data same, return true. 0 in reinforcement comparing means, that reinforcement is same
            if (el1 != null && el2 != null)
            {
                // The cheap scalar fields are compared first, with reinforcement volumes equal
                // when they differ by less than REXGeometry.EpsilonDouble.
                if (el1.ElementType == el2.ElementType && el1.Mark == el2.Mark && el1.Name == el2.Name && el1.ReinforcementExist == el2.ReinforcementExist && Math.Abs(el1.ReinforcementVolume - el2.ReinforcementVolume) < REXGeometry.EpsilonDouble && el1.REXDataExist == el2.REXDataExist)
                {
                    // Both arguments are cast to ElementData here, so another IElement
                    // implementation makes the cast throw.
                    ElementData e1 = (ElementData)el1;
                    ElementData e2 = (ElementData)el2;
                    if (e1 == null || e2 == null) return false;

                    string mat1 = "";
                    string mat2 = "";

                    if (e1.Material != null)
                    {
                        // The material name is read by reflection, so any material object with a
                        // Name property works; a null material counts as an empty name and equals
                        // another null material.
                        mat1 = (string)e1.Material.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, e1.Material, null);
                    }

                    if (e2.Material != null)
                    {
                        mat2 = (string)e2.Material.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, e2.Material, null);
                    }

                    if (mat1 != mat2)
                    {
                        return false;
                    }

                    // Both elements need a supported module; otherwise they never compare as
                    // equal.
                    if (e1.ModuleData.IsSupported && e2.ModuleData.IsSupported)
                    {
                        // Geometry is compared through the first element's module automation only;
                        // with no automation the elements are reported as different.
                        if (e1.ModuleData.Automation != null)
                        {
                            REXElementData d1 = (REXElementData)el1.GeometricalData;
                            REXElementData d2 = (REXElementData)el2.GeometricalData;

                            if (d1 == null || d2 == null) return false;

                            // A non-zero result from the module comparison means the geometry
                            // differs.
                            if (e1.ModuleData.Automation.Compare(d1, d2) != 0)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }

                        // REXDataExist was already required to be equal above, so here either both
                        // elements have REX data and their reinforcement is compared, or neither
                        // has and this step is skipped.
                        if (e1.ModuleData.Draw != null)
                        {
                            // compare reinforcement
                            if (e1.REXDataExist && e2.REXDataExist)
                            {
                                if (e1.ModuleData.Draw.CompareReinforcement((REXElementData)el1.REXData,
                                        (REXElementData)el2.REXData) != 0)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }

                    return true;
                }
            }
            else
            {
                // Exactly one null argument gives false, while two null arguments reach the final
                // branch and give true.
                if (el1 != null && el2 == null)
                {
                    return false;
                }
                else if (el2 != null && el1 == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            // Reached when the scalar fields above do not match.
            return false;
        }

        /// <summary>
        /// Get elements from revitId
        /// </summary>
        /// <param name="revitId">List of Revit element ids</param>
        /// <returns></returns>
        public List<object> GetFromId(List<long> revitId, ElementType type)
        {
            // Returns the matching elements in document collection order, not in the order of
            // revitId; ids of another category than the given type are not found.
            List<object> elements = new List<object>();
            int tot = revitId.Count;
            int cnt = 0;

            if (tot < 1)
            {
                return elements;
            }

            IList<Element> allElems;

            // Beams, columns and spread footings limit the scan to their structural category; any
            // other type, including Unknown, scans all elements and element types.
            switch (type)
            {
                case ElementType.Beam:
                    allElems = REXGeometryRvt.FilterElements(_activeDocument, new BuiltInCategory[] { BuiltInCategory.OST_StructuralFraming });
                    break;
                case ElementType.Column:
                    allElems = REXGeometryRvt.FilterElements(_activeDocument, new BuiltInCategory[] { BuiltInCategory.OST_StructuralColumns });
                    break;
                case ElementType.SpreadFooting:
                    allElems = REXGeometryRvt.FilterElements(_activeDocument, new BuiltInCategory[] { BuiltInCategory.OST_StructuralFoundation });
                    break;
                default:
                    allElems = GetAllElements((_activeDocument));
                    break;
            }

            IEnumerator ie = allElems.GetEnumerator();

            while (ie.MoveNext())
            {
                Element el = ie.Current as Element;
                if (el != null)
                {
                    if (revitId.Contains(el.Id.Value))
                    {
                        // add to list
                        elements.Add(el);
                        // The scan stops once as many elements as ids have been found; with a
                        // duplicated id such as 5 and 5 that count is never reached, so the scan
                        // runs to the end.
                        cnt++;

                        if (cnt == tot)
                        {
                            break;
                        }
                    }
                }
            }

            return elements;
        }

        /// <summary>
        /// Get elements Ids
        /// </summary>
        /// <returns></returns>
        public List<long> GetElementId()
        {
            // Flattens the ids of all elements in list order; each entry is unboxed to long, which
            // matches the long host ids stored by GetElements.
            List<long> ids = new List<long>();

            foreach (ElementData elDat in _elements)
            {
                foreach (object revId in elDat.ElementID)
                {
                    ids.Add((long)revId);
                }
            }

            return ids;
        }

        /// <summary>
        /// Select elements
        /// </summary>
        /// <param name="elementId">List of element ids</param>
        /// <returns></returns>
        public bool SelectElementsInRevit(List<long> elementId)
        {
            // Replaces the current Revit UI selection with the elements found for the ids; ids not
            // found are dropped, and true is returned for any non-empty list, even when nothing is
            // found and the selection ends up empty.
            if (elementId != null)
            {
                if (elementId.Count > 0)
                {
                    // clear collection
                    List<ElementId> selIds = new List<ElementId>();

                    // get objects
                    List<object> elems = GetFromId(elementId, ElementType.Unknown);

                    // adding to collection
                    foreach (object el in elems)
                    {
                        Element e = el as Element;
                        if (e != null)
                        {
                            selIds.Add(e.Id);
                        }
                    }

                    _commandData.Application.ActiveUIDocument.Selection.SetElementIds(selIds);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Select elements
        /// </summary>
        /// <param name="elementId">List of element ids</param>
        /// <returns></returns>
        public bool SelectElements(List<long> elementId)
        {
            if (elementId != null)
            {
                if (elementId.Count > 0)
                {
                    // Rebuilds Elements from the given ids through GetElements, whose own result
                    // is not passed on; true only means the list was non-empty.
                    GetElements(false, elementId);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Show limitation message box
        /// </summary>
        /// <returns></returns>
        public bool ShowLimitationMessageBox()
        {
            // Each of the six mixed mode combinations shows its own message with %s replaced by
            // the Robot RC code; all three modes on, or all off, show nothing and return false.
            if (this.BeamSupported && !this.ColumnSupported && !this.SpreadFootSupported)
            {
                _ext.ShowErrorMessageBox(Resources.Strings.Texts.MSG_FilterBeam.Replace("%s",_ext.RsaStatus.RobotRcCode), null);
                return true;
            }
            else if (!this.BeamSupported && this.ColumnSupported && !this.SpreadFootSupported)
            {
                _ext.ShowErrorMessageBox(Resources.Strings.Texts.MSG_FilterColumn.Replace("%s",_ext.RsaStatus.RobotRcCode), null);
                return true;
            }
            else if (!this.BeamSupported && !this.ColumnSupported && this.SpreadFootSupported)
            {
                _ext.ShowErrorMessageBox(Resources.Strings.Texts.MSG_FilterFoot.Replace("%s", _ext.RsaStatus.RobotRcCode), null);
                return true;
            }
            else if (this.BeamSupported && this.ColumnSupported && !this.SpreadFootSupported)
            {
                _ext.ShowErrorMessageBox(Resources.Strings.Texts.MSG_FilterBeamColumn.Replace("%s", _ext.RsaStatus.RobotRcCode), null);
                return true;
            }
            else if (this.BeamSupported && !this.ColumnSupported && this.SpreadFootSupported)
            {
                _ext.ShowErrorMessageBox(Resources.Strings.Texts.MSG_FilterBeamFoot.Replace("%s", _ext.RsaStatus.RobotRcCode), null);
                return true;
            }
            else if (!this.BeamSupported && this.ColumnSupported && this.SpreadFootSupported)
            {
                _ext.ShowErrorMessageBox(Resources.Strings.Texts.MSG_FilterColumnFoot.Replace("%s", _ext.RsaStatus.RobotRcCode), null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Control if element has reinforcement
        /// </summary>
        /// <param name="fi">FamilyInstance</param>
        /// <returns></returns>
        private bool HasElementReinforcement(FamilyInstance fi)
        {
            // The rebar count parameter is converted with BaseFromInterface and compared with
            // 1.0e-6, so any count above zero means reinforced; an element without the parameter
            // counts as not reinforced.
            Parameter p = fi.get_Parameter(BuiltInParameter.STRUCTURAL_REBAR_COUNT);

            if (p != null)
            {
                if (_ext.Units.BaseFromInterface(p.AsDouble(), EUnitType.Count) > 1.0e-6)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
