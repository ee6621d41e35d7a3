/*
 * Picks the buckling curve (a0, a, b, c or d) for a bar from its section type, geometry, material
 * yield strength Fyk and the axis considered, then maps that curve to the imperfection factor
 * exposed by Alfa. The constructor dispatches on section type and calls InitializeAlpha last, so
 * alfa is set only after the curve is known. Section types without their own branch fall to curve
 * d.
 */
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008Section;
using DM2008Steel.DM2008SteelMaterial;
using DM2008Steel.Resources.Strings;
using System;
using System.Windows.Forms;

namespace DM2008Steel.DM2008GenericBar
{
    public class InstabilityCurve
    {
        #region FIELDS

        private InstabilityCurveType curveType;

        /// <summary>
        /// Set only by InitializeAlpha, from the constant for the chosen curve.
        /// </summary>
        private double alfa;

        #endregion FIELDS

        #region PROPERTIES

        /// <summary>
        /// Ottiene il fattore di imperfezione alfa da utilizzare per la verifica dell'instabilità flesso-torsionali
        /// </summary>
        public double Alfa
        {
            get { return alfa; }
        }

        #endregion PROPERTIES

        #region CONSTRUCTOR

        public InstabilityCurve(BarSection section, SteelMaterial material, SectionAxis sectionAxis)
        {
            switch (section.GetSectionType)
            {
                case SectionType.I_SECTION:
                    CalculateCurveForISection(section, material, sectionAxis);
                    break;

                case SectionType.RHS_SHS_SECTION:
                case SectionType.CHS_SECTION:
                    CalculateCurveForTubularSection(section, material, sectionAxis);
                    break;

                case SectionType.C_SECTION:
                    CalculateCurveForCSection();
                    break;

                case SectionType.II_SECTION:
                    CalculateCurveForIISection(section, material, sectionAxis);
                    break;
                default:
                    curveType = InstabilityCurveType.d;
                    break;
            }
            // Runs after every branch, so alfa matches the curve chosen above.
            InitializeAlpha();
        }

        #endregion CONSTRUCTOR

        #region PRIVATE METHODS

        /// <summary>
        /// Inizializzo alpha in base al tipo di curva precedentemente calcolato
        /// </summary>
        private void InitializeAlpha()
        {
            switch (curveType)
            {
                case InstabilityCurveType.a0:
                    alfa = InstabilityCurveCostants.ALFA_CURVE_A0;
                    break;

                case InstabilityCurveType.a:
                    alfa = InstabilityCurveCostants.ALFA_CURVE_A;
                    break;

                case InstabilityCurveType.b:
                    alfa = InstabilityCurveCostants.ALFA_CURVE_B;
                    break;

                case InstabilityCurveType.c:
                    alfa = InstabilityCurveCostants.ALFA_CURVE_C;
                    break;

                case InstabilityCurveType.d:
                    alfa = InstabilityCurveCostants.ALFA_CURVE_D;
                    break;
                // Curve types outside the five listed fall back to the curve d factor and show a
                // warning box to the user.
                default:
                    alfa = InstabilityCurveCostants.ALFA_CURVE_D;
                    MessageBox.Show(Texts.Warning_Section_Not_Recognized_Alpha, Texts.Warnings, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
            }
        }

        /// <summary>
        /// Filled tubes take curve c. Hollow tubes take a0 when Fyk is within 1.0 of 4.6e8 and a
        /// otherwise; the axis is not read.
        /// </summary>
        private void CalculateCurveForTubularSection(BarSection section, SteelMaterial material, SectionAxis sectionAxis)
        {
            if (section.IsFilled == true)
            {
                curveType = InstabilityCurveType.c;
            }

            else
            {
                if (Math.Abs(material.Fyk - 4.6e8) > 1.0)
                {
                    curveType = InstabilityCurveType.a;
                }

                else
                {
                    curveType = InstabilityCurveType.a0;
                }
            }
        }

        private void CalculateCurveForIISection(BarSection section, SteelMaterial material, SectionAxis sectionAxis)
        {
            // Curve c is chosen only when both B/Tf and H/Tw are below 30, otherwise b. For B 0.3
            // and Tf 0.015, B/Tf is 20, but an H/Tw of 30 or more still gives b.
            if ((section.GetB / section.GetTf) < 30.0 && (section.GetH / section.GetTw) < 30)
            {
                curveType = InstabilityCurveType.c;
            }

            else
            {
                curveType = InstabilityCurveType.b;
            }
        }

        private void CalculateCurveForCSection()
        {
            curveType = InstabilityCurveType.c;
        }

        /// <summary>
        /// Splits first on H/B above 1.2, then on flange thickness Tf with a limit of 0.04 for tall
        /// sections and 0.1 otherwise, then on whether Fyk is within 1.0 of 4.6e8, and finally on
        /// the axis. For B 0.2, H 0.4, Tf 0.02 and Fyk away from 4.6e8, H/B is 2, so the yy axis
        /// gets a and the other axis gets b.
        /// </summary>
        private void CalculateCurveForISection(BarSection section, SteelMaterial material, SectionAxis sectionAxis)
        {
            double B = section.GetB;
            double H = section.GetH;
            double Tf = section.GetTf;

            if (H / B > 1.2)
            {
                if (Tf <= 0.04)
                {
                    if (Math.Abs(material.Fyk - 4.6e8) > 1.0)
                    {
                        if (sectionAxis == SectionAxis.yy)
                        {
                            curveType = InstabilityCurveType.a;
                        }

                        else
                        {
                            curveType = InstabilityCurveType.b;
                        }
                    }

                    else
                    {
                        curveType = InstabilityCurveType.a0;
                    }
                }

                else
                {
                    // Thick flanges on tall sections give a when Fyk is near 4.6e8, otherwise b
                    // about yy and c about the other axis.
                    if (Math.Abs(material.Fyk - 4.6e8) > 1.0)
                    {
                        if (sectionAxis == SectionAxis.yy)
                        {
                            curveType = InstabilityCurveType.b;
                        }

                        else
                        {
                            curveType = InstabilityCurveType.c;
                        }
                    }

                    else
                    {
                        curveType = InstabilityCurveType.a;
                    }
                }
            }

            else
            {
                if (Tf <= 0.1)
                {
                    if (Math.Abs(material.Fyk - 4.6e8) > 1.0)
                    {
                        if (sectionAxis == SectionAxis.yy)
                        {
                            curveType = InstabilityCurveType.b;
                        }

                        else
                        {
                            curveType = InstabilityCurveType.c;
                        }
                    }

                    else
                    {
                        curveType = InstabilityCurveType.a;
                    }
                }

                else
                {
                    // Thick flanges on stocky sections ignore the axis: c when Fyk is near 4.6e8,
                    // d otherwise.
                    if (Math.Abs(material.Fyk - 4.6e8) > 1.0)
                    {
                        curveType = InstabilityCurveType.d;
                    }

                    else
                    {
                        curveType = InstabilityCurveType.c;
                    }
                }
            }
        }

        #endregion PRIVATE METHODS

        /// <summary>
        /// Returns the curve name, such as "b", not the alfa value.
        /// </summary>
        public override string ToString()
        {
            return curveType.ToString();
        }
    }
}
