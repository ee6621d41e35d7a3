/*
 * Supplies a reinforcement factory whose ReinfFactory lifecycle hooks do nothing. The create,
 * dialog, run, data-back and close steps are empty, and the data-loaded and clear steps report
 * success.
 */
using REX.Common;

namespace REX.DReinfBeam
{
    internal class ReinfFactoryOther : ReinfFactoryBase, ReinfFactory
    {
        public ReinfFactoryOther(REXExtension Extension)
            : base(Extension)
        {
        }

        #region ReinfFactory
        
        void ReinfFactory.OnCreate()
        {
            
        }
        
        /// <summary>
        /// Ignores Result and always returns true, even after a failed load.
        /// </summary>
        bool ReinfFactory.OnDataLoaded(bool Result)
        {
            return true;
        }

        void ReinfFactory.OnSetDialogs()
        {
          
        }

        void ReinfFactory.OnRun()
        {
          
        }
        
        bool ReinfFactory.OnClear()
        {
            return true;
        }

        void ReinfFactory.OnDataBack()
        {            
        }

        void ReinfFactory.OnClose()
        {            
        }
        
        #endregion

    }
}
