using butl;
using System;

namespace REX.Common.Robot.Reinforcement
{
  /// <summary>
  /// Wrapper class for <c>butl.RCReinforcingBarHook</c> structure.
  /// </summary>
  /// <para>
  /// <B>Uses : </B>REX.Common.Robot.Reinforcement.RobotPoint
  /// </para>
  /// <para>
  /// <B>Used By : </B>REX.Common.Robot.Reinforcement.RobotRebar
  /// </para>
  internal class RobotRebarHook
  {
    /// <summary>
    /// angle (in degrees)
    /// </summary>
    private double m_Angle;

    /// <summary>
    /// length
    /// </summary>
    private double m_Length;

    /// <summary>
    /// bend diameter
    /// </summary>
    private double m_BendDiam;

    /// <summary>
    /// vector
    /// </summary>
    private RobotPoint m_Vec;

    /// <summary>
    /// REX.Common.Robot.Reinforcement.RobotRebarHook
    /// </summary>
    public RobotRebarHook()
    {
    }

    /// <summary>
    /// Copy constructor for hook class.
    /// </summary>
    /// <param name="source">Source hook.</param>
    public RobotRebarHook(RobotRebarHook source)
    {
      m_Angle = source.Angle;
      m_Length = source.Length;
      m_BendDiam = source.BendDiam;
      // The vector is copied, so later changes to the copy's vector leave the source's vector
      // untouched. A null source hook throws.
      m_Vec = (source.Vector != null) ? new RobotPoint(source.Vector) : null;
    }

    #region Operators

    /// <summary>
    /// Hook Equal operator.
    /// </summary>
    public static bool operator ==(RobotRebarHook _h1, RobotRebarHook _h2)
    {
      // Angle, length and bend diameter must each differ by strictly less than 0.001.
      double apron = 0.001;
      // The vector plays no part in the comparison, so hooks pointing different ways can still be
      // equal. Two null hooks are not equal.
      if (((object)_h1 != null) && ((object)_h2 != null) && (Math.Abs(_h2.Angle - _h1.Angle) < apron) && (Math.Abs(_h2.Length - _h1.Length) < apron) && (Math.Abs(_h2.BendDiam - _h1.BendDiam) < apron))
        return true;
      
      return false;
    }

    /// <summary>
    /// Hook not Equal operator.
    /// </summary>
    public static bool operator !=(RobotRebarHook _h1, RobotRebarHook _h2)
    {
      // Either side null gives true, the exact negation of ==.
      return ((object)_h1 == null) || ((object)_h2 == null) || !(_h1 == _h2);
    }

    /// <summary>
    /// Return TRUE if as objects are identical, FALSE otherwise
    /// </summary>
    /// <param name="_obj">a "RebarHook" type object</param>
    public override bool Equals(object _obj)
    {
      try
      {
        // A non-hook argument throws on the cast and is reported as false.
        RobotRebarHook h = (RobotRebarHook)_obj;
        return (this == h);
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Serves as a hash function for a particular type
    /// </summary>
    /// <returns>a hash code for the current "RobotRebarHook" instance</returns>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Angle
    /// </summary>
    public double Angle
    {
      get { return m_Angle; }
      internal set { m_Angle = value; }
    }

    /// <summary>
    /// Length
    /// </summary>
    public double Length
    {
      get { return m_Length; }
      internal set { m_Length = value; }
    }

    /// <summary>
    /// bend diameter
    /// </summary>
    public double BendDiam
    {
      get { return m_BendDiam; }
      internal set { m_BendDiam = value; }
    }

    /// <summary>
    /// vector
    /// </summary>
    public RobotPoint Vector
    {
      get { return m_Vec; }
      internal set
      {
        m_Vec = value;
      }
    }
    #endregion
  }
}
