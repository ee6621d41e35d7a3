using System;
using System.Collections.Generic;

namespace REX.Common.Reinforcement
{
  /// <summary>
  /// uiti pro praci s body a jinymi drobnostmi
  /// </summary>
  class AREXRnfUtil
  {
    /// <summary>
    /// maximalni hodnota
    /// </summary>
    /// <param name="_dblVal1"></param>
    /// <param name="_dblVal2"></param>
    /// <returns></returns>
    public double Max(double _dblVal1, double _dblVal2)
    {
      // When the values are equal, or the second is NaN, the first value is returned; a NaN first
      // argument is returned as is.
      if (_dblVal2 > _dblVal1)
        return _dblVal2;
      else
        return _dblVal1;
    }
    /// <summary>
    /// minimalni hodnota
    /// </summary>
    /// <param name="_dblVal1"></param>
    /// <param name="_dblVal2"></param>
    /// <returns></returns>
    public double Min(double _dblVal1, double _dblVal2)
    {
      // Same tie rule as Max: equal values or a NaN second argument yield the first.
      if (_dblVal2 < _dblVal1)
        return _dblVal2;
      else
        return _dblVal1;
    }
    /// <summary>
    /// nastveni souradnic bodu v poli
    /// </summary>
    /// <param name="_dblPoint">pole ve kterem se nastavuje bod</param>
    /// <param name="_n">index bodu, ktery se nastavuje</param>
    /// <param name="_x">souradnice x</param>
    /// <param name="_y">souradnice y</param>
    /// <param name="_z">souradnice z</param>
    public void SetPnt(double[] _dblPoint, int _n, double _x, double _y, double _z)
    {
      // Points are stored flat as x,y,z triples and indexed from 1, so point n occupies slots
      // 3(n-1) to 3(n-1)+2; point 2 is slots 3, 4 and 5.
      _dblPoint[(_n - 1) * 3] = _x;
      _dblPoint[(_n - 1) * 3 + 1] = _y;
      _dblPoint[(_n - 1) * 3 + 2] = _z;
    }
    /// <summary>
    /// Prepise bod v _dblDestPnt s indexem _intDestIdx za bod v _dblSrcPnt s indexem _intSrcIdx
    /// </summary>
    /// <param name="_dblDestPnt">Pole bodu kterych se to tyka</param>
    /// <param name="_intDestIdx">kterej to ma nahradit</param>
    /// <param name="_dblSrcPnt">z ktereho se to ma kopirovat</param>
    /// <param name="_intSrcIdx">kterej se ma kopirovat</param>
    public void GetFromPnt(double[] _dblDestPnt, int _intDestIdx, double[] _dblSrcPnt, int _intSrcIdx = 1)
    {
      // Both indexes are 1-based point indexes, not array offsets.
      for (int i = 0; i < 3; i++)
        _dblDestPnt[((_intDestIdx - 1) * 3) + i] = _dblSrcPnt[((_intSrcIdx - 1) * 3) + i];
    }

    /// <summary>
    /// vraci x-ovou souradnici bodu
    /// </summary>
    /// <param name="_dblPnt"></param>
    /// <param name="_n"></param>
    /// <returns></returns>
    public double GetX(double[] _dblPnt, int _n = 1)
    {
      return  _dblPnt[(_n - 1) * 3];
    }

    /// <summary>
    /// vraci y-ovou souradnici bodu
    /// </summary>
    /// <param name="_dblPnt"></param>
    /// <param name="_n"></param>
    /// <returns></returns>
    public double GetY(double[] _dblPnt, int _n = 1)
    {
      return _dblPnt[(_n - 1) * 3 + 1];
    }

    /// <summary>
    /// vraci z-ovou souradnici bodu
    /// </summary>
    /// <param name="_dblPnt"></param>
    /// <param name="_n"></param>
    /// <returns></returns>
    public double GetZ(double[] _dblPnt, int _n)
    {
      // _n*3-1 is the same slot as (_n-1)*3+2, the third value of point n.
      return  _dblPnt[(_n ) * 3 - 1];
    }

    /// <summary>
    /// vraci 3 membrne pole jako bod
    /// </summary>
    /// <param name="_dblPnt"></param>
    /// <param name="_n"></param>
    /// <returns></returns>
    public double[] GetPoint(double[] _dblPnt, int _n)
    {
      // Returns a new three-element array, so later writes to the flat array do not reach it.
      double[] _pnt = new double[3];

      for (int i = 0; i < 3; i++)
        _pnt[i] = _dblPnt[(_n - 1) * 3 + i];

      return _pnt;
    }

