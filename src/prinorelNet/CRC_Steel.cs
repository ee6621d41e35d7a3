/*
 * Steel option data and its nested record types, all serializable property bags. A Steel object
 * can live inside a shared configuration tree (CRC_CfgData), stored as the SteelOptions of one
 * module's section, or as a standalone XML file. The module-aware writeToTree loads the existing
 * tree, places this object in the matching module section, calls SetContent and writes the whole
 * tree back. The module-aware readFromTree reads the tree and takes that module's SteelOptions;
 * when this yields nothing, it parses the file as a standalone Steel document instead.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using prinorelNet.Serialization;

namespace prinorelNet
{
    [Serializable]
    public class Steel : CRC_Data
    {
        /// <summary>
        /// Each SteelRecord holds its own list of SteelDiameter entries, so the diameters form a
        /// two-level list under this one.
        /// </summary>
        public List<SteelRecord> _params { get; set; }
        public double d_Es { get; set; }  
        public double d_gs { get; set; } 
        public double d_PunchRnfDiam { get; set; }  
        public Int16 m_PunchRnfType { get; set; }
        public double d_PunchRnfAngle { get; set; }
        public Int16 m_nNetMetric { get; set; }
        /// <summary>
        /// The net-related lists are independent collections, and nothing in this class links an
        /// entry in one to an entry in another, by id or by name.
        /// </summary>
        public List<SteelNetId> m_vPredNames { get; set; }
        public List<SteelNet> m_vNetsSteel { get; set; }
        public List<SteelNetBaseRecord> m_vCheckedNets { get; set; }
        public List<SteelNetBaseRecord> m_vNetDBaseRec { get; set; }
        public List<double> m_vUserStdDiam { get; set; }
        public List<int> m_CheckedBases { get; set; }
        public Int16 m_SteelGroup { get; set; }
        public string d_fileName { get; set; }

        public override bool writeToTree(string fileName)
        {
            throw new Exception("Not implemented");
        }

        public override CRC_Data readFromTree(string fileName)
        {
            throw new Exception("Not implemented");
        }


        public override bool writeToTree(string fileName, ModuleType module)
        {
            // The freshly constructed instance only serves to call readFromXML, and the
            // reassignment replaces it with whatever the file held. If readFromXML returns a
            // non-null object of another type, the cast throws InvalidCastException here.
            CRC_CfgData treeData = new CRC_CfgData();
            treeData = (CRC_CfgData)treeData.readFromXML(fileName);
            // This is captured before the null result is replaced below, so it still tells whether
            // fileName already held a configuration tree; the fallback at the end of the method
            // depends on that.
            bool isTreeFile = treeData != null;
            if (treeData == null)
                treeData = new CRC_CfgData();

            bool isSitedTree = false;
            // A module type without a case here, such as Joint, leaves isSitedTree false. This
            // object is then written on its own through writeToXML instead of into the tree, but
            // not over a configuration file: that would lose every other module's settings, so
            // the save fails instead.
            switch (module)
            {
                // Each case creates the module's section on demand, then overwrites its
                // SteelOptions with this instance. Other options already in that section survive
                // because the rest of the loaded tree is written back unchanged.
                case ModuleType.Beam:
                    if (treeData.BMData == null)
                        treeData.BMData = new CRC_BM_Data();
                    treeData.BMData.SteelOptions = this;
                    isSitedTree = true;
                    break;
                case ModuleType.Column:
                    if (treeData.CLData == null)
                        treeData.CLData = new CRC_CL_Data();
                    treeData.CLData.SteelOptions = this;
                    isSitedTree = true;
                    break;
                case ModuleType.DeepBeam:
                    if (treeData.WLData == null)
                        treeData.WLData = new CRC_WL_Data();
                    treeData.WLData.SteelOptions = this;
                    isSitedTree = true;
                    break;
                case ModuleType.ContinuousFooting:
                    if (treeData.CFData == null)
                        treeData.CFData = new CRC_CF_Data();
                    treeData.CFData.SteelOptions = this;
                    isSitedTree = true;
                    break;
                case ModuleType.Footing:
                    if (treeData.SFData == null)
                        treeData.SFData = new CRC_SF_Data();
                    treeData.SFData.SteelOptions = this;
                    isSitedTree = true;
                    break;
                case ModuleType.Slab:
                    if (treeData.SLData == null)
                        treeData.SLData = new CRC_SL_Data();
                    treeData.SLData.SteelOptions = this;
                    isSitedTree = true;
                    break;
                case ModuleType.Wall:
                    if (treeData.WALLData == null)
                        treeData.WALLData = new CRC_WALL_Data();
                    treeData.WALLData.SteelOptions = this;
                    isSitedTree = true;
                    break;
            }
            if (isSitedTree)
            {
                // SetContent is called with this module and OptionType.Steel before the whole
                // tree, including every other module's sections, is serialized back to fileName.
                treeData.SetContent(module, OptionType.Steel);
                return treeData.writeToTree(fileName);
            }
            else
                return !isTreeFile && this.writeToXML(fileName); 
        }

        public override CRC_Data readFromTree(string fileName, ModuleType module)
        {
            // This stays null when the file does not load as a tree, when the module has no case
            // (Joint, for example), or when the module's section or its SteelOptions is missing.
            CRC_Data data = null;
            CRC_CfgData treeData = new CRC_CfgData();
            treeData = (CRC_CfgData)treeData.readFromXML(fileName);
            if (treeData != null)
            {
                switch (module)
                {
                    case ModuleType.Beam:
                        data = treeData.BMData == null ? null : treeData.BMData.SteelOptions;
                        break;
                    case ModuleType.Column:
                        data = treeData.CLData == null ? null : treeData.CLData.SteelOptions;
                        break;
                    case ModuleType.DeepBeam:
                        data = treeData.WLData == null ? null : treeData.WLData.SteelOptions;
                        break;
                    case ModuleType.ContinuousFooting:
                        data = treeData.CFData == null ? null : treeData.CFData.SteelOptions;
                        break;
                    case ModuleType.Footing:
                        data = treeData.SFData == null ? null : treeData.SFData.SteelOptions;
                        break;
                    case ModuleType.Slab:
                        data = treeData.SLData == null ? null : treeData.SLData.SteelOptions;
                        break;
                    case ModuleType.Wall:
                        data = treeData.WALLData == null ? null : treeData.WALLData.SteelOptions;
                        break;
                }
            }

            // Each of those null outcomes falls back to reading fileName as a standalone Steel
            // document, which mirrors the standalone write path. For example, reading
            // ModuleType.Column from a tree that has BMData but no CLData ends up calling
            // readFromXML on the tree file itself.
            if (data != null)
                return data;
            else
                return this.readFromXML(fileName);
        }
    }

    /// <summary>
    /// SteelDiameter and the other nested types below do not derive from CRC_Data, so they have no
    /// tree or XML read and write of their own; here they are stored as members of Steel or
    /// SteelRecord.
    /// </summary>
    [Serializable]
    public class SteelDiameter
    {
        public double m_fDiam { get; set; }  
        public bool m_bChecked { get; set; }  
        public string m_strName { get; set; } 
        public double m_fFyk { get; set; }
    }

    [Serializable]
    public class SteelNet
    {
        public string name { get; set; }  
        public double f { get; set; }  
        public bool ribbed { get; set; }
    }
    
    /// <summary>
    /// The fields come in two parallel groups, one with names ending in h and one ending in v,
    /// followed by two weights. The class computes none of them from the others.
    /// </summary>
    [Serializable]
    public class SteelNetBaseRecord
    {
        public string m_strName { get; set; } 
        public int m_iBaseAdets { get; set; } 
        public bool m_bChecked { get; set; }
        public double m_fSectionSh { get; set; }  
        public double m_fSpacingEh { get; set; }  
        public double m_fLengthLh { get; set; }  
        public double m_fDiameterDh { get; set; }  
        public double m_fEndAr { get; set; }  
        public double m_fEndAv { get; set; }  
        public double m_fRelLapRhEh { get; set; }  
        public double m_fAbsLapRh { get; set; }  
        public double m_fSectionSv { get; set; }  
        public double m_fSpacingEv { get; set; }  
        public double m_fLengthLv { get; set; }  
        public double m_fDiameterDv { get; set; }  
        public double m_fEndAg { get; set; }  
        public double m_fEndAd { get; set; }  
        public double m_fRelLapRvEv { get; set; }  
        public double m_fAbsLapRv { get; set; }  
        public double m_fWeightWQ { get; set; }  
        public double m_fWeightW { get; set; }  
        public bool m_bPanel { get; set; }
    }

    [Serializable]
    public class SteelNetId
    {
        public string strName { get; set; }  
        public int id { get; set; }
    }

    [Serializable]
    public class SteelRecord
    {
        public double d_fyk { get; set; }   
        public double d_fyd { get; set; }   
        public double d_fyda { get; set; }   
        public Int16 d_type { get; set; } 
        public string d_symb { get; set; }  
        public Int16 d_class { get; set; } 
        public List<SteelDiameter> m_arDiams { get; set; }  
        public string d_code { get; set; }  
        public Int16 d_yieldClass { get; set; }  
        public Int16 m_StressStrainModel { get; set; } 
        public string m_fileNameDB { get; set; }
    }
}
