/*
 * Exposes a Robot-backed reinforcement factory through several API interfaces, where only Draw
 * does real work. Draw takes the first concrete beam it finds in the selection and builds settings
 * from the mapping data. It marks whether reinforcement loaded from the host already exists, runs
 * the inherited dialog and run steps, and returns the resulting object ID. The other members
 * return fixed values: false, null, or an empty element data object.
 */
using REX.API;
using REX.API.Reinforcement;
using REX.Common;
using REX.Common.Robot;
using REX.Common.Robot.Model;
using RobotOM;
using System.Collections.Generic;

namespace REX.DReinfBeam
{
    internal class ReinfFactoryRobotAPI : ReinfFactoryRobot, IReinfFactoryRobotAPI, ReinfFactoryDrawingAPI, ReinfFactoryAPI
    {
        public ReinfFactoryRobotAPI(REXExtension Extension)
            : base(Extension)
        {
        }

        #region IReinfFactoryRobotAPI

        public bool CompareReinforcement(REXElementData objElem1, REXElementData objElem2)
        {
            return false;
        }

        /// <summary>
        /// Unlike the single-argument GetElementData below, this returns a new empty object rather
        /// than null, and it leaves objMappingData as passed.
        /// </summary>
        public REXElementData GetElementData(object objElem, ref object objMappingData)
        {
            return new REXElementData();
        }

        /// <summary>
        /// Fills every out parameter with an empty, zero or false default, including a new empty
        /// Levels list and a null Material, and then returns null.
        /// </summary>
        public REXElementData GetExtendedElementData(object objElem, ref object objMappingData, out string Name, out string Mark, out double ReinforcementVolume, out bool ReinforcementExist, out bool REXDataExist, out List<object> Levels, out object Material)
        {
            Name = "";
            Mark = "";
            ReinforcementVolume = 0;
            ReinforcementExist = false;
            REXDataExist = false;
            Levels = new List<object>();
            Material = null;
            return null;
        }

        /// <summary>
        /// Returns a list holding at most one error message; an empty list means OnRun produced a
        /// non-empty object ID, which is copied into ObjectID.
        /// </summary>
        public List<string> Draw(List<object> objElem, bool Progress, object objMappingData, ref string ObjectID)
        {
            ObjectID = "";
            List<string> Errors = new List<string>();
            Extension currentExtension = ThisExtension as Extension;

            // Errors and the initialize counter are reset on every call, even when the selection
            // turns out to be empty.
            currentExtension.ClearErrors();

            currentExtension.Data.InitializeCounter = 0;            

            bool existError = false;
            // A null or empty selection skips all work and goes straight to the error path.
            if (objElem != null && objElem.Count > 0)
            {
                //Getting RC Beam

                currentExtension.ExtensionContext.Control.NoUI = true;
                // The no-UI flag and this run context are set before OnSetDialogs and OnRun are
                // called below.
                currentExtension.ExtensionContext.Control.RunContext = "GalriVo";

                // Reset here so that a beam from an earlier call is not reused when this selection
                // yields none.
                m_RcBeam = null;
                // Only the first entry of each element's Elements list is examined. The loop stops
                // at the first entry that is an IRobotProjectComponent, even if its Data is not an
                // IRConcrBeam, and m_RcBeam then stays null.
                foreach (var objSelectedElement in objElem)
                {
                    IElement element = objSelectedElement as IElement;
                    if (element != null && element.Elements.Count > 0)
                    {
                        IRobotProjectComponent currentIRobotProjectComponent = element.Elements[0] as IRobotProjectComponent;
                        if (currentIRobotProjectComponent != null)
                        {
                            m_RcBeam = currentIRobotProjectComponent.Data as IRConcrBeam;
                            break;
                        }
                    }
                }

                if (m_RcBeam != null)
                {
                    //Load reinf params
                    ReinforcementSettings objMappingSettings = objMappingData as ReinforcementSettings;
                    // Settings are rebuilt from the mapping data on every call; mapping data that
                    // is not ReinforcementSettings reaches the constructor as null.
                    m_Settings = new RobotReinfSettings(objMappingSettings);
                    // IsReinfObject ends up true only when host parameters for the beam's UniqueId
                    // load and ParamRnf or ArbitRnf exists; a failed load sets it to false.
                    IsLoadedFromHost = currentExtension.Robot.Parameters.LoadFromHost(m_RcBeam.UniqueId);
                    if (IsLoadedFromHost)
                    {
                        if (currentExtension.Data.ParamRnf.Exist || currentExtension.Data.ArbitRnf.Exist)
                        {
                            m_Settings.IsReinfObject = true;                           
                        }
                        else
                        {
                            m_Settings.IsReinfObject = false;
                        }
                    }
                    else
                    {
                        m_Settings.IsReinfObject = false;
                    }                    

                    // Dialogs are set up from the fresh m_Settings before OnRun, and m_AsdObjectId
                    // is read only after OnRun returns.
                    OnSetDialogs();
                    OnRun();

                    ObjectID = m_AsdObjectId;

                    // An empty object ID after the run counts as a failure, though ObjectID still
                    // receives the empty value.
                    if (m_AsdObjectId == "")
                    {
                        existError = true;
                    }
                }
                else
                {
                    existError = true;
                }
            }
            else
            {
                existError = true;
            }


            if (existError)
            {
                //Got Error
                string Name = "";
                // The message uses the first name in m_Settings.ElementNames, or an empty name
                // when that list is empty. For example, names ["B1","B2"] turn each "%s" in the
                // ErrorDraw text into "B1".
                if (m_Settings.ElementNames.Count > 0)
                {
                    Name = m_Settings.ElementNames[0];
                }
                Errors.Add(REX.DReinfBeam.Resources.Strings.Texts.ErrorDraw.Replace("%s", Name));
            }

            return Errors;
        }
        
        /// <summary>
        /// Transfer is not performed in either direction; this method and Robot2Revit both return
        /// null rather than an error list.
        /// </summary>
        public List<string> Revit2Robot(List<object> Elements, object MappingSettings, bool TransferGeometry, bool TransferReinforcement, bool FreezeReinforcement, bool Progress, object RobotRcElement)
        {
            return null;
        }

        public List<string> Robot2Revit(List<object> Elements, object MappingSettings, bool Progress, object RobotRcElement)
        {
            return null;
        }

        /// <summary>
        /// Any box model passed in is ignored, and false is returned.
        /// </summary>
        public bool SetBoxModel(object BoxModel)
        {
            return false;
        }

        #endregion

        #region ReinfFactoryAPI

        public bool Compare(REXElementData objElem1, REXElementData objElem2)
        {            
            return false;
        }

        /// <summary>
        /// Returns null, unlike the overload with mapping data above, which returns an empty
        /// object.
        /// </summary>
        public REXElementData GetElementData(object objElem)
        {            
            return null;
        }

        public bool IsOwner(object objElem)
        {            
            return false;
        }

        public bool IsOwner(List<object> objElem)
        {            
            return false;
        }

        /// <summary>
        /// Both Execute overloads here return null, whereas the ReinfFactoryOtherAPI versions
        /// return an empty list.
        /// </summary>
        public List<string> Execute(object objElem, string template)
        {
            return null;
        }

        public List<string> Execute(List<object> objElem, string template, bool Progress)
        {            
            return null;
        }

        public bool IsValidTemplate(REXElementData objElem, string template)
        {            
            return false;
        }

        #endregion

    }
}
