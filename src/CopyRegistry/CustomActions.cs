/*
 * Writes registry values under HKEY_LOCAL_MACHINE as a Windows Installer custom action. It reads
 * four installer properties and picks a drawing template file name from the current culture's
 * LCID. It then opens or creates a series of keys and sets one string value in each. The version
 * part of the RBCT and RBCR paths comes from the ACADLANGABBREV property, while the template
 * choice depends only on the culture of the running process, so the two are chosen independently.
 * Registry errors are not caught, so they escape as exceptions, and the method itself only ever
 * returns Success.
 */
using System;
using System.Globalization;
using Microsoft.Deployment.WindowsInstaller;

namespace CopyRegistry
{
    /// <summary>
    /// Holds the entry point the installer calls by name; it keeps no state between calls.
    /// </summary>
    public class CustomActions
    {
        
        /// <summary>
        /// Marks the method for export as an installer custom action; the installer passes the live
        /// Session, which is the only source of input here.
        /// </summary>
        [CustomAction]
        public static ActionResult CopyRegistry64(Session session)
        {
            // Goes to the installer log, so it shows only when logging is enabled for the install.
            session.Log("Begin CustomAction1");
            // Property values are used exactly as read, with no check for empty text, and are
            // concatenated straight into key names and values below.
            string langAbbrev = session["ACADLANGABBREV"];
            string installFolder = session["INSTALLDIR"];
            string odbxKey = session["ODBXHOSTAPPREGROOT"];
            string productName = session["ProductName"];
            // Assigned in every branch of the switch, including default, so it is definitely set
            // before the RBCR write at the end.
            string dwtTemplateName;

            string csRbctKey;
            Microsoft.Win32.RegistryKey hklmRbct;

            string csRbctVerSubKey;
            Microsoft.Win32.RegistryKey hklmRbctSubBin;
            string csRbctDirsSubKey;
            Microsoft.Win32.RegistryKey hklmRbctDirsSubAcad;

            string csOdbxRegKey;
            Microsoft.Win32.RegistryKey hklmOdbx;

            string csRbcrVerSubKey;
            Microsoft.Win32.RegistryKey hklmRbcrVerSubKey;

            //CultureInfo.LCID property will return an  Int32.  Hex string is easier to deal with!
            CultureInfo culture = CultureInfo.CurrentCulture;
            // The x4 format pads to at least four lowercase hex digits, so LCID 1033 becomes
            // "0x0409" and 3082 becomes "0x0c0a". Case labels must therefore use the same
            // lowercase form to match, and an LCID above 0xffff yields more digits and can only
            // reach default.
            string hexLCID = String.Format("0x{0:x4}", culture.LCID);
            // Matching is plain string equality on the formatted text, and any value not listed in
            // a case falls through to default.
            switch (hexLCID)
            {
                case "0x0406":
                    dwtTemplateName = "RBCR-045.DWT";
                    break;
                case "0x0816":
                    dwtTemplateName = "RBCR-035.DWT";
                    break;
                case "0x0820":
                case "0x0448":
                case "0x0446":
                case "0x044f":
                case "0x0449":
                case "0x044a":
                case "0x044d":
                case "0x0445":
                case "0x4009":
                case "0x0447":
                case "0x0439":
                case "0x044b":
                case "0x0457":
                case "0x044c":
                case "0x044e":
                    dwtTemplateName = "RBCR-091.DWT";//The Indians!
                    break;
                case "0x143b":
                case "0x083b":
                case "0x1c3b":
                case "0x041d":
                    dwtTemplateName = "RBCR-046.DWT";
                    break;
                case "0x0436":
                case "0x1c09":
                case "0x046c":
                case "0x0432":
                case "0x0434":
                case "0x0435":
                    dwtTemplateName = "RBCR-027.DWT";
                    break;
                case "0x1004":
                case "0x4809":
                    dwtTemplateName = "RBCR-065.DWT";
                    break;
                case "0x0422":
                    dwtTemplateName = "RBCR-079.DWT";//Ukrainian
                    break;
                case "0x046d":
                case "0x0419":
                case "0x0444":
                case "0x0485":
                    dwtTemplateName = "RBCR-070.DWT";//Russians
                    break;
                case "0x103b":
                case "0x043b":
                case "0x183b":
                case "0x0414":
                case "0x0814":
                    dwtTemplateName = "RBCR-047.DWT";
                    break;
                case "0x040f":
                    dwtTemplateName = "RBCR-004.DWT";// for Icelandic
                    break;
                case "0x0452":
                case "0x0809":
                    dwtTemplateName = "RBCR-044.DWT";// for Welsh
                    break;
                case "0x2c0a":
                case "0x400a":
                case "0x340a":
                case "0x240a":
                case "0x140a":
                case "0x1c0a":
                case "0x300a":
                case "0x440a":
                case "0x100a":
                case "0x480a":
                case "0x080a":
                case "0x4c0a":
                case "0x180a":
                case "0x3c0a":
                case "0x280a":
                case "0x500a":
                case "0x0c0a":
                case "0x040a":
                case "0x540a":
                case "0x380a":
                case "0x200a":
                case "0x0456":
                    dwtTemplateName = "RBCR-034.DWT";// for spanish
                    break;
                case "0x0418":
                    dwtTemplateName = "RBCR-040.DWT";// Romanian
                    break;
                case "0x0462":
                case "0x0413":
                    dwtTemplateName = "RBCR-031.DWT";//Dutch
                    break;
                case "0x042e":
                case "0x082e":
                case "0x0407":
                case "0x1407":
                case "0x1007":
                case "0x0807":
                    dwtTemplateName = "RBCR-049.DWT";// German
                    break;
                case "0x081d":
                case "0x0c3b":
                case "0x203b":
                case "0x243b":
                case "0x040b":
                    dwtTemplateName = "RBCR-058.DWT";// Finnish
                    break;
                case "0x0813":
                case "0x080c":
                    dwtTemplateName = "RBCR-032.DWT";// Belgian French
                    break;
                case "0x0c07":
                    dwtTemplateName = "RBCR-043.DWT";
                    break;
                case "0x0415":
                    dwtTemplateName = "RBCR-048.DWT";//Polish
                    break;
                case "0x0c0c":
                case "0x040c":
                case "0x140c":
                case "0x180c":
                case "0x100c":
                    dwtTemplateName = "RBCR-033.DWT";// French
                    break;
                case "0x0410":
                case "0x0810":
                    dwtTemplateName = "RBCR-039.DWT";// Italian
                    break;
                // Every label from here down shares the default branch, so these listed values get
                // the same template as any unlisted value.
                case "0x041c":
                case "0x0484":
                case "0x045e":
                case "0x1401":
                case "0x3c01":
                case "0x0c01":
                case "0x0801":
                case "0x2c01":
                case "0x3401":
                case "0x3001":
                case "0x1001":
                case "0x1801":
                case "0x2001":
                case "0x4001":
                case "0x0401":
                case "0x2801":
                case "0x1c01":
                case "0x3801":
                case "0x2401":
                case "0x042b":
                case "0x082c":
                case "0x042c":
                case "0x042d":
                case "0x0423":
                case "0x201a":
                case "0x141a":
                case "0x047e":
                case "0x0402":
                case "0x0455":
                case "0x0403":
                case "0x0c04":
                case "0x1404":
                case "0x0804":
                case "0x0404":
                case "0x101a":
                case "0x041a":
                case "0x0405":
                case "0x048c":
                case "0x0465":
                case "0x0c09":
                case "0x2809":
                case "0x1009":
                case "0x2409":
                case "0x1809":
                case "0x2009":
                case "0x4409":
                case "0x1409":
                case "0x3409":
                case "0x2c09":
                case "0x0409":
                case "0x3009":
                case "0x0425":
                case "0x0438":
                case "0x0464":
                case "0x0437":
                case "0x0408":
                case "0x046f":
                case "0x0468":
                case "0x040d":
                case "0x040e":
                case "0x0470":
                case "0x0421":
                case "0x085d":
                case "0x045d":
                case "0x083c":
                case "0x0411":
                case "0x043f":
                case "0x0453":
                case "0x0486":
                case "0x0487":
                case "0x0812":
                case "0x0412":
                case "0x0440":
                case "0x0454":
                case "0x0426":
                case "0x0427":
                case "0x046e":
                case "0x042f":
                case "0x083e":
                case "0x043e":
                case "0x043a":
                case "0x0481":
                case "0x047a":
                case "0x047c":
                case "0x0450":
                case "0x0850":
                case "0x0461":
                case "0x0482":
                case "0x0463":
                case "0x0429":
                case "0x0416":
                case "0x046b":
                case "0x086b":
                case "0x0c6b":
                case "0x0417":
                case "0x1c1a":
                case "0x181a":
                case "0x0c1a":
                case "0x081a":
                case "0x045b":
                case "0x041b":
                case "0x0424":
                case "0x0430":
                case "0x0441":
                case "0x045a":
                case "0x0428":
                case "0x085f":
                case "0x041e":
                case "0x0851":
                case "0x0451":
                case "0x041f":
                case "0x0442":
                case "0x0480":
                case "0x0420":
                case "0x0843":
                case "0x0443":
                case "0x042a":
                case "0x0488":
                case "0x0478":
                case "0x046a":
                default: //ALII "other" languages use English_US:
                    dwtTemplateName = "RBCR-001.DWT";
                    break;
            }

            //RBCT HKLM keys
            //Create key using .Net API
            csRbctKey = @"SOFTWARE\Wow6432Node\Autodesk\Structural\ASD\RBCT";
            // CreateSubKey opens the key if it exists and otherwise creates it along with any
            // missing parents, returning a writable handle.
            hklmRbct = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(csRbctKey);
            // Records which version subkey is current. With ACADLANGABBREV "ABC" the value is
            // "2011_ABC", which matches the RBCT\2011_ABC key built next.
            hklmRbct.SetValue("CURRENTFULLVER", "2011_" + langAbbrev, Microsoft.Win32.RegistryValueKind.String);
            // Closing right after the single write releases this handle before the next key is
            // opened.
            hklmRbct.Close();

            // Registry key names are case-insensitive, so "Software" here and "SOFTWARE" above
            // reach the same tree.
            csRbctVerSubKey = String.Format(@"Software\Wow6432Node\Autodesk\Structural\ASD\RBCT\2011_{0}\Directories", langAbbrev);
            hklmRbctSubBin = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(csRbctVerSubKey);
            hklmRbctSubBin.SetValue("PATHBIN", installFolder, Microsoft.Win32.RegistryValueKind.String);
            hklmRbctSubBin.Close();

            // Builds the same Directories path as the previous step, so PATHACAD and PATHBIN end
            // up as two values in one key, both holding the install folder.
            csRbctDirsSubKey = String.Format(@"Software\Wow6432Node\Autodesk\Structural\ASD\RBCT\2011_{0}\Directories", langAbbrev);
            hklmRbctDirsSubAcad = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(csRbctDirsSubKey);
            hklmRbctDirsSubAcad.SetValue("PATHACAD", installFolder, Microsoft.Win32.RegistryValueKind.String);
            hklmRbctDirsSubAcad.Close();

            //ODBX HKLM entries
            csOdbxRegKey = odbxKey;
            // The whole subkey path, relative to HKLM, comes from the ODBXHOSTAPPREGROOT property.
            // A null path makes CreateSubKey throw, and nothing here catches that.
            hklmOdbx = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(csOdbxRegKey);
            // Copies the installer's ProductName property into a value of the same name.
            hklmOdbx.SetValue("ProductName", productName , Microsoft.Win32.RegistryValueKind.String);
            hklmOdbx.Close();

            //RBCR HKLM entries
            csRbcrVerSubKey = String.Format(@"Software\Wow6432Node\Autodesk\Structural\ASD\RBCR\2011_{0}",langAbbrev);
            // Unlike the RBCT writes, this targets the version key itself rather than a
            // Directories child. It receives the template name chosen by the switch above.
            hklmRbcrVerSubKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(csRbcrVerSubKey);
            hklmRbcrVerSubKey.SetValue("ASDDwtTemplate", dwtTemplateName, Microsoft.Win32.RegistryValueKind.String);
            hklmRbcrVerSubKey.Close();

            // Reached only if every registry call succeeded. Any earlier failure throws instead of
            // returning Failure, and keys already written before it stay in place.
            return ActionResult.Success;


        }

    }
}
