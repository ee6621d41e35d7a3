/*
 * Root of the configuration tree: one slot per module data holder, level and drawing options, and
 * a CRC_CfgDataContent record of which options are present. SetContent and ResetContent maintain
 * that record. Level and Drawing are stored under their own entry, while every other option is a
 * bit in a mask kept per module. ResetData nulls the matching tree slot and then calls
 * ResetContent, so data and record are cleared together. setTreeData on the option classes does
 * not touch the record, so SetContent has to be called separately.
 */
using System;
using System.Xml.Serialization;
using prinorelNet.Serialization;
namespace prinorelNet
{
    [Serializable]
    public class CRC_CfgData : CRC_Data
    {
        /// <summary>
        /// Created along with the object; together with the setter below, this means Content is
        /// never null.
        /// </summary>
        CRC_CfgDataContent content = new CRC_CfgDataContent();

        public CRC_CfgDataContent Content
        {
            // A null assignment is ignored and the existing record is kept.
            set { content = value == null ? content : value; }
            get { return content; }
        }
        /// <summary>
        /// All of these default to null; ResetData checks each module holder before writing to it.
        /// </summary>
        public CRC_LevelOptData LevelData { get; set; }
        public CRC_DrawingOptData DrawingData { get; set; }
        public CRC_BM_Data BMData { get; set; }
        public CRC_CL_Data CLData { get; set; }
        public CRC_CF_Data CFData { get; set; }
        public CRC_WL_Data WLData { get; set; }
        public CRC_SF_Data SFData { get; set; }
        public CRC_SL_Data SLData { get; set; }
        public CRC_WALL_Data WALLData { get; set; }

        /// <summary>
        /// Level and Drawing overwrite their entry with the option's own value, so repeating the
        /// call changes nothing. Any other option is ORed into the module's mask and the other bits
        /// are kept. For example, a mask of 1 with an option value of 4 becomes 5, and calling
        /// again keeps 5.
        /// </summary>
        public void SetContent(ModuleType module, OptionType option)
        {
            // The enum value is used as-is as the mask, so options meant to be tracked
            // independently need non-overlapping bits.
            ulong u = (ulong)option;
            switch (option)
            {
                case OptionType.Level:
                case OptionType.Drawing:
                    {
                        content[option] = u;
                    }
                    break;
                default:
                    content[module] = content[module] | u;
                    break;
            }
        }

        /// <summary>
        /// Reverses SetContent. Level and Drawing entries are zeroed, and other options have their
        /// bits cleared with AND NOT. A mask of 5 with an option value of 4 gives 1, and clearing
        /// an option that is not set leaves the mask unchanged.
        /// </summary>
        public void ResetContent(ModuleType module, OptionType option)
        {
            ulong u = (ulong)option;
            switch (option)
            {
                case OptionType.Level:
                case OptionType.Drawing:
                    {
                        content[option] = 0L;
                    }
                    break;
                default:
                    content[module] = content[module] & ~u;
                    break;
            }
        }

