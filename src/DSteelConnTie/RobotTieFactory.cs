/*
 * Connects a tie steel connection edited in the REX interface with a RobotOM RJointTie object in
 * the host application. Load fetches the active steel code and the connection for index -1 into
 * shared fields. ReadData then copies its values into the extension's Data through the SetData
 * overloads, converting lengths to base units. WriteData goes the other way through the GetData
 * overloads, converting to millimetre interface values, and commits with SetToRobot; despite their
 * names, SetData reads from the host and GetData writes to it. The lifecycle overrides and
 * OnCommand drive these steps, and OnCommand reloads and refreshes dialogs when host event strings
 * arrive.
 */
#pragma warning disable 108

using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.Common.Robot.Layout;
using REX.Common.Robot.Tools;
using RobotOM;

namespace REX.DSteelConnTie
{
    /// <summary>
    /// Holds the current joint info and tie object between calls; most public operations depend on
    /// Load, ReadConnectionFromSelection or CreateConnectionOnSelection having set them first.
    /// </summary>
    internal class RobotTieFactory : REXConnectionBaseFactory<Data, Extension>
    {
        /// <summary>
        /// The two results TieTypeSec can return for a section shape code.
        /// </summary>
        public enum TypeSec { O, R };

        /// <summary>
        /// Signature of FactoryErrors: a message text plus the REX error level to report it with.
        /// </summary>
        public delegate void FacotryEventHandler(string descError, Autodesk.REX.Framework.REXErrorLevel level);
        ///<summary>
        ///  A handler used to export the errors occurred in the factory.
        ///</summary>
        public event FacotryEventHandler FactoryErrors;

        /// <summary>
        /// Raises FactoryErrors only if something has subscribed; with no subscriber the message is
        /// discarded. Create, Run and Reload attach the extension's GenerateError only for their
        /// own duration.
        /// </summary>
        public void AddError(string text, Autodesk.REX.Framework.REXErrorLevel level)
        {
            if (FactoryErrors != null) FactoryErrors(text,level);
        }


        /// <summary>
        /// Integer flag values written to RobotOM properties that store booleans as numbers.
        /// </summary>
        private const int TRUE = 1;
        private const int FALSE = 0;
        /// <summary>
        /// Set by the constructor and replaced by SetApplication; every RobotOM call in this class
        /// goes through it.
        /// </summary>
        public  RobotApplication m_RobotApp;
        /// <summary>
        /// True only while WriteData is inside SetToRobot; OnCommand checks it to skip a Refresh
        /// reload during that call.
        /// </summary>
        private bool m_SetToRobotFlag;
        /// <summary>
        /// Active steel code number, refreshed on every Load and copied into Data by ReadData.
        /// </summary>
        private JointCodeNumber m_CodeNumber;
        private string m_CodeName;
        /// <summary>
        /// The tie being edited; null until a Load, ReadConnectionFromSelection or
        /// CreateConnectionOnSelection finds a tie. ReadData, WriteData and LoadBolts return false
        /// while it is null.
        /// </summary>
        private RJointTie m_JointTie;
        /// <summary>
        /// Joint info that pairs with m_JointTie; its DefType decides whether materials are written
        /// and whether geometry counts as from the structure.
        /// </summary>
        private RJointConnectionInfo m_JointInfo;
        /// <summary>
        /// Length unit used on the host side of every conversion in this class, so host values are
        /// treated as millimetres.
        /// </summary>
        public Autodesk.REX.Framework.EUnitType enumUnits = Autodesk.REX.Framework.EUnitType.k_LENGTH_mm;


        /// <summary>
        /// Builds the factory and calls Load immediately. Load's result is ignored, so a failed
        /// load only leaves m_JointTie null.
        /// </summary>
        public RobotTieFactory(REX.Common.REXExtension Extension)
            : base(Extension)
        {

            // The explicit cast throws if ThisExtension is not this module's Extension type.
            REX.DSteelConnTie.Extension REXExtension = (REX.DSteelConnTie.Extension)ThisExtension;

            // The as-cast yields null when the host object is not a RobotApplication, and Load
            // would then fail on its first call.
            m_RobotApp = Extension.Robot.RobotApplication as RobotApplication;

            Load();
        }

        /// <summary>
        /// Gets the code name data of the factory
        /// </summary>
        public string CodeName { get { return m_CodeName; } }
     
        /// <summary>
        /// Null until a tie connection has been found.
        /// </summary>
        public RJointTie JointTie
        {
            get { return m_JointTie; }
        }

        /// <summary>
        /// Can be null after Reset or a failed ReadConnectionFromSelection.
        /// </summary>
        public RJointConnectionInfo JointInfo
        {
            get { return m_JointInfo; }
        }

        /// <summary>
        /// Builds the factory, loads the database.
        /// Gets the data from the host application
        /// Sets the data to the REX interface
        /// </summary>
        public void Create()
        {
            // Order matters: materials and bolt lists must be filled before ReadData, because
            // reading the bolts searches the diam and cls arrays for the host's names.
            Extension REXExtension = (Extension)ThisExtension;

            // Removing with a new delegate at the end works because delegates with the same target
            // and method compare equal.
            FactoryErrors += new FacotryEventHandler(REXExtension.GenerateError);

            LoadDB();

            // Returns false without filling the arrays when no tie was loaded; ReadData then also
            // returns false.
            LoadBolts();
            
            // The bool result is not used here.
            ReadData();

            FactoryErrors -= new FacotryEventHandler(REXExtension.GenerateError);
        }

