/*
 * Subclasses SMXStrategy without adding members, so all behavior comes from the base class.
 */
namespace Autodesk.SMX.RSA
{
  using Model;
  using Autodesk.SMX.Core;
  using System.Runtime.CompilerServices;
  using RobotOM;
  using System;

  class EmbeddedSMXAccessStrategy: SMXStrategy
  {
    /// <summary>
    /// Forwards both arguments unchanged to the base constructor and does no setup of its own.
    /// </summary>
    public EmbeddedSMXAccessStrategy(RobotAccess robotAccess, Autodesk.SMX.Core.IObserver observer) : base(robotAccess, observer)
    {
    }
  }
}
