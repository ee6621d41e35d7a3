/*
 * Lets other modules drive the beam reinforcement module without dialogs: checking whether
 * elements are beams it can reinforce, packing a beam's stored data and rebar types for a
 * transfer, generating reinforcement, sending a beam to an analysis RC beam or reading one back,
 * and drawing. Each public entry point first resets the extension's data and errors, calls
 * ReInitialize, loads the elements through OnCreateList and calls OnSetDialogs. It then sets one
 * mode flag around a run and clears it afterwards. The section manager m_REXSectMng is shared by
 * every method and is cleared before each new element set. Failures come back as lists of error
 * texts built by GetListError from the managers' exceptions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.Revit.DB;
using REX.API;
using REX.Common;
using REX.Common.Revit.Concrete;
using REX.Common.Revit.Geometry;
using REX.Common.Robot;
using RobotOM;

namespace REX.DReinfBeam
{
    /// <summary>
    /// The BIM host's factory without dialogs (the RC design's API): the beam's data for the
    /// transfer, its reinforcement drawn, sent to the analysis host's RC beam (with geometry and
    /// bars) and read back from it into the document's rebars.
    /// </summary>
    internal class ReinfFactoryRevitAPI : ReinfFactoryRevit, IReinfFactoryRobotAPI, ReinfFactoryDrawingAPI, ReinfFactoryAPI
    {
        public ReinfFactoryRevitAPI(REXExtension Extension) : base(Extension)
        {
        }

        /// <summary>
        /// The elements come with each call: only the document is taken here.
        /// </summary>
        public override void OnCreate()
        {
            Extension ext = (Extension)ThisExtension;
            // Settings are created only when none exist, so settings left by an earlier transfer
            // or draw call on this instance are kept.
            ReInitialize();
            if (m_Settings == null)
                m_Settings = new RobotReinfSettings();
        }

        #region ReinfFactoryAPI

        public bool Compare(REXElementData objElem1, REXElementData objElem2)
        {
            // Both sides are cast to DataContainer, so inputs of any other type take part in the
            // comparison as null.
            return (objElem1 as DataContainer) == (objElem2 as DataContainer);
        }

        public REXElementData GetElementData(object objElem)
        {
            // The mapping starts as null, so the extended overload builds fresh settings; those
            // settings are thrown away here.
            object mapping = null;
            return GetElementData(objElem, ref mapping);
        }

        /// <summary>
        /// True for a concrete beam of the document the module can reinforce.
        /// </summary>
        public bool IsOwner(object objElem)
        {
            FamilyInstance fi = objElem as FamilyInstance;
            // Clearing first keeps elements from earlier calls out of this analysis.
            m_REXSectMng.Clear();
            // Short-circuit order matters: the instance must be accepted by AddNewFamilyInst
            // before it is added to the section manager, and analysis runs only when both steps
            // succeed.
            if (fi != null && AddNewFamilyInst(fi) && m_REXSectMng.Add(fi))
            {
                try
                {
                    // Analysis uses supports placed DOWN and the box model last given to
                    // SetBoxModel.
                    if (m_REXSectMng.Analize(true, REXPlaceSupport.DOWN, m_BoxModel))
                        return true;
                }
                catch (Exception)
                {
                    // An exception during analysis means the element is not owned.
                    return false;
                }
            }
            // On failure the manager is emptied; on success it keeps the analysed element.
            m_REXSectMng.Clear();
            return false;
        }

        /// <summary>
        /// Unlike the single-object overload, this one takes any Element, skips AddNewFamilyInst
        /// and ignores the result of Add.
        /// </summary>
        public bool IsOwner(List<object> objElem)
        {
            m_REXSectMng.Clear();
            foreach (object obj in objElem)
            {
                Element element = obj as Element;
                if (element != null)
                    m_REXSectMng.Add(element);
            }
            // An empty list, or one with no Element in it, is not owned.
            if (m_REXSectMng.Count > 0)
            {
                try
                {
                    if (m_REXSectMng.Analize(true, REXPlaceSupport.DOWN, m_BoxModel))
                        return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            m_REXSectMng.Clear();
            return false;
        }

        /// <summary>
        /// Generates the beam's reinforcement from its stored data (template "") into the document.
        /// </summary>
        public List<string> Execute(object objElem, string template)
        {
            // A single object is wrapped in a list and run without progress.
            return Execute(new List<object> { objElem }, template, false);
        }

        public List<string> Execute(List<object> objElem, string template, bool Progress)
        {
            Extension ext = (Extension)ThisExtension;
            ext.CreateNewData();
            ext.ClearErrors();
            ReInitialize();
            m_flagProgressRevit = Progress;
            bool loaded;
            // Whether stored data was found is not used here; only a load failure stops the run,
            // and the managers' errors are then returned.
            if (!OnCreateList(objElem, out loaded))
                return GetListError(ext);
            // No transfer or draw flag is set, so OnRun runs its ordinary generation; success
            // gives an empty list.
            OnSetDialogs();
            OnRun();
            return new List<string>();
        }

        public bool IsValidTemplate(REXElementData objElem, string template)
        {
            // An empty template stands for the beam's stored data; any other template must be an
            // existing file path.
            return template == "" || System.IO.File.Exists(template);
        }

        #endregion

        #region IReinfFactoryRobotAPI

        public bool CompareReinforcement(REXElementData objElem1, REXElementData objElem2)
        {
            return (objElem1 as DataContainer) == (objElem2 as DataContainer);
        }

        public REXElementData GetElementData(object objElem, ref object objMappingData)
        {
            string name, mark;
            double volume;
            bool reinforcementExist, rexDataExist;
            List<object> levels;
            object material;
            // Only the data container is returned; the name, mark, volume and levels are
            // discarded.
            return GetExtendedElementData(objElem, ref objMappingData, out name, out mark, out volume, out reinforcementExist, out rexDataExist, out levels, out material);
        }

        /// <summary>
        /// The beam's data for the transfer: its stored data, name, mark, the volume of its
        /// rebars, whether it is reinforced (by that volume or the module's rebars), its levels and
        /// material, and the mapping's settings (the bar types of its rebars).
        /// </summary>
        public REXElementData GetExtendedElementData(object objElem, ref object objMappingData, out string Name, out string Mark, out double ReinforcementVolume, out bool ReinforcementExist, out bool REXDataExist, out List<object> Levels, out object Material)
        {
            Extension ext = (Extension)ThisExtension;
            ext.CreateNewData();
            ext.ClearErrors();
            ReInitialize();
            // Outputs are preset so that callers still get defined values when null is returned.
            Name = "";
            Mark = "";
            ReinforcementVolume = 0;
            ReinforcementExist = false;
            REXDataExist = false;
            Levels = new List<object>();
            Material = null;
            // IsOwner analyses the element, and OnCreateList then reloads it, reporting through
            // REXDataExist whether stored module data was found.
            if (!IsOwner(objElem))
                return null;
            if (!OnCreateList(new List<object> { objElem }, out REXDataExist))
                return null;

            Name = m_REXSectMng.GetFamilyNameComplete();
            Mark = m_REXSectMng.GetMark();
            ReinforcementVolume = m_REXSectMng.GetReinforcementVolume();
            // A volume above 1e-06 counts as reinforced. A beam with volume 0 also counts as
            // reinforced when it has stored data that is saved as data only.
            ReinforcementExist = ReinforcementVolume > 1e-06 || (REXDataExist && ext.Data.SaveDataOnly);
            Material = m_REXSectMng.GetMaterial(m_REXSectMng.FamilyObj());
            // Level 2 is placed before level 1 in the list, and callers depend on that order.
            Levels.Add(m_REXSectMng.GetLevel2());
            Levels.Add(m_REXSectMng.GetLevel1());

            // The caller's settings object is reused when it has the right type, so the lists
            // filled below reach the caller through the ref parameter.
            REX.API.Reinforcement.ReinforcementSettings settings = objMappingData as REX.API.Reinforcement.ReinforcementSettings;
            if (settings == null)
                settings = new REX.API.Reinforcement.ReinforcementSettings();
            // the beam holds the module's reinforcement (the rebars it generated there): the send may take it along
            settings.IsReinfObject = ext.Data.InfoData.Count_RebarInfoId > 0;
            ReinforcementExist |= settings.IsReinfObject;
            // the bar types of its rebars (the stirrups' apart), which the RC design maps to the bar database's sizes and steels
            settings.RstBarRebarBarFamilyId.Clear();
            settings.RstStirRebarBarFamilyId.Clear();
            // The loop walks every rebar id recorded in the stored info data.
            for (int i = 0; i < ext.Data.InfoData.Count_RebarInfoId; i++)
            {
                Element rebar = m_activeDocument.GetElement(new ElementId(ext.Data.InfoData.Get_RebarInfoId(i)));
                // Ids that no longer resolve to an element in the document are skipped.
                if (rebar == null)
                    continue;
                // A rebar counts as a stirrup when its hook style parameter equals StirrupTie.
                bool stirrup = rebar.get_Parameter(BuiltInParameter.REBAR_ELEM_HOOK_STYLE).AsInteger() == (int)Autodesk.Revit.DB.Structure.RebarStyle.StirrupTie;
                List<long> types = stirrup ? settings.RstStirRebarBarFamilyId : settings.RstBarRebarBarFamilyId;
                // Each bar type id is listed only once per list.
                if (!types.Contains(rebar.GetTypeId().Value))
                    types.Add(rebar.GetTypeId().Value);
            }
            objMappingData = settings;

            // The container wraps the extension's current data object under the module's short
            // description.
            DataContainer container = new DataContainer();
            container.DataObject = ext.Data;
            container.SetShortDescription = "DReinfBeam";
            return container;
        }

        /// <summary>
        /// Sends the beam to the analysis host's RC beam: its geometry (spans, supports, section)
        /// and, when asked, its bars.
        /// </summary>
        public List<string> Revit2Robot(List<object> Elements, object MappingSettings, bool TransferGeometry, bool TransferReinforcement, bool FreezeReinforcement, bool Progress, object RobotRcElement)
        {
            Extension ext = (Extension)ThisExtension;
            ext.CreateNewData();
            ext.ClearErrors();
            ReInitialize();
            // The run has no UI and uses the "Robot" context.
            ext.ExtensionContext.Control.NoUI = true;
            ext.ExtensionContext.Control.RunContext = "Robot";
            m_flagProgressRevit = false;
            bool loaded;
            // Only the first element is loaded and sent. A null or empty list, or a load failure,
            // returns the managers' errors.
            if (Elements == null || Elements.Count == 0 || !OnCreateList(new List<object> { Elements[0] }, out loaded))
                return GetListError(ext);

            OnSetDialogs();
            List<string> errors = new List<string>();
            // The mapping settings are copied into RobotReinfSettings. Any other type gives null,
            // which turns the call into the send error below.
            m_Settings = MappingSettings is REX.API.Reinforcement.ReinforcementSettings ? new RobotReinfSettings((REX.API.Reinforcement.ReinforcementSettings)MappingSettings) : null;
            // The analysis beam is taken from a project component or used directly.
            m_RobotBeam = RobotBeam(RobotRcElement);
            if (m_Settings != null && m_RobotBeam != null)
            {
                m_Rst2Rsa = true;
                m_TransferGeometry = TransferGeometry;
                // Bars are sent only when they are asked for and GetExtendedElementData marked the
                // beam as holding the module's reinforcement.
                m_TransferReinforcement = TransferReinforcement && m_Settings.IsReinfObject;
                m_FreezeRobotReinforcement = FreezeReinforcement;
                // The base run reads the flags set above to carry out the send.
                base.OnRun();
                // The flags are reset so that later calls on this instance run in their own mode.
                m_Rst2Rsa = false;
                m_TransferGeometry = false;
                m_TransferReinforcement = false;
                m_FreezeRobotReinforcement = false;
            }
            else
                errors.Add(Resources.Strings.Texts.ErrorSendRevit2Robot.Replace("%s", ElementName()));
            return errors;
        }

        /// <summary>
        /// Reads the analysis host's RC beam's bars back into the beams' rebars.
        /// </summary>
        public List<string> Robot2Revit(List<object> Elements, object MappingSettings, bool Progress, object RobotRcElement)
        {
            Extension ext = (Extension)ThisExtension;
            ext.CreateNewData();
            ext.ClearErrors();
            ReInitialize();
            ext.ExtensionContext.Control.NoUI = true;
            ext.ExtensionContext.Control.RunContext = "Robot";
            m_flagProgressRevit = false;
            bool loaded;
            // Unlike the send, every given element is loaded.
            if (Elements == null || !OnCreateList(Elements, out loaded))
                return GetListError(ext);

            OnSetDialogs();
            List<string> errors = new List<string>();
            m_Settings = MappingSettings is REX.API.Reinforcement.ReinforcementSettings ? new RobotReinfSettings((REX.API.Reinforcement.ReinforcementSettings)MappingSettings) : null;
            m_RobotBeam = RobotBeam(RobotRcElement);
            if (m_Settings != null && m_RobotBeam != null)
            {
                // The base run reads m_Rsa2Rst to read the analysis beam back into rebars.
                m_Rsa2Rst = true;
                base.OnRun();
                m_Rsa2Rst = false;
            }
            else
                errors.Add(Resources.Strings.Texts.ErrorSendRobot2Revit.Replace("%s", ElementName()));
            return errors;
        }

        public bool SetBoxModel(object BoxModel)
        {
            // Only a dictionary keyed by Int64 is accepted; for any other object the previous box
            // model stays and false is returned.
            Dictionary<Int64, REXBoundBoxRevitElement> boxes = BoxModel as Dictionary<Int64, REXBoundBoxRevitElement>;
            if (boxes == null)
                return false;
            m_BoxModel = boxes;
            return true;
        }

        #endregion

        #region ReinfFactoryDrawingAPI

        /// <summary>
        /// Draws the reinforcement of the given elements (the RC design's elements, by their
        /// document ids) without dialogs.
        /// </summary>
        public List<string> Draw(List<object> objElem, bool Progress, object objMappingData, ref string ObjectID)
        {
            // ObjectID is cleared first, so every early error return leaves it empty.
            ObjectID = "";
            Extension ext = (Extension)ThisExtension;
            ext.CreateNewData();
            ext.ClearErrors();
            ReInitialize();
            ext.ExtensionContext.Control.NoUI = true;
            ext.ExtensionContext.Control.RunContext = "GalriVo";
            List<object> elements = new List<object>();
            // A null list is treated as empty, which ends in the error return below.
            foreach (object obj in objElem ?? new List<object>())
            {
                IElement apiElem = obj as IElement;
                if (apiElem == null)
                    continue;
                // One design element may carry several document ids; each id is converted with
                // Convert.ToInt64, and ids that are not family instances are dropped.
                foreach (object id in apiElem.ElementID)
                {
                    FamilyInstance fi = m_activeDocument.GetElement(new ElementId(Convert.ToInt64(id))) as FamilyInstance;
                    if (fi != null)
                        elements.Add(fi);
                }
            }
            bool loaded;
            if (elements.Count == 0 || !OnCreateList(elements, out loaded))
                return GetListError(ext);

            OnSetDialogs();
            // Unlike the transfer methods, missing or mistyped mapping data falls back to default
            // settings instead of an error.
            m_Settings = objMappingData is REX.API.Reinforcement.ReinforcementSettings ? new RobotReinfSettings((REX.API.Reinforcement.ReinforcementSettings)objMappingData) : new RobotReinfSettings();
            m_Draw2Asd = true;
            base.OnRun();
            m_Draw2Asd = false;
            // The base run reports the drawing's object id in m_AsdObjectId; an empty id is
            // treated as a drawing failure.
            ObjectID = m_AsdObjectId;
            List<string> errors = new List<string>();
            if (ObjectID == "")
                errors.Add(Resources.Strings.Texts.ErrorDraw.Replace("%s", ElementName()));
            return errors;
        }

        #endregion

        /// <summary>
        /// The analysis host's RC beam in the component (or the beam itself).
        /// </summary>
        private static global::bbm.RCBeam RobotBeam(object RobotRcElement)
        {
            RobotProjectComponent component = RobotRcElement as RobotProjectComponent;
            // A component is unwrapped to its Data; the result is null when neither the
            // component's data nor the object itself is an RCBeam.
            return (component != null ? component.Data : RobotRcElement) as global::bbm.RCBeam;
        }

        private string ElementName()
        {
            // The first element name in the settings is used, or an empty text when the settings
            // or the name list are empty.
            return m_Settings != null && m_Settings.ElementNames.Count > 0 ? m_Settings.ElementNames[0] : "";
        }

        /// <summary>
        /// Reads the elements: the managers analyse them, the first beam's stored data is loaded
        /// (REXDataLoaded) and the reinforcement on them sorted.
        /// </summary>
        private bool OnCreateList(List<object> familyObject, out bool REXDataLoaded)
        {
            Extension ext = (Extension)ThisExtension;
            REXDataLoaded = false;
            // Both managers and the initialize counter are reset before loading, so the loaded
            // elements replace any earlier set.
            m_REXSectMng.Clear();
            m_REXSectMngT.Clear();
            ext.Data.InitializeCounter = 0;

            List<FamilyInstance> families = new List<FamilyInstance>();
            foreach (object obj in familyObject)
            {
                // Objects that are not family instances are ignored.
                FamilyInstance fi = obj as FamilyInstance;
                if (fi != null)
                    families.Add(fi);
            }
            // When initialization fails, the caller returns the errors collected by the managers.
            if (!OnInitializeObj(families))
                return false;

            // The element states are indexed in the same order as the section manager's elements,
            // for OnCheckReinf.
            REXParameter.ParameterState[] states = new REXParameter.ParameterState[m_REXSectMng.Count];
            for (int k = 0; k < m_REXSectMng.Count; k++)
            {
                Element element = m_REXSectMng.FamilyObj(k);
                states[k] = ext.Revit.Parameters.State(element);
                List<Element> extensionElements = new List<Element>();
                // Stored data is loaded only for elements tagged with this extension's name. After
                // a successful load, their bars and mount parts are searched, and REXDataLoaded
                // becomes true if any element loads.
                if (ext.Revit.Parameters.GetExtensionsIdFromElement(element, ref extensionElements).Contains(ThisApplication.Context2.Extension.Name)
                    && LoadFromHost(element, ext))
                {
                    SearchBarInObject(element, ext);
                    SearchMountPartInObject(element, ext);
                    REXDataLoaded = true;
                }
            }
            IsLoadedFromHost = REXDataLoaded;
            // Every Rebar in the active document is collected, and an enumerator over them is kept
            // for the reinforcement check and later steps.
            m_elements = REXGeometryRvt.FilterElements(m_activeDocument, typeof(Autodesk.Revit.DB.Structure.Rebar));
            m_iter = m_elements.GetEnumerator();
            OnCheckReinf(states);
            return true;
        }

        /// <summary>
        /// The managers' errors as texts (the first blocking one ends the list); the module's
        /// element error when there is none.
        /// </summary>
        private List<string> GetListError(Extension ext)
        {
            List<string> errors = new List<string>();
            List<REXRevitException> exceptions = new List<REXRevitException>();
            // Rebar manager errors are listed before section manager errors.
            exceptions.AddRange(m_REXRebarMng.REXException);
            exceptions.AddRange(m_REXSectMng.REXException);
            foreach (REXRevitException exp in exceptions)
            {
                string message;
                // GenerateError turns each exception into a message and reports whether it blocks.
                bool blocking = ext.GenerateError(exp, out message);
                errors.Add(message);
                // A blocking error is kept in the list, and no further errors are added after it.
                if (blocking)
                    return errors;
            }
            // When the managers hold no exceptions, a generic element error is returned so that
            // failure never comes back as an empty list.
            if (errors.Count == 0)
                errors.Add(Resources.Strings.Texts.ErrorElement);
            return errors;
        }
    }
}
