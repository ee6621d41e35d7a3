using System;

namespace REX.Common
{
    /// <summary>
    /// One of the framework's parameters kept on host elements: its kind, its name (the shared
    /// parameter is named REX_&lt;Name&gt;) and the id of its shared parameter definition, set when
    /// the parameters file is read.
    /// </summary>
    public class REXParameter
    {
        /// <summary>
        /// ID: the id of the element the data was written for; NAME: the extensions whose data the
        /// element holds (separated by ';'); EXTENSION: the extension that generated the element;
        /// PARAMETERS_VERSION: the framework version the parameters were bound by (on the project);
        /// REVERSE: the elements generated (on the project); DATA: the extensions' data kept on the
        /// element.
        /// </summary>
        public enum ParameterType
        {
            ID,
            NAME,
            EXTENSION,
            PARAMETERS_VERSION,
            REVERSE,
            DATA,
            Mark,
        }

        /// <summary>
        /// NEW: no data; LOADED (Own): written for this element; LOADED_OTHER (Typical): copied
        /// with another element; LOADED_CHILD (Updated): kept on the host of this element.
        /// </summary>
        public enum ParameterState
        {
            NEW,
            LOADED,
            LOADED_CHILD,
            LOADED_OTHER,
            Own = LOADED,
            Typical = LOADED_OTHER,
            Updated = LOADED_CHILD,
            // The RC beam's states of an element: it holds no module's data; the module's data (with other modules'
            // too); no data of the module, with or without the other modules' defaults.
            None = 4, DataHave = LOADED, CreatedOtherExtensionsPresent = LOADED_OTHER, DataNotHave = 5, DataNotHaveDefault = 6,
        }

        public REXParameter(ParameterType Type, string Name)
        {
            this.Type = Type;
            this.Name = Name;
        }

        public ParameterType Type { get; private set; }

        public string Name { get; private set; }

        public Guid Id { get; set; }
    }
}
