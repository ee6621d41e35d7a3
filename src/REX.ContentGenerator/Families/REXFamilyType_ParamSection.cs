using System;

namespace REX.ContentGenerator.Families
{
    /// <summary>
    /// A parametric section family type: a generic shape (ESectionType) of a material with its dimensions, for a
    /// tapered section also those at its end.
    /// </summary>
    public class REXFamilyType_ParamSection : REXFamilyType
    {
        public REXSectionParamParameters Parameters = new REXSectionParamParameters();

        public REXFamilyType_ParamSection()
        {
        }

        public REXFamilyType_ParamSection(REXFamilyType_ParamSection pattern) : base(pattern)
        {
            Parameters = new REXSectionParamParameters(pattern.Parameters);
        }

        public override ECategoryType CategoryType
        {
            get { return ECategoryType.PROFILE; }
        }

        public override REXDescription Description
        {
            get
            {
                Parameters.Description.NAME = TypeName;
                return Parameters.Description;
            }
        }
    }

    /// <summary>The parametric section's shape, dimensions at the start and end, and the characteristics computed from them.</summary>
    public class REXSectionParamParameters
    {
        public ESectionType SectionType = ESectionType.Any;
        public bool Tapered;
        public REXDBDescription Description = new REXDBDescription();
        public REXSectionParamDimensions Dimensions = new REXSectionParamDimensions();
        public REXSectionParamDimensions DimensionsEnd = new REXSectionParamDimensions();
        public REXSectionParamCharacteristics Characteristics = new REXSectionParamCharacteristics();
        public REXSectionParamCharacteristics CharacteristicsEnd = new REXSectionParamCharacteristics();

        public REXSectionParamParameters()
        {
        }

        public REXSectionParamParameters(REXSectionParamParameters pattern)
        {
            SectionType = pattern.SectionType;
            Tapered = pattern.Tapered;
            Description = new REXDBDescription { DBName = pattern.Description.DBName, NAME = pattern.Description.NAME };
            Dimensions = new REXSectionParamDimensions(pattern.Dimensions);
            DimensionsEnd = new REXSectionParamDimensions(pattern.DimensionsEnd);
            Characteristics = new REXSectionParamCharacteristics(pattern.Characteristics);
            CharacteristicsEnd = new REXSectionParamCharacteristics(pattern.CharacteristicsEnd);
        }

        /// <summary>
        /// Computes the characteristics of the start and end sections from their dimensions (see
        /// REXSectionParamCharacteristics.Calculate).
        /// </summary>
        public void CalculataMainAxisAndCharacteristics()
        {
            Characteristics.Calculate(SectionType, Dimensions);
            CharacteristicsEnd.Calculate(SectionType, Tapered ? DimensionsEnd : Dimensions);
        }
    }

    /// <summary>
    /// The generic shapes' dimensions, in metres: overall width b and height h, thickness t, flange tf (tf1, tf2) and
    /// web tw thicknesses, flange width bf, part widths b1, b2 and heights h1, h2, legs l1, l2, diameter d, and the
    /// general shape's four plates P1..P4 (length, thickness).
    /// </summary>
    public class REXSectionParamDimensions : REXDescription
    {
        public double b { get; set; }
        public double h { get; set; }
        public double t { get; set; }
        public double l1 { get; set; }
        public double l2 { get; set; }
        public double h1 { get; set; }
        public double h2 { get; set; }
        public double bf { get; set; }
        public double b1 { get; set; }
        public double b2 { get; set; }
        public double d { get; set; }
        public double tf { get; set; }
        public double tf1 { get; set; }
        public double tf2 { get; set; }
        public double tw { get; set; }
        public double P1_L { get; set; }
        public double P1_T { get; set; }
        public double P2_L { get; set; }
        public double P2_T { get; set; }
        public double P3_L { get; set; }
        public double P3_T { get; set; }
        public double P4_L { get; set; }
        public double P4_T { get; set; }

        public REXSectionParamDimensions()
        {
        }

        public REXSectionParamDimensions(REXSectionParamDimensions pattern)
        {
            CopyFrom(pattern);
        }
    }

