/*
 * Exercises the engines behind three WPF windows, and the ribbon's command handler, using small
 * classes that implement the window and host interfaces. ErrorsWindowState keeps the rows the
 * errors engine hands it and answers the level-button queries from fields the test sets. Host logs
 * each state query, command run and document open, and answers from a dictionary. The ribbon test
 * puts Host into the static Module.HostApplicationServices and clears it in finally. The profile
 * and help-menu tests set or build static state on CommCtrConnector and ComponentManager, which
 * lasts for the rest of the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.REX.Framework;
using Autodesk.Windows;
using BelnelioRibbon;
using REX.UI;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The WPF parts (023, 042, 070) where their logic runs without a WPF window: Mono has no WPF,
    /// so the windows themselves are not created here.
    /// </summary>
    public class WpfPartsTests
    {
        /// <summary>
        /// What the WPF errors window gives its engine: the rows it is handed and its level buttons.
        /// </summary>
        private class ErrorsWindowState : IREXErrorsDialog
        {
            /// <summary>
            /// Rows holds exactly what AddListViewItem received since the last ClearItems, so after
            /// Filter it lists the rows the engine shows.
            /// </summary>
            public readonly List<IREXErrorsListViewItem> Rows = new List<IREXErrorsListViewItem>();
            /// <summary>
            /// The three Are...Shown queries return these fields, so a test switches a level off by
            /// setting one before Filter. Groups records the last SetVisibilityOfGroups call.
            /// </summary>
            public bool Errors = true, Warnings = true, Messages = true, Groups;

            private class Row : IREXErrorsListViewItem
            {
                /// <summary>
                /// With no WPF element behind it, the row is its own visible element.
                /// </summary>
                public object VisibleElement => this;
                public IREXErrorsListViewGroup Group { get; set; }
                public int ImageIndex { get; set; }
                public string Name { get; set; }
                public object Tag { get; set; }
                public string Text { get; set; }
                public string ToolTipText { get; set; }
            }

            private class Group : IREXErrorsListViewGroup
            {
                public object VisibleElement => this;
                public string Header { get; set; }
                public string Name { get; set; }
                public object Tag { get; set; }
            }

            public IREXErrorsListViewItem CreateNewListViewItem() => new Row();
            public IREXErrorsListViewGroup CreateNewListViewGroup() => new Group();
            public void AddListViewItem(IREXErrorsListViewItem item) => Rows.Add(item);
            /// <summary>
            /// Groups are accepted and dropped; only the visibility flag is recorded.
            /// </summary>
            public void AddListViewGroup(IREXErrorsListViewGroup group) { }
            public void ClearItems() => Rows.Clear();
            public void ClearGroups() { }
            public void SetVisibilityOfGroups(bool visible) => Groups = visible;
            public bool AreErrorsShown() => Errors;
            public bool AreWarningShown() => Warnings;
            public bool AreInfoShown() => Messages;

            /// <summary>
            /// Subscriptions are ignored, and the dialog-level members below throw
            /// NotSupportedException, so any call the engine makes to one of them ends the test
            /// with that exception.
            /// </summary>
            public event ErrorsEventHandler ErrorsEventHandler { add { } remove { } }
            public void AddError(string Source, string Name, string Description, object Tag, REXErrorLevel Level) => throw new NotSupportedException();
            public void AddError(string Source, string Name, string Description, object Tag, object ErrorImage) => throw new NotSupportedException();
            public void Clear() => throw new NotSupportedException();
            public void Clear(string Source) => throw new NotSupportedException();
            public void RemoveError(string Name) => throw new NotSupportedException();
            public bool IsError(string Source) => throw new NotSupportedException();
            public int Count() => throw new NotSupportedException();
            public int CountErrors() => throw new NotSupportedException();
            public REXErrorLevel GetItemLevel(int index) => throw new NotSupportedException();
            public string GetItemText(int index) => throw new NotSupportedException();
            public string GetDescription(string Name) => throw new NotSupportedException();
            public object GetTag(string Name) => throw new NotSupportedException();
            public string Information { get; set; }
            public string Text { get; set; }
            public bool IsDisposed => false;
            public int GetImageCount() => 4;
            public object GetIcon() => null;
            public void SetIcon(object icon) { }
            public bool GetVisible() => false;
            public void SetVisible(bool visible) { }
            public void Show() { }
            public void Show(object parent) { }
            public void ShowDialog() { }
            public void ShowDialog(object parent) { }
            public void Hide() { }
            public void Close() { }
            public void SetStartPosition(EDialogStartPosition position) { }
        }

        [Fact]
        public void ErrorsListSaveAsWritesTheRowsItsLevelButtonsLetThrough()
        {
            ErrorsWindowState Window = new ErrorsWindowState();
            REXErrorsEngine Engine = new REXErrorsEngine(Window, new REXUIResources());
            // Levels are passed as integers. The saved file writes 2 as Error and 0 as Info, and 1
            // is the level dropped with the warnings button off.
            Engine.AddError("Beams", "B1", "Beam 1 is not verified.", null, 2);
            Engine.AddError("Columns", "C1", "Column 1 has no section.", null, 1);
            Engine.AddError("Beams", "Checked", "", null, 0);
            // Adding errors has switched group display on in the window.
            Assert.True(Window.Groups);

            // the warnings button is switched off: the window's rows and the saved text follow it
            Window.Warnings = false;
            Engine.Filter();
            // Filter clears and rebuilds the rows. With warnings off, the descriptions of B1 and
            // Checked remain in insertion order, and the first of them is the engine's first item.
            Assert.Equal(new[] { "Beam 1 is not verified.", "Checked" }, Window.Rows.Select(r => r.Text));
            Assert.Same(Window.Rows[0], Engine.GetFirstItem());

            string File = Path.Combine(Path.GetTempPath(), "wpf-errors-" + Guid.NewGuid() + ".txt");
            try
            {
                Engine.SaveToFile(File);
                // Each line is the level, the source and the description joined by ": ", and only
                // the filtered rows are saved.
                Assert.Equal(new[] { "Error: Beams: Beam 1 is not verified.", "Info: Beams: Checked" }, System.IO.File.ReadAllLines(File));
            }
            finally
            {
                // The finally block deletes the file even when the assertion fails.
                System.IO.File.Delete(File);
            }
        }

        [Fact]
        public void CrashReportWindowSendKeepsTheReportAndMarksItToBeSent()
        {
            REXUnhandledExceptionEngine Engine = new REXUnhandledExceptionEngine();
            Assert.False(Engine.Send);
            Engine.SendToServer("NullReferenceException at Beam.Verify", "Verifying the beams", "");
            Assert.True(Engine.Send);
            // The report joins the first two arguments, each followed by a newline; the empty
            // third argument adds nothing.
            Assert.Equal("NullReferenceException at Beam.Verify" + Environment.NewLine + "Verifying the beams" + Environment.NewLine, Engine.Report);
        }

        /// <summary>
        /// The native host behind the ribbon: the state of each command, and what it was asked to run.
        /// </summary>
        private class Host : IManagedRobotAppAccessor
        {
            public readonly Dictionary<string, CommandStates> States = new Dictionary<string, CommandStates>();
            public readonly List<string> Asked = new List<string>();
            public bool OpensDocuments;

            /// <summary>
            /// A command without an entry answers Grayed. Every query is logged, so Asked gives the
            /// order of the handler's calls.
            /// </summary>
            public CommandStates CanExecuteCommand(string id) { Asked.Add("state " + id); return States.TryGetValue(id, out CommandStates s) ? s : CommandStates.Grayed; }
            /// <summary>
            /// A run succeeds only for commands that have a state entry.
            /// </summary>
            public bool HandleCommand(string id) { Asked.Add("run " + id); return States.ContainsKey(id); }
            /// <summary>
            /// OpensDocuments stays false here, so every open is refused.
            /// </summary>
            public bool HandleOpenDocument(string file) { Asked.Add("open " + file); return OpensDocuments; }
            public IntPtr CreateHwndControl(string ctrlName, IntPtr hwnd) => IntPtr.Zero;
            public void DestroyHwndControl(IntPtr hwnd) { }
            public Autodesk.Internal.Windows.RibbonDock RibbonLocation { get; set; }
            public void RibbonResized(int height) { }
            public string GetRecentDocument(int i) => null;
            public void NodeSelectionChanged(string text) { }
            public void SectionTypeChanged(int type) { }
            public void SetViewFocus() { }
            public void SetResultsContextNone() { }
        }

        [Fact]
        public void RibbonCommandsTakeTheirStateFromTheHostAndRunThere()
        {
            Host Robot = new Host();
            // CommandStates values combine as flags, enabling the button and checking it at once.
            Robot.States["R3D:IDM_OLD_NOE"] = CommandStates.Enabled | CommandStates.Checked;
            Robot.States["R3D:IDM_OLD_ELE"] = CommandStates.Grayed;
            // The handler reaches the host through this static property, so it is reset in
            // finally.
            Module.HostApplicationServices = Robot;
            try
            {
                GlobalCommandHandler Handler = new GlobalCommandHandler();
                int Changed = 0;
                Handler.CanExecuteChanged += (s, e) => Changed++;

                RibbonToggleButton NodeNumbers = new RibbonToggleButton { Id = "R3D:IDM_OLD_NOE" };
                Assert.True(Handler.CanExecute(NodeNumbers));
                // Asking whether a toggle button can run also copies the host's Checked flag onto
                // IsChecked.
                Assert.True(NodeNumbers.IsChecked);
                Assert.False(Handler.CanExecute(new RibbonButton { Id = "R3D:IDM_OLD_ELE" }));
                // An Id the host does not know is Grayed, so false, while a parameter that is not
                // a ribbon item is allowed without asking the host.
                Assert.False(Handler.CanExecute(new RibbonButton { Id = "NotImplemented" }));
                Assert.True(Handler.CanExecute("not a ribbon item"));

                // a recent document the host does not open is offered to it as a command
                Handler.Execute(new DocumentItem { Id = "ID_Recent", FullName = "/tmp/frame.rtd" });
                Handler.Execute(NodeNumbers);
                // The document item's file is offered to the host first; because the host refuses
                // it, the item's Id is run as a command. Executing the toggle runs its command
                // without another state query.
                Assert.Equal(new[] { "state R3D:IDM_OLD_NOE", "state R3D:IDM_OLD_ELE", "open /tmp/frame.rtd", "run ID_Recent", "run R3D:IDM_OLD_NOE" }, Robot.Asked);
                // CanExecuteChanged is raised exactly once over the queries and executions above.
                Assert.Equal(1, Changed);
            }
            finally
            {
                Module.HostApplicationServices = null;
            }
        }

        [Fact]
        public void CommunicationCenterProfileIsTheProductsSettingsAndFolder()
        {
            // These are static settings, so they stay set for any later test in the same process.
            CommCtrConnector.Lang = "en-US";
            CommCtrConnector.Language = "ENU";
            CommCtrConnector.RootKey = @"Software\Autodesk\Structural\RSA\40.0";
            CommCtrConnector.UserDirectory = Path.GetTempPath();
            CommCtrConnector.NameVersion = "RSA:2027";
            CommCtrConnector.ProductName = "Structural Analysis";

            Autodesk.Internal.InfoCenter.ProductProfile Profile = new CommCtrConnector().GetProductProfile();
            Assert.Equal(@"Software\Autodesk\Structural\RSA\40.0", Profile.ProductHKCUPath);
            // One registry path serves as both the user and the machine key.
            Assert.Equal(Profile.ProductHKCUPath, Profile.ProductHKLMPath);
            Assert.Equal("RSA:2027", Profile.ProductNameVersion);
            Assert.Equal("ENU", Profile.Locale);
            // ProductPath is the folder holding the CommCtrConnector assembly, not the
            // UserDirectory set above.
            Assert.Equal(Path.GetDirectoryName(typeof(CommCtrConnector).Assembly.Location), Profile.ProductPath);
        }

        [Fact]
        public void NativeBridgeBuildsTheHostsHelpMenu()
        {
            // InitializeHelp fills the global help button's items; the expected list writes each
            // separator as "-".
            VelleVik.Module.InitializeHelp();

            Assert.Equal(new[] { "Help", "-", "Tip of the day", "Web pages", "-", "Customer Involvement Program", "-", "About" },
                ComponentManager.HelpButton.Items.Select(i => i is RibbonSeparator ? "-" : i.Text));
            RibbonMenuItem WebPages = (RibbonMenuItem)ComponentManager.HelpButton.Items.First(i => i.Id == "ID_WEB_PAGES");
            // The Web pages item holds two submenu items, checked by Id in order.
            Assert.Equal(new[] { "ID_WEB_PAGE_AUTODESK_USER_GROUP_INTERNATIONAL", "ID_WEB_PAGE_STUDENT_COMMUNITY" }, WebPages.Items.Select(i => i.Id));
        }
    }
}
