/*
 * Defines bit-flag values for module and option kinds; an option file stores a summed OptionType
 * value that is tested bitwise.
 */
namespace prinorelNet.Serialization
{
    public enum ModuleType
    {
        Unknown,
        Beam = 0x0001,
        Column = 0x0002,
        Slab = 0x0004,
        Footing = 0x0008,
        ContinuousFooting = 0x0010,
        Wall = 0x0020,
        DeepBeam = 0x0040,
        Joint = 0x0080,
        AllOptions = 0x8888,
    }

    public enum OptionType
    {
        /// <summary>
        /// Zero, so a bitwise test for it matches any stored sum.
        /// </summary>
        Unknown,
        Calculation = 0x0001,
        Slender = 0x0002,
        Detailing = 0x0004,
        Concrete = 0x0008,
        Steel = 0x0010,
        Ground = 0x0020,
        Geotechnic = 0x0040,
        /// <summary>
        /// Level and Drawing are looked up under their own settings element, not the module's.
        /// </summary>
        Level = 0x0080,
        Drawing = 0x0100,
    }
}
