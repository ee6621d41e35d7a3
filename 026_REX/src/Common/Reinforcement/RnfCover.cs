/*
 * Holds a cover distance with its state, plus static helpers that scale arrays of covers and copy
 * a bar's or stirrup's node and side cover arrays. GetCovers copies each cover memberwise, so the
 * copies can be rescaled with ConvertDistances without changing the originals.
 */
using System;

namespace REX.Common.Reinforcement
{
    internal class RnfCover
    {
        public double Distance { get; set; }
        public ERnfCoverState State { get; set; }

        /// <summary>
        /// Null returns this one shared instance, so setting Distance or State on it changes what
        /// every caller of Null sees.
        /// </summary>
        private static RnfCover nullCover = new RnfCover(0.0, ERnfCoverState.NULL);

        /// <summary>
        /// Multiplies each element's Distance in place; a null array is left as it is, and the
        /// cover objects are changed, not replaced.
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
        /// Copies the arrays and their covers, so ConvertDistances on the copy leaves the stirrup's
        /// covers as they are.
        /// </summary>
        public static void GetCovers(RnfStirrup stirrup, out RnfCover[] covNode, out RnfCover[] covSide)
        {
            covNode = null;
            covSide = null;
            if (stirrup.CoverNode != null)
            {
                covNode = Array.ConvertAll(stirrup.CoverNode, Cover => (RnfCover)Cover?.MemberwiseClone());
            }
            if (stirrup.CoverSide != null)
            {
                covSide = Array.ConvertAll(stirrup.CoverSide, Cover => (RnfCover)Cover?.MemberwiseClone());
            }
        }

        /// <summary>
        /// Same as the stirrup overload: a null array stays null, null entries stay null, and every
        /// other cover becomes a new memberwise copy.
        /// </summary>
        public static void GetCovers(RnfBar bar, out RnfCover[] covNode, out RnfCover[] covSide)
        {
            covNode = null;
            covSide = null;
            if (bar.CoverNode != null)
            {
                covNode = Array.ConvertAll(bar.CoverNode, Cover => (RnfCover)Cover?.MemberwiseClone());
            }
            if (bar.CoverSide != null)
            {
                covSide = Array.ConvertAll(bar.CoverSide, Cover => (RnfCover)Cover?.MemberwiseClone());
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

        public static RnfCover Null
        {
            get { return nullCover; }
        }
    }
}
