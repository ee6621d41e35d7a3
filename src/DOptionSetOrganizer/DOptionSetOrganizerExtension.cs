/*
 * A COM-exposed object that hosts the option-set organizer dialog for a native host. The host
 * supplies the titles, help path, callback and bitmap source. Init checks and loads the default
 * file and the optional user file into an OptionSetMenager, and Create builds the dialog window,
 * finds its owner and hooks its close events. Settings given before Init wait in fields and are
 * copied into the manager by Init; settings given afterwards go straight to the existing manager.
 * After FormClosed, newForm is null, so the window methods do nothing until Create builds a new
 * form.
 */
using System;
using Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs;
using System.Windows.Forms;
using System.IO;
using Autodesk.Common.DOptionSetOrganizer.Resources.Strings;
using Autodesk.Common.Interfaces;
using System.Runtime.InteropServices;


namespace Autodesk.Common.DOptionSetOrganizer
{
    [Guid(Autodesk.Common.DOptionSetOrganizer.Guids.CGUID_DOptionSetOrganizerExtension)]
    public class DOptionSetOrganizerExtension : IOptionSetOrganizerExtension, IROForm
    {
        internal DOptionSetOrganizerExtensionDlg newForm;
        internal OptionSetMenager menag;
        internal ImageMenager imgMen;
        protected IOptionSetOrganizerCallBack myCallBack;
        protected string name, checkDlgName, HelpPath;
        internal System.Windows.Forms.IWin32Window win32;
        /// <summary>
        /// Static, so it is shared by every instance. It keeps the culture manager from being
        /// rebuilt when the same language is passed again.
        /// </summary>
        static int _lang = -1;

        [DllImport("user32.dll", CharSet = CharSet.Auto), ComVisible(false)]
        public static extern int SetParent(int hWndChild, int hWndParent);
        [DllImport("user32.dll", CharSet = CharSet.Auto), ComVisible(false)]
        static public extern long SetWindowLong(int hWnd, int nIndex, long dwNewLong);

        public DOptionSetOrganizerExtension()
        {
        }

        private bool SetApiParent(IntPtr hWndParent)
        {
            SetParent(newForm.Handle.ToInt32(), hWndParent.ToInt32());
            return true;
        }

        public void SetDlgName(string name)
        {
            this.name = name;
            if (newForm != null)
                newForm.Text = name;
        }

        public void SetCheckDlgName(string name)
        {
            this.checkDlgName = name;
            if (menag != null)
                menag.checkDlgName = checkDlgName;
        }

        public void SetHelpPath(string name)
        {
            this.HelpPath = name;
            if (menag != null)
                menag.HelpPath = name;
        }

        /// <summary>
        /// The previous COM callback is released before it is replaced, and the new one is passed
        /// on to an existing manager.
        /// </summary>
        public void SetCallback(IOptionSetOrganizerCallBack callB)
        {
            if (myCallBack != null)
                Marshal.ReleaseComObject(myCallBack);
            myCallBack = callB;
            if (menag != null)
                menag.CallBack = myCallBack;
        }

        /// <summary>
        /// Returns the manager's result when a manager exists, otherwise true. Without a manager,
        /// the image source is applied later in Init.
        /// </summary>
        public bool SetBmbDllHInst(IntPtr hInst)
        {
            imgMen = new ImageMenager(hInst);
            if (menag != null)
                return menag.SetItemsBitmap(imgMen);
            return true;
        }

        public bool SetBmbDllFilNm(string dllFilename)
        {
            imgMen = new ImageMenager(dllFilename);
            if (menag != null)
                return menag.SetItemsBitmap(imgMen);
            return true;
        }

        /// <summary>
        /// Example: Init(3, …) twice switches the culture only on the first call, and a lang of 0
        /// or less never switches it. A missing default file, or a non-empty user name for a
        /// missing file, shows a message and returns false with no manager built. A null or empty
        /// user file is allowed.
        /// </summary>
        public bool Init(int lang, string fileDft, string fileUsr)
        {
            if ((lang > 0) && (_lang != lang))
            {
                _lang = lang;
                AResourcesControlCultureManager.Get(lang);
            }
            if (!File.Exists(fileDft))
            {
                MessageBox.Show(fileDft + Texts.fileDontExist);
                return false;
            }
            if (fileUsr != null && fileUsr.Length > 0 && !File.Exists(fileUsr))
            {
                MessageBox.Show(fileUsr + Texts.fileDontExist);
                return false;
            }
            menag = new OptionSetMenager(fileUsr, fileDft);
            menag.checkDlgName = checkDlgName;
            menag.SetItemsBitmap(imgMen);
            menag.HelpPath = HelpPath;
            menag.CallBack = myCallBack;
            // Refreshes only when Create or BeforFirstUse has already made a form; otherwise
            // Create refreshes later.
            if (newForm != null)
                menag.Refresh(newForm);
            return true;
        }

