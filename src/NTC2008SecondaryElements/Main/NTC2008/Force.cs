/*
 * Holds a planar force whose two components are fixed at construction, and gives its magnitude as
 * the square root of their summed squares.
 */
using System;

namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
  class Force
  {
    private double fx;
    private double fy;

    public double Fx
    {
      get { return fx; }
    }

    public double Fy
    {
      get { return fy; }
    }

    public double Module
    {
      get { return Math.Sqrt(Math.Pow(fx, 2) + Math.Pow(fy, 2)); }
    }

    public Force(double componentX, double componentY)
    {
      fx = componentX;
      fy = componentY;
    }


  }


}
