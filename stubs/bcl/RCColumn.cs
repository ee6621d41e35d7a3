// Stand-in for the analysis host's RC column design COM library bcl: an RC column's geometry (section type and its
// dimensions), its steel and reinforcement (butl), and whether it is the active one. It stores what the calls set and
// gives it back; it designs nothing.
using butl;

namespace bcl
{
    public enum IRCColumnSectionType
    {
        SectionType_Rectangle = 1,
        SectionType_Circle,
        SectionType_LetterL,
        SectionType_TeeBeam,
    }

    public enum IRCColumnDimensionType
    {
        ColumnDimension_B = 1,
        ColumnDimension_H,
        ColumnDimension_D,
        ColumnDimension_h1,
        ColumnDimension_h2,
        ColumnDimension_b1,
        ColumnDimension_b2,
        ColumnDimension_HSp,
        ColumnDimension_HSd,
        ColumnDimension_Er,
    }

    public class RCColumnGeometry
    {
        public IRCColumnSectionType Section { get; set; } = IRCColumnSectionType.SectionType_Rectangle;

        /// <summary>The dimension; nothing sets one in the stand-in, so each is 0.</summary>
        public double get_Dim(IRCColumnDimensionType dim)
        {
            return 0.0;
        }
    }

    public interface IRCColumn
    {
        RCColumnGeometry Geometry { get; }
        object Steel { get; }
        object Reinforcement { get; }
        bool IsActive { get; }
        void Activate();
    }

    public partial class RCColumn : RCElement<RCColumnGeometry>, IRCColumn
    {
    }
}
