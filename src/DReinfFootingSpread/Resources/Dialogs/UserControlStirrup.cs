using REX.Common;

namespace REX.DReinfFootingSpread.Resources.Dialogs
{
    /// <summary>
    /// The stirrups round the dowels, as the dowels page asks them (the part holds no stirrup page): whether
    /// there are stirrups, their bar (its index in the bar catalog) and cover, from Data.FormsRnfS.
    /// </summary>
    internal class UserControlStirrup : REXExtensionControl
    {
        public UserControlStirrup(REXExtension Ext)
            : base(Ext)
        {
        }

        private Data Data
        {
            get { return ((Extension)ThisExtension).Data; }
        }

        public bool GetCheck
        {
            get { return Data.FormsRnfS.CheckInit; }
        }

        public int GetRebarMain
        {
            get { return Data.InfoData.Get_ReinfBar(Data.FormsRnfS.RebarMain); }
        }

        public double GetCover
        {
            get { return Data.FormsRnfS.Cover; }
        }

        /// <summary>The dowels' layout changed: the stirrups have no picture to redraw here.</summary>
        public void SetPicture()
        {
        }
    }
}
