/*
 * Exposes the extension's public API object, whose Automation part is created in the constructor
 * and whose Reinforcement part is always null.
 */
using REX.API;
using REX.Common;

namespace REX.DInventor2Robot
{
    public class ExtensionAPI : REXExtensionObject, IExtensionAPI
    {
        public ExtensionAPI(REXExtension Ext):base(Ext) 
        {
            AutomationRef = new ExtensionAPIAutomation(ThisExtension);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the owning extension is not this module's
        /// Extension.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get
            {
                return (Extension)ThisExtension;
            }
        }

        #region IExtensionAPI Members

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
                // No reinforcement interface is offered, so callers receive null.
                return null;
            }
        }

        #endregion

        private ExtensionAPIAutomation AutomationRef;
    }
}
