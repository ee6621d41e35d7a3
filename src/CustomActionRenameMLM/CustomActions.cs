/*
 * Windows Installer custom actions that swap files inside the install folder. The install actions
 * keep the current file as an _old backup and move a shipped file into its place. The uninstall
 * actions put that backup back. Paths are joined by plain concatenation, so INSTALLDIR must end
 * with a separator. The install actions swallow file errors and always return Success.
 */
using System;
using System.IO;
using Microsoft.Deployment.WindowsInstaller;

namespace CustomAction_RenameMLM
{
    public class CustomActions
    {
        /// <summary>
        /// The language-specific map becomes the fixed map name: with INSTALLDIR "C:\App\" and
        /// ACADLANGABBREV "enu", C:\App\mapfile_enu.mlm replaces C:\App\MC3Map.mlm.
        /// </summary>
        [CustomAction]
        public static ActionResult RenameMLM(Session session)
        {
            var installDir = session["INSTALLDIR"];
            // install dir should be the program files install path

            var lang = session["ACADLANGABBREV"];

            var newFile = installDir + "mapfile_" + lang + ".mlm";
            var oldFile = installDir + "MC3Map.mlm";

            if (File.Exists(newFile))
            {
                // A leftover backup is removed first because File.Move throws when its target
                // already exists.
                if (File.Exists(installDir + "MC3Map_old.mlm"))
                {
                    try
                    {
                        File.Delete(installDir + "MC3Map_old.mlm");
                    }
                    catch
                    {
                        
                    }
                }
                // Both moves share one try, so if the current map is missing, the first move
                // throws and the new map keeps its language-specific name.
                try
                {
                    File.Move(oldFile, installDir + "MC3Map_old.mlm");
                    File.Move(newFile, oldFile);
                    File.SetCreationTime(oldFile, DateTime.Now);
                }
                catch
                {
                    
                }
            }
            return ActionResult.Success;
        }

        /// <summary>
        /// This is the same swap as RenameMLM, except the shipped file sits directly in INSTALLDIR
        /// while the live and backup copies are in its UPI subfolder.
        /// </summary>
        [CustomAction]
        public static ActionResult CopyNewUPI(Session session)
        {
            var installDir = session["INSTALLDIR"];
            // install dir should be the program files install path

            var newFile = installDir + "upiconfig_new.xml";
            var oldFile = installDir + Path.Combine("UPI", "upiconfig.xml");

            if (File.Exists(newFile))
            {
                if (File.Exists(installDir + Path.Combine("UPI", "upiconfig_old.xml")))
                {
                    try
                    {
                        File.Delete(installDir + Path.Combine("UPI", "upiconfig_old.xml"));
                    }
                    catch
                    {
                        
                    }
                }
                try
                {
                    File.Move(oldFile, installDir + Path.Combine("UPI", "upiconfig_old.xml"));
                    File.Move(newFile, oldFile);
                    File.SetCreationTime(oldFile, DateTime.Now);
                }
                catch
                {
                    
                }
            }
            return ActionResult.Success;
        }

        [CustomAction]
        public static ActionResult UninstallUPI(Session session)
        {
            var installDir = session["INSTALLDIR"];
            // install dir should be the program files install path

            var oldFile = installDir + Path.Combine("UPI", "upiconfig.xml");

            // Only a backup made by CopyNewUPI is put back; without one the file stays.
            if (File.Exists(installDir + Path.Combine("UPI", "upiconfig_old.xml")))
            {
                // These calls have no try, unlike the install actions, so a failing delete or move
                // escapes the action instead of returning Success.
                File.Delete(oldFile);
                File.Move(installDir + Path.Combine("UPI", "upiconfig_old.xml"), oldFile);
            }

            return ActionResult.Success;
        }

        [CustomAction]
        public static ActionResult UninstallMLM(Session session)
        {
            var installDir = session["INSTALLDIR"];
           
            var oldFile = installDir + "MC3Map.mlm";

            // Only a backup made by RenameMLM is put back; without one the map file stays.
            if (File.Exists(installDir + "MC3Map_old.mlm"))
            {
                // The delete clears the target so the backup can be moved onto MC3Map.mlm.
                File.Delete(oldFile);
                File.Move(installDir + "MC3Map_old.mlm", oldFile);
            }

            return ActionResult.Success;
        }
    }
}
