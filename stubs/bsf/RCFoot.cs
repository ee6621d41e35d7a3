// Stand-in for the analysis host's RC spread footing design COM library bsf: a spread footing's geometry (shape and its
// dimensions), its steel and reinforcement (butl), and whether it is the active one. It stores what the calls set and
// gives it back; it designs nothing.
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
        public IRCFootShape Shape { get; set; } = IRCFootShape.Foot_Rectangular;

        /// <summary>The dimension; nothing sets one in the stand-in, so each is 0.</summary>
        public double get_Dim(IRCFootDimensionType dim)
        {
            return 0.0;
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

    public class RCFoot : RCElement<RCFootGeometry>, IRCFoot
    {
    }
}
