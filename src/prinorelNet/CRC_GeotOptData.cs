using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace prinorelNet
{
    /// <summary>
    /// Geotechnical options, used only by the footing and continuous footing modules.
    /// </summary>
    [Serializable()]
    public class CRC_GeotOptData: CRC_Data
    {
        //verification options
        public short verMove { get; set; }
        public short verRot { get; set; }
        public short verUls { get; set; } 	//ultimate bearing capacity of soil on drained conditions
        public short verSlsF { get; set; } 	//bearing capacity of soil in serviceability limit state for foundation dimance
        public short verSlsR { get; set; } 	//bearing capacity of soil in serviceability limit state for rotation dimance
        public short verSettAvg { get; set; }	//average foundation settlement
        public short verSettDiff { get; set; }	//difference in settlement
        public short verBlockCap { get; set; }	//capacity of block-pier-soil-block
        public short verBlockLatCap { get; set; }	//capacity of block-pier-soil-block(lateral thrust)

        //partial safety factors
        public double verMoveCf { get; set; }
        public double verRotCf { get; set; }
        public double verUlsCf { get; set; }
        public double verSlsFCf { get; set; }
        public double verSlsRCf { get; set; }
        public double verCapWSCf { get; set; }
        public double verCapCf { get; set; }
        public double verSettAvgL { get; set; }	//average settlement limit
        public double verSettDiffL { get; set; }	//maximum difference in settlement	
        public double verBlockCapCf { get; set; }	//block-pier-soil-block safety factor	
        public double verBlockLatCapCf { get; set; }	//safety factor for block-pier-soil-block check(lateral thrust)

        public double geoCapCf { get; set; }
        public double geoMoveCf { get; set; }
        public double geoRotCf { get; set; }
        public double execTimeLambda { get; set; }
        public double redCohesionCf { get; set; }

        //constant options
        public short execTimeAboveYear { get; set; }	//years for execution time coefficient
        public short verContact { get; set; }	//Verification of two-side contact
        public short drainage { get; set; }	//drainage conditions
        public short plastAdmStress { get; set; }	//allowable stress for plastic soil materials
        public short slidingWithHorizPressure { get; set; }	//apply horizontal pressiometric curve on sliding 
        public short verMoveCond10 { get; set; }  //kern condition for e.g. <= 1/10
        public short verMoveCond13 { get; set; }  //kern condition for e.g. <= 1/3
        public short kernS { get; set; }          //standard calculation of captured area 
        public short kernL { get; set; }          //load correction function for a = 0 due to e / a small
        public short designApproach { get; set; } //1= DA1, 2 = DA2, 3 = DA2*
        public short verCapacitySls { get; set; }
        public short verContactSls { get; set; }

        /// <summary>
        /// Jagged array of coefficients for each case, indexed by case and then by variable. It is
        /// paired with casesActive by case index, but the lengths are not checked.
        /// </summary>
        public double[][] casesCoeffs { get; set; }     //cases - variables
        public short[] casesActive { get; set; }       //cases - active flags

        public double _gamma_min { get; set; }
        public double _gamma_max { get; set; }
        public bool _curveWithHorizPress { get; set; }
        public List<Point2Data> _vPressiometricCurve { get; set; }
        public bool _distillation { get; set; }
        public double _d { get; set; }
        public double _coefAlpha { get; set; }
        public double _coefGamma { get; set; }
        public double _stress { get; set; }
        public short _stressType { get; set; }
        public short _Norm { get; set; }
        public string fileName { get; set; }

        /// <summary>
        /// The overloads without a module throw because the right branch cannot be chosen.
        /// </summary>
        public override bool writeToTree(string fileName)
        {
            throw new Exception("Not implemented");
        }
        public override CRC_Data readFromTree(string fileName)
        {
            throw new Exception("Not implemented");
        }

        /// <summary>
        /// Loads or creates the configuration, then puts this set into the branch of the chosen
        /// footing module.
        /// </summary>
        public override bool writeToTree(string fileName, prinorelNet.Serialization.ModuleType module)
        {

            CRC_CfgData data = new CRC_CfgData();
            data = (CRC_CfgData)data.readFromXML(fileName);
            if (data == null)
                data = new CRC_CfgData();

            Boolean bInclModule = false;
            if (module == prinorelNet.Serialization.ModuleType.ContinuousFooting)
            {
                if (data.CFData == null)
                    data.CFData = new CRC_CF_Data();
                data.CFData.GeotechnicOptions = this;
                bInclModule = true;
            }
            else if (module == prinorelNet.Serialization.ModuleType.Footing)
            {
                if (data.SFData == null)
                    data.SFData = new CRC_SF_Data();
                data.SFData.GeotechnicOptions = this;
                bInclModule = true;
            }
            else
                throw new Exception("Not implemented");
            // At this point bInclModule is always true, because every other path has already
            // thrown.
            if (bInclModule)
            {
                data.SetContent(module, prinorelNet.Serialization.OptionType.Geotechnic);
                return data.writeToTree(fileName);
            }
            else
                return writeToXML(fileName);
        }

        /// <summary>
        /// For a supported module, an absent branch or slot falls back to the standalone file. An
        /// unsupported module throws only when the configuration file loaded.
        /// </summary>
        public override CRC_Data readFromTree(string fileName, prinorelNet.Serialization.ModuleType module)
        {
            CRC_Data data = null;
            CRC_CfgData fData = new CRC_CfgData();
            fData = (CRC_CfgData)fData.readFromXML(fileName);
            if (fData != null)
            {
                switch (module)
                {
                    case prinorelNet.Serialization.ModuleType.ContinuousFooting:
                        data = fData.CFData == null ? null : fData.CFData.GeotechnicOptions;
                        break;
                    case prinorelNet.Serialization.ModuleType.Footing:
                        data = fData.SFData == null ? null : fData.SFData.GeotechnicOptions;
                        break;
                    default:
                        throw new Exception("Not implemented");
                }
            }
            if (data != null)
                return data;
            else
                return readFromXML(fileName);
        }
    }
}
