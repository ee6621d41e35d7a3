/*
 * Classifies a steel bar's cross-section into classes 1 to 4 from width-to-thickness ratios,
 * scaled by epsilon derived from the yield strength fyk. The web class also depends on the
 * compression and bending taken from each SLV combination, and the worst combination governs. The
 * flange class depends only on geometry. The constructor sets the reported dimensions and ratios
 * first, then runs CalculateClass, which stores the web, flange and overall classes. CreateNotes
 * then writes these values into an HTML report table.
 */
using System;
using Autodesk.REX.Framework;
using DM2008Steel.Resources.Strings;
using ROHTMLLib;
using REX.Common;
using DM2008Steel.DM2008SLVCombinations;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008GlobalCostants;

namespace DM2008Steel.DM2008Section
{
    public class SectionClass
    {
        /// <summary>
        /// cf, cw and their ratios over tf and tw are only shown in CreateNotes. CalculateClass
        /// computes its own widths from barSection.
        /// </summary>
        private double cf;
        private double tf;
        private double cfOntf;
        private double cw;
        private double tw;
        private double cwOntw;
        private double epsilon;
        /// <summary>
        /// These start at 0. The web loop takes the maximum with them, so the first combination's
        /// class always wins over the start value.
        /// </summary>
        int webClassIndex;
        int flangeClassIndex;
        private int classIndex;
        /// <summary>
        /// tf and tw must be read before the ratios are divided, and InitializeValues must set cf
        /// and cw first. A zero thickness gives an infinite or NaN double, not an exception.
        /// </summary>
        public SectionClass(BarSection barSection, double fyk, SLVCombinationsList slvCombimations)
        {
            tf = barSection.GetTf;
            tw = barSection.GetTw;
            InitializeValues(barSection);
            cfOntf = cf / tf;
            cwOntw = cw / tw;
            // fyk is in Pa, and dividing by 1e6 turns it into MPa. For fyk = 235e6, epsilon = 1.
            // For fyk = 355e6, epsilon = sqrt(235/355) ≈ 0.814.
            epsilon = Math.Sqrt(235 / (fyk / 1e6));
            CalculateClass(barSection, slvCombimations, fyk);
        }
        public int Class
        {
            get { return classIndex; }
        }
        /// <summary>
        /// Sets clear widths by subtracting thicknesses and root radii. For an I-section with H =
        /// 300, B = 150, tf = 10.7, tw = 7.1 and ra = 15: cw = 300 − 21.4 − 30 = 248.6 and cf =
        /// (150 − 7.1 − 30)/2 = 56.45. For CHS, cw holds the diameter and cf holds the wall
        /// thickness. Unknown types get zero widths and so zero ratios.
        /// </summary>
        private void InitializeValues(BarSection barSection)
        {
            switch (barSection.GetSectionType)
            {
                case SectionType.I_SECTION:
                    cw = barSection.GetH - barSection.GetTf * 2 - barSection.GetRa * 2;
                    cf = (barSection.GetB - barSection.GetTw - barSection.GetRa * 2) / 2;
                    break;
                case SectionType.RHS_SHS_SECTION:
                    cw = barSection.GetH - barSection.GetTf * 2 - barSection.GetRa * 2;
                    cf = barSection.GetB - barSection.GetTw * 2 - barSection.GetRa * 2;
                    break;
                case SectionType.CHS_SECTION:
                    cw = barSection.GetH;
                    cf = barSection.GetTf;
                    break;
                case SectionType.C_SECTION:
                    cw = barSection.GetH - barSection.GetTf - barSection.GetRa;
                    cf = barSection.GetB - barSection.GetTw - barSection.GetRa;
                    break;
                case SectionType.II_SECTION:
                    cf = (barSection.GetB / 2 - barSection.GetTw - barSection.GetRa * 2) / 2;
                    cw = barSection.GetB / 2 - barSection.GetTw - barSection.GetRa * 2;
                    break;
                default:
                    cw = 0;
                    cf = 0;
                    break;
            }

        }

