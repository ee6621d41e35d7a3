// Stand-in for the material classes of the outside RC section solver library rcuapiNET, with the plain design
// laws the solver integrates. Strains and stresses are positive in tension; the material values are given as
// positive numbers (strengths in the script's unit, the samples use MPa, so forces come out in MN and MN·m).
//   Concrete, parabola-rectangle: s = -fcd·(1 - (1 - e/ec2)^n) for a shortening 0 <= e <= ec2, -fcd beyond;
//             rectangular block: -fcd where the shortening passes eb = (1 - lambda)·ecu (lambda, the effective
//             height reduction factor, makes the stressed depth lambda·x at the ultimate strain), the step
//             spread evenly over eb ± 5 % so that a plane's forces change smoothly (a plane crossing it gets
//             the block's forces); no tension.
//   Steel, elastic-plastic: Es·strain up to fyd/Es, then rising to k·fyd (k the hardening factor) at the
//             ultimate strain and staying there; the same in compression.
using System;

namespace Autodesk.CodeChecking.Concrete
{
    public enum StressDiagramType
    {
        ParabolaRectangle,
        Rectangular,
    }

    public class Concrete
    {
        public double DesignStrength { get; set; } = 20;
        public double EffectiveHeightReductionFactor { get; set; } = 0.8;
        public double Power { get; set; } = 2;
        public double ModulusOfElasticity { get; set; } = 33000;
        public double StrainRelationChangeOver { get; set; } = 0.002;
        public double StrainUltimateLimit { get; set; } = 0.0035;
        public StressDiagramType StrainStressModel { get; set; } = StressDiagramType.ParabolaRectangle;

        internal bool IsValid => DesignStrength > 0 && Power > 0 && ModulusOfElasticity > 0 && StrainRelationChangeOver > 0
            && StrainUltimateLimit >= StrainRelationChangeOver
            && (StrainStressModel != StressDiagramType.Rectangular || EffectiveHeightReductionFactor > 0 && EffectiveHeightReductionFactor < 1);

        private double BlockEdge => (1 - EffectiveHeightReductionFactor) * StrainUltimateLimit;

        /// <summary>Strains where the law changes its formula.</summary>
        internal double[] Breaks => StrainStressModel == StressDiagramType.Rectangular
            ? new[] { -0.95 * BlockEdge, -1.05 * BlockEdge }
            : new[] { 0, -StrainRelationChangeOver };

        /// <summary>The share of the concrete at this strain that carries stress (of the block: its stress share).</summary>
        internal double StressedShare(double strain)
        {
            return StrainStressModel == StressDiagramType.Rectangular ? Stress(strain) / -DesignStrength : strain < 0 ? 1 : 0;
        }

        internal double Stress(double strain)
        {
            double e = -strain;
            if (e <= 0)
                return 0;
            if (StrainStressModel == StressDiagramType.Rectangular)
                return -DesignStrength * Math.Min(1, Math.Max(0, (e - 0.95 * BlockEdge) / (0.1 * BlockEdge)));
            return e >= StrainRelationChangeOver ? -DesignStrength : -DesignStrength * (1 - Math.Pow(1 - e / StrainRelationChangeOver, Power));
        }

        /// <summary>The work of the stress from zero to the strain (the integral of Stress).</summary>
        internal double Energy(double strain)
        {
            double e = -strain, ec2 = StrainRelationChangeOver;
            if (e <= 0)
                return 0;
            if (StrainStressModel == StressDiagramType.Rectangular)
            {
                double ramp = Math.Min(Math.Max(0, e - 0.95 * BlockEdge), 0.1 * BlockEdge);
                return DesignStrength * (ramp * ramp / (0.2 * BlockEdge) + Math.Max(0, e - 1.05 * BlockEdge));
            }
            if (e >= ec2)
                return DesignStrength * (ec2 * Power / (Power + 1) + e - ec2);
            return DesignStrength * (e - ec2 / (Power + 1) * (1 - Math.Pow(1 - e / ec2, Power + 1)));
        }
    }

    public class Steel
    {
        public double DesignStrength { get; set; } = 500 / 1.15;
        public double HardeningFactor { get; set; } = 1;
        public double ModulusOfElasticity { get; set; } = 200000;
        public double StrainUltimateLimit { get; set; } = 0.01;

        internal bool IsValid => DesignStrength > 0 && HardeningFactor >= 1 && ModulusOfElasticity > 0
            && StrainUltimateLimit > DesignStrength / ModulusOfElasticity;

        internal double Stress(double strain)
        {
            double e = Math.Abs(strain), yield = DesignStrength / ModulusOfElasticity;
            if (e <= yield)
                return ModulusOfElasticity * strain;
            double hardening = (HardeningFactor - 1) * (Math.Min(e, StrainUltimateLimit) - yield) / (StrainUltimateLimit - yield);
            return Math.Sign(strain) * DesignStrength * (1 + hardening);
        }

        internal double Energy(double strain)
        {
            double e = Math.Abs(strain), yield = DesignStrength / ModulusOfElasticity;
            if (e <= yield)
                return ModulusOfElasticity * e * e / 2;
            double plastic = Math.Min(e, StrainUltimateLimit) - yield;
            return DesignStrength * (yield / 2 + plastic + (HardeningFactor - 1) * plastic * plastic / (2 * (StrainUltimateLimit - yield))
                + HardeningFactor * Math.Max(0, e - StrainUltimateLimit));
        }
    }
}
