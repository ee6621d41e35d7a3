/*
 * Runs the end-plate joint editor inside the REX framework. The On... overrides do the framework's
 * base work and hand each step to the factory that InitFactory picks for the run context.
 * OnCreateDialogs builds the ten pages, and OnCreateLayout turns them into layout items with only
 * the geometry page shown. SetDialogs fills the pages from the data and picks the code page, and
 * OnSetData copies the pages back into the data before the factory's step. The form and the
 * control are made on first request and kept in fields.
 */
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.API.Steel;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.DSteelConnB2CEP.Resources.Dialogs;
using REX.DSteelConnB2CEP.Resources.Strings;

namespace REX.DSteelConnB2CEP
{
    /// <summary>
    /// The beam-to-column end-plate joint editor: ten pages (geometry, brackets, plates, bolts, stiffeners,
    /// stiffener details, welds and the code parameters of PN-90, CM66 and Eurocode 3) over one Data, read from and
    /// written to the host's joint by the factory of the context (RobotB2CEPFactory in the analysis host,
    /// RevitB2CEPFactory in the BIM host). The pages are keyed by their layout names L1 to L10.
    /// </summary>
    internal sealed class Extension : ConnectionExtension<Data, Extension>
    {
        /// <summary>
        /// Stays null until GetForm first runs, then the same form is returned;
        /// SetCodeDependentLayout checks it before setting the title.
        /// </summary>
        private MainForm m_FormRef;
        /// <summary>
        /// Made on the first MainControl call and reused by GetControl after that.
        /// </summary>
        private MainControl m_ControlRef;
        /// <summary>
        /// Built once in the constructor; GetResults always returns this same instance.
        /// </summary>
        private REXResults m_ResultsRef;

        /// <summary>
        /// Each page field is null until OnCreateDialogs, so the properties below also return null
        /// before then.
        /// </summary>
        private UserControlGeom m_ControlGeom;
        private UserControlBrackets m_ControlBrackets;
        private UserControlPlates m_ControlPlates;
        private UserControlBolts m_ControlBolts;
        private UserControlStiffeners m_ControlStiffeners;
        private UserControlStiffenerDetails m_ControlStiffenerDetails;
        private UserControlWelds m_ControlWelds;
        private UserControlCodeParamsPN90 m_ControlPN90;
        private UserControlCodeParamsCM66 m_ControlCM66;
        private UserControlCodeParamsEC32 m_ControlEC32;

        public Extension(REXApplication App)
            : base(App)
        {
            m_ResultsRef = new REXResults(this);
        }

        public UserControlGeom ControlGeom => m_ControlGeom;
        public UserControlBrackets ControlBrackets => m_ControlBrackets;
        public UserControlPlates ControlPlates => m_ControlPlates;
        public UserControlBolts ControlBolts => m_ControlBolts;
        public UserControlStiffeners ControlStiffeners => m_ControlStiffeners;
        public UserControlStiffenerDetails ControlStiffenerDetails => m_ControlStiffenerDetails;
        public UserControlWelds ControlWelds => m_ControlWelds;
        public UserControlCodeParamsPN90 ControlPN90 => m_ControlPN90;
        public UserControlCodeParamsCM66 ControlCM66 => m_ControlCM66;
        public UserControlCodeParamsEC32 ControlEC32 => m_ControlEC32;

        /// <summary>The pages in layout order (L1 ... L10).</summary>
        private UserControlBaseClass[] Pages
        {
            get
            {
                // A new array is built on each read, so it shows the fields as they are now;
                // before OnCreateDialogs every element is null.
                return new UserControlBaseClass[] { m_ControlGeom, m_ControlBrackets, m_ControlPlates, m_ControlBolts, m_ControlStiffeners,
                    m_ControlStiffenerDetails, m_ControlWelds, m_ControlPN90, m_ControlCM66, m_ControlEC32 };
            }
        }

