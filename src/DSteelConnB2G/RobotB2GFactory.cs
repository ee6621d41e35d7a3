/*
 * Moves the data of one beam-to-girder steel connection in both directions between a Robot joint
 * object and the extension's Data record. Load fetches the active steel-connection code and the
 * connection that Connections.Get(-1) returns, and keeps that connection only when it is an
 * RJointBeamGirder. Create loads the materials and bolt lists and then calls ReadData, whose
 * SetData overloads fill Data from the joint and convert values from interface to base units. Run
 * calls WriteData, whose GetData overloads copy Data back into the joint, converting from base to
 * interface units, and then store the joint in Robot through SetToRobot. m_JointBeam and
 * m_JointInfo are the state all of these share, and FactoryErrors is routed to
 * Extension.GenerateError only while Create, Run or Reload is running.
 */
using RobotOM;
using System.Windows.Forms;
using System;
using System.Linq;
using System.Text;

using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.DSteelConnBeamData;
using static REX.DSteelConnBeamData.Data;

namespace REX.DSteelConnB2G
{
    /// <summary>
    /// Create, Run, Reload and the GetData and SetData overloads cast ThisExtension to Extension.
    /// The factory must therefore be built with that subclass, or these casts throw
    /// InvalidCastException.
    /// </summary>
    class RobotB2GFactory : REXExtensionObject
    {
        // topologia stanowiska === Robot Application ===
        public RobotApplication m_RobotApp;

        // informacje o typie analizy proces¢w
        private JointCodeNumber m_CodeNumber;
        /// <summary>
        /// Load sets both code fields, so they follow the active steel-connection code at
        /// construction and at each Reload. ReadData and WriteData choose their code-specific step
        /// by m_CodeNumber.
        /// </summary>
        private String m_CodeName;

        // Roboczy obiekt analizy stanowiska
        private RJointBeamGirder m_JointBeam;
        /// <summary>
        /// m_JointInfo is replaced on every Load and after each store in WriteData. Its DefType
        /// decides whether section materials are written and whether Data.Global.isFromStructure is
        /// set. m_JointBeam stays null until a Load finds a beam-girder connection, and LoadBolts,
        /// ReadData and WriteData return false while it is null.
        /// </summary>
        private RJointConnectionInfo m_JointInfo;

        // STAŅE
        private const int TRUE = 1;
        /// <summary>
        /// The joint API stores flags as ints. GetData always writes 1 or 0, but the reading side
        /// is not uniform: plates, bolts and seats count any positive value as true, while the
        /// angle's CenterElement must equal TRUE exactly. A stored value of 2 would therefore read
        /// as true for a plate and as false for an angle.
        /// </summary>
        private const int FALSE = 0;

        // Zdarzenie informujšce o błędach w trakcie analiz
        public event FacotryEventHandler FactoryErrors;

        /// <summary>
        /// Handlers receive the message text and its REXErrorLevel. Create, Run and Reload attach
        /// Extension.GenerateError to this event.
        /// </summary>
        public delegate void FacotryEventHandler(string descError, REXErrorLevel level);

        /// <summary>
        /// Errors are forwarded only while a handler is attached, which happens just during Create,
        /// Run or Reload. At any other time the message is dropped.
        /// </summary>
        public void AddError(string text, REXErrorLevel level)
        {
            // The null test avoids a NullReferenceException when the event has no subscriber.
            if (this.FactoryErrors != null) FactoryErrors(text, level);
        }


        /// <summary>
        /// Every unit conversion in this class uses this single unit type, including bolt
        /// diameters, weld thicknesses and cut sizes. Because the field is public and writable,
        /// changing it changes both directions of conversion at once.
        /// </summary>
        public Autodesk.REX.Framework.EUnitType enumUnits = Autodesk.REX.Framework.EUnitType.Dimensions_ConnectionDim;

        /// <summary>
        /// The constructor loads the connection immediately, so the properties are usable right
        /// after construction whenever a beam-girder connection is found.
        /// </summary>
        public RobotB2GFactory(REXExtension Extension) :
            base(Extension)
        {
            // The as cast leaves m_RobotApp null instead of throwing when the object is not a
            // RobotApplication.
            m_RobotApp = Extension.Robot.RobotApplication as RobotApplication;
            // The Boolean result of Load is ignored here. If Load fails, the later null checks on
            // m_JointBeam are what stop the reads and writes.
            this.Load();
        }

        // Informacja o węźle bazowym operacji gravity
        public RJointBeamGirder JointBeam
        {
            // Returns the working joint object, or null if no Load has yet found a beam-girder
            // connection.
            get { return m_JointBeam; }
        }

        // Profil podciągu
        public RJointProfile Girder
        {
            // Girder, BeamLeft and BeamRight all dereference m_JointBeam, so they throw
            // NullReferenceException while it is null.
            get { return m_JointBeam.Girder; }
        }

        // Profil belki lewej
        public RJointProfile BeamLeft
        {
            // The left beam exposes its section through its Profile member. The girder, by
            // contrast, is itself the profile.
            get { return m_JointBeam.BeamLeft.Profile; }
        }

        // Profil belki prawej
        public RJointProfile BeamRight
        {
            // Returns the right beam's section profile in the same way as BeamLeft.
            get { return m_JointBeam.BeamRight.Profile; }
        }

        // Informacja ogólna o poł¡czeniu
        public RJointConnectionInfo JointInfo
        {
            // Returns the connection info read by Load or refreshed after WriteData stores the
            // joint.
            get { return m_JointInfo; }
        }

        // Typ obliczeń procesów stanowiska
        public JointCodeNumber CodeNumber
        {
            // Returns the code number read by Load, which selects the code-specific branch in
            // ReadData and WriteData.
            get { return m_CodeNumber; }
        }

        // Nazwa typu obliczeń procesów stanowiska
        public string CodeName
        {
            // Returns the active code's name, as read from Robot preferences.
            get { return m_CodeName; }
        }

        // metoda używana do tworzenia stanowiska
        public void Create()
        {
            // Create must run before Run. It is the step that fills the bolt lists and Data that
            // WriteData later copies back to Robot.
            Extension Extension = (Extension)this.ThisExtension;
            // The handler is attached only for the duration of this call. Removal with a new
            // delegate instance works because C# compares delegates by target object and method.
            FactoryErrors += new FacotryEventHandler(Extension.GenerateError);

            // Ładowanie danych bazowych z modelu obliczeń
            RobotDataManagers.LoadSteelMaterials(ref Extension.Data.Global.availableMaterials, m_RobotApp);
            // Bolts are loaded before ReadData because the bolt SetData overloads look up
            // diameters in BoltsDimensionNamesVector. With an empty list, those diameters would
            // stay unchanged.
            LoadBolts();

            // odczytanie danych do obliczeń
            this.ReadData();

            // Detaches the handler so that AddError calls made outside Create, Run and Reload are
            // no longer forwarded.
            FactoryErrors -= new FacotryEventHandler(Extension.GenerateError);
        }

        // metoda używana do sprawdzania stanowiska
        public void CheckData()
        {
            Extension Extension = (Extension)this.ThisExtension;
            Data data = Extension.Data;
        }

        // metoda używana do uruchomienia stanowiska
        public void Run()
        {
            // Run only writes. Data is expected to have been filled earlier by Create or Reload.
            Extension Extension = (Extension)this.ThisExtension;
            FactoryErrors += new FacotryEventHandler(Extension.GenerateError);
			// The Boolean result of WriteData is not passed on, so a missing joint gives no signal
			// to the caller.
			this.WriteData();
            FactoryErrors -= new FacotryEventHandler(Extension.GenerateError);
		}

