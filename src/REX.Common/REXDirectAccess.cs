/*
 * Prepares a context for direct use: sets a fixed engine version name and clears its parent.
 */
using System.Windows;
using Autodesk.REX.Framework;

namespace REX.Common
{
    public class REXDirectAccess
    {
        public void PresetContext(ref REXContext Context)
        {
            Context.Control.EngineVersion = REXConst.ENG_DedicatedVersionName;
            Context.Control.Parent = null;
        }
    }
}
