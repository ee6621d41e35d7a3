/*
 * Opens the notes extension at FullPath as a dialog. It loads the extension, builds a REX context
 * in dialog mode, starts the engine, creates the extension and shows it. If LoadExtension returns
 * false, nothing is shown and no message appears.
 */
using System;
using System.IO;

using Autodesk.REX.Framework;

namespace DM2008Steel.DM2008GlobalFunctions
{
    public static class ExternalNotes
    {
        public static void DisplayNotes(string FullPath)
        {
            try
            {
                REXApplicationInstance apinstance = new REXApplicationInstance();
                bool bres = apinstance.LoadExtension(FullPath, "REX.DM2008Notes.Application");

                if (bres)
                {
                    REXContext context = new REXContext();
                    context.Control.Mode = REXMode.Dialog;
                    REXEnvironment env = new REXEnvironment("2012");

                    // Create runs only if LoadEngine succeeds, because && short-circuits. An
                    // exception from any step is caught below and only its message is shown.
                    if ((env.LoadEngine(ref context) == true) && (apinstance.Extension.Create(ref context) == true))
                    {
                        apinstance.Extension.Show();
                    }
                }
            }
            catch (Exception Exc)
            {
                System.Windows.Forms.MessageBox.Show(Exc.Message);
            }
        }

    }
}
