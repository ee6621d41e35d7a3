/*
 * Holds one UInt64 value per module plus two for the Level and Drawing options, and maps the
 * ModuleType and OptionType enums onto them through two indexers. Keys without a case read as 0
 * and ignore writes, so only eight modules and those two options can hold a value. Clean resets
 * every enum value through the indexers and the constructor calls it, so a new instance starts
 * with all ten properties at 0.
 */
using System;
using System.Xml.Serialization;

namespace prinorelNet.Serialization
{
    [Serializable]
    public class CRC_CfgDataContent
    {
        public UInt64 BeamSettings { get; set; }
        public UInt64 ColumnSettings { get; set; }
        public UInt64 SlabSettings { get; set; }
        public UInt64 FootingSettings { get; set; }
        public UInt64 ContinuousFootingSettings { get; set; }
        public UInt64 WallSettings { get; set; }
        public UInt64 DeepBeamSettings { get; set; }
        public UInt64 JointSettings { get; set; }
        public UInt64 LevelSettings { get; set; }
        public UInt64 DrawingSettings { get; set; }

        //Функция очистки всех данных о конфигурации
        public void Clean()
        {
            // Enum.GetValues yields every defined member; those without a case in the indexer
            // setter fall to default and are skipped without error.
            foreach (ModuleType module in Enum.GetValues(typeof(ModuleType)))
            {
                this[module] = 0;
            }
            foreach (OptionType optiion in Enum.GetValues(typeof(OptionType)))
            {
                this[optiion] = 0;
            }
        }
        public CRC_CfgDataContent()
        {
            Clean(); 
        }

        /// <summary>
        /// Only Level and Drawing have storage. this[OptionType.Steel] returns 0 and assigning to
        /// it does nothing, so option kinds such as Steel, Calculation or Detailing cannot be
        /// recorded through this indexer.
        /// </summary>
        public UInt64 this[OptionType key]
        {
            get
            {
                switch (key)
                {
                    case OptionType.Level:
                        return LevelSettings;
                    case OptionType.Drawing:
                        return DrawingSettings;
                    default:
                        return 0;
                }
            }
            set
            {
                switch (key)
                {
                    case OptionType.Level:
                        LevelSettings = value;
                        break;
                    case OptionType.Drawing:
                        DrawingSettings = value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Each of the eight modules maps to its own property. A value outside those cases, such as
        /// an arbitrary number cast to ModuleType, reads as 0 and is not stored.
        /// </summary>
        public UInt64 this[ModuleType key]
        {
            get
            {
                switch (key)
                {
                    case ModuleType.Beam:
                        return BeamSettings;
                    case ModuleType.Column:
                        return ColumnSettings;
                    case ModuleType.Slab:
                        return SlabSettings;
                    case ModuleType.Footing:
                        return FootingSettings;
                    case ModuleType.ContinuousFooting:
                        return ContinuousFootingSettings;
                    case ModuleType.Wall:
                        return WallSettings;
                    case ModuleType.DeepBeam:
                        return DeepBeamSettings;
                    case ModuleType.Joint:
                        return JointSettings;
                    default:
                        return 0;
                }
            }
            // The setter replaces the old value rather than combining with it, so a caller that
            // wants to combine values must read, combine and write back.
            set
            {
                switch (key)
                {
                    case ModuleType.Beam:
                        BeamSettings = value;
                        break;
                    case ModuleType.Column:
                        ColumnSettings = value;
                        break;
                    case ModuleType.Slab:
                        SlabSettings = value;
                        break;
                    case ModuleType.Footing:
                        FootingSettings = value;
                        break;
                    case ModuleType.ContinuousFooting:
                        ContinuousFootingSettings = value;
                        break;
                    case ModuleType.Wall:
                        WallSettings = value;
                        break;
                    case ModuleType.DeepBeam:
                        DeepBeamSettings = value;
                        break;
                    case ModuleType.Joint:
                        JointSettings = value;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
