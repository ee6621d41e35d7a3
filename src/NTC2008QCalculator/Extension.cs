/*
 * Builds the q calculator's layout, a masonry page L1 and a steel page L2 under one group, and
 * moves values between those pages and the shared Data object. The constructor creates the Data
 * and an empty results object. OnCreateDialogs creates the two page controls, and OnCreateLayout
 * hands them to the layout items. OnSetDialogs opens on L1. When the framework activates a page,
 * that page's SetDialog runs; when it deactivates one, that page's SetData runs, so the data holds
 * a page's choices once the user leaves it. The main form and control are created on first request
 * and reused.
 */
using System;
using System.Drawing;
using Autodesk.REX.Framework;
using REX.Common;
using REX.NTC2008QCalculator.Resources.Dialogs;
using REX.NTC2008QCalculator.Resources.Strings;

namespace REX.NTC2008QCalculator
{
    /// <summary>
    /// The q calculator: a masonry page (L1) and a steel page (L2). A page shows the data when it is
    /// opened (SetDialog) and gives its choices back to the data when the user leaves it (SetData);
    /// the pages' Save buttons store q in the model.
    /// </summary>
    class Extension : REXExtension
    {
        Data DataRef;
        REXResults ResultsRef;
        MainForm FormRef;
        MainControl ControlRef;

        SubControlMasonry subControlMasonry;
        SubControlSteel subControlSteel;

        public Extension(REXApplication App)
            : base(App)
        {
            DataRef = new Data(this);
            // the module has no results of its own: q is kept in the data and the model
            ResultsRef = new REXResults(this);
        }

        public Data Data
        {
            get { return DataRef; }
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            // OnCreateLayout passes these controls into the page items, so they must exist before
            // it runs; creating them later would register null controls.
            subControlMasonry = new SubControlMasonry(this);
            subControlSteel = new SubControlSteel(this);
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();
            System.SetCaption();

            Layout.ConstOptions = 12288;
            Layout.ConstOptions |= 16897;

            Image ICON_Masonry = Properties.Resources.ICON_Masonry;
            Image ICON_Steel = Properties.Resources.ICON_Steel;

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, Texts.LayoutGroupStructure, "", Texts.LayoutGroupStructure, 0, null, null, 0));
            // The names L1 and L2 are the keys that OnSetDialogs and OnActivateLayout match on;
            // renaming one means updating those too.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L1", Texts.LayoutGroupStructure, Texts.Masonry_Name, 2, subControlMasonry, null, ICON_Masonry));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L2", Texts.LayoutGroupStructure, Texts.Steel_Name, 2, subControlSteel, null, ICON_Steel));
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();

            Layout.SelectLayout("L1");
        }

        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);

            // Any other item, such as the group, gets only the base handling.
            if (LItem.Name == "L1")
            {
                if (Activate)
                    subControlMasonry.SetDialog();
                else
                    subControlMasonry.SetData();
            }
            else if (LItem.Name == "L2")
            {
                if (Activate)
                    subControlSteel.SetDialog();
                else
                    subControlSteel.SetData();
            }
        }

        public override string OnGetText(string Name)
        {
            // ResourceManager.GetString returns null for a name that is not in the resources.
            return Texts.ResourceManager.GetString(Name);
        }

        public override REXExtensionForm GetForm()
        {
            // Created on the first call and reused, so every call returns the same form.
            if (FormRef == null)
            {
                FormRef = new MainForm(this);
            }
            return FormRef;
        }

        public override REXExtensionControl GetControl()
        {
            if (ControlRef == null)
            {
                ControlRef = new MainControl(this);
            }
            return ControlRef;
        }

        public override REXData GetData()
        {
            return DataRef;
        }

        public override REXResults GetResults()
        {
            return ResultsRef;
        }
    }
}
