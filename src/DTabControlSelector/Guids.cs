/*
 * Collects COM identifiers as strings: interface IDs, the class IDs that TabControlSelector and
 * TabControlSelectorDummy carry in their Guid attributes, and the type library ID with its version
 * 39.3.
 */
namespace Autodesk.Common.DTabControlSelector
{
    class Guids
    {
        public const string IGUID_ITabControlSelector = "3234D04D-A484-45A4-BEF2-A1C66859B388";
        public const string CGUID_TabControlSelector = "691CFC43-4AE9-4B96-8E49-5CEB55F01312";
        public const string IGUID_ITabControlSelectorCallbacks = "A869A913-8DD0-4C68-94C3-59061B9F1734";
        public const string IGUID_ITabControlSelectorDummy = "2E6530B9-B2EC-4EED-881C-8987E752602B";
        public const string CGUID_TabControlSelectorDummy = "9118448E-39C8-4604-A1CF-E8C02AE77866";

        public const string LGUID_DTabControlSelector = "B6BEEC5C-45B5-49AE-9DF9-63C3E7931CB1";
        /// <summary>
        /// Must agree with LVERTXT_DTabControlSelector, which spells the same major and minor
        /// version as text.
        /// </summary>
        public const int LVERMAJ_DTabControlSelector = 39;
        public const int LVERMIN_DTabControlSelector = 3;
        public const string LVERTXT_DTabControlSelector = "39.3";
    }
}