        /// <summary>
        /// A filled CHS is class 1. Types with no case here are class 4. The overall class is the
        /// worse of web and flange, so web 2 with flange 3 gives class 3.
        /// </summary>
        private void CalculateClass(BarSection barSection, SLVCombinationsList slvCombinationList, double fyk)
        {

            switch (barSection.GetSectionType)
            {
                case SectionType.CHS_SECTION:
             
                    if (barSection.IsFilled)
                    {
                        webClassIndex = 1;
                        flangeClassIndex = 1;
                    }
                    else
                    {
                        SetSectionClassForCHS(barSection, slvCombinationList);
                    }
                    break;
                case SectionType.I_SECTION:
                case SectionType.RHS_SHS_SECTION:
                case SectionType.II_SECTION:
                case SectionType.C_SECTION:
                    SetSectionForAllOtherSection(barSection, slvCombinationList, fyk);
                    break;
                default:
                    webClassIndex = 4;
                    flangeClassIndex = 4;
                    break;
            }
            classIndex = Math.Max(webClassIndex , flangeClassIndex);
        }
        /// <summary>
        /// Sets web and flange to the same class, because a tube has a single wall ratio.
        /// </summary>
        private void SetSectionClassForCHS(BarSection barSection, SLVCombinationsList slvCombinationList)
        {
            double maxNSd = 0.0;
            double absMaxMySd = 0.0;
            double absMaxMzSd = 0.0;
            bool haveCompression = false;

            // Each action is compared with ActionsCostants.GENERIC_ACTIONS_TOL, and scanning stops
            // at the first combination with an action above it.
            foreach (SLVCombination slvCombination in slvCombinationList)
            {
                maxNSd = slvCombination.GetMaxCompression(barSection.GetBarNumber, 10).maxTotalAction;
                if(maxNSd > ActionsCostants.GENERIC_ACTIONS_TOL)
                {
                    haveCompression = false;
                    break;
                }
                absMaxMySd = slvCombination.GetMaxAbsoluteAction(barSection.GetBarNumber, 10, ActionType.MY);
                if(absMaxMySd > ActionsCostants.GENERIC_ACTIONS_TOL)
                {
                    haveCompression = false;
                    break;
                }
                absMaxMzSd = slvCombination.GetMaxAbsoluteAction(barSection.GetBarNumber, 10, ActionType.MZ);
                if (absMaxMzSd > ActionsCostants.GENERIC_ACTIONS_TOL)
                {
                    haveCompression = false;
                    break;
                }
            }

            if (haveCompression)
            {
                flangeClassIndex = 1;
                webClassIndex = 1;
            }
            else
            {
                // haveCompression is only ever assigned false, so this branch decides the class
                // from diameter over thickness. Its limits are 50, 70 and 90 times epsilon
                // squared. For fyk = 355e6, epsilon² ≈ 0.662, giving limits of about 33.1, 46.3
                // and 59.6.
                double ratio = barSection.GetH/barSection.GetTf;
                if(ratio <= 50 * Math.Pow(epsilon,2))
                {
                    flangeClassIndex = 1;
                    webClassIndex = 1;
                }
                else if (ratio <= 70 * Math.Pow(epsilon, 2))
                {
                    flangeClassIndex = 2;
                    webClassIndex = 2;
                }
                else if (ratio <= 90 * Math.Pow(epsilon, 2))
                {
                    flangeClassIndex = 3;
                    webClassIndex = 3;
                }
                else
                {
                    flangeClassIndex = 4;
                    webClassIndex = 4;
                }
            }
        }

