namespace REX.Reinforcement.ReinfAreas.CalculationPoints
{
    /// <summary>
    /// A required (theoretical) or provided reinforcement area at one calculation point of an RC
    /// element (the RC beam and column modules' area pages, the host's results).
    /// </summary>
    public abstract class ReinfArea
    {
        /// <summary>
        /// Writes the area's values (a kind of area writes its own).
        /// </summary>
        public virtual void Save(ref global::System.IO.BinaryWriter Data)
        {
        }

        /// <summary>
        /// Reads the values Save wrote.
        /// </summary>
        public virtual void Load(ref global::System.IO.BinaryReader Data)
        {
        }
    }

    /// <summary>
    /// Reinforcement areas at one position along a beam: along its top and along its bottom.
    /// </summary>
    public class ReinfAreaBeam : ReinfArea
    {
        /// <summary>
        /// Position of the point along the beam.
        /// </summary>
        public double Position;
        /// <summary>
        /// Area of the bars along the top face.
        /// </summary>
        public double ReinfAlongTop;
        /// <summary>
        /// Area of the bars along the bottom face.
        /// </summary>
        public double ReinfAlongBottom;

        public ReinfAreaBeam()
        {
        }

        public ReinfAreaBeam(double position)
        {
            Position = position;
        }

        public ReinfAreaBeam(double position, double reinfAlongBottom, double reinfAlongTop)
        {
            Position = position;
            ReinfAlongBottom = reinfAlongBottom;
            ReinfAlongTop = reinfAlongTop;
        }

        public override void Save(ref global::System.IO.BinaryWriter Data)
        {
            Data.Write(Position);
            Data.Write(ReinfAlongBottom);
            Data.Write(ReinfAlongTop);
        }

        public override void Load(ref global::System.IO.BinaryReader Data)
        {
            Position = Data.ReadDouble();
            ReinfAlongBottom = Data.ReadDouble();
            ReinfAlongTop = Data.ReadDouble();
        }
    }
}
