using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using Autodesk.REX.Loader;
using Microsoft.Win32;
using REX.Common;
using REX.Controls.Forms;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The column-in-footing joint editor (part 037) as the analysis host starts it on the sample model, whose current
    /// joint 1 is an HEB 300 column set 600 mm deep in a rectangular footing 2000 x 1800 x 900 mm of C25/30 with a
    /// 400 x 400 x 20 mm end plate (code PN-90/B-03200: column, end plate and foot pages); the host holds lengths in m
    /// (the engine's base units), the pages show them in the display units. The test works its pages as a user does and reads the joint back from the host.
    /// </summary>
    public class ColumnInFootingTests : IDisposable
    {
        private readonly int version = new Random().Next(10000, 99999);
        private readonly RobotApplicationClass robot = new RobotApplicationClass();
        private readonly Form host = new Form { Size = new System.Drawing.Size(1000, 700) };
        private readonly REXExtension extension;

        public ColumnInFootingTests()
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
            robot.Project.Open(Path.Combine(Root(), "stubs", "RobotOM", "samples", "column-footing-model.xml"));

            Integrator Loader = new Integrator();
            object Root_ = robot;
            Assert.Equal(0, Loader.Init(ref Root_, 0, "robot" + version));
            IRexExtensionCOM Module = Loader.Extension("DSteelConnColumnC", "");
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

        /// <summary>Shows a page (L1 column, L2 end plate, L3 foot), as its toolbox item does, and gives its dialog.</summary>
        private Control Page(string Name)
        {
            Assert.True(extension.Layout.SelectLayout(Name));
            Application.DoEvents();
            return extension.Layout.GetItem(Name).Dialog;
        }

        private static T Find<T>(Control Dialog, string Name) where T : Control
        {
            return (T)Dialog.Controls.Find(Name, true).First();
        }

        /// <summary>Types a text into an edit box between the focus events a user gives it.</summary>
        private static void Type(Control Box, string Text)
        {
            Invoke(Box, "OnEnter");
            ((TextBox)Box).Text = Text;
            Invoke(Box, "OnLeave");
            Invoke(Box, "OnValidated");
        }

        /// <summary>Types a value given in base units (m) in the unit the box shows.</summary>
        private void TypeBase(REXEditBox Box, double BaseValue)
        {
            double Scale = Box.GetValue() / extension.DFM.GetDataBase(Box);
            Type(Box, (BaseValue * Scale).ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        private static void Invoke(Control Box, string Method)
        {
            typeof(Control).GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Box, new object[] { EventArgs.Empty });
        }

        /// <summary>The Run button of the main window.</summary>
        private void Command(REXCommandType Type, object Object = null)
        {
            REXCommand Com = new REXCommand(Type, Object);
            extension.Command(ref Com);
            Application.DoEvents();
        }

        private RJointConcreteColumn Joint => (RJointConcreteColumn)robot.Project.Connections.Get(1);

        [Fact]
        public void OpensOnTheJointAndShowsItsValues()
        {
            Assert.Equal(0.6, extension.DFM.GetDataBase(Find<REXEditBox>(Page("L1"), "lcEditBox")), 6);
            Assert.Equal(0.02, extension.DFM.GetDataBase(Find<REXEditBox>(Page("L2"), "tpEditBox")), 6);
            Control Foot = Page("L3");
            Assert.Equal(2.0, extension.DFM.GetDataBase(Find<REXEditBox>(Foot, "LEditBox")), 6);
            Assert.Equal("C25/30", Find<ComboBox>(Foot, "concretesCombo").Text);
        }

        [Fact]
        public void AChangeOnAPageAndRunIsWrittenIntoTheJointAndReadBack()
        {
            Control Foot = Page("L3");
            Find<ComboBox>(Foot, "TypeComboBoxImage").SelectedIndex = 1;
            TypeBase(Find<REXEditBox>(Foot, "HEditBox"), 1.0);
            Command(REXCommandType.CalculationStart);

            RJointConcreteColumn Stored = Joint;
            Assert.Equal(1.0, Stored.Foundation.par_h, 6);
            Assert.Equal(IRJointSpreadFootingType.I_SFT_SELECT, Stored.SpreadFootingType);
            Assert.Equal(2.0, Stored.Foundation.par_l, 6);
            Assert.Equal(0.02, Stored.Base.Thick, 6);
            Assert.Equal(0.6, Stored.Depth, 6);

            // The host's "parameters changed" message reloads the joint it holds into the pages.
            Stored.Foundation.par_h = 1.1;
            Stored.SetToRobot(robot.Project.Connections.GetInfo(1));
            Command(REXCommandType.Message, "RASS:UpdateParams");
            Assert.Equal(1.1, extension.DFM.GetDataBase(Find<REXEditBox>(Page("L3"), "HEditBox")), 6);
        }

        [Fact]
        public void AFootingSizeOutOfRangeIsRefused()
        {
            REXEditBox Length = Find<REXEditBox>(Page("L3"), "LEditBox");
            Type(Length, "-5");
            Assert.Equal(2.0, extension.DFM.GetDataBase(Length), 6);
        }

        [Fact]
        public void TheFootingTypeEnablesItsStepSizes()
        {
            Control Foot = Page("L3");
            Assert.False(Find<REXEditBox>(Foot, "l1EditBox").Enabled);
            Find<ComboBox>(Foot, "TypeComboBoxImage").SelectedIndex = 1;
            Assert.True(Find<REXEditBox>(Foot, "l1EditBox").Enabled);
            Assert.False(Find<REXEditBox>(Foot, "l2EditBox").Enabled);
            Find<ComboBox>(Foot, "TypeComboBoxImage").SelectedIndex = 2;
            Assert.True(Find<REXEditBox>(Foot, "l2EditBox").Enabled);
        }
    }
}