        /// <summary>
        /// Web class from the clear depth over one web thickness. The classIndex declared here is a
        /// local, separate from the field that CalculateClass sets. It starts at 1, and a
        /// combination whose actions are all within tolerance keeps the previous combination's
        /// value.
        /// </summary>
        private void SetSectionForAllOtherSection(BarSection barSection, SLVCombinationsList slvCombinationList, double fyk)
        {
            double maxNSd = 0.0;
            double absMaxMySd = 0.0;
            double absMaxMzSd = 0.0;
            int classIndex = 1;
            double h_wo_trap = barSection.GetH - barSection.GetRa * 2- barSection.GetTf * 2;
            double effCfOntw = h_wo_trap/barSection.GetTw;
            double tau_ab = 0.5;
            double lim_ab = 0.0;
            double alfa = 0.0;
            // Boxes and II-sections have two webs, so their combined thickness carries the axial
            // force in tau_ab.
            double thickness = barSection.GetSectionType == SectionType.RHS_SHS_SECTION||barSection.GetSectionType==SectionType.II_SECTION ? barSection.GetTw*2:barSection.GetTw;
            foreach (SLVCombination slvCombination in slvCombinationList)
            {
                maxNSd = slvCombination.GetMaxCompression(barSection.GetBarNumber, 10).maxTotalAction;
                absMaxMySd = Math.Abs( slvCombination.GetMaxAbsoluteAction(barSection.GetBarNumber, 10, ActionType.MY));
                absMaxMzSd = Math.Abs(slvCombination.GetMaxAbsoluteAction(barSection.GetBarNumber, 10, ActionType.MZ));
                if (maxNSd > ActionsCostants.GENERIC_ACTIONS_TOL || absMaxMySd > ActionsCostants.GENERIC_ACTIONS_TOL || absMaxMzSd > ActionsCostants.GENERIC_ACTIONS_TOL)
                {
                    // tau_ab is the compressed fraction of the web depth: one half plus the axial
                    // term. If maxNSd/(thickness·fyk·h) = 0.2, then tau_ab = 0.6. The class 1
                    // limit is then 396·epsilon/6.8 ≈ 58.2·epsilon and the class 2 limit
                    // 456·epsilon/6.8 ≈ 67.1·epsilon. The example web ratio of 248.6/7.1 ≈ 35 is
                    // class 1 at epsilon = 1.
                    tau_ab = 0.5 * (1.0 + maxNSd / (thickness * fyk * h_wo_trap));
                    if (tau_ab > 0.5)
                    {
                        // A zero denominator makes the limit unbounded, which gives class 1.
                        lim_ab = 13.0 * tau_ab - 1.0 != 0 ? 396 * epsilon / (13.0 * tau_ab - 1.0): double.MaxValue;

                        if (effCfOntw <= lim_ab)
                        {
                            classIndex = 1;
                        }
                        else
                        {
                            lim_ab = 456.0 * epsilon / (13.0 * tau_ab - 1.0);
                            if (effCfOntw <= lim_ab)
                            {
                                classIndex = 2;
                            }
                            else
                            {
                                // alfa is twice the axial utilisation minus one. For
                                // maxNSd/(Ax·fyk) = 0.3, alfa = −0.4, and the class 3 limit is
                                // 42·epsilon/(0.67 − 0.132) ≈ 78.1·epsilon.
                                alfa = 2.0 * maxNSd / (barSection.GetAx * fyk) - 1.0;
                                if (alfa > -1)
                                {
                                    lim_ab = (0.67 + 0.33 * alfa) != 0? 42 * epsilon / (0.67 + 0.33 * alfa):double.MaxValue;

                                    if (effCfOntw <= lim_ab)
                                        classIndex = 3;
                                    else
                                        classIndex = 4;
                                }
                                else //alfa <= -1
                                {
                                    // Here alfa is at most −1, so −alfa is positive and Math.Sqrt
                                    // gets a valid argument.
                                    lim_ab = 62 * epsilon * (1 - alfa) * Math.Sqrt(-alfa);
                                    if (effCfOntw <= lim_ab)
                                        classIndex = 3;
                                    else
                                        classIndex = 4;
                                }
                            }
                        }
                    }
                    else //tau_ab <= 0.5
                    {
                        // With no axial force, tau_ab is exactly 0.5, which gives limits of
                        // 72·epsilon for class 1 and 83·epsilon for class 2.
                        lim_ab = 36 * epsilon / tau_ab;
                        if (effCfOntw <= lim_ab)
                        {
                            classIndex = 1;
                        }
                        else
                        {
                            lim_ab = 41.5 * epsilon / tau_ab;
                            if (effCfOntw <= lim_ab)
                            {
                                classIndex = 2;
                            }
                            else
                            {
                                alfa = 2.0 * maxNSd / (barSection.GetAx * fyk) - 1.0;
                                if (alfa > -1)
                                {
                                    lim_ab = (0.67 + 0.33 * alfa)!=0? 42 * epsilon / (0.67 + 0.33 * alfa): double.MaxValue;

                                    if (effCfOntw <= lim_ab)
                                        classIndex = 3;
                                    else
                                        classIndex = 4;
                                }
                                else //alfa <= -1
                                {
                                    lim_ab = 62 * epsilon * (1 - alfa) * Math.Sqrt(-alfa);
                                    if (effCfOntw <= lim_ab)
                                        classIndex = 3;
                                    else
                                        classIndex = 4;
                                }
                            }
                        }
                    }
                }
                // Keeps the worst web class over all combinations.
                webClassIndex = Math.Max(webClassIndex, classIndex);
            }

            // Reuses effCfOntw for the flange ratio, using a separate width formula for each type.
            // For the I-section example, (150 − 7.1 − 30)/(2·10.7) ≈ 5.28, which is at most
            // 9·epsilon, so the flange is class 1 at epsilon = 1.
            if (barSection.GetSectionType == SectionType.I_SECTION)
            {
                effCfOntw = (barSection.GetB - barSection.GetTw - barSection.GetRa * 2) / (2 * barSection.GetTf);
            }
            else if (barSection.GetSectionType == SectionType.C_SECTION)
            {
                effCfOntw = (barSection.GetB - barSection.GetTw - barSection.GetRa) / barSection.GetTf;
            }
            else if (barSection.GetSectionType == SectionType.RHS_SHS_SECTION)
            {
                effCfOntw = (barSection.GetB - barSection.GetTw * 2 - barSection.GetRa * 2) / barSection.GetTf;
            }
            else if (barSection.GetSectionType == SectionType.II_SECTION)
            {
                effCfOntw = (barSection.GetB / 2 - barSection.GetTw - barSection.GetRa * 2) / (2 * barSection.GetTf);
            }
            // Outstand limits: with epsilon = 1 these are 9, 10 and 14. A box flange is an internal
            // part in compression, with 33, 38 and 42.
            bool internalFlange = barSection.GetSectionType == SectionType.RHS_SHS_SECTION;
            // At epsilon ≈ 0.814, the outstand limits drop to about 7.3, 8.1 and 11.4.
            if (effCfOntw <= (internalFlange ? 33 : 9) * epsilon)
            {
                flangeClassIndex = 1;
            }
            else if (effCfOntw <= (internalFlange ? 38 : 10) * epsilon)
            {
                flangeClassIndex = 2;
            }
            else if (effCfOntw <= (internalFlange ? 42 : 14) * epsilon)
            {
                flangeClassIndex = 3;
            }
            else
            {
                flangeClassIndex = 4;
            }
        }

