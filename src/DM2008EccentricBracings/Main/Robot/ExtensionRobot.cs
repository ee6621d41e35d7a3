using System;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DM2008EccentricBracings.Main.Robot
{
    /// <summary>
    /// Robot-side handler of the extension lifecycle. Every callback here is empty or returns a
    /// fixed value.
    /// </summary>
    internal class ExtensionRobot : REX.Common.REXExtensionObject, REX.Common.IREXExtension
    {
        public ExtensionRobot(REX.Common.REXExtension Ext) : base(Ext) { }

        internal Extension ThisMainExtension
        {
            // This cast throws InvalidCastException unless the owning extension is an Extension.
            get { return (Extension)ThisExtension; }
        }

        /// <summary>
        /// Operations to do on very first initialization of the extension.
        /// </summary>
        /// <returns>true if must continue initialization else extension will close.</returns>
        public bool OnInitialize()
        {
            // Returning true lets initialization continue; false would close the extension.
            return true;
        }

        /// <summary>
        /// Creation of the data.
        /// </summary>
        public void OnCreate()
        {
        }

        /// <summary>
        /// Creation of the dialogs.
        /// </summary>
        public void OnCreateDialogs()
        {
        }

        /// <summary>
        /// Creation of the layout.
        /// </summary>
        public void OnCreateLayout()
        {
        }

        /// <summary>
        /// Initialization of the dialog after they are created.
        /// </summary>
        public void OnSetDialogs()
        {
        }

        /// <summary>
        /// Initialization of the data after the dialogs are created.
        /// </summary>
        public void OnSetData()
        {
        }

        /// <summary>
        /// Initialization of the results view.
        /// </summary>
        public void OnShowResults()
        {
        }

        /// <summary>
        /// Notifies a layout has been activated (shown on screen).
        /// </summary>
        /// <param name="LItem">Layout activated.</param>
        /// <param name="Activate">True if layout must be activated.</param>
        public void OnActivateLayout(REX.Common.REXLayoutItem LItem, bool Activate)
        {
        }

        /// <summary>
        /// Notifies an error has been selected by the end user (from INotifyHost).
        /// </summary>
        public void OnErrorSelected(REXErrorsEventArgs e)
        {
        }

        /// <summary>
        /// Notification status "Run" button.
        /// </summary>
        /// <returns>true if data can run.</returns>
        public bool OnCanRun()
        {
            // The Run button is always reported as usable.
            return true;
        }

        /// <summary>
        /// Operations to do on Run button pressed.
        /// </summary>
        public void OnRun()
        {
        }

        /// <summary>
        /// Notifies the extension system is closing to ask if it can close (order depend on system).
        /// </summary>
        /// <returns>true if extension can close.</returns>
        public bool OnCanClose()
        {
            // Closing is never blocked.
            return true;
        }

        /// <summary>
        /// Notifies the extension system is closing to ask if it can close.
        /// </summary>
        /// <param name="Type">Type of closing</param>
        /// <returns>true if extension can close.</returns>
        public bool OnCanClose(REXCanCloseType Type)
        {
            // Closing is never blocked, whatever the close type.
            return true;
        }

        /// <summary>
        /// Notifies the extension is being closing.
        /// </summary>
        public void OnClose()
        {
        }

        /// <summary>
        /// Notifies the extension system preferences have changed.
        /// </summary>
        public void OnPreferencesChanged()
        {
        }

        /// <summary>
        /// To customize the programmatically generated messages (@SOL:extension_Verif) .
        /// The extension is asked to provide the text of localized message content for every message key.
        /// </summary>
        /// <param name="Name">Message name to provide text for</param>
        /// <returns>Message string that corresponds to requested Name</returns>
        public string OnGetText(string Name)
        {
            // No message text is supplied for any name, so every key maps to an empty string.
            return "";
        }

        /// <summary>
        /// Notification on extension command (from command line).
        /// </summary>
        /// <param name="CommandStruct">Command name.</param>
        /// <returns>Command result (if depend on implementation) .</returns>
        public object OnCommand(ref REXCommand CommandStruct)
        {
            // Commands are not handled and no result is returned.
            return null;
        }

        /// <summary>
        /// To process system exchange and communication messages from other extensions.
        /// </summary>
        /// <param name="EventStruct">Extension event structure.</param>
        /// <returns>Appropriate event parameter.</returns>
        public object OnEvent(ref REXEvent EventStruct)
        {
            // Events from other extensions are not handled and no event parameter is returned.
            return null;
        }

        /// <summary>
        /// Validation of the dialogs (enabling, checking...).
        /// </summary>
        public void OnUpdateDialogs()
        {
        }

        /// <summary>
        /// Load data from project file.
        /// </summary>
        /// <returns>true if data was successfully loaded.</returns>
        public bool OnDataLoad()
        {
            // No data is read here, yet loading is always reported as successful.
            return true;
        }

        /// <summary>
        /// Notification of data loading.
        /// </summary>
        /// <param name="Result">True if data was successfully loaded otherwise false.</param>
        public void OnDataLoaded(bool Result)
        {

        }

        /// <summary>
        /// Save data to project file.
        /// </summary>
        /// <returns>true if data was successfully saved.</returns>
        public bool OnDataSave()
        {
            // No data is written here, yet saving is always reported as successful.
            return true;
        }

        /// <summary>
        /// Notification of data saving.
        /// </summary>
        /// <param name="Result">True if data was successfully saved otherwise false.</param>
        public void OnDataSaved(bool Result)
        {
        }

        /// <summary>
        /// Clear the data.
        /// </summary>
        /// <returns>true if data was successfully cleared.</returns>
        public bool OnClear(out bool Implemented)
        {
            // Reports the clear as not implemented here while still returning success.
            Implemented = false;

            return true;
        }

        /// <summary>
        /// Load template data.
        /// </summary>
        /// <returns>true if template data was successfully loaded.</returns>
        public bool OnLoadTemplate()
        {
            // Template loading is always reported as successful.
            return true;
        }

        /// <summary>
        /// Save template data.
        /// </summary>
        /// <returns>true if template data was successfully saved.</returns>
        public bool OnSaveTemplate()
        {
            // Template saving is always reported as successful.
            return true;
        }
    }
}
