/*
 * Event argument classes carry the data for the delegates declared with the framework's types, one
 * class per event family. All fields are public and writable, and the parameterless constructors
 * leave them at their defaults. The manager and units-category delegates pass their argument by
 * ref, so a handler can replace the whole object as well as change its fields.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.REX.Framework
{
    public class REXRegionalSettingsFormEventArgs : EventArgs
    {
        public string Name;
        public object Object;
        public REXDialogResult DialogResult;

        public REXRegionalSettingsFormEventArgs()
        {
        }
    }

    public class REXRegionalSettingsCatalogueControlEventArgs : EventArgs
    {
        public EventType Type;
        public string Name;

        public REXRegionalSettingsCatalogueControlEventArgs(EventType type, string name)
        {
            Type = type;
            Name = name;
        }

        public enum EventType
        {
            Added = 0,
            Removed = 1,
            Selected = 2,
            MovedUp = 3,
            MovedDown = 4,
            SetCurrent = 5,
            /// <summary>
            /// These aliases share the numbers above, so a switch on Type sees BUTTON_ADD and Added
            /// as one case and cannot list both as separate labels.
            /// </summary>
            BUTTON_ADD = Added,
            BUTTON_REMOVE = Removed,
            SELECTED_INDEX_CHANGED = Selected,
            BUTTON_UP = MovedUp,
            BUTTON_DOWN = MovedDown,
            BUTTON_DEFAULT = SetCurrent,
            AddCategoryRegionalSettingsSelect = Added, RemoveCategoryRegionalSettingsSelect = Removed,
        }
    }

    public class REXManagerEventArgs : EventArgs
    {
        public REXManagerEventType Type;
        public object Object;

        public REXManagerEventArgs()
        {
        }
    }

    public class REXProgressEventArgs : EventArgs
    {
        public IREXProgress Progress;
        public bool Break;

        public REXProgressEventArgs()
        {
        }
    }

    public class REXErrorsEventArgs : EventArgs
    {
        public string Name;
        public string Description;
        public object Tag;

        public REXErrorsEventArgs()
        {
        }
    }

    public class REXUnitsCategorySettingsEventArgs : EventArgs
    {
        public object ExternalUnitId;
        public string Name;
        public bool Exponential;
        public double Precision;
        public string Definition;
        public REXUnitsDisplayTypes DisplayType;
        public REXUnitsSystemType DisplaySystem;
        /// <summary>
        /// Data starts as an empty dictionary, so handlers can add entries without a null check
        /// unless someone assigns null to the field.
        /// </summary>
        public Dictionary<string, object> Data = new Dictionary<string, object>();

        public REXUnitsCategorySettingsEventArgs()
        {
        }
    }
}
