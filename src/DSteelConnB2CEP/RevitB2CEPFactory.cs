using Autodesk.Revit.Creation;
using Autodesk.Revit.DB;
using Autodesk.REX.Framework;
using Autodesk.REX.Framework.Components;
using Autodesk.Revit.DB.Structure;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using REX.Common.Revit.Parameters;
using REX.Common.Revit.Steel.Connections;
using REX.Common.Steel.Connections;
using REX.DSteelConnB2CEP.Main;
using REX.DSteelConnB2CEP.Main.Revit;
using REX.DSteelConnB2CEP.Resources.Strings;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REX.Common.Revit.Steel;
using RvtCa = REX.Common.Revit.Steel.Connections.RexRevitConnectionAnalyzer;

namespace REX.DSteelConnB2CEP
{
    /// <summary>
    /// The class implements the factory interface for the Revit context.
    /// </summary>
    class RevitB2CEPFactory : REXConnectionBaseFactory_RVT<Data, REXRevitData_B2CEP, ConnectionB2C,
                                                        Extension>
    {
        /// <summary> Data of the connection B to C</summary>
        private ConnectionB2C Connection_B2CEP { get { return Connection; } }


        public RevitB2CEPFactory(REXExtension Extension) : base(Extension) { }

        /// <summary> Extension data of the plugin</summary>
        private REXRevitData_B2CEP RevitDataB2CEP { get { return RevitData; } }
        #region extension methods
        /// <summary> get connection objects from current selection</summary>
        private List<FamilyInstance> GetB2CEPElementsFromSelection()
        {
            List<FamilyInstance> fiList = new List<FamilyInstance>();
            // Ids that resolve to no element, or to an element that is not a family instance, are
            // skipped silently. An empty or unrelated selection therefore yields an empty list
            // rather than an error.
            foreach (ElementId id in SelectedElements)
            {
                Element elem = ActiveDocument.GetElement(id);
                if (elem == null)
                    continue;
                FamilyInstance fi = elem as FamilyInstance;
                if (fi == null)
                    continue;
                // The raw category id value is compared with the module's connection, beam and
                // column category constants. Members of any other category are ignored, so OnClear
                // never sees them.
                if (fi.Category.Id.Value == REXGeometryRvt.REXCategoryBIC.ConnectionBC ||
                    fi.Category.Id.Value == REXGeometryRvt.REXCategoryBIC.Beam ||
                    fi.Category.Id.Value == REXGeometryRvt.REXCategoryBIC.Column)
                    fiList.Add(fi);
            }
            return fiList;
        }

        /// <summary>Exchanges the beam and the column. Set the objects Connection_B2CEP.beam and Connection_B2CEP.column</summary>
        private void SetBeamAndColumn(FamilyInstance fi1, FamilyInstance fi2)
        {
            // Roles come from the structural type: Beam and Brace both count as the beam, Column
            // as the column. fi2 is tested after fi1, so when both have the same type the second
            // one wins and the other role stays null. Example: two columns give column_fi = fi2
            // and beam_fi = null, so the beam-not-detected exception is thrown.
            FamilyInstance beam_fi = null;
            FamilyInstance column_fi = null;
            if (fi1.StructuralType == StructuralType.Beam || fi1.StructuralType == StructuralType.Brace)
                beam_fi = fi1;
            if (fi1.StructuralType == StructuralType.Column)
                column_fi = fi1;
            if (fi2.StructuralType == StructuralType.Column)
                column_fi = fi2;
            if (fi2.StructuralType == StructuralType.Beam || fi2.StructuralType == StructuralType.Brace)
                beam_fi = fi2;
            if (beam_fi == null)
                throw new ConnectionGenerationException(Texts.RVT_ERROR_BeamNotDetected);
            if (column_fi == null)
                throw new ConnectionGenerationException(Texts.RVT_ERROR_ColumnNotDetected);
            // Both the element and its numeric id are stored. The ids are what
            // SetConnectionFromSelection and OnClear later turn back into elements through new
            // ElementId after data has been loaded.
            Connection_B2CEP.beam.element = beam_fi;
            Connection_B2CEP.BeamId = beam_fi.Id.Value;
            Connection_B2CEP.column.element = column_fi;
            Connection_B2CEP.ColumnId = column_fi.Id.Value;
        }

        /// <summary>Sets the parameters of the logical beam and column (Test the supported types). Sets the revit family parameters
        /// </summary>
        /// <param name="beam">beam</param>
        /// <param name="beam_fi">beam instance</param>
        /// <param name="column">column </param>
        /// <param name="column_fi">column instance</param>
        private void SetBeamAndColumnParameters(REXElement beam, FamilyInstance beam_fi, REXElement column,
            FamilyInstance column_fi)
        {
            // testing material attribute
            if (REXGeometryRvt.GetFamilyMaterial(beam_fi) != StructuralMaterialType.Steel)
                throw new ConnectionGenerationException(Texts.RVT_ERROR_BeamMatCatInvalid);
            // The column gets the same family-level steel test as the beam. All material and
            // section checks run before the first write to ThisData, except the name writes just
            // below, so a rejected section leaves the dimensions untouched.
            if (REXGeometryRvt.GetFamilyMaterial(column_fi) != StructuralMaterialType.Steel)
                throw new ConnectionGenerationException(Texts.RVT_ERROR_ColMatCatInvalid);
            // A null material is recorded as the by-category placeholder and is not tested
            // further. A non-null material must be of the Metal structural asset class, or the
            // matching exception is thrown.
            Material beam_mat = ConnectionAnalyzer.GetMaterial(beam_fi);
            Material col_mat = ConnectionAnalyzer.GetMaterial(column_fi);

            if (beam_mat == null)
                ThisMainExtension.ThisData.Beam.Section.materialName = "<By Category>";
            else
            {
                // testing the structural element
                if (REXGeometryRvt.GetStructuralMaterialType(beam_mat) != StructuralAssetClass.Metal)
                    throw new ConnectionGenerationException(Texts.RVT_ERROR_BeamMaterialInvalid);
                ThisMainExtension.ThisData.Beam.Section.materialName = beam_mat.Name;
            }
            if (col_mat == null)
                ThisMainExtension.ThisData.Column.materialName = "<By Category>";
            else
            {
                if (REXGeometryRvt.GetStructuralMaterialType(col_mat) != StructuralAssetClass.Metal)
                    throw new ConnectionGenerationException(Texts.RVT_ERROR_ColumnMaterialInvalid);
                ThisMainExtension.ThisData.Column.materialName = col_mat.Name;
            }
            // Family and type names are copied unconverted, for the beam section and the column
            // alike; only the dimensions further down go through the unit scale.
            ThisMainExtension.ThisData.Column.familyName = column_fi.Symbol.Family.Name;
            ThisMainExtension.ThisData.Beam.Section.familyName = beam_fi.Symbol.Family.Name;
            ThisMainExtension.ThisData.Column.name = column_fi.Name;
            ThisMainExtension.ThisData.Beam.Section.name = beam_fi.Name;
            // the dimensions in the header are not in unit of ETiposBase.cs, so a transformation of ETiposBase.cs units to header units are needed
            double scale = ThisExtension.Units.Interface(1, EUnitType.UT_Length, REXInterfaceType.REX);
            // converting checks sections dims to the sections limitations
            if (beam.sectionBase.type != REXSectionType.I || Math.Abs(beam.sectionBase.Dimens.bf - beam.sectionBase.Dimens.bf2) >
                REXGeometry.EpsilonLength || Math.Abs(beam.sectionBase.Dimens.tf - beam.sectionBase.Dimens.tf2) > REXGeometry.EpsilonLength)
                throw new ConnectionGenerationException(Texts.RVT_ERROR_BeamSectionInvalid);
            if (column.sectionBase.type != REXSectionType.I || Math.Abs(column.sectionBase.Dimens.bf - column.sectionBase.Dimens.bf2) >
                REXGeometry.EpsilonLength || Math.Abs(column.sectionBase.Dimens.tf - column.sectionBase.Dimens.tf2) > REXGeometry.EpsilonLength)
                throw new ConnectionGenerationException(Texts.RVT_ERROR_ColumnSectionInvalid);
            // Each dimension is divided by scale, the interface value of one length unit, which
            // turns it into the unit ThisData uses. Example: if scale is 2, an h of 0.6 is stored
            // as 0.3. The values are assigned one by one for both members and all five dimensions.
            ThisMainExtension.ThisData.Beam.Section.Dimens.h = beam.sectionBase.Dimens.h / scale;
            ThisMainExtension.ThisData.Beam.Section.Dimens.bf = beam.sectionBase.Dimens.bf / scale;
            ThisMainExtension.ThisData.Beam.Section.Dimens.b = beam.sectionBase.Dimens.b / scale;
            ThisMainExtension.ThisData.Beam.Section.Dimens.tf = beam.sectionBase.Dimens.tf / scale;
            ThisMainExtension.ThisData.Beam.Section.Dimens.tw = beam.sectionBase.Dimens.tw / scale;
            ThisMainExtension.ThisData.Column.Dimens.h = column.sectionBase.Dimens.h / scale;
            ThisMainExtension.ThisData.Column.Dimens.bf = column.sectionBase.Dimens.bf / scale;
            ThisMainExtension.ThisData.Column.Dimens.b = column.sectionBase.Dimens.b / scale;
            ThisMainExtension.ThisData.Column.Dimens.tf = column.sectionBase.Dimens.tf / scale;
            ThisMainExtension.ThisData.Column.Dimens.tw = column.sectionBase.Dimens.tw / scale;
        }

        /// <summary>
        /// Sets the connection geometry.
        /// </summary>
        private void SetConnectionGeometry()
        {
            // Sets the tolerance used by every epsilon test in this file: the parallel test,
            // section symmetry, orientation angles and column extension. It is a static
            // assignment, so it stays in force after this method returns.
            REXGeometry.EpsilonLength = .005;
            FamilyInstance beam_fi = Connection_B2CEP.beam.element;
            FamilyInstance column_fi = Connection_B2CEP.column.element;

            // Builds the analyser from the command data and reads each member's steel section
            // description. A null result means the section could not be interpreted, and it is
            // reported as an invalid section for that member.
            REXAnalyseElement an = new REXAnalyseElement(CommandData);
            REXElement beam = an.GetElemSteel(beam_fi);
            REXElement column = an.GetElemSteel(column_fi);
            if (beam == null)
                throw new ConnectionGenerationException(Texts.RVT_ERROR_BeamSectionInvalid);
            if (column == null)
                throw new ConnectionGenerationException(Texts.RVT_ERROR_ColumnSectionInvalid);

            // Material and section validation runs before any geometric work. An unsupported
            // member therefore fails before the connection coordinate system is touched.
            SetBeamAndColumnParameters(beam, beam_fi, column, column_fi);
            REXxyz intersect_col, intersect_beam, pt_o_col, pt_o_beam;
            // Each call yields two points on the member's centerline, intersect_* and pt_o_*. The
            // vectors v1 (beam) and v2 (column) below are built as pt_o minus intersect. The calls
            // differ only in the flag passed as shown.
            if (!ConnectionAnalyzer.GetGlobalCenterLineLocationBased(column_fi, column, out intersect_col, out pt_o_col, true))
                throw new ConnectionGenerationException(Texts.RVT_ERROR_ColumnGeometryInvalid);
            if (!(ConnectionAnalyzer.GetGlobalCenterLineLocationBased(beam_fi, beam, out intersect_beam, out pt_o_beam, false)))
                throw new ConnectionGenerationException(Texts.RVT_ERROR_BeamGeometryInvalid);

            // When the absolute dot product of the beam and column vectors lies within
            // EpsilonLength of 1, the members are treated as parallel and no joint is formed.
            // Example: v1 = (1,0,0) and v2 = (0,0,1) give 0 and pass; v1 = v2 = (0,0,1) give 1 and
            // throw.
            REXxyz v1 = pt_o_beam - intersect_beam, v2 = pt_o_col - intersect_col;
            // testing if the two lines are parallel
            if (Math.Abs(Math.Abs(v1.DotProduct(v2)) - 1) < REXGeometry.EpsilonLength)
                throw new ConnectionGenerationException(Texts.RVT_ERROR_ConnectionGeometryInvalid);
            // "Determine Connection_B2CEP.X vector"
            // converting the Connection_B2CEP.Y local axis
            if (v2.z < 0)
            {
                // Makes the column direction point upward. The two column points are swapped with
                // it, so pt_o_col - intersect_col still equals v2. Example: v2 = (0,0,-3) becomes
                // (0,0,3), and intersect_col becomes the lower point.
                v2 = v2 * (-1);
                RvtCa.Replace(ref intersect_col, ref pt_o_col);
            }
            // Builds a right-handed frame. Y runs along the column, X = beam × Y is normal to the
            // beam–column plane, and Z = Y × X is the beam direction with its Y part removed.
            // Example: beam (1,0,0) and column (0,0,1) give X = (0,-1,0) and Z = (1,0,0).
            REXxyz Y = v2.GetUnitVector();
            // converting the Connection_B2CEP.X local axis
            REXxyz X = v1.GetUnitVector().CrossProduct(Y).GetUnitVector();
            REXxyz Z = Y.CrossProduct(X).GetUnitVector();

            // Sets the 3D Transormation matrix to origin and axis of Connection_B2CEP
            ConnectionAnalyzer.SetConnectionLCS(X, Z, Y, intersect_col);

            // Determined intersect_beam  in order to the new origin and Connection_B2CEP.X
            // recalculation for the new origin
            if (!ConnectionAnalyzer.GetGlobalCenterLineLocationBased(beam_fi, beam, out intersect_beam, out pt_o_beam, true, true))
                throw new ConnectionGenerationException(Texts.RVT_ERROR_BeamGeometryInvalid);
            // Once the local system is set, the beam centerline is read again with the extra flag.
            // The two centerlines must then cross, so skew or disjoint members are rejected here.
            if (!ConnectionAnalyzer.IsLineCrossingLine(intersect_col, pt_o_col, intersect_beam, pt_o_beam))
                throw new ConnectionGenerationException(Texts.RVT_ERROR_ConnectionGeometryInvalid);
            // reversed starts as true and is passed by reference together with all four endpoints.
            // Its final value is stored on the beam and decides whether the transform's Y basis is
            // flipped below.
            bool reversed = true;
            if (!ConnectionAnalyzer.GetLocLineOnProfInterWithEl(column, ref intersect_beam, ref pt_o_beam, ref intersect_col,
                ref pt_o_col, ref reversed))
                throw new ConnectionGenerationException(Texts.RVT_ERROR_BeamGeometryInvalid);

            // AX and BX lie on the column line, from half a beam depth below intersect_col to one
            // beam depth beyond pt_o_col. h is the beam depth already stored in ThisData. The beam
            // line is intersected with the line through these two points to get the joint point
            // Po.
            REXxyz AX = ThisMainExtension.ThisData.Beam.Section.Dimens.h * Y + pt_o_col;
            REXxyz BX = intersect_col - ThisMainExtension.ThisData.Beam.Section.Dimens.h / 2 * Y;
            // Determined intersect_beam  in order to the new origin and Connection_B2CEP.X
            // recalculation in order to Interscection
            Connection_B2CEP.beam.reversed = reversed;
            // When reversed, TransformObj.BasisY is replaced by -Z. Every later read of BasisY,
            // including the normal Z1 below, sees the flipped direction.
            if (reversed)
                ConnectionAnalyzer.TransformObj.BasisY = new double[] { -Z.x, -Z.y, -Z.z };
            if (!REXGeometry.IsIntersectionLine3D(BX.getDblArray(), AX.getDblArray(), intersect_beam.getDblArray(),
                                                pt_o_beam.getDblArray(), true, out double[] p))
                throw new ConnectionGenerationException(Texts.RVT_ERROR_ConnectionGeometryInvalid);
            // p holds the intersection returned above. Po is the joint point that the beam and
            // column offsets below are measured from.
            REXxyz Po = new REXxyz(p);
            // testing that the difference between old origin from the new origin is less than the beam lenght (along Y)
            ConnectionAnalyzer.GetCenterBoxLine(beam, out REXxyz start_pnt, out REXxyz end_pnt);
            // start_pnt and end_pnt span the beam's bounding centerline. They are ordered against
            // the beam centerline before start_pnt is treated as the beam end nearest the joint.
            ConnectionAnalyzer.OrderLineDueToLine(ref start_pnt, ref end_pnt, intersect_beam, pt_o_beam);
            // testing the distance between center points relative to the beam and column
            double len_beam_diff = (start_pnt - Po).GetLength();
            Connection_B2CEP.beam.inside = false;
            double tmp;
            // The allowed gap depends on direction. If Po→start_pnt runs the same way as
            // start_pnt→pt_o_beam, the limit is five column flange thicknesses; otherwise it is
            // the full column depth.
            if (ConnectionAnalyzer.IsLineOrientedAs(Po, start_pnt, start_pnt, pt_o_beam))
                tmp = 5 * column.sectionBase.Dimens.tf;
            else
                tmp = column.sectionBase.Dimens.h;
            if ((len_beam_diff > tmp) && Connection_B2CEP.beam.inside)
                throw new ConnectionGenerationException(Texts.RVT_ERROR_ConnectionGeometryInvalid);

            // dx is the distance from the joint to the beam end. Base converts it from interface
            // units into base units, the opposite direction to the Interface scale used elsewhere
            // in this class.
            Connection_B2CEP.beam.dx = ThisExtension.Units.Base(len_beam_diff, EUnitType.UT_Length, REXInterfaceType.REX);
            // dxup is the column length from Po to pt_o_col. It is made negative when
            // IsPointOnLine reports Po off the intersect_col–pt_o_col line, so the sign carries
            // which side Po lies on.
            double len_col_diff1 = (pt_o_col - Po).GetLength();
            if (!REXGeometry.IsPointOnLine(intersect_col, pt_o_col, Po))
                len_col_diff1 *= (-1);
            Connection_B2CEP.column.dxup =
                ThisExtension.Units.Base(len_col_diff1, EUnitType.UT_Length, REXInterfaceType.REX);
            // dxdown is the plain distance from the lower column point to Po and is never negated,
            // unlike dxup.
            double len_col_diff2 = (Po - intersect_col).GetLength();
            Connection_B2CEP.column.dxdown =
                ThisExtension.Units.Base(len_col_diff2, EUnitType.UT_Length, REXInterfaceType.REX);

            double angle;
            REXxyz Z1 = null;
            REXxyz ptEndCol = null;

            ptEndCol = pt_o_beam;
            // Normal of column-beam connection
            Z1 = new REXxyz(ConnectionAnalyzer.TransformObj.BasisY);

            // Called after the local system is set and after any BasisY flip. It also rejects
            // rotated members before contours are built.
            SetBeamAndColumnOrient(beam, column, intersect_col, pt_o_col, intersect_beam, pt_o_beam);

            // define centerline in given LCS
            angle = ConnectionAnalyzer.GetAngleOfCurveInConnection(Po, ptEndCol);

            // The face whose normal matches Z1 is kept as the host face, and Po is moved half a
            // column depth along Z1. This carries the point from the column axis to the column's
            // outer flange, where CreateConnection places the instance.
            Face cutting_face = ConnectionAnalyzer.getFaceOfNormal(Z1, column_fi, true);
            Po = (Z1 * (column.sectionBase.Dimens.h / 2) + Po);
            Connection_B2CEP.Point = Po;
            Connection_B2CEP.face = cutting_face;
            Connection_B2CEP.Normal = Z1;
            // The beam angle is stored with the opposite sign of the curve angle measured from Po
            // toward the beam's far point.
            ThisMainExtension.ThisData.Beam.angle = -angle;
        }

        /// <summary>Sets the beam and column orient.</summary>
        /// <param name="beam">B</param>
        /// <param name="column">The column.</param>
        /// <param name="ptColStart">The pt column start.</param>
        /// <param name="ptColEnd">The pt column end.</param>
        /// <param name="ptBeamStart">The pt beam start.</param>
        /// <param name="ptBeamEnd">The pt beam end.</param>
        /// <exception cref="ConnectionGenerationException">
        /// </exception>
        private void SetBeamAndColumnOrient(REXElement beam, REXElement column, REXxyz ptColStart, REXxyz ptColEnd, REXxyz ptBeamStart, REXxyz ptBeamEnd)
        {
            // Test orientation of column and beam
            double alfaCol = ConnectionAnalyzer.GetAngleOfEl(ptColStart, ptColEnd, column);
            // Only angles of 0 or ±π, within EpsilonLength, are accepted for either member.
            // Example: 3.1400 differs from π by about 0.0016 and passes, while 1.5708 (a quarter
            // turn) throws the geometry error for that member.
            double alfaBm = ConnectionAnalyzer.GetAngleOfEl(ptBeamStart, ptBeamEnd, beam);
            if (Math.Abs(alfaCol) > REXGeometry.EpsilonLength && Math.Abs(Math.Abs(alfaCol) - Math.PI) > REXGeometry.EpsilonLength)
                throw new ConnectionGenerationException(Texts.RVT_ERROR_ColumnGeometryInvalid);
            if (Math.Abs(alfaBm) > REXGeometry.EpsilonLength && Math.Abs(Math.Abs(alfaBm) - Math.PI) > REXGeometry.EpsilonLength)
                throw new ConnectionGenerationException(Texts.RVT_ERROR_BeamGeometryInvalid);
            // transform multiple section to prismatic contour
            Connection_B2CEP.beam.contour = ConnectionAnalyzer.GetProfileInLocalConnection(ptBeamStart, ptBeamEnd, beam, false);
            // Both contours are taken without the last flag, in the connection's local system, for
            // the beam points and the column points.
            Connection_B2CEP.column.contour = ConnectionAnalyzer.GetProfileInLocalConnection(ptColStart, ptColEnd, column, false);

            // transform dimens from Revit units to Base
            Recalculate2Base(Connection_B2CEP.beam.contour);
            // Contours are converted in place from Revit units to base units, so later consumers
            // of beam.contour and column.contour see base units.
            Recalculate2Base(Connection_B2CEP.column.contour);
        }

        /// <summary>Creates the connection in host application (Revit).</summary>
        private object CreateConnection()
        {
            FamilyInstance result = null;
            // scale converts one base length unit into interface units. It is used below only for
            // the bolted end-extension value.
            double scale = ThisExtension.Units.Interface(1, EUnitType.UT_Length, REXInterfaceType.REX);
            // Model edits before placement happen only in the interactive path. The user may be
            // asked to extend a short column, and the beam is coped and extended by its needed
            // length converted to interface units. API calls skip all of this.
            if (!IsAPIContext())
            {
                ExtendColumn();
                double beam_ext = ThisExtension.Units.Interface(Connection_B2CEP.beam.GetExtensionNeeded(), EUnitType.UT_Length, REXInterfaceType.REX);
                bool cope_result = ConnectionAnalyzer.CopeAndExtendBeam(!Connection_B2CEP.beam.reversed, beam_ext,
                                                                        Connection_B2CEP.beam.element, Connection_B2CEP.column.element);
                // extendBeam becomes true only when coping failed, and extendColumn is reset. Both
                // are set before the connection data is saved further down.
                Connection_B2CEP.extendBeam = !cope_result;
                Connection_B2CEP.extendColumn = false;

            }
            string familyName = "";
            // An existing instance is replaced. Its id is taken out of both id lists, it is
            // deleted, and its family is deleted too once no other instance uses the symbol; that
            // family name is then reused.
            if (Connection_B2CEP.element != null)
            {
                Connection_B2CEP.BeamConnectionList.Remove(Connection_B2CEP.element.Id.Value);
                Connection_B2CEP.ColumnConnectionList.Remove(Connection_B2CEP.element.Id.Value);
                FamilySymbol temp = Connection_B2CEP.element.Symbol;

                CommandData.Application.ActiveUIDocument.Document.Delete(Connection_B2CEP.element.Id);
                // if there are not any other instances in other connections in active document, the symbol is deleted
                if (GetFamilyInstanceOfSymbol(temp).Count == 0)
                {
                    familyName = temp.Family.Name;
                    CommandData.Application.ActiveUIDocument.Document.Delete(temp.Family.Id);
                }
            }
            // An empty name means no family was deleted and reused, so a fresh name is built from
            // the column and beam ids.
            if (familyName == "")
                familyName = GetFamilyName(Connection_B2CEP.column.element.Id.Value, Connection_B2CEP.beam.element.Id.Value);
            // The last argument is true only outside the API context, as in the other interactive
            // checks in this method.
            @FamilySymbol fs = base.CreateConnection(familyName, Texts.RVT_Type, !IsAPIContext());
            if (fs != null)
            {
                // The face is looked up again on the current column by the stored Normal. When
                // none matches, the face captured in SetConnectionGeometry is used instead.
                Face cutting_face = ConnectionAnalyzer.getFaceOfNormal(Connection_B2CEP.Normal, Connection_B2CEP.column.element, true);
                if (cutting_face == null)
                    cutting_face = Connection_B2CEP.face;

                // A Revit family symbol has to be active before instances of it can be placed.
                fs.Activate();
                FamilyInstance fi;
                // create instance
                fi = CommandData.Application.ActiveUIDocument.Document.Create.NewFamilyInstance(cutting_face, RvtCa.GetRvtXYZ(Connection_B2CEP.Point), new XYZ(0, 0, -1), fs);
                // result is what Execute returns; it stays null when no symbol could be created.
                result = fi;
                // set material values to the parameters of the FamilyInstance
                SetMaterials(fi);
                // throwing information about the changed parameters(dependent to the solution) to Extension (with setting the dirty flag).
                if (fi != null)
                {
                    // The new id goes into both lists before saving, so the beam and column
                    // records point at this instance. The lists were cleared of the old id above.
                    Connection_B2CEP.BeamConnectionList.Add(fi.Id.Value);
                    Connection_B2CEP.ColumnConnectionList.Add(fi.Id.Value);
                    // save Revit family in Revit parameters
                    ThisMainExtension.ThisData.AdditionalParameters = Connection_B2CEP;
                    // Three saves run in sequence, each preceded by its own context pair. The beam
                    // and column get connection-context data for their side; the instance gets
                    // universal data in the complex context. Changing the order or the contexts
                    // changes what each element stores.
                    ThisMainExtension.ThisData.SerializeContext = ESerializeContext.connection;
                    Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.beam;
                    SaveToHost(Connection_B2CEP.beam.element, ThisMainExtension);
                    Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.column;
                    SaveToHost(Connection_B2CEP.column.element, ThisMainExtension);
                    ThisMainExtension.ThisData.SerializeContext = ESerializeContext.universal;
                    Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.complex;
                    SaveToHost(fi, ThisMainExtension);
                }
                // The end extension is the front plate thickness converted to interface units when
                // bolted, and 0 otherwise. Example: thick 0.02 and scale 1 give 0.02.
                double bolt_hole = 0;
                if (ThisData.Global.isBolted)
                    bolt_hole = scale * ThisData.Plates.Front.Params.Dimens.thick;
                // This runs whenever a symbol was created, even if the placed instance was null.
                REXGeometryRvt.SetParameter(Connection_B2CEP.beam.element, BuiltInParameter.STRUCTURAL_BEAM_END1_EXTENSION_ADJUSTMENT, bolt_hole);
            }
            else
            {
                // A failed generation is reported only in interactive use; API callers just
                // receive null.
                if (!IsAPIContext())
                    MessageBox.Show(ThisExtension.GetWindowForParent(), Texts.RVT_ERROR_GenerationFailed, Texts.REX_ModuleDescription);
            }
            return result;
        }

        /// <summary> Extends the column in Revit model</summary>
        private void ExtendColumn()
        {
            // Both needed extensions are in base units. The user is asked only when either one
            // exceeds EpsilonLength, and answering No leaves the column unchanged.
            double extension_top = Connection_B2CEP.column.GetExtensionNeeded(true);
            double extension_bottom = Connection_B2CEP.column.GetExtensionNeeded(false);
            if (extension_top > REXGeometry.EpsilonLength || extension_bottom > REXGeometry.EpsilonLength)
            {
                if (MessageBox.Show(ThisExtension.GetWindowForParent(), Texts.RVT_ERROR_Column2ShortExtend, Texts.REX_ModuleDescription, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Each value is converted to interface units and then compared with
                    // EpsilonLength again. The top and bottom ends are extended independently.
                    extension_top = ThisExtension.Units.Interface(extension_top, EUnitType.UT_Length, REXInterfaceType.REX);
                    extension_bottom = ThisExtension.Units.Interface(extension_bottom, EUnitType.UT_Length, REXInterfaceType.REX);
                    if (extension_top > REXGeometry.EpsilonLength)
                        ConnectionAnalyzer.ExtendColumn(true, extension_top, Connection_B2CEP.column.element);
                    if (extension_bottom > REXGeometry.EpsilonLength)
                        ConnectionAnalyzer.ExtendColumn(false, extension_bottom, Connection_B2CEP.column.element);
                }
            }
        }

        /// <summary> Sets material to family instance </summary>
        private void SetMaterials(FamilyInstance fi)
        {
            // SetMaterial is called for twelve parts in turn: front plate, beam stiffener, both
            // brackets, the column stiffeners, both column plates, both tension parts, and the
            // column and beam themselves.
            SetMaterial(fi, Connection_B2CEP.frontPlate);
            SetMaterial(fi, Connection_B2CEP.BeamVerStiff);
            SetMaterial(fi, Connection_B2CEP.BracketLower);
            SetMaterial(fi, Connection_B2CEP.BracketUpper);
            SetMaterial(fi, Connection_B2CEP.ColAddStiff);
            SetMaterial(fi, Connection_B2CEP.ColHorStiff);
            SetMaterial(fi, Connection_B2CEP.ColumnPlateLower);
            SetMaterial(fi, Connection_B2CEP.ColumnPlateUpper);
            SetMaterial(fi, Connection_B2CEP.TensionLower);
            SetMaterial(fi, Connection_B2CEP.TensionUpper);
            SetMaterial(fi, Connection_B2CEP.column);
            SetMaterial(fi, Connection_B2CEP.beam);
        }

        /// <summary> Finds common item in two list of wanted type</summary>
        private long FindCommonId(List<long> idl1, List<long> idl2)
        {
            // Returns the first id of idl1, in list order, that also occurs in idl2, or -1 when
            // none does or either list is empty. Example: idl1 {5, 9} and idl2 {9, 5} return 5.
            foreach (long l1 in idl1)
            {
                int i1 = (int)l1;
                foreach (long l2 in idl2)
                {
                    int i2 = (int)l2;
                    if (i1 == i2)
                        return i1;
                }
            }
            return -1;
        }

        /// <summary> Gets the list of family instances that are made with in the family type </summary>
        private List<FamilyInstance> GetFamilyInstanceOfSymbol(FamilySymbol fs)
        {
            List<FamilyInstance> fiList = new List<FamilyInstance>();
            // Every FamilyInstance in the active document is scanned and compared with fs. The
            // cost therefore grows with the model size, not with the size of the connection.
            List<Element> elList = new List<Element>(REXGeometryRvt.FilterElements(ActiveDocument, new Type[] { typeof(FamilyInstance) }));
            foreach (Element elem in elList)
            {
                FamilyInstance fi = elem as FamilyInstance;
                if (fi != null && fi.Symbol == fs)
                    fiList.Add(fi);
            }
            return fiList;
        }

        /// <summary> Gets a name of family from ids of instances in the model </summary>
        private string GetFamilyName(long col, long beam)
        {
            // The name is the base text plus "(col,beam)". Apostrophes are appended while
            // RevitData.Families already holds that key, for at most 50 tries. Example: ids 101
            // and 202 give "...(101,202)", then "...(101,202)'" if that name is taken.
            string name = Texts.RVT_FamilyName;
            name += "(" + col + "," + beam + ")";
            string general_name = name;
            bool founded = false;
            for (int i = 0; i < 50; i++)
            {
                if (RevitData.Families.ContainsKey(name))
                    name += "'";
                else
                {
                    founded = true;
                    break;
                }
            }
            // If all 50 tries were taken, a Guid string is appended to the name without
            // apostrophes.
            if (!founded)
                name = general_name + new Guid().ToString();

            return name;
        }
        #endregion
        #region override methods

        /// <summary>Creates connection object where all essential data are stored. </summary>
        /// <returns>The connection object.</returns>
        public override REXRvtSteelConnection<Data, REXRevitData_B2CEP, ConnectionB2C, Extension> CreateConnectionObject()
        {
            // The new connection object receives this factory.
            return new ConnectionB2C(this);
        }

        /// <summary>Creates the Revit data object. In Revit data are stored in databases.</summary>
        /// <returns>The data object in which all databases are stored.</returns>
        public override REXRevitData CreateRevitDataObject()
        {
            // The Revit data object is created for ThisExtension.
            return new REXRevitData_B2CEP(ThisExtension);
        }

        /// <summary>Gets the generation description.</summary>
        /// <returns>The generation description.</returns>
        public override string GetGenerationDescription()
        {
            return Texts.RVT_ConnectionGeneration;
        }

        /// <summary>Gets the module description.</summary>
        /// <returns>The module description.</returns>
        public override string GetModuleDescription()
        {
            return Texts.REX_ModuleDescription;
        }

        /// <summary>Sets default parameters for connection.</summary>
        public override void SetDataParameters()
        {
            // Databases are pushed into the data first, ahead of every MaterialSteelNames lookup
            // below. Those lookups index element 0, so the list must not be empty.
            var data = ThisMainExtension.ThisData;
            RevitData.SetDatabasesToData();
            // A connection not read from the model gets defaults derived from the beam and column
            // sizes. One that was read only has its material names checked.
            if (!Connection_B2CEP.Serialized)
            {
                data.Global.isFromStructure = true;
                // needed for empty connection 
                data.Global.defComponentMaterialName = RevitData.MaterialSteelNames[0]; // not necessary for the connection is set from elements
                // Front plate defaults are column width for dimX, beam depth for dimY and column
                // flange thickness for thick.
                Connection_B2CEP.frontPlate.Parameters.Params.Dimens.dimX = Connection_B2CEP.column.Parameters.Dimens.b;
                Connection_B2CEP.frontPlate.Parameters.Params.Dimens.dimY = Connection_B2CEP.beam.Parameters.Section.Dimens.h;
                Connection_B2CEP.frontPlate.Parameters.Params.Dimens.thick = Connection_B2CEP.column.Parameters.Dimens.tf;
                Connection_B2CEP.frontPlate.Parameters.Params.Dimens.materialName = RevitData.MaterialSteelNames[0];
                // One horizontal bolt spacing of 70% of the plate width is set. Example: dimX 0.30
                // gives 0.21.
                double tmp = Connection_B2CEP.frontPlate.Parameters.Params.Dimens.dimX * 0.7;
                Connection_B2CEP.Bolts.Parameters.horSpac = new List<double> { tmp };
                Connection_B2CEP.Bolts.Parameters.verSpac.Clear();
                // Plate height minus 0.1 is spread over rows-1 equal gaps. Example: dimY 0.50 and
                // 4 rows give (0.50-0.1)/3 ≈ 0.133, added three times. tmp is reused as the column
                // plates' position.
                tmp = (Connection_B2CEP.frontPlate.Parameters.Params.Dimens.dimY - 0.1) / (Connection_B2CEP.Bolts.Parameters.rows - 1);
                for (int i = 0; i < Connection_B2CEP.Bolts.Parameters.rows - 1; i++)
                    Connection_B2CEP.Bolts.Parameters.verSpac.Add(tmp);
                // Column plates are half the beam depth high and half the column width minus the
                // web thickness wide. They sit at half the vertical bolt gap and are off by
                // default. Example: b 0.30 and tw 0.01 give dimX 0.14.
                Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.dimY = Connection_B2CEP.beam.Parameters.Section.Dimens.h / 2;
                Connection_B2CEP.ColumnPlateUpper.Parameters.pos = tmp / 2;
                Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.dimX = Connection_B2CEP.column.Parameters.Dimens.b / 2 -
                                                                                Connection_B2CEP.column.Parameters.Dimens.tw;
                Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.materialName = RevitData.MaterialSteelNames[0];
                Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.thick = Connection_B2CEP.column.Parameters.Dimens.tf;
                Connection_B2CEP.ColumnPlateUpper.Parameters.exist = false;
                // The lower column plate copies the upper plate's dimX and dimY.
                Connection_B2CEP.ColumnPlateLower.Parameters.Params.Dimens.dimY = Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.dimY;
                Connection_B2CEP.ColumnPlateLower.Parameters.pos = tmp / 2;
                Connection_B2CEP.ColumnPlateLower.Parameters.Params.Dimens.dimX = Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.dimX;
                Connection_B2CEP.ColumnPlateLower.Parameters.Params.Dimens.materialName = RevitData.MaterialSteelNames[0];
                Connection_B2CEP.ColumnPlateLower.Parameters.Params.Dimens.thick = Connection_B2CEP.column.Parameters.Dimens.tf;
                Connection_B2CEP.ColumnPlateLower.Parameters.exist = false;
                Connection_B2CEP.BracketLower.Parameters.materialName = RevitData.MaterialSteelNames[0];
                Connection_B2CEP.BracketUpper.Parameters.materialName = RevitData.MaterialSteelNames[0];
                // Brackets take their height, flange, web and width from the beam, and their
                // length is 1.2 × height. Example: h 0.40 gives length 0.48. Only the lower
                // bracket is enabled.
                tmp = Connection_B2CEP.beam.Parameters.Section.Dimens.h;
                Connection_B2CEP.BracketLower.Parameters.height = tmp;
                Connection_B2CEP.BracketUpper.Parameters.height = tmp;
                tmp = 1.2 * tmp;
                Connection_B2CEP.BracketLower.Parameters.length = tmp;
                Connection_B2CEP.BracketUpper.Parameters.length = tmp;
                tmp = Connection_B2CEP.beam.Parameters.Section.Dimens.tf;
                Connection_B2CEP.BracketLower.Parameters.flange = tmp;
                Connection_B2CEP.BracketUpper.Parameters.flange = tmp;
                tmp = Connection_B2CEP.beam.Parameters.Section.Dimens.tw;
                Connection_B2CEP.BracketLower.Parameters.web = tmp;
                Connection_B2CEP.BracketUpper.Parameters.web = tmp;
                tmp = Connection_B2CEP.beam.Parameters.Section.Dimens.b;
                Connection_B2CEP.BracketLower.Parameters.width = tmp;
                Connection_B2CEP.BracketUpper.Parameters.width = tmp;
                Connection_B2CEP.BracketLower.Parameters.type = Data.BracketParams.Type.bracket;
                Connection_B2CEP.BracketUpper.Parameters.type = Data.BracketParams.Type.none;
                Connection_B2CEP.BeamVerStiff.Parameters.exist = true;
                Connection_B2CEP.BeamVerStiff.Parameters.materialName = RevitData.MaterialSteelNames[0];
                // The beam stiffener uses the beam web thickness for both thicknesses, and both
                // stiffener groups start enabled.
                tmp = Connection_B2CEP.beam.Parameters.Section.Dimens.tw;
                Connection_B2CEP.BeamVerStiff.Parameters.upThick = tmp;
                Connection_B2CEP.BeamVerStiff.Parameters.downThick = tmp;
                Connection_B2CEP.ColHorStiff.Parameters.exist = true;
                Connection_B2CEP.ColHorStiff.Parameters.materialName = RevitData.MaterialSteelNames[0];
                // The column web thickness is reused for the horizontal stiffeners, the double
                // diagonal and the additional plate.
                tmp = Connection_B2CEP.column.Parameters.Dimens.tw;
                Connection_B2CEP.ColHorStiff.Parameters.upThick = tmp;
                Connection_B2CEP.ColHorStiff.Parameters.downThick = tmp;
                Connection_B2CEP.ColAddStiff.Parameters.Diagonal.materialName = RevitData.MaterialSteelNames[0];
                Connection_B2CEP.ColAddStiff.Parameters.Diagonal.thick = tmp;
                Connection_B2CEP.ColAddStiff.Parameters.Diagonal.type = Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.dbl;
                Connection_B2CEP.ColAddStiff.Parameters.Plate.Dimens.thick = tmp;
                Connection_B2CEP.ColAddStiff.Parameters.Plate.bilateral = false;
                // The additional plate is square, with a side of 70% of the column's clear web
                // height. Example: h 0.30 and tf 0.02 give 0.7 × 0.26 = 0.182.
                tmp = 0.7 * (Connection_B2CEP.column.Parameters.Dimens.h - 2 * Connection_B2CEP.column.Parameters.Dimens.tf);
                Connection_B2CEP.ColAddStiff.Parameters.Plate.Dimens.dimX = tmp;
                Connection_B2CEP.ColAddStiff.Parameters.Plate.Dimens.dimY = tmp;
                Connection_B2CEP.ColAddStiff.Parameters.Plate.Dimens.materialName = RevitData.MaterialSteelNames[0];
                // Every weld size, for brackets, flange, plate, stiffener and web, defaults to
                // 0.006.
                data.Welds.BracketUp.flange = .006;
                data.Welds.BracketUp.web = .006;
                data.Welds.BracketLow.flange = .006;
                data.Welds.BracketLow.web = .006;
                data.Welds.flange = .006;
                data.Welds.Plate.hor = .006;
                data.Welds.Plate.ver = .006;
                data.Welds.stiff = .006;
                data.Welds.web = .006;
            }
            else
            {
                // each element should have at least one material of family
                if (!RevitData.MaterialSteelNames.Contains(Connection_B2CEP.frontPlate.Parameters.Params.Dimens.materialName))
                    Connection_B2CEP.frontPlate.Parameters.Params.Dimens.materialName = RevitData.MaterialSteelNames[0];
                // Any stored material name no longer in MaterialSteelNames falls back to the first
                // entry. The same test is repeated for each component.
                if (!RevitData.MaterialSteelNames.Contains(Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.materialName))
                    Connection_B2CEP.ColumnPlateUpper.Parameters.Params.Dimens.materialName = RevitData.MaterialSteelNames[0];
                if (!RevitData.MaterialSteelNames.Contains(Connection_B2CEP.ColumnPlateLower.Parameters.Params.Dimens.materialName))
                    Connection_B2CEP.ColumnPlateLower.Parameters.Params.Dimens.materialName = RevitData.MaterialSteelNames[0];
                if (!RevitData.MaterialSteelNames.Contains(Connection_B2CEP.BracketLower.Parameters.materialName))
                    Connection_B2CEP.BracketLower.Parameters.materialName = RevitData.MaterialSteelNames[0];
                if (!RevitData.MaterialSteelNames.Contains(Connection_B2CEP.BracketUpper.Parameters.materialName))
                    Connection_B2CEP.BracketUpper.Parameters.materialName = RevitData.MaterialSteelNames[0];
                if (!RevitData.MaterialSteelNames.Contains(Connection_B2CEP.BeamVerStiff.Parameters.materialName))
                    Connection_B2CEP.BeamVerStiff.Parameters.materialName = RevitData.MaterialSteelNames[0];
                if (!RevitData.MaterialSteelNames.Contains(Connection_B2CEP.ColHorStiff.Parameters.materialName))
                    Connection_B2CEP.ColHorStiff.Parameters.materialName = RevitData.MaterialSteelNames[0];
                if (!RevitData.MaterialSteelNames.Contains(Connection_B2CEP.ColAddStiff.Parameters.Diagonal.materialName))
                    Connection_B2CEP.ColAddStiff.Parameters.Diagonal.materialName = RevitData.MaterialSteelNames[0];
                if (!RevitData.MaterialSteelNames.Contains(Connection_B2CEP.ColAddStiff.Parameters.Plate.Dimens.materialName))
                    Connection_B2CEP.ColAddStiff.Parameters.Plate.Dimens.materialName = RevitData.MaterialSteelNames[0];
            }
        }

        /// <summary> Commeand to create connection in host application.</summary>
        public override void OnRun()
        {
            // The created instance is discarded here; Execute returns it instead.
            CreateConnection();
        }

        /// <summary>Defines the procedure of removal of family instance.</summary>
        /// <param name="implemented">in this case it is always true.</param>
        /// <returns>True if successed.</returns> 
        public override bool OnClear(out bool implemented)
        {
            implemented = true;
            // Only connection, beam and column instances from the selection are considered.
            List<FamilyInstance> CollectedSelection = GetB2CEPElementsFromSelection();
            List<FamilyInstance> AllConnections = new List<FamilyInstance>();
            List<long> IDsToDelete = new List<long>();
            // The connection context is set before the member loads below, so LoadFromHost fills
            // the members' connection id lists.
            ThisMainExtension.ThisData.SerializeContext = ESerializeContext.connection;
            ThisMainExtension.ThisData.AdditionalParameters = Connection_B2CEP;

            // first collect the connections, also those attached to selected columns and beams
            foreach (FamilyInstance fi in CollectedSelection)
            {
                // Selected connection instances are taken directly. Selected columns and beams
                // contribute every connection id stored on them, each id added only once.
                if (fi.Category.Id.Value == REXGeometryRvt.REXCategoryBIC.ConnectionBC)
                {
                    if (!IDsToDelete.Contains(fi.Id.Value))
                    { IDsToDelete.Add(fi.Id.Value); }
                }
                else if (fi.Category.Id.Value == REXGeometryRvt.REXCategoryBIC.Column)
                {
                    Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.column;
                    if (LoadFromHost(fi, ThisMainExtension))
                        foreach (long id_lg in Connection_B2CEP.ColumnConnectionList)
                        {
                            int id_i = (int)id_lg;
                            if (!IDsToDelete.Contains(id_i))
                                IDsToDelete.Add(id_i);
                        }
                }
                else if (fi.Category.Id.Value == REXGeometryRvt.REXCategoryBIC.Beam)
                {
                    Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.beam;
                    if (LoadFromHost(fi, ThisMainExtension))
                        foreach (long id_lg in Connection_B2CEP.BeamConnectionList)
                        {
                            int id_i = (int)id_lg;
                            if (!IDsToDelete.Contains(id_i))
                                IDsToDelete.Add(id_i);
                        }
                }
            }
            // finding connections with removing
            foreach (long id_lg in IDsToDelete)
            {
                // Ids whose element is gone, or is not a family instance, are dropped before
                // deletion starts.
                ElementId id = new ElementId(id_lg);
                FamilyInstance fi = CommandData.Application.ActiveUIDocument.Document.GetElement(id) as FamilyInstance;
                if (fi != null)
                    AllConnections.Add(fi);
            }
            // if exists, the procedure of removal is started
            if (AllConnections.Count > 0)
            {
                // The progress bar is used only interactively, with one step per instance plus
                // one.
                IREXProgress pr = ThisExtension.System.SystemBase.Tools.Prograss;
                if (!IsAPIContext())
                {
                    pr.Show(ThisExtension.GetWindowForParent());
                    pr.Steps = AllConnections.Count + 1;
                    pr.Position = 0;
                }
                // The context switches to complex/universal, so loading each instance reads its
                // full data, including BeamId and ColumnId.
                Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.complex;
                ThisMainExtension.ThisData.SerializeContext = ESerializeContext.universal;
                ThisMainExtension.ThisData.AdditionalParameters = Connection_B2CEP;
                List<long> deletedIDs = new List<long>();
                List<long> changedBeamsIDs = new List<long>();
                List<long> changedColsIDs = new List<long>();
                // data are loaded from the connection element and sent to other elements that are shared with connection
                foreach (FamilyInstance fi in AllConnections)
                {
                    if (!IsAPIContext())
                        pr.Step();
                    // An instance whose data fails to load stays in the model and does not mark
                    // its members as changed.
                    if (LoadFromHost(fi, ThisMainExtension))
                    {
                        if (!changedBeamsIDs.Contains(Connection_B2CEP.BeamId))
                            changedBeamsIDs.Add(Connection_B2CEP.BeamId);
                        if (!changedColsIDs.Contains(Connection_B2CEP.ColumnId))
                            changedColsIDs.Add(Connection_B2CEP.ColumnId);
                        deletedIDs.Add(fi.Id.Value);
                        // delete instance
                        CommandData.Application.ActiveUIDocument.Document.Delete(fi.Id);
                    }
                }
                // cleaning the beams and columns from the connection and deleting the parameters attached
                if (!IsAPIContext())
                {
                    // The progress bar is reset for the second pass, over the changed beams and
                    // columns.
                    pr.Position = 0;
                    pr.Steps = changedBeamsIDs.Count + changedColsIDs.Count + 1;
                }
                // The element context makes the loads below read each member's own id list.
                ThisMainExtension.ThisData.SerializeContext = ESerializeContext.element;
                foreach (long id_lg in changedBeamsIDs)
                {
                    if (!IsAPIContext())
                        pr.Step();
                    Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.beam;
                    ElementId id = new ElementId(id_lg);
                    Element elem = CommandData.Application.ActiveUIDocument.Document.GetElement(id);
                    // In each beam's list, negative ids are removed first, then every deleted id.
                    // If entries remain, the beam is saved again; otherwise its stored data is
                    // removed with serial type 1. Example: {12, -1, 30} with 12 deleted becomes
                    // {30} and is saved.
                    if (elem != null && LoadFromHost(elem, ThisMainExtension))
                    {
                        // for robustness (if more connection had same id)
                        for (int i = Connection_B2CEP.BeamConnectionList.Count - 1; i >= 0; i--)
                        {
                            if (Connection_B2CEP.BeamConnectionList[i] < 0)
                                Connection_B2CEP.BeamConnectionList.RemoveAt(i);
                        }
                        foreach (long id_del in deletedIDs)
                        {
                            int id_del2 = (int)id_del;
                            Connection_B2CEP.BeamConnectionList.Remove(id_del2);
                        }
                        // if other connections remains, the parameters are saved again (the structure has changed)
                        if (Connection_B2CEP.BeamConnectionList.Count > 0)
                            SaveToHost(elem, ThisMainExtension);
                        // each beam and column supposes to have at least one connection attached
                        else
                            RemoveFromHost(elem, ThisMainExtension, 1);
                    }
                }
                // Columns follow the same steps as beams, using the column list and serial type 2
                // when nothing remains.
                foreach (long id_lg in changedColsIDs)
                {
                    if (!IsAPIContext())
                        pr.Step();
                    Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.column;
                    ElementId id = new ElementId(id_lg);
                    Element elem = CommandData.Application.ActiveUIDocument.Document.GetElement(id);
                    if (elem != null && LoadFromHost(elem, ThisMainExtension))
                    {
                        // for robustness (if more connection had same id)
                        for (int i = Connection_B2CEP.ColumnConnectionList.Count - 1; i >= 0; i--)
                        {
                            if (Connection_B2CEP.ColumnConnectionList[i] < 0)
                                Connection_B2CEP.ColumnConnectionList.RemoveAt(i);
                        }
                        foreach (long id_del in deletedIDs)
                        {
                            int id_del2 = (int)id_del;
                            Connection_B2CEP.ColumnConnectionList.Remove(id_del2);
                        }
                        // if other connections remains, the parameters are saved again (the structure has changed)
                        if (Connection_B2CEP.ColumnConnectionList.Count > 0)
                            SaveToHost(elem, ThisMainExtension);
                        else
                            // each beam and column supposes to have at least one connection attached
                            RemoveFromHost(elem, ThisMainExtension, 2);
                    }
                }
                if (!IsAPIContext())
                    pr.Hide();
            }
            // Returns true even when no connection was found or deleted.
            return true;
        }

        /// <summary> Procedure for changing regional settings for connection - e. g. kg -> T</summary>
        public override void OnRegionalSettingsChanged()
        {
            // Regional data is refreshed first. The databases are then pushed with the flag set,
            // and the bolt control reloads its data before its dialog.
            RevitData.OnRegionalSettingsChanged();
            RevitData.SetDatabasesToData(true);
            ThisMainExtension.ControlBolts.SetData();
            ThisMainExtension.ControlBolts.SetDialog();
        }

        /// <summary> EPCSetDialogs see.IREXSteelConnection_EPCSetDialogs </summary>
        public override void OnSetDialogs() { }

        /// <summary>See <see cref="IREXSteelConnection_SetConnectionFromSelection" /> </summary>        
        public override void SetConnectionFromSelection(bool CreateNewIfNotExist)
        {
            List<FamilyInstance> fiListB2C = new List<FamilyInstance>();
            List<FamilyInstance> fiListConn = new List<FamilyInstance>();

            // The previous instance and both id lists are cleared, so nothing from an earlier
            // selection leaks into this one.
            Connection_B2CEP.element = null;
            // no information should be in global variables
            Connection_B2CEP.BeamConnectionList.Clear();
            Connection_B2CEP.ColumnConnectionList.Clear();

            // sort the selection conns/ others
            foreach (ElementId id in SelectedElements)
            {
                // Selected family instances are split into connection instances and all others,
                // whatever their structural type.
                Element elem = ActiveDocument.GetElement(id);
                if (elem != null)
                {
                    FamilyInstance fi = elem as FamilyInstance;
                    if (fi != null)
                    {
                        if (fi.Category.Id.Value == REXGeometryRvt.REXCategoryBIC.ConnectionBC)
                            fiListConn.Add(fi);
                        else
                            fiListB2C.Add(fi);
                    }
                }
            }
            // At most one connection instance may be selected.
            if (fiListConn.Count > 1)
                throw new ConnectionGenerationException(Texts.RVT_ERROR_MoreThan1ConnSelected);
            Connection_B2CEP.Serialized = false;
            ThisMainExtension.ThisData.AdditionalParameters = Connection_B2CEP;

            // if the selection contains a symbol one family instance, series of instances with same id - should be at one id
            if (fiListConn.Count == 1)
            {
                // With one selected connection, its full data is read. On success, the beam and
                // column it stores replace any other selected members.
                Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.complex;
                ThisMainExtension.ThisData.SerializeContext = ESerializeContext.universal;

                if (LoadFromHost(fiListConn[0], ThisMainExtension))
                {
                    // problem is if the selected element with the connections ha the joint, but not according to the connection
                    Connection_B2CEP.Serialized = true;
                    fiListB2C.Clear();
                    // Both stored ids must still resolve to family instances, otherwise the
                    // selection is rejected.
                    ElementId id = new ElementId(Connection_B2CEP.BeamId);
                    Element elem = ActiveDocument.GetElement(id) as FamilyInstance;
                    FamilyInstance fi = elem as FamilyInstance;
                    if (fi != null)
                        fiListB2C.Add(fi);
                    else
                        throw new ConnectionGenerationException(Texts.RVT_ERROR_SerializedElementsNotFound);
                    id = new ElementId(Connection_B2CEP.ColumnId);
                    elem = ActiveDocument.GetElement(id);
                    fi = elem as FamilyInstance;
                    if (fi != null)
                        fiListB2C.Add(fi);
                    else
                        throw new ConnectionGenerationException(Texts.RVT_ERROR_SerializedElementsNotFound);
                    Connection_B2CEP.element = fiListConn[0];
                }
            }
            // Test the selected elements if they belong to one connection
            if (fiListB2C.Count == 2)
            {
                // With two members, roles are assigned, then each member's element-context data is
                // loaded into its connection id list.
                SetBeamAndColumn(fiListB2C[0], fiListB2C[1]);
                Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.beam;
                ThisMainExtension.ThisData.SerializeContext = ESerializeContext.element;
                bool resultBm = LoadFromHost(Connection_B2CEP.beam.element, ThisMainExtension);
                Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.column;
                ThisMainExtension.ThisData.SerializeContext = ESerializeContext.element;
                bool resultCol = LoadFromHost(Connection_B2CEP.column.element, ThisMainExtension);
                // if connection is selected, Connection_B2CEP have been set yet
                if (!Connection_B2CEP.Serialized && (resultBm && resultCol))
                {
                    // Searches for a connection id shared by both lists, at most count times. An
                    // id that resolves to no instance is removed from both lists and the search
                    // repeats.
                    int count = Connection_B2CEP.ColumnConnectionList.Count;
                    for (int i = 0; i < count; i++)
                    {
                        long idl = FindCommonId(Connection_B2CEP.ColumnConnectionList, Connection_B2CEP.BeamConnectionList);
                        if (idl <= 0)
                            break;
                        ElementId id = new ElementId(idl);
                        FamilyInstance connection_el = ActiveDocument.GetElement(id) as FamilyInstance;
                        Connection_B2CEP.element = connection_el;
                        if (connection_el != null)
                        {
                            Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.complex;
                            ThisMainExtension.ThisData.SerializeContext = ESerializeContext.universal;
                            // If the shared instance's data does not load, the search stops with
                            // Serialized still false.
                            if (!LoadFromHost(connection_el, ThisMainExtension))
                                break;
                            // test if common element is not of the selected beam or column (the parameters are kept in bw for new operations)
                            if ((Connection_B2CEP.ColumnId != fiListB2C[0].Id.Value && Connection_B2CEP.ColumnId !=
                                fiListB2C[1].Id.Value) || (Connection_B2CEP.BeamId != fiListB2C[0].Id.Value && Connection_B2CEP.BeamId !=
                                fiListB2C[1].Id.Value))
                            {
                                // The shared instance stores a different beam or column. Its
                                // loaded data is reset to defaults, the id is dropped from both
                                // lists, and the roles and ids are set again from the selection.
                                Connection_B2CEP.element = null;

                                ThisData.SetDefaults();

                                Connection_B2CEP.ColumnConnectionList.Remove(idl);
                                Connection_B2CEP.BeamConnectionList.Remove(idl);

                                SetBeamAndColumn(fiListB2C[0], fiListB2C[1]);

                                Connection_B2CEP.Serialized = false;
                                break;
                            }
                            else
                            {
                                // The shared instance matches both selected members, so its loaded
                                // data is used as is.
                                Connection_B2CEP.Serialized = true;
                                break;
                            }
                        }
                        else
                        {
                            Connection_B2CEP.ColumnConnectionList.Remove(idl);
                            Connection_B2CEP.BeamConnectionList.Remove(idl);
                        }
                    }
                }
                // Without found data and with CreateNewIfNotExist false, the call fails. Otherwise
                // geometry is computed for either the loaded or a new connection.
                if (!Connection_B2CEP.Serialized && !CreateNewIfNotExist)
                    throw new ConnectionGenerationException("Connection data failed");
                SetConnectionGeometry();
            }
            else if (fiListB2C.Count == 1)
            {
                // A single member is accepted only as a beam, brace or column. Its stored
                // connections become the new selection and the method recurses. That call succeeds
                // only when exactly one id resolves; several give the more-than-one error and none
                // gives not-found.
                if (fiListB2C[0].StructuralType == StructuralType.Beam || fiListB2C[0].StructuralType == StructuralType.Brace ||
                    fiListB2C[0].StructuralType == StructuralType.Column)
                {
                    if (fiListB2C[0].StructuralType == StructuralType.Beam || fiListB2C[0].StructuralType == StructuralType.Brace)
                        Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.beam;
                    else if (fiListB2C[0].StructuralType == StructuralType.Column)
                        Connection_B2CEP.SerialContext = ConnectionB2C.ESerialContB2CEP.column;
                    ThisMainExtension.ThisData.SerializeContext = ESerializeContext.element;
                    if (LoadFromHost(fiListB2C[0], ThisMainExtension))
                    {
                        List<long> connectionsIds;
                        if (fiListB2C[0].StructuralType == StructuralType.Beam || fiListB2C[0].StructuralType == StructuralType.Brace)
                            connectionsIds = Connection_B2CEP.BeamConnectionList;
                        else
                            connectionsIds = Connection_B2CEP.ColumnConnectionList;
                        if (connectionsIds.Count > 0)
                        {
                            SelectedElements.Clear();
                            for (int i = 0; i < connectionsIds.Count; i++)
                            {
                                ElementId id = new ElementId(connectionsIds[i]);
                                FamilyInstance connection_el = ActiveDocument.GetElement(id) as FamilyInstance;
                                if (connection_el != null)
                                    SelectedElements.Add(connection_el.Id);
                            }
                            SetConnectionFromSelection(CreateNewIfNotExist);
                            return;
                        }
                    }
                }
                // Reached when the member has another type, its data does not load, or it lists no
                // connections.
                throw new ConnectionGenerationException(Texts.RVT_ERROR_ElementsNotFound);
            }
            else if (fiListB2C.Count < 1)
            {
                throw new ConnectionGenerationException(Texts.RVT_ERROR_ElementsNotFound);
            }
            else
                throw new ConnectionGenerationException(Texts.RVT_ERROR_MoreThan2ElementsSelected);
        }

        /// <summary>Sets layout elements in extension.</summary>
        public override void OnCreateLayout()
        {
            // Printing option (so far not using) will be hide and pdf icon removed from toolbar.
            // Hiding mean that the option or command is not avaialable from desktop interface, but could be executed for example by macro or commad text editor.
            ThisMainExtension.Layout.ConstOptions |= 32832L;
            // Each print-related entry and the calculations entry are hidden by name, so the names
            // must match the UI's command names.
            ThisMainExtension.UI.HideCommand("ToolStripSeparatorBPrint");
            ThisMainExtension.UI.HideCommand("ToolStripMenuItemPrint");
            ThisMainExtension.UI.HideCommand("toolStripSeparator7");
            ThisMainExtension.UI.HideCommand("MenuItemPrint");
            ThisMainExtension.UI.HideCommand("MenuItemCalculations"); // calculations option not availbale so far
            ThisMainExtension.ExtensionContext.Control.RegionalSettingsSupport = true;
        }
        #endregion
        #region public API
        /// <summary>
        /// Executes this method to create connection in host application.
        /// </summary>
        /// <returns>The family instance that was created.</returns>
        public override object Execute()
        {
            return CreateConnection();
        }

        /// <summary>
        /// Gets the data to save connection to a file or to a database. More about the object <see cref="REXSerializableObject" />.
        /// </summary>
        public override object GetConnectionData()
        {
            // A new Data is built from ThisData and converted to the general content form, and
            // that object is returned.
            Data y = new Data(ThisData);
            y.ConvertContent2General(ThisMainExtension.ContentConverter);
            return y;
        }

        /// <summary>
        /// Sets the data from outside of the connection extension. The data could be, for example, loaded from a file.
        /// </summary>
        /// <param name="data">Connection data.</param>
        public override bool SetConnectionData(object data)
        {
            // Input that is not a Data object returns false and changes nothing.
            Data cd = data as Data;
            if (cd != null)
            {
                // Parameters are updated first, then ThisData is converted to the current context.
                ThisMainExtension.ThisData.ActualizeParameters(cd);
                ThisData.ConvertContent2Context(ThisMainExtension.ContentConverter);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the connection elements. The element could contain data of the connection used by the host application. For each connection, member must exist, other elements are optional.
        /// </summary>
        public override object[] GetConnectionElements()
        {
            // Always a two-slot array, with the beam element at 0 and the column at 1. A slot
            // stays null when that part is missing.
            object[] elems = new object[2];
            if (Connection_B2CEP.beam != null)
                elems[0] = Connection_B2CEP.beam.element;
            if (Connection_B2CEP.column != null)
                elems[1] = Connection_B2CEP.column.element;
            return elems;
        }

        /// <summary>
        /// Querries additional functionality to extension.
        /// </summary>
        public override object Query(string query, params object[] args)
        {
            // No query is handled; every call returns null.
            return null;
        }

        /// <summary>Removes the connection from model.</summary>
        public override void RemoveConnection()
        {
            // The implemented flag is discarded.
            OnClear(out bool implemented);
        }

        /// <summary>Saves to host.</summary>
        /// <param name="elem">The element.</param>
        /// <param name="ext">The extension.</param>
        protected bool SaveToHost(Element elem, Extension ext)
        {
            // Extensible storage is written first, then parameters. The returned result comes only
            // from the parameter save.
            REXRevitExtensibleStorage es = new REXRevitExtensibleStorage();
            es.Save(elem, ext);
            return ext.Revit.Parameters.SaveToHost(elem);
        }

        /// <summary>Loads from host.</summary>
        /// <param name="elem">The element.</param>
        /// <param name="ext">The extension.</param>
        protected bool LoadFromHost(Element elem, Extension ext)
        {
            // Parameters are read first, then extensible storage. Storage is loaded even when the
            // parameter load fails, and only the parameter result is returned.
            bool res = ext.Revit.Parameters.LoadFromHost(elem);
            REXRevitExtensibleStorage es = new REXRevitExtensibleStorage();
            es.Load(elem, ext);
            return res;
        }

        /// <summary>Removes from host.</summary>
        /// <param name="elem">The element.</param>
        /// <param name="ext">extension.</param>
        /// <param name="serialType">Type of the serial.</param>
        protected bool RemoveFromHost(Element elem, Extension ext, int serialType)
        {
            // Storage data is removed only when the data version is at least the storage
            // serialization version, while parameters are always removed. Callers pass 1 for beams
            // and 2 for columns.
            if (ThisData.VersionData >= ThisData.EsSerializationVersion)
            {
                REXRevitExtensibleStorage es = new REXRevitExtensibleStorage();
                es.RemoveData(elem, ThisExtension, serialType);
            }
            return ext.Revit.Parameters.RemoveFromHost(elem);
        }
        #endregion
    }
}
