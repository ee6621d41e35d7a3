using System.IO;

namespace REX.Reinforcement.ReinfAreas.CalculationPoints
{
    /// <summary>
    /// The reinforcement area of an RC column at a height along it (m): the area along the section's width B and along
    /// its depth H (a round section has one area, kept as the one along B). NaN is an area not given.
    /// </summary>
    public class ReinfAreaColumn : ReinfArea
    {
        public double Position;
        public double ReinfAlongB;
        public double ReinfAlongH;

        public ReinfAreaColumn()
        {
        }

        public ReinfAreaColumn(double position)
        {
            Position = position;
        }

        public ReinfAreaColumn(double position, double reinfAlongB, double reinfAlongH)
        {
            Position = position;
            ReinfAlongB = reinfAlongB;
            ReinfAlongH = reinfAlongH;
        }

        /// <summary>Writes the point and its areas into the module's data file.</summary>
        public override void Save(ref BinaryWriter Data)
        {
            Data.Write(Position);
            Data.Write(ReinfAlongB);
            Data.Write(ReinfAlongH);
        }

        /// <summary>Reads the point and its areas as Save wrote them.</summary>
        public override void Load(ref BinaryReader Data)
        {
            Position = Data.ReadDouble();
            ReinfAlongB = Data.ReadDouble();
            ReinfAlongH = Data.ReadDouble();
        }
    }
}
