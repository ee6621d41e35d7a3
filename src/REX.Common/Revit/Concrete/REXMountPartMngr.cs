/*
 * Finds the mounting-part family types in the active Revit document and matches the planar faces
 * of the current element's solids to named section faces (left, front, bottom, top and so on). It
 * then places a chosen type as face-hosted instances at an offset and rotation on one of those
 * faces, for every element. The results are held as PatternFace entries. REXElementMngr must be
 * set and Initialize must succeed before drawing, reading defaults or reading instance parameters,
 * because all of them look up Faces. Values read from Revit are converted to interface units
 * through the context, and values written back are converted to Revit units. GetInstanceParameters
 * reads its values from a temporary instance that it deletes afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Creation;

using REX.Common.Revit.Geometry;
using REX.Common.Geometry;
using GeometryRvt = REX.Common.Revit.Geometry.REXGeometryRvt;
using GeometryRex = REX.Common.Geometry.REXGeometry;

using Document = Autodesk.Revit.DB.Document;
using Autodesk.REX.Framework;

namespace REX.Common.Revit.Concrete
{
	/// <summary>
	/// Class with methods to operate with user mounting parts
	/// </summary>
	internal class REXMountPartMngr
	{
		/// <summary>
		/// Only parameters in this group or the Construction group are offered to callers;
		/// GetMoutParamFromParameter maps any other group to Invalid.
		/// </summary>
		private ForgeTypeId						m_BuiltInParamGeometry = GroupTypeId.Geometry;
		private ForgeTypeId						m_BuiltInParamConstruction = GroupTypeId.Construction;
		/// <summary>
		/// Instances created by DrawMountingParts. Clear empties the list but does not delete the
		/// instances from the document.
		/// </summary>
		private List<Element>					m_drawParts;
		private MountingPartList				m_MountSymFamList;
		/// <summary>
		/// Stays null until Initialize finds faces, so Faces can return null.
		/// </summary>
		protected List<PatternFace>				m_faces;
		private REXElementMngr					m_rexElemMngr;
		private ExternalCommandData				m_CommandData;
		private Autodesk.Revit.Creation.Document	m_createDocument;
        private REXContext                      m_Context;
		/// <summary>
		/// A family type is listed only when its type comment equals this text exactly.
		/// </summary>
		private const string					m_TypeComment = "Mountingpart";

		/// <summary>
		/// class constructor
		/// </summary>
		/// <param name="Extension">context for access to revit</param>
		public REXMountPartMngr(REXExtension Extension)
		{
			m_CommandData = Extension.Revit.CommandData();
			// Placements go into the document that was active when this object was built.
			m_createDocument = m_CommandData.Application.ActiveUIDocument.Document.Create;
            m_Context = Extension.Context;
			m_drawParts = new List<Element>();
			m_MountSymFamList = new MountingPartList();
			m_faces = null;
			m_rexElemMngr = null;
		}
		/// <summary>
		/// Get the MountSymFam container to access its elements
		/// </summary>
		public MountingPartList	MountSymFam
		{
			get { return m_MountSymFamList; }
		}

		/// <summary>
		/// Initialize, DrawMountingParts and the parameter queries dereference this manager without
		/// a null check, so it must be set before they are called.
		/// </summary>
		public REXElementMngr REXElementMngr
		{
			get
			{
				return m_rexElemMngr;
			}
			set
			{
				m_rexElemMngr = value;
			}
		}
		/// <summary>
		/// Get the elements drawn in the interface
		/// </summary>
		public ReadOnlyCollection<Element> GetDrawMountingParts
		{
			get
			{
				// The wrapper is not a copy, so parts drawn later also show up through a
				// collection returned earlier.
				return new ReadOnlyCollection<Element>(m_drawParts);
			}
		}

		/// <summary>
		/// Get pattern faces 
		/// </summary>
		public List<PatternFace> Faces
		{
			get
			{
				return m_faces;
			}
		}
		/// <summary>
		/// Load the Mounting Parts and Faces
		/// </summary>
		public bool Initialize()
		{
			bool found = false;

			// Empties both lists first, so repeated calls do not list the same family type twice.
			Clear();
			// Get all memeber element families			
			foreach (Element elem in GeometryRvt.FilterElements(m_CommandData.Application.ActiveUIDocument.Document, new Type[] { typeof(Family) }))
			{
				Family family = elem as Family;

				if (null != family)
				{
					foreach (ElementId id in family.GetFamilySymbolIds())
					{
						FamilySymbol type = family.Document.GetElement(id) as FamilySymbol;

						// Only types of one fixed category id qualify; types with no category are
						// skipped.
						if (null != type.Category && type.Category.Id.Value == -2009030)
						{
							string comment = GeometryRvt.GetParameterStr(type, BuiltInParameter.ALL_MODEL_TYPE_COMMENTS);
							if (m_TypeComment == comment)
							{
								string name = family.Name;
								m_MountSymFamList.AddFamSym(type, name);
							
								found = true;
							}
						}
					}
					// The list is sorted after every family that is scanned, not only once at the
					// end.
					m_MountSymFamList.Sort();
				}
			}
			// Faces are searched only when at least one mounting type was found and an element
			// exists.
			if (null != m_rexElemMngr.REXElement() && found)
			{
				XYZArray		boxLoc = new XYZArray();
				bool			localCoord = false;

				TransformRvt	transform = new TransformRvt();

				List<Face[]> faces = new List<Face[]>();

				// Geometry, bounds and transform all come from the manager's default element,
				// whatever the loop below visits.
				faces = GetFaces(out boxLoc, out transform, out localCoord);

				// Each matching pass replaces m_faces, so the last element whose section is
				// RECTANGLE, TEE or OCTAGON decides the result. Other section types leave m_faces
				// unchanged.
				for (int i = 0; i < m_rexElemMngr.Count; i++)
				{
					REXSectionType sectType = m_rexElemMngr.REXElement(i).sectionBase.type;

					switch (sectType)
					{
						case REXSectionType.RECTANGLE:
							m_faces = GetPatternFacesFromRetangle(faces, boxLoc, transform, localCoord);
							break;
						case REXSectionType.TEE:
						case REXSectionType.OCTAGON:
							m_faces = GetPatternFaces(faces, boxLoc, XYZExt.getXYZArray(m_rexElemMngr.REXElement(i).sectionBase.dblContour), transform, localCoord);
							break;
					}
				}

			}
			// Finding types is not enough: with no matched face nothing can be drawn, so the call
			// reports failure.
			if (Faces == null || Faces.Count == 0)
			{ found = false; }
			return found;
		}

		/// <summary>
		/// Clear drawn elements and family symbols userds for drawing 
		/// </summary>
		public void Clear()
		{
			if (null != m_drawParts)
				m_drawParts.Clear();
			if (null != m_MountSymFamList)
				m_MountSymFamList.ClearAll();
		}
		/// <summary>
		/// Draw the mounting parts in the specified locations with the speciific parameters
		/// </summary>
		public bool DrawMountingParts(MountingPart mountPart)
		{
			bool state = false;
			// Get mounting family symbol 
			var mountSymbol = m_MountSymFamList.GetSymbol(mountPart.FamilyName, mountPart.TypeName);
			// An unknown family or type name draws nothing and returns false.
			if (null != mountSymbol)
			{		
				for (int i = 0; i < m_rexElemMngr.Count; i++)
				{				
					REXElement Rxelem = m_rexElemMngr.REXElement(i);
					FamilyInstance part = DrawSinglePart(Rxelem, mountSymbol, mountPart.FaceType, mountPart.X, mountPart.Y, mountPart.Angle);
					// A failed placement stops the loop and returns false. Parts placed for
					// earlier elements stay in the document and in m_drawParts.
					if (null == part)
					{ return state; }
					m_drawParts.Add(part);
					#region Set param values				
					for (int k = 0; k < mountPart.InstanceParams.Count; k++)
					{				
						switch (mountPart.InstanceParams[k].ValueType)
						{								
							case eStorageType.Double:
								{
									// Double values arrive in interface units and are converted to
									// Revit units before being set. Integer and string values are
									// set as given.
									double val = Convert.ToDouble(mountPart.InstanceParams[k].Value);
									val = REXUtilities.RevitUnitChar(m_Context, val);
									GeometryRvt.SetParameter(part, mountPart.InstanceParams[k].Name, val);
								}
								break;
							case eStorageType.Integer:
								{
									int val = Convert.ToInt32(mountPart.InstanceParams[k].Value);
									GeometryRvt.SetParameter(part, mountPart.InstanceParams[k].Name, val);
								}
								break;
							case eStorageType.String:
								{
									string val = Convert.ToString(mountPart.InstanceParams[k].Value);
									GeometryRvt.SetParameter(part, mountPart.InstanceParams[k].Name, val);
								}
								break;
							// None and ElementId values are not written back.
							default:
								break;
						}
					}
					#endregion
				}
				state = true;
			}

			return state;
		}
		/// <summary>
		/// Draw a single part
		/// </summary>
		/// <param name="elem">Reference element to draw the family</param>
		/// <param name="mountSymbol">Family symbol to draw</param>
		/// <param name="faceType">Target face</param>
		/// <param name="x">Displacement in X-Coor</param>
		/// <param name="y">Displacement in Y-Coor</param>
		/// <param name="angle">Rotation angle</param>
		private FamilyInstance DrawSinglePart(REXElement elem, FamilySymbol mountSymbol, REXFaceType faceType, double x, double y, double angle)
		{
            // Places one instance of mountSymbol on the first pattern face whose type is faceType.
            // The in-plane offset (x, y) and the rotation are applied in the face's local system,
            // and the result is converted to global coordinates and Revit units. Returns null if
            // placement throws.
            FamilyInstance familyInstance = null;
			_ = elem.familyInst;

			PatternFace userFace = null;
			foreach (PatternFace face in Faces)
			{
				if (face.FaceType == faceType)
				{
					userFace = face;
					break;
				}
			}
			// Copy of the face's transform (the system its faces were read in) with its origin
			// cleared, used only to turn direction vectors.
			TransformRvt inverseTransform = new TransformRvt(userFace.Transform);
            inverseTransform.Origin = new XYZ();
			double[]	normal_dblArray = XYZExt.getDblArray(userFace.Normal);
			// The start corner is the min corner of the face box, or the max corner when
			// ChangeOrgin is set, in which case x is mirrored.
			double[]	origin = userFace.ChangeOrgin ? XYZExt.getDblArray(userFace.BoundaryBox[1]) : XYZExt.getDblArray(userFace.BoundaryBox[0]); 
                                                                                                               
			double[]	disp = new double[2] { userFace.ChangeOrgin ? -x : x, y };

			// Offsets go to the in-plane axes in X, Y, Z order: for normal (0,0,1), x moves X and
			// y moves Y. With ChangeOrgin and normal (1,0,0), box min (0,0,0) and max (0,2,3), the
			// origin becomes (0, 2-x, y).
			for (int i = 0, j = 0; i < normal_dblArray.Length; i++)
			{
				if (GeometryRex.IsZero(normal_dblArray[i]))
				{
					origin[i] += disp[j];
					j++;
				}
				else if (userFace.ChangeOrgin)
				{
					// For a side normal (X or Y) the start is brought back down to the box's min
					// Z. For a Z normal it is brought back to the box's min Y.
					XYZ localMin = userFace.BoundaryBox[0];
					XYZ localMax = userFace.BoundaryBox[1];

					if (2 > i)
						origin[2] -= (localMax.Z - localMin.Z);
					if (2 == i)
						origin[1] -= (localMax.Y - localMin.Y);
				}
			}
			// convert to global 
			XYZ localOrigin = GeometryRvt.TransformSinglePt2Global(XYZExt.getXYZ(origin), userFace.Transform);
			
			// The reference direction starts as local Y when the normal is along X, and as local X
			// otherwise.
			double[]	dirPt1 = new double[3];
			for (int i = 0; i < normal_dblArray.Length; i++)
			{
				if (!GeometryRex.IsZero(normal_dblArray[i]))
				{
					if (i == 0)
						dirPt1[1] = 1;
					else
						dirPt1[0] = 1;
				}
			}

			// Packs the direction's in-plane components into a 2D vector so it can be rotated
			// within the face plane. Example: normal (1,0,0) gives (1,0) over Y and Z.
			double[]	dirPt2 = new double[3];
			for (int i = 0, j = 0; i < normal_dblArray.Length; i++)
			{
				if (GeometryRex.IsZero(normal_dblArray[i]))
				{
					dirPt2[j] = dirPt1[i];
					j++;
				}
			}
			// The angle turns the direction clockwise in the face plane before it is unpacked back
			// to 3D.
			dirPt2 = GeometryRex.RotateXYClockwise(dirPt2, angle);

			// Fill into xyz components of two dimension vector
			for (int i = 0, j = 0; i < normal_dblArray.Length; i++)
			{
				if (GeometryRex.IsZero(normal_dblArray[i]))
				{
					dirPt1[i] = dirPt2[j];
					j++;
				}
			}
			// Only the rotation part of the transform is applied, so the direction is not shifted
			// by the origin.
			XYZ localDir = GeometryRvt.TransformSinglePt2Global(XYZExt.getXYZ(dirPt1), inverseTransform);
			// Revit internal units			
			localOrigin = new XYZ(RevitUnit(localOrigin.X), RevitUnit(localOrigin.Y), RevitUnit(localOrigin.Z));
			localDir = new XYZ(RevitUnit(localDir.X), RevitUnit(localDir.Y), RevitUnit(localDir.Z));

			// with HOST 
            try
            {
				// The symbol is activated before the instance is created on the face. Any
				// exception leaves familyInstance null.
				mountSymbol.Activate();
                familyInstance = m_createDocument.NewFamilyInstance(userFace.Face, localOrigin, localDir, mountSymbol);
            }
            catch (Exception)
            {
            }

			// On beams and columns, a part on the BOTTOM face gets its work plane flipped when the
			// instance allows it.
			if (m_rexElemMngr.ElementType == REXObjectType.BEAM || m_rexElemMngr.ElementType == REXObjectType.COLUMN)
			{
				if (userFace.FaceType == REXFaceType.BOTTOM && null != familyInstance && familyInstance.CanFlipWorkPlane)
					familyInstance.IsWorkPlaneFlipped = true;
			}

			return familyInstance;
		}
		/// <summary>
		/// Get the parameter list of the whole instance
		/// </summary>
		internal List<MountParam> GetInstanceParameters(string family, string type)
		{
			// Returns the Geometry and Construction parameters of an instance. These exist only on
			// a placed instance, so one is placed temporarily on the first face with zero offset
			// and angle.
			List<MountParam> paramList = new List<MountParam>();
			bool state = false;
			FamilySymbol mountSymbol = m_MountSymFamList.GetSymbol(family, type, out state);
			REXElement elem = this.REXElementMngr.REXElement();

			if (state && null != elem && null != Faces && 0 < Faces.Count)
			{
				FamilyInstance part = DrawSinglePart(elem, mountSymbol, Faces[0].FaceType, 0, 0, 0);
				if (null != part)
				{	
					foreach (Parameter param in part.Parameters)
					{
						if (param.Definition.GetGroupTypeId() == m_BuiltInParamConstruction || param.Definition.GetGroupTypeId() == m_BuiltInParamGeometry)
						{paramList.Add(GetMoutParamFromParameter(param));}						
					}
					// The temporary part is deleted once its parameters are read, and it is never
					// added to m_drawParts.
					m_CommandData.Application.ActiveUIDocument.Document.Delete(part.Id);
				}
			}
			return paramList;
		}
		/// <summary>
		/// Get the type parameter list 
		/// </summary>
		internal List<MountParam> GetTypeParameters(string family, string type)
		{
			List<MountParam> paramList = new List<MountParam>();
			bool state = false;
			FamilySymbol mountSymbol = m_MountSymFamList.GetSymbol(family, type, out state);

			if (state)
			{
				// Type parameters are read straight from the symbol, so nothing is placed.
				foreach (Parameter param in mountSymbol.Parameters)
				{
					if (param.Definition.GetGroupTypeId() == m_BuiltInParamConstruction || param.Definition.GetGroupTypeId() == m_BuiltInParamGeometry)
					{ paramList.Add(GetMoutParamFromParameter(param)); }			
				}
			}
			return paramList;
		}
		/// <summary>
		/// Get the name of the element with the given id
		/// </summary>
		internal string GetNameFromElemIdParam(long id)
		{
			string name = string.Empty;
			ElementId elemId = new ElementId(id);
			if (null != elemId)
			{
				Element elem = m_CommandData.Application.ActiveUIDocument.Document.GetElement(elemId);
				if (null != elem)
				{ name = elem.Name; }
			}
			return name;
		}

		/// <summary>
		/// Compute values for 2d coordinates
		/// </summary>
		internal double[] GetDefaultsForFace(REXFaceType faceType)
		{
			// Returns half the face box extent along each in-plane axis, in X, Y, Z order; the
			// third slot stays 0. Normal (0,0,1) with min (0,0,0) and max (4,2,1) gives {2, 1, 0}.
			// These are offsets from the min corner that DrawSinglePart starts at.
			double[] values = new double[3];
			if (null != m_rexElemMngr && null != m_rexElemMngr.REXElement() && null != Faces)
			{
				PatternFace userFace = null;
				foreach (PatternFace face in Faces)
				{
					if (face.FaceType == faceType)
					{
						userFace = face;
						break;
					}
				}
				double[] minBox = userFace.BoundaryBox[0].getDblArray();
				double[] maxBox = userFace.BoundaryBox[1].getDblArray();
				double[] normal = userFace.Normal.getDblArray();
				for (int i = 0, j = 0; i < normal.Length; i++)
				{
					if (GeometryRex.IsZero(normal[i]))
					{
						values[j] = 0.5 * (maxBox[i] - minBox[i]);
						j++;
					}
				}
			}
			return values;
		}
		private MountParam GetMoutParamFromParameter(Parameter param)
		{			
			MountParam mParam = new MountParam();
			mParam.Name = param.Definition.Name;

			// The group comparison uses the same two ids as the callers' filter.
			if (param.Definition.GetGroupTypeId() == m_BuiltInParamGeometry)
			{ mParam.ParamGroup = eParameterGroup.Geometry; }
			else if (param.Definition.GetGroupTypeId() == m_BuiltInParamConstruction)
			{ mParam.ParamGroup = eParameterGroup.Construction; }
			else
			{ mParam.ParamGroup = eParameterGroup.Invalid; }

			switch (param.StorageType)
			{
				case StorageType.None:
					mParam.ValueType = eStorageType.None;
					mParam.Value = param.AsValueString();
					break;
				case StorageType.Integer:
					mParam.ValueType = eStorageType.Integer;
					mParam.Value = param.AsInteger();
					break;
				// Doubles are converted from Revit units to interface units, matching the
				// conversion DrawMountingParts applies when writing them back.
				case StorageType.Double:
					mParam.ValueType = eStorageType.Double;
					mParam.Value = REXUnit(param.AsDouble());
					break;
				case StorageType.String:
					mParam.ValueType = eStorageType.String;
					mParam.Value = param.AsString();
					break;
				// An ElementId is stored as its numeric value; GetNameFromElemIdParam turns such a
				// value back into a name.
				case StorageType.ElementId:
					mParam.ValueType = eStorageType.ElementId;
					mParam.Value = param.AsElementId().Value;
					break;
			}
			return mParam;
		}
		/// <summary>
		/// Get mounting part faces from a rectilinear structure
		/// </summary>
		private List<PatternFace> GetPatternFacesFromRetangle(List<Face[]> faces, XYZArray boxLoc, TransformRvt transform, bool localCoord)
		{
			List<PatternFace>	paternFaces = null;
			try
			{
				// boxLoc must hold exactly the min and max corners; otherwise the method returns
				// null.
				if (2 == boxLoc.Size)
				{
					paternFaces = new List<PatternFace>();
					double[]	doubleArray = boxLoc.getDblArray();
					for (int k = 0; k < doubleArray.Length; k++)
					{
						double[] normal = new double[3];
						// k/3 is already an integer division, so Math.Floor changes nothing. For k
						// = 4, divResult = 1 and the normal is (0,1,0) at the max corner.
						int divResult = (int)Math.Floor((double)(k / 3));
						normal[k - 3 * divResult] = 1.0;
						XYZ boundaryNormal = normal.getXYZ();
						XYZ boundaryBox = boxLoc[divResult];
						// k runs 0 to 5. The first three pair the min corner with X, Y and Z
						// normals (LEFT_1, FRONT_1, BOTTOM); the last three pair the max corner
						// with them (RIGHT_1, BACK_1, TOP).
						REXFaceType tmpFace = GetFaceType(REXSectionType.RECTANGLE, k);
						List<XYZArray> contour;
						// Corner and normal are axis-aligned, so no in-outline test is needed.
						var face = SearchFaceList(faces, boundaryBox, boundaryNormal, transform, localCoord, out contour, false);

						if (null != face)
						{
							PatternFace patternFace = new PatternFace(boundaryBox, boundaryNormal, face, tmpFace, transform, contour);
							paternFaces.Add(patternFace);
						}
					}
				}
			}
			catch (Exception)
			{				
			}
			return paternFaces;
		}
		/// <summary>
		/// Get the list of faces user for mounting parts from a structure 
		/// </summary>
		private List<PatternFace> GetPatternFaces(List<Face[]> faces, XYZArray boxLoc, XYZArray section, TransformRvt transform, bool localCoord)
		{
			List<PatternFace>	paternFaces = new List<PatternFace>();
			List<XYZArray>		contour;
			XYZ topZPos = new XYZ(0, 0, 1);

			try
			{
				// A contour closed by repeating its first point loses the duplicate, so each
				// vertex appears once.
				if (GeometryRvt.PointsAreAlmostEqual(section[section.Count - 1], section[0]))
				{
					section.RemoveAt(section.Count - 1);
				}
				// Reversing every point after the first makes the contour clockwise while keeping
				// its start vertex.
				if (!GeometryRvt.IsClockwiseOrientation(section))
				{	
					section.Reverse(1, section.Count - 1);			
				}

				// The box corners are listed in order around the rectangle: min, (minX,maxY), max,
				// (maxX,minY).
				XYZArray		box = GeometryRvt.GetBoundaryBox(section);
				XYZArray		boundaries = new XYZArray();

				boundaries.Add(new XYZ(box[0].X, box[0].Y, box[0].Z));
				boundaries.Add(new XYZ(box[0].X, box[1].Y, box[0].Z));
				boundaries.Add(new XYZ(box[1].X, box[1].Y, box[0].Z));
				boundaries.Add(new XYZ(box[1].X, box[0].Y, box[0].Z));
				
				XYZArray		boundsWithinObject = new XYZArray();
				// For each box corner that lies outside the section, the corner two steps ahead,
				// which is the diagonally opposite one, is recorded instead.
				for (int i = 0; i < boundaries.Count; i++)
				{
					if (!GeometryRvt.InsideObjectXY(section, boundaries[i]))
					{
						int j = i;
						for (int k = 1; k <= 2; k++)
						{
							j++;
							if (j == boundaries.Count)
								j = 0;
						}
						boundsWithinObject.Add(boundaries[j]);
					}
				}
				// If no corner is outside, the min corner is used.
				if (0 == boundsWithinObject.Count)
					boundsWithinObject.Add(boundaries[0]);
				

				List<int>		positions = new List<int>();
				for (int i = 0; i < section.Count; i++)
				{
					for (int k = 0; k < boundsWithinObject.Count; k++)
					{
						if (GeometryRvt.PointsAreAlmostEqual(boundsWithinObject[k], section[i]))
						{
							positions.Add(i);
						}
					}
				}
				// With two matching vertices, non-adjacent indices pick the smaller one and
				// adjacent indices pick the larger one. This index becomes the start of the edge
				// walk, which fixes which edge gets the first face type.
				int position = positions.Count > 0 ? positions[0] : 0;
				if (positions.Count > 1)
				{
					if (Math.Abs(positions[0] - positions[1]) > 1)
					{
						position = Math.Min(positions[0], positions[1]);
					}
					else
					{
						position = Math.Max(positions[0], positions[1]);
					}
				}
				// Rotates the contour so that it begins at the chosen vertex, then closes it
				// again.
				XYZArray	sectionPos = new XYZArray();	
				for (int i = 0; i < section.Count; i++)
	            {
					int newPos = i + position;
					if (newPos >= section.Count)
	                {
						newPos -= section.Count;
	                }
					sectionPos.Add(section[newPos]);
	            }

				if (sectionPos.Count > 0)			
				{ sectionPos.Add(sectionPos[0]); }

				int repeatFaceIdx = 0;		
				for (int i = 0; i < sectionPos.Count - 1; i++)
				{
					// The side normal is |edge × Z|. An edge from (0,0) to (0,1) gives unit
					// (0,1,0), and its cross product with Z is (1,0,0).
					XYZ normUnit = GeometryRvt.CrossProduct(XYZExt.getXYZ(GeometryRex.GetUnitVector(GeometryRex.Subtract(sectionPos[i + 1].getDblArray(), sectionPos[i].getDblArray()))), topZPos);
					normUnit = new XYZ(Math.Abs(normUnit.X), Math.Abs(normUnit.Y), Math.Abs(normUnit.Z));
					XYZ boundaryBox = sectionPos[i];
					// Face types are taken from the table in edge order. The table sizes leave
					// room for 8 TEE edges or 6 OCTAGON edges before BOTTOM and TOP.
					REXFaceType tmpType = GetFaceType(m_rexElemMngr.REXElement().sectionBase.type, repeatFaceIdx);
					repeatFaceIdx++;
					

					var face = SearchFaceList(faces, boundaryBox, normUnit, transform, localCoord, out contour, true);

					if (null != face)
					{
						PatternFace patternFace = new PatternFace(boundaryBox, normUnit, face, tmpType, transform, contour);
						paternFaces.Add(patternFace);
					}
				}
				// Each boxLoc corner, min then max, is paired with the Z normal and takes the next
				// two table entries, BOTTOM then TOP.
				for (int i = 0; i < boxLoc.Size; i++)
				{
					XYZ normUnit = topZPos;

					XYZ boundaryBox = boxLoc[i];
					REXFaceType tmpType = GetFaceType(m_rexElemMngr.REXElement().sectionBase.type, repeatFaceIdx);
					repeatFaceIdx++;
					var face = SearchFaceList(faces, boundaryBox, normUnit, transform, localCoord, out contour, false);

					if (null != face)
					{
						PatternFace patternFace = new PatternFace(boundaryBox, normUnit, face, tmpType, transform, contour);
						paternFaces.Add(patternFace);
					}
				}
			}
			catch (Exception)
			{
			}

			return paternFaces;
		}
		/// <summary>
		/// Convert rvt face id to AeR face type
		/// </summary>
		/// <param name="sectionType"></param>
		/// <param name="index"></param>
		private REXFaceType GetFaceType(REXSectionType sectionType, int index)
		{
			// Maps a running face index to a face type through a fixed table per section type.
			// Section types without a table give NONE.
			REXFaceType type = REXFaceType.NONE;
			REXFaceType[] RECT = new REXFaceType[6] { REXFaceType.LEFT_1, REXFaceType.FRONT_1, REXFaceType.BOTTOM, REXFaceType.RIGHT_1, REXFaceType.BACK_1, REXFaceType.TOP };
			REXFaceType[] TEE = new REXFaceType[10] { REXFaceType.RIGHT_1, REXFaceType.FRONT_3, REXFaceType.RIGHT_2, REXFaceType.FRONT_2, REXFaceType.LEFT_2, REXFaceType.FRONT_1, REXFaceType.LEFT_1, REXFaceType.BACK_1, REXFaceType.BOTTOM, REXFaceType.TOP };
			REXFaceType[] OCTA = new REXFaceType[8] { REXFaceType.LEFT_1, REXFaceType.BACK_1, REXFaceType.RIGHT_1, REXFaceType.BACK_2, REXFaceType.RIGHT_2, REXFaceType.FRONT_1, REXFaceType.BOTTOM, REXFaceType.TOP };

			switch (sectionType)
			{
				case REXSectionType.RECTANGLE:
					type = RECT[index];
					break;
				case REXSectionType.TEE:
					type = TEE[index];
					break;
				case REXSectionType.OCTAGON:
					type = OCTA[index];
					break;
			}	
			return type;
		}
		/// <summary>
		/// Search the face matching the given origin and normal
		/// </summary>
		/// <param name="faces"></param>
		/// <param name="orgin"></param>
		/// <param name="normal"></param>
		/// <param name="transform"></param>
		/// <param name="localCoord"></param>
		/// <param name="contour"></param>
		/// <param name="analyzeOrginLocation"></param>
		private Face SearchFaceList(List<Face[]> faces, XYZ orgin, XYZ normal, TransformRvt transform, bool localCoord, out List<XYZArray> contour, bool analyzeOrginLocation)
		{
			// Returns the planar face whose absolute normal equals normal and whose box min lies
			// in the plane of orgin. When several faces match, the last one is returned, while
			// contour receives a box for every match. Returns null when none matches.
			Face cface = null;
			contour = new List<XYZArray>();
			double[] orginDblArray = orgin.getDblArray();
			double[] normalDblArray = normal.getDblArray();
			// The origin is compared by its coordinate along the normal alone, the same for every face.
			for (int i = 0; i < normalDblArray.Length; i++)
				orginDblArray[i] = orginDblArray[i] * normalDblArray[i];
			PlanarFace plFace;
			double angle = 0;
			foreach (Face[] currerntFace in faces)
			{
				foreach (Face elem in currerntFace)
				{
					plFace = elem as PlanarFace;

					if (null != plFace)
					{
						XYZ normalVector = plFace.FaceNormal;
						// Geometry that did not come from a family symbol is in global coordinates
						// and is brought into the element's local system first.
						if (!localCoord)
							normalVector = GeometryRvt.TransformVector2Local(normalVector, transform);

						double[] faceNormalDblArray = normalVector.getDblArray();
						for (int k = 0; k < faceNormalDblArray.Length; k++)
						{
							// Absolute values let a face and its opposite both match the normal;
							// the plane test below tells them apart.
							faceNormalDblArray[k] = Math.Abs(faceNormalDblArray[k]);
						}
						// if normals, get boundaryBox
						if (GeometryRex.PointsAreAlmostEqual(faceNormalDblArray, normalDblArray))
						{
							// Face points are put in interface units and the local system so they
							// can be compared with orgin and the boxes from GetFaces.
							XYZArray currenFaceArray = REXUnit(GetArrayFromFace(plFace));
							if (!localCoord)
								currenFaceArray = GeometryRvt.TransformManyPt2Local(currenFaceArray, transform);


							//rotate curren points
							angle = GeometryRvt.GetAngleSection(currenFaceArray);
							// Points are turned by the section angle before the box is taken.
							if (0.0 != angle)
							{
								currenFaceArray = GeometryRvt.RotateXYClockwiseManyPoints(currenFaceArray, angle);
							}

							XYZArray boundaryBox = GeometryRvt.GetBoundaryBox(currenFaceArray);
							double[] mima = boundaryBox[0].getDblArray();

							// Only the coordinate along the normal is kept, so a face matches when
							// its min corner lies in the plane of the origin.
							for (int i = 0; i < normalDblArray.Length; i++)
							{
								mima[i] = mima[i] * normalDblArray[i];
							}

							// compare boundary with orign of current box
							if (GeometryRex.PointsAreAlmostEqual(orginDblArray, mima))
							{
								// Inside cross section of element
								if (!analyzeOrginLocation || GeometryRvt.InsideObjectXY(currenFaceArray, orgin))
								{
									// For side faces the origin must also fall inside the face's
									// outline in the XY plane, not only in its plane.
									cface = plFace;
									contour.Add(boundaryBox);
								}
							}
						}
					}
				}
			}
			return cface;
		}
		/// <summary>
		/// Get XYZ points from face
		/// </summary>
		/// <param name="face"></param>
		private XYZArray GetArrayFromFace(Face face)
		{
			Mesh faceMesh = null;
			XYZArray verticesXYZ = new XYZArray();
			XYZArray facePts = new XYZArray();
			if (null != face)
			{
				// The face is triangulated, and the mesh vertices serve as its outline points.
				faceMesh = face.Triangulate();
			}
			if (null != faceMesh)
			{
				verticesXYZ = new XYZArray(faceMesh.Vertices);
			}
			for (int i = 0; i < verticesXYZ.Size; i++)
			{
				facePts.Append(verticesXYZ[i]);
			}
			//Add first point at the end
			if (facePts.Size > 0 && !GeometryRvt.PointsAreAlmostEqual(facePts[0], facePts[facePts.Size - 1]))
			{
				facePts.Append(facePts[0]);
			}
			return facePts;
		}
		/// <summary>
		/// Get the faces of the object
		/// </summary>
		/// <param name="boundaryBox"></param>
		/// <param name="transformRvt"></param>
		/// <param name="localCoord"></param>
		private List<Face[]> GetFaces(out XYZArray boundaryBox, out TransformRvt transformRvt, out bool localCoord)
		{
			List<Face[]>	listOfFaces = new List<Face[]>();
			XYZArray		localCoordenatesPoints = new XYZArray();
			// A column's local X runs up its axis: its faces are read in its section's system, whose Z does.
			transformRvt = m_rexElemMngr.ElementType == REXObjectType.COLUMN ? new TransformRvt(m_rexElemMngr.REXElement().sectionBase.transformFace) : m_rexElemMngr.REXElement().rvtTransform;
			localCoord = false;


			Autodesk.Revit.DB.Options geometryOptions = m_CommandData.Application.ActiveUIDocument.Document.Application.Create.NewGeometryOptions();
			// References are computed so that the faces can later host face-based instances.
			geometryOptions.ComputeReferences = true;
			foreach (GeometryObject geoObject in m_rexElemMngr.REXElement().get_Geometry(geometryOptions, false))
			{
				if (geoObject != null)
				{
					Solid solid = geoObject as Solid;

					// Solids with no volume, faces or edges are skipped.
					if (null != solid && 0.0 != solid.Volume && 0 != solid.Faces.Size && 0 != solid.Edges.Size)
					{
						FaceArray faces = solid.Faces;
						Face[] arrayFaces = new Face[faces.Size];
						for (int i = 0; i < faces.Size; i++)
						{
							arrayFaces[i] = faces[i];
						}
						if (0 != arrayFaces.Length)
							listOfFaces.Add(arrayFaces);
					}
					GeometryInstance inst = geoObject as GeometryInstance;

					if (null != inst)
					{
						// Geometry inside an instance is read in its symbol's own coordinates, so
						// localCoord is set and the later transforms to local are skipped.
						foreach (GeometryObject geoObjectInsideInstance in inst.SymbolGeometry)
						{
							if (geoObjectInsideInstance != null)
							{
								solid = geoObjectInsideInstance as Solid;

								if (null != solid && 0.0 != solid.Volume && 0 != solid.Faces.Size && 0 != solid.Edges.Size)
								{
									FaceArray faces = solid.Faces;
									Face[] arrayFaces = new Face[faces.Size];
									for (int i = 0; i < faces.Size; i++)
									{
										arrayFaces[i] = faces[i];
									}
									if (0 != arrayFaces.Length)
									{
										listOfFaces.Add(arrayFaces);
										localCoord = true;
									}
								}
							}
						}
					}
				}
			}
			//catch all the points 
			foreach (Face[] fArray in listOfFaces)
			{
				for (int i = 0; i < fArray.Length; i++)
				{
					XYZArray arrayFromFace = GetArrayFromFace(fArray[i]);

					foreach (XYZ pt in arrayFromFace)
					{
						localCoordenatesPoints.Add(pt);
					}
				}
			}
			// All face vertices are converted to interface units and then, if needed, to local
			// coordinates. Their box is the element's min/max corner pair that the pattern
			// searches use.
			localCoordenatesPoints = REXUnit(localCoordenatesPoints);
			if (!localCoord)
				localCoordenatesPoints = GeometryRvt.TransformManyPt2Local(localCoordenatesPoints, transformRvt);
			boundaryBox = GeometryRvt.GetBoundaryBox(localCoordenatesPoints);

			return listOfFaces;
		}
		#region Unit Procedures
		/// <summary>
		/// Converts a value from Revit units to interface units; it is used on everything read from
		/// Revit.
		/// </summary>
		private double REXUnit(double interfaceVal)
		{
			return REXUtilities.REXUnitChar(m_Context, interfaceVal);
		}
		private XYZArray REXUnit(XYZArray interfaceArray)
		{
			XYZArray localArray = new XYZArray();
			for (int i = 0; i < interfaceArray.Count; i++)
			{ localArray.Add(new XYZ(REXUnit(interfaceArray[i].X), REXUnit(interfaceArray[i].Y), REXUnit(interfaceArray[i].Z))); }
			return localArray;
		}
		/// <summary>
		/// Converts a value from interface units to Revit units; it is used on coordinates and
		/// directions sent to Revit.
		/// </summary>
		private double RevitUnit(double interfaceVal)
		{
			return REXUtilities.RevitUnitChar(m_Context, interfaceVal);
		}
		#endregion
	}
}
