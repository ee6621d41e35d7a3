/*
 * Routes user actions from the main window's menus, toolbar and drop-down tool menu to the
 * extension, and keeps the display menu's check marks in step with the wall assemblies of the
 * current floor. Each click handler passes the sender's Name to RunCommand. RunCommand matches
 * that name against a fixed set of control names and either calls Open or Save on the extension or
 * builds a framework command for ThisExtension.Command. The visibility items write their Checked
 * state into every wall assembly of CurrentFloor. UpdateToolBar works the other way, reading the
 * first assembly and the view's renderer to set the marks, and it runs on Load. The projection
 * items and the renderer items each keep their pair of marks opposite.
 */
using System;
using System.Windows.Forms;
using REX.Common;

namespace REX.AWoodWall.Resources.Dialogs {
    /// <summary>
    /// Description of MainControl.
    /// </summary>
    internal partial class MainControl : REXExtensionMainControl {
        /// <summary>
        /// InitializeComponent must run here, because every control field the handlers below read
        /// stays null until it has run.
        /// </summary>
        public MainControl(REXExtension Ext): base (Ext) {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        /// <summary>
        /// Returns the designer container that owns the two image lists; it stays null until
        /// InitializeComponent has created it.
        /// </summary>
        public override System.ComponentModel.IContainer Components {
            get { return components; }
        }

        /// <summary>
        /// Hands the toolbox selection unchanged to the base class handler.
        /// </summary>
        void Toolbox_SelectItem_1(object sender, REX.Controls.Forms.CREXToolbox.ItemSelectionEventArgs e) {
            base.Toolbox_SelectItem(sender, e);
        }

        void VSplit_SplitterMoved(object sender, SplitterEventArgs e) {
            //
            // Update the Layout after the splitter has been moved
            //
            ThisExtension.Layout.Update();
        }

        void ToolBar_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            RunCommand(e.ClickedItem.Name);
        }

        /// <summary>
        /// Dispatches by the clicked item's Name. The top-level drop-down buttons of this strip
        /// (File, Calc, Help and the view button) match no case in RunCommand, so clicking them
        /// sends nothing; items inside the drop-downs reach RunCommand through their own Click
        /// handlers.
        /// </summary>
        void ToolMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            RunCommand(e.ClickedItem.Name);
        }

        /// <summary>
        /// Name is the designer Name of the control, so renaming a control in the designer
        /// disconnects it from its action here. Open and Save are called directly on the extension,
        /// while the other cases create a REXCommand; a name with no case leaves o null and nothing
        /// is sent.
        /// </summary>
        private void RunCommand(string Name) {
            Autodesk.REX.Framework.REXCommand o = null;
            switch (Name) {
                case "MenuItemOpen":
                case "ToolStripButtonOpen":
                case "ToolStripMenuItemOpen": ((Extension)ThisExtension).Open(); break;
                case "MenuItemSave":
                case "ToolStripButtonSave":
                case "ToolStripMenuItemSave": ((Extension)ThisExtension).Save(); break; ;
                case "MenuItemSaveAs":
                // Save As names call the same Save method as the Save names.
                case "ToolStripMenuItemSaveAs": ((Extension)ThisExtension).Save(); break; ;
                //
                // Calculate command
                case "MenuItemCalc":
                case "ToolStripButtonCalc":
                // The menu item, toolbar button and drop-down item for calculation all map to one
                // CALCULATE command.
                case "ToolStripMenuItemCalc": o = new Autodesk.REX.Framework.REXCommand(Autodesk.REX.Framework.REXCommandType.CALCULATE); break;
                //
                // Show Help index
                case "MenuItemHelpIndex":
                case "ToolStripButtonHelp":
                case "ToolStripMenuItemHelp": o = new Autodesk.REX.Framework.REXCommand(Autodesk.REX.Framework.REXCommandType.HELP); break;
                //
                // Close command
                case "MenuItemClose":
                case "ToolStripMenuItemClose": o = new Autodesk.REX.Framework.REXCommand(Autodesk.REX.Framework.REXCommandType.CLOSE); break;
                //
                // About command
                case "MenuItemAbout":
                case "ToolStripMenuItemAbout": o = new Autodesk.REX.Framework.REXCommand(Autodesk.REX.Framework.REXCommandType.ABOUT); break;
            }
            // Command receives the object by ref and is reached only when a case created one.
            if (o != null) ThisExtension.Command(ref o);
        }