        public override bool OnClear(out bool Implemented)
        {
            // The factory is asked first. When it reports the clear as implemented, the method
            // returns true with the factory's flag, and the base clearing is skipped.
            CurrentFactory.OnClear(out Implemented);
            if (Implemented)
                return true;

            return base.OnClear(out Implemented);
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // The base creation runs before the factory's own creation step.
            CurrentFactory.OnCreate();
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            // The pages call each other (the geometry page refreshes the pictures of the others), so all exist
            // before any of them is laid out.
            m_ControlWelds = new UserControlWelds(this);
            m_ControlStiffeners = new UserControlStiffeners(this);
            m_ControlPlates = new UserControlPlates(this);
            m_ControlBrackets = new UserControlBrackets(this);
            m_ControlBolts = new UserControlBolts(this);
            m_ControlStiffenerDetails = new UserControlStiffenerDetails(this);
            m_ControlPN90 = new UserControlCodeParamsPN90(this);
            m_ControlCM66 = new UserControlCodeParamsCM66(this);
            m_ControlEC32 = new UserControlCodeParamsEC32(this);
            m_ControlGeom = new UserControlGeom(this);
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            // Each page lays out its controls and starts hidden, so after the loop the geometry
            // page is the only visible one.
            foreach (UserControlBaseClass page in Pages)
            {
                page.SetLayout();
                page.Visible = false;
            }
            m_ControlGeom.Visible = true;

            // The tree, multiline and examples options replace any earlier value, and the
            // preferences and languages commands are then added with OR.
            Layout.ConstOptions = (long)REXLayoutConst.RX_Tree + (long)REXLayoutConst.RX_Multiline + (long)REXLayoutConst.RX_Examples;
            Layout.ConstOptions |= (long)REXCommandLayoutConst.RX_Preferences;
            Layout.ConstOptions |= (long)REXCommandLayoutConst.RX_Languages;

            // The factory's layout step runs after the options are set and before the pages are
            // added as items.
            CurrentFactory.OnCreateLayout();

            // This array runs parallel to Pages. The three code pages share one caption, so only
            // their item names L8, L9 and L10 tell them apart.
            string[] texts = { Texts.Layout_Geometry, Texts.Layout_Brackets, Texts.Layout_Plates, Texts.Layout_Bolts, Texts.Layout_Stiffeners,
                Texts.Layout_StiffenerDetails, Texts.Layout_Welds, Texts.Layout_CodeParams, Texts.Layout_CodeParams, Texts.Layout_CodeParams };
            UserControlBaseClass[] pages = Pages;
            for (int i = 0; i < pages.Length; i++)
            {
                // For i = 0 the item is named "L1", has the geometry caption and index 0; for i =
                // 9 it is "L10", the Eurocode 3 page.
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LAYOUT_CONTROL, "L" + (i + 1), "", texts[i], 2, pages[i], null, i));
            }
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();

            // The pages are filled and the code page chosen before L1 is selected and before the
            // factory's own dialog step.
            SetDialogs();
            Layout.SelectLayout("L1");

