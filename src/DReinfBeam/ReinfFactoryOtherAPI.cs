/*
 * Extends the do-nothing factory with ReinfFactoryAPI members that claim no element. Comparison,
 * ownership and template checks all return false, and element data comes back null. Both Execute
 * overloads return a new empty list, so callers see no errors and no work done.
 */
using REX.API;
using REX.Common;
using System.Collections.Generic;

namespace REX.DReinfBeam
{
    internal class ReinfFactoryOtherAPI : ReinfFactoryOther, ReinfFactoryAPI
    {
        public ReinfFactoryOtherAPI(REXExtension Extension)
            : base(Extension)
        {
        }

        #region ReinfFactoryAPI

        bool ReinfFactoryAPI.Compare(REXElementData objElem1, REXElementData objElem2)
        {            
            return false;
        }

        REXElementData ReinfFactoryAPI.GetElementData(object objElem)
        {            
            return null;
        }

        bool ReinfFactoryAPI.IsOwner(object objElem)
        {            
            return false;
        }

        bool ReinfFactoryAPI.IsOwner(List<object> objElem)
        {            
            return false;
        }

        /// <summary>
        /// Returns a fresh empty list rather than null, so a caller can read Count or iterate
        /// without a null check.
        /// </summary>
        List<string> ReinfFactoryAPI.Execute(object objElem, string template)
        {            
            return new List<string>();
        }

        List<string> ReinfFactoryAPI.Execute(List<object> objElem, string template, bool Progress)
        {            
            return new List<string>();
        }

        bool ReinfFactoryAPI.IsValidTemplate(REXElementData objElem, string template)
        {            
            return false;
        }

        #endregion

    }
}
