using System;
using REX.Reinforcement.ReinfAreas.CalculationPoints;

namespace REX.DReinfColumn
{
    internal partial class Data
    {
        /// <summary>
        /// The required-areas page's data: read back as Save writes it (the count, each area, the results package's id).
        /// </summary>
        public partial class UserCntrlReinfAreas
        {
            public void Load(System.IO.BinaryReader Data)
            {
                Clear();
                SetFactory();
                int count = Data.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    ReinfArea area = m_currentFactory.CreateNew();
                    area.Load(ref Data);
                    TheoreticalReinf.Add(area);
                }
                PackageGuid = new Guid(Data.ReadString());
            }
        }
    }
}