        public void CheckData()
        {
            Extension REXExtension  = (Extension)ThisExtension;
            Data data = REXExtension.ThisData;
        }

        /// <summary>
        /// Gets the data from the REX interface
        /// and puts them to the host application.
        /// </summary>
        public void Run()
        {
            // Writes with on_run set, so a changed joint from the geometry control replaces
            // m_JointInfo before SetToRobot, and the info is fetched again afterwards.
            Extension REXExtension = (Extension)ThisExtension;

            FactoryErrors += new FacotryEventHandler(REXExtension.GenerateError);
        
            // Any failure is not reported to the caller.
            WriteData(true);

            FactoryErrors -= new FacotryEventHandler(REXExtension.GenerateError);
        }

        ///<summary>
        ///Returns the section type for the given shape type.
        ///</summary>
        ///<param name="shapeType">The shape type of the section.</param>
        static public TypeSec TieTypeSec(int shapeType)
        {
            // Shape codes 31, 35, 47, 91 and 92 map to R; every other value, including unknown
            // codes, maps to O.
            switch (shapeType)
            {
                case 31:
                case 35:
                case 47:
                case 91:
                case 92:
                    return TypeSec.R;
                default:
                    return TypeSec.O;
            }
        }

        /// <summary>
        /// ReadData runs only if Load succeeded, but SetVisibleLayouts runs in both cases. Returns
        /// false when either step fails.
        /// </summary>
        public bool Reload()
        {
            Extension extension = (Extension)ThisExtension;
            FactoryErrors += new FacotryEventHandler(extension.GenerateError);

            bool bRet = Load();
            if (bRet)
                bRet = ReadData();

            extension.SetVisibleLayouts();

            FactoryErrors -= new FacotryEventHandler(extension.GenerateError);

            return bRet;
        }

        /// <summary>
        /// Fills the bolt diameter and class name arrays from the tie's RobotOM vectors. SetData
        /// for bolts matches the host's current names against these arrays, so this call must
        /// precede ReadData.
        /// </summary>
        public bool LoadBolts()      
        {
            // Data is taken from the extension each time, so the arrays land in the same object
            // that ReadData fills.
            Data data = ((Extension)ThisExtension).ThisData;

            if (m_JointTie == null)
                return false;

			Converter.Convert(m_JointTie.BoltsDimensionNamesVector, ref data.Bolts.diam);
            Converter.Convert(m_JointTie.BoltsClassVector, ref data.Bolts.cls);

            return true;
        }

        /// <summary>
        /// Writes the two geometry flags to the host as 1 or 0.
        /// </summary>
        private void GetData(Data.GeometryParams par, RJointTie jointTie)
        {
            REXUnits UI = ThisExtension.Units;

            jointTie.TheSameMaterialForAllComponents = (par.theSameMaterial) ? TRUE : FALSE; 
            jointTie.VaryingLoads = (par.varyingLoads) ? TRUE : FALSE; 
        }

       /// <summary>
       /// Reads m_JointInfo, so it must not be null when this runs; ReadData is only reached after
       /// a joint info is set.
       /// </summary>
       private void SetData(ref Data.GeometryParams par, RJointTie jointTie)
       {
 	        REXUnits UI = ThisExtension.Units;

            // Any definition type other than explicit, including from-structure, marks the
            // geometry as taken from the structure.
            par.isFromStructure = (m_JointInfo.DefType != RobotOM.IRJointConnectionDefType.I_JCDT_EXPLICIT);
            // Any positive host value counts as true, so 1 and 2 both map to true.
            par.theSameMaterial = (jointTie.TheSameMaterialForAllComponents > 0);
            par.varyingLoads = (jointTie.VaryingLoads > 0);
        }

        private void GetData(Data.StiffenersParams par, RJointTieStiffeners jointTieStiffeners)
        {
            REXUnits UI = ThisExtension.Units;


            // A Type value not listed here leaves the host stiffener type as it was.
            switch (par.type)
            {
                case Data.StiffenersParams.Type.No:
                    jointTieStiffeners.Type = RobotOM.IRJointTieStiffenersType.I_STIFFENERTYPE_NO; break;
                case Data.StiffenersParams.Type.Radial:
                    jointTieStiffeners.Type = RobotOM.IRJointTieStiffenersType.I_STIFFENERTYPE_Radial; break;
                case Data.StiffenersParams.Type.Radial2Bolts:
                    jointTieStiffeners.Type = RobotOM.IRJointTieStiffenersType.I_STIFFENERTYPE_Radial2Bolts; break;
                case Data.StiffenersParams.Type.Vertical:
                    jointTieStiffeners.Type = RobotOM.IRJointTieStiffenersType.I_STIFFENERTYPE_Vertical; break;
                case Data.StiffenersParams.Type.Horizontal:
                    jointTieStiffeners.Type = RobotOM.IRJointTieStiffenersType.I_STIFFENERTYPE_Horizontal; break;
                case Data.StiffenersParams.Type.VerticalAndHorizontal:
                    jointTieStiffeners.Type = RobotOM.IRJointTieStiffenersType.I_STIFFENERTYPE_VerticalAndHorizontal; break;
            }
        
            // Each length goes through UI.Interface in millimetres, the counterpart of UI.Base in
            // the matching SetData, so the two directions round-trip.
            jointTieStiffeners.Heigth = UI.Interface(par.heigth, enumUnits, 1);
            jointTieStiffeners.Length = UI.Interface(par.length, enumUnits, 1);
            jointTieStiffeners.Thickness = UI.Interface(par.thickness, enumUnits, 1);
            jointTieStiffeners.CutVertical = UI.Interface(par.cutVertical, enumUnits, 1);
            jointTieStiffeners.CutHorizontal = UI.Interface(par.cutHorizontal, enumUnits, 1);
            jointTieStiffeners.Material = par.materialName;
        }

