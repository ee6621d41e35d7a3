namespace REX.ContentGenerator.Families
{
    /// <summary>
    /// A section family type of the BIM host's project taken from a section database: its family name and its
    /// parameters (name, shape and dimensions).
    /// </summary>
    public class REXFamilyType_DBSection
    {
        public string FamilyName = "";
        public REXSectionParameters Parameters = new REXSectionParameters();
    }

    /// <summary>The database section's parameters: its name, its description (shape) and its dimensions.</summary>
    public class REXSectionParameters
    {
        public string Name = "";
        public REXSectionDescription Description = new REXSectionDescription();
        public REXSectionDimensions Dimensions = new REXSectionDimensions();

        public string GetName()
        {
            return Name;
        }
    }

    /// <summary>The section's shape, as the section database numbers it.</summary>
    public class REXSectionDescription
    {
        public int SHAPE_TYPE;
    }

    /// <summary>
    /// The section's dimensions under the section database's names: height H, width B, web EA and flange ES
    /// thickness; an angle's legs VY, VZ and their parts beyond the corner VPY, VPZ.
    /// </summary>
    public class REXSectionDimensions
    {
        public double H;
        public double B;
        public double EA;
        public double ES;
        public double VY;
        public double VZ;
        public double VPY;
        public double VPZ;
    }
}
