/*
 * Stores the regional settings of a REX preferences object in the Revit project under the
 * extension name "AREXPreferences", building on REXBaseParameters. Set keeps the preferences and
 * the Revit application. HandleManagerEvent then reruns Setup and saves on Save events, and on
 * Open events loads only when Exists(AppRef) is true. Serialization goes through the data-mode
 * overloads, which turn the regional settings into one string and back. The overloads without a
 * data mode and the binding hooks do nothing.
 */
using System;

using REX.Common;
using REX.Common.Parameters;

using Autodesk.Revit;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.ApplicationServices;

using Autodesk.REX.Framework;
using System.Security.Cryptography;


namespace REX.Common.Revit.Parameters
{
    public class REXRevitPreferencesParameters : REXBaseParameters
    {
        private IREXPreferences2 preferencesRef;

        /// <summary>
        /// Only records the references without calling the base Setup; HandleManagerEvent calls
        /// Setup before each save or load.
        /// </summary>
        public virtual void Set(Application RevitApp, IREXPreferences2 preferences)
        {
            preferencesRef = preferences;
            AppRef = RevitApp;
        }

        public string OnGetExtensionName(REXExtensionNameContext nameContext)
        {
            return "AREXPreferences";
        }

        /// <summary>
        /// Hands OnGetExtensionName to the base Setup as the extension name source and returns its
        /// result.
        /// </summary>
        public virtual bool Setup(Application RevitApp, IREXPreferences2 preferences)
        {
            preferencesRef = preferences;
            return base.Setup(RevitApp, OnGetExtensionName);
        }

        public void HandleManagerEvent(ref REXManagerEventArgs e)
        {
            // Events are ignored until both references are present.
            if (preferencesRef != null && AppRef != null)
            {
                // save precision settings to document
                if (e.Type == REXManagerEventType.Save)
                {
                    Setup(this.AppRef, preferencesRef);
                    SaveToProject(REXSystem.DataOperationType.Automatic);
                }
                // load precision settings from document
                if (e.Type == REXManagerEventType.Open)
                {
                    if (Exists(this.AppRef))
                    {
                        Setup(this.AppRef, preferencesRef);
                        LoadFromProject(REXSystem.DataOperationType.Automatic);
                    }
                }
            }
        }

        /// <summary>
        /// Reads only the first string. Load receives it by ref, and whatever non-empty text it
        /// leaves becomes the sole entry of Strings and makes the call return true. No preferences,
        /// a null or empty array, a null first entry or an empty result all return false.
        /// </summary>
        public override bool OnLoadFromString(ref string[] Strings, REXSystem.DataOperationType OperationType, REXExtensionData.DataMode DataModeSet)
        {
            if (preferencesRef != null)
            {
                if (Strings != null)
                {
                    if (Strings.Length > 0)
                    {
                        if (Strings[0] != null)
                        {
                            string data = Strings[0];
                            preferencesRef.RegionalSettings.Load(ref data);
                            if (!String.IsNullOrEmpty(data))
                            {
                                Strings = new string[] { data };
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Starts from an empty string that RegionalSettings.Save fills; an empty result returns
        /// false and leaves Strings as passed in.
        /// </summary>
        public override bool OnSaveToString(ref string[] Strings, REXSystem.DataOperationType OperationType, REXExtensionData.DataMode DataModeSet)
        {
            if (preferencesRef != null)
            {
                string data = "";
                preferencesRef.RegionalSettings.Save(ref data);
                if (!String.IsNullOrEmpty(data))
                {
                    Strings = new string[] { data };
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The overloads without a data mode always report failure, so only the data-mode path
        /// carries data.
        /// </summary>
        public override bool OnLoadFromString(ref string[] Strings, REXSystem.DataOperationType OperationType)
        {
            return false;
        }

        public override bool OnSaveToString(ref string[] Strings, REXSystem.DataOperationType OperationType)
        {
            return false;
        }
        
        /// <summary>
        /// The three binding progress callbacks are empty.
        /// </summary>
        public override void OnStartBinding(Int32 Length)
        {
        }

        public override void OnStepBinding()
        {
        }

        public override void OnEndBinding()
        {
        }
    }
}
