/*
 * Hosts child controls side by side in a single row, placing each new one to the right of all
 * controls already present.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using REX.Common;

namespace REX.AWoodWall.Resources.Dialogs
{
	/// <summary>
	/// Timber Frame Wall UI Control
	/// </summary>
	internal class uctrlSubContainer : REXExtensionControl
	{
        #region Constructor
		public uctrlSubContainer(REXExtension Ext) : base(Ext)
		{
			InitializeComponent();

		}
		#endregion

        #region Methods
        public void AddControl(UserControl ctrl)
        {
            // The left edge starts at 5 and advances by each existing child's width plus a 2-pixel
            // gap. For example, children 100 and 150 wide put the next one at 5 + 102 + 152 = 259.
            int posx = 5; 
            for(int i=0; i < Controls.Count; i++)
            {
                posx+=Controls[i].Width+2;
            }
			
            // The position is measured before this add, so the new control's own width is not
            // counted.
            Controls.Add(ctrl);
            ctrl.SetBounds(posx, 0, ctrl.Width, ctrl.Height );
            ctrl.Visible=true;
        }
        #endregion

        #region Dispose
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctrlSubContainer));
            this.SuspendLayout();
            // 
            // uctrlSubContainer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uctrlSubContainer";
            this.ResumeLayout(false);

		}
		#endregion

        #region Private Fields(s)
		private System.ComponentModel.IContainer    components;
        #endregion
	}
}