    /// <summary>The section's area A and moments of inertia Iy (about the horizontal axis) and Iz, from its dimensions.</summary>
    public class REXSectionParamCharacteristics : REXDescription
    {
        public double A { get; set; }
        public double Iy { get; set; }
        public double Iz { get; set; }

        public REXSectionParamCharacteristics()
        {
        }

        public REXSectionParamCharacteristics(REXSectionParamCharacteristics pattern)
        {
            CopyFrom(pattern);
        }

        /// <summary>
        /// Area and inertias of the solid and hollow rectangles (the tube's walls t, the generic rectangle's tw at the
        /// sides and tf at top and bottom) and circles, of the symmetric I of thickness t, and of the T (flange b x tf
        /// on top of the web tw) and the L (leg b x tf under the leg tw of height h); other shapes are summed as their
        /// bounding rectangle b x h.
        /// </summary>
        public void Calculate(ESectionType type, REXSectionParamDimensions dim)
        {
            switch (type)
            {
                case ESectionType.GenericCircular:
                case ESectionType.CircularBeam:
                    A = Math.PI * dim.d * dim.d / 4;
                    Iy = Iz = Math.PI * Math.Pow(dim.d, 4) / 64;
                    break;
                case ESectionType.GenericCircularUnidirectionalTubular:
                case ESectionType.GenericCircularRingUnidirectional:
                {
                    double di = dim.d - 2 * dim.t;
                    A = Math.PI * (dim.d * dim.d - di * di) / 4;
                    Iy = Iz = Math.PI * (Math.Pow(dim.d, 4) - Math.Pow(di, 4)) / 64;
                    break;
                }
                case ESectionType.GenericTubular:
                case ESectionType.GenericRectangular:
                {
                    bool tube = type == ESectionType.GenericTubular;
                    double bi = dim.b - 2 * (tube ? dim.t : dim.tw), hi = dim.h - 2 * (tube ? dim.t : dim.tf);
                    A = dim.b * dim.h - bi * hi;
                    Iy = (dim.b * Math.Pow(dim.h, 3) - bi * Math.Pow(hi, 3)) / 12;
                    Iz = (dim.h * Math.Pow(dim.b, 3) - hi * Math.Pow(bi, 3)) / 12;
                    break;
                }
                case ESectionType.GenericI:
                {
                    double hw = dim.h - 2 * dim.t;
                    A = 2 * dim.b * dim.t + hw * dim.t;
                    Iy = (dim.b * Math.Pow(dim.h, 3) - (dim.b - dim.t) * Math.Pow(hw, 3)) / 12;
                    Iz = (2 * dim.t * Math.Pow(dim.b, 3) + hw * Math.Pow(dim.t, 3)) / 12;
                    break;
                }
                case ESectionType.GenericT:
                case ESectionType.GenericL:
                {
                    double hw = dim.h - dim.tf;
                    A = dim.b * dim.tf + hw * dim.tw;
                    Iy = TwoParts(dim.b, dim.tf, dim.tw, hw);
                    Iz = type == ESectionType.GenericT ? (dim.tf * Math.Pow(dim.b, 3) + hw * Math.Pow(dim.tw, 3)) / 12
                        : TwoParts(dim.h, dim.tw, dim.tf, dim.b - dim.tw);
                    break;
                }
                default:
                    A = dim.b * dim.h;
                    Iy = dim.b * Math.Pow(dim.h, 3) / 12;
                    Iz = dim.h * Math.Pow(dim.b, 3) / 12;
                    break;
            }
        }

        /// <summary>
        /// The moment of inertia of two rectangles laid one after the other along the axis across theirs (widths w1,
        /// w2 along it, depths d1, d2 across it) about their common centroid.
        /// </summary>
        private static double TwoParts(double w1, double d1, double w2, double d2)
        {
            double a1 = w1 * d1, a2 = w2 * d2, e = (d1 + d2) / 2;
            return (w1 * Math.Pow(d1, 3) + w2 * Math.Pow(d2, 3)) / 12 + a1 * a2 / (a1 + a2) * e * e;
        }
    }
}
