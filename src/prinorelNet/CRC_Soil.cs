/*
 * Serializable property containers that derive from CRC_Data and have no logic of their own.
 * SoilData owns an ordered list of SoilLayerData entries plus values that apply to the whole
 * profile, and each SoilLayerData carries one layer's named values. All members are public
 * auto-properties, so whatever serializer CRC_Data relies on reads and writes them as they stand.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using prinorelNet.Serialization;

namespace prinorelNet
{
    [Serializable]
    public class SoilData : CRC_Data
    {
        /// <summary>
        /// Layers are kept in list order and nothing here sorts them. No constructor sets the list,
        /// so a freshly built SoilData has it as null until a caller or deserializer assigns it.
        /// </summary>
        public List<SoilLayerData> mVect { get; set; }
        public bool mBWl { get; set; }
        public double mWl { get; set; }
        public double m_dMinThickness { get; set; }
        public short m_eCalculationMethod { get; set; }
        public bool m_bDirDown { get; set; }
    }

    [Serializable]
    public class SoilLayerData : CRC_Data
    {
        public string m_sName { get; set; }
        public double m_dH { get; set; }
        public uint m_uColor { get; set; }
        public double m_dSpecGrav { get; set; }
        public double m_dFrictAngle { get; set; }
        public double m_dCohesion { get; set; }
        public double m_dCohesionNonDrain { get; set; }
        public double m_dFrictCoeff { get; set; }
        public double m_dPoissonCoeff { get; set; }
        public double m_dInitialYoung { get; set; }
        public double m_dYoung { get; set; }
        public double m_dSoilSolidDensity { get; set; }
        public double m_dMoisture { get; set; }
        public double m_dInitialConsolidometerModulus { get; set; }
        public double m_dConsolidometerModulus { get; set; }
        public double m_dConsolidationIndex { get; set; }
        public string m_sType { get; set; }
        public string m_sSoilSymbol { get; set; }
        public double m_dPileEndCapacity { get; set; }
        public double m_dPileSurfCapacity { get; set; }
        public string m_sSoilState { get; set; }
        public string m_sConsolidationType { get; set; }
        public string m_sMoistureType { get; set; }
        public double m_dIL_ID { get; set; }
        public double m_dGammaMin { get; set; }
        public double m_dGammaMax { get; set; }
        public string m_sGeoMethodType { get; set; }
        public bool m_bCohesiveSoil { get; set; }
        public double m_dFiltrationCoeff { get; set; }
        public double m_dSoilStrength { get; set; }

        /// <summary>
        /// These short codes sit beside the string properties m_sType, m_sSoilState,
        /// m_sMoistureType and m_sConsolidationType. The class stores both forms independently and
        /// keeps nothing in step between them.
        /// </summary>
        public short m_eType{ get; set; }
        public short m_eSoilState{get; set; }
        public short m_eMoistureType{ get; set; }
        public short m_eConsolidationType{ get; set; }

        public double m_dThickness{ get; set; }
    }
}
