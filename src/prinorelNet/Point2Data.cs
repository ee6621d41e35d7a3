/*
 * A serializable CRC_Data holding a single pair of double coordinates, X and Y.
 */
using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using prinorelNet.Serialization;

namespace prinorelNet
{
    [Serializable]
    public class Point2Data : CRC_Data
    {
        public Double X { get; set; }
        public Double Y { get; set; }
    }

}
