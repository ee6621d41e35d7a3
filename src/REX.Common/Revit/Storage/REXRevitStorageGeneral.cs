/*
 * Declares REXFieldType and the contract for reading and writing REX extension data on Revit
 * elements of type T. An implementation is set up with the Revit application first. It then maps
 * elements or the current selection to extension ids and host elements and reports the selection
 * state. It also toggles dynamic update globally or by name, stores regional settings, and gets or
 * sets parameter values.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit;
using Autodesk.REX.Framework;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.ApplicationServices;

using REX.Common;

namespace REX.Common.Revit.Storage
{
    public enum REXFieldType
    {
        Simple,
        List,
        Dictionary
    }

    public interface IREXStorageGeneral<T>
    {        
        bool Setup(Application revitApp);

        IList<T> GetElements();

        /// <summary>
        /// Each lookup returns extension ids and passes the related host elements back through the
        /// ref argument.
        /// </summary>
        string GetExtensionIdFromElement(T element, ref T hostElementRet);
        string GetExtensionIdFromElement(T element, ref T hostElementRet, Boolean recognizeHost);
        List<string> GetExtensionsIdFromElement(T element, ref List<T> hostElementsRet);        
        List<string> GetExtensionsIdFromElement(T element, ref List<T> hostElementsRet, Boolean recognizeHost);

        string GetExtensionIdFromSelection();
        string GetExtensionIdFromSelection(ref T hostElementRet);
        string[] GetExtensionsIdFromSelection();
        string[] GetExtensionsIdFromSelection(ref T hostElementRet);
        List<string> GetExtensionsListIdFromSelection(ref T hostElementRet);
        List<string> GetExtensionsListIdFromSelection(ref List<T> hostElementsRet);        
        List<string> GetExtensionsListIdFromSelection(ref List<T> hostElementsRet, Boolean explicite);

        /// <summary>
        /// When omitted, the document defaults to null and the fallback result defaults to true;
        /// the named overloads add a name argument.
        /// </summary>
        bool IsGlobalDynamicUpdateEnabled(Autodesk.Revit.DB.Document document = null, bool defaultValue = true);
        bool IsGlobalDynamicUpdateEnabled(string name, Autodesk.Revit.DB.Document document = null, bool defaultValue = true);
        void EnableGlobalDynamicUpdate(Boolean enable, Autodesk.Revit.DB.Document document = null);
        void EnableGlobalDynamicUpdate(string name, Boolean enable, Autodesk.Revit.DB.Document document = null);

        T GetHostElement(T element);

        Boolean IsExtensionsData(T element);
        Boolean Multiselection();
        Boolean Multiselection(Boolean hostsOnly);
        Boolean NoSelection();

        /// <summary>
        /// Preferences.manager_ManagerEvent treats a false return from LoadRegionalSettings as the
        /// signal to load the default regional settings.
        /// </summary>
        Boolean SaveRegionalSettings(IREXPreferences2 preferences);
        Boolean LoadRegionalSettings(IREXPreferences2 preferences);

        string GetValue(T element, REXParameter.ParameterType type);
        /// <summary>
        /// The value is passed by ref, so an implementation can hand back a changed string along
        /// with the success flag.
        /// </summary>
        bool SetValue(T element, REXParameter.ParameterType type, ref string value);
        REXParameter.ParameterState State(T element);
    }
}