        /// <summary>
        /// Appends a line break and a five-column table to poem. Cells are addressed 1-based as
        /// [row, column]. Row 1 is the header, rows 2–5 hold the flange values and class, rows 6–9
        /// the web values and class, and row 10 the overall class.
        /// </summary>
        public IXHTMLTable CreateNotes(IXHTMLElement poem, REXUnits rexUnits)
        {
            poem.AddLineBreak();
            var table = poem.AddTable();
            table.Columns = 5;
            table.AddRow();
            table[1, 1].AddText(Texts.Column_Symbol);
            table[1, 2].AddText(Texts.Column_Value);
            table[1, 3].AddText(Texts.Column_Unit);
            table[1, 4].AddText(Texts.Column_Symbol_description);
            table[1, 5].AddText(Texts.Column_Paragraph);


            table.AddRow();
            //c_f
            table[2, 1].AddText("c");
            table[2, 1].AddSubscript("f");
            // Widths and thicknesses are formatted as section dimensions in the current REX units.
            // The ratios below use Other_Number because they have no unit.
            table[2, 2].AddText(FormatFunctions.FormatValue(rexUnits, cf, EUnitType.Dimensions_SectionDim, false));
            table[2, 3].AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
            table[2, 4].AddText(Texts.section_class_cf);
            table[2, 5].AddText("");

            table.AddRow();
            //t_f
            table[3, 1].AddText("t");
            table[3, 1].AddSubscript("f");
            table[3, 2].AddText(FormatFunctions.FormatValue(rexUnits, tf, EUnitType.Dimensions_SectionDim, false));
            table[3, 3].AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
            table[3, 4].AddText(Texts.section_class_tf);
            table[3, 5].AddText("");

            table.AddRow();
            //c_f/t_f
            table[4, 1].AddText("c");
            table[4, 1].AddSubscript("f");
            table[4, 1].AddText("/");
            table[4, 1].AddText("t");
            table[4, 1].AddSubscript("f");
            table[4, 2].AddText(FormatFunctions.FormatValue(rexUnits, cfOntf, EUnitType.Other_Number, false));
            table[4, 3].AddText("");
            table[4, 4].AddText(Texts.section_class_cfOntf);
            table[4, 5].AddText("");

            table.AddRow();
            //classe f
            table[5, 1].AddText("KL");
            table[5, 1].AddSubscript("f");
            table[5, 2].AddText(flangeClassIndex.ToString());
            table[5, 3].AddText("");
            table[5, 4].AddText(Texts.section_flange_class);
            table[5, 5].AddText("(4.2.3.1)");


            table.AddRow();
            //c_w
            table[6, 1].AddText("c");
            table[6, 1].AddSubscript("w");
            table[6, 2].AddText(FormatFunctions.FormatValue(rexUnits, cw, EUnitType.Dimensions_SectionDim, false));
            table[6, 3].AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
            table[6, 4].AddText(Texts.section_class_cw);
            table[6, 5].AddText("");

            table.AddRow();
            //t_w
            table[7, 1].AddText("t");
            table[7, 1].AddSubscript("w");
            table[7, 2].AddText(FormatFunctions.FormatValue(rexUnits, tw, EUnitType.Dimensions_SectionDim, false));
            table[7, 3].AddText(FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
            table[7, 4].AddText(Texts.section_class_tw);
            table[7, 5].AddText("");

            table.AddRow();
            //c_w/t_w
            table[8, 1].AddText("c");
            table[8, 1].AddSubscript("w");
            table[8, 1].AddText("/");
            table[8, 1].AddText("t");
            table[8, 1].AddSubscript("w");
            table[8, 2].AddText(FormatFunctions.FormatValue(rexUnits, cwOntw, EUnitType.Other_Number, false));
            table[8, 3].AddText("");
            table[8, 4].AddText(Texts.section_class_cwOntw);
            table[8, 5].AddText("");

            table.AddRow();
            //classe W
            table[9, 1].AddText("KL");
            table[9, 1].AddSubscript("w");
            table[9, 2].AddText(webClassIndex.ToString());
            table[9, 3].AddText("");
            table[9, 4].AddText(Texts.section_web_class);
            table[9, 5].AddText("(4.2.3.1)");

            table.AddRow();
            //classe
            table[10, 1].AddText("KL");
            // Row 10 has no subscript, which separates the overall class from the flange and web
            // rows.
            table[10, 2].AddText(classIndex.ToString());
            table[10, 3].AddText("");
            table[10, 4].AddText(Texts.section_class);
            table[10, 5].AddText("(4.2.3.1)");

            // Header formatting is applied after all rows exist, so that it covers the whole
            // table.
            table.AutoFormat(ROHTMLTableFormats.Header | ROHTMLTableFormats.FirstColumn | ROHTMLTableFormats.FixedList);

            return table;
        }
    }
}
