/*
 * Exposes the extension's programmatic interface. Extension.GetAPI lazily builds one ExtensionAPI,
 * which creates its ExtensionAPIAutomation once in its constructor and returns that object from
 * Automation on every call. Reinforcement always yields null.
 */
using System;
using System.Collections.Generic;
using REX.Common;
using Autodesk.REX.Framework;
using REX.API;

namespace REX.NTC2008SecondaryElements
{
    /// <summary>
    /// The two list-returning Execute members are implemented explicitly because their parameters
    /// match the public int-returning overloads, and C# does not allow overloads that differ only
    /// by return type. They can be reached only through an IAutomation reference.
    /// </summary>
    public class ExtensionAPIAutomation : REX.Common.REXExtensionObject, REX.API.IAutomation
    {
        public ExtensionAPIAutomation(REX.Common.REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// The cast holds only when the owning extension is this project's Extension class.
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

        public int Compare(REX.API.REXElementData ElementData, REX.API.REXElementData CmpElementData)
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

        public int Execute(List<object> Element, string Template, bool Progress)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        List<string> REX.API.IAutomation.Execute(List<object> Element, string Template, bool Progress)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        List<string> REX.API.IAutomation.Execute(object Element, string Template)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }

    public class ExtensionAPI : REX.Common.REXExtensionObject, REX.API.IExtensionAPI
    {
        private ExtensionAPIAutomation AutomationRef;

        public ExtensionAPI(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            // Shares the owning extension, so the automation object's ThisMainExtension resolves
            // to the same Extension.
            AutomationRef = new ExtensionAPIAutomation(base.ThisExtension);
        }

        internal Extension ThisMainExtension
        {
            get
            {
                return (Extension)ThisExtension;
            }
        }

        public IAutomation Automation
        {
            get
            {
                return AutomationRef;
            }
        }

        public IReinforcement Reinforcement
        {
            get
            {
                // No reinforcement interface is offered, so callers must handle null.
                return null;
            }
        }
    }
}
