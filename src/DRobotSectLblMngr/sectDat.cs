/*
 * Holds a section's name and three dimensions and builds its display label, or returns the alias
 * instead when one is set.
 */
using System;
using Microsoft.VisualBasic;

namespace DRobotSectLblMngr
{
    internal class sectDat
    {
        public double dim1, dim2, dim3;
        public string name;
        public string currAlias; // если задано, то это имя для указанного сечения

        public string getSectName()
        {
            if (string.IsNullOrEmpty(currAlias))
            {
                // Str puts a leading space before a non-negative number and it is not trimmed
                // here, so name B with dim1 200 gives "B 200".
                string sect = name + Conversion.Str(dim1);
                // dim3 is printed after dim2 even when zero, so dims 200, 100, 0 give "B
                // 200x100x0"; dim3 alone is appended only when dim2 is not positive.
                if (dim2 > 0)
                {
                    sect = sect + "x" + Strings.Trim(Conversion.Str(dim2)) + "x" + Strings.Trim(Conversion.Str(dim3));
                }
                else if (dim3 > 0)
                {
                    sect = sect + "x" + Strings.Trim(Conversion.Str(dim3));
                }
                return sect;
            }
            else
            {
                return currAlias;
            }
        }
    }
}
