/*
 * Hosts a REX extension for timber wall design. It builds a default four-wall floor, creates the
 * editing user controls and the EC5View viewer, and registers the layout pages. When a page is
 * activated, it switches which controls are shown. The framework drives it through the On*
 * overrides, and OnCreateDialogs must run before the layout code and the Current* setters, because
 * those use the floor and controls it creates. The current floor, wall assembly, opening, studs
 * and combination are held here and pushed into the controls and viewer when they change. The
 * floor is loaded from and written to XML strings or files, and GetESOPResults and SetResults turn
 * it into tables filtered by the options of the ESOP tables control.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using REX.Common;
using REX.AWoodWall.Resources.Strings;
using REX.AWoodWall.Resources.Dialogs;
using System.IO;
using System.Xml;

namespace REX.AWoodWall
{
	/// <summary>
	/// Default REX extension class.
	/// </summary>
    internal sealed class Extension : REXExtension
	{
        /// <summary>
        /// Reference to the data class of the extension.
        /// </summary>
        private Data DataRef;

        /// <summary>
        /// Reference to the results class of the extension.
        /// </summary>
        private Results ResultsRef;

        /// <summary>
        /// Reference to the extension form that is used.
        /// </summary>
        private MainForm FormRef;

        /// <summary>
        /// Reference to the extension control that is used.
        /// </summary>
        private MainControl ControlRef;

        //the usercontrols
        private uctrlWallAssembly SubWallAssembly;
        private uctrlOpening SubOpening;
        private uctrlPanel SubPanel;
        private uctrlStuds SubStuds;
        private uctrlStudSelect SubStudSelect;
        private uctrlConnection SubConnection;
        private uctrlLoads SubLoads;
        private uctrlFrontage SubFrontages;
        private uctrlGeneral SubGeneral;
        private uctrlEsopTables SubEsopTables;
        /// <summary>
        /// Viewer shared by every layout page; it is disposed and set to null in OnClose.
        /// </summary>
        private EC5View SubViewControl;
        /// <summary>
        /// Panel that receives the controls of the active page; each layout case clears it before
        /// adding its own controls.
        /// </summary>
        private uctrlSubContainer SubContainerRef;

        //elements from the model
        private Floor _CurrentFloor;
        /// <summary>
        /// Set through CurrentWallAssembly, whose setter also hands the value to the sub-controls
        /// and the viewer.
        /// </summary>
        private WallAssembly _CurrentWallAssembly;
        private Opening _CurrentOpening;
        private Panel _CurrentPanel;
        private List<Stud> _CurrentStuds;
        /// <summary>
        /// Compared against the Texts.tbStudType texts by the CurrentStudsMaterial and
        /// CurrentStudsSection setters to pick which StudSet entry they change.
        /// </summary>
        private string _CurrentStudsGroup = "none";
        private Combination _CurrentCombination;

        private string _Answer;
        /// <summary>
        /// Random letter string built in the constructor and exposed through the Text property.
        /// </summary>
        private string _Text;
        /// <summary>
        /// Random number from the constructor, exposed through the Key property.
        /// </summary>
        private int _Key;

        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="App">Reference to the REXApplication class.</param>
        public Extension(REXApplication App)
			: base(App)
		{
            //don't forget to use this or you can't use data and results!
            DataRef = new Data(this);
            ResultsRef = new Results(this);

            // Random.Next excludes its upper bound, so Key falls in 1000 to 9998 and the text
            // length in 32 to 47.
            Random random = new Random();
            _Key = random.Next(1000, 9999);
            int length = random.Next(32, 48);

            byte[] a1 = new byte[length];
            for (int i = 0; i < length; i++)
            {
                // Next(1, 6) returns 1 to 5, so 4 or 5 (two chances in five) picks a byte from 65
                // to 89, and 1 to 3 picks one from 97 to 121.
                if (random.Next(1, 6) > 3)
                    a1[i] = (byte)random.Next(65, 90);
                else
                    a1[i] = (byte)random.Next(97, 122);
            }

            global::System.Text.ASCIIEncoding a2 = new global::System.Text.ASCIIEncoding();

            // ASCIIEncoding maps each byte to one character, so Text has exactly the length chosen
            // above.
            _Text = a2.GetString(a1);

            _Answer = "";

        }

        /// <summary>
        /// Called when the extension is created. Initialize stuff here that only need to be done once.
        /// </summary>
        public override void OnCreate()
		{
			base.OnCreate();
			// Shown every time the extension is created, before any dialog or control exists.
			MessageBox.Show("Application started without COM protection!");
		}

        /// <summary>
        /// Replaces the current floor with a default one of height 3.0. It holds four wall
        /// assemblies whose ends meet to close a 5 by 10 rectangle: (0,0) to (5,0) to (5,10) to
        /// (0,10) and back to (0,0).
        /// </summary>
        private void Floor1()
        {
            // The previous floor is disposed before the field is overwritten, since this class
            // keeps no other reference to it.
            if (_CurrentFloor != null)
                _CurrentFloor.Dispose();

            _CurrentFloor = new Floor();

            _CurrentFloor.Name = "Floor0";
            _CurrentFloor.Height = 3.0;

            // Every wall gets the same panel size, with the panel height equal to the floor
            // height, the same two 0.05 values and the same 0.06 by 0.14 section.
            double panelW = 1.196;
            double panelH = 3.0;

            WallAssembly wa = null; ;

            wa = new WallAssembly();
            wa.Name = "WA1";
            // InitAssembly takes the start point, the end point and the height; each wall starts
            // where the previous one ends.
            wa.InitAssembly(new Point(0, 0, 0), new Point(5, 0, 0), _CurrentFloor.Height);
            wa.SetPanelDimension(panelW, panelH, 0.05, 0.05);
            wa.SetSectionDimension(0.06, 0.14);
            _CurrentFloor.WallAssemblies.Add(wa);

            wa = new WallAssembly();
            wa.Name = "WA2";
            wa.InitAssembly(new Point(5, 0, 0), new Point(5, 10, 0), _CurrentFloor.Height);
            wa.SetPanelDimension(panelW, panelH, 0.05, 0.05);
            wa.SetSectionDimension(0.06, 0.14);
            _CurrentFloor.WallAssemblies.Add(wa);
            
            wa = new WallAssembly();
            wa.Name = "WA3";
            wa.InitAssembly(new Point(5, 10, 0), new Point(0, 10, 0), _CurrentFloor.Height);
            wa.SetPanelDimension(panelW, panelH, 0.05, 0.05);
            wa.SetSectionDimension(0.06, 0.14);
            _CurrentFloor.WallAssemblies.Add(wa);
            
            wa = new WallAssembly();
            wa.Name = "WA4";
            wa.InitAssembly(new Point(0, 10, 0), new Point(0, 0, 0), _CurrentFloor.Height);
            wa.SetPanelDimension(panelW, panelH, 0.05, 0.05);
            wa.SetSectionDimension(0.06, 0.14);
            _CurrentFloor.WallAssemblies.Add(wa);

        }

        /// <summary>
        /// Called when the dialogs needs to be initialized.
        /// </summary>
        public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();

            // Floor1 must run first, because Initialize, SetCurrentFloor and EC5Floor below all
            // use the floor it builds.
            Floor1();
            CurrentFloor.Initialize();

            //units convertor, not every product supports units category
            try
            {
                String cDLLPath = Assembly.GetExecutingAssembly().Location;
                // Cuts the file name off the assembly's full path. For example, a Location of
                // dir\AWoodWall.dll with a nine-letter assembly name loses 9 + 4 characters,
                // leaving dir\. This keeps the configuration folder beside the DLL and expects a
                // four-character extension such as .dll.
                cDLLPath = cDLLPath.Substring(0, cDLLPath.Length - Assembly.GetExecutingAssembly().GetName().Name.Length - 4);
                cDLLPath += @"configuration\units_awoodwall.xml";

                string cGUID = "awoodwall";

                // The category handler is attached before SetCategories is called; the empty catch
                // below lets dialog creation continue if any step here throws.
                this.System.ThisContext.Engine.Units.CategoryEventHandler += new Autodesk.REX.Framework.REXUnitsCategorySettingsHandler(this.Units_CategoryEventHandler);
                this.System.ThisContext.Engine.Units.SetCategories(cDLLPath, cGUID);
            }
            catch
            { }

            //controls
            SubViewControl = new EC5View(this);

            // Each control is created once here with a reference to this extension; the layout
            // cases later re-add these same instances instead of creating new ones.
            SubWallAssembly = new uctrlWallAssembly(this);
            SubOpening = new uctrlOpening(this);
            SubPanel = new uctrlPanel(this);
            SubStuds = new uctrlStuds(this);
            SubStudSelect = new uctrlStudSelect(this);
            SubConnection = new uctrlConnection(this);
            SubLoads = new uctrlLoads(this);
            SubFrontages = new uctrlFrontage(this);
            SubGeneral = new uctrlGeneral(this);
            SubEsopTables = new uctrlEsopTables(this);
            SubContainerRef = new uctrlSubContainer(this);

            SubWallAssembly.SetCurrentFloor(_CurrentFloor);
            SubViewControl.EC5Floor = _CurrentFloor;
        }

        /// <summary>
        /// Receives the units category settings and leaves them unchanged.
        /// </summary>
        private void Units_CategoryEventHandler(object sender, ref Autodesk.REX.Framework.REXUnitsCategorySettingsEventArgs e)
        { }

        /// <summary>
        /// Called when the layout of the dialog needs to be initialized.
        /// </summary>
        public override void OnCreateLayout()
		{
			base.OnCreateLayout();
            //hide print button
            this.UI.HideCommand("ToolStripSeparatorBPrint");
            this.UI.HideCommand("ToolStripMenuItemPrint");

            // The mask ends as 14336 | 1 | 4 | 16 = 14357.
            Layout.ConstOptions = 14336L;
            Layout.ConstOptions |= 1L;
            Layout.ConstOptions |= 4L;
            Layout.ConstOptions |= 16L;

            string RootName = "G1";
            // G1 groups the data pages L1 to L5 and L7, and G2 holds the report page L10. Each
            // page shows SubContainerRef next to SubViewControl, and OnActivateLayout switches on
            // these same names.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, RootName, "", Texts.ltData));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "L1", RootName, Texts.ltWalls, 0, SubContainerRef, SubViewControl, 12));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "L2", RootName, Texts.ltOpenings, 0, SubContainerRef, SubViewControl, 11));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "L3", RootName, Texts.ltPanels, 0, SubContainerRef, SubViewControl, 10));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "L4", RootName, Texts.ltStuds, 0, SubContainerRef, SubViewControl, 9));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "L5", RootName, Texts.ltConn, 0, SubContainerRef, SubViewControl, 7));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "L7", RootName, Texts.ltLoad, 0, SubContainerRef, SubViewControl, 8));
            //-------------------------------
            RootName = "G2";
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, RootName, "", Texts.ltResults));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "L10", RootName, Texts.ltReport, 0, SubContainerRef, SubViewControl, 5));
            //disable print for L2
            Layout.GetItem("L2").DisableCommands.Add("ToolStripMenuItemPrint");

            System.SetCaption();
            int app = System.Level;
            app = System.Level;
            app = System.Level;
        }

        /// <summary>
        /// Chooses the opening page from the product's Mode object. A missing or unreadable value
        /// leaves mode at -1 and opens L1, as does 0. Any n from 1 up selects wall assembly n - 1
        /// and opens L2; for example, Mode 2 selects WA2 at index 1 of the default floor.
        /// </summary>
        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
            int mode = -1;

            try
            {
                // A missing key or a value that does not unbox to int throws; the empty catch then
                // leaves mode at -1.
                mode = (int)ThisApplication.Context2.Product.Objects["Mode"];
            }
            catch { }
            if (mode == -1)
            {
                Layout.SelectLayout("L1");

                return;
            }
            else if (mode == 0)
            {
                //wall edit mode
                //set model current element
                Layout.SelectLayout("L1");

                return;
            }
            //wall assembly edit mode
            CurrentWallAssembly = _CurrentFloor.WallAssemblies[mode - 1];
            //set model current element
            Layout.SelectLayout("L2");
        }
        
        /// <summary>
        /// Called when the main data needs to be set in dialog.
        /// </summary>
        public override void OnSetData()
		{
			base.OnSetData();
		}

		/// <summary>
		/// Called when the extension is about to be run. 
		/// Return true for allowing the run, or false to stop the run.
		/// </summary>
		/// <returns>Return true for allowing the run, or false to stop the run.</returns>
		public override bool OnCanRun()
		{
			// The run goes ahead only when RunQuestion, given the caption and question texts,
			// returns true.
			return RunQuestion(Texts.MessageBox_CaptionQuestion, Texts.MessageBox_ErrorQuestion);
		}

		/// <summary>
		/// Called when the extension should run.
		/// </summary>
		public override void OnRun()
		{
			base.OnRun();

			//lets show some progress
			Autodesk.REX.Framework.IREXProgress Progress = System.SystemBase.Tools.Prograss;
			// The progress window is parented to the extension window and stepped through two
			// passes of 20 steps with a 100 ms pause each, so a run takes about four seconds.
			Progress.Show(GetWindowForParent());
			Progress.Header = "Test Progress'a";
			Progress.Text = "Status ";
			Progress.Steps = 20;

			for (int i = 0; i < 20; i++)
			{
				global::System.Threading.Thread.Sleep(100);
				Progress.Step("Status " + i.ToString());

			}
			// Position is set back to 0 so the second pass of 20 steps starts from an empty bar.
			Progress.Position = 0;
			Progress.Steps = 20;

			for (int i = 0; i < 20; i++)
			{
				global::System.Threading.Thread.Sleep(100);

				Progress.Step("Status " + i.ToString());

			}

			
			Progress.Hide();
		}

		/// <summary>
		/// Called when results need to be updated.
		/// </summary>
		public override void OnShowResults()
		{
			base.OnShowResults();
		}

		/// <summary>
		/// Called when the extension is about to be closed. 
		/// Return true for closing the extension, or false to stop the close. 
		/// </summary>
		/// <param name="Type">The type of close event.</param>
		/// <returns>Return true for closing the extension, or false to stop the close.</returns>
		public override bool OnCanClose(REXCanCloseType Type)
		{
			return base.OnCanClose(Type);
		}

		/// <summary>
		/// Called just before extension closes and object is destroyed. Do not copy to Base!
		/// Clean up here if necessary.
		/// </summary>
		public override void OnClose()
		{
			// The viewer is released before the base close, so the View property returns null
			// afterwards.
			if (SubViewControl != null)
			{
				SubViewControl.Dispose();
				SubViewControl = null;
			}
			base.OnClose();
		}

        /// <summary>
        /// Called when a layout is activated.
        /// </summary>
        /// <param name="LItem">The layout item that is activated.</param>
        /// <param name="Activate">If activated or deactivated.</param>
        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            // Only activation is handled. Each case clears SubContainerRef, adds its page's
            // controls and picks the viewer tab: 0 for L1 and L7, 1 for L2 to L5, 2 for L10. It
            // then enables the viewer menu items, sets VisLoads (true only on L7) and redraws.
            base.OnActivateLayout(LItem, Activate); 
            if (Activate)
            {
                // Names match those registered in OnCreateLayout; any other name does nothing.
                switch (LItem.Name)
                {
                    case "L1":
                        // The floor is handed over again each time the page opens, so the control
                        // follows a floor replaced by Open.
                        SubGeneral.SetCurrentFloor(_CurrentFloor);
                        SubContainerRef.Controls.Clear();
                        SubContainerRef.AddControl(SubGeneral);
                        SubViewControl.ActivateTab(0);
                        SubViewControl.EnableViewerMenuItems(EC5View.ViewerMenuItem.Viewer);
                        CurrentFloor.VisLoads = false;
                
                        SubViewControl.CurrentAppMode = EC5View.AppMode.None;
                        SubViewControl.Draw();

                        // ControlRef is created by MainControl(); this call expects it to exist
                        // already.
                        ControlRef.UpdateToolBar();
                        break;

                    case "L2":
                        SubWallAssembly.SetCurrentFloor(_CurrentFloor);
                        SubContainerRef.Controls.Clear();
                        SubContainerRef.AddControl(SubWallAssembly);
                        SubContainerRef.AddControl(SubOpening);
                        SubViewControl.ActivateTab(1);
                        CurrentFloor.VisLoads = false;
                        SubViewControl.EnableViewerMenuItems(EC5View.ViewerMenuItem.EditOpening);

                        SubViewControl.CurrentAppMode = EC5View.AppMode.None;
                        SubViewControl.Draw();

                        ControlRef.UpdateToolBar();
                        break;

                    case "L3":
                        SubWallAssembly.SetCurrentFloor(_CurrentFloor);
                        SubContainerRef.Controls.Clear();
                        SubContainerRef.AddControl(SubWallAssembly);
                        SubContainerRef.AddControl(SubPanel);
                        SubViewControl.ActivateTab(1);
                        CurrentFloor.VisLoads = false;
                        SubViewControl.EnableViewerMenuItems(EC5View.ViewerMenuItem.Viewer);

                        // L3 is the only page that puts the viewer into the mode for selecting the
                        // working assembly.
                        SubViewControl.CurrentAppMode = EC5View.AppMode.SelectWorkingAssembly;
                        SubViewControl.Draw();

                        ControlRef.UpdateToolBar();
                        break;

                    case "L4":
                        // Falls back to the first wall assembly so the stud controls always have
                        // one to show; this expects the floor to hold at least one assembly.
                        if (CurrentWallAssembly == null)
                            CurrentWallAssembly = _CurrentFloor.WallAssemblies[0];

                        SubContainerRef.Controls.Clear();
                        SubContainerRef.AddControl(SubWallAssembly);
                        SubContainerRef.AddControl(SubStudSelect);
                        SubContainerRef.AddControl(SubStuds);
                        SubViewControl.ActivateTab(1);
                        CurrentFloor.VisLoads = false;
                        SubViewControl.EnableViewerMenuItems(EC5View.ViewerMenuItem.Viewer);
                       
                        SubViewControl.CurrentAppMode = EC5View.AppMode.None;
                        SubViewControl.Draw();

                        ControlRef.UpdateToolBar();

                        break;

                    case "L5":
                        SubWallAssembly.SetCurrentFloor(_CurrentFloor);
                        SubContainerRef.Controls.Clear();
                        SubContainerRef.AddControl(SubWallAssembly);
                        SubContainerRef.AddControl(SubConnection);
                        SubViewControl.ActivateTab(1);
                        CurrentFloor.VisLoads = false;
                        SubViewControl.EnableViewerMenuItems(EC5View.ViewerMenuItem.Viewer);

                        SubViewControl.CurrentAppMode = EC5View.AppMode.None;
                        SubViewControl.Draw();

                        ControlRef.UpdateToolBar();

                        break;

                    case "L7":
                        SubWallAssembly.SetCurrentFloor(_CurrentFloor);
                        SubContainerRef.Controls.Clear();
                        SubContainerRef.AddControl(SubWallAssembly);
                        SubContainerRef.AddControl(SubLoads);
                        SubViewControl.ActivateTab(0);
                        CurrentFloor.VisLoads = true;
                        SubViewControl.EnableViewerMenuItems(EC5View.ViewerMenuItem.EditLoads);

                        SubViewControl.CurrentAppMode = EC5View.AppMode.None;
                        SubViewControl.Draw();
                        // Unlike L1 to L5, this case ends without calling
                        // ControlRef.UpdateToolBar.
                        break;

                    case "L10":
                        SubContainerRef.Controls.Clear();
                        SubContainerRef.AddControl(SubEsopTables);
                        // L10 does not set CurrentAppMode, so the viewer keeps the mode the
                        // previous page set.
                        SubViewControl.ActivateTab(2);

                        CurrentFloor.VisLoads = false;
                        SubViewControl.EnableViewerMenuItems(EC5View.ViewerMenuItem.Viewer);

                        SubViewControl.Draw();
                        break;

                }
            }
        }

        /// <summary>
        /// Called when an error is selected.
        /// </summary>
        /// <param name="e">The arguments that describes the error.</param>
        public override void OnErrorSelected(Autodesk.REX.Framework.REXErrorsEventArgs e)
		{
			base.OnErrorSelected(e);
		}

		/// <summary>
		/// Gets the text of the given name.
		/// </summary>
		/// <param name="Name"></param>
		/// <returns></returns>
		public override string OnGetText(string Name)
		{
			//check for some extension texts
			if (Name == "REX_ModuleDescription")
				return Texts.REX_ModuleDescription;
			else if (Name == "REX_VersionInfo")
				return Texts.REX_VersionInfo;
			// Any other name is looked up in the Texts resources; ResourceManager.GetString
			// returns null when there is no resource of that name.
			return Texts.ResourceManager.GetString(Name);
		}

		/// <summary>
		/// Called when the extension DLL is loaded.
		/// </summary>
		/// <returns></returns>
		public override bool Create()
		{
			return base.Create();
		}

		/// <summary>
		/// Called when the extension is setup with additional data after OnCreate().
		/// </summary>
		public override void Setup()
		{
			base.Setup();
		}

		
		/// <summary>
		/// Handle commands from REX client.
		/// </summary>
		/// <param name="CommandStruct">The structure that holds the command data.</param>
		/// <returns></returns>
		public override object Command(ref Autodesk.REX.Framework.REXCommand CommandStruct)
		{
			return base.Command(ref CommandStruct);
		}

		/// <summary>
		/// Handle REX events.
		/// </summary>
		/// <param name="EventStruct"></param>
		/// <returns></returns>
		public override object Event(ref Autodesk.REX.Framework.REXEvent EventStruct)
		{
			return base.Event(ref EventStruct);
		}

        /// <summary>
        /// Gets the key.
        /// </summary>
        public int Key
        {
            get { return _Key; }
        }

        public string Text
        {
            get { return _Text; }
        }

        public string Answer
        {
            // Write-only: the value is stored in _Answer and this class exposes no getter for it.
            set { _Answer = value; }
        }

		/// <summary>
		/// Gets a reference to the extension control that will be used.
		/// </summary>
		/// <returns>A reference to the extension control that will be used.</returns>
		public MainControl MainControl()
		{
			// Created on the first call and reused afterwards, so GetControl and the layout code
			// share one MainControl.
			if (ControlRef == null)
				ControlRef = new MainControl(this);
			return ControlRef;
		}
	


		/// <summary>
		/// Gets reference to the extension form that will be used.
		/// </summary>
		/// <returns>A reference to the extension form that will be used.</returns>
        public override REXExtensionForm GetForm()
		{
			// Created on the first call; GetESOPResults and GetXMLData read OKpressed from this
			// instance, so it must exist before they run.
			if (FormRef == null)
				FormRef = new MainForm(this);
			return FormRef;
		}

        /// <summary>
        /// Gets reference to the extension control that will be used.
        /// Overloaded method to give return value as a REX form type.
        /// </summary>
        /// <returns>A reference to the extension control that will be used.</returns>
        public override REXExtensionControl GetControl()
        {
            // Returns the same lazily created instance as MainControl().
            return MainControl();
        }
        
        /// <summary>
        /// Gets reference to data class for the extension. 
        /// </summary>
        public Data Data
        {
            get { return DataRef; }
        }

        /// <summary>
        /// Gets reference to results class for the extension. 
        /// </summary>
        public Results Results
        {
            get { return ResultsRef; }
        }
		/// <summary>
		/// Used when results are requested by the client. 
		/// <remarks>Do not call this method from within your extension.</remarks>
		/// </summary>
		/// <returns>A class that inherits from REXResults and contains results for the client.</returns>
		public override REXResults GetResults()
        {
            return ResultsRef;
        }

        
		/// <summary>
		/// Used when data is requested by the client. 
		/// <remarks>Do not call this method from within your extension.</remarks>
		/// </summary>
		/// <returns>A class that inherits from REXData and contains data for the client.</returns>
		public override REXData GetData()
		{
			return DataRef;
		}

        /// <summary>
        /// Null before OnCreateDialogs and after OnClose.
        /// </summary>
        public EC5View View
        {
            get { return SubViewControl; }
        }

        public string CurrentCombination
        {
            set 
            {
                // Write-only: the name is looked up with FindComb and the result becomes the
                // floor's current combination, so a current floor must exist.
                _CurrentCombination = _CurrentFloor.Combinations.FindComb(value);
                _CurrentFloor.CurrentCombination = _CurrentCombination;
            }
        }

        public Floor CurrentFloor
        {
            set { _CurrentFloor = value; }
            get { return _CurrentFloor; }
        }

        public WallAssembly CurrentWallAssembly
        {
            set 
            {
                // Null is accepted and passed to every control, but the viewer's working assembly
                // changes only for a non-null value. EC5WallAssembly is overwritten only when the
                // viewer already has one, so null clears it and a new assembly replaces it. All of
                // this needs the controls from OnCreateDialogs.
                _CurrentWallAssembly = value;
                
                SubLoads.SetCurrentWallAssembly(_CurrentWallAssembly);
                SubWallAssembly.SetCurrentWallAssembly(_CurrentWallAssembly);
                SubPanel.SetCurrentWallAssembly(_CurrentWallAssembly);
                SubConnection.SetCurrentWallAssembly(_CurrentWallAssembly);
                SubStudSelect.SetCurrentWallAssembly(_CurrentWallAssembly);
                SubConnection.SetCurrentWallAssembly(_CurrentWallAssembly);

                if (_CurrentWallAssembly != null)
                    SubViewControl.SetWorkingWallAssembly(_CurrentWallAssembly);
                if (SubViewControl.EC5WallAssembly != null) SubViewControl.EC5WallAssembly = _CurrentWallAssembly;

            }
            get { return _CurrentWallAssembly; }
        }
        
        public Opening CurrentOpening
        {
            set 
            {
                // The field is updated even for null, but only a non-null opening reaches
                // SubOpening, which otherwise keeps the one it had.
                _CurrentOpening = value;
                
                if (_CurrentOpening != null) SubOpening.CurrentOpening = _CurrentOpening;
            }
            get { return _CurrentOpening; }
        }

        public Material CurrentStudsMaterial
        {
            set 
            {
                if (_CurrentWallAssembly != null)
                {
                    // Maps the group name to StudSet index 0 to 6; for example, Texts.tbStudType3
                    // sets StudSet[2]. A group matching none of the seven texts, or no current
                    // assembly, changes nothing.
                    if (_CurrentStudsGroup == Texts.tbStudType1) _CurrentWallAssembly.Settings.StudSet[0].Material = value;
                    else if (_CurrentStudsGroup == Texts.tbStudType2) _CurrentWallAssembly.Settings.StudSet[1].Material = value;
                    else if (_CurrentStudsGroup == Texts.tbStudType3) _CurrentWallAssembly.Settings.StudSet[2].Material = value;
                    else if (_CurrentStudsGroup == Texts.tbStudType4) _CurrentWallAssembly.Settings.StudSet[3].Material = value;
                    else if (_CurrentStudsGroup == Texts.tbStudType5) _CurrentWallAssembly.Settings.StudSet[4].Material = value;
                    else if (_CurrentStudsGroup == Texts.tbStudType6) _CurrentWallAssembly.Settings.StudSet[5].Material = value;
                    else if (_CurrentStudsGroup == Texts.tbStudType7) _CurrentWallAssembly.Settings.StudSet[6].Material = value;
                }
            }
            get 
            {
                // Always null; the chosen material is kept only in the stud set.
                return null; 
            }
        }

        public Section CurrentStudsSection
        {
            set 
            {
                if (_CurrentWallAssembly != null)
                {
                    // Same group-to-index mapping as CurrentStudsMaterial, applied to the section
                    // instead of the material.
                    if (_CurrentStudsGroup == Texts.tbStudType1) _CurrentWallAssembly.Settings.StudSet[0].Section = value;
                    else if (_CurrentStudsGroup == Texts.tbStudType2) _CurrentWallAssembly.Settings.StudSet[1].Section = value;
                    else if (_CurrentStudsGroup == Texts.tbStudType3) _CurrentWallAssembly.Settings.StudSet[2].Section = value;
                    else if (_CurrentStudsGroup == Texts.tbStudType4) _CurrentWallAssembly.Settings.StudSet[3].Section = value;
                    else if (_CurrentStudsGroup == Texts.tbStudType5) _CurrentWallAssembly.Settings.StudSet[4].Section = value;
                    else if (_CurrentStudsGroup == Texts.tbStudType6) _CurrentWallAssembly.Settings.StudSet[5].Section = value;
                    else if (_CurrentStudsGroup == Texts.tbStudType7) _CurrentWallAssembly.Settings.StudSet[6].Section = value;
                }
            }
            get 
            {
                return null;
            }
        }

        public String CurrentStudsGroup
        {
            set { _CurrentStudsGroup = value; }
            get { return _CurrentStudsGroup; }
        }

        public List<Stud> CurrentStuds
        {
            set
            {
                _CurrentStuds = value;
                // As with CurrentOpening, only a non-null list reaches SubStuds.
                if (_CurrentStuds != null) SubStuds.CurrentStuds = _CurrentStuds;

            }
            get { return _CurrentStuds; }
        }

        public void SetNewOpening(double x, double y, double w, double h)
        {
            SubOpening.SetNewOpening(x, y, w, h);
        }

        public String GetESOPResults()
        {
            // Tables are built only when a floor exists and the form reports OK pressed; otherwise
            // the result is an empty string.
            if (_CurrentFloor != null && FormRef.OKpressed)
            {
                EsopResults tbl = new EsopResults(ref _CurrentFloor);
                // Each flag is the group switch ANDed with its own option. With Data off, every
                // Data* flag is false; with Data on and DataConn off, DataConn is false; both on
                // gives true. Res gates the Res* flags the same way.
                tbl.DataConn = SubEsopTables.Data && SubEsopTables.DataConn;
                tbl.DataGeom = SubEsopTables.Data && SubEsopTables.DataGeom;
                tbl.DataLoad = SubEsopTables.Data && SubEsopTables.DataLoad;
                tbl.DataOpen = SubEsopTables.Data && SubEsopTables.DataOpen;
                tbl.DataPanel = SubEsopTables.Data && SubEsopTables.DataPanel;
                tbl.DataStud = SubEsopTables.Data && SubEsopTables.DataStud;
                tbl.ResGlobal = SubEsopTables.Res && SubEsopTables.ResGlobal;
                tbl.ResFrontage = SubEsopTables.Res && SubEsopTables.ResFrontage;
                tbl.ResWallAss = SubEsopTables.Res && SubEsopTables.ResWallAss;
                tbl.ResWall = SubEsopTables.Res && SubEsopTables.ResWall;
                tbl.ResWallPanels = SubEsopTables.Res && SubEsopTables.ResWallPanels;
                tbl.ResFrontageCoeff = SubEsopTables.Res && SubEsopTables.ResFrontageCoeff;
                tbl.ResInternalForces = SubEsopTables.Res && SubEsopTables.ResInternalForces;
                tbl.ResWallReactions = SubEsopTables.Res && SubEsopTables.ResWallReactions;
                return tbl.GenerateTables();
            }
            return "";
        }

        public void SetXMLData(String sXML)
        {
            // Same as Open(String): the string is read as the floor XML.
            Open(sXML);
        }

        public void Open(String xmlData)
        {
            // The old floor is disposed and replaced with an empty one. The selections and the
            // viewer's floor and assembly are then cleared, so nothing refers to the disposed
            // floor while the XML is read.
            if (CurrentFloor != null)
            {
                CurrentFloor.Dispose();
                CurrentFloor = new Floor(); 
            }
            CurrentOpening = null;
            CurrentStuds = null;
            CurrentWallAssembly = null;
            View.EC5Floor = null;
            View.EC5WallAssembly = null; 

            StringReader theReader = new StringReader(xmlData);
            XmlTextReader XMLr = new XmlTextReader(theReader);
            // A null XmlResolver stops the reader from resolving external resources such as DTDs.
            XMLr.XmlResolver = null;

            bool fin = false;
            // Reads node by node until a Floor end element is reached or the input runs out. Each
            // Floor start element is handed to the floor's ReadXml, which carries on from the
            // reader's current position.
            while (fin == false)
            {
                if (!XMLr.Read())
                    break;
                if (XMLr.Name == "Floor" && XMLr.NodeType == XmlNodeType.Element)
                {
                    CurrentFloor.ReadXml(XMLr);
                }
                fin = (XMLr.Name == "Floor" && XMLr.NodeType == XmlNodeType.EndElement);
            }
            // The loaded floor is reattached to the viewer. The working assembly is cleared, and
            // the viewer is reset to tab 0 before the page returns to L1.
            View.EC5Floor = CurrentFloor;

            CurrentWallAssembly = null;
            View.EC5Floor = CurrentFloor;
            View.ActivateTab(0);
            View.ResetViewer(0);
            View.ResetViewer(0);
            View.UpdateViewer();

            // Layout.Current is checked for null, so this also works before any page has been
            // shown.
            if (this.Layout.Current != null && this.Layout.Current.Name != "L1")
                this.Layout.SelectLayout("L1");

            theReader.Close();
            theReader.Dispose(); 

            // SubGeneral is given the new floor, since it kept a reference to the one replaced
            // above.
            SubGeneral.SetCurrentFloor(CurrentFloor);
        }

        public String GetXMLData()
        {
            // The floor XML is returned only after OK was pressed on the form; otherwise the
            // result is an empty string.
            if (FormRef.OKpressed)
                return GetXml();

            return "";
        }

        public void Open()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Xml files|*.xml|Any files|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (CurrentFloor != null)
                {
                    CurrentFloor.Dispose(); CurrentFloor = new Floor(); 
                }
                // Unlike Open(String), reading stops as soon as the first Floor element has been
                // handed to ReadXml. Closing the XmlTextReader also closes the StreamReader
                // beneath it.
                XmlTextReader XMLr = new XmlTextReader(new StreamReader(ofd.FileName));
                XMLr.XmlResolver = null;

                bool fin = false;
                while (fin == false)
                {
                    if (!XMLr.Read())
                        break;
                    if (XMLr.Name == "Floor" && XMLr.NodeType == XmlNodeType.Element)
                    {
                        CurrentFloor.ReadXml(XMLr);
                        fin = true;
                    }
                }
                XMLr.Close();
                ControlRef.UpdateFromToolBar();
                CurrentWallAssembly = null;
                View.EC5Floor = CurrentFloor;

                View.ActivateTab(0);
                View.ResetViewer(0);
                View.ResetViewer(0);
                View.UpdateViewer();

                // Returns to L1 if another page is current, hands the new floor to SubGeneral and
                // redraws the viewer.
                if (this.Layout.Current.Name != "L1")
                    this.Layout.SelectLayout("L1");
                SubGeneral.SetCurrentFloor(CurrentFloor);
                View.Draw();
            }
        }

        public String Save()
        {
            // The XML is built before the dialog opens, so it is returned even when the user
            // cancels.
            String res = GetXml();
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Xml files|*.xml|Any files|*.*";
            sfd.DefaultExt = "xml";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string fileName = sfd.FileName;
                // An existing file is deleted first, then written again with StreamWriter's
                // default UTF-8 encoding.
                if (File.Exists(fileName))
                    File.Delete(fileName);
                StreamWriter sw = new StreamWriter(fileName);
                sw.Write(res);
                sw.Close();
                sw.Dispose();
            }
            return res;
        }

        public String GetXml()
        {
            // StringWriter reports UTF-16 as its encoding, so an XML declaration written through
            // it names utf-16. The Replace below changes every "utf-16" in the text to "utf-8",
            // matching the encoding Save writes with.
            StringWriter theWriter = new StringWriter();
            XmlTextWriter XMLw = new XmlTextWriter(theWriter);

            CurrentFloor.WriteXml(XMLw);

            string xml = theWriter.ToString();
            theWriter.Dispose(); 

            return xml = xml.Replace("utf-16", "utf-8");
        }

        public void Calculate()
        {
            String res = "";
            // Needs a current floor; the calculation works on the floor object itself.
            CurrentFloor.Calculate(ref res);
        }

        public void SetResults(String res)
        {
            // Applies the same flag gating as GetESOPResults, but without its floor or OK checks.
            // GenerateHtml runs first, and then the viewer's report is pointed at
            // AWoodWallHtmlRes.htm under getTempPath.
            HTMLresults tbl = new HTMLresults(ref _CurrentFloor, this);
            tbl.DataConn = SubEsopTables.Data && SubEsopTables.DataConn;
            tbl.DataGeom = SubEsopTables.Data && SubEsopTables.DataGeom;
            tbl.DataLoad = SubEsopTables.Data && SubEsopTables.DataLoad;
            tbl.DataOpen = SubEsopTables.Data && SubEsopTables.DataOpen;
            tbl.DataPanel = SubEsopTables.Data && SubEsopTables.DataPanel;
            tbl.DataStud = SubEsopTables.Data && SubEsopTables.DataStud;
            tbl.ResGlobal = SubEsopTables.Res && SubEsopTables.ResGlobal;
            tbl.ResFrontage = SubEsopTables.Res && SubEsopTables.ResFrontage;
            tbl.ResWallAss = SubEsopTables.Res && SubEsopTables.ResWallAss;
            tbl.ResWall = SubEsopTables.Res && SubEsopTables.ResWall;
            tbl.ResWallPanels = SubEsopTables.Res && SubEsopTables.ResWallPanels;
            tbl.ResFrontageCoeff = SubEsopTables.Res && SubEsopTables.ResFrontageCoeff;
            tbl.ResInternalForces = SubEsopTables.Res && SubEsopTables.ResInternalForces;
            tbl.ResWallReactions = SubEsopTables.Res && SubEsopTables.ResWallReactions;
            tbl.GenerateHtml();
            SubViewControl.Report.SetHtml(tbl.getTempPath() + @"\AWoodWallHtmlRes.htm");
        }

        public void FinishOpeningAdvancedAdd()
        {
            // Hands the step on to SubOpening, which holds the opening being added.
            SubOpening.FinishOpeningAdvancedAdd();
        }

	}
}
