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
    /// The splice joint editor (part 021) as the analysis host starts it on the sample model, whose current joint 1
    /// is a bolted beam-beam splice of bars 1 and 2 (IPE 300; web plates 250 x 200 x 8 mm, three M16 bolts on each
    /// side of the web); the test works its pages as a user does and reads the joint back from the host.
    /// </summary>
    public class SpliceTests : IDisposable
    {
        private readonly int version = new Random().Next(10000, 99999);
        private readonly RobotApplicationClass robot = new RobotApplicationClass();
        private readonly Form host = new Form { Size = new System.Drawing.Size(1000, 700) };
        private readonly REXExtension extension;

        public SpliceTests()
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
            robot.Project.Open(Path.Combine(Root(), "stubs", "RobotOM", "samples", "splice-model.xml"));

            Integrator Loader = new Integrator();
            object Root_ = robot;
            Assert.Equal(0, Loader.Init(ref Root_, 0, "robot" + version));
            IRexExtensionCOM Module = Loader.Extension("DSteelConnSplice", "");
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

        /// <summary>Shows a page (L1 geometry ... L9 welds), as its toolbox item does, and gives its dialog.</summary>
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

        private static void Invoke(Control Box, string Method)
        {
            typeof(Control).GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Box, new object[] { EventArgs.Empty });
        }

        /// <summary>The Run button of the main window (the question before writing is answered yes).</summary>
        private void Run()
        {
            REXCommand Com = new REXCommand(REXCommandType.CalculationStart);
            extension.Command(ref Com);
            Application.DoEvents();
        }

        private RJointSplice Joint(int Number) => (RJointSplice)robot.Project.Connections.Get(Number);

        /// <summary>The extension's factory of the host's joints, through its connection API.</summary>
        private object Factory => extension.GetType().GetProperty("CurrentFactory").GetValue(extension);

        private object Call(string Method, params object[] Args)
        {
            return Factory.GetType().GetMethod(Method, Args.Select(a => a.GetType()).ToArray()).Invoke(Factory, Args);
        }

        [Fact]
        public void OpensOnTheSpliceAndShowsItsValues()
        {
            Control Plates = Page("L3");
            Assert.Equal(250, Find<REXEditBox>(Plates, "lengthEditBox").GetValue(), 6);
            Assert.Equal(8, Find<REXEditBox>(Plates, "thicknessEditBox").GetValue(), 6);

            Control Bolts = Find<Control>(Page("L6"), "rightBoltsParametersControl");
            Assert.Equal(3, Find<REXEditBox>(Bolts, "rowsEditBox").GetValue(), 6);
            Assert.Equal("M16", Find<ComboBox>(Bolts, "diameterComboBox").Text);
        }

        [Fact]
        public void AChangeOnAPageAndRunIsWrittenIntoTheJoint()
        {
            Control Plates = Page("L3");
            Type(Find<REXEditBox>(Plates, "thicknessEditBox"), "12");
            Run();

            RJointSplice Stored = Joint(1);
            Assert.Equal(0.012, Stored.get_Plate(IRJointSplicePlateType.JSPT_WEB).Thick, 6);
            Assert.Equal(0.25, Stored.get_Plate(IRJointSplicePlateType.JSPT_WEB).Length, 6);
            Assert.Equal("M16", Stored.get_Bolts(IRJointSpliceBoltsSetType.JSBST_WEB_RIGHT).DiameterName);
            Assert.Equal(3, Stored.get_Bolts(IRJointSpliceBoltsSetType.JSBST_WEB_RIGHT).Rows);
        }

        [Fact]
        public void ABoltRowCountOutOfRangeIsRefused()
        {
            REXEditBox Rows = Find<REXEditBox>(Find<Control>(Page("L6"), "rightBoltsParametersControl"), "rowsEditBox");
            Type(Rows, "101");
            Assert.Equal(3, Rows.GetValue(), 6);
        }

        [Fact]
        public void CreatesASpliceOnSelectedBarsAndExecuteGivesItsNumber()
        {
            Call("SetSelection", new object[] { 1, 2 }, true);
            Assert.True((bool)Call("CreateConnectionOnSelection"));
            int Number = (int)Call("Execute");

            Assert.Equal(2, Number);
            Assert.Equal(IRJointSpliceType.JST_BEAM_2_BEAM, Joint(2).SubType);
            Assert.Equal(new[] { 1, 2 }, Enumerable.Range(1, robot.Project.Connections.GetInfo(2).Elements.Count).Select(robot.Project.Connections.GetInfo(2).Elements.Get));
            Assert.NotNull(Joint(1));
        }
    }
}
