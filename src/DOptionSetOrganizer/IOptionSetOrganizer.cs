/*
 * Declares COM contracts for an option-set organizer, each pinned to a fixed Guid. The extension
 * hands out a checked item collection and receives its settings and a callback. ICheckedArray
 * returns items by index or by name, returns dictionary entries by index, and accepts new items.
 * IDictionaryArray pairs a read-only name with a settable one. The callback interface is what the
 * extension reports to when it applies changes, hooks items and closes.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Common.DOptionSetOrganizer
{
	[Guid("116DC1F7-1092-479D-BBAF-1B866C672A33")]
    public interface IDictionaryArray
    {
    	string OutName { get; }
        string UsrName { get; set; }
    }
    
    [Guid("F99ADF2D-3B6A-4CFA-8E18-EC556A3986C4")]
    public interface ICheckedArray
    {
        long ItemsCount { get; }
        long DictionaryItemsCount { get; }
        ICheckedArrayItem ItemByIdx(long idx);
        ICheckedArrayItem ItemByNam(string name);
        IDictionaryArray DictionaryItem(long idx);
        void Add(ICheckedArrayItem itm);
        void ResetFilter();
        long ElemSize { get; set; }
        bool OnlyForChosen { get; set; }
    }

    [Guid("A45DE303-F3ED-4DAE-BF70-B1765690A74B")]
    public interface ICheckedArrayItem
    {
        bool On { get; set; }
        string ItemName { get; }
        long ImgNum { set; }
        void Filter();
    }

	[Guid("1062A95B-F46F-4EFA-83AC-64E6072E42D5")]
	public interface IOptionSetOrganizerExtension
	{
		ICheckedArray GetItems ();
        bool Init(int lang, string fileDft, string fileUsr);
		void BeforFirstUse ();
		/// <summary>
		/// nint is pointer-sized, so the instance handle keeps its full width in both 32-bit and
		/// 64-bit processes.
		/// </summary>
		bool SetBmbDllHInst(nint hInst);
		bool SetBmbDllFilNm(string dllFilename);
		void SetCallback(IOptionSetOrganizerCallBack callB);
		void SetHelpPath(string name);
		void SetDlgName(string name);
		void SetCheckDlgName(string name);
		void RefreshItem(bool invalidate);
	}

	[GuidAttribute("A95028E2-E881-492E-84CD-F95D7104C744")]
	public interface IOptionSetOrganizerCallBack
	{
		bool Apply ();
		void OnClosed ();
		void OnClosing ();
		bool HookItem (string item, bool last);
	}
}
