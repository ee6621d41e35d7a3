/*
 * A modal dialog that collects three choices: tapered or not, one of three fixed materials, and a
 * section type that depends on the material. Picking a material asks the manager for that
 * material's types and refills the type list with their display names. LoadDialog presets all
 * three choices and shows the dialog. After it closes, Tapered, Material and SectionType map the
 * combos' selected positions back to the enum lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REX.Common;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Main;
using REX.DRevitContentGenerator.Resources.Strings;

namespace REX.DRevitContentGenerator.Resources.Dialogs
{
    /// <summary>
    /// The parametric sections page's Add dialog: standard or tapered, the material and a section type the material
    /// offers (ParamSectionManager.GetSectionTypes). LoadDialog starts from the node the user stands on; on OK the
    /// choice is read from Tapered, Material and SectionType.
    /// </summary>
    class DialogParametricSections : Form
    {
        private readonly ParamSectionManager Manager;
        private readonly CheckBox CheckTapered = new CheckBox();
        private readonly ComboBox ComboMaterial = new ComboBox();
        private readonly ComboBox ComboType = new ComboBox();
        private readonly Button ButtonOK = new Button();
        private readonly Button ButtonCancel = new Button();
        /// <summary>
        /// The order here matches ComboMaterial's items one to one, so a selected index maps
        /// straight back to its enum value.
        /// </summary>
        private readonly List<EMaterial> Materials = new List<EMaterial>() { EMaterial.Steel, EMaterial.Concrete, EMaterial.Wood };
        /// <summary>
        /// Replaced on each material change and kept parallel to ComboType's items, so an index
        /// into either means the same type.
        /// </summary>
        private List<ESectionType> Types = new List<ESectionType>();

        public DialogParametricSections(REXExtension ext, ParamSectionManager manager)
        {
            Manager = manager;
            Text = Texts.General_ParamSections;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(300, 150);

            CheckTapered.Text = Texts.General_TaperedSections;
            CheckTapered.SetBounds(12, 12, 270, 22);
            Label LabelMaterial = new Label() { Text = Texts.General_Material };
            LabelMaterial.SetBounds(12, 44, 90, 20);
            ComboMaterial.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboMaterial.SetBounds(110, 40, 178, 22);
            Label LabelType = new Label() { Text = Texts.General_Type };
            LabelType.SetBounds(12, 76, 90, 20);
            ComboType.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboType.SetBounds(110, 72, 178, 22);
            ButtonOK.Text = "OK";
            ButtonOK.DialogResult = DialogResult.OK;
            ButtonOK.SetBounds(126, 112, 75, 26);
            ButtonCancel.Text = "Cancel";
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.SetBounds(213, 112, 75, 26);
            AcceptButton = ButtonOK;
            CancelButton = ButtonCancel;
            Controls.AddRange(new Control[] { CheckTapered, LabelMaterial, ComboMaterial, LabelType, ComboType, ButtonOK, ButtonCancel });

            foreach (EMaterial Mat in Materials)
                ComboMaterial.Items.Add(GeneralFunctions.GetMaterial(Mat));
            // The handler is attached only after the items are added, so the type list stays empty
            // until a material is selected.
            ComboMaterial.SelectedIndexChanged += new EventHandler(ComboMaterial_SelectedIndexChanged);
        }

        public bool Tapered { get { return CheckTapered.Checked; } }

        /// <summary>
        /// Needs a selected material; with SelectedIndex -1 the list indexer throws.
        /// </summary>
        public EMaterial Material { get { return Materials[ComboMaterial.SelectedIndex]; } }

        /// <summary>
        /// Needs a selected type; a material with no types leaves ComboType empty and its index at
        /// -1.
        /// </summary>
        public ESectionType SectionType { get { return Types[ComboType.SelectedIndex]; } }

        /// <summary>
        /// The section types of the chosen material, by their names (none chosen: LoadDialog clears the choice first).
        /// </summary>
        private void ComboMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // LoadDialog's reset to -1 fires this handler with nothing selected, and this guard
            // makes that call do nothing.
            if (ComboMaterial.SelectedIndex < 0)
                return;
            Types = Manager.GetSectionTypes(Material);
            ComboType.Items.Clear();
            foreach (ESectionType Type in Types)
                ComboType.Items.Add(Manager.SectionNames.ContainsKey(Type) ? Manager.SectionNames[Type] : Type.ToString());
            if (ComboType.Items.Count > 0)
                ComboType.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the dialog with the given choice (an unknown material: the first one; a type the material doesn't
        /// offer: its first type).
        /// </summary>
        public DialogResult LoadDialog(bool tapered, EMaterial material, ESectionType type)
        {
            CheckTapered.Checked = tapered;
            int Index = Materials.IndexOf(material);
            // Clearing first makes the next assignment always fire SelectedIndexChanged. Without
            // it, presetting Steel while Steel is already selected would leave Types unreloaded.
            ComboMaterial.SelectedIndex = -1;
            ComboMaterial.SelectedIndex = Index < 0 ? 0 : Index;
            // Types now holds the list the handler just loaded; if the type is absent, the
            // handler's choice of the first type stays.
            int TypeIndex = Types.IndexOf(type);
            if (TypeIndex >= 0)
                ComboType.SelectedIndex = TypeIndex;
            return ShowDialog();
        }
    }
}
