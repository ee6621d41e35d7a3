// Stand-in for the analysis host's RC spread footing design COM library bsf: a spread footing's geometry (shape and its
// dimensions), its steel and reinforcement (butl), and whether it is the active one. It stores what the calls set and
// gives it back; it designs nothing.
using System.Collections.Generic;
using butl;

namespace bsf
{
    public enum IRCFootShape
    {
        Foot_Rectangular = 1,
        Foot_Trapezoidal,
    }

    public enum IRCFootDimensionType
    {
        Foot_A = 1,
        Foot_B,
        Foot_a,
        Foot_b,
        FootColumn_a,
        FootColumn_b,
        Foot_CDim_ex,
        Foot_CDim_ey,
        Foot_h1,
        Foot_h2,
        Foot_h3,
    }

    public class RCFootGeometry
    {
        private readonly Dictionary<IRCFootDimensionType, double> m_Dims = new Dictionary<IRCFootDimensionType, double>();

        public IRCFootShape Shape { get; set; } = IRCFootShape.Foot_Rectangular;

        public double get_Dim(IRCFootDimensionType dim)
        {
            double value;
            return m_Dims.TryGetValue(dim, out value) ? value : 0.0;
        }

        public void set_Dim(IRCFootDimensionType dim, double value)
        {
            m_Dims[dim] = value;
        }
    }

    public interface IRCFoot
    {
        RCFootGeometry Geometry { get; }
        object Steel { get; }
        object Reinforcement { get; }
        bool IsActive { get; }
        void Activate();
    }

    public class RCFoot : IRCFoot
    {
        /// <summary>The footing made active last (the one the host's RC design works on).</summary>
        private static RCFoot s_Active;

        public RCFootGeometry Geometry { get; } = new RCFootGeometry();
        public object Steel { get; } = new RCSteel();
        public object Reinforcement { get; } = new RCReinforcement();

        public bool IsActive
        {
            get { return s_Active == this; }
        }

        public void Activate()
        {
            s_Active = this;
        }
    }
}
