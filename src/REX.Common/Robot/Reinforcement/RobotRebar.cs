using butl;
using REX.Common.Geometry;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace REX.Common.Robot.Reinforcement
{
  /// <summary>
  /// Wrapper class for <c>butl.RCReinforcingBar</c> class.
  /// </summary>
  /// <para>
  /// <B>Uses : </B>
  /// <ul>
  /// <li>REX.Common.Robot.Reinforcement.RobotRebarAttr</li>
  /// <li>REX.Common.Robot.Reinforcement.RobotBarSegment</li>
  /// <li>REX.Common.Robot.Reinforcement.RobotRebarHook</li>
  /// <li>REX.Common.Robot.Reinforcement.RobotPoint</li>
  /// </ul>
  /// </para>
  internal class RobotRebar
  {
    /// <summary>
    /// reinforcing bar diameter
    /// </summary>
    protected double m_Diameter;

    /// <summary>
    /// BXX code of reinforcing bar
    /// </summary>
    protected ushort m_ShapeCode;

    /// <summary>
    /// bending diameter
    /// </summary>
    protected double m_BendDiam;

    /// <summary>
    /// bending diameter of hook
    /// </summary>
    protected double m_HookBendDiam;

    /// <summary>
    /// reinforcing bar direction in X
    /// </summary>
    protected RobotPoint m_DirectionX;

    /// <summary>
    /// reinforcing bar direction in Y
    /// </summary>
    protected RobotPoint m_DirectionY;

    /// <summary>
    /// reinforcing bar direction in Z
    /// </summary>
    protected RobotPoint m_DirectionZ;

    /// <summary>
    /// reinforcing bar type
    /// </summary>
    protected IRCBarType m_BarType;

    /// <summary>
    /// reinforcing bar subtype
    /// </summary>
    protected IRCBarSubType m_BarSubType;

    /// <summary>
    /// steel type
    /// </summary>
    protected IRCSteelType m_SteelType;

    /// <summary>
    /// span
    /// </summary>
    protected ushort m_Span;

    /// <summary>
    /// bar length
    /// </summary>
    protected double m_Len;

    /// <summary>
    /// weight of reinforcing bars
    /// </summary>
    protected double m_Weight;

    public RobotRebarHook StartHook;

    public RobotRebarHook EndHook;

    public List<RobotPoint> InsPnt = new List<RobotPoint>();

    public List<RobotRebarAttr> Attributes = new List<RobotRebarAttr>();

    public List<RobotBarSegment> Segments = new List<RobotBarSegment>();

    /// <summary>
    /// Creates a new instance of the RobotRebar class
    /// </summary>
    public RobotRebar()
    {
      // These defaults match the longitudinal branch of the bool constructor: X along +Y, Y along
      // -X, Z up.
      m_DirectionX = new RobotPoint(0.0, 1.0, 0.0);
      m_DirectionY = new RobotPoint(-1.0, 0.0, 0.0);
      m_DirectionZ = new RobotPoint(0.0, 0.0, 1.0);
      m_SteelType = IRCSteelType.I_ST_STEEL_1;
      m_BarType = IRCBarType.I_BV_LONGITUDINAL_REINFORCING;
      m_BarSubType = IRCBarSubType.I_BS_CORNER_LONGITUDINAL;
      StartHook = new RobotRebarHook();
      EndHook = new RobotRebarHook();
    }

    /// <summary>
    /// Copy constructor for reinforcing bar class.
    /// </summary>
    /// <param name="source">Source reinforcing bar.</param>
    public RobotRebar(RobotRebar source)
    {
      // Directions and hooks are copied as new objects. The attribute and segment lists are new,
      // but they hold the same element objects as the source.
      m_DirectionX = new RobotPoint(source.DirectionX);
      m_DirectionY = new RobotPoint(source.DirectionY);
      m_DirectionZ = new RobotPoint(source.DirectionZ);
      m_SteelType = source.SteelType;
      m_BarType = source.BarType;
      m_BarSubType = source.BarSubType;
      StartHook = new RobotRebarHook(source.StartHook);
      EndHook = new RobotRebarHook(source.EndHook);
      m_Diameter = source.Diameter;
      m_BendDiam = source.BendDiam;
      m_HookBendDiam = source.HookBendDiam;
      m_Len = source.Length;
      m_Weight = source.m_Weight;
      m_Span = source.Span;
      m_ShapeCode = source.ShapeCode;
      // ShapeParams wraps the source's Attributes list, so this copies those elements. InsPnt is
      // not copied, so the new bar starts with no insertion points.
      Attributes = new List<RobotRebarAttr>(source.ShapeParams);
      Segments = new List<RobotBarSegment>(source.Segments);
    }

    #region Constructors
    /// <summary>
    /// Creates a new instance of the RobotRebar class
    /// </summary>
    /// <param name="LongBar">TRUE - Longitudinal reinforcement, false - transverse</param>
    public RobotRebar(bool LongBar)
    {
      if (LongBar)
      {
        m_DirectionX = new RobotPoint(0.0, 1.0, 0.0);
        m_DirectionY = new RobotPoint(-1.0, 0.0, 0.0);
        m_DirectionZ = new RobotPoint(0.0, 0.0, 1.0);
        m_SteelType = IRCSteelType.I_ST_STEEL_1;
        m_BarType = IRCBarType.I_BV_LONGITUDINAL_REINFORCING;
        m_BarSubType = IRCBarSubType.I_BS_CORNER_LONGITUDINAL;
      }
      else
      {
        m_DirectionX = new RobotPoint(-1.0, 0.0, 0.0);
        m_DirectionY = new RobotPoint(0.0, -1.0, 0.0);
        m_DirectionZ = new RobotPoint(0.0, 0.0, 1.0);
        m_SteelType = IRCSteelType.I_ST_STEEL_2;
        m_BarType = IRCBarType.I_BV_TRANSVERSE_REINFORCING;
        m_BarSubType = IRCBarSubType.I_BS_STIRRUP;
      }
      StartHook = new RobotRebarHook();
      EndHook = new RobotRebarHook();
    }
    #endregion

    #region Properties

    /// <summary>
    /// steel type
    /// </summary>
    public IRCSteelType SteelType
    {
      get { return m_SteelType; }
      internal set { m_SteelType = value; }
    }

    /// <summary>
    /// reinforcing bar diameter
    /// </summary>
    public double Diameter
    {
      get { return m_Diameter; }
      internal set { m_Diameter = value; }
    }

    /// <summary>
    /// BXX code of reinforcing bar
    /// </summary>
    public ushort ShapeCode
    {
      get { return m_ShapeCode; }
      internal set { m_ShapeCode = value; }
    }

    /// <summary>
    /// bend diameter of reinforcing bars
    /// </summary>
    public double BendDiam
    {
      get { return m_BendDiam; }
      internal set { m_BendDiam = value; }
    }

    /// <summary>
    /// bend diameter of reinforcing hook
    /// </summary>
    public double HookBendDiam
    {
      get { return m_HookBendDiam; }
      internal set { m_HookBendDiam = value; }
    }

    /// <summary>
    /// reinforcing bar type
    /// </summary>
    public IRCBarType BarType
    {
      get { return m_BarType; }
      internal set { m_BarType = value; }
    }

    /// <summary>
    /// reinforcing bar subtype
    /// </summary>
    public IRCBarSubType BarSubType
    {
      get { return m_BarSubType; }
      internal set { m_BarSubType = value; }
    }

    /// <summary>
    /// span
    /// </summary>
    public ushort Span
    {
      get { return m_Span; }
      internal set { m_Span = value; }
    }

    /// <summary>
    /// bar length
    /// </summary>
    public double Length
    {
      get { return m_Len; }
      internal set { m_Len = value; }
    }

    /// <summary>
    /// reinforcing bar direction in X axis
    /// </summary>
    internal RobotPoint DirX
    {
      get { return m_DirectionX; }
      set { m_DirectionX = value; }
    }

    /// <summary>
    /// reinforcing bar direction in Y axis
    /// </summary>
    internal RobotPoint DirY
    {
      get { return m_DirectionY; }
      set { m_DirectionY = value; }
    }

    /// <summary>
    /// reinforcing bar direction in Z axis
    /// </summary>
    internal RobotPoint DirZ
    {
      get { return m_DirectionZ; }
      set { m_DirectionZ = value; }
    }

    /// <summary>
    /// reinforcing bar direction in X axis
    /// </summary>
    public RobotPoint DirectionX
    {
      get { return m_DirectionX; }
    }

    /// <summary>
    /// reinforcing bar direction in Y axis
    /// </summary>
    public RobotPoint DirectionY
    {
      get { return m_DirectionY; }
    }

    /// <summary>
    /// reinforcing bar direction in Z axis
    /// </summary>
    public RobotPoint DirectionZ
    {
      get { return m_DirectionZ; }
    }

    /// <summary>
    /// Possibility to create bar with the same features on different points
    /// </summary>
    public ReadOnlyCollection<RobotPoint> InsertionPoints
    {
      // A new wrapper is built on each call. It is a live view of InsPnt, so later additions show
      // through it.
      get { return new ReadOnlyCollection<RobotPoint>(InsPnt); }
    }

    /// <summary>
    /// number of insertion points
    /// </summary>
    public int Count
    {
      get { return InsPnt.Count; }
    }

    /// <summary>
    /// Possibility to add parameters to reinforcing bars of user defined shapes
    /// </summary>
    public ReadOnlyCollection<RobotRebarAttr> ShapeParams
    {
      get { return new ReadOnlyCollection<RobotRebarAttr>(Attributes); }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Set reinforcing bars to model
    /// </summary>
    /// <param name="_Bars">reinforcing bar array</param>
    public bool SetRobot(IRCReinforcingBars _Bars)
    {
      // --- Set Robot Rebar ---
      if (_Bars != null)
      {
        // One model bar is added per insertion point, and all of them share this object's shape,
        // directions and attributes. With an empty InsPnt nothing is added, yet true is still
        // returned.
        foreach (RobotPoint p in InsPnt)
        {
          RCReinforcingBar Bar;
          // A bend diameter of exactly 0.0 counts as unset, so the optional argument is left
          // missing instead of sending zero.
          if (m_BendDiam == 0.0)
          {
            Bar = _Bars.Add((short)m_ShapeCode, m_BarType, m_BarSubType, m_Diameter, Type.Missing);
          }
          else
          {
            Bar = _Bars.Add((short)m_ShapeCode, m_BarType, m_BarSubType, m_Diameter, m_BendDiam);
          }

          foreach (RobotRebarAttr a in Attributes)
          {
            Bar.SetAttribute(a.Name, a.Value);
          }

          Bar.SetDirections(m_DirectionX.X, m_DirectionX.Y, m_DirectionX.Z, m_DirectionY.X, m_DirectionY.Y, m_DirectionY.Z);
          Bar.Position.X = p.X;
          Bar.Position.Y = p.Y;
          Bar.Position.Z = p.Z;
          // Casting to short is unchecked here. A span or shape code above 32767 wraps negative,
          // for example 40000 becomes -25536.
          Bar.Span = (short)m_Span;
          Bar.SteelType = m_SteelType;
          // m_Len and m_Weight are read after position and steel type are set. They are
          // overwritten on each pass, so they end up holding the last bar's values.
          m_Len = Bar.Shape.Length;
          m_Weight = Bar.Weight;

          // Explicit segments are written only for shape codes 999 and 9999. For every other code,
          // Segments is ignored.
          if ((m_ShapeCode == 999) || (m_ShapeCode == 9999))
          {
            for (int s = 0; s < Segments.Count; s++)
            {
              Bar.Shape.Segments[s + 1].Angle = Segments[s].Angle;
              Bar.Shape.Segments[s + 1].Diameter = Segments[s].Diameter;
              Bar.Shape.Segments[s + 1].Length = Segments[s].Length;
            }
          }
          Bar = null;
        }
        return true;
      }
      return false;
    }

    /// <summary>
    /// Get data from Reinforcing bars from model
    /// </summary>
    /// <param name="bar"></param>
    public bool GetFromRobot(RCReinforcingBar bar)
    {
      // A null bar returns false and leaves this object unchanged.
      if (bar != null)
      {
        // Attributes and segments are not read back, so they stay empty. Hooks, BendDiam,
        // HookBendDiam and Span keep their previous values.
        Attributes.Clear();
        InsPnt.Clear();
        Segments.Clear();

        // New objects are used so that direction points handed out earlier are not altered.
        m_DirectionX = new RobotPoint(0, 0, 0);
        m_DirectionY = new RobotPoint(0, 0, 0);
        m_DirectionZ = new RobotPoint(0, 0, 0);
        // A negative model shape code would wrap to a large ushort, for example -1 becomes 65535.
        m_ShapeCode = (ushort)bar.ShapeCode;
        m_BarType = bar.Type;
        m_BarSubType = bar.SubType;
        m_Diameter = bar.Diameter;
        m_DirectionX.X = bar.DirectionX.X;
        m_DirectionX.Y = bar.DirectionX.Y;
        m_DirectionX.Z = bar.DirectionX.Z;
        m_DirectionY.X = bar.DirectionY.X;
        m_DirectionY.Y = bar.DirectionY.Y;
        m_DirectionY.Z = bar.DirectionY.Z;
        m_DirectionZ.X = bar.DirectionZ.X;
        m_DirectionZ.Y = bar.DirectionZ.Y;
        m_DirectionZ.Z = bar.DirectionZ.Z;
        m_Len = bar.Shape.Length;
        m_Weight = bar.Weight;
        m_SteelType = bar.SteelType;

        // Afterwards the bar always holds exactly one insertion point.
        InsPnt.Add(new RobotPoint(bar.Position.X, bar.Position.Y, bar.Position.Z));
        return true;
      }
      return false;
    }
    #endregion

    #region Operators

    /// <summary>
    /// RebarObject Equal operator.
    /// </summary>
    public static bool operator ==(RobotRebar _bar1, RobotRebar _bar2)
    {
      // Steel type, span, length, hook bend diameter and segments are not compared. Attributes
      // must match in count and then position by position.
      if (((object)_bar1 != null) && ((object)_bar2 != null) && (_bar1.ShapeCode == _bar2.ShapeCode) && (Math.Abs(_bar1.Diameter - _bar2.Diameter) < REXGeometry.EpsilonRadian) && (Math.Abs(_bar1.BendDiam - _bar2.BendDiam) < REXGeometry.EpsilonRadian) && (_bar1.StartHook == _bar2.StartHook) && (_bar1.EndHook == _bar2.EndHook) && (_bar1.BarType == _bar2.BarType) && (_bar1.BarSubType == _bar2.BarSubType) && (_bar1.Attributes.Count == _bar2.Attributes.Count))
      {
        // Directions use RobotPoint's 0.001-per-axis test, and a null direction counts as
        // different.
        if (_bar1.DirX != _bar2.DirX || _bar1.DirY != _bar2.DirY || _bar1.DirZ != _bar2.DirZ)
        {
          return false;
        }
        // Both bars need at least one insertion point, or indexing InsPnt[0] throws
        // ArgumentOutOfRangeException.
        double apron = 0.02;
        for (int at = 0; at < _bar1.Attributes.Count; at++)
        {
          if (_bar1.Attributes[at] != _bar2.Attributes[at])
            return false;
        }

        // This gives true only when the first insertion points differ by more than 0.02 on exactly
        // one axis and by less than 0.02 on the other two. For example, (0,0,0) and (1,0,0) give
        // true, while (0,0,0) with itself, or with (1,1,0), gives false.
        if (((Math.Abs(_bar1.InsPnt[0].X - _bar2.InsPnt[0].X) > apron) && (Math.Abs(_bar1.InsPnt[0].Y - _bar2.InsPnt[0].Y) < apron) && (Math.Abs(_bar1.InsPnt[0].Z - _bar2.InsPnt[0].Z) < apron)) ||
           ((Math.Abs(_bar1.InsPnt[0].X - _bar2.InsPnt[0].X) < apron) && (Math.Abs(_bar1.InsPnt[0].Y - _bar2.InsPnt[0].Y) > apron) && (Math.Abs(_bar1.InsPnt[0].Z - _bar2.InsPnt[0].Z) < apron)) ||
           ((Math.Abs(_bar1.InsPnt[0].X - _bar2.InsPnt[0].X) < apron) && (Math.Abs(_bar1.InsPnt[0].Y - _bar2.InsPnt[0].Y) < apron) && (Math.Abs(_bar1.InsPnt[0].Z - _bar2.InsPnt[0].Z) > apron)))
          return true;
      }

      return false;
    }

    /// <summary>
    /// RebarObject not Equal operator.
    /// </summary>
    public static bool operator !=(RobotRebar _bar1, RobotRebar _bar2)
    {
      // Either side null gives false here, so with a null bar both == and != are false.
      return ((object)_bar1 != null) && ((object)_bar2 != null) && !(_bar1 == _bar2);
    }

    /// <summary>
    /// Return TRUE if as objects are identical, FALSE otherwise
    /// </summary>
    /// <param name="_obj">a "RobotRebar" type object</param>
    public override bool Equals(object _obj)
    {
      try
      {
        // A non-RobotRebar argument throws on the cast and is reported as false.
        RobotRebar b = (RobotRebar)_obj;
        return (this == b);
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Serves as a hash function for a particular type
    /// </summary>
    /// <returns>a hash code for the current "RobotRebar" instance</returns>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
    #endregion

    #region Set direction along X
    /// <summary>
    /// Sort insertion points along X 
    /// </summary>
    /// <returns>always true</returns>
    public bool XSortInsPts()
    {
      // Points are ordered by X only, through RobotPoint.CompareTo. Points with equal X may swap.
      if (InsPnt.Count > 0)
        InsPnt.Sort();

      return true;
    }

    #endregion

    /// <summary>
    /// Sort insertion points along X
    /// </summary>
    /// <param name="DistVec">Vector</param>
    /// <returns>always true</returns>
    public bool SortInsPts(RobotPoint DistVec)
    {
      if (InsPnt.Count > 0)
        InsPnt.Sort();

      return true;
    }

  }
}
