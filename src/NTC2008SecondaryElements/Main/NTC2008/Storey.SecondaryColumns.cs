using System;
using RobotOM;

namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
    partial class Storey
    {
        // levels from the model's node coordinates, m
        private const double Tolerance = 1e-6;

        /// <summary>
        /// Takes from the list the secondary elements that are columns of this storey: bars that cross
        /// the storey's top level from below (lower end under the level, upper end at or above it), the
        /// plane where TotalShearOnSecondaryColumns takes their shear. The columns of an earlier list are
        /// replaced.
        /// </summary>
        public void SetSecondaryElementList(SecondaryElementsList secondaryElementList)
        {
            secondaryColumnList.Clear();

            IRobotStructure structure = robotAppl.Project.Structure;
            foreach (SecondaryElement element in secondaryElementList)
            {
                IRobotBar bar = (IRobotBar)structure.Bars.Get(element.elementNumber);
                double z1 = ((IRobotNode)structure.Nodes.Get(bar.StartNode)).Z;
                double z2 = ((IRobotNode)structure.Nodes.Get(bar.EndNode)).Z;
                if (Math.Min(z1, z2) < level - Tolerance && Math.Max(z1, z2) >= level - Tolerance)
                {
                    secondaryColumnList.Add(new SecondaryColumn(robotAppl, element.elementNumber));
                }
            }
        }
    }
}
