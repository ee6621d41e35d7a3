// Stand-in for the analysis host's RC design utility COM library butl: the members the shared reinforcement code
// (REX.Common.Robot: RobotImport and the bar conversions) calls. The reinforcement and its bars are, as the host's COM
// objects are, also the RC design views of the object model (RobotOM.IRConcrReinforcement, IRConcrReinforcingBars,
// IRConcrReinforcingBar): a bar copied there shares the shape data (and so the shape editor id) of its source.
using System;
using System.Collections;
using System.Collections.Generic;
using ROBarShapeDbLib;

namespace butl
{
    public partial interface IRCReinforcingBars
    {
        /// <summary>The bar of the 1-based index.</summary>
        RCReinforcingBar this[int index] { get; }
    }

    public partial class RCReinforcingBars : RobotOM.IRConcrReinforcingBars
    {
        /// <summary>The bar of the 1-based index.</summary>
        public RCReinforcingBar this[int index]
        {
            get { return m_Bars[index - 1]; }
        }

        RobotOM.IRConcrReinforcingBar RobotOM.IRConcrReinforcingBars.this[int index]
        {
            get { return this[index]; }
        }

        /// <summary>Adds the bar at the end; it belongs to these bars from then on.</summary>
        internal void Append(RCReinforcingBar bar)
        {
            m_Bars.Add(bar);
            bar.Owner = this;
        }
    }

    public partial class RCReinforcingBar : RobotOM.IRConcrReinforcingBar
    {
        private static int s_LastEditorId;
        private int m_EditorId;

        /// <summary>A copy of the source bar (same description, directions and position, the same shape data).</summary>
        private RCReinforcingBar(RCReinforcingBar source)
            : this(source.NewShapeCode, source.Type, source.SubType, source.Diameter, source.BendDiameter)
        {
            ShapeCode = source.ShapeCode;
            SteelType = source.SteelType;
            Span = source.Span;
            IsParametric = source.IsParametric;
            m_ShapeData = source.m_ShapeData;
            m_EditorId = source.ROBarEditorId;
            foreach (KeyValuePair<string, object> attribute in source.m_Attributes)
            {
                m_Attributes[attribute.Key] = attribute.Value;
            }
            for (int i = 1; i <= source.Shape.Segments.Count; i++)
            {
                RCReinforcingBarSegment segment = Shape.Segments[i];
                segment.Angle = source.Shape.Segments[i].Angle;
                segment.Diameter = source.Shape.Segments[i].Diameter;
                segment.Length = source.Shape.Segments[i].Length;
            }
            StartHook.Angle = source.StartHook.Angle;
            StartHook.Length = source.StartHook.Length;
            EndHook.Angle = source.EndHook.Angle;
            EndHook.Length = source.EndHook.Length;
            SetDirections(source.DirectionX.X, source.DirectionX.Y, source.DirectionX.Z, source.DirectionY.X, source.DirectionY.Y, source.DirectionY.Z);
            Position.X = source.Position.X;
            Position.Y = source.Position.Y;
            Position.Z = source.Position.Z;
        }

        /// <summary>The bars the bar was added to.</summary>
        internal RCReinforcingBars Owner { get; set; }

        /// <summary>True for a bar laid out from parameters, false for an arbitrary (drawn) bar.</summary>
        public bool IsParametric { get; set; }

        /// <summary>The id of the bar's shape data in the bar shape editor (shared by copies of one bar).</summary>
        public int ROBarEditorId
        {
            get
            {
                if (m_EditorId == 0)
                {
                    m_EditorId = ++s_LastEditorId;
                }
                return m_EditorId;
            }
        }

        /// <summary>The bar's third direction: DirectionX x DirectionY.</summary>
        public RCPoint DirectionZ
        {
            get
            {
                return new RCPoint
                {
                    X = DirectionX.Y * DirectionY.Z - DirectionX.Z * DirectionY.Y,
                    Y = DirectionX.Z * DirectionY.X - DirectionX.X * DirectionY.Z,
                    Z = DirectionX.X * DirectionY.Y - DirectionX.Y * DirectionY.X,
                };
            }
        }

        /// <summary>
        /// Applies the edits of the bar's shape editor (GetROBarEditor) to the bar. The editor edits the bar's own shape
        /// data in place, so the edits are the bar's already; the bar's abstract geometry (the segments the host gives
        /// back) follows from the boundary set: a line from each boundary point to the next, or the one arc through a
        /// single segment's three circle points (mm, in the bar's axes).
        /// </summary>
        public void SetROBarEditor(object editor)
        {
            IRbctData data = ((IROBarEditor)editor).GetData();
            short count = data.GetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT");
            bool arc = count == 1;
            IRbctData geometry = data.GetAttribute("RBCR_ATT_ABSTRACT_GEOMETRY").GetDataPointerValue("RBCR_PAR_OBJECTDATA");
            geometry.SetAttributeNumber("RBCR_ATT_AG_SHAPE", (short)(arc ? 1 : Math.Max(count - 1, 0)));
            for (short i = 0; i < geometry.GetAttributeNumber("RBCR_ATT_AG_SHAPE"); i++)
            {
                IRbctAttribute boundary = data.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", i);
                IRbctAttribute shape = geometry.GetAttribute("RBCR_ATT_AG_SHAPE", i);
                shape.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_TYPE", arc ? 2 : 1);
                shape.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", boundary.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT"));
                if (arc)
                {
                    shape.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT", boundary.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT"));
                    shape.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT", boundary.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT"));
                }
                else
                    shape.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_LASTPOINT", data.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", (short)(i + 1)).GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT"));
            }
        }

        /// <summary>Appends count copies of the bar to its bars, each moved by (dx, dy, dz) from the one before.</summary>
        public void CreateCopy(double dx, double dy, double dz, int count)
        {
            RCReinforcingBar last = this;
            for (int i = 0; i < count; i++)
            {
                RCReinforcingBar copy = new RCReinforcingBar(last);
                copy.Position.X += dx;
                copy.Position.Y += dy;
                copy.Position.Z += dz;
                Owner.Append(copy);
                last = copy;
            }
        }
    }

    public partial class RCReinforcement : RobotOM.IRConcrReinforcement
    {
        private bool m_RefreshLocked;

        RobotOM.IRConcrReinforcingBars RobotOM.IRConcrReinforcement.Bars
        {
            get { return (RobotOM.IRConcrReinforcingBars)Bars; }
        }

        /// <summary>Locks (or unlocks) the refresh of the host's views while bars change; gives the lock state before.</summary>
        public bool LockRefresh(bool locked)
        {
            bool before = m_RefreshLocked;
            m_RefreshLocked = locked;
            return before;
        }

        /// <summary>Freezes (or unfreezes) the bars (the host's design leaves them as they are); gives the frozen state before.</summary>
        public bool Freeze(bool frozen)
        {
            bool before = m_Frozen;
            m_Frozen = frozen;
            return before;
        }

        /// <summary>Removes every bar.</summary>
        public void RemoveAll()
        {
            Bars.Clear();
        }
    }

    public partial interface IRCBarDiameters : IEnumerable
    {
    }

    public partial class RCBarDiameters
    {
        public IEnumerator GetEnumerator()
        {
            return m_Diameters.GetEnumerator();
        }
    }
}
