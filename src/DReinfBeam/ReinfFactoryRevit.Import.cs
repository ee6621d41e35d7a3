using System.Collections.Generic;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.Common.Robot;
using REX.Common.Robot.Reinforcement;
using REX.Common.Structural.Material;

namespace REX.DReinfBeam
{
    /// <summary>
    /// The BIM host's factory: the import of the analysis host's RC beam's bars.
    /// </summary>
    internal partial class ReinfFactoryRevit
    {
        /// <summary>
        /// Reads the bars of the analysis host's RC beam (m_RobotBeam): its bars and stirrups in the
        /// beam's axes (Z along the beam, Y up) with the stirrups' zones, both as the generator's
        /// bars and with their shapes; the beam's concrete. The bars come back as the user's
        /// (importUserArbitRnf false): the host keeps no parametric description of them. False
        /// when the beam holds no bars.
        /// </summary>
        private bool ImportFromRobot(RobotImport robotImport, RnfBeamGeomParam geometry,
            out List<RnfBar> barsParamRnf, out List<RnfStirrup> stirrupsParamRnf, out List<List<RnfDistZone>> distzonesParamRnf,
            out List<REXMaterialSteel> rnfSteelGrade, out REXMaterialConcrete concreteGrade,
            out List<AREXRnfShapeBar> barsFromUserRnf, out List<AREXRnfShapeStirrup> stirrupsFromUserRnf, out bool importUserArbitRnf)
        {
            barsParamRnf = new List<RnfBar>();
            stirrupsParamRnf = new List<RnfStirrup>();
            distzonesParamRnf = new List<List<RnfDistZone>>();
            rnfSteelGrade = new List<REXMaterialSteel>();
            concreteGrade = m_REXSectMng.REXMaterial();
            barsFromUserRnf = new List<AREXRnfShapeBar>();
            stirrupsFromUserRnf = new List<AREXRnfShapeStirrup>();
            importUserArbitRnf = false;
            if (m_RobotBeam == null)
                return false;

            global::butl.RCReinforcement reinforcement = (global::butl.RCReinforcement)m_RobotBeam.Reinforcement;
            List<RobotRebarNew> rebars = new RobotRC2RobotRebarNew().ConvertBars(reinforcement, (global::butl.RCReinforcingBars)reinforcement.Bars);
            if (rebars == null || rebars.Count == 0)
                return false;

            // The analysis host's beam runs along its X with Z up; the module's along Z with Y up.
            TransformDbl transform = new TransformDbl();
            transform.BasisX = new double[] { 0, 1, 0 };
            transform.BasisY = new double[] { 0, 0, 1 };
            transform.BasisZ = new double[] { 1, 0, 0 };
            RobotReinfSettings rebarSettings = new RobotReinfSettings(m_Settings);
            RobotRebarNew2AREXRnf converter = new RobotRebarNew2AREXRnf(robotImport.GetNewRobotReinfShapeCode(), rebarSettings, transform);
            converter.IsBeam = true;
            converter.Convert(ref rebars, out barsParamRnf, out stirrupsParamRnf, out distzonesParamRnf, out barsFromUserRnf, out stirrupsFromUserRnf);
            return barsParamRnf.Count > 0 || stirrupsParamRnf.Count > 0;
        }
    }
}
