// Stand-in for the analysis host's RC column design COM library bcl: an RC column's geometry (section type and its
// dimensions), its steel and reinforcement (butl), and whether it is the active one. It stores what the calls set and
// gives it back; it designs nothing.
using System.Collections.Generic;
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
        private readonly Dictionary<IRCColumnDimensionType, double> m_Dims = new Dictionary<IRCColumnDimensionType, double>();

        public IRCColumnSectionType Section { get; set; } = IRCColumnSectionType.SectionType_Rectangle;

        public double get_Dim(IRCColumnDimensionType dim)
        {
            double value;
            return m_Dims.TryGetValue(dim, out value) ? value : 0.0;
        }

        public void set_Dim(IRCColumnDimensionType dim, double value)
        {
            m_Dims[dim] = value;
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

    public class RCColumn : IRCColumn
    {
        /// <summary>The column made active last (the one the host's RC design works on).</summary>
        private static RCColumn s_Active;

        public RCColumnGeometry Geometry { get; } = new RCColumnGeometry();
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
