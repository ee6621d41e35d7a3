using butl;
using System;

namespace REX.Common.Robot.Reinforcement
{
  /// <summary>
  /// Shape parameter of a reinforcing bar.
  /// </summary>
  /// <para>
  /// <B>Used By : </B>REX.Common.Robot.Reinforcement.RobotRebar
  /// </para>
  internal class RobotRebarAttr
  {
    /// <summary>
    /// params name
    /// </summary>
    private string m_Name;

    /// <summary>
    /// params units
    /// </summary>
    private string m_Unit;

    /// <summary>
    /// parms value
    /// </summary>
    private double m_Value;

    /// <summary>
    /// REX.Common.Robot.Reinforcement.RobotRebarAttr
    /// </summary>
    public RobotRebarAttr()
    {
    }

    /// <summary>
    /// Copy constructor for attribute class.
    /// </summary>
    /// <param name="source">Source attribute.</param>
    public RobotRebarAttr(RobotRebarAttr source)
    {
      // All three fields are values or immutable strings, so the copy shares nothing that can
      // change with the source. A null source throws.
      m_Name = source.Name;
      m_Unit = source.Unit;
      m_Value = source.Value;
    }

    /// <summary>
    /// params name
    /// </summary>
    public string Name
    {
      get { return m_Name; }
      internal set { m_Name = value; }
    }

    /// <summary>
    /// params unit
    /// </summary>
    public string Unit
    {
      get { return m_Unit; }
      internal set { m_Unit = value; }
    }

    /// <summary>
    /// params value
    /// </summary>
    public double Value
    {
      get { return m_Value; }
      internal set { m_Value = value; }
    }

    #region Operators

    /// <summary>
    /// Attribute Equal operator.
    /// </summary>
    public static bool operator ==(RobotRebarAttr _a1, RobotRebarAttr _a2)
    {
      // Value must differ by strictly less than 0.002. For example, 1.000 and 1.0015 are equal,
      // but 1.000 and 1.002 are not.
      double apron = 0.002;
      // Name and Unit use string ==, which is ordinal and case-sensitive. Two null names count as
      // matching.
      if (((object)_a1 != null) && ((object)_a2 != null) && (Math.Abs(_a2.Value - _a1.Value) < apron) && (_a2.Unit == _a1.Unit) && (_a2.Name == _a1.Name))
        return true;

      return false;
    }

    /// <summary>
    /// Attribute not Equal operator.
    /// </summary>
    public static bool operator !=(RobotRebarAttr _a1, RobotRebarAttr _a2)
    {
      // Either side null gives true, the exact negation of ==.
      return ((object)_a1 == null) || ((object)_a2 == null) || !(_a1 == _a2);
    }

    /// <summary>
    /// Return TRUE if as objects are identical, FALSE otherwise
    /// </summary>
    /// <param name="_obj">a "RobotRebarAttr" type object</param>
    public override bool Equals(object _obj)
    {
      try
      {
        // A non-attribute argument throws on the cast and is reported as false.
        RobotRebarAttr a = (RobotRebarAttr)_obj;
        return (this == a);
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Serves as a hash function for a particular type
    /// </summary>
    /// <returns>a hash code for the current "RobotRebarAttr" instance</returns>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    #endregion
  }
}
