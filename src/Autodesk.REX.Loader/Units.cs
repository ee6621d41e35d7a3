/*
 * Declares a COM interface for turning numbers into formatted text and back, taking a format type,
 * an exponential flag, a precision and a power. The Units class implements it with Format
 * returning an empty string and Value returning 0.0 for every input.
 */
using System;
using Autodesk.REX.Framework;

using System.Runtime.InteropServices;

namespace Autodesk.REX.Loader
{
    [Guid("FF408EEC-A734-4414-8AEC-51B2DB479473")]
    [ComVisible(true)]
    public interface IUnitsCOM
    {
        [ComVisible(true)]
        string Format(Double Value, UnitsFormatTypes Format, bool Exponential, double Precision, double Power);
        
        [ComVisible(true)]
        Double Value(string FormatedValue, UnitsFormatTypes Format);
    }


    [Guid("AB786264-6569-4392-A525-7AC9CE0827E7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IUnitsCOM))]
    [ComVisible(true)]
    public class Units : IUnitsCOM
    {
        public string Format(Double Value, UnitsFormatTypes Format, bool Exponential, double Precision, double Power)
        {
            return "";
        }

        public Double Value(string FormatedValue, UnitsFormatTypes Format)
        {
            return 0.0;
        }
    }
}
