/*
 * Hosts an Inventor-to-Robot transfer inside the REX extension framework. Most lifecycle hooks
 * call the base class and then forward to an optional delegate, ExtensionRef, which OnInitialize
 * creates only when the host product is Robot; in any other host, those hooks run the base
 * behaviour alone. Create checks which host COM servers are available and enables or disables the
 * form's mode radio buttons to match. Command then reads those buttons on Check or OK to configure
 * the shared inv2robot object, run it, and reset its references. The form, control, settings and
 * API objects are built lazily on first request.
 */
using System;
using System.Text;
using Autodesk.REX.Framework;
using REX.Common;
using REX.DInventor2Robot.Main.Robot;
using System.Windows.Forms;
using System.Diagnostics;
using REX.DInventor2Robot.Properties;
using REX.API;
using REX.DInventor2Robot.Resources.Dialogs;
using REX.DInventor2Robot.Resources.Strings;

namespace REX.DInventor2Robot
{
    class Extension : REXExtension
    {
        /// <summary>
        /// Static, so every Extension instance shares it; Command and Create set it up and reset it
        /// on each use.
        /// </summary>
        public static inv2robot i2r = new inv2robot();

        private Data DataRef;
        private Results ResultsRef;
        private MainForm FormRef;
        private MainControl ControlRef;
        private ExtensionSettings ExtensionSettingsRef;
        private ExtensionAPI ExtensionAPIRef;
        /// <summary>
        /// Stays null outside a Robot host, which is why every forwarding hook checks it first.
        /// </summary>
        private IREXExtension ExtensionRef;

        public Extension(REXApplication App)
            : base(App)
        {
            DataRef = new Data(this);
            ResultsRef = new Results(this);
        }

        /// <summary>
        /// Changes the context's product type to Inventor before the base class processes the
        /// context.
        /// </summary>
        public override void OnSetContext(Autodesk.REX.Framework.REXContext context)
        {
            if (isInventorMode())
                ThisContext.Product.Type = Autodesk.REX.Framework.REXInterfaceType.InterfaceTypeInventor;
            base.OnSetContext(context);
        }

