/*
 * Serves as the COM-visible entry point, registered under the class GUID from Guids, that opens
 * the section label manager dialog. Run reads the application-wide language from the Robot
 * application's preferences and passes it to SetLang, which maps the index to a culture and sets
 * it on the calling thread. Run then creates the form, stores it in Main.mainDlg and shows it
 * modally. The culture is set before the form is constructed, so the form is built under that
 * culture.
 */
using System;

using RobotOM;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DRobotSectLblMngr.Autodesk.Common.DRobotSectLblMngr
{
    /// <summary>
    /// Implements user interface for Section Label Relation Settings
    /// </summary>
    [ComVisible(true)]
    [Guid(Guids.CGUID_DRobotSectLblMngr)]
    public class RSectMngr : IRSectMngr
    {
        /// <summary>
        /// COM clients create the object through this public parameterless constructor.
        /// </summary>
        public RSectMngr() {
        }

        /// <summary>
        /// Sets resources using lang index
        /// </summary>
        /// <param name="lang">
        /// language index
        /// </param>
        private void SetLang(ref int lang) {
            System.Globalization.CultureInfo ci;

            // Any index not listed, for example 7, falls to en-US, the same culture as index 0.
            switch (lang) {
                case 0: //English-US (default)
                    ci = new System.Globalization.CultureInfo("en-US");
                    break;
                case 33: //French
                    ci = new System.Globalization.CultureInfo("fr-FR");
                    break;
                case 34: //Spanish (Spain, International Sort)
                    ci = new System.Globalization.CultureInfo("es-ES");
                    break;
                case 38: //Ukrainian
                    ci = new System.Globalization.CultureInfo("uk-UA");
                    break;
                case 39: //Italian (Italy)
                    ci = new System.Globalization.CultureInfo("it-IT");
                    break;
                case 40: //Romanian
                    ci = new System.Globalization.CultureInfo("ro-RO");
                    break;
                case 48: //Polish
                    ci = new System.Globalization.CultureInfo("pl-PL");
                    break;
                case 49: //German (Germany) 
                    ci = new System.Globalization.CultureInfo("de-DE");
                    break;
                case 55: //Portugues
                    ci = new System.Globalization.CultureInfo("pt-BR");
                    break;
                case 70: //Russian
                    ci = new System.Globalization.CultureInfo("ru-RU");
                    break;
                case 81: //Japanese
                    ci = new System.Globalization.CultureInfo("ja-JP");
                    break;
                case 86: //Chinese (PRC)
                    ci = new System.Globalization.CultureInfo("zh-cn");
                    break;
                default:
                    ci = new System.Globalization.CultureInfo("en-US");
                    break;
            }
            // Both the UI culture, which selects localized resources, and the formatting culture
            // are replaced for the whole calling thread, and they remain so after Run returns.
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
        }

        public void Run([Optional, DefaultParameterValue(0)] ref int parent) {
            Main.LangGeneration = false;
            
            // GetLanguage with I_RL_GLOBAL returns the global language as an enum value, and the
            // int cast gives the numeric index that SetLang switches on.
            int lang = (int)((IRobotApplication)Main.TheRobot.GetRobotApplication()).Preferences
                .GetLanguage(IRobotLanguage.I_RL_GLOBAL);
            SetLang(ref lang);
            frmSectionLabelManager frm = new frmSectionLabelManager();

            // The reference is assigned before ShowDialog blocks, so it is already in place while
            // the dialog is running.
            Main.mainDlg = frm;
            // ShowDialog blocks until the user closes the form, so Run returns only after the
            // dialog ends.
            frm.ShowDialog();
        }//void

        /// <summary>
        /// Provides access method for multilanguage support.
        /// </summary>
        public void lang() {
        }//void
    }


    
    
}
