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
using REX.DSteelConnBeamData;
using REX.DSteelConnComponents;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The beam-to-column joint editor (part 030) as the analysis host starts it on the sample model, whose
    /// current joint 1 is a beam (bar 3) fixed to the column's flange by two bolted angles (200 mm long, two bolts
    /// in each leg); the test works its pages as a user does and reads the joint back from the host.
    /// </summary>
    public class BeamColumnTests : IDisposable
    {
        private readonly int version = new Random().Next(10000, 99999);
        private readonly RobotApplicationClass robot = new RobotApplicationClass();
        private readonly Form host = new Form { Size = new System.Drawing.Size(1000, 700) };
        private readonly REXExtension extension;

        public BeamColumnTests()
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
            robot.Project.Open(Path.Combine(Root(), "stubs", "RobotOM", "samples", "b2c-model.xml"));

            Integrator Loader = new Integrator();
            object Root_ = robot;
            Assert.Equal(0, Loader.Init(ref Root_, 0, "robot" + version));
            IRexExtensionCOM Module = Loader.Extension("DSteelConnB2C", "");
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

        private Data Data => (Data)extension.GetData();

        private bool Visible(Data.LNames Name) => extension.Layout.GetItem(Name.ToString()).Visible;

        /// <summary>Shows a page of the layout, as its toolbox item does, and gives its dialog.</summary>
        private UsrCtrlAngles Page(Data.LNames Name)
        {
            Assert.True(extension.Layout.SelectLayout(Name.ToString()));
            Application.DoEvents();
            return (UsrCtrlAngles)extension.Layout.GetItem(Name.ToString()).Dialog;
        }

        private static T Find<T>(Control Dialog, string Name) where T : Control
        {
            return (T)Dialog.Controls.Find(Name, true).Single();
        }

        /// <summary>Types a text into an edit box between the focus events a user gives it.</summary>
        private static void Type(Control Box, string Text)
        {
            Invoke(Box, "OnEnter");
            ((TextBox)Box).Text = Text;
            Invoke(Box, "OnLeave");
        }

        private static void Invoke(Control Box, string Method)
        {
            typeof(Control).GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Box, new object[] { EventArgs.Empty });
        }

        /// <summary>The Run button of the main window.</summary>
        private void Run()
        {
            REXCommand Com = new REXCommand(REXCommandType.CalculationStart);
            extension.Command(ref Com);
            Application.DoEvents();
        }

        private void HostCommand(string Name)
        {
            REXCommand Com = new REXCommand(REXCommandType.OvOther, Name);
            extension.Command(ref Com);
            Application.DoEvents();
        }

        private RJointBeamColumn Joint => (RJointBeamColumn)robot.Project.Connections.Get(1);

        [Fact]
        public void OpensOnTheJointAndShowsItsValues()
        {
            Assert.True(Visible(Data.LNames.angles));
            Assert.True(Visible(Data.LNames.angle_bolts));
            Assert.False(Visible(Data.LNames.plate));
            Assert.False(Visible(Data.LNames.seats));
            Assert.Equal(Data.SelectionParams.BeamType.flange, Data.Selection.beamType);

            Control Right = Page(Data.LNames.angles).rightControl;
            Assert.Equal(200, Find<REXEditBox>(Right, "laEditBox").GetValue(), 6);
            Assert.Equal(50, Find<REXEditBox>(Right, "daEditBox").GetValue(), 6);
            Assert.Equal("HEB 300", Data.Girder.name);
            Assert.Equal(2, Data.AngleBoltsRight.rows);
            Assert.Equal("M16", Data.AngleBoltsRight.diameterName);
        }

        [Fact]
        public void PageChangeAndRunAreWrittenIntoTheJoint()
        {
            REXEditBox Length = Find<REXEditBox>(Page(Data.LNames.angles).rightControl, "laEditBox");
            Type(Length, "250");
            Run();

            Assert.Equal(0.25, Joint.AngleRight.Element.Length, 6);
            Assert.Equal(IRJointBeamColumnElementType.I_BCET_ANGLE_FLANGE, Joint.ElementType);

            // the host's refresh reads the joint again: the page shows what the joint now holds
            HostCommand("RASS:Refresh");
            Assert.Equal(250, Find<REXEditBox>(Page(Data.LNames.angles).rightControl, "laEditBox").GetValue(), 6);
        }

        [Fact]
        public void ComponentTypeChangeIsWrittenAsTheJointsElementType()
        {
            Control Selection = extension.Layout.GetItem(Data.LNames.selection.ToString()).Dialog;
            Find<CheckBox>(Selection, "PlateCheckBox").Checked = true;
            Assert.True(Visible(Data.LNames.plate));
            Assert.False(Visible(Data.LNames.angles));

            Run();
            Assert.Equal(IRJointBeamColumnElementType.I_BCET_PLATE_FLANGE, Joint.ElementType);
            Assert.Equal(0.12, Joint.PlateRight.Length, 6);
        }
    }
}
