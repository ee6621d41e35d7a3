using REX.Foundation.Forms;

namespace Autodesk.Common.AResourcesControl
{
	// The resource form of the culture manager (part 054's CultureManager, ResControl.cs), and the user's culture that
	// 026's areas page reads from it.
	public partial class CultureManager
	{
		public static System.Globalization.CultureInfo UserCurrentUICulture => AResourcesControlCultureManager.UserCurrentUICulture;

		private REXResourceForm m_ResForm;

		/// <summary>
		/// The resource form of this manager's culture, made on first use; a manager built for
		/// another culture has its own.
		/// </summary>
		public REXResourceForm ResForm
		{
			get
			{
				if (m_ResForm == null)
				{
					m_ResForm = new REXResourceForm(this);
				}
				return m_ResForm;
			}
		}
	}
}