        /// <summary>
        /// Level and Drawing are cleared whatever the module. Otherwise the module selects a
        /// holder, and the tree is left untouched if that holder is null or has no slot for the
        /// option, for example Slender for Beam.
        /// </summary>
        public void ResetData(ModuleType module, OptionType option)
        {
            if (option == OptionType.Level)
                LevelData = null;
            else if (option == OptionType.Drawing)
                DrawingData = null;
            else
            {
                // When the module matches but its holder is null, control falls through the
                // remaining conditions, none of which match that module, so no data changes.
                if (module == ModuleType.Beam &&
                    BMData != null)
                {
                    switch (option)
                    {
                        case OptionType.Calculation:
                            BMData.CalculationOptions = null;
                            break;
                        case OptionType.Detailing:
                            BMData.DetialingOptions = null;
                            break;
                        case OptionType.Steel:
                            BMData.SteelOptions = null;
                            break;
                        case OptionType.Concrete:
                            BMData.ConcreteOptions = null;
                            break;
                    }
                }
                else if (module == ModuleType.ContinuousFooting &&
                    CFData != null)
                {
                    switch (option)
                    {
                        case OptionType.Calculation:
                            CFData.CalculationOptions = null;
                            break;
                        case OptionType.Detailing:
                            CFData.DetialingOptions = null;
                            break;
                        case OptionType.Steel:
                            CFData.SteelOptions = null;
                            break;
                        case OptionType.Concrete:
                            CFData.ConcreteOptions = null;
                            break;
                        // Ground and Geotechnic slots exist only on the continuous-footing and
                        // footing holders; for other modules these options only change the content
                        // record.
                        case OptionType.Ground:
                            CFData.GroundParameters = null;
                            break;
                        case OptionType.Geotechnic:
                            CFData.GeotechnicOptions = null;
                            break;
                    }
                }
                else if (module == ModuleType.Column &&
                    CLData != null)
                {
                    switch (option)
                    {
                        case OptionType.Calculation:
                            CLData.CalculationOptions = null;
                            break;
                        // Slender is a slot only on the column holder.
                        case OptionType.Slender:
                            CLData.SlenderOptions = null;
                            break;
                        case OptionType.Detailing:
                            CLData.DetailingOptions = null;
                            break;
                        case OptionType.Steel:
                            CLData.SteelOptions = null;
                            break;
                        case OptionType.Concrete:
                            CLData.ConcreteOptions = null;
                            break;
                    }
                }
                else if (module == ModuleType.Slab &&
                    SLData != null)
                {
                    switch (option)
                    {
                        case OptionType.Calculation:
                            SLData.CalculationOptions = null;
                            break;
                        case OptionType.Detailing:
                            SLData.DetailingOptions = null;
                            break;
                        case OptionType.Steel:
                            SLData.SteelOptions = null;
                            break;
                        case OptionType.Concrete:
                            SLData.ConcreteOptions = null;
                            break;
                    }
                }
                else if (module == ModuleType.Footing &&
                    SFData != null)
                {
                    // The Footing module maps to SFData, while ContinuousFooting maps to CFData.
                    switch (option)
                    {
                        case OptionType.Calculation:
                            SFData.CalculationOptions = null;
                            break;
                        case OptionType.Detailing:
                            SFData.DetailingOptions = null;
                            break;
                        case OptionType.Steel:
                            SFData.SteelOptions = null;
                            break;
                        case OptionType.Concrete:
                            SFData.ConcreteOptions = null;
                            break;
                        case OptionType.Ground:
                            SFData.GroundParameters = null;
                            break;
                        case OptionType.Geotechnic:
                            SFData.GeotechnicOptions = null;
                            break;
                    }
                }
                else if (module == ModuleType.DeepBeam &&
                    WLData != null)
                {
                    // The DeepBeam module maps to the WLData holder.
                    switch (option)
                    {
                        case OptionType.Calculation:
                            WLData.CalculationOptions = null;
                            break;
                        case OptionType.Detailing:
                            WLData.DetailingOptions = null;
                            break;
                        case OptionType.Steel:
                            WLData.SteelOptions = null;
                            break;
                        case OptionType.Concrete:
                            WLData.ConcreteOptions = null;
                            break;
                    }
                }
                else if (module == ModuleType.Wall &&
                    WALLData != null)
                {
                    switch (option)
                    {
                        case OptionType.Calculation:
                            WALLData.CalculationOptions = null;
                            break;
                        case OptionType.Detailing:
                            WALLData.DetailingOptions = null;
                            break;
                        case OptionType.Steel:
                            WALLData.SteelOptions = null;
                            break;
                        case OptionType.Concrete:
                            WALLData.ConcreteOptions = null;
                            break;
                    }
                }
            }
            // Runs after the clearing and outside every branch, so the record entry is cleared
            // even when the module's holder was null or had no such slot.
            ResetContent(module, option);
        }
    }
}