        // metoda używana do reloadu stanowiska
        public bool Reload()
        {
            // Reload re-reads the code and the connection from Robot. It does not call LoadBolts,
            // so the bolt lists remain as Create loaded them.
            Extension Extension = (Extension)this.ThisExtension;
            FactoryErrors += new FacotryEventHandler(Extension.GenerateError);

            // If Load fails, m_JointBeam keeps its previous object. ReadData is skipped, so Data
            // keeps the last values that were read.
            bool status = this.Load();
            if (status == true)
                status = ReadData();

            // Layout visibility is refreshed whether or not the reload succeeded.
            Extension.SetVisibleLayouts();

            FactoryErrors -= new FacotryEventHandler(Extension.GenerateError);
            // Returns false when the connection is missing or is not a beam-girder joint.
            // Otherwise it returns the result of ReadData.
            return status;
        }


        /// <summary>
        /// Writes the left and right beam placement from Data into the joint, converting each value
        /// from base to interface units. SetData below performs the same field mapping in reverse,
        /// so a round trip returns the same base values.
        /// </summary>
        private void GetData(BeamParams parLeft, BeamParams parRight, RJointBeamGirder jBeam)
        {
            REXUnits Units = this.ThisExtension.Units;

            // Gives the distance from the girder to each beam.
            jBeam.DistGirderToBeamLeft = Units.Interface(parLeft.dist, enumUnits);
            jBeam.DistGirderToBeamRight = Units.Interface(parRight.dist, enumUnits);

            // Gives the vertical offset between the girder flange and each beam flange.
            jBeam.DistGirderFlangeToBeamFlangeLeft = Units.Interface(parLeft.level, enumUnits);
            jBeam.DistGirderFlangeToBeamFlangeRight = Units.Interface(parRight.level, enumUnits);

            // Gives the length of the cut at each beam end. The next two pairs give the upper and
            // lower cut heights.
            jBeam.BeamLeft.CutEnd.Length = Units.Interface(parLeft.cutLength, enumUnits);
            jBeam.BeamRight.CutEnd.Length = Units.Interface(parRight.cutLength, enumUnits);

            jBeam.BeamLeft.CutEnd.HeightUpper = Units.Interface(parLeft.cutUp, enumUnits);
            jBeam.BeamRight.CutEnd.HeightUpper = Units.Interface(parRight.cutUp, enumUnits);

            jBeam.BeamLeft.CutEnd.HeightLower = Units.Interface(parLeft.cutDown, enumUnits);
            jBeam.BeamRight.CutEnd.HeightLower = Units.Interface(parRight.cutDown, enumUnits);
        }

        /// <summary>
        /// Reads the beam placement back from the joint into the two BeamParams, converting from
        /// interface to base units. It is the exact mirror of the GetData overload above.
        /// </summary>
        private void SetData(ref BeamParams parLeft, ref BeamParams parRight, RJointBeamGirder jBeam )
        {
            REXUnits Units = this.ThisExtension.Units;

            parLeft.dist = Units.BaseFromInterface(jBeam.DistGirderToBeamLeft, enumUnits);
            parRight.dist = Units.BaseFromInterface(jBeam.DistGirderToBeamRight, enumUnits);

            parLeft.level = Units.BaseFromInterface(jBeam.DistGirderFlangeToBeamFlangeLeft, enumUnits);
            parRight.level = Units.BaseFromInterface(jBeam.DistGirderFlangeToBeamFlangeRight, enumUnits);

            parLeft.cutLength = Units.BaseFromInterface(jBeam.BeamLeft.CutEnd.Length, enumUnits);
            parRight.cutLength = Units.BaseFromInterface(jBeam.BeamRight.CutEnd.Length, enumUnits);

            parLeft.cutUp = Units.BaseFromInterface(jBeam.BeamLeft.CutEnd.HeightUpper, enumUnits);
            parRight.cutUp = Units.BaseFromInterface(jBeam.BeamRight.CutEnd.HeightUpper, enumUnits);

            parLeft.cutDown = Units.BaseFromInterface(jBeam.BeamLeft.CutEnd.HeightLower, enumUnits);
            parRight.cutDown = Units.BaseFromInterface(jBeam.BeamRight.CutEnd.HeightLower, enumUnits);
        }

        /// <summary>
        /// Writes seat bolt data into the joint. Rows and cols are copied without conversion,
        /// dist_e1 and dist_e2 go to the perpendicular-arm and vertical edge distances, and dist_p
        /// and dist_p2 become the vertical and horizontal spacing.
        /// </summary>
        private void GetData(BoltsParams par, RJointBeamGirderSeatBolts jBolts)
        {
            REXUnits Units = this.ThisExtension.Units;
            Extension Extension = (Extension)this.ThisExtension;

            jBolts.ClassName = par.className;

            // The (int) cast truncates the converted diameter toward zero. For example, 15.9
            // becomes 15.
            jBolts.Diameter = (int) Units.Interface(par.diameter, enumUnits);
            jBolts.DiameterName = par.diameterName;

            jBolts.Rows = par.rows;
            jBolts.Cols = par.cols;

            jBolts.DistFromPerpendicularArmEdge= Units.Interface(par.dist_e1, enumUnits);
            jBolts.DistFromVertEdge = Units.Interface(par.dist_e2, enumUnits);

            jBolts.SpacingV = Units.Interface(par.dist_p, enumUnits);
            jBolts.SpacingH = Units.Interface(par.dist_p2, enumUnits);

            jBolts.Diameter = (int) Units.Interface(par.diameter, enumUnits);
            jBolts.CenterElement = (par.symmetry == true) ? TRUE : FALSE;
            // Only the two known shear-portion values are mapped. Any other value leaves the
            // joint's setting unchanged.
            switch (par.shearPortion)
            {
                case ShearPortionType.unthreaded: jBolts.ShearPortion = IRJointBoltShearPortion.I_BSP_UNTHREADED; break;
                case ShearPortionType.threaded: jBolts.ShearPortion = IRJointBoltShearPortion.I_BSP_THREADED; break;
            }
        }

        /// <summary>
        /// Does the same as the seat-bolt overload, except that dist_e1 and dist_e2 go to the upper
        /// and vertical element edge distances of the main bolts.
        /// </summary>
        private void GetData(BoltsParams par, RJointMainBolts jBolts)
        {
            REXUnits Units = this.ThisExtension.Units;
            Extension Extension = (Extension)this.ThisExtension;

            jBolts.ClassName = par.className;

            jBolts.Diameter = (int)Units.Interface(par.diameter, enumUnits);
            jBolts.DiameterName = par.diameterName;

            jBolts.Rows = par.rows;
            jBolts.Cols = par.cols;

            jBolts.DistFromUpperElementEdge = Units.Interface(par.dist_e1, enumUnits);
            jBolts.DistFromVertElementEdge = Units.Interface(par.dist_e2, enumUnits);

            jBolts.SpacingV = Units.Interface(par.dist_p, enumUnits);
            jBolts.SpacingH = Units.Interface(par.dist_p2, enumUnits);

            jBolts.Diameter = (int)Units.Interface(par.diameter, enumUnits);
            jBolts.CenterElement = (par.symmetry == true) ? TRUE : FALSE;
            switch (par.shearPortion)
            {
                case ShearPortionType.unthreaded: jBolts.ShearPortion = IRJointBoltShearPortion.I_BSP_UNTHREADED; break;
                case ShearPortionType.threaded: jBolts.ShearPortion = IRJointBoltShearPortion.I_BSP_THREADED; break;
            }
        }

        /// <summary>
        /// Does the same again for beam bolts, where dist_e1 and dist_e2 are measured from the
        /// beam's upper and vertical edges.
        /// </summary>
        private void GetData(BoltsParams par, RJointBeamBolts jBolts)
        {
            REXUnits Units = this.ThisExtension.Units;
            Extension Extension = (Extension)this.ThisExtension;

            jBolts.ClassName = par.className;

            jBolts.Diameter = (int)Units.Interface(par.diameter, enumUnits);
            jBolts.DiameterName = par.diameterName;

            jBolts.Rows = par.rows;
            jBolts.Cols = par.cols;

            jBolts.DistFromUpperBeamEdge = Units.Interface(par.dist_e1, enumUnits);
            jBolts.DistFromVertBeamEdge = Units.Interface(par.dist_e2, enumUnits);

            jBolts.SpacingV = Units.Interface(par.dist_p, enumUnits);
            jBolts.SpacingH = Units.Interface(par.dist_p2, enumUnits);

            jBolts.Diameter = (int)Units.Interface(par.diameter, enumUnits);
            jBolts.CenterElement = (par.symmetry == true) ? TRUE : FALSE;
            switch (par.shearPortion)
            {
                case ShearPortionType.unthreaded: jBolts.ShearPortion = IRJointBoltShearPortion.I_BSP_UNTHREADED; break;
                case ShearPortionType.threaded: jBolts.ShearPortion = IRJointBoltShearPortion.I_BSP_THREADED; break;
            }
        }

