/*
 * Connects a steel connection extension to the REX framework lifecycle. The framework callbacks
 * create the main form lazily, build a main control with four tabs bound to a shared RbcsAccessor,
 * push dialog and data state, and run generation through the accessor. Create chooses per run
 * context whether the accessor does the connection work directly or the normal REX creation runs.
 * Command sends interface, interactive and dialog commands to the accessor, and records the model
 * changes that gate OnCanRun.
 */
namespace SteelConnectionExtension
{
    using ExtensionErrors;
    using REX.Common;
    using REX.DASDSteelConnRotBCEP;
    using REX.DASDSteelConnRotBCEP.Resources;
    using REX.DASDSteelConnRotBCEP.Resources.Dialogs;
    using REX.DASDSteelConnRotBCEP.Resources.Strings;
    using System;
    using System.Drawing;

    internal sealed class SteelConnectionAddIn : REXExtension
    {
        /// <summary>
        /// Pending interactive command: 1 is MatchProp, 2 is Hide, 3 is DefNew and 0 is none. The
        /// query step of Command sets it and the call step consumes it.
        /// </summary>
        private int interactiveCommand;
        /// <summary>
        /// Set by Create or Delete commands; OnCanRun refuses to run until it is true.
        /// </summary>
        private bool modelChanged;
        private MainForm mainForm;
        private MainControl mainControl;
        private EndPlatesSubControl endPlatesControl;
        private RibsSubControl ribsControl;
        private BoltsSubControl boltsControl;
        private WeldsSubControl weldsControl;
        /// <summary>
        /// Created only in Create under the webUI product type, and shared by all four tab
        /// controls.
        /// </summary>
        private ASD.RbcsCommon.RbcsAccessor accessor;
        /// <summary>
        /// Created on the first GetSettings call and reused after that.
        /// </summary>
        private SteelConnSettings.XmlSettings settings;

        public SteelConnectionAddIn(REXApplication App) : base(App)
        {
        }
        static SteelConnectionAddIn()
        {
        }

        public override void OnCreate()
        {
            if (base.ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.Revit)
            {
                Revit.AutoSelectionRestore = true;
            }
            base.OnCreate();
        }

        /// <summary>
        /// Attaches the main control to mainForm, which only GetForm creates, so GetForm must have
        /// run before this.
        /// </summary>
        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();
            this.mainControl = new MainControl(this);
            this.mainForm.setMainControl(this.mainControl);
            this.endPlatesControl = new EndPlatesSubControl(this);
            this.endPlatesControl.SetControls(this.accessor);
            this.ribsControl = new RibsSubControl(this);
            this.ribsControl.SetControls(this.accessor);
            this.boltsControl = new BoltsSubControl(this);
            this.boltsControl.SetControls(this.accessor);
            this.weldsControl = new WeldsSubControl(this);
            this.weldsControl.SetControls(this.accessor);
            // Tabs are added in this order: end plates, ribs, bolts, welds.
            this.mainControl.AddTab(this.endPlatesControl, Texts.TabEndplatesText());
            this.mainControl.AddTab(this.ribsControl, Texts.TabRibText());
            this.mainControl.AddTab(this.boltsControl, Texts.TabBoltText());
            this.mainControl.AddTab(this.weldsControl, Texts.TabWeldsText());
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
            this.mainControl.SetDialog();
        }

        public override void OnSetData()
        {
            base.OnSetData();
            this.mainControl.SetData();
        }

        /// <summary>
        /// Runs only after a Create or Delete command has changed the model and the user then
        /// confirms the question dialog; &amp;&amp; skips the dialog when nothing changed.
        /// </summary>
        public override bool OnCanRun()
        {
            return (this.modelChanged && base.RunQuestion(Texts.MessageCaptionQuestionText(), Texts.MessageErrorQuestionText()));
        }

        public override void OnRun()
        {
            base.OnRun();
            this.accessor.Generate();
        }

        public override void OnShowResults()
        {
            base.OnShowResults();
        }

        public override bool OnCanClose(REXCanCloseType e)
        {
            return base.OnCanClose(e);
        }

        /// <summary>
        /// Terminates the accessor, if one was created, before the base close logic runs.
        /// </summary>
        public override void OnClose()
        {
            if (this.accessor != null)
            {
                this.accessor.Terminate();
            }
            base.OnClose();
        }

