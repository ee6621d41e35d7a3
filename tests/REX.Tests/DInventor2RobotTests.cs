/*
 * Tests the module that carries a frame model from the CAD program into the analysis application.
 * Each test registers a random host version and puts the analysis application object in the
 * running object table. It then starts the CAD program on a model, loads the module through the
 * loader and drives its main form. A timer-driven helper answers every dialog shown while an
 * action runs, and collects the text of the windows it closes into a shared log that the tests
 * assert on. Dispose revokes the registration, quits the CAD program, disposes the form and
 * deletes the version's registry key and the temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using Autodesk.REX.Loader;
using Microsoft.Win32;
using REX.Common;

using REX.DInventor2Robot.Resources.Dialogs;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The frame-model transfer module (part 033) started by the loader in the analysis host (running, registered in the
    /// running object table stand-in) with the CAD program's stand-in running on the sample frame model
    /// (stubs/Inventor/samples/frame.xml: 3 members, 4 nodes). Each test picks the options in the dialog and presses OK;
    /// the file dialogs, the options dialog and the log window are answered as a user does.
    /// </summary>
    public class DInventor2RobotTests : IDisposable
    {
        /// <summary>
        /// A random five-digit version gives each test its own registry subkey and loader name
        /// ("robot" + version), and Dispose deletes exactly that subkey.
        /// </summary>
        private readonly int version = new Random().Next(10000, 99999);
        private readonly RobotApplicationClass robot = new RobotApplicationClass();
        private readonly string folder = Path.Combine(Path.GetTempPath(), "inv2robot-" + Guid.NewGuid());
        private Inventor.Application cad;
        private MainForm form;
        private readonly List<string> log = new List<string>();

        public DInventor2RobotTests()
        {
            Directory.CreateDirectory(folder);
            Host.Program.Register(version.ToString());
            // The analysis object is registered by name in the running object table, and Dispose
            // revokes the same name.
            RunningObjects.RunningObjectTable.Register("Robot.Application", robot);
        }

        public void Dispose()
        {
            RunningObjects.RunningObjectTable.Revoke("Robot.Application");
            if (cad != null)
                cad.Quit();
            form?.Dispose();
            // With false as its second argument, DeleteSubKeyTree does not throw when the key was
            // never created.
            Registry.CurrentUser.DeleteSubKeyTree(REXRegistry.RootKey + "\\" + version, false);
            Directory.Delete(folder, true);
        }

        private static string Root([CallerFilePath] string source = "")
        {
            // The caller's source path is filled in at compile time, so two folders above
            // tests/REX.Tests is the repository root.
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", ".."));
        }

        /// <summary>Starts the CAD program on a frame model, then the module through the loader.</summary>
        private void Start(string frameModel = null)
        {
            cad = new Inventor.Application(frameModel ?? Path.Combine(Root(), "stubs", "Inventor", "samples", "frame.xml"));
            cad.Start();
            Integrator Loader = new Integrator();
            object Root_ = robot;
            // The analysis application is passed as the loader's root object, and 0 is the result
            // expected on success.
            Assert.Equal(0, Loader.Init(ref Root_, 0, "robot" + version));
            IRexExtensionCOM Module = Loader.Extension("DInventor2Robot", "");
            // Create runs inside Answering with no path, so any window it shows during creation is
            // read and closed rather than blocking.
            Assert.True(Answering(null, () => Module.Create(false, true)));
            form = Assert.IsType<MainForm>(((REXExtensionControl)Module.Control()).ThisExtension.GetForm());
            form.Show();
        }

        /// <summary>Presses OK with the choices, answering the file dialog with the path; collects the log's lines.</summary>
        private void Ok(bool loadFile, bool newProject, string path = null)
        {
            // The radio pairs are exclusive choices: 1 loads an .rtd file and 2 transfers from the
            // CAD program, while 3 makes a new project and 4 merges into the open one.
            form.radioButton1.Checked = loadFile;
            form.radioButton2.Checked = !loadFile;
            form.radioButton3.Checked = newProject;
            form.radioButton4.Checked = !newProject;
            Answering(path, () => { form.ButtonOK.PerformClick(); return true; });
        }

        /// <summary>Runs the action while answering every dialog that shows: file dialogs get the path, the options
        /// dialog OK, any other window (the log) is read and closed.</summary>
        private bool Answering(string path, Func<bool> action, Action<MainForm> main = null)
        {
            using (Timer Timer = new Timer { Interval = 200 })
            {
                Timer.Tick += (sender, e) =>
                {
                    // The list is copied first because closing a form changes OpenForms during the
                    // loop; the main form itself is skipped.
                    foreach (Form Dialog in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(F => F.Visible && F != form).ToList())
                    {
                        if (Dialog is ParamsForm)
                        {
                            // Setting DialogResult on a modal form closes it with that result.
                            Dialog.DialogResult = DialogResult.OK;
                        }
                        else if (Dialog.GetType().FullName.Contains("CommonDialog+DialogForm"))
                        {
                            // The file dialog's owning FileDialog is reached through private
                            // fields: the path is typed into its file name box and its Open/Save
                            // button is clicked.
                            FileDialog File = (FileDialog)Dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Dialog);
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(File)).Text = path;
                            ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(File)).PerformClick();
                        }
                        else if (Dialog is MainForm)
                        {
                            // The callback is given only the first MainForm it meets and is then
                            // cleared, so later ticks do not press OK again.
                            if (main != null)
                                main((MainForm)Dialog);
                            main = null;
                        }
                        else
                        {
                            // The window's text is read before it is closed, so log lines from a
                            // closed window still reach the assertions.
                            Read(Dialog);
                            Dialog.Close();
                        }
                    }
                };
                Timer.Start();
                // Timer ticks fire only while the message loop runs, that is, while the action
                // shows a modal window. Disposing the timer after the action returns stops the
                // answering.
                return action();
            }
        }

        private void Read(Control Control)
        {
            // Each ListView subitem, each ListBox item and every non-empty control text is added,
            // the window's caption included. The recursion then covers every child control.
            if (Control is ListView)
                log.AddRange(((ListView)Control).Items.Cast<ListViewItem>().SelectMany(I => I.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(S => S.Text)));
            else if (Control is ListBox)
                log.AddRange(((ListBox)Control).Items.Cast<object>().Select(I => I.ToString()));
            else if (!string.IsNullOrEmpty(Control.Text))
                log.Add(Control.Text);
            foreach (Control Child in Control.Controls)
                Read(Child);
        }

        private string WriteRtd()
        {
            string rtd = Path.Combine(folder, "frame.rtd");
            // The active CAD document is exported as an .rtd file into the test's temporary
            // folder.
            new Inventor.FrameAnalysisAutomation().ExportData(cad.ActiveDocument, rtd);
            return rtd;
        }

        [Fact]
        public void LoadRtdIntoNewProject()
        {
            Start();
            string rtd = WriteRtd();
            Ok(true, true, rtd);

            Assert.Equal(3, robot.Project.Structure.Bars.GetAll().Count);
            Assert.Equal(4, robot.Project.Structure.Nodes.GetAll().Count);
            Assert.Equal(IRobotViewProjection.I_VP_ISOMETRIC, robot.Project.ViewMngr.GetView(1).Projection);
            Assert.Contains("Bars transferred: 3", log);
        }

        [Fact]
        public void TransferFromCadIntoNewProjectThenMergeUpdatesSections()
        {
            Start();
            Ok(false, true);
            Assert.Equal(3, robot.Project.Structure.Bars.GetAll().Count);
            Assert.Equal("HEA 200", robot.Project.Structure.Bars.Get(1).GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Name);

            // the CAD model changes a column's section: the merge updates that bar, adds none
            string changed = Path.Combine(folder, "changed.xml");
            // Only the exact attribute text of Column 1 is replaced. If the sample's wording
            // differs, nothing changes and the IPE 240 assertion fails.
            File.WriteAllText(changed, File.ReadAllText(cad.ActiveDocument.FullFileName).Replace("name=\"Column 1\" start=\"0 0 0\" end=\"0 0 3.5\" section=\"HEA 200\"", "name=\"Column 1\" start=\"0 0 0\" end=\"0 0 3.5\" section=\"IPE 240\""));
            // The CAD program and the module are restarted on the edited model. Start overwrites
            // cad and form, so the old ones are released first.
            cad.Quit();
            form.Dispose();
            Start(changed);
            // The log is cleared so that "Sections updated: 1" can only come from the merge run.
            log.Clear();
            Ok(false, false);
            Assert.Equal(3, robot.Project.Structure.Bars.GetAll().Count);
            Assert.Equal("IPE 240", robot.Project.Structure.Bars.Get(1).GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Name);
            Assert.Contains("Sections updated: 1", log);
        }

        /// <summary>From the CAD program (the module's own start, ExtensionModule.Run): save the frame model as .rtd.</summary>
        [Fact]
        public void SaveRtdFromCadProgram()
        {
            // The module is started from the CAD side with no analysis application registered.
            RunningObjects.RunningObjectTable.Revoke("Robot.Application");
            cad = new Inventor.Application(Path.Combine(Root(), "stubs", "Inventor", "samples", "frame.xml"));
            cad.Start();
            Host.Program.Register(REXConst.ENG_DedicatedVersionName);
            string rtd = Path.Combine(folder, "saved.rtd");
            // On the first main form shown, CAD transfer is chosen and OK pressed; the save dialog
            // is answered with rtd.
            Assert.True(Answering(rtd, () => new REX.DInventor2Robot.ExtensionModule().Run(), Main => { Main.radioButton2.Checked = true; Main.ButtonOK.PerformClick(); }));
            form = System.Windows.Forms.Application.OpenForms.Cast<Form>().OfType<MainForm>().LastOrDefault();
            // If a main form is still open and the file was not written, OK is pressed again with
            // the same path.
            if (form != null && !File.Exists(rtd))
                Ok(false, true, rtd);

            // The saved file is read back independently through a merge data object to count its
            // bars and nodes.
            RobotStructureMergeData Saved = new RobotStructureMergeDataClass();
            Saved.LoadStructure(rtd);
            Assert.Equal(3, Saved.Structure.Bars.GetAll().Count);
            Assert.Equal(4, Saved.Structure.Nodes.GetAll().Count);
        }

        [Fact]
        public void CadModelWithoutFrameAnalysisIsRefused()
        {
            string empty = Path.Combine(folder, "empty.xml");
            // A frame model with no members should leave the new project empty and log the
            // refusal.
            File.WriteAllText(empty, "<frameModel />");
            Start(empty);
            Ok(false, true);
            Assert.Equal(0, robot.Project.Structure.Bars.GetAll().Count);
            Assert.Contains("The active document holds no frame analysis.", log);
        }
    }
}