        /// <summary>
        /// Reads seat bolts back into Data. The numeric diameter is not converted from the joint's
        /// Diameter; it is looked up by DiameterName in the lists that LoadBolts filled.
        /// </summary>
        private void SetData(ref BoltsParams par, RJointBeamGirderSeatBolts jBolts)
        {
            REXUnits Units = this.ThisExtension.Units;

            par.className = jBolts.ClassName;

            par.diameterName = jBolts.DiameterName;

            Extension Extension = (Extension) ThisExtension;

            // With an empty name list the lookup is skipped, and par.diameter keeps whatever value
            // it had before.
            if (Extension.Data.Global.BoltsDimensionNamesVector.Count > 0)
            {
                // The name and size lists are used in parallel, so they must have the same length
                // and order. A name found at position 3 takes the size at position 3.
                int index = Extension.Data.Global.BoltsDimensionNamesVector.IndexOf(par.diameterName);
                // A name that is not in the list falls back to the first entry instead of failing.
                if (index == -1) index = 0;
                par.diameter = Extension.Data.Global.BoltsDimensionsVector[index];
            }

            par.rows = jBolts.Rows;
            par.cols = jBolts.Cols;

            par.dist_e1 = Units.BaseFromInterface(jBolts.DistFromPerpendicularArmEdge, enumUnits);
            par.dist_e2 = Units.BaseFromInterface(jBolts.DistFromVertEdge, enumUnits);

            par.dist_p = Units.BaseFromInterface(jBolts.SpacingV, enumUnits);
            par.dist_p2 = Units.BaseFromInterface(jBolts.SpacingH, enumUnits);

            // Any positive CenterElement counts as symmetric, not only 1.
            par.symmetry = (jBolts.CenterElement > 0) ? true : false;

            // Only the threaded and unthreaded values are mapped. Any other joint value leaves
            // par.shearPortion as it was.
            switch (jBolts.ShearPortion)
            {
                case IRJointBoltShearPortion.I_BSP_THREADED: par.shearPortion = ShearPortionType.threaded; break;
                case IRJointBoltShearPortion.I_BSP_UNTHREADED: par.shearPortion = ShearPortionType.unthreaded; break;
            }
        }

        /// <summary>
        /// Mirrors the main-bolt GetData. The diameter is looked up by name in the same way as for
        /// seat bolts.
        /// </summary>
        private void SetData(ref BoltsParams par, RJointMainBolts jBolts)
        {
            REXUnits Units = this.ThisExtension.Units;

            par.className = jBolts.ClassName;

            par.diameterName = jBolts.DiameterName;

            Extension Extension = (Extension)ThisExtension;

            // Uses the same rules as the seat bolts: the lookup is skipped when the list is empty,
            // and an unknown name falls back to index 0.
            if (Extension.Data.Global.BoltsDimensionNamesVector.Count > 0)
            {
                int index = Extension.Data.Global.BoltsDimensionNamesVector.IndexOf(par.diameterName);
                if (index == -1) index = 0;
                par.diameter = Extension.Data.Global.BoltsDimensionsVector[index];
            }

            par.rows = jBolts.Rows;
            par.cols = jBolts.Cols;

            par.dist_e1 = Units.BaseFromInterface(jBolts.DistFromUpperElementEdge, enumUnits);
            par.dist_e2 = Units.BaseFromInterface(jBolts.DistFromVertElementEdge, enumUnits);

            par.dist_p = Units.BaseFromInterface(jBolts.SpacingV, enumUnits);
            par.dist_p2 = Units.BaseFromInterface(jBolts.SpacingH, enumUnits);

            par.symmetry = (jBolts.CenterElement > 0) ? true : false;

            switch (jBolts.ShearPortion)
            {
                case IRJointBoltShearPortion.I_BSP_THREADED: par.shearPortion = ShearPortionType.threaded; break;
                case IRJointBoltShearPortion.I_BSP_UNTHREADED: par.shearPortion = ShearPortionType.unthreaded; break;
            }
        }

        /// <summary>
        /// Mirrors the beam-bolt GetData, resolving the diameter by name as the other bolt readers
        /// do.
        /// </summary>
        private void SetData(ref BoltsParams par, RJointBeamBolts jBolts)
        {
            REXUnits Units = this.ThisExtension.Units;

            par.className = jBolts.ClassName;

            par.diameterName = jBolts.DiameterName;

            Extension Extension = (Extension)ThisExtension;

            // Uses the same rules: the lookup is skipped when the list is empty, and an unknown
            // name falls back to index 0.
            if (Extension.Data.Global.BoltsDimensionNamesVector.Count > 0)
            {
                int index = Extension.Data.Global.BoltsDimensionNamesVector.IndexOf(par.diameterName);
                if (index == -1) index = 0;
                par.diameter = Extension.Data.Global.BoltsDimensionsVector[index];
            }

            par.rows = jBolts.Rows;
            par.cols = jBolts.Cols;

            par.dist_e1 = Units.BaseFromInterface(jBolts.DistFromUpperBeamEdge, enumUnits);
            par.dist_e2 = Units.BaseFromInterface(jBolts.DistFromVertBeamEdge, enumUnits);

            par.dist_p = Units.BaseFromInterface(jBolts.SpacingV, enumUnits);
            par.dist_p2 = Units.BaseFromInterface(jBolts.SpacingH, enumUnits);

            par.symmetry = (jBolts.CenterElement > 0) ? true : false;

            switch (jBolts.ShearPortion)
            {
                case IRJointBoltShearPortion.I_BSP_THREADED: par.shearPortion = ShearPortionType.threaded; break;
                case IRJointBoltShearPortion.I_BSP_UNTHREADED: par.shearPortion = ShearPortionType.unthreaded; break;
            }
        }

        /// <summary>
        /// Writes stiffener size, material, connector type and cut geometry into the joint.
        /// </summary>
        private void GetData(StiffParams par, RJointBeamGirderStiffener jStiff)
        {
            REXUnits Units = this.ThisExtension.Units;

            jStiff.Length = Units.Interface(par.length, enumUnits);
            jStiff.Thick = Units.Interface(par.thick, enumUnits);
            jStiff.Material = par.materialName;

            // The FixType is tested only through its integer value: 0 gives bolted, and any other
            // value gives welded.
            jStiff.ConnectorsType = (int)par.joint2beam == 0 ? IRJointConnectorsType.I_JCT_BOLTED : IRJointConnectorsType.I_JCT_WELDED;

            jStiff.CutEdge = Units.Interface(par.cutsParams.edge, enumUnits);
            jStiff.CutHeightUp = Units.Interface(par.cutsParams.top, enumUnits);
            jStiff.CutHeightDown = Units.Interface(par.cutsParams.bottom, enumUnits);
            jStiff.CutLength = Units.Interface(par.cutsParams.length, enumUnits);
        }

