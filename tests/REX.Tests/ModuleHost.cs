using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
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
    /// The analysis host's part in the module tests: the build's folders registered for a test version as the start
    /// does, a model opened in the host, the module loaded and started in the host's window (control mode), and the
    /// look-ups a user's work on its pages takes.
    /// </summary>
    public abstract class ModuleHost : IDisposable
    {
        protected readonly int version = new Random().Next(10000, 99999);
        protected readonly RobotApplicationClass robot = new RobotApplicationClass();
        protected readonly Form host = new Form { Size = new Size(1000, 700) };
        protected REXExtension extension;
        /// <summary>The BIM host's document a module was started on, and the module (closed with the test).</summary>
        protected Autodesk.Revit.UI.UIDocument active;
        protected REXApplication module;
        private string temporary;

        protected ModuleHost()
        {
            Host.Program.Register(version.ToString());
        }

        public virtual void Dispose()
        {
            if (module != null)
                module.Close();
            host.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(REXRegistry.RootKey + "\\" + version, false);
            // the user's folder of the test version, made by the engine's look-ups
            string User = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Autodesk", "REX", version.ToString());
            if (Directory.Exists(User))
                Directory.Delete(User, true);
            if (temporary != null)
                Directory.Delete(temporary, true);
        }

        protected static string Root([CallerFilePath] string source = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", ".."));
        }

        /// <summary>A sample model of the object-model stand-in (stubs/RobotOM/samples).</summary>
        protected static string Sample(string Name)
        {
            return Path.Combine(Root(), "stubs", "RobotOM", "samples", Name);
        }

        /// <summary>The test's own temporary folder (made at the first call, deleted with the test).</summary>
        protected string TempFolder()
        {
            if (temporary == null)
                temporary = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "rex-" + GetType().Name + "-" + Guid.NewGuid().ToString("N"))).FullName;
            return temporary;
        }

        /// <summary>
        /// A copy of a module's sample document of the BIM host (src/&lt;module&gt;/samples) in the test's folder, the
        /// BIM host's version registered as the start registers it.
        /// </summary>
        protected string SampleDocument(string Module, string Name)
        {
            Host.Program.Register(REXConst.ENG_DedicatedVersionName);
            string Document = Path.Combine(TempFolder(), Name);
            File.Copy(Path.Combine(Root(), "src", Module, "samples", Name), Document);
            return Document;
        }

        /// <summary>Opens the document in the BIM host, the elements of the ids selected; gives the data a command of the host is given.</summary>
        protected Autodesk.Revit.UI.ExternalCommandData OpenDocument(string Document, params long[] Selected)
        {
            Autodesk.Revit.UI.UIApplication UI = new Autodesk.Revit.UI.UIApplication(new Autodesk.Revit.ApplicationServices.Application(REXConst.ENG_DedicatedVersionName, Autodesk.Revit.ApplicationServices.LanguageType.English_USA));
            active = UI.OpenAndActivateDocument(Document);
            active.Selection.SetElementIds(Selected.Select(Id => new Autodesk.Revit.DB.ElementId(Id)).ToList());
            return new Autodesk.Revit.UI.ExternalCommandData(UI);
        }

        /// <summary>
        /// Creates the module (bin/modules/&lt;module&gt;/&lt;module&gt;.dll) in the BIM host's context of the command's data as the
        /// manager does (dialog mode; Handed: the selected elements given as the command's element set; Prepare: what the
        /// start adds to the context); gives whether it was created, the module and its extension set either way.
        /// </summary>
        protected bool CreateModule(string Module, Autodesk.Revit.UI.ExternalCommandData Data, bool Handed = false, Action<REXContext> Prepare = null)
        {
            Autodesk.Revit.DB.ElementSet Selected = new Autodesk.Revit.DB.ElementSet();
            if (Handed)
                foreach (Autodesk.Revit.DB.ElementId Id in active.Selection.GetElementIds())
                    Selected.Insert(active.Document.GetElement(Id));
            string Message = "";
            REXContext Context = (REXContext)new REXRevitContext().Get(REXConst.ENG_DedicatedVersionName, "Autodesk Revit " + REXConst.ENG_DedicatedVersionName,
                Autodesk.Revit.ApplicationServices.LanguageType.English_USA, Data, ref Message, Selected);
            Context.Control.ControlMode = REXControlMode.Dialog;
            Prepare?.Invoke(Context);
            Context.Extension.Name = Module;
            REXApplicationInstance Instance = new REXApplicationInstance();
            Assert.True(Instance.LoadExtension(Path.Combine(Root(), "bin", "modules", Module, Module + ".dll"), "REX." + Module + ".Application"));
            module = (REXApplication)Instance.Extension;
            extension = module.GetExtension();
            return module.Create(ref Context);
        }

        /// <summary>The document gets a mounting part family (Anchor plate) with its type (Plate).</summary>
        protected static void AddMountingPartFamily(string Document)
        {
            File.WriteAllText(Document, File.ReadAllText(Document).Replace("  </Elements>", "<Element id=\"50\" class=\"Family\" category=\"OST_StructConnections\" name=\"Anchor plate\" />"
                + "<Element id=\"51\" class=\"FamilySymbol\" category=\"OST_StructConnections\" name=\"Plate\" host=\"50\"><Parameter builtIn=\"ALL_MODEL_TYPE_COMMENTS\" storage=\"String\">Mountingpart</Parameter></Element></Elements>"));
        }

        /// <summary>Runs the manager's Remover on the command's selection, its dialog accepted and its messages closed.</summary>
        protected static void Remove(Autodesk.Revit.UI.ExternalCommandData Data)
        {
            string Message = "";
            using (Timer Timer = new Timer { Interval = 200 })
            {
                Timer.Tick += (Sender, E) =>
                {
                    foreach (Form Shown in Application.OpenForms.Cast<Form>().Where(F => F.Visible).ToList())
                        if (Shown is REX.Manager.ModulesForm) ((REX.Manager.ModulesForm)Shown).Accept.PerformClick(); else if (Shown.GetType().Name == "MessageBoxForm") Shown.Close();
                };
                Timer.Start();
                new REX.AREXRevitMngr.Remover().Execute(Data, ref Message, new Autodesk.Revit.DB.ElementSet());
            }
        }

        /// <summary>Shows the created module's window without waiting for it to close.</summary>
        protected void ShowModule()
        {
            Assert.True(module.Show());
            Application.DoEvents();
        }

        /// <summary>Opens the model in the host and gives the loader the host's root object, as the start does.</summary>
        protected Integrator Loader(string Model)
        {
            robot.Project.Open(Model);
            Integrator Loader = new Integrator();
            object Root_ = robot;
            Assert.Equal(0, Loader.Init(ref Root_, 0, "robot" + version));
            return Loader;
        }

        /// <summary>Opens the model and starts the module in the host's window (control mode).</summary>
        protected REXExtension Start(string Module, string Model)
        {
            return Show(Loader(Model).Extension(Module, ""));
        }

        /// <summary>Creates and runs the loaded module, its control shown in the host's window.</summary>
        protected REXExtension Show(IRexExtensionCOM Module)
        {
            Assert.True(Module.Create(false, true));
            Assert.True(Module.Run());
            return Shown(Module);
        }

        private REXExtension Shown(IRexExtensionCOM Module)
        {
            REXExtensionMainControl Main = Assert.IsAssignableFrom<REXExtensionMainControl>(Module.Control());
            Main.Dock = DockStyle.Fill;
            host.Controls.Add(Main);
            host.Show();
            Application.DoEvents();
            return Main.ThisExtension;
        }

        /// <summary>
        /// Opens the model and starts the module in the host's window (control mode). The warning window of the
        /// pre-checks, when it shows, is closed and its lines given.
        /// </summary>
        protected string StartOrWarning(string Module, string Model)
        {
            IRexExtensionCOM Loaded = Loader(Model).Extension(Module, "");
            string Warning = null;
            using (Timer Timer = new Timer { Interval = 200 })
            {
                Timer.Tick += (sender, e) =>
                {
                    Form Window = Application.OpenForms.Cast<Form>().FirstOrDefault(F => F.Visible && F.GetType().Name == "ErrorsForm");
                    if (Window != null)
                    {
                        Timer.Stop();
                        Warning = string.Join("\n", All(Window).Select(C => C is ListView List ? string.Join("\n", List.Items.Cast<ListViewItem>().Select(I => I.Text)) : "").Where(T => T != ""));
                        Window.Close();
                    }
                };
                Timer.Start();
                if (Loaded.Create(false, true) && Loaded.Run())
                    extension = Shown(Loaded);
                for (int Wait = 0; Wait < 10 && Warning == null && extension == null; Wait++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
            }
            return Warning;
        }

        protected internal static IEnumerable<Control> All(Control Parent)
        {
            foreach (Control Child in Parent.Controls)
            {
                yield return Child;
                foreach (Control Grandchild in All(Child))
                    yield return Grandchild;
            }
        }

        /// <summary>Shows a page of the layout, as its toolbox item does, and gives its dialog.</summary>
        protected Control Page(string Name)
        {
            Assert.True(extension.Layout.SelectLayout(Name));
            Application.DoEvents();
            return extension.Layout.GetItem(Name).Dialog;
        }

        /// <summary>The control of the name (the only one, or the first where the dialog's parts repeat names).</summary>
        protected static T Find<T>(Control Dialog, string Name, bool First = false) where T : Control
        {
            Control[] Found = Dialog.Controls.Find(Name, true);
            return (T)(First ? Found.First() : Found.Single());
        }

        /// <summary>The texts of a grid's column (trimmed where asked).</summary>
        protected static List<string> Column(DataGridView Grid, int Index, bool Trim = false)
        {
            return Grid.Rows.Cast<DataGridViewRow>().Select(Row => Convert.ToString(Row.Cells[Index].Value)).Select(Text => Trim ? Text.Trim() : Text).ToList();
        }

        /// <summary>The report the module writes: &lt;user folder&gt;\&lt;module&gt;.mht.</summary>
        protected static string Report(string Module)
        {
            return File.ReadAllText(Path.Combine(new REXEnvironment(REXConst.ENG_DedicatedVersionName).GetUserLocation(), Module + ".mht"));
        }

        /// <summary>A command of the File menu of the main control.</summary>
        protected ToolStripItem FileCommand(string Name)
        {
            ToolStripDropDownItem File = (ToolStripDropDownItem)extension.UI.GetMenuBar().Items["ToolStripButtonFile"];
            return File.DropDownItems[Name];
        }

        private static string MessageText(Form Box)
        {
            return (string)Box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Box);
        }

        /// <summary>Does what is given and gives the texts of the message boxes it shows, closing them.</summary>
        protected static List<string> Messages(Action Action)
        {
            List<string> Texts = new List<string>();
            using (Timer Timer = new Timer { Interval = 200 })
            {
                Timer.Tick += (sender, e) =>
                {
                    foreach (Form Box in Application.OpenForms.Cast<Form>().Where(F => F.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Texts.Add(MessageText(Box));
                        Box.Close();
                    }
                };
                Timer.Start();
                Action();
            }
            return Texts;
        }

        /// <summary>Runs the action and gives the text of the message box it shows, closing it.</summary>
        protected static string MessageDuring(Action Action)
        {
            string Text = null;
            using (Timer Timer = new Timer { Interval = 200 })
            {
                Timer.Tick += (sender, e) =>
                {
                    foreach (Form Box in Application.OpenForms.Cast<Form>().Where(F => F.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Timer.Stop();
                        Text = MessageText(Box);
                        Box.Close();
                    }
                };
                Timer.Start();
                Action();
            }
            return Text;
        }

        /// <summary>Runs the action and answers the Save As dialog it opens with the file name (or cancels it, given none); gives whether it showed.</summary>
        protected static bool SaveAs(string FileName, Action Open)
        {
            bool Shown = false;
            using (Timer Timer = new Timer { Interval = 200 })
            {
                Timer.Tick += (sender, e) =>
                {
                    Form Dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(F => F.Text == "Save As" && F.Visible);
                    if (Dialog != null)
                    {
                        Timer.Stop();
                        Shown = true;
                        List<Control> Controls = Dialog.Controls.Cast<Control>().ToList();
                        if (FileName == null)
                        {
                            Controls.OfType<Button>().First(Button => Button.Text == "Cancel").PerformClick();
                            return;
                        }
                        Controls.OfType<ComboBox>().First(Box => Box.Text == "").Text = FileName;
                        Controls.OfType<Button>().First(Button => Button.Text == "Save").PerformClick();
                    }
                };
                Timer.Start();
                Open();
            }
            return Shown;
        }

        /// <summary>Types a text into an edit box between the focus events a user gives it (and its validation, where asked).</summary>
        protected static void Type(Control Box, string Text, bool Validated = true)
        {
            Invoke(Box, "OnEnter");
            ((TextBox)Box).Text = Text;
            Invoke(Box, "OnLeave");
            if (Validated)
                Invoke(Box, "OnValidated");
        }

        protected static void Invoke(Control Box, string Method)
        {
            typeof(Control).GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Box, new object[] { EventArgs.Empty });
        }

        /// <summary>A command of the main window (Run: CalculationStart).</summary>
        protected void Command(REXCommandType Type, object Object = null)
        {
            REXCommand Com = new REXCommand(Type, Object);
            extension.Command(ref Com);
            Application.DoEvents();
        }

        /// <summary>The Run button of the main window.</summary>
        protected void Run()
        {
            Command(REXCommandType.CalculationStart);
        }
    }
}
