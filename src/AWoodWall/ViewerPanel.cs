	using System.Windows.Forms;

namespace REX.AWoodWall {
	/// <summary>
	/// For the viewer...
	/// </summary>
	internal class ViewerPanel : System.Windows.Forms.Panel {
		/// <summary>
		/// Not painting the background avoids clearing the panel before each repaint, which would
		/// cause flicker.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e) {
			//Do nothing to get rid of flicker.
		}
		#region Keyboard
		public delegate void EventKeyPressed(System.Windows.Forms.KeyEventArgs key);
		public event EventKeyPressed KeyPressed;
		/// <summary>
		/// Every key down is passed to KeyPressed when a handler is attached.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs key) {
			base.OnKeyDown(key);
			KeyPressed?.Invoke(key);
		}
		#endregion
	}
}
