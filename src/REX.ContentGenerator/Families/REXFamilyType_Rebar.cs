namespace REX.ContentGenerator.Families
{
    /// <summary>A rebar bar type of a bar database (steel, size, diameters, hook lengths), to be created in the document.</summary>
    public class REXFamilyType_RebarBarType : REXFamilyType
    {
        public REXRebarBarTypeDescription Parameters = new REXRebarBarTypeDescription();

        public REXFamilyType_RebarBarType()
        {
        }

        public REXFamilyType_RebarBarType(REXFamilyType_RebarBarType pattern) : base(pattern)
        {
            Parameters = new REXRebarBarTypeDescription(pattern.Parameters);
        }

        public override ECategoryType CategoryType
        {
            get { return ECategoryType.REBAR; }
        }

        public override REXDescription Description
        {
            get { return Parameters; }
        }
    }

    /// <summary>
    /// The bar type's database entry: database, steel and bar size (its name is "steel size"), the bar and bend
    /// diameters in metres, deformed or plain, and hook lengths per angle for bars and stirrups.
    /// </summary>
    public class REXRebarBarTypeDescription : REXDBDescription
    {
        public string Steel { get; set; } = "";
        public string BarSize { get; set; } = "";
        public double BarDiameter { get; set; }
        public double StandardBendDiameter { get; set; }
        public double StirrupBendDiameter { get; set; }
        public bool PlainBar { get; set; }
        public REXRebarBarTypeHook BarHook = new REXRebarBarTypeHook();
        public REXRebarBarTypeHook BarHookSeismic = new REXRebarBarTypeHook();
        public REXRebarBarTypeHook StirrupHook = new REXRebarBarTypeHook();
        public REXRebarBarTypeHook StirrupHookSeismic = new REXRebarBarTypeHook();

        public REXRebarBarTypeDescription()
        {
        }

        /// <summary>A description of an entry of the bar database named.</summary>
        public REXRebarBarTypeDescription(string dbName)
        {
            DBName = dbName;
        }

        /// <summary>The folder of the bar database (empty: the converter's databases folder).</summary>
        public string Directory { get; set; } = "";

        /// <summary>The longest bar the database entry gives (metres; 0: none given).</summary>
        public double MaxLength { get; set; }

        public double StandardBendDiamBar
        {
            get { return StandardBendDiameter; }
            set { StandardBendDiameter = value; }
        }

        public double StirrupBendDiamBar
        {
            get { return StirrupBendDiameter; }
            set { StirrupBendDiameter = value; }
        }

        /// <summary>The bend diameter of a bar's hook (metres).</summary>
        public double StandardBendDiamHook { get; set; }

        /// <summary>The bend diameter of a stirrup's hook (metres).</summary>
        public double StirrupBendDiamHook { get; set; }

        public REXRebarBarTypeDescription(REXRebarBarTypeDescription pattern)
        {
            CopyFrom(pattern);
            BarHook = new REXRebarBarTypeHook(pattern.BarHook);
            BarHookSeismic = new REXRebarBarTypeHook(pattern.BarHookSeismic);
            StirrupHook = new REXRebarBarTypeHook(pattern.StirrupHook);
            StirrupHookSeismic = new REXRebarBarTypeHook(pattern.StirrupHookSeismic);
        }

        public override string GetName()
        {
            if (!string.IsNullOrEmpty(NAME))
                return NAME;
            return (Steel + " " + BarSize).Trim();
        }
    }

    /// <summary>Hook lengths of a bar type for the 90, 135 and 180 degree hooks, in metres.</summary>
    public class REXRebarBarTypeHook
    {
        public double Angle90;
        public double Angle135;
        public double Angle180;

        public REXRebarBarTypeHook()
        {
        }

        public REXRebarBarTypeHook(REXRebarBarTypeHook pattern)
        {
            Angle90 = pattern.Angle90;
            Angle135 = pattern.Angle135;
            Angle180 = pattern.Angle180;
        }

        public double GetLength(EHookAngles angle)
        {
            switch (angle)
            {
                case EHookAngles.H90: return Angle90;
                case EHookAngles.H135: return Angle135;
                case EHookAngles.H180: return Angle180;
                default: return 0;
            }
        }
    }

    /// <summary>A rebar shape of a shape database (its code), with the hooks at its ends.</summary>
    public class REXFamilyType_RebarShape : REXFamilyType
    {
        public REXRebarShapeDescription Parameters = new REXRebarShapeDescription();

        public REXFamilyType_RebarShape()
        {
        }

        public REXFamilyType_RebarShape(REXFamilyType_RebarShape pattern) : base(pattern)
        {
            Parameters = new REXRebarShapeDescription(pattern.Parameters);
        }

        public override ECategoryType CategoryType
        {
            get { return ECategoryType.REBAR_SHAPE; }
        }

        public override REXDescription Description
        {
            get { return Parameters; }
        }
    }

    /// <summary>
    /// The shape's database, code, dimensions (segment lengths by name), stirrup or bar, and hooks (angle and
    /// orientation) at start and end; its name is the code followed by the hooks' angles when there are any.
    /// </summary>
    public class REXRebarShapeDescription : REXDBDescription
    {
        public string Code { get; set; } = "";
        public bool Stirrup { get; set; }
        public EHookAngles HookStart { get; set; }
        public EHookAngles HookEnd { get; set; }
        public EHookOrient HookOrientStart { get; set; }
        public EHookOrient HookOrientEnd { get; set; }
        public REXRebarShapeDimensions Dimensions = new REXRebarShapeDimensions();

        public REXRebarShapeDescription()
        {
        }

        public REXRebarShapeDescription(REXRebarShapeDescription pattern)
        {
            CopyFrom(pattern);
            Dimensions = new REXRebarShapeDimensions(pattern.Dimensions);
        }

        public override string GetName()
        {
            if (!string.IsNullOrEmpty(NAME))
                return NAME;
            if (HookStart == EHookAngles.H0 && HookEnd == EHookAngles.H0)
                return Code;
            return Code + "_" + (int)HookStart + "_" + (int)HookEnd;
        }
    }

    /// <summary>The shape's segment lengths by name (A, B, C, ...), in metres.</summary>
    public partial class REXRebarShapeDimensions : REXDescription
    {
        public System.Collections.Generic.Dictionary<string, double> Segments = new System.Collections.Generic.Dictionary<string, double>();

        public REXRebarShapeDimensions()
        {
        }

        public REXRebarShapeDimensions(REXRebarShapeDimensions pattern)
        {
            Segments = new System.Collections.Generic.Dictionary<string, double>(pattern.Segments);
        }
    }

    /// <summary>A rebar hook type: its angle and the bar type whose hook lengths it takes.</summary>
    public class REXFamilyType_RebarHook : REXFamilyType
    {
        public EHookAngles Angle;
        public REXRebarHookDescription Parameters = new REXRebarHookDescription();

        public REXFamilyType_RebarHook()
        {
        }

        public REXFamilyType_RebarHook(REXFamilyType_RebarHook pattern) : base(pattern)
        {
            Angle = pattern.Angle;
            Parameters = new REXRebarHookDescription(pattern.Parameters);
        }

        public override ECategoryType CategoryType
        {
            get { return ECategoryType.HOOK; }
        }

        public override REXDescription Description
        {
            get { return Parameters; }
        }
    }

    /// <summary>A hook of a bar: its angle, the side it turns to, for a stirrup or a bar, seismic or not.</summary>
    public class REXRebarHookDescription : REXDBDescription
    {
        public EHookAngles Angle { get; set; }
        public EHookOrient HookOrient { get; set; }
        public bool Stirrup { get; set; }
        public bool Seismic { get; set; }

        public REXRebarHookDescription()
        {
        }

        public REXRebarHookDescription(REXRebarHookDescription pattern)
        {
            CopyFrom(pattern);
        }
    }

    /// <summary>A label of the map: a family type's category and name as the map lists it.</summary>
    public class REXFamilyType_Label
    {
        public ECategoryType Category;
        public string Name = "";
        public string DBName = "";
    }
}
