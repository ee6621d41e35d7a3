namespace REX.ContentGenerator.Families
{
    /// <summary>
    /// A section family type of the BIM host's project taken from a section database: its family name and its
    /// parameters (name, shape and dimensions).
    /// </summary>
    public class REXFamilyType_DBSection : REXFamilyType
    {
        public REXSectionParameters Parameters = new REXSectionParameters();

        public REXFamilyType_DBSection()
        {
        }

        public REXFamilyType_DBSection(REXFamilyType_DBSection pattern) : base(pattern)
        {
            Parameters = new REXSectionParameters(pattern.Parameters);
        }

        public override ECategoryType CategoryType
        {
            get { return ECategoryType.SECTION; }
        }

        public override REXDescription Description
        {
            get { return Parameters.Description; }
        }
    }

    /// <summary>The database section's parameters: its name, its description (shape) and its dimensions.</summary>
    public class REXSectionParameters
    {
        public string Name
        {
            get { return Description.NAME; }
            set { Description.NAME = value; }
        }
        public REXSectionDescription Description = new REXSectionDescription();
        public REXSectionDimensions Dimensions = new REXSectionDimensions();
        public REXSectionCharacteristics Characteristics = new REXSectionCharacteristics();

        public REXSectionParameters()
        {
        }

        public REXSectionParameters(REXSectionParameters pattern)
        {
            Description = new REXSectionDescription(pattern.Description);
            Dimensions = new REXSectionDimensions(pattern.Dimensions);
            Characteristics = new REXSectionCharacteristics(pattern.Characteristics);
        }

        public string GetName()
        {
            return Name;
        }
    }

    /// <summary>The section's database entry: its database, name, name in the document and shape number.</summary>
    public class REXSectionDescription : REXDBDescription
    {
        public int SHAPE_TYPE { get; set; }
        public string NAME_REVIT { get; set; } = "";

        public REXSectionDescription()
        {
        }

        public REXSectionDescription(REXSectionDescription pattern)
        {
            CopyFrom(pattern);
        }
    }

    /// <summary>
    /// The section's dimensions under the section database's names: height H, width B, web EA and flange ES
    /// thickness; an angle's legs VY, VZ and their parts beyond the corner VPY, VPZ.
    /// </summary>
    public class REXSectionDimensions : REXDescription
    {
        public double H { get; set; }
        public double B { get; set; }
        public double EA { get; set; }
        public double ES { get; set; }
        public double VY { get; set; }
        public double VZ { get; set; }
        public double VPY { get; set; }
        public double VPZ { get; set; }

        public REXSectionDimensions()
        {
        }

        public REXSectionDimensions(REXSectionDimensions pattern)
        {
            CopyFrom(pattern);
        }
    }

    /// <summary>The database section's characteristics: area and moments of inertia.</summary>
    public class REXSectionCharacteristics : REXDescription
    {
        public double AX { get; set; }
        public double IX { get; set; }
        public double IY { get; set; }
        public double IZ { get; set; }

        public REXSectionCharacteristics()
        {
        }

        public REXSectionCharacteristics(REXSectionCharacteristics pattern)
        {
            CopyFrom(pattern);
        }
    }
}
