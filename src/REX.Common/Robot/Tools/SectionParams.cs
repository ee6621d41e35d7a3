using REX.Common.Geometry;

namespace REX.Common.Robot.Tools
{
    /// <summary>
    /// A bar section as the connection dialogs show it: family ("HEA") and name ("HEA 240"), material, the host's
    /// section type and shape, and the dimensions in base units.
    /// </summary>
    public class SectionParams
    {
        public string familyName = "";
        public string name = "";
        public string materialName = "";
        public int type;
        public int shapeType;
        public REXSectionDimens Dimens = new REXSectionDimens();

        public void Copy(SectionParams pattern)
        {
            familyName = pattern.familyName;
            name = pattern.name;
            materialName = pattern.materialName;
            type = pattern.type;
            shapeType = pattern.shapeType;
            Dimens.Copy(pattern.Dimens);
        }
    }
}