        public override void OnErrorSelected(Autodesk.REX.Framework.REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);
        }

        /// <summary>
        /// Returns the form caption whatever name is requested.
        /// </summary>
        public override string OnGetText(string Name)
        {
            return Texts.FormCaptionText();
        }

        /// <summary>
        /// Under webUI, the accessor is initialised with a rotated end plate connection and the run
        /// context chooses the operation. ASDMcopy, ASDUpdate and ASDGenerate call the matching
        /// accessor method and return its result. Any other context, or any other product type,
        /// falls back to the base creation.
        /// </summary>
        public override bool Create()
        {
            bool created;
            if (base.ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.webUI)
            {
                ASD.RbcsCommon.RbcsCommon.Init(base.GALRIVO.AutoCAD, base.GALRIVO.GalriVo);
                this.accessor = new ASD.RbcsCommon.RbcsAccessor(new RotatedEndPlateConnections.RotatedEndPlateConnection());
                if (base.ExtensionContext.Control.RunContext == "ASDMcopy")
                {
                    created = this.accessor.ConMCopy();
                }
                else if (base.ExtensionContext.Control.RunContext == "ASDUpdate")
                {
                    created = this.accessor.ConUpdate();
                }
                else if (base.ExtensionContext.Control.RunContext == "ASDGenerate")
                {
                    created = this.accessor.ConGenerate();
                }
                else
                {
                    created = base.Create();
                }
            }
            else
            {
                created = base.Create();
            }
            return created;
        }

        public override void Setup()
        {
        }

        /// <summary>
        /// Edit commands with a string object handle interactive commands in two steps. MatchProp,
        /// Hide or DefNew records the command number and rewrites the object to
        /// REX_InteractiveCommandQuery, which then goes on to the base Command. A later
        /// REX_InteractiveCommandCall runs the recorded accessor command and resets the number to
        /// zero.
        /// </summary>
        public override object Command(ref Autodesk.REX.Framework.REXCommand e)
        {
            if ((e.Command == Autodesk.REX.Framework.REXCommandType.Edit) && e.CommandObject.GetType().Equals(typeof(string)))
            {
                // Under webUI, UserInterface returns the accessor's Create or Modify result for
                // ASDCreate or ASDModify, and false for any other context. Other product types get
                // null.
                if (((string) e.CommandObject) == "UserInterface")
                {
                    if (base.ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.webUI)
                    {
                        if (base.ExtensionContext.Control.RunContext == "ASDCreate")
                        {
                            return this.accessor.Create();
                        }
                        else if (base.ExtensionContext.Control.RunContext == "ASDModify")
                        {
                            return this.accessor.Modify();
                        }
                        return false;
                    }
                    return null;
                }
                if (((string) e.CommandObject) == "MatchProp")
                {
                    this.interactiveCommand = 1;
                    e.CommandObject = "REX_InteractiveCommandQuery";
                }
                if (((string) e.CommandObject) == "Hide")
                {
                    this.interactiveCommand = 2;
                    e.CommandObject = "REX_InteractiveCommandQuery";
                }
                if (((string) e.CommandObject) == "DefNew")
                {
                    this.interactiveCommand = 3;
                    e.CommandObject = "REX_InteractiveCommandQuery";
                }
                if (((string) e.CommandObject) == "REX_InteractiveCommandCall")
                {
                    if (this.interactiveCommand == 1)
                    {
                        this.accessor.MatchPropCommand();
                    }
                    if (this.interactiveCommand == 2)
                    {
                        this.accessor.HideCommand();
                    }
                    if (this.interactiveCommand == 3)
                    {
                        this.accessor.DefNewCommand();
                    }
                    this.interactiveCommand = 0;
                    return true;
                }
            }
            // Read commands open the bolt or profile dialog through the accessor. They always
            // return true and never reach the base handler.
            if (e.Command == Autodesk.REX.Framework.REXCommandType.Read)
            {
                if (((string) e.CommandObject) == "BoltDialog")
                {
                    this.accessor.CallBoltDialog(0);
                }
                if (((string) e.CommandObject) == "ProfileDialog")
                {
                    this.accessor.CallProfileSection();
                }
                return true;
            }
            // Create and Delete commands still go on to the base handler after the model is
            // flagged as changed.
            if (e.Command == Autodesk.REX.Framework.REXCommandType.Create)
            {
                this.modelChanged = true;
            }
            if (e.Command == Autodesk.REX.Framework.REXCommandType.Delete)
            {
                this.modelChanged = true;
            }
            return base.Command(ref e);
        }

        public override object Event(ref Autodesk.REX.Framework.REXEvent e)
        {
            return base.Event(ref e);
        }

        /// <summary>
        /// Creates the form once and returns the same instance afterwards.
        /// </summary>
        public override REXExtensionForm GetForm()
        {
            if (ReferenceEquals(this.mainForm, null))
            {
                this.mainForm = new MainForm(this);
            }
            return this.mainForm;
        }

        public override Icon GetIcon()
        {
            return ASD.RbcsCommon.RbcsCommon.AsdIcon();
        }

        public REXData CreateData()
        {
            return new REXData(this);
        }

        public override REXResults GetResults()
        {
            return new REXResults(this);
        }

        /// <summary>
        /// Returns a new data object on every call, as CreateData does.
        /// </summary>
        public override REXData GetData()
        {
            return new REXData(this);
        }

        public override REXExtensionSettings GetSettings()
        {
            if (this.settings == null)
            {
                this.settings = new SteelConnSettings.XmlSettings(this);
            }
            return this.settings;
        }
    }
}
