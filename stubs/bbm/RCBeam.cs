// Stand-in for the analysis host's RC beam design COM library bbm: an RC beam's geometry (spans with their supports
// and section segments, cantilevers), its steel and reinforcement (butl), and whether it is the active one. It stores
// what the calls set and gives it back; it designs nothing.
using System.Collections.Generic;
using butl;

namespace bbm
{
    public enum RCBeamSectionDim
    {
        SectionDim_H = 1,
        SectionDim_Bw,
        SectionDim_Hw,
    }

    public class RCBeamSupport
    {
        public double Width { get; set; }
    }

    public class RCBeamSegment
    {
        private readonly Dictionary<RCBeamSectionDim, double> m_Dims = new Dictionary<RCBeamSectionDim, double>();

        /// <summary>The dimension set last (0 when none was).</summary>
        public double get_Dim(RCBeamSectionDim dim)
        {
            double value;
            return m_Dims.TryGetValue(dim, out value) ? value : 0.0;
        }

        public void set_Dim(RCBeamSectionDim dim, double value)
        {
            m_Dims[dim] = value;
        }
    }

    public class RCBeamSpan
    {
        private readonly List<RCBeamSegment> m_Segments = new List<RCBeamSegment>();

        public double Length { get; set; }
        public RCBeamSupport LeftSupport { get; } = new RCBeamSupport();
        public RCBeamSupport RightSupport { get; } = new RCBeamSupport();

        /// <summary>The section segment of the 1-based index, added when the span has fewer.</summary>
        public RCBeamSegment get_Segment(short index)
        {
            while (m_Segments.Count < index)
            {
                m_Segments.Add(new RCBeamSegment());
            }
            return m_Segments[index - 1];
        }
    }

    public class RCBeamGeometry
    {
        private readonly List<RCBeamSpan> m_Spans = new List<RCBeamSpan>();

        public bool LeftCantilever { get; set; }
        public bool RightCantilever { get; set; }

        /// <summary>The number of spans; setting it adds or drops spans at the end.</summary>
        public int SpanNumber
        {
            get { return m_Spans.Count; }
            set
            {
                while (m_Spans.Count < value)
                {
                    m_Spans.Add(new RCBeamSpan());
                }
                if (m_Spans.Count > value)
                {
                    m_Spans.RemoveRange(value, m_Spans.Count - value);
                }
            }
        }

        /// <summary>The span of the 1-based index.</summary>
        public RCBeamSpan get_Span(short index)
        {
            return m_Spans[index - 1];
        }
    }

    public interface IRCBeam
    {
        RCBeamGeometry Geometry { get; }
        object Steel { get; }
        object Reinforcement { get; }
        bool IsActive { get; }
        void Activate();
    }

    public partial class RCBeam : RCElement<RCBeamGeometry>, IRCBeam
    {
        /// <summary>Number of alike beams the design stands for.</summary>
        public int NumberOfElements { get; set; } = 1;

        /// <summary>The design's options: the bars' covers.</summary>
        public RCBeamCalculationOptions CalculationOptions { get; } = new RCBeamCalculationOptions();
    }

    public class RCBeamCalculationOptions
    {
        public double CoverBottom { get; set; }
        public double CoverTop { get; set; }
        public double CoverSide { get; set; }
    }
}