        private void SetData(ref Data.StiffenersParams par, RJointTieStiffeners jointTieStiffeners)
        {
            REXUnits UI = ThisExtension.Units;

            // A host type not listed here leaves par.type with its previous value.
            switch (jointTieStiffeners.Type)
            {
                case RobotOM.IRJointTieStiffenersType.I_STIFFENERTYPE_NO :
                    par.type = Data.StiffenersParams.Type.No; break;
                case RobotOM.IRJointTieStiffenersType.I_STIFFENERTYPE_Radial:
                    par.type = Data.StiffenersParams.Type.Radial; break;
                case RobotOM.IRJointTieStiffenersType.I_STIFFENERTYPE_Radial2Bolts:
                    par.type = Data.StiffenersParams.Type.Radial2Bolts; break;
                case RobotOM.IRJointTieStiffenersType.I_STIFFENERTYPE_Horizontal:
                    par.type = Data.StiffenersParams.Type.Horizontal; break;
                case RobotOM.IRJointTieStiffenersType.I_STIFFENERTYPE_Vertical:
                    par.type = Data.StiffenersParams.Type.Vertical; break;
                case RobotOM.IRJointTieStiffenersType.I_STIFFENERTYPE_VerticalAndHorizontal:
                    par.type = Data.StiffenersParams.Type.VerticalAndHorizontal; break;
            }

            // Converts the host millimetre values to base units; the field pairs mirror GetData
            // one for one.
            par.heigth = UI.Base(jointTieStiffeners.Heigth, enumUnits);
            par.length = UI.Base(jointTieStiffeners.Length, enumUnits);
            par.thickness = UI.Base(jointTieStiffeners.Thickness, enumUnits);
            par.cutHorizontal= UI.Base(jointTieStiffeners.CutHorizontal, enumUnits);
            par.cutVertical = UI.Base(jointTieStiffeners.CutVertical, enumUnits);
            par.materialName = jointTieStiffeners.Material;
        }

       private void GetData(Data.PlatesParams par, RJointTiePlates jointTiePlates)
        {
            REXUnits UI = ThisExtension.Units;

            // Length, width and thickness are converted the same way as the stiffener sizes.
            jointTiePlates.Length = UI.Interface(par.length, enumUnits, 1);
            jointTiePlates.Width = UI.Interface(par.width, enumUnits, 1); 
            jointTiePlates.Thick = UI.Interface(par.thick, enumUnits, 1); 
            jointTiePlates.Material = par.materialName;
        }

        private void SetData(ref Data.PlatesParams par, RJointTiePlates jointTiePlates)
        {
            REXUnits UI = ThisExtension.Units;

            // Reverse of the plate GetData, field for field.
            par.length = UI.Base(jointTiePlates.Length, enumUnits);
            par.width = UI.Base(jointTiePlates.Width, enumUnits);
            par.thick = UI.Base(jointTiePlates.Thick, enumUnits);
            par.materialName = jointTiePlates.Material;
        }

