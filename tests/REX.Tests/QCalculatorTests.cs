using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using Autodesk.REX.Loader;
using DM2008Steel.DM2008DuctilityClass;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008Schema;
using Microsoft.Win32;
using REX.Common;
using REX.Controls.Forms;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The NTC2008 behaviour factor calculator (part 051) as the analysis host starts it on the sample
    /// model ntc2008-secondary.xml: the masonry page (L1) and the steel page (L2) compute q, and their
    /// Save buttons store it in the model, where the steel checks read it.
    /// </summary>
    public class QCalculatorTests : IDisposable
    {
        private readonly int version = new Random().Next(10000, 99999);
        private readonly RobotApplicationClass robot = new RobotApplicationClass();
        private readonly Form host = new Form { Size = new Size(1000, 700) };
        private readonly REXExtension extension;

        public QCalculatorTests()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            string Engine = Path.Combine(Root(), "src", "REX.Engine", "bin", Path.GetFileName(bin));
            using (RegistryKey Key = new REXRegistry(version.ToString()).GetEngineUserKey(true, true))
            using (RegistryKey Directories = Key.CreateSubKey(REXRegistry.DirectoriesKey))
            {
                Directories.SetValue("Engine", Engine + Path.DirectorySeparatorChar);
                Directories.SetValue("Configuration", Path.Combine(Engine, "Configuration") + Path.DirectorySeparatorChar);
                Directories.SetValue("Modules", Path.Combine(Root(), "bin", "modules") + Path.DirectorySeparatorChar);
            }
            robot.Project.Open(Path.Combine(Root(), "stubs", "RobotOM", "samples", "ntc2008-secondary.xml"));

            Integrator Loader = new Integrator();
            object Root_ = robot;
            Assert.Equal(0, Loader.Init(ref Root_, 0, "robot" + version));
            IRexExtensionCOM Module = Loader.Extension("NTC2008QCalculator", "");
            Assert.True(Module.Create(false, true));
            Assert.True(Module.Run());

            REXExtensionMainControl Main = Assert.IsAssignableFrom<REXExtensionMainControl>(Module.Control());
            Main.Dock = DockStyle.Fill;
            host.Controls.Add(Main);
            host.Show();
            Application.DoEvents();
            extension = Main.ThisExtension;
        }

        public void Dispose()
        {
            host.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(REXRegistry.RootKey + "\\" + version, false);
            string User = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Autodesk", "REX", version.ToString());
            if (Directory.Exists(User))
                Directory.Delete(User, true);
        }

        private static string Root([CallerFilePath] string source = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", ".."));
        }

        private Control Page(string Name)
        {
            Assert.True(extension.Layout.SelectLayout(Name));
            Application.DoEvents();
            return extension.Layout.GetItem(Name).Dialog;
        }

        private static T Find<T>(Control Dialog, string Name) where T : Control
        {
            return (T)Dialog.Controls.Find(Name, true).Single();
        }

        private DM2008RobotSchema Saved()
        {
            return new DM2008RobotSchema(robot, "www.autodesk.com/robot/params/NTC2008QCalculator");
        }

        /// <summary>
        /// Reinforced masonry of a multi-storey building, not regular in elevation: au/a1 1.5,
        /// q0 = 2.5 * 1.5 = 3.75, Kr 0.8, q = 3.0.
        /// </summary>
        [Fact]
        public void MasonryQIsComputedAndSavedAsQx()
        {
            Control Masonry = Page("L1");
            Assert.Equal("2.8", Find<REXEditBox>(Masonry, "rexEditBoxMasonryQxy").Text.Split(' ')[0]);

            Find<RadioButton>(Masonry, "radioButtonMasonryGroup1Type2").Checked = true;
            Find<RadioButton>(Masonry, "radioButtonMasonryGroup2bType2").Checked = true;
            Find<CheckBox>(Masonry, "checkBoxMasonryReg").Checked = false;
            Find<Button>(Masonry, "buttonSaveQx").PerformClick();

            Assert.Equal(3.0, Saved().GetParameterDefinitionDefaultValue("Qx", 1.0), 6);
            Assert.StartsWith("Reinforced masonry multi-storey building; Kr = 0", Saved().GetParameterDefinitionDefaultValue("QxNotes", ""));
            Assert.Equal("MasonryReinf", Saved().GetParameterDefinitionDefaultValue("DuctilityClass", ""));
            // the steel checks take any class but CDA as CDB
            Assert.Equal(DM2008DuctilityType.CDB, new DuctilityClass(robot).ductilityType);
        }

        /// <summary>
        /// High ductility moment resisting frames, regular in plan, multi-storey with one bay: au/a1 1.2,
        /// q0 = 5 * 1.2 = 6.0, regular in elevation, q = 6.0; the vertical factor is always 1.5.
        /// </summary>
        [Fact]
        public void SteelQIsComputedAndSavedAsQyWithTheDuctilityClass()
        {
            Control Steel = Page("L2");
            Find<RadioButton>(Steel, "radioButtonSteelGroup1Type3").Checked = true;
            Find<RadioButton>(Steel, "radioButtonSteelGroup2Type1").Checked = true;
            Find<RadioButton>(Steel, "radioButtonSteelGroup3Type2").Checked = true;
            Find<Button>(Steel, "button2").PerformClick();
            Find<Button>(Steel, "button1").PerformClick();

            Assert.Equal(6.0, Saved().GetParameterDefinitionDefaultValue("Qy", 1.0), 6);
            Assert.Contains("AlfaU/Alfa1 = 1", Saved().GetParameterDefinitionDefaultValue("QyNotes", ""));
            Assert.Equal(1.5, Saved().GetParameterDefinitionDefaultValue("Qz", 1.0), 6);
            Assert.Equal("Steel structures", Saved().GetParameterDefinitionDefaultValue("QzNotes", ""));
            Assert.Equal(DM2008DuctilityType.CDA, new DuctilityClass(robot).ductilityType);
        }

        /// <summary>
        /// Without ductility q is 1.0 whatever the regularity.
        /// </summary>
        [Fact]
        public void SteelWithoutDuctilityHasQOne()
        {
            Control Steel = Page("L2");
            Find<RadioButton>(Steel, "radioButtonSteelGroup1Type2").Checked = true;
            Find<RadioButton>(Steel, "radioButtonSteelGroup1Type1").Checked = true;
            Find<Button>(Steel, "buttonSaveQx").PerformClick();

            Assert.Equal(1.0, Saved().GetParameterDefinitionDefaultValue("Qx", 0.0), 6);
            Assert.Equal("None", Saved().GetParameterDefinitionDefaultValue("DuctilityClass", ""));
        }

        /// <summary>
        /// A manual q under the lower limit (1.0) is refused by its box: leaving it puts the last
        /// accepted value back, and that value is the one saved.
        /// </summary>
        [Fact]
        public void AManualQOutOfItsLimitsIsRefused()
        {
            Control Masonry = Page("L1");
            Find<CheckBox>(Masonry, "checkBoxMasonryAutoQ").Checked = false;
            REXEditBox Q = Find<REXEditBox>(Masonry, "rexEditBoxMasonryQxy");
            Q.Focus();
            Q.Text = "0.5";
            Find<Button>(Masonry, "buttonSaveQy").Focus();
            Application.DoEvents();

            Assert.Equal("2.8", Q.Text.Split(' ')[0]);
            Find<Button>(Masonry, "buttonSaveQy").PerformClick();
            Assert.Equal(2.8, Saved().GetParameterDefinitionDefaultValue("Qy", 1.0), 6);
        }

        /// <summary>
        /// The choices of a page are kept when the user leaves it and shown again on return.
        /// </summary>
        [Fact]
        public void ThePagesKeepTheirChoices()
        {
            Control Masonry = Page("L1");
            Find<RadioButton>(Masonry, "radioButtonMasonryGroup1Type3").Checked = true;
            Page("L2");
            Masonry = Page("L1");

            Assert.True(Find<RadioButton>(Masonry, "radioButtonMasonryGroup1Type3").Checked);
            Assert.Equal("3.9", Find<REXEditBox>(Masonry, "rexEditBoxMasonryQxy").Text.Split(' ')[0]);
        }
    }
}
