using System.Collections.Generic;

namespace REX.AWoodWall
{
    /// <summary>
    /// A stretch of a wall assembly (a wall or an opening) that carries vertical load down to its two supports: the
    /// one at its start (minus) and the one at its end (plus). Left and Right list the regions that meet at each
    /// support, itself included; the reactions of the last combination and their extremes over all combinations are
    /// kept until ResetResults.
    /// </summary>
    internal class Region : Frame
    {
        public WallAssembly ParentAssembly;

        public List<Region> Left = new List<Region>();
        public List<Region> Right = new List<Region>();

        private double _Rminus;
        private double _Rplus;
        private double _RminusMax;
        private double _RminusMin;
        private double _RplusMax;
        private double _RplusMin;

        /// <summary>Length of the region along its assembly.</summary>
        public double L
        {
            get { return Dimension.X; }
        }

        /// <summary>Reaction at the start support under the last combination.</summary>
        public double Rminus
        {
            get { return _Rminus; }
            set
            {
                _Rminus = value;
                if (value > _RminusMax) _RminusMax = value;
                if (value < _RminusMin) _RminusMin = value;
            }
        }

        /// <summary>Reaction at the end support under the last combination.</summary>
        public double Rplus
        {
            get { return _Rplus; }
            set
            {
                _Rplus = value;
                if (value > _RplusMax) _RplusMax = value;
                if (value < _RplusMin) _RplusMin = value;
            }
        }

        public double RminusMax { get { return _RminusMax; } }
        public double RminusMin { get { return _RminusMin; } }
        public double RplusMax { get { return _RplusMax; } }
        public double RplusMin { get { return _RplusMin; } }

        public virtual void ResetResults()
        {
            _Rminus = 0;
            _Rplus = 0;
            _RminusMax = 0;
            _RminusMin = 0;
            _RplusMax = 0;
            _RplusMin = 0;
        }

        /// <summary>A line load lies on the whole assembly it is put on.</summary>
        public bool IsLoadInside(LoadUniform load)
        {
            return load._WallAssembly == ParentAssembly;
        }

        /// <summary>A point load is inside when it is put on this region's assembly within the region's length.</summary>
        public bool IsLoadInside(LoadConcentrated load)
        {
            if (load._WallAssembly != ParentAssembly || ParentAssembly == null)
                return false;
            double start = Position.X - ParentAssembly.Position.X;
            return load.RelativePosition >= start && load.RelativePosition <= start + Dimension.X;
        }
    }
}
