/*
 * Holds the module's persistent data for the REX framework. For every units system, defaults set
 * nothing, and save and load write and read nothing while reporting success.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.AWoodWall
{
    internal class Data : REXData
    {
        public Data(REXExtension Ext) : base(Ext)
        {
        }

        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            switch (UnitsSystem)
            {
                case REXUnitsSystemType.Metric:
                // Metric and every other units system fall into the same empty branch.
                default:
                break;
            }
        }

        protected override bool OnSave(ref BinaryWriter Data)
        {
            return true;
        }

        protected override bool OnLoad(ref BinaryReader Data)
        {
            int Version = (int)VersionLoaded;

            return true;
        }
    }
}
