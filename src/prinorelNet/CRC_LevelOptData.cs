/*
 * Holds level-wide values that sit directly on the configuration tree rather than under a module
 * branch. The inherited writeToTree puts this object into LevelData through setTreeData and
 * records the content with module Unknown and option Level. The inherited readFromTree reads
 * LevelData back through getTreeData and otherwise falls back to a standalone file.
 */
using System;
using System.Xml.Serialization;

namespace prinorelNet
{
	[Serializable]
    public class CRC_LevelOptData : CRC_Data
    {
		//////////////////////////////////////////////////////////////////
		// LEVEL TYPE

		public short m_eLevelType { get; set; }

		//////////////////////////////////////////////////////////////////
		// CONSTANT OPTIONS

		//---1-option: EXPOSURE CLASS

		public short _nFire { get; set; }
		public short _nCrack { get; set; }
		public short _nExpos { get; set; }

		public double _Height { get; set; }
		public double _FiP { get; set; }
		public double _CoefFnen { get; set; }
		public double _CrackWidth { get; set; }
		public double _CrackWidth2 { get; set; }

		//--- 2-Effect of Concrete Age

		//	Loads
		public short _nLoadConcAgeInD { get; set; }

		public int _DestConcAgeInY { get; set; }
		public int _LoadConcAgeInD { get; set; }
		public int _ConsConcAgeInD { get; set; }
		public short _nCrackUp { get; set; }
		public short _nCrackDn { get; set; }
		public short _nExposUp { get; set; }
		public short _nExposDn { get; set; }

        public double _CrackWidthUp { get; set; }
        public double _CrackWidthDn { get; set; }

        public bool _EnableCrackWidthUp { get; set; }
        public bool _EnableCrackWidthDn { get; set; }

        public bool _bUserCrack { get; set; }

        public bool _bReductionUp { get; set; }
        public bool _bReductionDn { get; set; }
        public int _nSurfaceUp { get; set; }
        public int _nSurfaceDn { get; set; }
        //---2. Humidity

        public short _nHumidity { get; set; }

        /// <summary>
        /// This is declared ushort, so XmlSerializer writes it as an unsigned value. A file that
        /// holds a negative number or one above 65535 here fails to load, and readFromXML then
        /// returns null.
        /// </summary>
        public ushort _nStoryNumber { get; set; }

        public bool _bUpper { get; set; }
        public bool _bLower { get; set; }

        //---7.2-2003-2002
        public short _FireExp { get; set; }

        public bool _IsHeight { get; set; }
        public double _dHumidity { get; set; }//value of humidity
        public bool _FixFiP { get; set; }//ENV 1991-1-1
        public bool _FixCoeffFnen { get; set; }//EC1
        public bool _rnfCorrSense { get; set; }
        public double _LoadDegree { get; set; }//degree of loading for the food silo
        public double _Q { get; set; }//average daily load
        public short _nSafetyClass { get; set; }
        public short _nMinRnfType { get; set; }
        public short _nStructureType { get; set; }//type of building: prefabricated units or others
        public short _nSaltingType { get; set; }
        public short _nSaltingTypeDn { get; set; }

        public bool _bStronglyExposed { get; set; }
        public bool _bAirlessConcreting { get; set; }

        public bool _bIsPn2002 { get; set; }//if true we take into consideration the cyclic actions like in PN-2002(...)
        public bool _bQualityControl { get; set; }//if true we take into consideration the quality control increase in ENV 1992-1-1
        /// <summary>
        /// This is serialized like any other property. When it is null, XmlSerializer leaves the
        /// element out, and reading gives null again.
        /// </summary>
        public string fileName { get; set; }

        /// <summary>
        /// Reads LevelData straight off the tree with no intermediate branch, so only a null tree
        /// or an unset LevelData produces null.
        /// </summary>
        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
                return treeData.LevelData;
            else
                return null;
        }
        /// <summary>
        /// Any non-null tree accepts the object and overwrites a LevelData already present.
        /// </summary>
        public override bool setTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                treeData.LevelData = this;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Unknown is passed to SetContent together with Level because this data belongs to no
        /// single module.
        /// </summary>
        public override prinorelNet.Serialization.ModuleType GetModuleType()
        {
            return prinorelNet.Serialization.ModuleType.Unknown;
        }
        public override prinorelNet.Serialization.OptionType GetOptionType()
        {
            return prinorelNet.Serialization.OptionType.Level;
        }
    }
}