            CurrentFactory.OnSetDialogs();
        }

        /// <summary>Fills every page from the data and shows the code page of the joint's code.</summary>
        public void SetDialogs()
        {
            foreach (UserControlBaseClass page in Pages)
            {
                page.SetDialog();
            }

            SetCodeDependentLayout();
        }

        /// <summary>
        /// Of the code pages only the one of the joint's code is shown: PN-90 (L8 is the check of the bolts'
        /// omega coefficients, shown by the geometry page for a bolted joint), CM66 (L9) and Eurocode 3 (L10).
        /// </summary>
        private void SetCodeDependentLayout()
        {
            JointCodeNumber code = CodeNumber;
            bool pn90 = code == JointCodeNumber.cod_PN90 || code == JointCodeNumber.cod_PN90_FRICTION || code == JointCodeNumber.cod_PN90_QUARTER;
            bool cm66 = code == JointCodeNumber.CM66 || code == JointCodeNumber.cod_PP_CM66;
            // Eurocode 3 covers EURO and every enum value from EURO2004 to EURO2004_SWE inclusive,
            // so any code whose value lies in that range shows L10.
            bool ec3 = code == JointCodeNumber.EURO || (code >= JointCodeNumber.EURO2004 && code <= JointCodeNumber.EURO2004_SWE);
            // With cod_PN90_FRICTION on a welded joint, where isBolted is false, L8 stays hidden
            // even though the code is PN-90.
            Layout.GetItem("L8").Visible = pn90 && ThisData.Global.isBolted;
            Layout.GetItem("L9").Visible = cm66;
            Layout.GetItem("L10").Visible = ec3;
            Layout.Setup();

            if (m_FormRef != null)
            {
                // The title gets " - " and the code name only when the code name is not empty;
                // with an empty name it is just the module description.
                m_FormRef.Text = Texts.REX_ModuleDescription + (ThisData.CodeName.Length > 0 ? " - " + ThisData.CodeName : "");
            }
        }

        public override void OnSetData()
        {
            base.OnSetData();

            // In an optimization run the pages are not read back and the factory's OnSetData is
            // not called; only the base step above runs.
            if (ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.OPTIMIZATION)
                return;

            foreach (UserControlBaseClass page in Pages)
            {
                // Every page writes its values into the data before the factory's step, so the
                // factory sees the edited values.
                page.SetData();
            }

            CurrentFactory.OnSetData();
        }

        public override void OnRun()
        {
            base.OnRun();
            CurrentFactory.OnRun();
        }

        public override bool OnCanClose(REXCanCloseType Type)
        {
            // A close by the user or by the system is always allowed; other close types are left
            // to the base.
            if (REXCanCloseType.REX_USER_CLOSES_DIALOG == Type || REXCanCloseType.REX_SYSTEM_CLOSES_DIALOGS == Type)
                return true;

            return base.OnCanClose(Type);
        }

        public override string OnGetText(string Name)
        {
            // The module description is returned directly. Any other name is looked up in the
            // string resources, and ResourceManager.GetString gives null for an unknown name.
            if (Name == "REX_ModuleDescription")
                return Texts.REX_ModuleDescription;

            return Texts.ResourceManager.GetString(Name);
        }

        public override object OnCommand(ref REXCommand CommandStruct)
        {
            // A null result from the factory means it did not handle the command. Only then is the
            // APIInterface module-info query answered with this extension itself, and anything
            // else goes to the base.
            object Result = CurrentFactory.OnCommand(ref CommandStruct);

            if (Result == null)
            {
                if (CommandStruct.Command == REXCommandType.COMMAND_MODULE_INFO && CommandStruct.CommandObject is string
                    && (string)CommandStruct.CommandObject == "APIInterface")
                {
                    return this;
                }

                Result = base.OnCommand(ref CommandStruct);
            }

            return Result;
        }

        public MainControl MainControl()
        {
            if (m_ControlRef == null)
            {
                m_ControlRef = new MainControl(this);
            }

            return m_ControlRef;
        }

        public override REXExtensionForm GetForm()
        {
            if (m_FormRef == null)
            {
                m_FormRef = new MainForm(this);
            }

            return m_FormRef;
        }

        public override REXExtensionControl GetControl()
        {
            return MainControl();
        }

        public override void OnPreferencesChanged()
        {
            // The whole base preference update runs between the DFM before and after calls.
            DFM.BeforeParamsChange();
            base.OnPreferencesChanged();
            DFM.AfterParamsChange();
        }

        public override void OnRegionalSettingsChanged()
        {
            // Regional settings are passed only to the factory; the base handler is not called.
            CurrentFactory.OnRegionalSettingsChanged();
        }

        public override REXResults GetResults()
        {
            return m_ResultsRef;
        }

        public override bool OnDataLoad()
        {
            // The current data is kept in ThisDataBufor before a fresh default Data replaces it,
            // so the base load fills the default object.
            ThisDataBufor = ThisData;

            ThisData = new Data(this);
            ThisData.SetDefaults();

            return base.OnDataLoad();
        }

        public override bool OnDataSave()
        {
            // Saving first copies the pages into the data, which is skipped in optimization runs,
            // so what is stored matches the dialogs.
            OnSetData();

            return base.OnDataSave();
        }

        /// <summary>The analysis host's joints and the BIM host's elements have their factories; other contexts none.</summary>
        public override REXConnectionBaseFactory<Data, Extension> InitFactory(ESteelConnectionContext context)
        {
            switch (context)
            {
                case ESteelConnectionContext.REX_FROM_ROBOT:
                    return new RobotB2CEPFactory(this);
                case ESteelConnectionContext.REX_FROM_REVIT:
                    return new RevitB2CEPFactory(this);
                default:
                    return null;
            }
        }

        public override Data CreateEmptyData()
        {
            // A new Data is bound to this extension, without the SetDefaults call that OnDataLoad
            // makes.
            return new Data(this);
        }
    }
}
