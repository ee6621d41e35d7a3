/*
 * Holds a beam's theoretical reinforcement areas, a package identifier and the section type that
 * selects an area factory. SetDefault copies the section type from the geometry before SetFactory
 * reads it to choose the factory. Save writes the section type, the area count, each area and then
 * the identifier as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using REX.Reinforcement.ReinfAreas.CalculationPoints;
using REX.Common.Geometry;

namespace REX.DReinfBeam
{
    internal partial class Data
    {
        public partial class UserCntrlReinfAreas : UserCntrl
        {
            public List<ReinfArea> TheoreticalReinf;
            public Guid PackageGuid;

            private Data m_Data;

            private Int32 m_SectionType;

            /// <summary>
            /// Equals the number of stored areas, and Save writes that count before the areas
            /// themselves.
            /// </summary>
            public Int32 StepNumber
            {
                get
                {
                    return TheoreticalReinf.Count;
                }
            }
            AreaReinfFactory m_currentFactory;

            public UserCntrlReinfAreas(Data Data)
            {
                Clear();
                m_Data = Data;
            }

            public void Clear()
            {
                Clear(0);
            }

            public void Clear(Int32 stepNumber)
            {
                if (TheoreticalReinf != null)
                    TheoreticalReinf.Clear();
                TheoreticalReinf = new List<ReinfArea>();
                // Resets the identifier to the all-zero GUID that IsZeroGuid tests for; the
                // stepNumber argument is not used.
                PackageGuid = new Guid("00000000-0000-0000-0000-000000000000");
            }

            public bool IsZeroGuid(Guid guid)
            {
                return guid == new Guid("00000000-0000-0000-0000-000000000000");
            }

            /// <summary>
            /// Only rectangular and TSectionless sections get a beam factory; any other section
            /// type leaves m_currentFactory unchanged.
            /// </summary>
            private void SetFactory()
            {
                if (m_SectionType == (Int32)SectionTypes.Rectangle || m_SectionType == (Int32)SectionTypes.TSectionless)
                    m_currentFactory = new AreaReinfFactoryBeam();
            }

            public void SetDefault()
            {
                m_SectionType = (Int32)m_Data.GeomData.Section;

                SetFactory();
            }

            public void Save(BinaryWriter Data)
            {
                Data.Write(m_SectionType);
                Data.Write(StepNumber);
                for (int i = 0; i < StepNumber; i++)
                {
                    TheoreticalReinf[i].Save(ref Data);
                }

                Data.Write(PackageGuid.ToString());
            }

            /// <summary>
            /// Checks only for null: two nulls, or two non-null instances, compare equal whatever
            /// their contents.
            /// </summary>
            public static bool operator ==(UserCntrlReinfAreas cntr1, UserCntrlReinfAreas cntr2)
            {
                if ((object)cntr1 != null && (object)cntr2 == null)
                    return false;
                if ((object)cntr2 != null && (object)cntr1 == null)
                    return false;

                return true;
            }
        }
    }

}
