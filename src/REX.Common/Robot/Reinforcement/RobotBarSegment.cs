using butl;

namespace REX.Common.Robot.Reinforcement
{
  /// <summary>
  /// Wrapper class for <c>butl.RCReinforcingBarSegment</c> class.
  /// </summary>
  /// <para>
  /// <B>Used By : </B>REX.Common.Robot.Reinforcement.RobotRebar
  /// </para>
  internal class RobotBarSegment
  {
    /// <summary>
    /// angle in degrees
    /// </summary>
    private double m_Angle;

    /// <summary>
    /// length of segment
    /// </summary>
    private double m_Len;

    /// <summary>
    /// bar diameter of segment
    /// </summary>
    private double m_Diam;

    /// <summary>
    /// REX.Common.Robot.Reinforcement.RobotBarSegment
    /// </summary>
    public RobotBarSegment()
    {
    }

    /// <summary>
    /// Copy constructor for segment class.
    /// </summary>
    /// <param name="source">Source segment.</param>
    public RobotBarSegment(RobotBarSegment source)
    {
      // A null source throws. This class overloads no equality operators, so == on segments
      // compares references.
      m_Angle = source.Angle;
      m_Len = source.Length;
      m_Diam = source.Diameter;
    }

    #region Properties

    /// <summary>
    /// bar segment angle
    /// </summary>
    public double Angle
    {
      // The segment at index s of Segments is written to model segment s + 1, so the order of this
      // list matters.
      get { return m_Angle; }
      set { m_Angle = value; }
    }

    /// <summary>
    /// bar segment length
    /// </summary>
    public double Length
    {
      get { return m_Len; }
      set { m_Len = value; }
    }

    /// <summary>
    /// bar segment diameter
    /// </summary>
    public double Diameter
    {
      get { return m_Diam; }
      set { m_Diam = value; }
    }
    #endregion
  }
}
