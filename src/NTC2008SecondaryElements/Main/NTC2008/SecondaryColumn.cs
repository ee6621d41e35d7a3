/*
 * Wraps one bar of a Robot model, identified by its number, and reads the shear in that bar at a
 * given storey height for one load case. Shear looks up the bar's two end nodes and turns the
 * storey height into a relative position along the bar. It asks the bar force results for that
 * position and returns the magnitude of the FZ and FY components through Force.
 */
using System;
using RobotOM;

#pragma warning disable 1591
namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
  internal class SecondaryColumn
  {
    private int elementIndex;
    private RobotApplication robotAppl;

    public int ElementIndex
    {
      get => this.elementIndex;
    }

    public SecondaryColumn(RobotApplication robot, int elementId)
    {
      this.robotAppl = robot;
      this.elementIndex = elementId;
    }

    /// <summary>
    /// Copy constructor: the copy refers to the same Robot application object and the same bar
    /// number.
    /// </summary>
    public SecondaryColumn(SecondaryColumn secondaryColumn)
    {
      this.elementIndex = secondaryColumn.elementIndex;
      this.robotAppl = secondaryColumn.robotAppl;
    }

    public double Shear(double storeyLevel, int loadCaseId)
    {
      _ = (IRobotCase) robotAppl.Project.Structure.Cases.GetAll().Get(loadCaseId);
      IRobotBarForceServer forceServer = robotAppl.Project.Structure.Results.Bars.Forces;
      IRobotBar bar = (IRobotBar) robotAppl.Project.Structure.Bars.Get(this.elementIndex);
      int startNode = bar.StartNode;
      int endNode = bar.EndNode;
      IRobotNode startRobotNode = (IRobotNode) robotAppl.Project.Structure.Nodes.Get(startNode);
      IRobotNode endRobotNode = (IRobotNode) robotAppl.Project.Structure.Nodes.Get(endNode);
      double z1 = startRobotNode.Z;
      double z2 = endRobotNode.Z;
      // Relative position along the bar, from 0 to 1, measured from the start node. A level at
      // or below both ends, or above both, gives 0. With z1 = 0, z2 = 3 and level 1.5, pos is 0.5.
      double pos = 0.0;
      if (storeyLevel <= z1 && storeyLevel <= z2)
        pos = 0.0;
      else if (storeyLevel > z1 && storeyLevel > z2)
        pos = 0.0;
      else if (z1 < z2)
        pos = Math.Abs((storeyLevel - z1) / (z2 - z1));
      else if (z1 != z2)
        pos = Math.Abs((z1 - storeyLevel) / (z1 - z2));
      IRobotBarForceData barForceData = forceServer.Value(this.elementIndex, loadCaseId, pos);
      RobotBar robotBar = (RobotBar) robotAppl.Project.Structure.Bars.Get(this.elementIndex);
      // FZ and FY are combined as the two components of the shear; FZ 3 and FY 4 give 5.
      return new Force(barForceData.FZ, barForceData.FY).Module;
    }
  }
}
