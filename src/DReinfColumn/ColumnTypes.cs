using REX.Common;

namespace REX.DReinfColumn
{
    /// <summary>
    /// The stirrups' shape (the data's TypeReinf: closed rectangle 1, ring 2, rectangle with cross ties 3, single
    /// cross 4) and distribution (TypeDistReinf: along the column 1, denser at the bottom 2, denser at both ends 3),
    /// in the numbering of RnfStirType and RnfStirDistType.
    /// </summary>
    internal static class ColumnStirrup
    {
        public enum eColumnStirrupType
        {
            SEGMENT = 1,
            RING = 2,
            RECT_WITH_CROSS = 3,
            SINGLE_CROSS = 4
        }

        public enum eColumnStirrupDistribution
        {
            BY_COLUMN = 1,
            BY_BEAM = 2,
            DISCRETE = 3
        }
    }

    /// <summary>
    /// The analysis host's column section kinds in the data's SectType numbering (rectangle 2, L 3, T 4, circle 7,
    /// polygon 10, Z 11, the two asymmetric round ones 12 and 13).
    /// </summary>
    internal enum DGAXXColumn
    {
        ecstRectangular = 2,
        ecstL = 3,
        ecstI = 4,
        ecstCircular = 7,
        ecstOctagon = 10,
        ecstZ = 11,
        ecstAsymmInnerRadius = 12,
        ecstAsymmOuterRadius = 13
    }

    /// <summary>
    /// The name the module's data is kept under on an element (the module's name).
    /// </summary>
    internal static class ExtensionId
    {
        public const string REX_DRC_ID = "DReinfColumn";
    }

    internal partial class Data
    {
        /// <summary>
        /// How the data is written: the simplest mode (DM_SIMPLEST) keeps no host information (the rebars' ids).
        /// </summary>
        public new DataMode Mode { get; set; } = DataMode.Automatic;

        /// <summary>
        /// The column's reinforcement follows changes of the column (the host's dynamic update).
        /// </summary>
        public bool EnableDynamicUpdate;
    }
}

namespace REX.Common.Revit.Storage
{
    /// <summary>
    /// The header of a module's data on an element: whether the module regenerates it when the element changes.
    /// </summary>
    internal class REXStorageExtensionHeader : REXStorage
    {
        private readonly string Name;

        public REXStorageExtensionHeader(Autodesk.Revit.DB.Element Element, REXExtension Extension, bool ReadOnly, bool Create)
            : base(Element, ReadOnly, new System.Guid("{6C0E2A8B-3A1D-4E55-9D2B-7F0B1D6C2E05}"), "REXStorageExtensionHeader")
        {
            Name = Extension.ThisContext.Extension.Name + ".EnableDynamicUpdate";
        }

        /// <summary>On unless the module's data on the element says otherwise.</summary>
        public bool EnableDynamicUpdate
        {
            get { return Get(Name) != bool.FalseString; }
            set { Set(Name, value.ToString()); }
        }
    }
}