    /// <summary>
    /// vraci pole s indexama stardIdx - endIdx
    /// </summary>
    /// <param name="_dblPnt"></param>
    /// <param name="_startIdx"></param>
    /// <param name="_endIdx"></param>
    /// <returns></returns>
    public double[] GetRangeFromPnt(double[] _dblPnt, int _startIdx, int _endIdx)
    {
      // Both bounds are 1-based and inclusive: points 2 to 4 give a nine-element array copied from
      // slot 3 onward.
      double [] _dpoly = new double[3 * (_endIdx - _startIdx + 1)];

      for (int i = 0; i < 3 * (_endIdx - _startIdx + 1); i++)
      {
        _dpoly[i] = _dblPnt[3 * (_startIdx - 1) + i];
      }
      return _dpoly;
    }

    /// <summary>
    /// oseka pole na pocet bodu
    /// </summary>
    /// <param name="_dVec"></param>
    /// <param name="_n"></param>
    /// <returns></returns>
    public double[] TrimVector(double[] _dVec, int _n)
    {
      // Keeps the first _n points; an _n larger than the point count throws
      // IndexOutOfRangeException.
      double[] _dNewVec = new double[3 * _n];

      for (int i = 0; i < _n; i++)
        GetFromPnt(_dNewVec, i + 1, _dVec, i + 1);

      return _dNewVec;
    }

    /// <summary>
    /// oseka pole na pocet bodu
    /// </summary>
    /// <param name="_bVec"></param>
    /// <param name="_n"></param>
    /// <returns></returns>
    public bool [] TrimVector(bool [] _bVec, int _n)
    {
      // Keeps the first _n flags; here one entry is one flag, not a triple.
      bool [] _bNewVec = new bool[_n];

      for (int i = 0; i < _n; i++)
        _bNewVec[i] = _bVec[i];

      return _bNewVec;
    }
    /// <summary>
    /// otoci pole
    /// </summary>
    /// <param name="_array"></param>
    public void ReverseArray(ref int[] _array)
    {
      // The reversed copy is written back into the same array instance, so other references to it
      // see the new order too.
      int[] _arrayNew = new int[_array.Length];

      for (int i = 0; i < _array.Length; i++)
        _arrayNew[i] = _array[_array.Length - 1 - i];

      _arrayNew.CopyTo(_array, 0);
    }

    /// <summary>
    /// otoci body v poli
    /// </summary>
    /// <param name="_points"></param>
    public void ReversePoints(ref double[] _points)
    {
      // Reverses whole points, not single values: p1,p2,p3 becomes p3,p2,p1 with each x,y,z kept
      // in order.
      double[] _pointsNew = new double[_points.Length];

      for (int i = 1, n = _points.Length / 3; i <= n; i++)
        GetFromPnt(_pointsNew, i, _points, n - i + 1);

      _pointsNew.CopyTo(_points, 0);
    }

    /// <summary>
    /// Vymeni body v poli
    /// </summary>
    /// <param name="_dVec"></param>
    /// <param name="idx1"></param>
    /// <param name="idx2"></param>
    public void ReplacePoints(Double[] _dVec, int idx1, int idx2)
    {
      // idx1 is copied out first because the next line overwrites it before it is written to idx2.
      double[] pp = GetPoint(_dVec, idx1);

      GetFromPnt(_dVec, idx1, _dVec, idx2);
      GetFromPnt(_dVec, idx2, pp, 1);
    }

    public void CounterClockPoints(double[] _dVec)
    {
      // Reverses the point order in place: with five points it swaps 1 and 5, then 2 and 4, and
      // point 3 stays.
      int n = _dVec.Length / 3;
      // short artcut
      if (n < 2)
        return;

      // nejdriv to obrati v poradi
      ReplacePoints(_dVec, 1, n);

      // pak pouze poprohazi
      for (int i = 2; i < (n / 2) + 1; i++)
        ReplacePoints(_dVec, i, n - (i - 1));

    }


    /// <summary>
    /// posune pole o idx
    /// </summary>
    /// <param name="_dVec"></param>
    /// <param name="_shift"></param>
    public void ShiftPoints(double[] _dVec, int _shift)
    {
      // Rotates points left by _shift: with four points and a shift of 1, point 1 receives old
      // point 2 and point 4 receives old point 1.
      int n = _dVec.Length / 3;
      double[] _old = new double[3 * n];
      _dVec.CopyTo(_old, 0);

      // Larger shifts are reduced modulo the count, e.g. 6 with four points becomes 2; a shift
      // equal to the count leaves the points in place. _shift must not be negative.
      if (_shift > n)
        _shift -= _shift / n * n;

      for (int i = 1; i <= n; i++)
      {
        int j = i + _shift;

        if (j > n)
          j -= n;

        GetFromPnt(_dVec, i, _old, j);
      }
    }
    
    /// <summary>
    /// prida pole t_coord* do pole body
    /// </summary>
    /// <param name="_dPoint"></param>
    /// <param name="_dAdd"></param>
    /// <returns></returns>
    public double[] AddPoints(double[] _dPoint, double[] _dAdd)
    {
      // A null input counts as empty; the result is always a new array, of length 0 when both are
      // null.
      int n = _dPoint == null ? 0 : _dPoint.Length;
      int m = _dAdd == null ? 0 : _dAdd.Length;

      double[] _dNew = new double[n + m];

      if (n > 0)
        _dPoint.CopyTo(_dNew, 0);

      if (m > 0)
        for (int _index = n; _index < _dNew.Length; _index++)
          _dNew[_index] = _dAdd[_index - n];

      return _dNew;
    }

