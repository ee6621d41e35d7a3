using System;
using System.Collections.Generic;
using REX.Common;
using REX.Common.Reinforcement;
using REX.Common.Robot;

namespace REX.DReinfBeam
{
    /// <summary>
    /// What the factories of every host share: the transfer settings, the drawing id, and the
    /// generator's parameters taken from the module's data (stirrups, shrinkage bars, main and
    /// additional bars).
    /// </summary>
    internal abstract class ReinfFactoryBase : REXExtensionObject
    {
        /// <summary>
        /// The transfer's reinforcement settings (bar database, mapping, element names).
        /// </summary>
        protected RobotReinfSettings m_Settings;
        /// <summary>
        /// Id of the drawing made for the RC design ("" when none).
        /// </summary>
        protected string m_AsdObjectId = "";
        /// <summary>
        /// The module's data was read from the host's element.
        /// </summary>
        public bool IsLoadedFromHost = false;

        public ReinfFactoryBase(REXExtension Extension) : base(Extension)
        {
        }

        /// <summary>
        /// Stirrups of the generator from the data: kind, cover, lap, the stirrups in the end
        /// supports, and per span the distance of the first and last stirrup from the supports'
        /// faces and its zones (simple: one spacing; dense at the left: two zones; dense at both
        /// ends: three zones; free: the zones of its code, e.g. "5*0.1+10*0.2").
        /// </summary>
        protected void SetBaseBeamStirParam(ref RnfBeamStirParam StirPar, ref int zone)
        {
            Data data = ((Extension)ThisExtension).Data;
            Data.UserCntrlStirr strr = data.FormsStrr;
            Data.UserCntrlZoneStirr zones = data.FormsZone;
            int span = data.GeomData.GeomNumberSpan;

            StirPar.eStirType = strr.TypeReinf;
            StirPar.dblStirCover = strr.NewCover != null ? strr.NewCover.Distance : strr.Cover;
            StirPar.dblStirLap = strr.LapS;
            StirPar.dblLeftSideDistance = zones.DpL;
            StirPar.dblLeftSideSpacing = zones.CheckL ? zones.SpL : 0;
            StirPar.dblRightSideDistance = zones.DpR;
            StirPar.dblRightSideSpacing = zones.CheckR ? zones.SpR : 0;

            StirPar.dblLeftSuppDistance = new double[span];
            StirPar.dblRightSuppDistance = new double[span];
            StirPar.dblStirDistSpacing = new double[span][];
            StirPar.dblStirDistZoneLen = new double[span][];
            StirPar.blnFreeDistribution = new bool[span];
            for (int i = 0; i < span; i++)
            {
                StirPar.dblLeftSuppDistance[i] = zones.GetSL(i);
                StirPar.dblRightSuppDistance[i] = zones.GetSR(i);
                switch (zones.TypeZone[i])
                {
                    case RnfStirDistType.SIMPLE:
                        StirPar.dblStirDistSpacing[i] = new double[] { zones.GetD1(i) };
                        StirPar.dblStirDistZoneLen[i] = new double[] { zones.GetL1(i) };
                        break;
                    case RnfStirDistType.BOTTOM_DENSE:
                        StirPar.dblStirDistSpacing[i] = new double[] { zones.GetD1(i), zones.GetD2(i) };
                        StirPar.dblStirDistZoneLen[i] = new double[] { zones.GetL1(i), zones.GetL2(i) };
                        break;
                    case RnfStirDistType.BOTH_DENSE:
                        StirPar.dblStirDistSpacing[i] = new double[] { zones.GetD1(i), zones.GetD2(i), zones.GetD3(i) };
                        StirPar.dblStirDistZoneLen[i] = new double[] { zones.GetL1(i), zones.GetL2(i), zones.GetL3(i) };
                        break;
                    default:
                        {
                            List<int> number;
                            List<double> spacing;
                            double zoneLen;
                            zones.DecodeAnyValues(zones.GetAnyDistr(i), out number, out spacing, out zoneLen);
                            StirPar.dblStirDistSpacing[i] = spacing.ToArray();
                            double[] lengths = new double[spacing.Count];
                            for (int j = 0; j < spacing.Count; j++)
                                lengths[j] = number[j] * spacing[j];
                            StirPar.dblStirDistZoneLen[i] = lengths;
                            StirPar.blnFreeDistribution[i] = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Shrinkage (side) bars of the generator: whether there are any, and whether their pins
        /// follow the stirrups or have their own spacing.
        /// </summary>
        protected void SetBaseBeamShrinkParam(ref RnfBeamShrParam ShrPar, ref int zone)
        {
            Data.UserCntrlStirr strr = ((Extension)ThisExtension).Data.FormsStrr;
            ShrPar.blnShrink = strr.CheckBox;
            ShrPar.blnSameAsStirs = !strr.AddStirDistrDiffrent;
            ShrPar.dblShrDistSpacing = strr.AddStirSpacing;
        }

        /// <summary>
        /// Main bars of the generator: their numbers at the top and bottom, the lengths of their
        /// end legs (top A/B, bottom A/B; only the beam's ends have them, per group of bars when
        /// they are divided per span) and the division of the bars into segments.
        /// </summary>
        protected void SetBaseBeamBarMainParam(ref RnfBeamBarParam BarPar, RnfBeamGeomParam GeomPar, ref int zone)
        {
            Data data = ((Extension)ThisExtension).Data;
            Data.UserCntrlBarMain main = data.FormsMain;
            Data.UserCntrlBarDivision division = data.FormsBarDivision;
            int span = data.GeomData.GeomNumberSpan;

            BarPar.intUpBarNum = main.CountTop;
            BarPar.intDownBarNum = main.CountBot;

            int upGroups = division.TopBarDivision && division.TopBarDivisionType == 2 && span > 1 ? span : 1;
            int downGroups = division.BottomBarDivision && division.BottomBarDivisionType == 2 && span > 1 ? span : 1;
            BarPar.dblUpBarLenLeft = new double[upGroups];
            BarPar.dblUpBarLenRight = new double[upGroups];
            BarPar.dblDownBarLenLeft = new double[downGroups];
            BarPar.dblDownBarLenRight = new double[downGroups];
            BarPar.dblUpBarLenLeft[0] = main.LengthA;
            BarPar.dblUpBarLenRight[upGroups - 1] = main.LengthB;
            BarPar.dblDownBarLenLeft[0] = main.BottomLengthA;
            BarPar.dblDownBarLenRight[downGroups - 1] = main.BottomLengthB;

            BarPar.blnTopBarDivision = division.TopBarDivision;
            BarPar.intTopBarDivisionType = division.TopBarDivisionType;
            BarPar.dblTopLapSplice = division.TopLapSplice;
            BarPar.dblTopLmax = division.TopLmax;
            BarPar.dblTopSegmentLength = new List<double>(division.TopSegmentLength ?? new List<double>());
            BarPar.blnBottomBarDivision = division.BottomBarDivision;
            BarPar.intBottomBarDivisionType = division.BottomBarDivisionType;
            BarPar.dblBottomLapSplice = division.BottomLapSplice;
            BarPar.dblBottomLmax = division.BottomLmax;
            BarPar.dblBottomSegmentLength = new List<double>(division.BottomSegmentLength ?? new List<double>());
        }

        /// <summary>
        /// Additional bars of the generator: at the top per support (FormsAdd2), at the bottom
        /// per support and then per span (FormsAdd), each with its number and its lengths to the
        /// left and right of the support's axis (of the span's middle part for a span).
        /// </summary>
        protected void SetBaseBeamBarAddParam(ref RnfBeamBarParam BarPar, RnfBeamGeomParam GeomPar, ref int zone)
        {
            Data data = ((Extension)ThisExtension).Data;
            Data.UserCntrlBarAdd bottom = data.FormsAdd;
            Data.UserCntrlBarAdd top = data.FormsAdd2;
            int span = data.GeomData.GeomNumberSpan;
            int supp = data.GeomData.GeomNumberSupp;

            BarPar.intAddUpBarNum = new int[supp];
            BarPar.dblAddUpBarLenLeft = new double[supp];
            BarPar.dblAddUpBarLenRight = new double[supp];
            for (int i = 0; i < supp; i++)
            {
                if (!top.CheckEdge(i))
                    continue;
                BarPar.intAddUpBarNum[i] = top.GetCountEdge(i);
                BarPar.dblAddUpBarLenLeft[i] = top.GetLenghtLeftEdge(i);
                BarPar.dblAddUpBarLenRight[i] = top.GetLenghtRightEdge(i);
            }

            BarPar.intAddDownBarNum = new int[supp + span];
            BarPar.dblAddDownBarLenLeft = new double[supp + span];
            BarPar.dblAddDownBarLenRight = new double[supp + span];
            for (int i = 0; i < supp; i++)
            {
                if (!bottom.CheckEdge(i))
                    continue;
                BarPar.intAddDownBarNum[i] = bottom.GetCountEdge(i);
                BarPar.dblAddDownBarLenLeft[i] = bottom.GetLenghtLeftEdge(i);
                BarPar.dblAddDownBarLenRight[i] = bottom.GetLenghtRightEdge(i);
            }
            for (int i = 0; i < span; i++)
            {
                if (!bottom.CheckCenter(i))
                    continue;
                BarPar.intAddDownBarNum[supp + i] = bottom.GetCountCenetr(i);
                BarPar.dblAddDownBarLenLeft[supp + i] = bottom.GetLenghtLeftCenter(i);
                BarPar.dblAddDownBarLenRight[supp + i] = bottom.GetLenghtRightCenter(i);
            }
        }

        /// <summary>
        /// Generates the generator's parameters (bars and reinforcement) of the module's data.
        /// </summary>
        public virtual void GetReinforcementParameters(ref RnfBeamBarParam barPar, ref RnfBeamReinforcement reinf)
        {
        }
    }
}
