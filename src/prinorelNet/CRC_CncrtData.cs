/*
 * Holds numeric, code and flag values that are stored as the ConcreteOptions of whichever module
 * branch the caller names. Saving reads the existing container from the file, attaches this object
 * to the branch that matches the ModuleType, records the module and the Concrete option with
 * SetContent, and then hands the whole container to the container's own writeToTree. Loading reads
 * the container and takes ConcreteOptions from the matching branch. When no branch applies, both
 * directions fall back to writing or reading this object as a standalone XML file.
 */
using System;
using System.Xml.Serialization;

namespace prinorelNet
{
	[Serializable]
    public class CRC_CncrtData: CRC_Data
    {
        /// <summary>
        /// Every value is a public read/write property, which is what XmlSerializer needs to write
        /// it as a child element and restore it. Renaming a property leaves its value at the
        /// default when a file written under the old name is read.
        /// </summary>
        public double _ad { get; set; }
        public short _aggregateType { get; set; }
        public double _baseFc28 { get; set; }
        public double _baseGb { get; set; }
        public short _calcModel { get; set; }
        public double _Ec { get; set; }
        public double _fc28 { get; set; }
        public double _fckCombQpr { get; set; }
        public double _fckCombRar { get; set; }
        public string _fileName { get; set; }
        public double _fSandPerc { get; set; }
        public double _lambda { get; set; }
        public double _gb { get; set; }
        public short _grade { get; set; }
        public string _symb { get; set; }

        public short _anchorAdhesion { get; set; }
        public bool _bLightConc { get; set; }
        public short _cementClass { get; set; }
        public short _concGroup { get; set; }
        public short _consClass { get; set; }
        public bool _prpnSpecial { get; set; }
        public short _snipHardening { get; set; }
        public bool _snipLayer { get; set; }
        public short _snipType { get; set; }
        public bool _snipWaterSat { get; set; }
        public override bool writeToTree(string fileName)
        {
            throw new Exception("Not implemented");
        }
        public override CRC_Data readFromTree(string fileName)
        {
            throw new Exception("Not implemented");
        }

        /// <summary>
        /// Seven modules are handled: Beam, Column, DeepBeam, ContinuousFooting, Footing, Slab and
        /// Wall. For example, Slab on a file whose container has no SLData creates a new
        /// CRC_SL_Data, sets its ConcreteOptions to this object and leaves the container's other
        /// branches as they were read. Any other module value, such as Unknown, skips the container
        /// and writes this object alone over the file.
        /// </summary>
        public override bool writeToTree(string fileName, prinorelNet.Serialization.ModuleType module)
        {

            // The new instance only supplies the runtime type for deserialization, and the result
            // replaces it. That result is null when the file is missing or holds something other
            // than a container, and then an empty container is used.
            CRC_CfgData data = new CRC_CfgData();
            data = (CRC_CfgData)data.readFromXML(fileName);
            if (data == null)
                data = new CRC_CfgData();

            // This is set only when one of the seven branches received this object, and it decides
            // between saving the container and saving this object alone.
            Boolean bInclModule = false;
            if(module == prinorelNet.Serialization.ModuleType.Beam)
            {
                if (data.BMData == null)
                    data.BMData = new CRC_BM_Data();
                data.BMData.ConcreteOptions = this;
                bInclModule = true;
            }else if(module==prinorelNet.Serialization.ModuleType.Column)
            {
                if (data.CLData == null)
                    data.CLData = new CRC_CL_Data();
                data.CLData.ConcreteOptions = this;
                bInclModule = true;
            }else if(module == prinorelNet.Serialization.ModuleType.DeepBeam)
            {
                if (data.WLData == null)
                    data.WLData = new CRC_WL_Data();
                data.WLData.ConcreteOptions = this;
                bInclModule = true;
            }
            else if(module == prinorelNet.Serialization.ModuleType.ContinuousFooting)
            {
                if (data.CFData == null)
                    data.CFData = new CRC_CF_Data();
                data.CFData.ConcreteOptions = this;
                bInclModule = true;
            }else if(module == prinorelNet.Serialization.ModuleType.Footing)
            {
                if (data.SFData == null)
                    data.SFData = new CRC_SF_Data();
                data.SFData.ConcreteOptions = this;
                bInclModule = true;
            }else if(module == prinorelNet.Serialization.ModuleType.Slab)
            {
                if (data.SLData == null)
                    data.SLData = new CRC_SL_Data();
                data.SLData.ConcreteOptions = this;
                bInclModule = true;
            }else if(module == prinorelNet.Serialization.ModuleType.Wall)
            {
                if (data.WALLData == null)
                    data.WALLData = new CRC_WALL_Data();
                data.WALLData.ConcreteOptions = this;
                bInclModule = true;
            }
            if (bInclModule)
            {
                data.SetContent(module, prinorelNet.Serialization.OptionType.Concrete);
                return data.writeToTree(fileName);
            }
            else
                return writeToXML(fileName);
        }

        /// <summary>
        /// Returns the ConcreteOptions of the branch that matches the module. A missing file, a
        /// missing branch, an unset ConcreteOptions or an unlisted module each leave data null, and
        /// readFromXML then tries the file as a standalone concrete object. XmlSerializer rejects a
        /// root element it does not expect, so a container file yields null in that case.
        /// </summary>
        public override CRC_Data readFromTree(string fileName, prinorelNet.Serialization.ModuleType module)
        {
            CRC_Data data = null;
            CRC_CfgData fData = new CRC_CfgData();
            fData = (CRC_CfgData)fData.readFromXML(fileName);
            if(fData!= null)
            {
                switch(module)
                {
                    case prinorelNet.Serialization.ModuleType.Beam:
                        data = fData.BMData == null ? null : fData.BMData.ConcreteOptions;
                        break;
                    case prinorelNet.Serialization.ModuleType.Column:
                        data = fData.CLData == null ? null : fData.CLData.ConcreteOptions;
                        break;
                    case prinorelNet.Serialization.ModuleType.DeepBeam:
                        data = fData.WLData == null ? null : fData.WLData.ConcreteOptions;
                        break;
                    case prinorelNet.Serialization.ModuleType.ContinuousFooting:
                        data = fData.CFData == null ? null : fData.CFData.ConcreteOptions;
                        break;
                    case prinorelNet.Serialization.ModuleType.Footing:
                        data = fData.SFData == null ? null : fData.SFData.ConcreteOptions;
                        break;
                    case prinorelNet.Serialization.ModuleType.Slab:
                        data = fData.SLData == null ? null : fData.SLData.ConcreteOptions;
                        break;
                    case prinorelNet.Serialization.ModuleType.Wall:
                        data = fData.WALLData == null ? null : fData.WALLData.ConcreteOptions;
                        break;
                }
            }
            if (data != null)
                return data;
            else
                return readFromXML(fileName);
        }
    }
    
}