        /// <summary>
        /// Reads the stiffener back from the joint and also derives par.width from the girder
        /// section in Data. Data.Girder must therefore already be filled, and ReadData reads the
        /// girder before this call.
        /// </summary>
        private void SetData(ref StiffParams par, RJointBeamGirderStiffener jStiff)
        {
            REXUnits Units = this.ThisExtension.Units;

            par.length = Units.BaseFromInterface(jStiff.Length, enumUnits);
            par.thick = Units.BaseFromInterface(jStiff.Thick, enumUnits);
            par.materialName = jStiff.Material;

            // Bolted maps back to 0 and everything else to 1, which matches the integer test in
            // the GetData overload.
            par.joint2beam = (FixType)(jStiff.ConnectorsType == IRJointConnectorsType.I_JCT_BOLTED ? 0 : 1);

            par.cutsParams.edge = Units.BaseFromInterface(jStiff.CutEdge, enumUnits);
            par.cutsParams.top = Units.BaseFromInterface(jStiff.CutHeightUp, enumUnits);
            par.cutsParams.bottom = Units.BaseFromInterface(jStiff.CutHeightDown, enumUnits);
            par.cutsParams.length = Units.BaseFromInterface(jStiff.CutLength, enumUnits);

            Data Data = ((Extension)ThisExtension).Data;
            // The width is the girder depth less both flanges and both cuts. For example, h 300,
            // tf 10, top 20 and bottom 20 give 300 − 20 − 40 = 240.
            par.width.val = Data.Girder.Dimens.h - 2 * Data.Girder.Dimens.tf - par.cutsParams.top - par.cutsParams.bottom;
        }

        /// <summary>
        /// Writes the weld thicknesses of the plate, the angle and the stiffener on one side. A
        /// mainPlateType with integer value 0 selects a butt weld, and any other value selects a
        /// fillet weld.
        /// </summary>
        private void GetData(WeldsParams par, RJointBeamGirderAngle jAngle, RJointBeamPlate jPlate, RJointBeamGirderStiffener jStiff)
        {
            REXUnits Units = this.ThisExtension.Units;

            jPlate.WeldsMain.Type = (int)par.mainPlateType == 0 ? IRJointWeldType.I_JWT_BUTT : IRJointWeldType.I_JWT_FILLET;
            jPlate.WeldsMain.Thick = Units.Interface(par.mainPlate, enumUnits);
            jPlate.WeldsBeam.Thick = Units.Interface(par.plateBeam, enumUnits);

            jAngle.WeldsMain.Thick = Units.Interface(par.mainAngle, enumUnits);
            jAngle.WeldsBeam.Thick = Units.Interface(par.angleBeam, enumUnits);

            // Only the stiffener-to-beam weld is set for the stiffener.
            jStiff.WeldsBeam.Thick = Units.Interface(par.stiffBeam, enumUnits);
        }

        /// <summary>
        /// Reads back the same weld values. Any joint weld type other than butt is stored as 1.
        /// </summary>
        private void SetData(ref WeldsParams par, RJointBeamGirderAngle jAngle, RJointBeamPlate jPlate, RJointBeamGirderStiffener jStiff)
        {
            REXUnits Units = this.ThisExtension.Units;

            par.mainPlateType = (WeldType)(jPlate.WeldsMain.Type == IRJointWeldType.I_JWT_BUTT ? 0 : 1);
            par.mainPlate = Units.BaseFromInterface(jPlate.WeldsMain.Thick, enumUnits);
            par.plateBeam = Units.BaseFromInterface(jPlate.WeldsBeam.Thick, enumUnits);

            par.mainAngle = Units.BaseFromInterface(jAngle.WeldsMain.Thick, enumUnits); ;
            par.angleBeam = Units.BaseFromInterface(jAngle.WeldsBeam.Thick, enumUnits);

            par.stiffBeam = Units.BaseFromInterface(jStiff.WeldsBeam.Thick, enumUnits);
        }

        /// <summary>
        /// Writes the seat weld thicknesses of one side, meaning the weld to the girder and the
        /// weld to the beam for both the upper and the lower seat.
        /// </summary>
        private void GetData(SBWeldsParams par, RJointBeamGirderSeat jSeatUp, RJointBeamGirderSeat jSeatDown)
        {
            REXUnits Units = this.ThisExtension.Units;

            jSeatUp.WeldsGirder.Thick = Units.Interface(par.mainUpperSeat, enumUnits);
            jSeatDown.WeldsGirder.Thick = Units.Interface(par.mainLowerSeat, enumUnits);
            jSeatUp.WeldsBeam.Thick = Units.Interface(par.upperSeatBeam, enumUnits);
            jSeatDown.WeldsBeam.Thick = Units.Interface(par.lowerSeatBeam, enumUnits);
        }

        /// <summary>
        /// Reads back the four seat weld thicknesses written by the GetData overload above,
        /// converting them to base units.
        /// </summary>
        private void SetData(ref SBWeldsParams par, RJointBeamGirderSeat jSeatUp, RJointBeamGirderSeat jSeatDown)
        {
            REXUnits Units = this.ThisExtension.Units;

            par.mainUpperSeat = Units.BaseFromInterface(jSeatUp.WeldsGirder.Thick, enumUnits);
            par.mainLowerSeat = Units.BaseFromInterface(jSeatDown.WeldsGirder.Thick, enumUnits);

            par.upperSeatBeam = Units.BaseFromInterface(jSeatUp.WeldsBeam.Thick, enumUnits);
            par.lowerSeatBeam = Units.BaseFromInterface(jSeatDown.WeldsBeam.Thick, enumUnits);
        }

        /// <summary>
        /// Writes one seat angle. Exist becomes 1 or 0, each FixType or Position with integer value
        /// 0 selects bolted or normal, and any other value selects welded or reversed.
        /// </summary>
        private void GetData(SeatParams par, RJointBeamGirderSeat jSeat)
        {
            REXUnits Units = this.ThisExtension.Units;

            jSeat.Exist = (par.exist == true) ? TRUE : FALSE;
            jSeat.ConnectorsToBeamFlange = (int)par.joint2beam == 0 ? IRJointConnectorsType.I_JCT_BOLTED : IRJointConnectorsType.I_JCT_WELDED;
            jSeat.ConnectorsToWebType = (int)par.joint2main == 0 ? IRJointConnectorsType.I_JCT_BOLTED : IRJointConnectorsType.I_JCT_WELDED;
            jSeat.ProfilePosition = (int)par.position == 0 ? IRJointAngleProfilePosition.I_APP_NORMAL : IRJointAngleProfilePosition.I_APP_REVERSED;

            // The length is taken from par.length.val. The material is taken from the section
            // record, not from a separate field.
            jSeat.Length = Units.Interface(par.length.val, enumUnits);
            jSeat.Material = par.section.materialName;
        }

        /// <summary>
        /// Reads one seat back, including its section through RobotDataManagers.ReadSectionData.
        /// m_JointInfo must be set, because its DefType is passed along.
        /// </summary>
        private void SetData(ref SeatParams par, RJointBeamGirderSeat jSeat)
        {
            REXUnits Units = this.ThisExtension.Units;

            // Any positive Exist means the seat exists.
            par.exist = (jSeat.Exist > 0) ? true : false;

            par.joint2beam = (FixType)(jSeat.ConnectorsToBeamFlange == IRJointConnectorsType.I_JCT_BOLTED ? 0 : 1);
            par.joint2main = (FixType)(jSeat.ConnectorsToWebType == IRJointConnectorsType.I_JCT_BOLTED ? 0 : 1);
            par.position = (Position)(jSeat.ProfilePosition == IRJointAngleProfilePosition.I_APP_NORMAL ? 0 : 1);

            par.length.val = Units.BaseFromInterface(jSeat.Length, enumUnits);
            RobotDataManagers.ReadSectionData(jSeat.Profile, ref par.section, m_RobotApp, Units, m_JointInfo.DefType);
        }

