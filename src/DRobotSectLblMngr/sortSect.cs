/*
 * Orders section records for sorting by name using ordinal comparison, then by dim1, dim2 and
 * dim3, each ascending. typElementSect pairs a record with an index, which the comparison ignores,
 * as it does its two trailing int parameters.
 */
using System;

namespace DRobotSectLblMngr
{
    internal static class sortSect
    {
        public struct typElementSect
        {
            public sectDat Value;
            public int Index;
        }

        public static int CompareSect(ref typElementSect Element1, ref typElementSect Element2, int Unused1, int Unused2)
        {
            int CompareSect;
            sectDat sect1, sect2;

            sect1 = Element1.Value;
            sect2 = Element2.Value;

            // Null names count as empty, so null and "" compare equal; ordinal comparison is
            // case-sensitive, so "B" sorts before "a".
            int nameCompare = string.CompareOrdinal(sect1.name ?? "", sect2.name ?? "");

            // Dimensions only break name ties, in the order dim1, dim2, dim3; for example, equal
            // names with dim1 200 versus 150 return 1.
            if (nameCompare > 0)
            {
                CompareSect = 1;
            }
            else if (nameCompare < 0)
            {
                CompareSect = -1;
            }
            else if (sect1.dim1 > sect2.dim1)
            {
                CompareSect = 1;
            }
            else if (sect1.dim1 < sect2.dim1)
            {
                CompareSect = -1;
            }
            else if (sect1.dim2 > sect2.dim2)
            {
                CompareSect = 1;
            }
            else if (sect1.dim2 < sect2.dim2)
            {
                CompareSect = -1;
            }
            else if (sect1.dim3 > sect2.dim3)
            {
                CompareSect = 1;
            }
            else if (sect1.dim3 < sect2.dim3)
            {
                CompareSect = -1;
            }
            else
            {
                // Reached when every field is equal, or when a compared dimension is NaN, since
                // every comparison with NaN is false.
                CompareSect = 0;
            }

            return CompareSect;
        }
    }
}
