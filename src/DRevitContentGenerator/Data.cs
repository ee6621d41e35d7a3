using REX.Common;

namespace REX.DRevitContentGenerator
{
    /// <summary>
    /// Data of the extension. The choices live in the pages' trees (ContentManager), and the module neither loads
    /// nor saves data files (Extension.OnDataLoad/OnDataSave), so it holds nothing of its own.
    /// </summary>
    class Data : REXData
    {
        public Data(REXExtension Ext)
            : base(Ext)
        {
            VersionCurrent = 1;
        }
    }
}