        /// <summary>
        /// Writes one web angle. Unlike the seat, it also writes the section name into the angle's
        /// profile.
        /// </summary>
        private void GetData(AngleParams par, RJointBeamGirderAngle jAngle)
        {
            REXUnits Units = this.ThisExtension.Units;

            jAngle.Element.DistFromUpperBeamEdge = Units.Interface(par.distance, enumUnits);
            jAngle.Element.Length = Units.Interface(par.length.val, enumUnits);

            // Only bolted and welded are handled. Any other FixType leaves the joint's connector
            // setting unchanged, and the same holds for the switch below.
            switch (par.joint2beam)
            {
                case FixType.bolted: jAngle.ConnectorsBeam = IRJointConnectorsType.I_JCT_BOLTED; break;
                case FixType.welded: jAngle.ConnectorsBeam = IRJointConnectorsType.I_JCT_WELDED; break;
            }
            switch (par.joint2main)
            {
                case FixType.bolted: jAngle.ConnectorsMain = IRJointConnectorsType.I_JCT_BOLTED; break;
                case FixType.welded: jAngle.ConnectorsMain = IRJointConnectorsType.I_JCT_WELDED; break;
            }
            // Casts between the two position enums by numeric value, so both enums must use the
            // same numbering.
            jAngle.Element.ProfilePosition = (IRJointAngleProfilePosition)par.position;
            jAngle.Element.Profile.Section = par.section.name;
            jAngle.Element.Profile.Material = par.section.materialName;

            jAngle.CenterElement = (par.center == true) ? TRUE : FALSE;
        }

        /// <summary>
        /// Reads one angle back. The section is read first, and then its material name is replaced
        /// with the profile's own material.
        /// </summary>
        private void SetData(ref AngleParams par, RJointBeamGirderAngle jAngle)
        {
            REXUnits Units = this.ThisExtension.Units;

            par.distance = Units.BaseFromInterface(jAngle.Element.DistFromUpperBeamEdge, enumUnits);
            par.length.val = Units.BaseFromInterface(jAngle.Element.Length, enumUnits);

            switch (jAngle.ConnectorsBeam)
            {
                case IRJointConnectorsType.I_JCT_BOLTED: par.joint2beam = FixType.bolted; break;
                case IRJointConnectorsType.I_JCT_WELDED: par.joint2beam = FixType.welded; break;
            }
            switch (jAngle.ConnectorsMain)
            {
                case IRJointConnectorsType.I_JCT_BOLTED: par.joint2main = FixType.bolted; break;
                case IRJointConnectorsType.I_JCT_WELDED: par.joint2main = FixType.welded; break;
            }
            // Casts between the position enums by numeric value, as the write side does.
            par.position = (Position)jAngle.Element.ProfilePosition;
            RobotDataManagers.ReadSectionData(jAngle.Element.Profile, ref par.section, m_RobotApp, Units, m_JointInfo.DefType);

            par.section.materialName = jAngle.Element.Profile.Material;
            // Only the exact value TRUE counts as centred here, unlike the > 0 test used for
            // plates.
            par.center = (jAngle.CenterElement == TRUE) ? true : false;
        }

        /// <summary>
        /// Writes one plate. OneSided is copied as it is, without conversion, and a joint2beam with
        /// integer value 0 means bolted.
        /// </summary>
        private void GetData(PlateParams par, RJointBeamPlate jPlate)
        {
            REXUnits Units = this.ThisExtension.Units;

            jPlate.OneSided = par.oneSided;
            jPlate.Length = Units.Interface(par.length, enumUnits);
            jPlate.Height = Units.Interface(par.height.val, enumUnits);
            jPlate.Thick = Units.Interface(par.thick, enumUnits);
            jPlate.DistFromUpperBeamEdge = Units.Interface(par.dist, enumUnits);
            jPlate.Material = par.materialName;
            jPlate.ConnectorsType = (int)par.joint2beam == 0 ? IRJointConnectorsType.I_JCT_BOLTED : IRJointConnectorsType.I_JCT_WELDED;
            jPlate.CenterElement = (par.center == true) ? TRUE : FALSE;
        }

        /// <summary>
        /// Reads one plate back. Any connector type other than bolted becomes 1, and any positive
        /// CenterElement means centred.
        /// </summary>
        private void SetData(ref PlateParams par, RJointBeamPlate jPlate)
        {
            REXUnits Units= this.ThisExtension.Units;

            par.oneSided = jPlate.OneSided;
            par.length = Units.BaseFromInterface(jPlate.Length, enumUnits);
            par.height.val = Units.BaseFromInterface(jPlate.Height, enumUnits);
            par.thick = Units.BaseFromInterface(jPlate.Thick, enumUnits);
            par.dist = Units.BaseFromInterface(jPlate.DistFromUpperBeamEdge, enumUnits);
            par.materialName = jPlate.Material;

            par.joint2beam = (FixType)(jPlate.ConnectorsType == IRJointConnectorsType.I_JCT_BOLTED ? 0 : 1);
            par.center = jPlate.CenterElement > 0 ? true : false;
        }

        /// <summary>
        /// The element type comes from the selection control's current choice, not from par. The
        /// enum cast assumes that ElemTypeG and IRJointElementType share numeric values.
        /// </summary>
        private void GetData(SelectionParams par, RJointBeamGirder jBeam)
        {
            ElemTypeG elemType = ((Extension)ThisExtension).ControlSelection.ctrlComponentType.GetElemType();
            jBeam.ElementType = (IRJointElementType)elemType;
            jBeam.IsSymetric = par.symmetrical;
            jBeam.BeamLeftExist = par.beamExistLeft;
        }