        /// <summary>
        /// Builds the form if needed, initializes its tree and grid, then closes it. The close
        /// handlers are attached only in Create, so a form built here keeps its reference after the
        /// close.
        /// </summary>
        public void BeforFirstUse()
        {
            if (newForm == null)
               newForm = new DOptionSetOrganizerExtensionDlg(myCallBack);

            newForm.numericSymb.Visible = true;
            newForm.SetInitTree();
            newForm.RedrawGrid();
            newForm.Close();
        }
        /// <summary>
        /// Needs a successful Init first, because it reads menag without a check.
        /// </summary>
        public ICheckedArray GetItems()
        {
            return menag.GetCOMItem();
        }

        public void RefreshItem(bool invalidate)
        {
            if (menag != null)
                menag.RedrawGridNow(invalidate);
        }

        //IROForm part
        public int Create(int parent)
        {
   			// Always builds a new form and replaces any earlier reference.
   			newForm = new DOptionSetOrganizerExtensionDlg(myCallBack);
            newForm.PerformLayout();
            
            if (parent != 0)
            {
                // Control.FromHandle returns a Control only for windows that Windows Forms created
                // in this process. A native parent is wrapped in OptionWin32 so Show can still use
                // it as owner.
                win32 = Control.FromHandle(new IntPtr(parent));
                if (win32 is null)
                    win32 = new OptionWin32(new IntPtr(parent));
            }
            else
                win32 = null;

            if (name != null && name != "")
                newForm.Text = name;
            newForm.FormClosing += new FormClosingEventHandler(newForm_FormClosing);
            newForm.FormClosed += new FormClosedEventHandler(newForm_FormClosed);

            if (menag != null)
                menag.Refresh(newForm);

            // Reading Handle forces the window to be created, so the returned value is a real
            // window handle.
            return (int)(newForm.Handle);
        }

        /// <summary>
        /// Reports -1 for both values when no form exists; GetSize does the same.
        /// </summary>
        public void GetLocation(ref int x, ref int y)
        {
            if (newForm != null)
            {
                x = newForm.Location.X;
                y = newForm.Location.Y;
            }
            else
            {
                x = -1;
                y = -1;
            }
        }

        public void SetLocation(int x, int y)
        {
            if (newForm != null)
                newForm.Location = new System.Drawing.Point(x ,y);
        }

        public void GetSize(ref int width, ref int height)
        {
            if (newForm != null)
            {
                width = newForm.Size.Width;
                height = newForm.Size.Height;
            }
            else
            {
                width = -1;
                height = -1;
            }
        }

        public void SetSize(int width, int height)
        {
            if (newForm != null)
                newForm.Size = new System.Drawing.Size(width, height);
        }

        /// <summary>
        /// Shows the form as owned by the parent resolved in Create, or unowned when Create was
        /// given 0.
        /// </summary>
        public void Show()
        {
            if (newForm !=null)
                if (win32 != null)
                    newForm.Show(win32);
                else
                    newForm.Show();
        }

        public void Hide()
        {
            if (newForm !=null)
                newForm.Hide();
        }

        /// <summary>
        /// Created excludes a form whose window was never made or is already gone.
        /// </summary>
        public void Close()
        {
            if (newForm != null && newForm.Created)
                newForm.Close();
        }

        public void Activate()
        {
            if (newForm != null)
                {
                if (newForm.WindowState == FormWindowState.Minimized)
                    newForm.WindowState = FormWindowState.Normal;
                newForm.Activate();
                }
        }

        public void Invalidate()
        {
            if (newForm != null)
                newForm.Invalidate(true);
        }

        public int GetHandle()
        {
            if (newForm != null)
                return (int)(newForm.Handle);
            return 0;
        }

        /// <summary>
        /// Notifies the host and then drops the form, so Create is needed before it can be shown
        /// again.
        /// </summary>
        private void newForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (myCallBack != null && newForm != null)
                myCallBack.OnClosed();
            newForm = null;
        }

        void newForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (myCallBack != null && newForm != null && newForm.Created)
                myCallBack.OnClosing();
        }

        /// <summary>
        /// Releases the COM callback if SetCallback has not already replaced it.
        /// </summary>
        ~DOptionSetOrganizerExtension()
        { 
            if (myCallBack != null)
            { 
                System.Runtime.InteropServices.Marshal.ReleaseComObject(myCallBack);
                myCallBack = null;
            }
        }
    };

}