    /// <summary>
    /// prida pole t_booluu* do pole _bFlags
    /// </summary>
    /// <param name="_bFlags"></param>
    /// <param name="_bAdd"></param>
    /// <returns></returns>
    public bool[] AddFlags(bool[] _bFlags, bool[] _bAdd)
    {
      // Same null handling as AddPoints.
      int n = _bFlags == null ? 0 : _bFlags.Length;
      int m = _bAdd == null ? 0 : _bAdd.Length;

      bool[] _bNew = new bool[n + m];

      if (n > 0)
        _bFlags.CopyTo(_bNew, 0);

      if (m > 0)
        for (int _index = n; _index < _bNew.Length; _index++)
          _bNew[_index] = _bAdd[_index - n];

      return _bNew;
    }

    public double maxX(double[] _dPt)
    {
      // A null array yields tan(-π/2), a huge negative number, so any real coordinate compares
      // greater. A non-null array must hold at least one point.
      if (_dPt == null)
        return Math.Tan(-(Math.PI / 2));

      double max = GetX(_dPt, 1);

      for (int i = 1; i < _dPt.Length / 3; i++)
        max = Math.Max(max, GetX(_dPt, i + 1));

      return max;
    }

    public double maxY(double[] _dPt)
    {
      if (_dPt == null)
        return Math.Tan(-(Math.PI / 2));

      double max = GetY(_dPt, 1);

      for (int i = 1; i < _dPt.Length / 3; i++)
        max = Math.Max(max, GetY(_dPt, i + 1));

      return max;
    }

    public double maxZ(double[] _dPt)
    {
      if (_dPt == null)
        return Math.Tan(-(Math.PI / 2));

      double max = GetZ(_dPt, 1);

      for (int i = 1; i < _dPt.Length / 3; i++)
        max = Math.Max(max, GetZ(_dPt, i + 1));

      return max;
    }

    public double minX(double[] _dPt)
    {
      // A null array yields tan(π/2), a huge positive number, so any real coordinate compares
      // smaller.
      if (_dPt == null)
        return Math.Tan(Math.PI / 2);

      double min = GetX(_dPt, 1);

      for (int i = 1; i < _dPt.Length / 3; i++)
        min = Math.Min(min, GetX(_dPt, i + 1));

      return min;
    }

    public double minY(double[] _dPt)
    {
      if (_dPt == null)
        return Math.Tan(Math.PI / 2);

      double min = GetY(_dPt, 1);

      for (int i = 1; i < _dPt.Length / 3; i++)
        min = Math.Min(min, GetY(_dPt, i + 1));

      return min;
    }

    public double minZ(double[] _dPt)
    {
      if (_dPt == null)
        return Math.Tan(Math.PI / 2);

      double min = GetZ(_dPt, 1);

      for (int i = 1; i < _dPt.Length / 3; i++)
        min = Math.Min(min, GetZ(_dPt, i + 1));

      return min;
    }

    /// <summary>
    /// vraci vzdalenost mezi 2 body
    /// </summary>
    /// <param name="_dPt1"></param>
    /// <param name="_dPt2"></param>
    public double DistPts(double[] _dPt1, double[] _dPt2)
    {
      // Null or too-short arguments give positive infinity instead of throwing; only the first
      // three values of each are used.
      if (_dPt1 == null || _dPt2 == null || _dPt1.Length < 3 || _dPt2.Length < 3)
        return double.PositiveInfinity;

      return Math.Sqrt(Math.Pow(_dPt2[0] - _dPt1[0], 2) + Math.Pow(_dPt2[1] - _dPt1[1], 2) + Math.Pow(_dPt2[2] - _dPt1[2], 2));
    }

    /// <summary>
    /// Vraci vzdalenost mezi 2 body z pole jako indexy
    /// </summary>
    /// <param name="_dPts"></param>
    /// <param name="_iIdx1"></param>
    /// <param name="_iIdx2"></param>
    /// <returns></returns>
    public double DistPts(double[] _dPts, int _iIdx1, int _iIdx2)
    {
      if (_dPts == null)
        return double.PositiveInfinity;

      //delka pole  + 1 / 3 = pocet bodu 
      int _maxPoints = (_dPts.Length + 1) / 3;

      if (_iIdx1 < 0 || _iIdx1 > _maxPoints || _iIdx2 < 0 || _iIdx2 > _maxPoints)
        return Double.PositiveInfinity;

      return DistPts(GetPoint(_dPts, _iIdx1), GetPoint(_dPts, _iIdx2));
    }
  }
}
