using System;
using System.Collections.Generic;

namespace REX.API.Reinforcement.Beam
{
    /// <summary>
    /// Stirrup spacing settings for a beam: zones at the left and right supports, optional per-span
    /// distributions keyed by span number, and spacing of additional stirrups. m_NumSpan and m_Dist
    /// are parallel lists; entry i of one belongs to entry i of the other.
    /// </summary>
    public class StirrupsDistribution
    {
        bool m_CheckLeftSupp;
        double m_SpaceLeftSupp;
        double m_DistanceLeftSupp;

        bool m_CheckRightSupp;
        double m_SpaceRightSupp;
        double m_DistanceRightSupp;

        List<int> m_NumSpan;
        List<DistributionParam> m_Dist;

        bool m_AddStirDistrDifferent;
        double m_AddStirSpacing;
        /// <summary>
        /// These defaults must match those in Clear: flags off, lengths and spacings zero, no span
        /// distributions.
        /// </summary>
        public StirrupsDistribution()
        {
            m_CheckLeftSupp = false;
            m_SpaceLeftSupp = 0.0;
            m_DistanceLeftSupp = 0.0;

            m_CheckRightSupp = false;
            m_SpaceRightSupp = 0.0;
            m_DistanceRightSupp = 0.0;

            m_NumSpan = new List<int>();
            m_Dist = new List<DistributionParam>();

            m_AddStirDistrDifferent = false;
            m_AddStirSpacing = 0.0;
        }
        /// <summary>
        /// Clears everything.
        /// </summary>
        public void Clear()
        {
            m_CheckLeftSupp = false;
            m_SpaceLeftSupp = 0.0;
            m_DistanceLeftSupp = 0.0;

            m_CheckRightSupp = false;
            m_SpaceRightSupp = 0.0;
            m_DistanceRightSupp = 0.0;

            m_NumSpan.Clear();
            m_Dist.Clear();

            m_AddStirDistrDifferent = false;
            m_AddStirSpacing = 0.0;
        }

        /// <summary>
        /// Checked Left Support.
        /// </summary>
        public bool CheckedLeftSupport
        {
            get { return this.m_CheckLeftSupp; }
            set { this.m_CheckLeftSupp = value; }
        }
        /// <summary>
        /// Checked Right Support.
        /// </summary>
        public bool CheckedRightSupport
        {
            get { return this.m_CheckRightSupp; }
            set { this.m_CheckRightSupp = value; }
        }
        /// <summary>
        /// Distance to Left Support.
        /// </summary>
        public double DistanceToLeftEdgeSupport
        {
            // Backed by m_SpaceLeftSupp, not m_DistanceLeftSupp; the "On" property below uses the
            // latter. The same split holds on the right side.
            get { return this.m_SpaceLeftSupp; }
            set { this.m_SpaceLeftSupp = value; }
        }
        /// <summary>
        /// Distance to Right Support.
        /// </summary>
        public double DistanceToRightEdgeSupport
        {
            get { return this.m_SpaceRightSupp; }
            set { this.m_SpaceRightSupp = value; }
        }
        /// <summary>
        /// Distance over Left Support.
        /// </summary>
        public double DistanceOnLeftEdgeSupport
        {
            get { return this.m_DistanceLeftSupp; }
            set { this.m_DistanceLeftSupp = value; }
        }
        /// <summary>
        /// Distance over Right Support.
        /// </summary>
        public double DistanceOnRightEdgeSupport
        {
            get { return this.m_DistanceRightSupp; }
            set { this.m_DistanceRightSupp = value; }
        }

        /// <summary>
        /// Returns the number of distribution.
        /// </summary>
        public int CountDistributionParam
        {
            get { return this.m_NumSpan.Count; }
        }
        /// <summary>
        /// Checked Distribution of additional stirrups.
        /// </summary>
        public bool CheckedDifferentDistributionAdditionalStirrup
        {
            get { return this.m_AddStirDistrDifferent; }
            set { this.m_AddStirDistrDifferent = value; }
        }
        /// <summary>
        /// Spacing of additional stirrup.
        /// </summary>
        public double SpacingAdditionalStirrup
        {
            get { return this.m_AddStirSpacing; }
            set { this.m_AddStirSpacing = value; }
        }
        /// <summary>
        /// Defines a distribution how to place stirrups.
        /// </summary>
        /// <param name="noSpan">Span number</param>
        /// <param name="distParam">Distribution parameter.</param>
        public void AddDistributionParam(int noSpan, DistributionParam distParam)
        {
            // Upsert. A span already defined has its parameter replaced at its existing position;
            // only a new span number is appended, so span numbers stay unique.
            if (!this.SetDistributionParam(noSpan, distParam))
            {
                m_NumSpan.Add(noSpan);
                m_Dist.Add(distParam);
            }
        }

        /// <summary>
        /// Returns the distribution how to place stirrups.
        /// </summary>
        /// <param name="noSpan">Span number</param>
        /// <returns>Distribution parameter.</returns>
        public DistributionParam GetDistributionParam(int noSpan)
        {
            for (var i = 0; i < m_NumSpan.Count; i++)
            {
                if (m_NumSpan[i] == noSpan)
                    return m_Dist[i];
            }
            // An undefined span yields a fresh default parameter that is not stored. Changing it
            // does not define a distribution; use AddDistributionParam for that.
            return new DistributionParam();
        }

        /// <summary>
        /// Modifies the distribution how to place stirrups.
        /// </summary>
        /// <param name="noSpan">Span number.</param>
        /// <param name="distParam">Distribution parameter.</param>
        public bool SetDistributionParam(int noSpan, DistributionParam distParam)
        {
            // Returns false without adding when the span is not defined.
            for (var i = 0; i < m_NumSpan.Count; i++)
            {
                if (m_NumSpan[i] == noSpan)
                {
                    m_Dist[i] = distParam;
                    return true;
                }
            }
            return false;
        }
    }
}
