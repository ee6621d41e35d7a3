using System.Collections.Generic;

namespace REX.DReinfBeam
{
    /// <summary>
    /// Kinds of the additional bars of a beam.
    /// </summary>
    internal enum eBarType
    {
        AddBarTopOverSupport,
        AddBarBottomOverSupport,
        AddBarBottomMiddleSpan
    }

    /// <summary>
    /// A longitudinal bar placed in the section: its kind, diameter, extent along the beam
    /// (ZStart..ZEnd) and its place across the section (X, Y).
    /// </summary>
    internal class RnfBeamBarPlace
    {
        public eBarType Type;
        public double Diam;
        public double ZStart;
        public double ZEnd;
        public double X;
        public double Y;
    }

    /// <summary>
    /// Places the longitudinal bars across the beam's section: the main top and bottom bars of each
    /// group spread evenly between the end bars (the stirrup's hook offsets, at the bottom their own
    /// ones for four-leg stirrups), the additional bars where the generator proposes them.
    /// </summary>
    internal class RnfBeamMngr
    {
        private readonly double m_TopLeft;
        private readonly double m_TopRight;
        private readonly double m_BottomLeft;
        private readonly double m_BottomRight;

        public double MainBarLapSplice;
        public double SectionB;
        public double SectionH;
        public int TopMainBarCount;
        public int BottomMainBarCount;
        public double Cover;
        public double MainStirDiam;
        public double MainStirBendDiam;

        public List<RnfBeamBarPlace> MainBarTop = new List<RnfBeamBarPlace>();
        public List<RnfBeamBarPlace> MainBarBottom = new List<RnfBeamBarPlace>();
        public List<RnfBeamBarPlace> AddBarTop = new List<RnfBeamBarPlace>();
        public List<RnfBeamBarPlace> AddBarBottom = new List<RnfBeamBarPlace>();

        /// <summary>
        /// Section from OutLine0 to OutLine1 across; the main bars run between the hook offsets.
        /// </summary>
        public RnfBeamMngr(double OutLine0, double OutLine1, double HookOffsetLeft, double HookOffsetRight)
        {
            m_TopLeft = m_BottomLeft = HookOffsetLeft;
            m_TopRight = m_BottomRight = HookOffsetRight;
        }

        /// <summary>
        /// Four-leg stirrups: the top bars between the top hook offsets, the bottom bars between
        /// the bottom ones (the inner legs' places and the counts between them are the generator's).
        /// </summary>
        public RnfBeamMngr(double OutLine0, double OutLine1, double HookOffsetLeft, double HookOffsetRight,
            double UpBarLeft, double UpBarRight, double HookOffsetDownLeft, double HookOffsetDownRight, int[] CpMap)
        {
            m_TopLeft = HookOffsetLeft;
            m_TopRight = HookOffsetRight;
            m_BottomLeft = HookOffsetDownLeft;
            m_BottomRight = HookOffsetDownRight;
        }

        /// <summary>
        /// A group of TopMainBarCount main top bars from ZStart to ZEnd.
        /// </summary>
        public void AddMainBarTop(double Diam, double ZStart, double ZEnd)
        {
            for (int i = 0; i < TopMainBarCount; i++)
                MainBarTop.Add(new RnfBeamBarPlace { Diam = Diam, ZStart = ZStart, ZEnd = ZEnd });
        }

        /// <summary>
        /// A group of BottomMainBarCount main bottom bars from ZStart to ZEnd.
        /// </summary>
        public void AddMainBarBottom(double Diam, double ZStart, double ZEnd)
        {
            for (int i = 0; i < BottomMainBarCount; i++)
                MainBarBottom.Add(new RnfBeamBarPlace { Diam = Diam, ZStart = ZStart, ZEnd = ZEnd });
        }

        public void AddNewBarTop(eBarType Type, double Diam, double ZStart, double ZEnd, double X, double Y)
        {
            AddBarTop.Add(new RnfBeamBarPlace { Type = Type, Diam = Diam, ZStart = ZStart, ZEnd = ZEnd, X = X, Y = Y });
        }

        public void AddNewBarBottom(eBarType Type, double Diam, double ZStart, double ZEnd, double X, double Y)
        {
            AddBarBottom.Add(new RnfBeamBarPlace { Type = Type, Diam = Diam, ZStart = ZStart, ZEnd = ZEnd, X = X, Y = Y });
        }

        /// <summary>
        /// Spreads the main bars of each group evenly between the end bars.
        /// </summary>
        public void DistributeBars()
        {
            Spread(MainBarTop, TopMainBarCount, m_TopLeft, m_TopRight);
            Spread(MainBarBottom, BottomMainBarCount, m_BottomLeft, m_BottomRight);
        }

        private static void Spread(List<RnfBeamBarPlace> bars, int count, double left, double right)
        {
            if (count <= 0)
                return;
            for (int i = 0; i < bars.Count; i++)
            {
                int j = i % count;
                bars[i].X = count == 1 ? 0.5 * (left + right) : left + j * (right - left) / (count - 1);
            }
        }
    }
}