        ///<summary>
      	///Loads the bolts data to the host application.
      	///</summary>
        private void GetData(Data.BoltsParams par, RJointTieBolts jointTieBolts)
        {
            REXUnits UI = ThisExtension.Units;

            // A name is written only for a valid index. An index of -1, set when the host name was
            // not found in the list, leaves the host diameter unchanged; the class follows the
            // same rule.
            if (par.diam_idx >= 0 && par.diam_idx < par.diam.Length)
                jointTieBolts.DiameterName = par.diam[par.diam_idx];
            if (par.cls_idx >= 0 && par.cls_idx < par.cls.Length)
                jointTieBolts.ClassName = par.cls[par.cls_idx];

            // Only the characters D, E and F are mapped; any other category leaves the host value
            // unchanged.
            switch (par.category)
            {
                case 'D': jointTieBolts.ConnectionCategory = RobotOM.IRJointTieBoltsConnectionCategory.I_CONNECTIONCATEGORY_D; break;
                case 'E': jointTieBolts.ConnectionCategory = RobotOM.IRJointTieBoltsConnectionCategory.I_CONNECTIONCATEGORY_E; break;
                case 'F': jointTieBolts.ConnectionCategory = RobotOM.IRJointTieBoltsConnectionCategory.I_CONNECTIONCATEGORY_F; break;
            }

            // A staggered layout is stored on the host as circular, so only the circular count is
            // set, taken from horizontalNumber. Other layouts set both counts.
            if (par.arrangement == Data.BoltsParams.ArrangementType.Staggered)
            {
                jointTieBolts.CircularNumber = par.horizontalNumber;
            }
            else
            {
                jointTieBolts.VerticalNumber = par.verticalNumber;
                jointTieBolts.HorizontalNumber = par.horizontalNumber;
            }

            // Edge-distance mapping differs per layout. Rectangular uses e1v for the horizontal
            // plate edge and e2h for the vertical one. Edge uses all four, with e2v and e1h on the
            // plate and e1v and e2h on the profile. SetData mirrors this, so change both together.
            switch (par.arrangement)
            {
                case Data.BoltsParams.ArrangementType.Rectangular:
                    jointTieBolts.Arrangement = IRJointTieBoltsArrangementType.I_ARRANGEMENTTYPE_Rectangular;
                    jointTieBolts.DistanceFromHorizontalRectPlateEdge = UI.Interface(par.e1v, enumUnits, 1);
                    jointTieBolts.DistanceFromVerticalRectPlateEdge = UI.Interface(par.e2h, enumUnits, 1);
                    jointTieBolts.HorizontalSpacingInputByDistanceFromEdge = par.horizontalSpacingInputByDistanceFromEdge ? 1 : 0;
                    jointTieBolts.VerticalSpacingInputByDistanceFromEdge = par.verticalSpacingInputByDistanceFromEdge ? 1 : 0;
                    break;
                case Data.BoltsParams.ArrangementType.Edge:
                    jointTieBolts.Arrangement = IRJointTieBoltsArrangementType.I_ARRANGEMENTTYPE_Edge;
                    jointTieBolts.DistanceFromVerticalRectPlateEdge = UI.Interface(par.e1h, enumUnits, 1);
                    jointTieBolts.DistanceFromHorizontalRectPlateEdge = UI.Interface(par.e2v, enumUnits, 1);
                    jointTieBolts.DistanceFromHorizontalRectProfileEdge = UI.Interface(par.e1v, enumUnits, 1);
                    jointTieBolts.DistanceFromVerticalRectProfileEdge = UI.Interface(par.e2h, enumUnits, 1);
                    jointTieBolts.HorizontalSpacingInputByDistanceFromEdge = par.horizontalSpacingInputByDistanceFromEdge ? 1 : 0;
                    jointTieBolts.VerticalSpacingInputByDistanceFromEdge = par.verticalSpacingInputByDistanceFromEdge ? 1 : 0;
                    break;
                case Data.BoltsParams.ArrangementType.Staggered:
                    jointTieBolts.Arrangement = IRJointTieBoltsArrangementType.I_ARRANGEMENTTYPE_Circular;
                    jointTieBolts.DistanceFromCirclePlateEdge = UI.Interface(par.e2v, enumUnits, 1);
                    // A staggered layout has one edge distance; e2v is copied into the other
                    // three. For example, e2v = 40 gives e1h = e1v = e2h = 40.
                    par.e1h = par.e1v = par.e2h = par.e2v;
                    break;
            }

            // Spacings are written for every layout, including circular.
            jointTieBolts.HorizontalSpacing = UI.Interface(par.spacingH, enumUnits, 1);
            jointTieBolts.VerticalSpacing = UI.Interface(par.spacingV, enumUnits, 1);
        }

        ///<summary>
      	///Reads the bolts data from host application to the storage structure using the referer parameter.
      	///</summary>
        private void SetData(ref Data.BoltsParams par, RJointTieBolts jointTieBolts)
        {
            REXUnits UI = ThisExtension.Units;

            // The numeric diameter is read separately from the name index below.
            par.diameter = UI.Base(jointTieBolts.Diameter, enumUnits);
            par.diam_idx = -1;
            // Linear search for the first exact name match; the index stays -1 and diam_selected
            // keeps its old value when there is no match. The lists come from LoadBolts.
            for (int i = 0; i < par.diam.Length; i++)
            {
                if (par.diam[i] == jointTieBolts.DiameterName)
                {
                    par.diam_idx = i;
                    par.diam_selected = jointTieBolts.DiameterName;
                    break;
                }
            }

            // Same matching rule for the bolt class.
            par.cls_idx = -1;
            for (int i = 0; i < par.cls.Length; i++)
            {
                if (par.cls[i] == jointTieBolts.ClassName)
                {
                    par.cls_idx = i;
                    par.cls_selected = jointTieBolts.ClassName;
                    break;
                }
            }

            // Host categories outside D, E and F leave par.category unchanged.
            switch (jointTieBolts.ConnectionCategory)
            {
                case RobotOM.IRJointTieBoltsConnectionCategory.I_CONNECTIONCATEGORY_D: par.category = 'D'; break;
                case RobotOM.IRJointTieBoltsConnectionCategory.I_CONNECTIONCATEGORY_E: par.category = 'E'; break;
                case RobotOM.IRJointTieBoltsConnectionCategory.I_CONNECTIONCATEGORY_F: par.category = 'F'; break;
            }

            par.verticalNumber = jointTieBolts.VerticalNumber;
            if (par.verticalNumber < 2) 
                par.verticalNumber = 2;
            par.horizontalNumber = jointTieBolts.HorizontalNumber;
            if (par.horizontalNumber < 2) 
                par.horizontalNumber = 2;

            // Counts are clamped to at least 2. For a circular layout both counts take the
            // circular number, so CircularNumber 1 gives 2 and 2, and 8 gives 8 and 8. Otherwise
            // each count is taken from the host separately.
            if (jointTieBolts.Arrangement == RobotOM.IRJointTieBoltsArrangementType.I_ARRANGEMENTTYPE_Circular)
            {
                int n = jointTieBolts.CircularNumber;
                if (n < 2) n = 2;
                par.horizontalNumber = par.verticalNumber = n;
            }
            else
            {
                par.verticalNumber = jointTieBolts.VerticalNumber;
                if (par.verticalNumber < 2)
                    par.verticalNumber = 2;
                par.horizontalNumber = jointTieBolts.HorizontalNumber;
                if (par.horizontalNumber < 2)
                    par.horizontalNumber = 2;
            }

            // Distances not used by the host layout are zeroed for rectangular and equalised for
            // circular, so stale values from another layout do not persist.
            switch (jointTieBolts.Arrangement)
            {
                case RobotOM.IRJointTieBoltsArrangementType.I_ARRANGEMENTTYPE_Rectangular:
                    par.arrangement = Data.BoltsParams.ArrangementType.Rectangular;
                    par.e1v = UI.Base(jointTieBolts.DistanceFromHorizontalRectPlateEdge, enumUnits);
                    par.e2h = UI.Base(jointTieBolts.DistanceFromVerticalRectPlateEdge, enumUnits);
                    par.e2v = 0.0;
                    par.e1h = 0.0;
                    par.horizontalSpacingInputByDistanceFromEdge = jointTieBolts.HorizontalSpacingInputByDistanceFromEdge > 0;
                    par.verticalSpacingInputByDistanceFromEdge = jointTieBolts.VerticalSpacingInputByDistanceFromEdge > 0;
                    break;
                case RobotOM.IRJointTieBoltsArrangementType.I_ARRANGEMENTTYPE_Edge:
                    par.arrangement = Data.BoltsParams.ArrangementType.Edge;
                    par.e2v = UI.Base(jointTieBolts.DistanceFromHorizontalRectPlateEdge, enumUnits);
                    par.e1h = UI.Base(jointTieBolts.DistanceFromVerticalRectPlateEdge, enumUnits);
                    par.e1v = UI.Base(jointTieBolts.DistanceFromHorizontalRectProfileEdge, enumUnits);
                    par.e2h = UI.Base(jointTieBolts.DistanceFromVerticalRectProfileEdge, enumUnits);
                    par.horizontalSpacingInputByDistanceFromEdge = jointTieBolts.HorizontalSpacingInputByDistanceFromEdge > 0;
                    par.verticalSpacingInputByDistanceFromEdge = jointTieBolts.VerticalSpacingInputByDistanceFromEdge > 0;
                    break;
                case RobotOM.IRJointTieBoltsArrangementType.I_ARRANGEMENTTYPE_Circular:
                    par.arrangement = Data.BoltsParams.ArrangementType.Staggered;
                    par.e2v = UI.Base(jointTieBolts.DistanceFromCirclePlateEdge, enumUnits);
                    par.e1h = par.e1v = par.e2h = par.e2v;
                    break;
            }

            // Spacings are read for every layout, as GetData writes them.
            par.spacingH = UI.Base(jointTieBolts.HorizontalSpacing, enumUnits);
            par.spacingV = UI.Base(jointTieBolts.VerticalSpacing, enumUnits);
        }

