using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using Autodesk.REX.Loader;
using Microsoft.Win32;
using REX.Common;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The loader (part 007): the host's application name picks the loader and the version whose
    /// folders are read, a run context is split into references, a module that is not installed
    /// gives -2, and the host's manager lists the installed modules; with the Host's registration
    /// of the build output, the host's start and the Extension wrapper run the first module.
    /// </summary>
    public class LoaderTests : IDisposable
    {
        private readonly int version = new Random().Next(10000, 99999);
        private readonly string modules = Path.Combine(Path.GetTempPath(), "rex-loader-" + Guid.NewGuid().ToString("N"));

        private string HostVersion
        {
            get { return (version + 2).ToString(); }
        }

        /// <summary>
        /// The version's modules folder holds "Plain", a library that is no module.
        /// </summary>
        public LoaderTests()
        {
            Directory.CreateDirectory(Path.Combine(modules, "Plain"));
            File.Copy(typeof(RobotApplicationClass).Assembly.Location, Path.Combine(modules, "Plain", "Plain.dll"));
            using (RegistryKey Key = new REXRegistry(version.ToString()).GetEngineUserKey(true, true))
            using (RegistryKey Directories = Key.CreateSubKey(REXRegistry.DirectoriesKey))
            {
                Directories.SetValue("Modules", modules + Path.DirectorySeparatorChar);
            }
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(REXRegistry.RootKey + "\\" + version, false);
            Registry.CurrentUser.DeleteSubKeyTree(REXRegistry.RootKey + "\\" + HostVersion, false);
            Directory.Delete(modules, true);
        }

        /// <summary>
        /// Found in the version's modules folder, Plain fails to load as a module (-3); under
        /// another version it is not installed (-2).
        /// </summary>
        [Theory]
        [InlineData("robot", 0, -3)]
        [InlineData("galrivo", -2009, -3)]
        [InlineData("myhost", 0, -3)]
        [InlineData("robot", 1, -2)]
        public void InitTakesTheVersionFromTheApplicationName(string Prefix, int Offset, int Expected)
        {
            Integrator Loader = new Integrator();
            object Root = new RobotApplicationClass();

            Assert.Equal(0, Loader.Init(ref Root, 0, Prefix + (version + Offset)));
            Assert.Equal(Expected, Loader.Run("Plain", ""));
        }

        [Fact]
        public void RunContextPartsAfterTheFirstBecomeNumberedReferences()
        {
            REXContext Context = new REXContext();

            new Loader().OnSetContext(Context, "SLVCombinations", "Check|5 6|7");

            Assert.Equal("SLVCombinations", Context.Extension.Name);
            Assert.Equal("Check|5 6|7", Context.Extension.References["REX_RunContext"]);
            Assert.Equal("5 6", Context.Extension.References["REX_RunContext.1"]);
            Assert.Equal("7", Context.Extension.References["REX_RunContext.2"]);
            Assert.False(Context.Extension.References.ContainsKey("REX_RunContext.3"));
        }

        /// <summary>
        /// The manager library is read from the product's Local folder.
        /// </summary>
        [Fact]
        public void ManagerListsTheInstalledModules()
        {
            using (RegistryKey Key = new REXRegistry(version.ToString()).GetEngineUserKey(true, true))
            using (RegistryKey Robot = Key.CreateSubKey(REXRegistry.ContextsKey + "\\Robot"))
            {
                Robot.SetValue("Local", Path.GetDirectoryName(typeof(Integrator).Assembly.Location));
            }

            object[] List = new Autodesk.REX.Loader.Manager().Extensions("Robot", version.ToString(), new RobotApplicationClass());

            IRexExtensionModule Module = Assert.IsAssignableFrom<IRexExtensionModule>(Assert.Single(List));
            Assert.Equal("Plain", Module.Name);
            Assert.Equal(Path.Combine(modules, "Plain", "Plain.dll"), Module.FullPath);
            Assert.Equal(typeof(RobotApplicationClass).Assembly.GetName().Version.ToString(), Module.Version);
            Assert.Equal("Robot", Module.ProductContextName);
            Assert.False(Module.Run(""));
        }

        /// <summary>
        /// A column and two seismic cases, opened in the host's object model.
        /// </summary>
        private RobotApplicationClass OpenModel()
        {
            string Model = Path.Combine(modules, "model.xml");
            File.WriteAllText(Model,
                "<model type=\"I_PT_FRAME_3D\">" +
                "<nodes><node number=\"1\" x=\"0\" y=\"0\" z=\"0\" /><node number=\"2\" x=\"0\" y=\"0\" z=\"3\" /></nodes>" +
                "<materials><material name=\"S275\" type=\"I_MT_STEEL\" E=\"2.1E11\" RE=\"2.75E8\" /></materials>" +
                "<sections><section name=\"HEB 200\" shape=\"I_BST_SEC_I\" AX=\"0.007808\" /></sections>" +
                "<bars><bar number=\"1\" start=\"1\" end=\"2\" section=\"HEB 200\" material=\"S275\" type=\"I_OST_COLUMN\" /></bars>" +
                "<cases><case number=\"1\" name=\"Seismic X\" label=\"Ex\" nature=\"I_CN_SEISMIC\" analysis=\"I_CAT_SPECTRUM\" />" +
                "<case number=\"2\" name=\"Seismic Y\" label=\"Ey\" nature=\"I_CN_SEISMIC\" analysis=\"I_CAT_SPECTRUM\" /></cases>" +
                "</model>");
            RobotApplicationClass Robot = new RobotApplicationClass();
            Robot.Project.Open(Model);
            return Robot;
        }

        /// <summary>
        /// The host's start: Run loads the module from the registered modules folder and shows its
        /// window, modal, until it is closed (here once it is shown).
        /// </summary>
        [Fact]
        public void InitAndRunShowTheModuleWindow()
        {
            global::Host.Program.Register(HostVersion);
            object Root = OpenModel();
            Integrator Loader = new Integrator();
            List<string> Shown = new List<string>();
            Timer Closer = new Timer { Interval = 500 };
            Closer.Tick += (sender, e) =>
            {
                Closer.Stop();
                List<Form> Visible = new List<Form>();
                foreach (Form Window in Application.OpenForms)
                {
                    if (Window.Visible)
                    {
                        Visible.Add(Window);
                        Shown.Add(Window.GetType().FullName);
                    }
                }
                Visible.ForEach(Window => Window.Close());
            };

            Assert.Equal(0, Loader.Init(ref Root, 0, "robot" + HostVersion));
            Closer.Start();
            Assert.Equal(0, Loader.Run("SLVCombinations", ""));
            Loader.Dispose();

            Assert.Equal("REX.SLVCombinations.Resources.Dialogs.MainForm", Assert.Single(Shown));
        }

        /// <summary>
        /// Created as a control, the module gets the engine (REX.Engine.dll of the engine folder)
        /// through the context that Init prepared, and shows no window of its own.
        /// </summary>
        [Fact]
        public void ExtensionCreatesTheModuleAsAControlWithTheEngine()
        {
            global::Host.Program.Register(HostVersion);
            object Root = OpenModel();
            Integrator Loader = new Integrator();
            Assert.Equal(0, Loader.Init(ref Root, 0, "robot" + HostVersion));

            IRexExtensionCOM Extension = Loader.Extension("SLVCombinations", "");

            Assert.True(Extension.Create(false, true));
            REXExtensionControl Control = Assert.IsAssignableFrom<REXExtensionControl>(Extension.Control());
            Assert.Equal("REX.Engine", Control.ThisExtension.ThisContext.Engine.System.GetType().Assembly.GetName().Name);
            Assert.True(Extension.Run());
            Assert.Equal(IRexExtensionStatus.Visible, Extension.Status());
            Extension.Close();
            Loader.Dispose();
        }
    }
}
