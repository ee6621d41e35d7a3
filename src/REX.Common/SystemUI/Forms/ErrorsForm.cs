/*
 * Shows the errors list of a REXErrorsEngine in a WinForms list view. The form creates the engine
 * with itself as its dialog and forwards each list call to it. The engine calls back into the form
 * to create, add and clear rows and groups, and to ask which level buttons are checked. A filter
 * click, Clear(Source) or RemoveError makes the engine rebuild every row. Picking a row turns its
 * wrapper's tag back into event arguments. The image list is shared: its first four images are the
 * levels, and images given with an error are appended after them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;

namespace REX.UI.Forms
{
    /// <summary>
    /// The WinForms errors window: the list of errors, warnings and messages with a filter button
    /// for each level that has rows, the information text above the list, and saving the list as
    /// text. Closing only hides the window, so its list stays for the next Show.
    /// </summary>
    public class ErrorsForm : SystemForm, IREXErrorsDialog
    {
        private ToolStrip toolStrip;
        private ToolStripButton buttonErrors;
        private ToolStripButton buttonWarnings;
        private ToolStripButton buttonMessages;
        private ToolStripButton buttonSaveAs;
        private Label labelInformation;
        private ListView listView;
        private ColumnHeader columnText;
        private Panel panelButtons;
        private Button buttonClose;
        private ImageList imageList;
        private REXErrorsEngine engine;

        public event ErrorsEventHandler ErrorsEventHandler;

        public ErrorsForm()
        {
            // The controls must exist before the engine is made. They must also exist before Clear
            // below, which sets the filter buttons and has the engine empty the list view.
            InitializeComponent();

            // The image order gives the level images their indexes: info, warning, error, critical.
            imageList.Images.Add(SystemIcons.Information.ToBitmap());
            imageList.Images.Add(SystemIcons.Warning.ToBitmap());
            imageList.Images.Add(SystemIcons.Error.ToBitmap());
            imageList.Images.Add(SystemIcons.Hand.ToBitmap());
            // The filter buttons take the first three level images; Critical has no button of its
            // own and is filtered with Errors.
            buttonMessages.Image = imageList.Images[0];
            buttonWarnings.Image = imageList.Images[1];
            buttonErrors.Image = imageList.Images[2];

            buttonErrors.Text = UIResources.GetText("REXErrors");
            buttonWarnings.Text = UIResources.GetText("REXWarnings");
            buttonMessages.Text = UIResources.GetText("REXMessages");
            buttonSaveAs.Text = UIResources.GetText("REXSaveAs");
            buttonClose.Text = UIResources.GetText("REXClose");
            Text = UIResources.GetText("REXMessagesList");

            // The engine must exist before Clear is called; the empty Information hides the label.
            engine = new REXErrorsEngine(this);
            Information = "";
            Clear();
        }

        #region IREXErrorsDialog Members

        /// <summary>
        /// The level is the image: Info 0, Warning 1, Error 2, Critical 3.
        /// </summary>
        public void AddError(string Source, string Name, string Description, object Tag, REXErrorLevel Level)
        {
            // The level's value less one gives its image index. The engine's saved-list names put
            // Info at 1, so Info gives 0, Warning 1, Error 2 and Critical 3.
            engine.AddError(Source, Name, Description, Tag, (int)Level - 1);
        }

        /// <summary>
        /// An image of the error's own is added to the images; without one the row is a warning.
        /// </summary>
        public void AddError(string Source, string Name, string Description, object Tag, object ErrorImage)
        {
            // Example: with only the four level images in the list, the first image given here
            // gets index 4. The engine's GetErrorLevel counts that as a warning, so such rows
            // follow the Warnings button. Anything other than an Image keeps index 1.
            int ImageIndex = 1;
            if (ErrorImage is Image)
            {
                imageList.Images.Add((Image)ErrorImage);
                ImageIndex = imageList.Images.Count - 1;
            }
            engine.AddError(Source, Name, Description, Tag, ImageIndex);
        }

        /// <summary>
        /// Empties the list and shows every level again; the filter buttons reappear as rows of
        /// their level are added.
        /// </summary>
        public void Clear()
        {
            // Checking all three buttons first makes the engine's IsShown accept every level for
            // the errors added next. The hidden buttons are shown again by AddListViewItem.
            buttonErrors.Checked = true;
            buttonWarnings.Checked = true;
            buttonMessages.Checked = true;
            buttonErrors.Visible = false;
            buttonWarnings.Visible = false;
            buttonMessages.Visible = false;
            engine.Clear();
        }

        /// <summary>
        /// The engine drops that source's errors and rebuilds the rows. The filter buttons keep
        /// their visibility, as only Clear() and AddListViewItem change it.
        /// </summary>
        public void Clear(string Source)
        {
            engine.Clear(Source);
        }

        public void RemoveError(string Name)
        {
            engine.RemoveError(Name);
        }

        public bool IsError(string Source)
        {
            return engine.IsError(Source);
        }

        public int Count()
        {
            return engine.Count();
        }

        public int CountErrors()
        {
            return engine.CountErrors();
        }

        public REXErrorLevel GetItemLevel(int index)
        {
            return engine.GetItemLevel(index);
        }

        public string GetItemText(int index)
        {
            return engine.GetItemText(index);
        }

        public string GetDescription(string Name)
        {
            return engine.GetDescription(Name);
        }

        public object GetTag(string Name)
        {
            return engine.GetTag(Name);
        }

        /// <summary>
        /// The text above the list; hidden when empty.
        /// </summary>
        public string Information
        {
            get { return labelInformation.Text; }
            set
            {
                // A null text is stored as empty, so the getter gives "" for it and the label
                // hides.
                labelInformation.Text = value ?? "";
                labelInformation.Visible = labelInformation.Text != "";
            }
        }

        public int GetImageCount()
        {
            return imageList.Images.Count;
        }

        /// <summary>
        /// AddListViewItem and the row's Group setter cast visible elements back to WinForms types.
        /// So the rows and groups given to this form must come from these two methods.
        /// </summary>
        public IREXErrorsListViewItem CreateNewListViewItem()
        {
            return new REXListViewItemForms();
        }

        public IREXErrorsListViewGroup CreateNewListViewGroup()
        {
            return new REXListViewGroupForms();
        }

        /// <summary>
        /// A row makes the filter button of its level visible; Error and Critical share one.
        /// </summary>
        public void AddListViewItem(IREXErrorsListViewItem item)
        {
            // Image indexes above 3 map to Warning, so a row with its own image shows the Warnings
            // button.
            switch (engine.GetErrorLevel(item.ImageIndex))
            {
                case REXErrorLevel.Info:
                    buttonMessages.Visible = true;
                    break;
                case REXErrorLevel.Warning:
                    buttonWarnings.Visible = true;
                    break;
                default:
                    buttonErrors.Visible = true;
                    break;
            }
            listView.Items.Add((ListViewItem)item.VisibleElement);
        }

        public void AddListViewGroup(IREXErrorsListViewGroup group)
        {
            listView.Groups.Add((ListViewGroup)group.VisibleElement);
        }

        public void ClearItems()
        {
            listView.Items.Clear();
        }

        public void ClearGroups()
        {
            listView.Groups.Clear();
        }

        public void SetVisibilityOfGroups(bool visible)
        {
            // The engine sets this after each add or rebuild: true only when the errors come from
            // more than one source.
            listView.ShowGroups = visible;
        }

        public bool AreErrorsShown()
        {
            return buttonErrors.Checked;
        }

        public bool AreWarningShown()
        {
            return buttonWarnings.Checked;
        }

        public bool AreInfoShown()
        {
            return buttonMessages.Checked;
        }

        #endregion

        private void buttonFilter_Click(object sender, EventArgs e)
        {
            // CheckOnClick toggles Checked before Click is raised, so the rebuild sees the new
            // filter state. All three filter buttons share this handler.
            engine.Filter();
        }

        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog Dialog = new SaveFileDialog())
            {
                // The engine writes only the rows the filter shows. StreamWriter replaces an
                // existing file, which OverwritePrompt lets the user confirm first.
                Dialog.Filter = UIResources.GetText("REXErrorFileFilter");
                Dialog.DefaultExt = "txt";
                Dialog.OverwritePrompt = true;
                if (Dialog.ShowDialog(this) == DialogResult.OK)
                {
                    engine.SaveToFile(Dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Only the first row picked is reported.
        /// </summary>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected. The event also fires when the
            // selection is cleared, which the count check skips; nothing is built when no handler
            // is attached.
            if (listView.SelectedItems.Count > 0 && ErrorsEventHandler != null)
            {
                // The ListViewItem's Tag is the wrapper set in its constructor. The engine returns
                // null arguments when the wrapper's Tag is not one of its entries.
                REXListViewItemForms Item = listView.SelectedItems[0].Tag as REXListViewItemForms;
                if (Item != null)
                {
                    REXErrorsEventArgs Args = engine.GetNewEventArgs(Item);
                    if (Args != null)
                        ErrorsEventHandler(this, Args);
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Close raises OnFormClosing with UserClosing, so a modeless window is only hidden.
            // Escape also reaches here, as this button is the CancelButton.
            Close();
        }

        /// <summary>
        /// A window shown modeless is hidden instead of closed (and so disposed); a modal one ends
        /// its dialog and stays, as modal windows do.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!Modal && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        private void listView_Resize(object sender, EventArgs e)
        {
            // Keeps the one text column as wide as the list less 4, never under 50: a list 300
            // wide gives 296, and one 40 wide gives 50.
            columnText.Width = Math.Max(listView.ClientSize.Width - 4, 50);
        }

        /// <summary>
        /// The three filter buttons toggle on click and share one handler, and Save As sits at the
        /// right of the tool strip. The image list serves as the rows' small images, so a row's
        /// ImageIndex points into it.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            buttonErrors = new ToolStripButton();
            buttonWarnings = new ToolStripButton();
            buttonMessages = new ToolStripButton();
            buttonSaveAs = new ToolStripButton();
            labelInformation = new Label();
            listView = new ListView();
            columnText = new ColumnHeader();
            panelButtons = new Panel();
            buttonClose = new Button();
            imageList = new ImageList();
            SuspendLayout();

            buttonErrors.CheckOnClick = true;
            buttonErrors.Click += new EventHandler(buttonFilter_Click);
            buttonWarnings.CheckOnClick = true;
            buttonWarnings.Click += new EventHandler(buttonFilter_Click);
            buttonMessages.CheckOnClick = true;
            buttonMessages.Click += new EventHandler(buttonFilter_Click);
            buttonSaveAs.Alignment = ToolStripItemAlignment.Right;
            buttonSaveAs.Click += new EventHandler(buttonSaveAs_Click);
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.AddRange(new ToolStripItem[] { buttonErrors, buttonWarnings, buttonMessages, buttonSaveAs });

            labelInformation.Dock = DockStyle.Top;
            labelInformation.Padding = new Padding(6);
            labelInformation.AutoSize = false;
            labelInformation.Height = 40;

            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.ImageSize = new Size(16, 16);

            listView.Dock = DockStyle.Fill;
            listView.Columns.Add(columnText);
            listView.FullRowSelect = true;
            listView.HeaderStyle = ColumnHeaderStyle.None;
            listView.HideSelection = false;
            listView.MultiSelect = false;
            listView.ShowItemToolTips = true;
            listView.SmallImageList = imageList;
            listView.View = View.Details;
            listView.SelectedIndexChanged += new EventHandler(listView_SelectedIndexChanged);
            listView.Resize += new EventHandler(listView_Resize);

            buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonClose.Location = new Point(372, 8);
            buttonClose.Size = new Size(100, 25);
            buttonClose.Click += new EventHandler(buttonClose_Click);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Size = new Size(480, 40);
            panelButtons.Controls.Add(buttonClose);

            // Docking runs from the last control added to the first: the buttons at the bottom,
            // the tool strip and the information at the top, the list in the rest.
            ClientSize = new Size(480, 355);
            Controls.Add(listView);
            Controls.Add(labelInformation);
            Controls.Add(toolStrip);
            Controls.Add(panelButtons);
            CancelButton = buttonClose;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// A row of the WinForms errors window: a ListViewItem that points back to this row.
    /// </summary>
    internal class REXListViewItemForms : IREXErrorsListViewItem
    {
        private readonly ListViewItem item = new ListViewItem();
        private IREXErrorsListViewGroup group;

        public REXListViewItemForms()
        {
            // The ListViewItem points back to its wrapper, so the form's selection handler can
            // reach the row's Tag, which holds the engine's entry.
            item.Tag = this;
        }

        public object VisibleElement
        {
            get { return item; }
        }

        public IREXErrorsListViewGroup Group
        {
            get { return group; }
            set
            {
                group = value;
                // Setting null takes the row out of any group. Any other group must come from the
                // form's CreateNewListViewGroup, because its visible element is cast to a
                // ListViewGroup.
                item.Group = value != null ? (ListViewGroup)value.VisibleElement : null;
            }
        }

        public int ImageIndex
        {
            get { return item.ImageIndex; }
            set { item.ImageIndex = value; }
        }

        public string Name
        {
            get { return item.Name; }
            set { item.Name = value; }
        }

        /// <summary>
        /// The row's own tag (the error); the ListViewItem's Tag points to this row.
        /// </summary>
        public object Tag { get; set; }

        public string Text
        {
            get { return item.Text; }
            set { item.Text = value; }
        }

        public string ToolTipText
        {
            get { return item.ToolTipText; }
            set { item.ToolTipText = value; }
        }
    }

    /// <summary>
    /// A group of rows of the WinForms errors window; unlike a row, it keeps its Tag on the
    /// ListViewGroup itself.
    /// </summary>
    internal class REXListViewGroupForms : IREXErrorsListViewGroup
    {
        private readonly ListViewGroup group = new ListViewGroup();

        public object VisibleElement
        {
            get { return group; }
        }

        public string Header
        {
            get { return group.Header; }
            set { group.Header = value; }
        }

        public string Name
        {
            get { return group.Name; }
            set { group.Name = value; }
        }

        public object Tag
        {
            get { return group.Tag; }
            set { group.Tag = value; }
        }
    }
}