        /// <summary>
        /// Weld throat sizes are converted like the other lengths. A weld type outside Fillet and
        /// Butt leaves the host value unchanged.
        /// </summary>
        private void GetData(Data.WeldsParams par, RJointTieWelds jointTieWelds)
        {
            REXUnits UI = ThisExtension.Units;

            jointTieWelds.a_w = UI.Interface(par.a_w, enumUnits, 1);
            jointTieWelds.a_s = UI.Interface(par.a_s, enumUnits, 1);

            switch (par.barsType)
            {
                case Data.WeldsParams.WeldType.Fillet:
                    jointTieWelds.BarsType = RobotOM.IRJointWeldType.I_JWT_FILLET;
                    break;
                case Data.WeldsParams.WeldType.Butt:
                    jointTieWelds.BarsType = RobotOM.IRJointWeldType.I_JWT_BUTT;
                    break;         
            }

            switch (par.stiffenersType)
            {
                case Data.WeldsParams.WeldType.Fillet:
                    jointTieWelds.StiffenersType = RobotOM.IRJointWeldType.I_JWT_FILLET;
                    break;
                case Data.WeldsParams.WeldType.Butt:
                    jointTieWelds.StiffenersType = RobotOM.IRJointWeldType.I_JWT_BUTT;
                    break;
            }
            
        }

       /// <summary>
       /// Reverse of the weld GetData; a host weld type outside the two handled values leaves the
       /// Data value as it was.
       /// </summary>
       private void SetData(ref Data.WeldsParams par, RJointTieWelds jointTieWelds)
        {
            REXUnits UI = ThisExtension.Units;

            par.a_w = UI.Base(jointTieWelds.a_w, enumUnits);
            par.a_s = UI.Base(jointTieWelds.a_s, enumUnits);

            switch (jointTieWelds.BarsType)
            {
                case RobotOM.IRJointWeldType.I_JWT_FILLET:
                    par.barsType = Data.WeldsParams.WeldType.Fillet;
                    break;
                case RobotOM.IRJointWeldType.I_JWT_BUTT:
                    par.barsType = Data.WeldsParams.WeldType.Butt;
                    break;
            }
              
            switch (jointTieWelds.StiffenersType)
            {
                case RobotOM.IRJointWeldType.I_JWT_FILLET:
                    par.stiffenersType = Data.WeldsParams.WeldType.Fillet;
                    break;
                case RobotOM.IRJointWeldType.I_JWT_BUTT:
                    par.stiffenersType = Data.WeldsParams.WeldType.Butt;
                    break;
            }
        }

