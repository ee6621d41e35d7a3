using System;

namespace REX.Common.Reinforcement
{
    internal class RnfCover
    {
        public double Distance { get; set; }
        public ERnfCoverState State { get; set; }

        private static RnfCover nullCover = new RnfCover(0.0, ERnfCoverState.NULL);

        /// <summary>
        /// Scales every cover distance in place; a null array is ignored, but a null entry would
        /// throw.
        /// </summary>
        public static void ConvertDistances(ref RnfCover[] cover, double multiplier)
        {
            if (cover != null)
            {
                for (var i = 0; i < cover.Length; i++)
                    cover[i].Distance *= multiplier;
            }
        }

        /// <summary>
        /// Copies the arrays, not the covers: the entries are still shared with the stirrup, so
        /// ConvertDistances on the copy also changes the stirrup's covers.
        /// </summary>
        public static void GetCovers(RnfStirrup stirrup, out RnfCover[] covNode, out RnfCover[] covSide)
        {
            covNode = null;
            covSide = null;
            if (stirrup.CoverNode != null)
            {
                covNode = new RnfCover[stirrup.CoverNode.Length];
                stirrup.CoverNode.CopyTo(covNode, 0);
            }
            if (stirrup.CoverSide != null)
            {
                covSide = new RnfCover[stirrup.CoverSide.Length];
                stirrup.CoverSide.CopyTo(covSide, 0);
            }
        }

        public static void GetCovers(RnfBar bar, out RnfCover[] covNode, out RnfCover[] covSide)
        {
            covNode = null;
            covSide = null;
            if (bar.CoverNode != null)
            {
                covNode = new RnfCover[bar.CoverNode.Length];
                bar.CoverNode.CopyTo(covNode, 0);
            }
            if (bar.CoverSide != null)
            {
                covSide = new RnfCover[bar.CoverSide.Length];
                bar.CoverSide.CopyTo(covSide, 0);
            }
        }

        public RnfCover()
        {
        }

        public RnfCover(double distance, ERnfCoverState state)
        {
            Distance = distance;
            State = state;
        }

        /// <summary>
        /// A single shared instance; changing its Distance changes it for every user.
        /// </summary>
        public static RnfCover Null
        {
            get { return nullCover; }
        }
    }
}
