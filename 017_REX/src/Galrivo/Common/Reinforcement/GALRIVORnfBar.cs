using System;
using System.Collections;
using Autodesk.ASD;
using RBCTCOMSERVERLib;


namespace Galrivo.Common.Reinforcement
{
	/// <summary>
	/// Class containing all the properties of a bar
	/// </summary>
	public class GALRIVORnfBar : GALRIVORnfBarEntity
	{

		/// <summary>
		/// Set only from the "ONAXIS" parameter; when true and the cover is zero, Draw shifts every
		/// point of the bar by half its diameter before writing the segments.
		/// </summary>
		private bool bOnAxis;

		#region CONSTRUCTORS - INITIALIZATION

		/// <summary>
		/// Protected constructor setting the default object
		/// </summary>
		internal GALRIVORnfBar(GALRIVOSystem _sys, string _sAreaName, SortedList listpar)
			: base(_sys, _sAreaName, EBarType.Bar)
		{
			// Any failure while reading the parameters, including a wrong cast of a list value, is
			// rethrown as one generic init error, so the original exception is lost.
			try
			{
				if (listpar.ContainsKey("POINTS")) // Points of the bar
					ptaPoints = new GALRIVOPointArray((GALRIVOPointArray)listpar["POINTS"]);
				if (listpar.ContainsKey("DIAMETER")) // Diameter of the bar
					objDiameter = (double)listpar["DIAMETER"];
				if (listpar.ContainsKey("COVER")) // cover of the bar
					objCover = (double)listpar["COVER"];
				if (listpar.ContainsKey("STEEL")) // Type of steel of the bar
					objSteel = (string)listpar["STEEL"];
				// The array is used as is, not copied, so later changes by the caller show in this
				// bar.
				if (listpar.ContainsKey("HOOKANGLES")) // Angles of hooks at the end of the bar
					intHookAngles = (int[])listpar["HOOKANGLES"];
				if (listpar.ContainsKey("ONAXIS")) // True if the bar should be in the axis of cylinder (only for SegmentCyl)
					bOnAxis = (bool)listpar["ONAXIS"];

				// Sets the angles of the hooks
				SetHooks();

				// Sets the curve index
				if (listpar.ContainsKey("CURVEPT")) // Points of the curves (at least three by curve
					SetCurveIndex((GALRIVOPoint[])listpar["CURVEPT"]);

			}
			catch
			{
				throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
			}
		}

		/// <summary>
		/// Sets the curve index 
		/// </summary>
		private void SetCurveIndex(GALRIVOPoint[] p)
		{
			// A null array leaves CurvePoints untouched, so the bar keeps straight segments.
			if (p == null)
				return;

			// The points are copied, so the caller's array can change afterwards without affecting
			// this bar.
			CurvePoints = new GALRIVOPoint[p.Length];
			p.CopyTo(CurvePoints, 0);
		}

		#endregion


		#region METHODS - DRAWING OBJECT

		/// <summary>
		/// Draws the bar in AutoCAD
		/// </summary>
		internal override long Draw()
		{
			try
			{
				// Create the bar
				irEd = rcSys.RBCTService.CreateReinforcementEditor(ObjType, (ERbcrEditorType)0);

				#region SET ATTRIBUTES

				ad = irEd.Create();
				irEd.Open(1);
				pData = irEd.GetData();
				SET_MAIN_ATTRIBUTES(Steel, Diameter, Cover);
				SET_POSITION_MULTIPLIER(rcSys.Galrivo.PositionMultiplier);

				// When the bar has to be on the surface, it's need to move
				// the generation line...
				if (Cover == 0 && bOnAxis == true)
				{
					// New array of curves
					GALRIVOPointArray arrCurve = new GALRIVOPointArray();
					// Each point is moved sideways by -Diameter/2 along the segment normal; e.g. a
					// 20 diameter moves the line by 10 to the opposite side of the normal.
					GALRIVOPoint objPoint = null;
					// Needs at least two points: the first and last branches read the neighbour at
					// i+1 or i-1.
					for (int i = 0; i < this.ptaPoints.Count; i++)
					{
						// First point
						if (i == 0)
						{
							GALRIVOVector vec = new GALRIVOVector(
								this.ptaPoints[i],
								this.ptaPoints[i + 1]);
							vec = vec.Normal * ((-this.Diameter) / 2);
							objPoint = this.ptaPoints[i] + vec.ToPoint();
						}
						// Last point
						else if (i == this.ptaPoints.Count - 1)
						{
							GALRIVOVector vec = new GALRIVOVector(
								this.ptaPoints[i - 1],
								this.ptaPoints[i]);
							vec = vec.Normal * ((-this.Diameter) / 2);
							objPoint = this.ptaPoints[i] + vec.ToPoint();
						}
						// Other point
						else
						{
							// An inner point is where the two offset neighbouring segments meet,
							// so both segments keep the same distance from the original line.
							GALRIVOVector vec1_1 = new GALRIVOVector(
								this.ptaPoints[i - 1],
								this.ptaPoints[i]);
							GALRIVOVector vec1_2 = vec1_1.Normal * ((-this.Diameter) / 2);

							GALRIVOPoint p1 = this.ptaPoints[i - 1] + vec1_2.ToPoint();
							GALRIVOPoint p2 = this.ptaPoints[i] + vec1_2.ToPoint();
							GALRIVOVector vec1 = new GALRIVOVector(p1, p2);


							GALRIVOVector vec2_1 = new GALRIVOVector(
								this.ptaPoints[i],
								this.ptaPoints[i + 1]);
							GALRIVOVector vec2_2 = vec2_1.Normal * ((-this.Diameter) / 2);
							GALRIVOPoint p3 = this.ptaPoints[i] + vec2_2.ToPoint();
							GALRIVOPoint p4 = this.ptaPoints[i + 1] + vec2_2.ToPoint();
							GALRIVOVector vec2 = new GALRIVOVector(p3, p4);

							// If the two segments are parallel the intersection may be undefined.
							objPoint = GALRIVOGeom.Intersection(vec1.ToLine(), vec2.ToLine());

							// Sets the z to the correct value
							objPoint.Z = this.ptaPoints[i].Z;
						}
						arrCurve.Add(objPoint);
					}
					// The shifted points replace the stored ones, so a second Draw would shift
					// them again.
					this.ptaPoints = new GALRIVOPointArray(arrCurve);
				}

				// Every node gets the same cover, one value per point.
				double[] arrCover = new double[this.ptaPoints.Count];
				for (int i = 0; i < arrCover.Length; i++)
				{
					arrCover[i] = Cover;
				}
				SET_SEGMENTS_POINTS_AND_COVERS(ptaPoints, arrCover, CurvePoints);
				// The end nodes get their cover again after the segment data is written.
				SET_NODE_COVER(0, Cover);
				SET_NODE_COVER(ptaPoints.Count - 1, Cover);
				SET_HOOKS(dblHookAngles, HookLength);
				#endregion

				// The object is refreshed before the editor is released; ID is read afterwards and
				// must already be set.
				irEd.RefreshObject();
				irEd.RefreshEntity();
				KillEdAll();
				rcSys.Trash.AddRnfObj(sAreaName, ID, ObjType);
				SetBoundary();
				bIsDrawn = true;

				// Shape the bar if needed
				if (rcSys.Pref.RBCR.AutoShapeBar)
					rcSys.ShapeBar.Set(this.ID);

				return ID;
			}
			catch
			{
				// Any failure returns 0 instead of an ID, so callers must test for 0.
				return 0;
			}
		}

		#endregion

	}

}
