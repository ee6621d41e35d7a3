/*
 * Lets a COM client set the language: InitLang caches the shared CultureManager for that code and
 * discards the returned value.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Autodesk.Common.AResourcesControl;



namespace Autodesk.Common.DTabControlSelector
{
    [Guid("9118448E-39C8-4604-A1CF-E8C02AE77866")]
	public class TabControlSelectorDummy : ITabControlSelectorDummy
	{
		public void InitLang(int langCode)
		{
			AResourcesControlCultureManager.Get(langCode);
		}
	}
}
