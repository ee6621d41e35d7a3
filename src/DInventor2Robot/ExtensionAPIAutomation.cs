/*
 * Implements the IAutomation interface for this extension, and every member throws
 * System.Exception with the same message. Any caller that reaches it through the API's Automation
 * property therefore gets an exception instead of a result.
 */
using System;
using REX.Common;
using REX.API;
using System.Collections.Generic;

namespace REX.DInventor2Robot
{
    public class ExtensionAPIAutomation : REXExtensionObject, IAutomation
    {
        public ExtensionAPIAutomation(REXExtension Ext)
            : base(Ext) { }

        /// <summary>
        /// Casting back to the concrete Extension throws InvalidCastException if the owner is of
        /// another type.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get
            {
                return (Extension)ThisExtension;
            }
        }

        #region IAutomation Members

        public int Compare(object st_element, object nd_element)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int Execute(object element, string template)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsOwner(object element)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsValidTemplate(object element, string template)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IAutomation_v2 Members

        public int Compare(REXElementData ElementData, REXElementData CmpElementData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public REXElementData GetElementData(object Element)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsValidTemplate(REXElementData ElementData, string Template)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IAutomation_v3 Members

        /// <summary>
        /// On a reference typed as this class, this int-returning overload is the one chosen.
        /// </summary>
        public int Execute(List<object> Element, string Template, bool Progress)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Explicit implementation, reachable only through an IAutomation reference. It shares the
        /// same parameters with the public int-returning Execute above but returns a list instead.
        /// </summary>
        List<string> IAutomation.Execute(List<object> Element, string Template, bool Progress)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Also explicit, so a call through the interface with a single element lands here, while
        /// the class-level Execute(object, string) returns int.
        /// </summary>
        List<string> IAutomation.Execute(object Element, string Template)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
