using butl;
using System;
using System.Diagnostics;

namespace REX.Common.Robot.Reinforcement
{
  /// <summary>
  /// Wrapper class for <c>butl.RCPoint3D</c> class.
  /// </summary>
  [DebuggerDisplay("X={m_X}, Y={m_Y}, Z={m_Z}")]
  internal class RobotPoint : IComparable
  {
    /// <summary>
    /// point X
    /// </summary>
    protected double m_X;

    /// <summary>
    /// point Y
    /// </summary>
    protected double m_Y;

    /// <summary>
    /// point Z
    /// </summary>
    protected double m_Z;

    #region Operators

    /// <summary>
    /// Creates a new instance of the RobotPoint class
    /// </summary>
    public RobotPoint()
    {
      // The origin is also what the array constructor leaves when its input is rejected.
      m_X = 0.0;
      m_Y = 0.0;
      m_Z = 0.0;
    }

    /// <summary>
    /// Creates a new instance of the RobotPoint class
    /// </summary>
    public RobotPoint(double x, double y, double z)
    {
      m_X = x;
      m_Y = y;
      m_Z = z;
    }

    /// <summary>
    /// Create a new RobotPoint as a copy of an existing one.
    /// </summary>
    /// <param name="p">original point</param>
    public RobotPoint(RobotPoint p)
    {
      m_X = p.X;
      m_Y = p.Y;
      m_Z = p.Z;
    }

    /// <summary>
    /// Creates a new RobotPoint instance onefold <c>double[]</c> array
    /// </summary>
    /// <param name="p">apoint in double[3] format</param>
    public RobotPoint(double[] p)
    {
      // A null array or one shorter than 3 leaves the point at the origin. Elements after index 2
      // are ignored.
      if ((p != null) && (p.Length >= 3))
      {
        m_X = p[0];
        m_Y = p[1];
        m_Z = p[2];
      }
    }

    /// <summary>
    /// RobotPoint Equal operator.
    /// </summary>
    public static bool operator ==(RobotPoint _p1, RobotPoint _p2)
    {
      // Each axis must differ by strictly less than 0.001. For example, (0, 0, 0) equals (0.0009,
      // 0, 0) but not (0.001, 0, 0).
      double apron = 0.001;
      // A null on either side gives false, even when both are null. So a null test on a point has
      // to cast to object first.
      if (((object)_p1 != null) && ((object)_p2 != null) && (System.Math.Abs(_p2.X - _p1.X) < apron) && (System.Math.Abs(_p2.Y - _p1.Y) < apron) && (System.Math.Abs(_p2.Z - _p1.Z) < apron))
        return true;
      else
        return false;
    }

    /// <summary>
    /// RobotPoint not Equal operator.
    /// </summary>
    public static bool operator !=(RobotPoint _p1, RobotPoint _p2)
    {
      // Either side null gives true, which keeps != the negation of == for every input.
      return ((object)_p1 == null) || ((object)_p2 == null) || !(_p1 == _p2);
    }

    /// <summary>
    /// Return TRUE if as objects are identical, FALSE otherwise
    /// </summary>
    /// <param name="_obj">a "RobotPoint" type object</param>
    public override bool Equals(object _obj)
    {
      try
      {
        // An argument that is not a RobotPoint makes the cast throw, and that is reported as
        // false. A null argument casts, and == then gives false.
        RobotPoint p = (RobotPoint)_obj;
        return (this == p);
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Serves as a hash function for a particular type
    /// </summary>
    /// <returns>a hash code for the current "RobotPoint" instance</returns>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Returns the sum of two specified 3D point objects.
    /// </summary>
    /// <returns>RobotPoint type object whose X, Y and Z properties are the sum of the X, Y and Z properties of _p1 and _p2.</returns>
    public static RobotPoint operator +(RobotPoint _p1, RobotPoint _p2)
    {
      // A null operand throws NullReferenceException.
      return new RobotPoint(_p1.X + _p2.X, _p1.Y + _p2.Y, _p1.Z + _p2.Z);
    }

    /// <summary>
    /// Returns the difference of two specified 3D vector objects.
    /// </summary>
    /// <returns>RobotPoint type object whose X, Y and Z properties is difference of the X, Y and Z properties of _p1 and _p2.</returns>
    public static RobotPoint operator -(RobotPoint _p1, RobotPoint _p2)
    {
      return new RobotPoint(_p1.X - _p2.X, _p1.Y - _p2.Y, _p1.Z - _p2.Z);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Point X
    /// </summary>
    public double X
    {
      get {return m_X; }
      set { m_X = value; }
    }

    /// <summary>
    /// Point Y
    /// </summary>
    public double Y
    {
      get { return m_Y; }
      set { m_Y = value; }
    }

    /// <summary>
    /// Point Z
    /// </summary>
    public double Z
    {
      get { return m_Z; }
      set { m_Z = value; }
    }

    #endregion

    /// <summary>
    /// Returns the coordinates of the current point as an array.
    /// </summary>
    /// <returns>An array holding X, Y and Z of the current point</returns>
    public double[] GetDoubleArray()
    {
      return new double[3] {m_X, m_Y, m_Z };
    }

    /// <summary>
    /// IComparable method
    /// </summary>
    public int CompareTo(object obj)
    {
      // Only X decides the order. Points with equal X compare as equal whatever their Y and Z, so
      // List.Sort may reorder them.
      if (obj is RobotPoint)
        return m_X.CompareTo(((RobotPoint)obj).X);

      // A null argument also fails the type test and ends here.
      throw new System.ArgumentException("object is not a RobotPoint");
    }
  }
}