        /// <summary>
        /// The cast requires the sender to be a ToolStripMenuItem; the designer wires these
        /// handlers only to menu items.
        /// </summary>
        void MenuItemSave_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        void MenuItemSaveAs_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        void MenuItemPrint_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        void MenuItemClose_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        void MenuItemCalc_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        void MenuItemHelpIndex_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        void MenuItemAbout_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        void MenuItemOpen_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        void ToolStripMenuItemOpen_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        void ToolStripMenuItemSave_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        void ToolStripMenuItemSaveAs_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        void ToolStripMenuItemPrint_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        void ToolStripMenuItemClose_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        void ToolStripMenuItemCalc_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        void ToolStripMenuItemHelp_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        void ToolStripMenuItemAbout_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripMenuItem)sender).Name);
        }

        /// <summary>
        /// Toolbar buttons are ToolStripButton rather than menu items, hence the different cast
        /// before taking the Name.
        /// </summary>
        void ToolStripButtonOpen_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripButton)sender).Name);
        }

        void ToolStripButtonSave_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripButton)sender).Name);
        }

        void ToolStripButtonCalc_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripButton)sender).Name);
        }

        void ToolStripButtonHelp_Click(object sender, EventArgs e) {
            RunCommand(((ToolStripButton)sender).Name);
        }

        private void ToolStripContainer_TopToolStripPanel_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Writes the walls check state to every wall assembly of the current floor and does
        /// nothing when there is no current floor. Turning walls on also hides studs and both panel
        /// kinds on each assembly and clears their marks, so walls and studs or panels are not
        /// shown together. Turning walls off leaves the other flags as they are.
        /// </summary>
        private void wallsToolStripMenuItem_Click(object sender, EventArgs e) {
            var Floor = ((Extension)ThisExtension).CurrentFloor;
            if (Floor != null) {
                for (int i = 0; i < Floor.WallAssemblies.Count; i++) {
                     Floor.WallAssemblies[i].VisWalls = wallsToolStripMenuItem.Checked;
                    if (wallsToolStripMenuItem.Checked) {
                        Floor.WallAssemblies[i].VisStuds = false;
                        Floor.WallAssemblies[i].VisNonCalculableWallPanels = false;
                        Floor.WallAssemblies[i].VisWallPanels = false;
                        nonCalculablePanelsToolStripMenuItem.Checked = false;
                        calculablePanelsToolStripMenuItem.Checked = false;
                        studsToolStripMenuItem.Checked = false;
                        allToolStripMenuItem.Checked = false;

                    }
                }
            }
        }

        /// <summary>
        /// Affects only VisOpenings; no other item's mark changes.
        /// </summary>
        private void openingsToolStripMenuItem_Click(object sender, EventArgs e) {
            var Floor = ((Extension)ThisExtension).CurrentFloor;
            if (Floor != null) {
                for (int i = 0; i < Floor.WallAssemblies.Count; i++) {
                    Floor.WallAssemblies[i].VisOpenings = openingsToolStripMenuItem.Checked;
                }
            }
        }

        /// <summary>
        /// One item drives both VisStuds and VisIntermediateStuds, so the two stud kinds are always
        /// shown or hidden together from here.
        /// </summary>
        private void studsToolStripMenuItem_Click(object sender, EventArgs e) {
            var Floor = ((Extension)ThisExtension).CurrentFloor;
            if (Floor != null) {
                for (int i = 0; i < Floor.WallAssemblies.Count; i++) {
                    Floor.WallAssemblies[i].VisStuds = studsToolStripMenuItem.Checked;
                    Floor.WallAssemblies[i].VisIntermediateStuds = studsToolStripMenuItem.Checked;
                }
            }
        }

        private void calculablePanelsToolStripMenuItem_Click(object sender, EventArgs e) {
            var Floor = ((Extension)ThisExtension).CurrentFloor;
            if (Floor != null) {
                for (int i = 0; i < Floor.WallAssemblies.Count; i++) {
                    Floor.WallAssemblies[i].VisWallPanels = calculablePanelsToolStripMenuItem.Checked;
                }
                // All is checked only when both panel kinds are. For example, calculable on and
                // non-calculable off gives All unchecked.
                allToolStripMenuItem.Checked = (calculablePanelsToolStripMenuItem.Checked && nonCalculablePanelsToolStripMenuItem.Checked);
            }
        }

        private void nonCalculablePanelsToolStripMenuItem_Click(object sender, EventArgs e) {
            var Floor = ((Extension)ThisExtension).CurrentFloor;
            if (Floor != null) {
                for (int i = 0; i < Floor.WallAssemblies.Count; i++) {
                    Floor.WallAssemblies[i].VisNonCalculableWallPanels = nonCalculablePanelsToolStripMenuItem.Checked;
                }
                allToolStripMenuItem.Checked = (calculablePanelsToolStripMenuItem.Checked && nonCalculablePanelsToolStripMenuItem.Checked);
            }
        }

        /// <summary>
        /// Sets both panel flags and both panel marks to All's own state, the reverse direction of
        /// the two handlers above.
        /// </summary>
        private void allToolStripMenuItem_Click(object sender, EventArgs e) {
            var Floor = ((Extension)ThisExtension).CurrentFloor;
            if (Floor != null) {
                for (int i = 0; i < Floor.WallAssemblies.Count; i++) {
                    Floor.WallAssemblies[i].VisWallPanels = allToolStripMenuItem.Checked;
                    Floor.WallAssemblies[i].VisNonCalculableWallPanels = allToolStripMenuItem.Checked;
                }
                nonCalculablePanelsToolStripMenuItem.Checked = allToolStripMenuItem.Checked;
                calculablePanelsToolStripMenuItem.Checked = allToolStripMenuItem.Checked;
            }
        }

        /// <summary>
        /// CheckOnClick has already toggled the item, so Checked is its new state. Unchecking
        /// Perspective therefore selects Parallel, and the pair's marks are set to stay opposite.
        /// </summary>
        private void perspectiveToolStripMenuItem_Click(object sender, EventArgs e) {
            ((Extension)ThisExtension).View.Projection = (perspectiveToolStripMenuItem.Checked) ? REX.AWoodWall.Renderer.ProjectionType.Perspective : REX.AWoodWall.Renderer.ProjectionType.Parallel;
            parallelToolStripMenuItem.Checked = !perspectiveToolStripMenuItem.Checked;
        }

        private void parallelToolStripMenuItem_Click(object sender, EventArgs e) {
            ((Extension)ThisExtension).View.Projection = (parallelToolStripMenuItem.Checked) ? REX.AWoodWall.Renderer.ProjectionType.Parallel : REX.AWoodWall.Renderer.ProjectionType.Perspective;
            perspectiveToolStripMenuItem.Checked = !parallelToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Pushes every visibility mark onto every assembly, the opposite direction of
        /// UpdateToolBar. Unlike the click handlers it does not test CurrentFloor for null, so
        /// callers need a current floor.
        /// </summary>
        public void UpdateFromToolBar() {
            var Floor = ((Extension)ThisExtension).CurrentFloor;
            for (int i = 0; i < Floor.WallAssemblies.Count; i++) {
                var WA = Floor.WallAssemblies[i];
                WA.VisIntermediateStuds = studsToolStripMenuItem.Checked;
                WA.VisStuds = studsToolStripMenuItem.Checked;
                WA.VisNonCalculableWallPanels = nonCalculablePanelsToolStripMenuItem.Checked;
                WA.VisWallPanels = calculablePanelsToolStripMenuItem.Checked;
                WA.VisOpenings = openingsToolStripMenuItem.Checked;
                WA.VisWalls = wallsToolStripMenuItem.Checked;
            }
        }

        /// <summary>
        /// Only the first wall assembly is read, so the marks reflect that assembly alone. With no
        /// floor or no assemblies, the visibility marks keep their previous state.
        /// </summary>
        public void UpdateToolBar() {

            if (((Extension)ThisExtension).View != null) {
                perspectiveToolStripMenuItem.Checked = ((Extension)ThisExtension).View.ViewRenderer.Projection == REX.AWoodWall.Renderer.ProjectionType.Perspective;
                parallelToolStripMenuItem.Checked = !perspectiveToolStripMenuItem.Checked;
            }


            var Floor = ((Extension)ThisExtension).CurrentFloor;
            if (Floor != null && Floor.WallAssemblies.Count > 0) {
                var WA = Floor.WallAssemblies[0];
                studsToolStripMenuItem.Checked = WA.VisStuds;
                calculablePanelsToolStripMenuItem.Checked = WA.VisWallPanels;
                nonCalculablePanelsToolStripMenuItem.Checked = WA.VisNonCalculableWallPanels;
                openingsToolStripMenuItem.Checked = WA.VisOpenings;
                wallsToolStripMenuItem.Checked = WA.VisWalls;
                // All is derived before the walls rule below; if walls are visible it is cleared
                // again.
                allToolStripMenuItem.Checked = nonCalculablePanelsToolStripMenuItem.Checked && calculablePanelsToolStripMenuItem.Checked;
                // Same rule as the walls handler: when walls are shown, the stud and panel marks
                // are cleared, but the assembly's own flags are not changed here.
                if (WA.VisWalls) {
                    nonCalculablePanelsToolStripMenuItem.Checked = false;
                    calculablePanelsToolStripMenuItem.Checked = false;
                    studsToolStripMenuItem.Checked = false;
                    allToolStripMenuItem.Checked = false;
                }
            }

            // When View is null, both renderer marks keep their previous state.
            if (((Extension)ThisExtension).View != null) {
                directXToolStripMenuItem.Checked = ((Extension)ThisExtension).View.ViewRenderer.Type == REX.AWoodWall.Renderer.ViewerType.DirectX;
                gDIToolStripMenuItem.Checked = ((Extension)ThisExtension).View.ViewRenderer.Type == REX.AWoodWall.Renderer.ViewerType.GDI;
            }
        }

        /// <summary>
        /// Syncs the check marks from the model once, when the control loads.
        /// </summary>
        private void MainControl_Load(object sender, EventArgs e) {
            UpdateToolBar();
        }

        /// <summary>
        /// The renderer items have no CheckOnClick, so their marks are set here by hand; after
        /// either handler runs, exactly one renderer is checked.
        /// </summary>
        private void gDIToolStripMenuItem_Click(object sender, EventArgs e) {
            ((Extension)ThisExtension).View.SwitchRenderer(AWoodWall.Renderer.ViewerType.GDI);
            directXToolStripMenuItem.Checked = false;
            gDIToolStripMenuItem.Checked = true;
        }

        private void directXToolStripMenuItem_Click(object sender, EventArgs e) {
            ((Extension)ThisExtension).View.SwitchRenderer(AWoodWall.Renderer.ViewerType.DirectX);
            directXToolStripMenuItem.Checked = true;
            gDIToolStripMenuItem.Checked = false;
        }
    } //MainControl
}
