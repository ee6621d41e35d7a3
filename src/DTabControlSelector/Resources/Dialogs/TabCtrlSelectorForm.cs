/*
 * Shows a list of items docked against a host dialog's right edge and reports the chosen index to
 * a callbacks object, with a narrow strip it can collapse to. Three System.Timers timers run on
 * the UI thread: timerMousePosChecking polls the cursor through CheckMousePos, which in autohide
 * mode starts or stops timerAutoHide, whose expiry collapses the panel; timerFormHighlightOff puts
 * back the chosen opacity after the pointer leaves. The enter handlers of the list, panelRestored
 * and both tool strips call NotifyInsideTCS, which raises opacity and re-expands, and their leave
 * handlers call NotifyOutsideTCS. ApplySettings and SaveSettings read and write the shown state
 * and opacity percent in the current user's registry. Setting SelectorShown always ends in
 * SetIdealSize, and a left-button drag on the form surface moves it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Common.DTabControlSelector.Resources.Dialogs
{
    /// <summary>
    /// Borderless panel kept out of the taskbar. SelectorShown switches between panelRestored (the
    /// tab list) and panelMinimalized (a narrow strip), and the form is sized to sit against the
    /// host dialog's right edge.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class TabCtrlSelectorForm : System.Windows.Forms.Form
    {
        #region Win32 API and Constants

        /// <summary>
        /// Left indent of item text in listBox1_DrawItem, and added on both sides of the widest
        /// text in GetMaxItemWidth.
        /// </summary>
        const int horzMargin = 10;

        /// <summary>
        /// Compared with == against opacityFromSettings, so these must stay exactly equal to n/100
        /// for the stored percent n (100, 75, 50, 25).
        /// </summary>
        const double transparencyNoneFactor = 1;
        const double transparencyLowFactor = 0.75;
        const double transparencyMediumFactor = 0.50;
        const double transparencyHighFactor = 0.25;

        /// <summary>
        /// Floor for the list's content width in SetIdealSize, for example when the list is empty
        /// or its text is short.
        /// </summary>
        const int minListBoxWidth = 60;
        /// <summary>
        /// Used twice in SetIdealSize: as the floor for the list's total height and as the floor
        /// for each item's height.
        /// </summary>
        const int minListBoxHeight = 10;
        /// <summary>
        /// Item height at a DPI factor of 1. Load and SetIdealSize multiply it by the vertical DPI
        /// factor, so a factor of 1.5 gives 42.
        /// </summary>
        const int startListBoxItemHeight = 28;

        /// <summary>
        /// Per-user key holding the SelectorShown, Opacity and Version values written by
        /// SaveSettings and read by ApplySettings.
        /// </summary>
        private const string registryKeyInCurrentUser = @"Software\Autodesk\Structural\RSAComponents\40.0\DTabControlSelector";

        /// <summary>
        /// Returns the handle of the window at a screen point. System.Drawing.Point holds two ints,
        /// so it is passed by value in the layout of a Win32 POINT.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern IntPtr WindowFromPoint(Point poi);

        /// <summary>
        /// Returns the parent (or owner) handle, or zero at the top of the chain.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        #endregion

        #region IsPointOverTcs

        /// <summary>
        /// Uses the live cursor position rather than event arguments, so it can be called from a
        /// timer tick when no mouse event is under way.
        /// </summary>
        private bool IsPointOverTcs()
        {
            IntPtr foundParentHandle = WindowFromPoint(new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y));

            // Walks up from the window under the cursor. GetParent returns zero past the top,
            // ending the walk. The result is true only when this form or one of its child windows
            // is under the pointer.
            while (foundParentHandle != IntPtr.Zero && foundParentHandle != hHandle)
            {
                foundParentHandle = GetParent(foundParentHandle);
            }
            return foundParentHandle == hHandle;
        }

        #endregion

        #region CheckMousePos

        /// <summary>
        /// Runs on each timerMousePosChecking tick. While in autohide mode, an inside tick stops
        /// timerAutoHide and an outside tick starts it, so the panel collapses only after the
        /// pointer has stayed outside both the host dialog and this form for a full 500 ms.
        /// </summary>
        private void CheckMousePos()
        {
            if (IsAutohideMode())
            {
                // True when the host reports the cursor over its own dialog.
                bool b = false;
                try
                {
                    // If the host call throws AccessViolationException, b stays false and only
                    // IsPointOverTcs decides.
                    b = callbacks.IsPointOverDialog(
                                    System.Windows.Forms.Cursor.Position.X,
                                    System.Windows.Forms.Cursor.Position.Y);
                }
                catch (AccessViolationException) { }

                if (b || IsPointOverTcs())
                {
                    NotifyInside();
                }
                else
                {
                    NotifyOutside();
                }
            }

            // Collapsing is automatic in autohide mode, so the collapse button is disabled there.
            // The Enabled checks avoid reassigning it on every timer tick.
            if (IsAutohideMode() && toolStripButton3.Enabled == true)
            {
                toolStripButton3.Enabled = false;
            }

            if (!IsAutohideMode() && toolStripButton3.Enabled == false)
            {
                toolStripButton3.Enabled = true;
            }
        }
        #endregion

        #region Fields

        /// <summary>
        /// Screen position of the cursor at the left-button press; MouseMove measures the drag from
        /// here.
        /// </summary>
        private Point lastMousePt;
        /// <summary>
        /// Form location at the press; the drag offset is added to it.
        /// </summary>
        private Point lastWindowPt;
        /// <summary>
        /// Set only by a left press and cleared only by a left release; MouseMove moves the form
        /// only while it is true.
        /// </summary>
        private bool bMouseDown = false;
        private bool bSelectorShown = false;
        /// <summary>
        /// Starts at -1 so the first selection, even of index 0, differs and is reported.
        /// </summary>
        private int lastSelectedIndex = -1;
        /// <summary>
        /// Height given to the form in the shown state and the budget SetIdealSize fits rows into.
        /// With the default 20 and a toolStrip1 25 high, (20 - 2 - 25 - 12) / n is negative, so the
        /// item height ends at the 10 floor.
        /// </summary>
        protected int masterDialogHeight = 20;

        protected bool bClosingBlocked = true;
        /// <summary>
        /// When true, listBox1_SelectedIndexChanged still records the new index but calls no
        /// OnSelectionChange.
        /// </summary>
        protected bool bDoNotCallCallbacks = false;

        /// <summary>
        /// Index of the row under the pointer, or -1. It is set by the listBox1 mouse handlers and
        /// read by listBox1_DrawItem to draw the hover outline.
        /// </summary>
        int mouseOverItem = -1;

        /// <summary>
        /// Host object asked by CheckMousePos whether the cursor is over its dialog, and told of
        /// selection changes. While it is null, listBox1_SelectedIndexChanged reports nothing
        /// through it.
        /// </summary>
        protected ITabControlSelectorCallbacks callbacks = null;
        #endregion

        /// <summary>
        /// The chosen transparency level, kept apart from Opacity, which UpdateHighlight raises
        /// while hovered. Every level check compares against this field. It starts at 1, so
        /// IsAutohideMode is true until a setting or menu choice changes it.
        /// </summary>
        double opacityFromSettings = 1;

        /// <summary>
        /// Cached window handle; IsPointOverTcs stops its parent walk when it reaches this value.
        /// </summary>
        IntPtr hHandle = IntPtr.Zero;

        #region ctor
        public TabCtrlSelectorForm()
        {
            InitializeComponent();

            // Reading Handle creates the window handle now. The cached value is what
            // IsPointOverTcs compares parent handles against.
            hHandle = Handle;
        }
        #endregion

        #region Load persistent options

        /// <summary>
        /// Reads the stored state. Convert.ToBoolean turns the stored DWORD into false for 0 and
        /// true for any other value. SelectorShown is assigned before the opacity, so the resize it
        /// triggers runs while the old opacity is still set.
        /// </summary>
        protected void ApplySettings()
        {
            Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(registryKeyInCurrentUser);
            // CreateSubKey opens or creates the key. On first use the defaults apply: the panel is
            // shown and opacity is 100.
            SelectorShown = Convert.ToBoolean(RegKey.GetValue("SelectorShown", 1));
            int opacityPercent = Convert.ToInt32(RegKey.GetValue("Opacity", 100));
            // A stored 99 is read as 100, so it counts as the "none" level. IsAutohideMode and
            // UpdateToolBar compare for exact equality with 1, so 0.99 would match neither.
            if (opacityPercent == 99)
            {
                opacityPercent = 100;
            }
            // Stored percent to opacity: 75 gives 0.75 exactly, which equals
            // transparencyLowFactor. 100, 50 and 25 also map exactly. Any other value, for example
            // 70 giving 0.7, checks no menu item and does not enable autohide.
            opacityFromSettings = (Convert.ToDouble(opacityPercent) / 100);
            // Applies the level at once; a later hover may raise Opacity above it for a while.
            Opacity = opacityFromSettings;
        }

        /// <summary>
        /// Called after each collapse or expand button and each transparency choice, so the
        /// registry always holds the last user choice.
        /// </summary>
        protected void SaveSettings()
        {
            Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(registryKeyInCurrentUser);
            RegKey.SetValue("SelectorShown", Convert.ToInt32(SelectorShown), Microsoft.Win32.RegistryValueKind.DWord);
            // Stored as an integer percent: 0.75 * 100 gives 75, which ApplySettings turns back
            // into 0.75.
            RegKey.SetValue("Opacity", Convert.ToInt32(opacityFromSettings * 100), Microsoft.Win32.RegistryValueKind.DWord);
            // Written on each save, always with the value 1.
            RegKey.SetValue("Version", 1, Microsoft.Win32.RegistryValueKind.DWord);
        }

        #endregion

        #region buttonClose_Click

        /// <summary>
        /// Closing raises FormClosing, whose handler stops the three timers.
        /// </summary>
        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        #endregion

        #region SetIdealSize

        protected void SetIdealSize()
        {
            // Keeps the current right edge and top, so resizing grows or shrinks the panel
            // leftwards.
            SetIdealSize(DesktopBounds.Right, DesktopBounds.Top);
        }
        #endregion

        #region SetIdealSize

        /// <summary>
        /// The form's right edge is placed at masterDialogX and its height is masterDialogHeight.
        /// Example at DPI factor 1 with 5 items: the item height is 28 and the list is 142. With
        /// masterDialogHeight 150 and toolStrip1 25 high, 142 + 25 + 12 &gt; 150. The item height
        /// then becomes (150 - 2 - 25 - 12) / 5 = 22 and the list 112.
        /// </summary>
        protected void SetIdealSize(int masterDialogX, int masterDialogY)
        {
            // Shown state: the form takes masterDialogHeight and a width fitted to the widest
            // item.
            if (SelectorShown)
            {
                int extHorzMargin = 6;
                // DPI-scaled start height, before any shrinking to fit.
                int nItemHeight = (int)(ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_Y) * startListBoxItemHeight);

                int nMaxItemWidth = Math.Max(GetMaxItemWidth(), minListBoxWidth);
                int nTotalHeight = Math.Max(nItemHeight * listBox1.Items.Count + 2, minListBoxHeight);

                // Margin on both sides: a content width of 103 gives a form width of 115.
                int nWidth = nMaxItemWidth + 2 * extHorzMargin;

                // An empty list skips this branch, so the shrinking formula never divides by zero.
                if (nTotalHeight + toolStrip1.Height + 2 * extHorzMargin > masterDialogHeight &&
                    listBox1.Items.Count > 0)
                {
                    nItemHeight = (masterDialogHeight - 2 - toolStrip1.Height - 2 * extHorzMargin) / listBox1.Items.Count;
                    nTotalHeight = Math.Max(nItemHeight * listBox1.Items.Count + 2, minListBoxHeight);
                }

                // Item height never drops below minListBoxHeight, even when the fit above asks for
                // less.
                nItemHeight = Math.Max(nItemHeight, minListBoxHeight);

                listBox1.ItemHeight = nItemHeight;

                // The form is placed first; the list and panel are then laid out inside it. The
                // form height stays masterDialogHeight even when the list is shorter.
                this.SetDesktopBounds(masterDialogX - nWidth, masterDialogY, nWidth, masterDialogHeight);
                listBox1.SetBounds(extHorzMargin, toolStrip1.Height + extHorzMargin, nMaxItemWidth, nTotalHeight);
                // base.Width and base.Height are read after SetDesktopBounds, so the panel fills
                // the new size.
                panelRestored.SetBounds(0, 0, base.Width, base.Height);
            }
            else
            {
                // The collapsed strip is as wide as toolStrip2, 150 high, with the same right
                // edge.
                this.SetDesktopBounds(masterDialogX - toolStrip2.Width, masterDialogY, toolStrip2.Width, 150);
                // The collapsed panel fills the strip-sized form.
                panelMinimalized.SetBounds(0, 0, Width, Height);
            }
        }
        #endregion

        #region TabCtrlSelectorForm_Load

        private void TabCtrlSelectorForm_Load(object sender, System.EventArgs e)
        {
            // Set here as well because SetIdealSize touches the list only when the panel is shown.
            // A panel that starts collapsed still gets a DPI-scaled item height.
            this.listBox1.ItemHeight = (int)(ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_Y) * startListBoxItemHeight);
            SetIdealSize();

            // Polling starts only after the first sizing. No Interval is set for this timer, so it
            // keeps the System.Timers.Timer default of 100 ms.
            timerMousePosChecking.Start();
        }
        #endregion

        #region listBox1_DrawItem

        /// <summary>
        /// Called for each row because listBox1 uses OwnerDrawFixed, so every row has
        /// listBox1.ItemHeight.
        /// </summary>
        private void listBox1_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {   
        
            // DrawItem can arrive with Index -1. There is no item to draw then.
            if (e.Index < 0)
            {
                return;
            }

            // The item is painted into a bitmap at origin (0,0), hence the offset rect below, then
            // copied to e.Bounds in one call.
            Bitmap b = new Bitmap(e.Bounds.Width, e.Bounds.Height);

            Graphics g = Graphics.FromImage(b);

            Rectangle rect = e.Bounds;
            rect.Offset(-e.Bounds.X, -e.Bounds.Y);

            // The hover outline is drawn only on an item that is not selected.
            if (mouseOverItem == e.Index && (e.State & DrawItemState.Selected) == DrawItemState.None)
            {
                g.FillRectangle(new SolidBrush(e.BackColor), rect);
                e.DrawBackground();
                g.DrawRectangle(new Pen(SystemColors.Highlight), rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
            else
            {
                // For a selected row, e.BackColor and e.ForeColor are the system highlight
                // colours, so selection shows without a separate branch.
                g.FillRectangle(new SolidBrush(e.BackColor), rect);
            }

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;

            // Font height in pixels at the bitmap's vertical DPI, used to centre the text in the
            // row.
            double fHeight = e.Font.GetHeight(g.DpiY);

            // Text is centred vertically. With ItemHeight 28 and a font height of 15, the offset
            // is Convert.ToInt32(6.5) = 6, using banker's rounding.
            g.DrawString(listBox1.Items[e.Index].ToString(), e.Font,
                        new SolidBrush(e.ForeColor),
                        new Point(horzMargin + rect.Left, Convert.ToInt32((listBox1.ItemHeight - fHeight) / 2) + rect.Top), sf);
                        // Copies the finished row to its place in the list in a single draw.
                        e.Graphics.DrawImage(b, e.Bounds.X, e.Bounds.Y);
            g.Dispose();
            b.Dispose();
        }
        #endregion

                #region GetMaxItemWidth

        /// <summary>
        /// Width of the widest item text plus horzMargin on each side. Each comparison rounds
        /// through Convert.ToInt32, keeping a running maximum.
        /// </summary>
        private int GetMaxItemWidth()
        {
            int nWidth = 0;

            // Measures with the list font. An empty list gives 0 + 20, which SetIdealSize raises
            // to minListBoxWidth. A widest text of 83.4 gives 83 + 20 = 103.
            foreach (object itemObj in listBox1.Items)
            {
                nWidth = Convert.ToInt32(Math.Max(CreateGraphics().MeasureString(itemObj.ToString(),
                    listBox1.Font).Width, nWidth));
            }

            return nWidth + horzMargin + horzMargin;
        }
        #endregion

        #region GetConnectionPoint
        /// <summary>
        /// Returns null in this class. An override that returns a ConnectionPoint with Callbacks
        /// gets selection changes reported there too.
        /// </summary>
        protected virtual ConnectionPoint GetConnectionPoint()
        {
            return null;
        }
        #endregion

        #region ItemList

        /// <summary>
        /// Gives derived classes the list control itself. Items added through it are measured by
        /// GetMaxItemWidth and drawn by listBox1_DrawItem.
        /// </summary>
        protected System.Windows.Forms.ListBox ItemList
        {
            get
            {
                return listBox1;
            }
        }
        #endregion

        #region TabCtrlSelectorForm_MouseMove

        /// <summary>
        /// e.X + DesktopLocation.X is the current screen X of the cursor. It is worked out afresh
        /// on each move because the form itself moves during the drag.
        /// </summary>
        private void TabCtrlSelectorForm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (bMouseDown)
            {
                // New location = the location at press time + screen mouse movement since then.
                // Moving to screen X 214 puts the form at X 204.
                SetDesktopLocation(
                    lastWindowPt.X + (e.X + DesktopLocation.X - lastMousePt.X),
                    lastWindowPt.Y + (e.Y + DesktopLocation.Y - lastMousePt.Y));
            }
        }
        #endregion

        #region TabCtrlSelectorForm_MouseDown

        /// <summary>
        /// The form has no border, so the client point plus DesktopLocation is the screen point.
        /// Pressing at client (10,5) with the form at (200,300) stores lastMousePt (210,305).
        /// </summary>
        private void TabCtrlSelectorForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the left button starts a drag; other buttons leave bMouseDown unchanged.
            if ((e.Button & MouseButtons.Left) != 0)
            {
                bMouseDown = true;

                lastWindowPt = DesktopLocation;
                lastMousePt = e.Location;
                lastMousePt.Offset(DesktopLocation);
            }
        }
        #endregion

        #region TabCtrlSelectorForm_MouseUp

        /// <summary>
        /// Releasing the left button ends the drag; the form stays where the last move put it.
        /// </summary>
        private void TabCtrlSelectorForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) != 0)
            {
                bMouseDown = false;
            }
        }
        #endregion

        #region UpdateToolBar
        /// <summary>
        /// Sets the check mark on each of the four transparency items to match opacityFromSettings.
        /// </summary>
        private void UpdateToolBar()
        {
            // Refreshed each time the menu drops down (see toolStripButton1_DropDownOpened). A
            // non-standard loaded level checks nothing.
            toolStripMenuItemTransparencyNone.Checked = opacityFromSettings == transparencyNoneFactor;
            toolStripMenuItemTransparencyLow.Checked = opacityFromSettings == transparencyLowFactor;
            toolStripMenuItemTransparencyMedium.Checked = opacityFromSettings == transparencyMediumFactor;
            toolStripMenuItemTransparencyHigh.Checked = opacityFromSettings == transparencyHighFactor;
        }

        #endregion

        #region SelectorShown

        /// <summary>
        /// Keeps exactly one of panelMinimalized and panelRestored visible. The setter resizes even
        /// when the value does not change.
        /// </summary>
        protected bool SelectorShown
        {
            get
            {
                return bSelectorShown;
            }
            set
            {
                if (value)
                {
                    bSelectorShown = true;
                    panelMinimalized.Visible = false;
                    panelRestored.Visible = true;
                }
                else
                {
                    bSelectorShown = false;
                    panelMinimalized.Visible = true;
                    panelRestored.Visible = false;
                }

                SetIdealSize();
            }
        }
        #endregion

        #region listBox1_SelectedIndexChanged

        /// <summary>
        /// Reports a selection only when the index differs from lastSelectedIndex, so repeated
        /// events for the same index produce one call.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender,
                                            EventArgs e)
        {
            // GetConnectionPoint returns null in this class, so only a subclass reaches this path.
            // When it does, lastSelectedIndex is already updated before the block below runs, so
            // callbacks is not notified of the same change.
            if (GetConnectionPoint() != null && GetConnectionPoint().Callbacks != null)
            {
                if (listBox1.SelectedIndex != lastSelectedIndex)
                {
                    // The index is recorded even while bDoNotCallCallbacks suppresses
                    // notification, so a suppressed change is never reported later.
                    lastSelectedIndex = listBox1.SelectedIndex;
                    if (!bDoNotCallCallbacks)
                        GetConnectionPoint().Callbacks.OnSelectionChange(listBox1.SelectedIndex);
                }
            }

            // Each new index is passed on, including -1 when the selection is cleared.
            if (callbacks != null)
            {
                if (listBox1.SelectedIndex != lastSelectedIndex)
                {
                    lastSelectedIndex = listBox1.SelectedIndex;

                    if (!bDoNotCallCallbacks)
                        callbacks.OnSelectionChange(listBox1.SelectedIndex);
                }
            }
        }

        #endregion

        #region toolStripButton2_Click

        /// <summary>
        /// Button on the collapsed strip: it expands the panel and stores the shown state.
        /// </summary>
        private void toolStripButton2_Click(object sender, System.EventArgs e)
        {
            SelectorShown = true;

            SaveSettings();
        }
        #endregion

        #region toolStripButton3_Click

        /// <summary>
        /// Collapse button on the restored panel. It is stored as collapsed, so ApplySettings
        /// restores the collapsed state next time.
        /// </summary>
        private void toolStripButton3_Click(object sender, System.EventArgs e)
        {
            SelectorShown = false;

            SaveSettings();
        }
        #endregion

        #region toolStrip2_MouseMove

        private void toolStrip2_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        #endregion

        private void mostRecentOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #region IsAutohideMode

        private bool IsAutohideMode()
        {
            // Autohide is tied to the "none" transparency level. Opacity 1 turns it on; every
            // other level turns it off.
            return opacityFromSettings == transparencyNoneFactor;
        }
        #endregion

        #region toolStripMenuItemTransparencyNone_Click
        private void toolStripMenuItemTransparencyNone_Click(object sender, EventArgs e)
        {
            // Choosing "none" collapses the panel too. From then on, hovering re-expands it and
            // timerAutoHide collapses it again.
            Opacity = opacityFromSettings = transparencyNoneFactor;
            SelectorShown = false;
            SaveSettings();
        }
        #endregion

        #region toolStripMenuItemTransparencyHigh_Click

        /// <summary>
        /// Choosing any level other than none also turns autohide off. The panel keeps its current
        /// state, so a collapsed panel stays collapsed until toolStripButton2 is clicked.
        /// </summary>
        private void toolStripMenuItemTransparencyHigh_Click(object sender, EventArgs e)
        {
            Opacity = opacityFromSettings = transparencyHighFactor;
            SaveSettings();
        }
        #endregion

        #region toolStripMenuItemTransparencyMedium_Click
        /// <summary>
        /// Sets half opacity and saves it; autohide turns off as in the other non-none choices.
        /// </summary>
        private void toolStripMenuItemTransparencyMedium_Click(object sender, EventArgs e)
        {
            Opacity = opacityFromSettings = transparencyMediumFactor;
            SaveSettings();
        }
        #endregion

        #region toolStripMenuItemTransparencyLow_Click
        /// <summary>
        /// Sets 0.75 opacity and saves it; autohide turns off.
        /// </summary>
        private void toolStripMenuItemTransparencyLow_Click(object sender, EventArgs e)
        {
            Opacity = opacityFromSettings = transparencyLowFactor;
            SaveSettings();
        }
        #endregion

        #region toolTransparency_DropDownOpened
        private void toolTransparency_DropDownOpened(object sender, EventArgs e)
        {

        }
        #endregion

        #region toolStripButton1_DropDownOpened
        /// <summary>
        /// Refreshes the check marks when the menu opens, so they always match the current level.
        /// </summary>
        private void toolStripButton1_DropDownOpened(object sender, EventArgs e)
        {
            UpdateToolBar();
        }
        #endregion

        #region listBox1_KeyDown
        /// <summary>
        /// KeyDown reaches this handler only while the list has keyboard focus.
        /// </summary>
        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 && e.Alt == true)
            { //Don't let the keyboard shortcut of Alt-F4 get through.
                e.SuppressKeyPress = true;
            }
        }
        #endregion

        #region listBox1_MouseLeave
        /// <summary>
        /// Clears the hover row, repaints the row it leaves, and schedules the opacity restore.
        /// </summary>
        private void listBox1_MouseLeave(object sender, EventArgs e)
        {
            int nOld = mouseOverItem;
            mouseOverItem = -1;
            if (nOld >= 0)
            {
                listBox1.Invalidate(listBox1.GetItemRectangle(nOld));
            }

            NotifyOutsideTCS();
        }
        #endregion

        #region listBox1_MouseMove
        /// <summary>
        /// IndexFromPoint gives -1 when the pointer is below the last row, which clears the hover
        /// outline.
        /// </summary>
        private void listBox1_MouseMove(object sender, MouseEventArgs e)
        {
            int nOld = mouseOverItem;
            int index = listBox1.IndexFromPoint(e.Location);

            if (index != -1)
            {
                mouseOverItem = index;
            }
            else
            {
                mouseOverItem = -1;
            }

            // Only rows whose hover state changed are repainted.
            if (nOld != mouseOverItem)
            {
                if (nOld >= 0)
                {
                    listBox1.Invalidate(listBox1.GetItemRectangle(nOld));
                }

                if (mouseOverItem >= 0)
                {
                    listBox1.Invalidate(listBox1.GetItemRectangle(mouseOverItem));
                }
            }

            NotifyInsideTCS();
        }
        #endregion

        #region listBox1_MouseEnter
        /// <summary>
        /// Entering the list counts as being inside the panel, like the panel and tool strip
        /// handlers.
        /// </summary>
        private void listBox1_MouseEnter(object sender, EventArgs e)
        {
            NotifyInsideTCS();
        }

        #endregion

        #region UpdateHighlight

        /// <summary>
        /// true stops a pending restore and raises opacity; false schedules the restore through
        /// timerFormHighlightOff.
        /// </summary>
        private void UpdateHighlight(bool bSet)
        {
            if (bSet)
            {
                ResetHighlightOffTimer();

                // While the pointer is over the panel, opacity rises to at least 0.99. At the
                // "none" level the stored 1 is kept as is.
                Opacity = Math.Max(.99, opacityFromSettings);
            }
            else
            {
                SetHighlightOffTimer();
            }
        }
        #endregion

        #region ResetHighlightOffTimer

        /// <summary>
        /// Stopping the one-shot timer cancels a pending restore of the chosen opacity.
        /// </summary>
        private void ResetHighlightOffTimer()
        {
            timerFormHighlightOff.Stop();
        }
        #endregion

        #region SetHighlightOffTimer

        private void SetHighlightOffTimer()
        {
            // A running timer is not restarted, so repeated leave notifications do not push the
            // restore of opacityFromSettings further out.
            if (!timerFormHighlightOff.Enabled)
            {
                timerFormHighlightOff.Start();
            }
        }
        #endregion

        #region NotifyInside
        /// <summary>
        /// The TCS pair reacts to mouse events on this form's own controls and handles opacity and
        /// re-expanding. NotifyInside and NotifyOutside react to the polled cursor and drive
        /// timerAutoHide.
        /// </summary>
        private void NotifyInsideTCS()
        {
            UpdateHighlight(true);

            // In autohide mode, the pointer entering any part of the panel expands it.
            if (IsAutohideMode() && !SelectorShown)
            {
                SelectorShown = true;
            }
        }
        #endregion

        #region NotifyOutside
        private void NotifyOutsideTCS()
        {
            UpdateHighlight(false);
        }
        #endregion

        #region NotifyInside
        /// <summary>
        /// Called from CheckMousePos when the cursor is over the host dialog or this form; it
        /// cancels a pending collapse.
        /// </summary>
        private void NotifyInside()
        {
            timerAutoHide.Stop();
        }
        #endregion

        #region NotifyOutside
        private void NotifyOutside()
        {
            // Same rule: the 500 ms collapse countdown starts at the first outside tick and is not
            // extended by later ones.
            if (!timerAutoHide.Enabled)
            {
                timerAutoHide.Start();
            }
        }
        #endregion

        #region panelRestored_MouseEnter
        /// <summary>
        /// Entering the restored panel's empty area counts as inside the panel.
        /// </summary>
        private void panelRestored_MouseEnter(object sender, EventArgs e)
        {
            NotifyInsideTCS();
        }

        #endregion

        #region panelRestored_MouseLeave
        private void panelRestored_MouseLeave(object sender, EventArgs e)
        {
            NotifyOutsideTCS();
        }

        #endregion

        #region toolStrip2_MouseEnter
        private void toolStrip2_MouseEnter(object sender, EventArgs e)
        {
            NotifyInsideTCS();
        }

        #endregion

        #region toolStrip2_MouseLeave
        private void toolStrip2_MouseLeave(object sender, EventArgs e)
        {
            NotifyOutsideTCS();
        }

        #endregion

        #region toolStrip1_MouseEnter
        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            NotifyInsideTCS();
        }
        #endregion

        #region toolStrip1_MouseLeave
        private void toolStrip1_MouseLeave(object sender, EventArgs e)
        {
            NotifyOutsideTCS();
        }
        #endregion

        #region panelRestored_MouseMove
        /// <summary>
        /// Move events keep stopping the highlight-off timer. If the pointer goes from listBox1
        /// onto panelRestored, the list's leave starts the timer and the panel's next move stops
        /// it, so opacity is not lowered while the pointer is still over the form.
        /// </summary>
        private void panelRestored_MouseMove(object sender, MouseEventArgs e)
        {
            NotifyInsideTCS();
        }
        #endregion

        #region toolStrip1_MouseMove
        /// <summary>
        /// Keeps opacity raised while the pointer moves over the tool strip buttons.
        /// </summary>
        private void toolStrip1_MouseMove(object sender, MouseEventArgs e)
        {
            NotifyInsideTCS();
        }
        #endregion

        #region TabCtrlSelectorForm_FormClosing
        /// <summary>
        /// Stops all three timers so none keeps raising Elapsed into the form once it is closing.
        /// </summary>
        private void TabCtrlSelectorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerAutoHide.Stop();
            timerFormHighlightOff.Stop();
            timerMousePosChecking.Stop();
        }
        #endregion

        #region toolStrip1_ItemClicked
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        #endregion

        #region timerMousePosChecking_Elapsed
        /// <summary>
        /// Runs on the UI thread because SynchronizingObject is this form, so CheckMousePos can
        /// touch controls.
        /// </summary>
        private void timerMousePosChecking_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            CheckMousePos();
        }
        #endregion

        #region timerAutoHide_Elapsed

        /// <summary>
        /// Fires 500 ms after the pointer left both the host dialog and this form, unless
        /// NotifyInside stopped it first.
        /// </summary>
        private void timerAutoHide_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Collapsing only when shown avoids a second SetIdealSize call on an already collapsed
            // strip.
            if (SelectorShown)
            {
                SelectorShown = false;
            }
            timerAutoHide.Stop();
        }
        #endregion

        #region timerFormHighlightOff_Elapsed

        /// <summary>
        /// Lowers opacity from the hover value back to the chosen level, for example from 0.99 to
        /// 0.25.
        /// </summary>
        private void timerFormHighlightOff_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            Opacity = opacityFromSettings;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the components container, which owns imageList1, then lets the base Form
        /// release the window and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Panel panelRestored;
        private System.Windows.Forms.Panel panelMinimalized;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem toolTransparency;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private ToolStripImmediate toolStrip1;
        private ToolStripImmediate toolStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTransparencyNone;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTransparencyHigh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTransparencyMedium;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTransparencyLow;
        /// <summary>
        /// One-shot timer (AutoReset false) that restores the chosen opacity. No Interval is set,
        /// so it fires after the 100 ms default.
        /// </summary>
        private System.Timers.Timer timerFormHighlightOff;
        /// <summary>
        /// Repeating timer that drives CheckMousePos, also at the default 100 ms.
        /// </summary>
        private System.Timers.Timer timerMousePosChecking;
        /// <summary>
        /// Each timer uses SynchronizingObject = this, so Elapsed runs on the form's UI thread,
        /// where control access is allowed.
        /// </summary>
        private System.Timers.Timer timerAutoHide;

        #endregion

        #region InitializeComponent
        /// <summary>
        /// Builds and wires the controls. Sizes, texts and images mostly come from resources
        /// through ApplyResources. The form starts at Opacity 0.7 until a stored or chosen level is
        /// applied. OwnerDrawFixed sends list painting to listBox1_DrawItem. Layout is suspended
        /// while properties are set and resumed at the end, so the form lays out once.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(TabCtrlSelectorForm));

            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.panelRestored = new System.Windows.Forms.Panel();
            this.toolStrip1 = new ToolStripImmediate();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolTransparency = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTransparencyNone = new
                System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTransparencyLow = new
                System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTransparencyMedium = new
                System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTransparencyHigh = new
                System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.panelMinimalized = new System.Windows.Forms.Panel();
            this.toolStrip2 = new ToolStripImmediate();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.timerFormHighlightOff = new System.Timers.Timer();
            this.timerMousePosChecking = new System.Timers.Timer();
            this.timerAutoHide = new System.Timers.Timer();
            this.panelRestored.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panelMinimalized.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timerFormHighlightOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerMousePosChecking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerAutoHide)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream"));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "DEF_CIRC.ICO");
            this.imageList1.Images.SetKeyName(1, "circle.ico");
            // 
            // listBox1
            // 
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox1.FormattingEnabled = true;
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.Name = "listBox1";
            this.listBox1.DrawItem += new
                System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.SelectedIndexChanged += new
                System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.MouseEnter += new
                EventHandler(listBox1_MouseEnter);
            this.listBox1.MouseMove += new
                MouseEventHandler(listBox1_MouseMove);
            this.listBox1.MouseLeave += new
                EventHandler(listBox1_MouseLeave);
            this.listBox1.KeyDown += new
                KeyEventHandler(listBox1_KeyDown);
            // 
            // panelRestored
            // 
            this.panelRestored.BackColor = System.Drawing.SystemColors.Window;
            this.panelRestored.Controls.Add(this.toolStrip1);
            this.panelRestored.Controls.Add(this.listBox1);
            resources.ApplyResources(this.panelRestored, "panelRestored");
            this.panelRestored.Name = "panelRestored";
            this.panelRestored.MouseLeave += new
                System.EventHandler(this.panelRestored_MouseLeave);
            this.panelRestored.MouseMove += new
                System.Windows.Forms.MouseEventHandler(this.panelRestored_MouseMove);
            this.panelRestored.MouseEnter += new
                EventHandler(panelRestored_MouseEnter);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new
                System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton3});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.ShowItemToolTips = false;
            this.toolStrip1.MouseEnter += new
                System.EventHandler(this.toolStrip1_MouseEnter);
            this.toolStrip1.MouseMove += new
                MouseEventHandler(toolStrip1_MouseMove);
            this.toolStrip1.MouseLeave += new
                System.EventHandler(this.toolStrip1_MouseLeave);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.DropDownItems.AddRange(new
                System.Windows.Forms.ToolStripItem[] {
            this.toolTransparency});
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.DropDownOpened += new
                EventHandler(toolStripButton1_DropDownOpened);
            // 
            // toolTransparency
            // 
            this.toolTransparency.DropDownItems.AddRange(new
                System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTransparencyNone,
            this.toolStripMenuItemTransparencyLow,
            this.toolStripMenuItemTransparencyMedium,
            this.toolStripMenuItemTransparencyHigh});
            this.toolTransparency.Name = "toolTransparency";
            resources.ApplyResources(this.toolTransparency, "toolTransparency");
            this.toolTransparency.DropDownOpened += new System.EventHandler(this.toolTransparency_DropDownOpened);
            // 
            // toolStripMenuItemTransparencyNone
            // 
            this.toolStripMenuItemTransparencyNone.Name = "toolStripMenuItemTransparencyNone";
            resources.ApplyResources(this.toolStripMenuItemTransparencyNone, "toolStripMenuItemTransparencyNone");
            this.toolStripMenuItemTransparencyNone.Click += new
                EventHandler(toolStripMenuItemTransparencyNone_Click);
            // 
            // toolStripMenuItemTransparencyLow
            // 
            this.toolStripMenuItemTransparencyLow.Name = "toolStripMenuItemTransparencyLow";
            resources.ApplyResources(this.toolStripMenuItemTransparencyLow, "toolStripMenuItemTransparencyLow");
            this.toolStripMenuItemTransparencyLow.Click += new
                EventHandler(toolStripMenuItemTransparencyLow_Click);
            // 
            // toolStripMenuItemTransparencyMedium
            // 
            this.toolStripMenuItemTransparencyMedium.Name = "toolStripMenuItemTransparencyMedium";
            resources.ApplyResources(this.toolStripMenuItemTransparencyMedium, "toolStripMenuItemTransparencyMedium");
            this.toolStripMenuItemTransparencyMedium.Click += new
                EventHandler(toolStripMenuItemTransparencyMedium_Click);
            // 
            // toolStripMenuItemTransparencyHigh
            // 
            this.toolStripMenuItemTransparencyHigh.Name = "toolStripMenuItemTransparencyHigh";
            resources.ApplyResources(this.toolStripMenuItemTransparencyHigh, "toolStripMenuItemTransparencyHigh");
            this.toolStripMenuItemTransparencyHigh.Click += new
                EventHandler(toolStripMenuItemTransparencyHigh_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // panelMinimalized
            // 
            this.panelMinimalized.Controls.Add(this.toolStrip2);
            resources.ApplyResources(this.panelMinimalized, "panelMinimalized");
            this.panelMinimalized.Name = "panelMinimalized";
            // 
            // toolStrip2
            // 
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new
                System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton2});
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.ShowItemToolTips = false;
            this.toolStrip2.MouseEnter += new
                System.EventHandler(this.toolStrip2_MouseEnter);
            this.toolStrip2.MouseMove += new
                System.Windows.Forms.MouseEventHandler(this.toolStrip2_MouseMove);
            this.toolStrip2.MouseLeave += new
                System.EventHandler(this.toolStrip2_MouseLeave);
            // 
            // toolStripButton2
            // 
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            this.toolStripButton2.Click += new
                System.EventHandler(this.toolStripButton2_Click);
            // 
            // timerFormHighlightOff
            // 
            this.timerFormHighlightOff.AutoReset = false;
            this.timerFormHighlightOff.SynchronizingObject = this;
            this.timerFormHighlightOff.Elapsed += new System.Timers.ElapsedEventHandler(this.timerFormHighlightOff_Elapsed);
            // 
            // timerMousePosChecking
            // 
            this.timerMousePosChecking.SynchronizingObject = this;
            this.timerMousePosChecking.Elapsed += new System.Timers.ElapsedEventHandler(this.timerMousePosChecking_Elapsed);
            // 
            // timerAutoHide
            // 
            this.timerAutoHide.AutoReset = false;
            this.timerAutoHide.Interval = 500D;
            this.timerAutoHide.SynchronizingObject = this;
            this.timerAutoHide.Elapsed += new System.Timers.ElapsedEventHandler(this.timerAutoHide_Elapsed);
            // 
            // TabCtrlSelectorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMinimalized);
            this.Controls.Add(this.panelRestored);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabCtrlSelectorForm";
            this.Opacity = 0.7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TabCtrlSelectorForm_Load);
            this.MouseUp += new
                System.Windows.Forms.MouseEventHandler(this.TabCtrlSelectorForm_MouseUp);
            this.MouseDown += new
                System.Windows.Forms.MouseEventHandler(this.TabCtrlSelectorForm_MouseDown);
            this.MouseMove += new
                System.Windows.Forms.MouseEventHandler(this.TabCtrlSelectorForm_MouseMove);
            this.FormClosing += new
                FormClosingEventHandler(TabCtrlSelectorForm_FormClosing);
            this.panelRestored.ResumeLayout(false);
            this.panelRestored.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelMinimalized.ResumeLayout(false);
            this.panelMinimalized.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timerFormHighlightOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerMousePosChecking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerAutoHide)).EndInit();
            this.ResumeLayout(false);

        #endregion
        }
    }
}
