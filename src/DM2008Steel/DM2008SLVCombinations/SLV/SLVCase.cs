/*
 * Plain record of one seismic load case as listed for selection: its selection flag, number,
 * label, name and the display text of its analysis type.
 */
namespace DM2008Steel.DM2008SLVCombinations.SLV
{
    public class SLVCase
    {
        public bool selected;
        public int caseNumber;
        public string label;
        public string name;
        public string analizeType;

        public SLVCase(bool selected, int caseNumber, string label, string name, string analizeType)
        {
            this.selected = selected;
            this.caseNumber = caseNumber;
            this.label = label;
            this.name = name;
            this.analizeType = analizeType;
        }
    }
}
