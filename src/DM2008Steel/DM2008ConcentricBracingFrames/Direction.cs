/*
 * Plan directions of concentric bracings are held as unit vectors (lx, mx) in the XY plane and
 * compared within a per-instance tolerance. The constructor normalizes the input and snaps
 * near-axis vectors to exactly [1,0] or [0,1]. GetVersus relies on IsParallelToDirection, which
 * treats same and opposite vectors alike, and then says whether a parallel bracing rises along or
 * against this direction. DirectionList keeps one representative per group of parallel directions.
 */
using DM2008Steel.DM2008GlobalCostants;
using System;
using System.Collections.Generic;

namespace DM2008Steel.DM2008ConcentricBracingFrames
{
    public class Direction
    {
        private double lx;
        private double mx;
        /// <summary>
        /// Used for the axis snapping in the constructor and for every comparison this instance
        /// makes against other directions.
        /// </summary>
        private double tolerance;

        public Direction(double lx, double mx, double tolerance)
        {
            this.tolerance = tolerance;

            double module = Math.Sqrt(Math.Pow(lx, 2) + Math.Pow(mx, 2));
            double newLx = lx;
            double newMx = mx;
            // Inputs with modulus at or below 0.0001 are kept unnormalized, so a zero vector stays
            // [0,0].
            if (module > 0.0001)
            {
                newLx = lx / module;
                newMx = mx / module;
            }
            // Snapping drops the sign and X is tested before Y: with tolerance 0.01, input (-3,
            // 0.001) normalizes to about (-1, 0.0003) and is stored as [1,0]. Vectors off both
            // axes keep their sign.
            if (CheckIfIsXDirection(newLx, newMx))
            {
                this.lx = 1;
                this.mx = 0;
            }
            else if (CheckIfIsYDirection(newLx, newMx))
            {
                this.lx = 0;
                this.mx = 1;

            }
            else
            {
                this.lx = newLx;
                this.mx = newMx;
            }

        }

        /// <summary>
        /// Same or opposite directions count as parallel, e.g. [1,0] and [-1,0]; mirrored ones such
        /// as [0.71,0.71] and [0.71,-0.71] do not.
        /// </summary>
        public bool IsParallelToDirection(Direction direction)
        {
            bool same = Math.Abs(this.lx - direction.lx) < tolerance && Math.Abs(this.mx - direction.mx) < tolerance;
            bool opposite = Math.Abs(this.lx + direction.lx) < tolerance && Math.Abs(this.mx + direction.mx) < tolerance;
            return same || opposite;
        }

        public Versus GetVersus(DM2008ConcentricBracing concentricBracing)
        {
            Direction b = concentricBracing.GetDirection;

            if (IsParallelToDirection(b))
            {
                double deltaXVersus = 0;
                double deltaYVersus = 0;
                RobotOM.RobotNode firstNode = concentricBracing.GetRobotFirstNode;
                RobotOM.RobotNode secondNode = concentricBracing.GetRobotSecondNode;
                // The plan vector runs from the lower node to the upper one, so the node order of
                // the bracing does not matter. Nodes at equal Z leave both deltas at 0, and that
                // case returns NONE below.
                if (firstNode.Z < secondNode.Z)
                {
                    deltaXVersus = secondNode.X - firstNode.X;
                    deltaYVersus = secondNode.Y - firstNode.Y;
                }
                else if (firstNode.Z > secondNode.Z)
                {
                    deltaXVersus = firstNode.X - secondNode.X;
                    deltaYVersus = firstNode.Y - secondNode.Y;
                }
                double module = Math.Sqrt(Math.Pow(deltaXVersus, 2) + Math.Pow(deltaYVersus, 2));

                if(module < 0.0001)
                {
                    return Versus.NONE;
                }
                double deltaX = Math.Abs(this.lx - (deltaXVersus / module));
                double deltaY = Math.Abs(this.mx - (deltaYVersus / module));

                // Example: this direction is [1,0] and a bracing rises from (0,0,0) to (-2,0,3).
                // Its unit plan vector is (-1,0), so deltaX is 2, which exceeds the tolerance and
                // gives NEG. POS needs both components to match within tolerance.
                if (deltaX > this.tolerance || deltaY > this.tolerance)
                {
                    return Versus.NEG;
                }
                else
                {
                    return Versus.POS;
                }
            }
            else
                return Versus.NONE;
        }

        private bool CheckIfIsXDirection(double lx, double mx)
        {

            double deltaLx = 1 - Math.Abs(lx);
            double deltaMx = Math.Abs(mx);
            return Math.Abs(deltaLx) < tolerance && Math.Abs(deltaMx) < tolerance;
        }

        private bool CheckIfIsYDirection(double lx, double mx)
        {
            double deltaLx = Math.Abs(lx);
            double deltaMx = 1 - Math.Abs(mx);
            return Math.Abs(deltaLx) < tolerance && Math.Abs(deltaMx) < tolerance;
        }

        public override string ToString()
        {
            return "[" + string.Format("{0:0.00}", lx) + "," + string.Format("{0:0.00}", mx) + "]";
                    
        }
    }

    public class DirectionList : List<Direction>
    {
        /// <summary>
        /// The first direction of each parallel group wins. The bracing's direction is added only
        /// when no stored direction is parallel to it, and each test uses the stored direction's
        /// tolerance.
        /// </summary>
        public void AddConcentricBracings(DM2008ConcentricBracing concentricBracing)
        {
            foreach(Direction d in this)
            {
                if(d.IsParallelToDirection(concentricBracing.GetDirection))
                {
                    return;
                }
            }
            this.Add(concentricBracing.GetDirection);
        }
    }
}