        /// <summary>
        /// Loads the actual steel code and the current tie connection from host application.
        /// </summary>
        /// <returns>If the method succeeded, the return value is true.
        ///          If the method failed, the return value is false.</returns>
        private bool Load()
        {
            // The code number and name are refreshed even when the rest of Load fails.
            m_CodeNumber = (JointCodeNumber)m_RobotApp.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_STEEL);
            m_CodeName = m_RobotApp.Project.Preferences.GetActiveCode(IRobotCodeType.I_CT_STEEL);
            // m_JointInfo is overwritten here before any check, so on failure it can hold new info
            // while m_JointTie still holds the previous tie.
            m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);   

            if (m_JointInfo != null)
            {
                IRJointConnection connection = m_RobotApp.Project.Connections.Get(-1);  
                if (connection != null)
                {
                    // A connection that is not a tie makes Load fail and keeps the earlier
                    // m_JointTie.
                    RJointTie jointTie = connection as RJointTie;          //  pro dalsi postup je nutne specifikovat, o jaky typ spoje se jedna
                    if (jointTie == null)
                    {
                        return false;
                    }
                    m_JointTie = jointTie;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the loaded tie into the extension's Data. Returns false only when no tie is
        /// loaded; otherwise every sub-read runs in sequence.
        /// </summary>
        private bool ReadData()
        {
            Extension extension  = (Extension)ThisExtension;
            REXUnits UI = extension.Units;

            Data data = extension.ThisData;

            if (m_JointTie == null)
                return false;

            // The code number is stored so GetCodeNumber returns the value from the last read.
            data.code = m_CodeNumber;
            data.CodeName = m_CodeName;

            // sectio parametrs
            RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointTie.PrimaryProfile, ref data.PrimaryBar.Section, m_RobotApp, extension.Units, m_JointInfo.DefType);
            // Both sections are read with the joint's node and definition type, which
            // RobotDataManagers receives alongside the profiles.
            RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointTie.SecondaryProfile, ref data.SecondaryBar.Section, m_RobotApp, extension.Units, m_JointInfo.DefType);

            // general pararemtrs
            SetData(ref data.Geometry, m_JointTie);

            // stiffeners params
            SetData(ref data.Stiffeners, m_JointTie.Stiffeners);

            // plates params 
            SetData(ref data.Plates, m_JointTie.Plates);

            // Without connectors, bolts and welds keep whatever values Data held before.
            RJointTieConnectors jointTieConnectors = m_JointTie.Connectors;
            if (jointTieConnectors != null)
            {
                // bolts params
                SetData(ref data.Bolts, jointTieConnectors.Bolts);
    
                // welds params
                SetData(ref data.Welds, jointTieConnectors.Welds);
            }

            return true;
        }

        /// <summary>
        /// Writes Data back to the tie and commits it. on_run is true from Run and false from
        /// Execute, and only the run path picks up a joint changed in the geometry control and
        /// fetches the info again afterwards.
        /// </summary>
        private bool WriteData(bool on_run)
        {
            Extension extension = (Extension)ThisExtension;
            Data data = extension.ThisData;

            if (m_JointTie == null)
                return false;

            // to the host application
            if (m_JointInfo != null && m_JointInfo.DefType == RobotOM.IRJointConnectionDefType.I_JCDT_EXPLICIT)
            {
                m_JointTie.PrimaryProfile.Material = data.PrimaryBar.Section.materialName;
                m_JointTie.SecondaryProfile.Material = data.SecondaryBar.Section.materialName;
            }

            // Geometry, stiffeners and plates are always written; bolts and welds only when the
            // tie has connectors.
            GetData(data.Geometry, m_JointTie);
            GetData(data.Stiffeners, m_JointTie.Stiffeners);
            GetData(data.Plates, m_JointTie.Plates);

            RJointTieConnectors jointTieConnectors = m_JointTie.Connectors;
            if (jointTieConnectors != null)
            {
                GetData(data.Bolts, jointTieConnectors.Bolts);
                GetData(data.Welds, jointTieConnectors.Welds);
            }

            // Without joint info the values are set on the tie object but SetToRobot is not
            // called, yet the method still returns true.
            if(m_JointInfo != null)
            {
                if (on_run && extension.m_ControlGeom.controlRobotJointNoName.WasChanged)
                {
                    m_JointInfo = extension.m_ControlGeom.controlRobotJointNoName.JointInfo;
                }

                // The flag brackets SetToRobot so a Refresh event arriving in that window does not
                // reload over the values being written.
                m_SetToRobotFlag = true;
                m_JointTie.SetToRobot(m_JointInfo);
                m_SetToRobotFlag = false;

                // Fetches the info again with -1 after committing, as Load does.
                if (on_run) m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
            }

            return true;
        }

        /// <summary>
        /// Reads the stored dialog position from the host (save is false) into ThisData.Location,
        /// then moves the main form there.
        /// </summary>
        public void LocateComponent()
        {
            RobotLayout.DialogLocation(m_RobotApp, ref ThisData.Location, false);
            ThisMainExtension.GetForm().Location = new Point(ThisData.Location.X, ThisData.Location.Y);
        }

        /// <summary>
        /// Loads the available steel materials before the base database load.
        /// </summary>
        public override void LoadDB()
        {
            RobotDataManagers.LoadSteelMaterials(ref ThisData.availableMaterials, m_RobotApp);
            base.LoadDB();
        }

        /// <summary>
        /// Returns the joint number as an object, or null when writing failed or no joint info is
        /// held.
        /// </summary>
        public override object Execute()
        {
            if (!WriteData(false) || m_JointInfo == null)
            {
                return null;
            }

            // Reached only after a successful WriteData, which needs m_JointTie to be set, and
            // only while joint info is held.
            return m_JointInfo.Number;
        }