        /// <summary>
        /// A failing delegate initialization stops here, and base.OnInitialize is then not called.
        /// </summary>
        public override bool OnInitialize()
        {
            if (ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.InterfaceTypeRobot)
            {
                ExtensionRef = new ExtensionRobot(this);
            }
            if (ExtensionRef != null && !ExtensionRef.OnInitialize())
            {
                return false;
            }
            return base.OnInitialize();   
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // Runs after base.OnCreate, handing the framework context to the shared transfer
            // object.
            i2r.setRexContext(Context);
            if (ExtensionRef != null)
            {
                ExtensionRef.OnCreate();
            }
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();
            System.SetCaption();
            // The plain assignment replaces any earlier constructor options, and the |= then adds
            // keep-visible to right docking.
            Layout.ConstOptions  = ((int)LayoutConstructors.REX_LAYOUT_RIGHT_DOCKING);
            Layout.ConstOptions |= ((int)LayoutConstructors.REX_LAYOUT_KEEP_VISIBLE_IN_DOCKING_MOVES);

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Dialog, "Layout", "", "Layout", 0, null, null, REX.DInventor2Robot.Properties.Resources.REX_logo));
            if (ExtensionRef != null)
            {
                ExtensionRef.OnCreateLayout();
            }
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
            Layout.SelectLayout("L1");
            if (ExtensionRef != null)
            {
                ExtensionRef.OnSetDialogs();
            }
        }

        public override void OnSetData()
        {
            base.OnSetData();
            if (ExtensionRef != null)
            {
                ExtensionRef.OnSetData();
            }
        }

        /// <summary>
        /// None of the data, template or clear hooks load or store anything; they report success,
        /// and OnClear reports that clearing is not implemented.
        /// </summary>
        public override bool OnDataLoad()
        {
             return true;
        }

        public override void OnDataLoaded(bool Result)
        {
        }

        public override bool OnDataSave()
        {
             return true;
        }

        public override void OnDataSaved(bool Result)
        {
        }

        public override bool OnClear(out bool Implemented)
        {
             Implemented = false;
             return true;
        }

        public override bool OnLoadTemplate()
        {
            return true;
        }

        public override bool OnSaveTemplate()
        {
            return true;
        }

        /// <summary>
        /// With no delegate the result stays true; otherwise the delegate's answer decides.
        /// </summary>
        public override bool OnCanRun()
        {
            bool ret = true;
            if (ExtensionRef != null)
            {
                ret &= ExtensionRef.OnCanRun();
            }
            return ret;
        }

        public override void OnRun()
        {
            base.OnRun();
            if (ExtensionRef != null)
            {
                ExtensionRef.OnRun();
            }
        }

        public override void OnShowResults()
        {
            base.OnShowResults();
            if (ExtensionRef != null)
            {
                ExtensionRef.OnShowResults();
            }
        }

        public override bool OnCanClose(REXCanCloseType Type)
        {
            bool ret = true;

            if (ExtensionRef != null)
            {
                // Uses &= rather than a short-circuit, so base.OnCanClose runs even when the
                // delegate refuses, and closing needs both to agree.
                ret &= ExtensionRef.OnCanClose(Type);
            }

            ret &= base.OnCanClose(Type);
            return ret;
        }

        public override void OnClose()
        {
            base.OnClose();
            if (ExtensionRef != null)
            {
                ExtensionRef.OnClose();
            }
        }

        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);
            if (ExtensionRef != null)
            {
                ExtensionRef.OnActivateLayout(LItem, Activate);
            }
        }

        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);
            if (ExtensionRef != null)
            {
                ExtensionRef.OnErrorSelected(e);
            }
        }

        public override void OnPreferencesChanged()
        {
            // The DFM calls bracket the whole change, including the delegate's handling of it.
            DFM.BeforeParamsChange();
            base.OnPreferencesChanged();
            if (ExtensionRef != null)
            {
                ExtensionRef.OnPreferencesChanged();
            }
            DFM.AfterParamsChange();
        }

        /// <summary>
        /// Names are resolved in order: the two fixed names, then any non-empty text from the
        /// delegate, then the resource table, whose GetString returns null for an unknown name.
        /// </summary>
        public override string OnGetText(string Name)
        {
            if (Name == "REX_ModuleDescription")
            {
                if (ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.InterfaceTypeRobot)
                    return REX.DInventor2Robot.Resources.Strings.Texts.REX_ModuleDescription;
                else
                    return REX.DInventor2Robot.Resources.Strings.Texts.REX_ModuleDescriptionInv;
            }
            if (Name == "REX_VersionInfo")
            {
                return REX.DInventor2Robot.Resources.Strings.Texts.REX_VersionInfo;
            }
            if (ExtensionRef != null)
            {
                String TempS = ExtensionRef.OnGetText(Name);
                if (!string.IsNullOrEmpty(TempS))
                    return TempS;
            }
            return REX.DInventor2Robot.Resources.Strings.Texts.ResourceManager.GetString(Name);
        }

        public override object OnCommand(ref REXCommand CommandStruct)
        {
            object ret = null;

            if (ExtensionRef != null)
            {
                ret = ExtensionRef.OnCommand(ref CommandStruct);
            }

            // A null from the delegate, or no delegate at all, hands the command to the base
            // class; any other value is returned as is.
            if (ret == null)
                return base.OnCommand(ref CommandStruct);
            else
                return ret;
        }

        public override object OnEvent(ref REXEvent EventStruct)
        {
            object ret = null;

            if (ExtensionRef != null)
            {
                ret = ExtensionRef.OnEvent(ref EventStruct);
            }

            // Events follow the same rule as commands, where the delegate's non-null result wins.
            if (ret == null)
                return base.OnEvent(ref EventStruct);
            else
                return ret;
        }

        /// <summary>
        /// The base command handler always runs after the switch, whatever the command type.
        /// </summary>
        public override object Command(ref REXCommand CommandStruct)
        {
            switch (CommandStruct.Command)
            {
                case REXCommandType.REX_COMMAND_CHECK:
                case REXCommandType.REX_COMMAND_OK:
                    {
                        // FormRef must already exist here, because its radio buttons are read
                        // straight away.
                        i2r.setForm(ref FormRef);
                        i2r.setInterfaceType(ThisApplication.Context2.Product.Type);
                        i2r.setHandle(GetWindowForParent());
                        // radioButton1 selects LOAD_RTD in every host; otherwise a Robot host
                        // loads from Inventor and any other host saves to Robot.
                        if (ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.InterfaceTypeRobot) 
                            i2r.setExtMode(FormRef.radioButton1.Checked ? extMode.LOAD_RTD : extMode.LOAD_INV);
                        else
                            i2r.setExtMode(FormRef.radioButton1.Checked ? extMode.LOAD_RTD : extMode.SAVE_RSA);
                        i2r.setImpMode(FormRef.radioButton3.Checked ? impMode.MODE_BASIC : impMode.MODE_FULL);
                        bool executed = i2r.execute();
                        // References are reset whether or not the run succeeded.
                        i2r.resetReferences();
                        if (executed)
                            FormRef.DialogResult = DialogResult.OK;
                        else
                            FormRef.DialogResult = DialogResult.None;
                        break;
                    }
                case REXCommandType.REX_COMMAND_CANCEL:
                    {
                        i2r.resetReferences();
                        break;
                    }
            }
            return base.Command(ref CommandStruct);
        }
        
        public override object Event(ref REXEvent EventStruct)
        {
            return base.Event(ref EventStruct);
        }

        protected bool isInventorMode()
        {
            // The process name is compared case-insensitively with the enum member's name without
            // its "InterfaceType" prefix. A host running under a different executable name is not detected.
            if (Process.GetCurrentProcess().ProcessName.ToLower() == REXInterfaceType.InterfaceTypeInventor.ToString().Replace("InterfaceType", "").ToLower())
                return true;
            else
                return false;
        }

        /// <summary>
        /// Runs the base creation first, then probes COM availability with i2r to decide which
        /// radio buttons stay usable; FormRef must exist by this point.
        /// </summary>
        public override bool Create()
        {
            bool ret = base.Create();
            i2r.resetReferences();
            bool IB1 = false;
            bool IB2 = false;
            if (ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.InterfaceTypeRobot)
            {
                bool bOK = i2r.robotCOMExist(ref IB1, true);
                // Robot must be reachable, pass the version check and report an acceptable RSA
                // version before any mode stays enabled.
                if (bOK) bOK = i2r.RobotVerOK(ref IB1, true) && i2r.RSAVersionOK;
                if (bOK)
                {
                    // An empty Robot project, or IB1 coming back false, allows only the basic
                    // mode.
                    if (i2r.RobotProjEmpty(true) || !IB1)
                    {
                        FormRef.radioButton3.Checked = true;
                        FormRef.radioButton4.Enabled = false;
                    }
                }
                else
                {
                    // With Robot unusable, both import modes and the Apply button are disabled,
                    // and the log is shown.
                    FormRef.radioButton3.Enabled = false;
                    FormRef.radioButton4.Enabled = false;
                    FormRef.ButtonApply.Enabled = false;
                    i2r.ShowLog();
                }
                // and the same testing for the Inventor
                if (i2r.IFACOMExist(true, out IB2))
                {
                    // A missing Inventor server or a false IB2 disables radioButton1 and selects
                    // radioButton2; the early returns give the same result as falling through.
                    if (IB2 == false)
                    {
                        FormRef.radioButton1.Enabled = false;
                        FormRef.radioButton2.Checked = true;
                        return ret;
                    }
                }
                else
                {
                    FormRef.radioButton1.Enabled = false;
                    FormRef.radioButton2.Checked = true;
                    return ret;
                }
            }
            else
            {
                // Outside Robot, a missing Robot server leaves only radioButton2, with both
                // import-mode buttons disabled.
                if (!i2r.robotCOMExist(ref IB1, true))
                {
                    FormRef.radioButton1.Enabled = false;
                    FormRef.radioButton2.Checked = true;
                    FormRef.radioButton3.Enabled = false;
                    FormRef.radioButton4.Enabled = false;
                }
                else if (i2r.RobotProjEmpty(true) || !IB1)
                {
                    FormRef.radioButton3.Checked = true;
                    FormRef.radioButton4.Enabled = false;
                }
                if (i2r.IFACOMExist(true, out IB2))
                {
                    if (IB2 == false)
                    {
                        FormRef.radioButton1.Enabled = false;
                        FormRef.radioButton2.Checked = true;
                    }
                }
            }
            return ret;
        }

        public override void Setup()
        {
            base.Setup();
        }

        /// <summary>
        /// Creates one control on first call and returns that same instance afterwards.
        /// </summary>
        public MainControl MainControl()
        {
            if (ControlRef == null)
            {
                ControlRef = new MainControl(this);
            }
            return ControlRef;
        }

        public override REXExtensionForm GetForm()
        {
            if (FormRef == null)
            {
                FormRef = new MainForm(this);
            }
            return FormRef;
        }

        public override REXExtensionControl GetControl()
        {
            return MainControl();
        }

        public Data Data
        {
            get
            {
                return DataRef;
            }
        }

        public Results Results
        {
            get
            {
                return ResultsRef;
            }
        }

        /// <summary>
        /// The API object, like the settings object, is created once on first request and then
        /// reused.
        /// </summary>
        public override object GetAPI()
        {
            if (ExtensionAPIRef == null)
            {
                ExtensionAPIRef = new ExtensionAPI(this);
            }
            return ExtensionAPIRef;
        }

        public override REXResults GetResults()
        {
            return ResultsRef;
        }

        public override REXData GetData()
        {
            return DataRef;
        }

        public override REXExtensionSettings GetSettings()
        {
            if (ExtensionSettingsRef == null)
            {
                ExtensionSettingsRef = new ExtensionSettings(this);
            }
            return ExtensionSettingsRef;
        }
    }
}
