/*
 * Defines what the host-specific selection classes provide. Get reads the host's current selection
 * and GetAll reads every element, both turned into REXSelectionElements by the given options and
 * filter. SaveData, LoadData and SaveAdditionalData store and read named data on host elements.
 */
namespace REX.Selection
{
    public delegate bool REXSelectionModuleCondition(REXSelectionModule element);
    public delegate bool REXSelectionElementCondition(REXSelectionElement element);
    public delegate bool REXSelectionGroupCondition(REXSelectionGroupData element);

    public interface IREXSelection
    {
        REXSelectionElements Get(REXSelectionOptions options, string context);
        REXSelectionElements Get(REXSelectionOptions options, REXSelectionFilter filter);

        REXSelectionElements GetAll(REXSelectionOptions options, string context);
        REXSelectionElements GetAll(REXSelectionOptions options, REXSelectionFilter filter);

        bool SaveAdditionalData(object element, REXSelectionElement selectedElement);
        bool SaveData(object element, string dataName, object data);
        object LoadData(object element, string dataName);
    }
}