        /// <summary>
        /// Decodes the joint's element type into the selection flags and the angle and plate exist
        /// flags in Data. It writes Data directly, in addition to filling par.
        /// </summary>
        private void SetData(ref SelectionParams par, RJointBeamGirder jBeam)
        {
            Data Data = ((Extension)ThisExtension).Data;

            par.symmetrical = jBeam.IsSymetric;
            par.beamExistLeft = jBeam.BeamLeftExist;

            // All flags are cleared first, so each case below only has to set what its type
            // contains. An element type with no matching case leaves every element flag false and
            // beamType unchanged.
            par.plate = par.angle = par.stiff = par.seat = false;

            Data.AngleLeft.exist = false;
            Data.AngleRight.exist = false;
            Data.PlateLeft.exist = false;
            Data.PlateRight.exist = false;

            switch (jBeam.ElementType)
            {
                // Two beams joined by web angles on both sides.
                case IRJointElementType.I_SNG_BEAM_BEAM:
                    par.beamExistLeft = true;
                    par.angle = true;
                    Data.AngleLeft.exist = true;
                    Data.AngleRight.exist = true;
                    par.beamType = SelectionParams.BeamType.web;
                    break;
                // One beam with a web angle on the right side only.
                case IRJointElementType.I_SNG_BEAM_W_WEB:
                    par.beamExistLeft = false;
                    par.angle = true;
                    Data.AngleLeft.exist = false;
                    Data.AngleRight.exist = true;
                    par.beamType = SelectionParams.BeamType.web;
                    break;
                // Has the same angle as the web case, but beamType is flange.
                case IRJointElementType.I_SNG_BEAM_W_FLANGE:
                    par.beamExistLeft = false;
                    par.angle = true;
                    Data.AngleLeft.exist = false;
                    Data.AngleRight.exist = true;
                    par.beamType = SelectionParams.BeamType.flange;
                    break;

                // One beam with a short stiffener on the right. stiffLeft is not touched, so it
                // keeps its earlier value.
                case IRJointElementType.I_SNG_BEAM_W_STIFF3:
                    par.beamExistLeft = false;
                    par.stiff = true;
                    par.stiffRight = SelectionParams.StiffType.short_s;
                    par.beamType = SelectionParams.BeamType.web;
                    break;
                // One beam with a long stiffener on the right.
                case IRJointElementType.I_SNG_BEAM_W_STIFF4:
                    par.beamExistLeft = false;
                    par.stiff = true;
                    par.stiffRight = SelectionParams.StiffType.long_s;
                    par.beamType = SelectionParams.BeamType.web;
                    break;

                // One beam with a seat only. No angle or plate is present.
                case IRJointElementType.I_SNG_BEAM_W_SEAT:
                    par.beamExistLeft = false;
                    par.seat = true;
                    par.beamType = SelectionParams.BeamType.web;
                    break;
                // One beam with a right web angle and a seat.
                case IRJointElementType.I_SNG_BEAM_W_WEB_SEAT:
                    par.beamExistLeft = false;
                    par.angle = true;
                    Data.AngleLeft.exist = false;
                    Data.AngleRight.exist = true;
                    par.seat = true;
                    par.beamType = SelectionParams.BeamType.web;
                    break;

                // One beam with plates on both sides and the flange beam type, even though
                // beamExistLeft is false.
                case IRJointElementType.I_SNG_BEAM_W_PLATE4:
                    par.beamExistLeft = false;
                    par.plate = true;
                    Data.PlateLeft.exist = true;
                    Data.PlateRight.exist = true;
                    par.beamType = SelectionParams.BeamType.flange;
                    break;

                // Two beams with short stiffeners on both sides.
                case IRJointElementType.I_SNG_BEAM_BEAM_STIFF3:
                    par.beamExistLeft = true;
                    par.stiff = true;
                    par.beamType = SelectionParams.BeamType.web;
                    par.stiffRight = SelectionParams.StiffType.short_s;
                    par.stiffLeft = SelectionParams.StiffType.short_s;
                    break;
                // Here the right stiffener is long and the left one is short.
                case IRJointElementType.I_SNG_BEAM_BEAM_STIFF34:
                    par.beamExistLeft = true;
                    par.stiff = true;
                    par.beamType = SelectionParams.BeamType.web;
                    par.stiffRight = SelectionParams.StiffType.long_s;
                    par.stiffLeft = SelectionParams.StiffType.short_s;
                    break;
                // Here the right stiffener is short and the left one is long.
                case IRJointElementType.I_SNG_BEAM_BEAM_STIFF4:
                    par.beamExistLeft = true;
                    par.stiff = true;
                    par.beamType = SelectionParams.BeamType.web;
                    par.stiffRight = SelectionParams.StiffType.short_s;
                    par.stiffLeft = SelectionParams.StiffType.long_s;
                    break;
                // Two beams with long stiffeners on both sides.
                case IRJointElementType.I_SNG_BEAM_BEAM_STIFF44:
                    par.beamExistLeft = true;
                    par.stiff = true;
                    par.beamType = SelectionParams.BeamType.web;
                    par.stiffRight = SelectionParams.StiffType.long_s;
                    par.stiffLeft = SelectionParams.StiffType.long_s;
                    break;

                // Two beams with a seat only.
                case IRJointElementType.I_SNG_BEAM_BEAM_SEAT:
                    par.beamExistLeft = true;
                    par.seat = true;
                    par.beamType = SelectionParams.BeamType.web;
                    break;
                // Two beams, a right web angle only, and a seat.
                case IRJointElementType.I_SNG_BEAM_W_WEB_BEAM_WEB_SEAT:
                    par.beamExistLeft = true;
                    par.angle = true;
                    Data.AngleLeft.exist = false;
                    Data.AngleRight.exist = true;
                    par.seat = true;
                    par.beamType = SelectionParams.BeamType.web;
                    break;
                // Two beams, a left web angle only, and a seat.
                case IRJointElementType.I_SNG_BEAM_BEAM_W_WEB_SEAT:
                    par.beamExistLeft = true;
                    par.angle = true;
                    Data.AngleLeft.exist = true;
                    Data.AngleRight.exist = false;
                    par.seat = true;
                    par.beamType = SelectionParams.BeamType.web;
                    break;
                // Two beams with web angles on both sides and a seat.
                case IRJointElementType.I_SNG_BEAM_BEAM_W_WEB_BEAM_WEB_SEAT:
                    par.beamExistLeft = true;
                    par.angle = true;
                    Data.AngleLeft.exist = true;
                    Data.AngleRight.exist = true;
                    par.seat = true;
                    par.beamType = SelectionParams.BeamType.web;
                    break;

                // One beam with a web plate on the right side only.
                case IRJointElementType.I_SNG_BEAM_W_WEB_PLATE:
                    par.beamExistLeft = false;
                    par.plate = true;
                    Data.PlateLeft.exist = false;
                    Data.PlateRight.exist = true;
                    par.beamType = SelectionParams.BeamType.web;
                    break;
                // Has the same right web plate as the case above, plus a seat.
                case IRJointElementType.I_SNG_BEAM_W_WEB_PLATE_WELD:
                    par.beamExistLeft = false;
                    par.plate = true;
                    Data.PlateLeft.exist = false;
                    Data.PlateRight.exist = true;
                    par.seat = true;
                    par.beamType = SelectionParams.BeamType.web;
                    break;
                // Two beams with plates on both sides and no seat.
                case IRJointElementType.I_SNG_BEAM_BEAM_W_WEB_PLATE_WELD:
                    par.beamExistLeft = true;
                    par.plate = true;
                    Data.PlateLeft.exist = true;
                    Data.PlateRight.exist = true;
                    par.beamType = SelectionParams.BeamType.web;
                    break;
                // Two beams with plates on both sides and a seat.
                case IRJointElementType.I_SNG_BEAM_BEAM_W_WEB_PLATE_WELD_SEAT:
                    par.beamExistLeft = true;
                    par.plate = true;
                    Data.PlateLeft.exist = true;
                    Data.PlateRight.exist = true;
                    par.seat = true;
                    par.beamType = SelectionParams.BeamType.web;
                    break;
                // Two beams, a left plate only, and a seat.
                case IRJointElementType.I_SNG_BEAM_BEAM_W_WEB_PLATE_SEAT:
                    par.beamExistLeft = true;
                    par.plate = true;
                    Data.PlateLeft.exist = true;
                    Data.PlateRight.exist = false;
                    par.seat = true;
                    par.beamType = SelectionParams.BeamType.web;
                    break;
                // Two beams, a right plate only, and a seat.
                case IRJointElementType.I_SNG_BEAM_W_WEB_BEAM_PLATE_WELD_SEAT:
                    par.beamExistLeft = true;
                    par.plate = true;
                    Data.PlateLeft.exist = false;
                    Data.PlateRight.exist = true;
                    par.seat = true;
                    par.beamType = SelectionParams.BeamType.web;
                    break;
            }
        }

        /// <summary>
        /// Reads the active steel-connection code and the connection data from Robot. It returns
        /// true only when Connections.Get(-1) yields an RJointBeamGirder.
        /// </summary>
        private bool Load()
        {
            m_CodeNumber = (JointCodeNumber)m_RobotApp.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_STEEL_CONNECTION);
            m_CodeName = m_RobotApp.Project.Preferences.GetActiveCode(IRobotCodeType.I_CT_STEEL_CONNECTION);

            // m_JointInfo is replaced even when Load later returns false.
            m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
            // The same SetExt call is made before SetToRobot in WriteData, so reads and writes use
            // the same extension type.
            m_RobotApp.Project.Connections.SetExt(IRJointExtType.I_JET_BASEFRAME_COLUMN);
            IRJointConnection jBeam = m_RobotApp.Project.Connections.Get(-1);
            if (jBeam != null)
            {
                // A joint of any other type gives false without clearing m_JointBeam, so on a
                // Reload the previous joint object is kept.
                if (!(jBeam is RJointBeamGirder))
                    return false;

                m_JointBeam = (RJointBeamGirder)jBeam;
            }
            else return false;

            return true;
        }

        /// <summary>
        /// Copies the joint's bolt classes, diameter names and diameter sizes into Data.Global. The
        /// sizes are passed with their count, enumUnits and the extension, which the converter uses
        /// for unit conversion. It returns false when there is no joint.
        /// </summary>
        public bool LoadBolts()
        {
            Extension extension = (Extension) ThisExtension;
            Data data = extension.Data;

            if (m_JointBeam == null) return false;

            // These lists feed the name-to-diameter lookup in the bolt SetData overloads, so they
            // must be filled before ReadData.
            Converter.Convert(m_JointBeam.BoltsClassVector, ref data.Global.BoltsClassVector);
            Converter.Convert(m_JointBeam.BoltsDimensionNamesVector, ref data.Global.BoltsDimensionNamesVector);
            Converter.Convert(m_JointBeam.BoltsDimensionsVector, ref data.Global.BoltsDimensionsVector,m_JointBeam.BoltsDimensionsVector.Count,enumUnits,extension);
            return true;
        }

