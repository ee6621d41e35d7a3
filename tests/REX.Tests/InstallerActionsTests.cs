/*
 * Runs the installer custom actions directly, each against a session built from property pairs
 * that all write to one shared log, then checks the registry values and install-folder files the
 * actions leave. Each test gets its own language abbreviation and temporary install folder from
 * the field initializers. The constructor reads the machine's current version value first, so that
 * Dispose can delete the test keys and put that value back. Tests set the current culture because
 * the drawing template follows it, and Dispose restores the culture. File tests seed files with
 * Write and inspect them with Read, where null means the file is gone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Win32;
using Xunit;
using RegistryActions = CopyRegistry.CustomActions;
using FileActions = CustomAction_RenameMLM.CustomActions;

namespace REX.Tests
{
    /// <summary>
    /// Parts 010 and 012: the installer custom actions, called as the installer calls them, with a session
    /// holding the given properties. The registry keys are written under a language abbreviation and a host
    /// key of the test's own and removed afterwards; the file swaps happen in a temporary install folder.
    /// </summary>
    public class InstallerActionsTests : IDisposable
    {
        /// <summary>
        /// The version key whose CURRENTFULLVER value the action overwrites; the 2011_ subkey
        /// written under it, and the one under the template key below, are what Dispose deletes.
        /// </summary>
        private const string RbctKey = @"SOFTWARE\Wow6432Node\Autodesk\Structural\ASD\RBCT";
        private const string RbcrKey = @"Software\Wow6432Node\Autodesk\Structural\ASD\RBCR";

        /// <summary>
        /// A random six-character abbreviation prefixed with t, so the 2011_ subkeys the action
        /// writes cannot fall on an existing language key, and each test instance gets its own.
        /// </summary>
        private readonly string lang = "t" + Guid.NewGuid().ToString("N").Substring(0, 6);
        /// <summary>
        /// Root of the key passed as ODBXHOSTAPPREGROOT; Dispose deletes the whole tree.
        /// </summary>
        private const string TestKey = @"Software\REXTests";
        private const string OdbxKey = TestKey + @"\ODBX";
        /// <summary>
        /// Null when the machine had no value, which makes Dispose remove the value instead of
        /// restoring it.
        /// </summary>
        private readonly object savedVersion;
        private readonly CultureInfo savedCulture = CultureInfo.CurrentCulture;
        /// <summary>
        /// Ends in a directory separator because Write and Read join file names by plain
        /// concatenation, and the actions receive this same string as INSTALLDIR.
        /// </summary>
        private readonly string installDir = Path.Combine(Path.GetTempPath(), "rex-install-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        /// <summary>
        /// Shared by every session a test builds, so the action's messages can be checked
        /// afterwards.
        /// </summary>
        private readonly StringWriter log = new StringWriter();

        public InstallerActionsTests()
        {
            savedVersion = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + RbctKey, "CURRENTFULLVER", null);
            // The UPI subfolder is made up front because File.WriteAllText does not create missing
            // folders, and the UPI tests write into it.
            Directory.CreateDirectory(Path.Combine(installDir, "UPI"));
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = savedCulture;
            // Passing false lets tests that never created these keys dispose without an exception.
            Registry.LocalMachine.DeleteSubKeyTree(RbctKey + @"\2011_" + lang, false);
            Registry.LocalMachine.DeleteSubKeyTree(RbcrKey + @"\2011_" + lang, false);
            Registry.LocalMachine.DeleteSubKeyTree(TestKey, false);
            // CreateSubKey opens the key writable, creating it if it is missing, so the saved
            // value can be written back or deleted.
            using (RegistryKey rbct = Registry.LocalMachine.CreateSubKey(RbctKey))
            {
                if (savedVersion == null)
                    rbct.DeleteValue("CURRENTFULLVER", false);
                else
                    rbct.SetValue("CURRENTFULLVER", savedVersion);
            }
            // The recursive delete removes every file a test swapped in or backed up.
            Directory.Delete(installDir, true);
        }

        /// <summary>
        /// Pairs alternate name then value; a repeated name keeps its last value.
        /// </summary>
        private Session Session(params string[] pairs)
        {
            Dictionary<string, string> properties = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2)
                properties[pairs[i]] = pairs[i + 1];
            return new Session(properties, log);
        }

        /// <summary>
        /// The full path starts at HKEY_LOCAL_MACHINE; the result is null when the key is missing.
        /// </summary>
        private static object Value(string key, string name)
        {
            return Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + key, name, null);
        }

        private void Write(string file, string text)
        {
            File.WriteAllText(installDir + file, text);
        }

        private string Read(string file)
        {
            string path = installDir + file;
            // Null tells the test that an action moved the file away.
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        [Fact]
        public void CopyRegistry64_WritesTheDetailingKeysFromTheSessionProperties()
        {
            // Under this culture the action picks RBCR-039.DWT, which is asserted below.
            CultureInfo.CurrentCulture = new CultureInfo("it-IT");

            ActionResult result = RegistryActions.CopyRegistry64(Session(
                "ACADLANGABBREV", lang, "INSTALLDIR", @"C:\Program Files\RBCT\",
                "ODBXHOSTAPPREGROOT", OdbxKey, "ProductName", "Detailing"));

            Assert.Equal(ActionResult.Success, result);
            Assert.Equal("2011_" + lang, Value(RbctKey, "CURRENTFULLVER"));
            string directories = RbctKey + @"\2011_" + lang + @"\Directories";
            Assert.Equal(@"C:\Program Files\RBCT\", Value(directories, "PATHBIN"));
            Assert.Equal(@"C:\Program Files\RBCT\", Value(directories, "PATHACAD"));
            Assert.Equal("Detailing", Value(OdbxKey, "ProductName"));
            Assert.Equal("RBCR-039.DWT", Value(RbcrKey + @"\2011_" + lang, "ASDDwtTemplate"));
            // The shared log captures what the action wrote to its session.
            Assert.Contains("Begin CustomAction1", log.ToString());
        }

        /// <summary>
        /// Only the culture changes between cases; the session carries just the two properties the
        /// template choice needs.
        /// </summary>
        [Theory]
        [InlineData("fr-BE", "RBCR-032.DWT")]   // 0x080c, Belgian French before French
        [InlineData("ja-JP", "RBCR-001.DWT")]   // 0x0411, listed with the default
        public void CopyRegistry64_PicksTheDrawingTemplateByTheCulturesLcid(string culture, string template)
        {
            CultureInfo.CurrentCulture = new CultureInfo(culture);

            RegistryActions.CopyRegistry64(Session("ACADLANGABBREV", lang, "ODBXHOSTAPPREGROOT", OdbxKey));

            Assert.Equal(template, Value(RbcrKey + @"\2011_" + lang, "ASDDwtTemplate"));
        }

        [Fact]
        public void RenameMLM_SwapsInTheLanguageMap_AndUninstallMLM_RestoresTheOldOne()
        {
            Write("MC3Map.mlm", "old map");
            Write("mapfile_deu.mlm", "deu map");

            // The language abbreviation chooses mapfile_deu.mlm as the new map.
            Assert.Equal(ActionResult.Success, FileActions.RenameMLM(Session("INSTALLDIR", installDir, "ACADLANGABBREV", "deu")));

            Assert.Equal("deu map", Read("MC3Map.mlm"));
            Assert.Equal("old map", Read("MC3Map_old.mlm"));
            // The language file is moved, not copied: it becomes MC3Map.mlm, and the previous map
            // is kept as MC3Map_old.mlm.
            Assert.Null(Read("mapfile_deu.mlm"));

            // Uninstall needs only the folder; it moves the backup back over the current map.
            Assert.Equal(ActionResult.Success, FileActions.UninstallMLM(Session("INSTALLDIR", installDir)));

            Assert.Equal("old map", Read("MC3Map.mlm"));
            Assert.Null(Read("MC3Map_old.mlm"));
        }

        [Fact]
        public void CopyNewUPI_SwapsInTheNewConfiguration_AndUninstallUPI_RestoresTheOldOne()
        {
            // The backup stays beside the configuration inside UPI, while the new file is read
            // from the install root.
            string config = Path.Combine("UPI", "upiconfig.xml");
            string backup = Path.Combine("UPI", "upiconfig_old.xml");
            Write(config, "<old/>");
            Write("upiconfig_new.xml", "<new/>");

            Assert.Equal(ActionResult.Success, FileActions.CopyNewUPI(Session("INSTALLDIR", installDir)));

            Assert.Equal("<new/>", Read(config));
            Assert.Equal("<old/>", Read(backup));
            Assert.Null(Read("upiconfig_new.xml"));

            Assert.Equal(ActionResult.Success, FileActions.UninstallUPI(Session("INSTALLDIR", installDir)));

            Assert.Equal("<old/>", Read(config));
            Assert.Null(Read(backup));
        }

        [Fact]
        public void InstallSteps_WithoutTheirNewFile_LeaveTheFolderAlone_AndWithAnEarlierBackup_ReplaceIt()
        {
            Write("MC3Map.mlm", "old map");
            Write(Path.Combine("UPI", "upiconfig.xml"), "<old/>");

            // There is no mapfile_fra.mlm and no upiconfig_new.xml, so both steps must leave the
            // folder unchanged.
            FileActions.RenameMLM(Session("INSTALLDIR", installDir, "ACADLANGABBREV", "fra"));
            FileActions.CopyNewUPI(Session("INSTALLDIR", installDir));

            // GetFiles lists only the top-level files, so the UPI folder is not part of this
            // comparison.
            Assert.Equal(new[] { "MC3Map.mlm" }, Array.ConvertAll(Directory.GetFiles(installDir), Path.GetFileName));
            Assert.Equal("<old/>", Read(Path.Combine("UPI", "upiconfig.xml")));

            // An earlier backup now exists. The rename below overwrites it with the current map,
            // turning "earlier backup" into "old map".
            Write("MC3Map_old.mlm", "earlier backup");
            Write("mapfile_fra.mlm", "fra map");

            FileActions.RenameMLM(Session("INSTALLDIR", installDir, "ACADLANGABBREV", "fra"));

            Assert.Equal("fra map", Read("MC3Map.mlm"));
            Assert.Equal("old map", Read("MC3Map_old.mlm"));
        }

        [Fact]
        public void UninstallSteps_WithoutABackup_KeepTheCurrentFile()
        {
            Write("MC3Map.mlm", "map");
            Write(Path.Combine("UPI", "upiconfig.xml"), "<config/>");

            // Neither MC3Map_old.mlm nor upiconfig_old.xml exists, yet both steps report success
            // and keep the current files.
            Assert.Equal(ActionResult.Success, FileActions.UninstallMLM(Session("INSTALLDIR", installDir)));
            Assert.Equal(ActionResult.Success, FileActions.UninstallUPI(Session("INSTALLDIR", installDir)));

            Assert.Equal("map", Read("MC3Map.mlm"));
            Assert.Equal("<config/>", Read(Path.Combine("UPI", "upiconfig.xml")));
        }
    }
}