        /// <summary>
        /// Needs joint info from SetSelection; the info is reset to number 0, from-structure
        /// definition and the name "Tie" before a new connection is created. Nothing is committed
        /// here; a later WriteData does that with this info.
        /// </summary>
        public override bool CreateConnectionOnSelection()
        {
            if (m_JointInfo == null)
                return false;

            // create joint
            m_JointInfo.Number = 0;
            m_JointInfo.DefType = IRJointConnectionDefType.I_JCDT_FROM_STRUCTURE;
            m_JointInfo.Type = IRJointConnectionType.I_JCT_RIBKNEECONN;
            m_JointInfo.Name = "Tie";
            IRJointConnection connection = m_RobotApp.Project.Connections.Create(IRJointConnectionType.I_JCT_RIBKNEECONN);
            if (connection == null)
                return false;

            // Succeeds only when the created connection is a tie; the bolt lists are then filled
            // before ReadData so name matching works.
            m_JointTie = connection as RJointTie;          //  pro dalsi postup je nutne specifikovat, o jaky typ spoje se jedna
            if ( m_JointTie != null)
            {
                LoadBolts();
                return ReadData();
            }

            return false;
        }

        /// <summary>
        /// Builds a new Data from ThisData and converts that object's content to the general form
        /// before returning it.
        /// </summary>
        public override object GetConnectionData()
        {
            REX.DSteelConnTie.Data extCommonData = new REX.DSteelConnTie.Data(ThisData);
            extCommonData.ConvertContent2General(this.ThisMainExtension.ContentConverter);
            return extCommonData;
        }

        public override void SetApplication(object app)
        {
            m_RobotApp = app as RobotApplication;
        }