        /// <summary>
        /// Fills every part of Data from the joint. The girder and beam sections are read first,
        /// because the stiffener SetData computes its width from Data.Girder.
        /// </summary>
        private bool ReadData()
        {
            Extension extension = (Extension)this.ThisExtension;
            Data Data = extension.Data;

            if (m_JointBeam == null) { return false;  }

            // Any definition type other than user analysis counts as coming from the structure
            // model.
            Data.Global.isFromStructure = (m_JointInfo.DefType != IRJointConnectionDefType.I_JCD_BY_USER_ANALYSIS);

            // podcišg
            RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointBeam.Girder, ref Data.Girder, m_RobotApp, extension.Units, m_JointInfo.DefType);

            // belki
            RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointBeam.BeamRight.Profile, ref Data.BeamRight, m_RobotApp, extension.Units, m_JointInfo.DefType);
            // Both beams are read even when the selection has no left beam.
            RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointBeam.BeamLeft.Profile, ref Data.BeamLeft, m_RobotApp, extension.Units, m_JointInfo.DefType);

            // dane globalne
            Data.Global.connectionType = GlobalParams.ConnectionType.b2g;
            // Materials are loaded here again, so a Reload also refreshes them.
            RobotDataManagers.LoadSteelMaterials(ref Data.Global.availableMaterials, m_RobotApp);

            Data.Global.code = m_CodeNumber;
            // The bolt orientation is taken from the right angle only. Any other angle type leaves
            // boltsType as it was.
            switch (m_JointBeam.AngleRight.Element.Type)
            {
                case IRJointAngleType.I_AT_VERTICAL:
                    Data.Global.boltsType = GlobalParams.BoltsType.vertical;
                    break;
                case IRJointAngleType.I_AT_HORIZONTAL:
                    Data.Global.boltsType = GlobalParams.BoltsType.horizontal;
                    break;
            }

            Data.Global.isAllShearPortion = m_JointBeam.IsShearPortionAllBolts;
            // Only the two known shear-portion values are mapped. Any other value keeps the
            // previous setting.
            switch (m_JointBeam.ShearPortionAllBolts)
            {
                case IRJointBoltShearPortion.I_BSP_THREADED: Data.Global.allShearPortion = ShearPortionType.threaded; break;
                case IRJointBoltShearPortion.I_BSP_UNTHREADED: Data.Global.allShearPortion = ShearPortionType.unthreaded; break;
            }

            // The selection is decoded before the parts that depend on it. This call also sets the
            // angle and plate exist flags in Data.
            SetData(ref Data.Selection, m_JointBeam);

            // wymiary podcišgu
            SetData(ref Data.BeamParamsLeft, ref Data.BeamParamsRight, m_JointBeam);

            // Reads the left and right angles into their Data records.
            SetData(ref Data.AngleLeft, m_JointBeam.AngleLeft);
            SetData(ref Data.AngleRight, m_JointBeam.AngleRight);

            // Reads the left and right plates into their Data records.
            SetData(ref Data.PlateLeft, m_JointBeam.PlateLeft);
            SetData(ref Data.PlateRight, m_JointBeam.PlateRight);

            // Reads the upper and lower seat angles on both sides into their Data records.
            SetData(ref Data.SeatRight.upper, m_JointBeam.SeatRightUp);
            SetData(ref Data.SeatRight.lower, m_JointBeam.SeatRightDown);
            SetData(ref Data.SeatLeft.upper, m_JointBeam.SeatLeftUp);
            SetData(ref Data.SeatLeft.lower, m_JointBeam.SeatLeftDown);
            // Both seat groups are always set to the L-shaped seat type, whatever the joint holds.
            Data.SeatRight.seatType = SeatsParams.SeatType.seatL;
            Data.SeatLeft.seatType = SeatsParams.SeatType.seatL;

            // Reads the side welds, then the seat welds, then the stiffeners. The stiffener reads
            // depend on the girder section read above.
            SetData(ref Data.WeldsLeft, m_JointBeam.AngleLeft, m_JointBeam.PlateLeft, m_JointBeam.StiffenerLeft);
            SetData(ref Data.WeldsRight, m_JointBeam.AngleRight, m_JointBeam.PlateRight, m_JointBeam.StiffenerRight);
            SetData(ref Data.SBWeldsLeft, m_JointBeam.SeatLeftUp, m_JointBeam.SeatLeftDown);
            SetData(ref Data.SBWeldsRight, m_JointBeam.SeatRightUp, m_JointBeam.SeatRightDown);
            SetData(ref Data.StiffLeft, m_JointBeam.StiffenerLeft);
            SetData(ref Data.StiffRight, m_JointBeam.StiffenerRight);

            // The main angle bolts are read from the right angle only.
            SetData(ref Data.AngleBoltsLeft, m_JointBeam.AngleLeft.BoltsBeam);
            SetData(ref Data.AngleBoltsRight, m_JointBeam.AngleRight.BoltsBeam);
            SetData(ref Data.AngleBoltsMain, m_JointBeam.AngleRight.BoltsMain);

            // Reads the beam bolts of the left and right plates.
            SetData(ref Data.PlateBoltsLeft, m_JointBeam.PlateLeft.BoltsBeam);
            SetData(ref Data.PlateBoltsRight, m_JointBeam.PlateRight.BoltsBeam);

            // Reads the beam bolts of the left and right stiffeners.
            SetData(ref Data.StiffBoltsLeft, m_JointBeam.StiffenerLeft.BoltsBeam);
            SetData(ref Data.StiffBoltsRight, m_JointBeam.StiffenerRight.BoltsBeam);

            // Reads the beam bolts of the left lower and upper seats.
            SetData(ref Data.SeatBoltsLowerLeft, m_JointBeam.SeatLeftDown.BoltsBeam);
            SetData(ref Data.SeatBoltsUpperLeft, m_JointBeam.SeatLeftUp.BoltsBeam);

            // Reads the beam bolts of the right lower and upper seats.
            SetData(ref Data.SeatBoltsLowerRight, m_JointBeam.SeatRightDown.BoltsBeam);
            SetData(ref Data.SeatBoltsUpperRight, m_JointBeam.SeatRightUp.BoltsBeam);

            // The main seat bolts on the girder are read from the right seats only.
            SetData(ref Data.SeatBoltsLowerMain, m_JointBeam.SeatRightDown.BoltsGirder);
            SetData(ref Data.SeatBoltsUpperMain, m_JointBeam.SeatRightUp.BoltsGirder);

            // The Eurocode variants share one step, and CM66 has its own. PN03200, and any code
            // not listed, adds nothing further.
            switch (m_CodeNumber)
            {
                case JointCodeNumber.EURO2004:
                case JointCodeNumber.EURO2004_POL:
                case JointCodeNumber.EURO2004_FRA:
                case JointCodeNumber.EURO2004_SWE:
                {
                    ReadData_EURO2004(ref m_JointBeam);
                    break;
                }
                case JointCodeNumber.CM66:
                {
                    ReadData_CM66(ref m_JointBeam);
                    break;
                }
                case JointCodeNumber.PN03200:
                    break;
            }

            // Returns true whenever a joint was present, whatever the code-specific steps
            // returned.
            return true;
        }

        /// <summary>
        /// Copies Data into the joint and, when m_JointInfo is set, stores the joint in Robot. The
        /// order matches ReadData, so each Data field goes back to the joint member it was read
        /// from.
        /// </summary>
        private bool WriteData()
        {
            Extension extension = (Extension)this.ThisExtension;
            Data Data = extension.Data;

            // With no joint, nothing is written and the result is false.
            if (m_JointBeam == null)
                return false;

            ((Extension)this.ThisExtension).CopyRightToLeft(Data.Selection.symmetrical);


            //sekcja otuliny
            if (m_JointInfo != null && m_JointInfo.DefType == IRJointConnectionDefType.I_JCD_BY_USER_ANALYSIS)
            {
                // Section materials are written only for user-defined analysis connections.
                m_JointBeam.Girder.Material = Data.Girder.materialName;
                m_JointBeam.BeamRight.Profile.Material = Data.BeamRight.materialName;
                m_JointBeam.BeamLeft.Profile.Material = Data.BeamLeft.materialName;
            }

            // Writes the shared shear-portion flag and its value. Only the two known values are
            // mapped, so any other value leaves the joint's setting unchanged.
            m_JointBeam.IsShearPortionAllBolts = Data.Global.isAllShearPortion;
            switch (Data.Global.allShearPortion)
            {
                case ShearPortionType.unthreaded: m_JointBeam.ShearPortionAllBolts = IRJointBoltShearPortion.I_BSP_UNTHREADED; break;
                case ShearPortionType.threaded: m_JointBeam.ShearPortionAllBolts = IRJointBoltShearPortion.I_BSP_THREADED; break;
            }

            // DataSelection
            GetData(Data.Selection, m_JointBeam);
            
            // Belki
            GetData(Data.BeamParamsLeft, Data.BeamParamsRight, m_JointBeam);

            // Writes the left and right angles from their Data records.
            GetData(Data.AngleLeft, m_JointBeam.AngleLeft);
            GetData(Data.AngleRight, m_JointBeam.AngleRight);

            // Kšty
            switch (Data.Global.boltsType)
            {
                // Only the right angle's type is set from boltsType, and this happens after its
                // other angle data has been written.
                case GlobalParams.BoltsType.vertical: m_JointBeam.AngleRight.Element.Type = IRJointAngleType.I_AT_VERTICAL; break;
                case GlobalParams.BoltsType.horizontal: m_JointBeam.AngleRight.Element.Type = IRJointAngleType.I_AT_HORIZONTAL; break;
            }

            // Writes the left and right plates from their Data records.
            GetData(Data.PlateLeft, m_JointBeam.PlateLeft);
            GetData(Data.PlateRight, m_JointBeam.PlateRight);

            // Sedla
            GetData(Data.SeatRight.upper, m_JointBeam.SeatRightUp);
            // Writes the remaining seat angles, lower right then upper and lower left, after the
            // upper right seat.
            GetData(Data.SeatRight.lower, m_JointBeam.SeatRightDown);
            GetData(Data.SeatLeft.upper, m_JointBeam.SeatLeftUp);
            GetData(Data.SeatLeft.lower, m_JointBeam.SeatLeftDown);

            // Spoiny
            GetData(Data.WeldsLeft, m_JointBeam.AngleLeft, m_JointBeam.PlateLeft, m_JointBeam.StiffenerLeft);
            // Writes the right side welds, then the seat welds, then the stiffeners, matching the
            // read order.
            GetData(Data.WeldsRight, m_JointBeam.AngleRight, m_JointBeam.PlateRight, m_JointBeam.StiffenerRight);
            GetData(Data.SBWeldsLeft, m_JointBeam.SeatLeftUp, m_JointBeam.SeatLeftDown);
            GetData(Data.SBWeldsRight, m_JointBeam.SeatRightUp, m_JointBeam.SeatRightDown);
            GetData(Data.StiffLeft, m_JointBeam.StiffenerLeft);
            GetData(Data.StiffRight, m_JointBeam.StiffenerRight);

            // ┼ruby
            GetData(Data.AngleBoltsLeft, m_JointBeam.AngleLeft.BoltsBeam);
            // As on the read side, the main angle bolts go only to the right angle.
            GetData(Data.AngleBoltsRight, m_JointBeam.AngleRight.BoltsBeam);
            GetData(Data.AngleBoltsMain, m_JointBeam.AngleRight.BoltsMain);

            // Writes the beam bolts of the left and right plates.
            GetData(Data.PlateBoltsLeft, m_JointBeam.PlateLeft.BoltsBeam);
            GetData(Data.PlateBoltsRight, m_JointBeam.PlateRight.BoltsBeam);

            // Writes the beam bolts of the left and right stiffeners.
            GetData(Data.StiffBoltsLeft, m_JointBeam.StiffenerLeft.BoltsBeam);
            GetData(Data.StiffBoltsRight, m_JointBeam.StiffenerRight.BoltsBeam);

            // Writes the beam bolts of the left lower and upper seats.
            GetData(Data.SeatBoltsLowerLeft, m_JointBeam.SeatLeftDown.BoltsBeam);
            GetData(Data.SeatBoltsUpperLeft, m_JointBeam.SeatLeftUp.BoltsBeam);

            // Writes the beam bolts of the right lower and upper seats.
            GetData(Data.SeatBoltsLowerRight, m_JointBeam.SeatRightDown.BoltsBeam);
            GetData(Data.SeatBoltsUpperRight, m_JointBeam.SeatRightUp.BoltsBeam);

            // The main seat bolts on the girder are written to the right seats only.
            GetData(Data.SeatBoltsLowerMain, m_JointBeam.SeatRightDown.BoltsGirder);
            GetData(Data.SeatBoltsUpperMain, m_JointBeam.SeatRightUp.BoltsGirder);

            // Uses the same branch by design code as ReadData.
            switch (this.m_CodeNumber)
            {
                case JointCodeNumber.EURO2004:
                case JointCodeNumber.EURO2004_POL:
                case JointCodeNumber.EURO2004_FRA:
                case JointCodeNumber.EURO2004_SWE:
                {
                    WriteData_EURO2004(ref m_JointBeam);
                    break;
                }
                case JointCodeNumber.CM66:
                {
                    WriteData_CM66(ref m_JointBeam);
                    break;
                }
                case JointCodeNumber.PN03200:
                    break;
            }

            // Without connection info the joint object is updated in memory but is not stored in
            // Robot, and the method still returns true.
            if (m_JointInfo != null)
            {
                // If the joint selection control reports a change, its connection info replaces
                // the loaded one before storing.
                if (extension.m_CtrlSelElem.m_UsrCtrlRobotJointNoName.WasChanged)
                    m_JointInfo = extension.m_CtrlSelElem.m_UsrCtrlRobotJointNoName.JointInfo;

                m_RobotApp.Project.Connections.SetExt(IRJointExtType.I_JET_BASEFRAME_COLUMN);
                m_JointBeam.SetToRobot(m_JointInfo);

                // After storing, the info is read again so that later reads and writes use what
                // Robot now holds.
                m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
            }
            return true;
        }

        /// <summary>
        /// Returns true without changing jointBeam or Data. ReadData ignores the result.
        /// </summary>
        private bool ReadData_EURO2004(ref RJointBeamGirder jointBeam)
        {
            Extension extension = (Extension)this.ThisExtension;
            Data Data = extension.Data;

            return true;
        }

        /// <summary>
        /// Returns true without changing jointBeam or Data. WriteData ignores the result.
        /// </summary>
        private bool WriteData_EURO2004(ref RJointBeamGirder jointBeam)
        {
            Extension extension = (Extension)this.ThisExtension;
            Data Data = extension.Data;

            return true;
        }

        /// <summary>
        /// Returns true without changing jointBeam or Data. ReadData ignores the result.
        /// </summary>
        private bool ReadData_CM66(ref RJointBeamGirder jointBeam)
        {
            Extension extension = (Extension)this.ThisExtension;
            Data Data = extension.Data;

            return true;
        }

        /// <summary>
        /// Returns true without changing jointBeam or Data. WriteData ignores the result.
        /// </summary>
        private bool WriteData_CM66(ref RJointBeamGirder jointBeam)
        {
            Extension extension = (Extension)this.ThisExtension;
            Data Data = extension.Data;

            return true;
        }
    }
}
