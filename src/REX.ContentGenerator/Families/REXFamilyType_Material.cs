namespace REX.ContentGenerator.Families
{
    /// <summary>A material of a materials database, to be created as a material of the document.</summary>
    public class REXFamilyType_Material : REXFamilyType
    {
        public REXMaterialParameters Parameters = new REXMaterialParameters();

        public REXFamilyType_Material()
        {
        }

        public REXFamilyType_Material(REXFamilyType_Material pattern) : base(pattern)
        {
            Parameters.Description = new REXMaterialDescription(pattern.Parameters.Description);
            Parameters.Characteristics = new REXMaterialCharacteristics(pattern.Parameters.Characteristics);
        }

        public override ECategoryType CategoryType
        {
            get { return ECategoryType.MATERIAL; }
        }

        public override REXDescription Description
        {
            get { return Parameters.Description; }
        }
    }

    public class REXMaterialParameters
    {
        public REXMaterialDescription Description = new REXMaterialDescription();
        public REXMaterialCharacteristics Characteristics = new REXMaterialCharacteristics();
    }

    /// <summary>The material's database entry: database, name and the material kind's name.</summary>
    public class REXMaterialDescription : REXDBDescription
    {
        public string TYPE { get; set; } = "";

        public REXMaterialDescription()
        {
        }

        public REXMaterialDescription(REXMaterialDescription pattern)
        {
            CopyFrom(pattern);
        }
    }

    /// <summary>The material's characteristics in base units: Young's modulus E, Poisson's ratio NU, unit weight RO, strength RE.</summary>
    public class REXMaterialCharacteristics : REXDescription
    {
        public double E { get; set; }
        public double NU { get; set; }
        public double RO { get; set; }
        public double RE { get; set; }

        public REXMaterialCharacteristics()
        {
        }

        public REXMaterialCharacteristics(REXMaterialCharacteristics pattern)
        {
            CopyFrom(pattern);
        }
    }
}