        /// <summary>
        /// Accepts only this module's Data type; anything else, including null, returns false and
        /// changes nothing.
        /// </summary>
        public override bool SetConnectionData(object data)
        {
            REX.DSteelConnTie.Data extCommonData = data as REX.DSteelConnTie.Data;

            if (extCommonData != null)
            {
                // Parameters are copied into the main extension's data and then converted back to
                // context form.
                this.ThisMainExtension.ThisData.ActualizeParameters(extCommonData);
                this.ThisData.ConvertContent2Context(this.ThisMainExtension.ContentConverter);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates joint info on first use. With elements true, selection must hold at least two
        /// boxed ints that become the joint's two elements and clear its node; otherwise
        /// selection[0] is taken as a connection number.
        /// </summary>
        public override void SetSelection(object[] selection, bool elements)
        {
            if (m_JointInfo == null)
            {
                m_JointInfo = m_RobotApp.Project.Connections.CreateInfo();
            }

            if (m_JointInfo == null)
                return;

            if (elements)
            {
                m_JointInfo.Node = 0;
                m_JointInfo.Elements.Clear();
                m_JointInfo.Elements.AddOne((int)selection[0]);
                m_JointInfo.Elements.AddOne((int)selection[1]);
            }
            else
            {
                m_JointInfo.Number = (int)selection[0];
            }
        }

        /// <summary>
        /// Returns the elements at indices 1 and 2, matching the two AddOne calls in SetSelection;
        /// m_JointInfo must be set.
        /// </summary>
        public override object[] GetConnectionElements()
        {
            return new object[] { m_JointInfo.Elements.Get(1), m_JointInfo.Elements.Get(2) };
        }

        /// <summary>
        /// Uses the number stored by SetSelection to fetch the info and connection again. A failed
        /// lookup leaves m_JointInfo null, and a non-tie connection leaves m_JointTie null.
        /// </summary>
        public override bool ReadConnectionFromSelection()
        {
            if (m_JointInfo == null)
                return false;

            m_JointInfo = m_RobotApp.Project.Connections.GetInfo(m_JointInfo.Number);
            if (m_JointInfo == null)
                return false;

            IRJointConnection connection = m_RobotApp.Project.Connections.Get(m_JointInfo.Number);
            if (connection == null)
            {
                return false;
            }

            m_JointTie = connection as RJointTie;

            if (m_JointTie == null)
                return false;

            LoadBolts();

            return ReadData();
        }
        
        /// <summary>
        /// Deletes the connection by the stored number; m_JointInfo and m_JointTie are kept.
        /// </summary>
        public override void RemoveConnection()
        {
            if (m_JointInfo == null)
                return;

            m_RobotApp.Project.Connections.Delete(m_JointInfo.Number);
        }

        /// <summary>
        /// Drops the joint info so the next SetSelection creates a new one; m_JointTie is not
        /// cleared.
        /// </summary>
        public override void Reset()
        {
            if (m_JointInfo == null)
                return;

            m_JointInfo = null;
        }

        /// <summary>
        /// Framework hooks map directly onto Create and Run.
        /// </summary>
        public override void OnCreate() { Create(); }
        public override void OnRun() { Run(); }

        /// <summary>
        /// Reapplies code-dependent data each time Data is set.
        /// </summary>
        public override void OnSetData() 
        {
            CheckData();
            this.ThisMainExtension.SetCodeDependentData();
        }

        /// <summary>
        /// Answers the UI query and dispatches host event strings. The UI query returns true, false
        /// or null, and every other path returns false.
        /// </summary>
        public override object OnCommand(ref Autodesk.REX.Framework.REXCommand CommandStruct)
        {
            // AllowUserInterface
            if (CommandStruct.Command == Autodesk.REX.Framework.REXCommandType.k_CMDAllowUserInterface && CommandStruct.CommandObject.GetType().Equals(typeof(string)) && (string)CommandStruct.CommandObject == "UserInterface")
            {
                // Under the REX interface the UI is allowed only in the ASDCreate and ASDModify
                // run contexts.
                if (this.ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.k_INTERFACE_TYPE_REX)
                {
                    if (this.ThisMainExtension.ExtensionContext.Control.RunContext == "ASDCreate" || this.ThisMainExtension.ExtensionContext.Control.RunContext == "ASDModify")
                        return true;
                    else
                        return false;
                }

                else if (ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.k_INTERFACE_TYPE_ROBOT)
                {
                    // Under the host product the UI is allowed only when the run context is empty.
                    if (ThisMainExtension.ExtensionContext.Control.RunContext == "")
                        return true;
                    else
                        return false;
                }

                // Null means neither product type matched.
                return null;
            }

            // EventData
            else if (CommandStruct.Command == Autodesk.REX.Framework.REXCommandType.k_CMDEVentData)
            {
                // Refresh
                if (!m_SetToRobotFlag && (string)CommandStruct.CommandObject == "RASS:Refresh")
                {
                    // Reload, then rebuild images and dialogs and move the form to its stored
                    // position.
                    Reload();
                    ThisMainExtension.MainControl().SetImageList();
                    ThisMainExtension.SetDialogs();
                    LocateComponent();
                }
                // UpdateParams
                else if ((string)CommandStruct.CommandObject == "RASS:UpdateParams")
                {
                    // Same reload as Refresh without image and position updates, and not blocked
                    // by m_SetToRobotFlag.
                    Reload();
                    ThisMainExtension.SetDialogs();
                }

                // CodeChanged
                else if ((string)CommandStruct.CommandObject == "RASS:CodeChanged")
                {
                    Reload();

                    // Only the listed codes go on to rebuild code-dependent dialogs and layout;
                    // any other code returns false after the reload.
                    JointCodeNumber code = ThisMainExtension.CodeNumber;
                    switch (code)
                    {
                        case JointCodeNumber.SC_EN_1993_1_8_2005_BG:
                        case JointCodeNumber.SC_EN_1993_1_8_2005_CZ:
                        case JointCodeNumber.SC_EN_1993_1_8_2005_DK:
                        case JointCodeNumber.SC_EN_1993_1_8_2005_ES:
                        case JointCodeNumber.SC_SIA_263_1993_CH:
                        case JointCodeNumber.SC_SIA_263_2013_CH:
                        // nothing important

                            break;
                        default:
                            return false;
                    }

                    ThisMainExtension.CreateCodeDependentDialogs();
                    ThisMainExtension.SetCodeDependentDialogs();
                    ThisMainExtension.SetCodeDependentData();
                    ThisMainExtension.CreateCodeDependentLayout();
                }

                 // Materials changed
                else if ((string)CommandStruct.CommandObject == "RASS:MaterialsChanged")
                {
                    // Reloads the material list from the host, then refreshes dialogs so they show
                    // it.
                    RobotDataManagers.LoadSteelMaterials( ref ThisData.availableMaterials , m_RobotApp);
                    ThisMainExtension.SetDialogs();
                }

                // Bolts changed
                else if ((string)CommandStruct.CommandObject == "RASS:BoltsChanged")
                {
                }

                // UnitsChanged
                else if ((string)CommandStruct.CommandObject == "RASS:UnitsChanged")
                {
                    // Unit changes are delegated to the main extension.
                    ThisMainExtension.OnPreferencesChanged();
                }

                // UpdateJointsNoName
                else if ((string)CommandStruct.CommandObject == "RASS:UpdateJointsNoName")
                {
                    // Asks the geometry control to refresh its list of joints.
                    ThisMainExtension.ControlGeom.controlRobotJointNoName.UpdateJointsNoName();
                }
            }

            return false;
        }
  
        public override void OnCreateLayout()
        {
            // ORs the minimize and maximize options into the existing layout options, keeping
            // flags already set.
            ThisMainExtension.Layout.ConstOptions |= (long)(Autodesk.REX.Framework.REXLayoutOption.k_REXLO_MINIMIZE_BOX | Autodesk.REX.Framework.REXLayoutOption.k_REXLO_MAXIMIZE_BOX);

            // common buttons
            //  Mazani polozek z tlacitka Tools
            ThisMainExtension.UI.HideCommand("ToolStripSeparatorBPrint");
            // Print and calculation entries are hidden by their command names.
            ThisMainExtension.UI.HideCommand("ToolStripMenuItemPrint");
            ThisMainExtension.UI.HideCommand("toolStripSeparator7");
            ThisMainExtension.UI.HideCommand("MenuItemPrint");
            ThisMainExtension.UI.HideCommand("MenuItemCalculations");

            // Turns off regional settings support for this extension's control.
            ThisMainExtension.ExtensionContext.Control.RegionalSettingsSupport = false;
        }

        public override void OnSetDialogs()
        {
            // Positions the form whenever dialogs are set.
            LocateComponent();
        }

        public override void LocateDialog(bool save)
        {
            // Passes save through, so true stores the current location and false reads it into
            // ThisData.Location.
            RobotLayout.DialogLocation(m_RobotApp, ref ThisData.Location, save);
        }

        /// <summary>
        /// Returns the code stored by the last ReadData, not the active code queried from the host.
        /// </summary>
        public override JointCodeNumber GetCodeNumber()
        {
            return ThisData.code;
        }

    }
}
