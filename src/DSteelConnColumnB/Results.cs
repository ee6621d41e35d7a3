using REX.Common;

namespace REX.DSteelConnColumnB
{
    /// <summary>The column base editor's results: none of its own (the host designs and checks the joint).</summary>
    internal class Results : REXResults
    {
        public Results(REXExtension Ext)
            : base(Ext)
        {
            VersionCurrent = 1;
        }
    }
}
