/*
 * Holds small helper classes. clRConf exposes a language index and several paths through getters
 * typed as object. clRError carries the fields of an error record. clRLabel fills Visual Basic
 * collections with names read from the running Robot instance through Main.TheRobot. Each fill
 * reads the names into a temporary collection and then copies them into a new output collection,
 * using one-based indexes throughout.
 */
using System;
using RobotOM;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;


namespace DRobotSectLblMngr {
    /// <summary>
    /// Represents properties associated with the server instance
    /// </summary>
    [ComVisible(false), ProgId("clRConf_NET.clRConf")]
    internal partial class clRConf {
        /// <summary>
        /// These values come back boxed from the object getters below, so a path that was never
        /// assigned is returned as null and lang as 0.
        /// </summary>
        int lang;
        string resPath;
        string exePath;
        string datPath;
        string cfgPath;
        public Int16 privNdx;

        /// <summary>
        /// Every construction runs Class_Initialize_Renamed before the instance can be used.
        /// </summary>
        public clRConf() {
            Class_Initialize_Renamed();
        }

        public object GetLang() {
            return lang;
        }

        public object GetPathToResource() {
            return resPath;
        }

        public object GetPathToConfiguration() {
            return cfgPath;
        }

        public object GetPathToData() {
            return datPath;
        }

        public object GetPathToProgram() {
            return exePath;
        }
    }

    [ComVisible(false), ProgId("clRError_NET.clRError")]
    internal class clRError {
        public int id;
        public int Number;
        public string Description;
        public string HelpFile;
        public int HelpContext;
        public string promt;
        public int status;
        public Int16 privNdx;

        /// <summary>
        /// Class_Initialize_Renamed is empty, so all fields keep their defaults: zeros and null
        /// strings.
        /// </summary>
        public clRError() {
            Class_Initialize_Renamed();
        }

        void Class_Initialize_Renamed() {
        }
    }

    /// <summary>
    /// Represents attributes associated with the A Label Instance
    /// </summary>
    [ComVisible(false), ProgId("clRLabel_NET.clRLabel")]
    internal class clRLabel {
        
        public clRLabel() {
        }
        
        /// <summary>
        /// Gets the names that are available for labelType from the label server of the open
        /// structure. On success, attrColl is rebound to a new collection through ref and the
        /// method returns true. labelType is only read, although it is passed by ref.
        /// </summary>
        private bool fillAttrNames (ref Microsoft.VisualBasic.Collection attrColl, ref RobotOM.IRobotLabelType labelType) {
            bool ret = false;
            short i;
            RobotNamesArray realNames;
            Microsoft.VisualBasic.Collection tnames = new Microsoft.VisualBasic.Collection ();

            // When Robot is not open, no structure is requested, and the method returns false with
            // the caller's collection left as it was.
            if (Main.TheRobot.IsRobotOpen() == true) {
                realNames = ((IRobotLabelServer)Main.TheRobot.GetRobotStructure().Labels).GetAvailableNames(labelType);
                if(!Information.IsNothing(realNames)) {
                    ret = true;
                    attrColl = new Microsoft.VisualBasic.Collection();
                    // Robot's names array and the Visual Basic Collection are both indexed from 1,
                    // so both loops run from 1 to Count. With a Count of 3, they copy Get(1),
                    // Get(2) and Get(3) in that order. A Count of 0 runs neither loop and returns
                    // true with an empty collection.
                    var forEndVar = Conversion.Int(realNames.Count);
                    for (i = 1; i <= forEndVar; i = (short)(i + 1)) {
                        tnames.Add(realNames.Get((int)i));
                    }
                    var forEndVar1 = Conversion.Int(realNames.Count);
                    for (i = 1; i <= forEndVar1; i = (short)(i + 1)) {
                        // GetObjectValue copies boxed value types, so the stored item does not
                        // share a box with tnames; reference items are passed through unchanged.
                        attrColl.Add(RuntimeHelpers.GetObjectValue(tnames[i]));
                    }
                }
            } 
            return ret;
        }//fillAttrNames
        
        /// <summary>
        /// Section names are read with the bar-section label type; fillSupportNames differs only in
        /// using the node-support type.
        /// </summary>
        public bool fillSectNames(ref Microsoft.VisualBasic.Collection attrColl) {
            RobotOM.IRobotLabelType labelType = IRobotLabelType.I_LT_BAR_SECTION;
            return fillAttrNames(ref attrColl, ref labelType);
        }//fillSectNames

        public bool fillSupportNames(ref Microsoft.VisualBasic.Collection attrColl) {
            RobotOM.IRobotLabelType labelType = IRobotLabelType.I_LT_NODE_SUPPORT;
            return fillAttrNames(ref attrColl, ref labelType);
        }//fillSupportNames

        /// <summary>
        /// Uses the same checks and two-step copy as fillAttrNames, but the names come from the
        /// material database in the project preferences and only concrete materials are requested.
        /// </summary>
        public bool fillMaterNames(ref Microsoft.VisualBasic.Collection attrColl) {
            bool ret = false;
            short i;
            RobotNamesArray realNames;
            Microsoft.VisualBasic.Collection tnames = new Microsoft.VisualBasic.Collection ();
            
            if (Main.TheRobot.IsRobotOpen()) {
                realNames = ((IRobotMaterialDatabase)Main.TheRobot.GetRobotProjectPreferences().Materials).Get(IRobotMaterialType.I_MT_CONCRETE);
                if (!Information.IsNothing(realNames)) {
                    ret = true;
                    attrColl = new Microsoft.VisualBasic.Collection();
                    var forEndVar = Conversion.Int(realNames.Count);
                    for (i = 1; i <= forEndVar; i = (short)(i + 1)) {
                        tnames.Add(realNames.Get((int)i));
                    }
                    var forEndVar1 = Conversion.Int(realNames.Count);
                    for (i = 1; i <= forEndVar1; i = (short)(i + 1)) {
                        attrColl.Add(RuntimeHelpers.GetObjectValue(tnames[i]));
                    }
                }
            } 
            return ret;
        }//fillMaterNames
    }
        
}
