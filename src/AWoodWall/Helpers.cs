using System.Collections.Generic;
using System.Drawing;

namespace REX.AWoodWall
{
    /// <summary>
    /// The mesh a hardware renderer builds once for a box and draws again until the box changes; Clear drops it so
    /// the next draw builds it anew. The drawing path here (RendererGDI) draws the box's faces each time.
    /// </summary>
    public class HlpMesh
    {
        public readonly List<Point> Vertices = new List<Point>();

        public void Clear()
        {
            Vertices.Clear();
        }
    }

    /// <summary>
    /// A helper the viewer draws over the model (after it) while the user edits, for example the rectangle of a new
    /// opening.
    /// </summary>
    public abstract class HlpObject
    {
        public abstract void Draw(Renderer renderer);
    }

    /// <summary>
    /// The rectangle of a new opening on a wall: from Start to End in the wall's plane (X along the wall, Y up).
    /// Without an orientation it is drawn in the wall's own view; with one, the wall assembly's orientation places it
    /// in the floor's view. An attached point (the place under the cursor) is drawn as a cursor.
    /// </summary>
    internal class HlpRectangle : HlpObject
    {
        private readonly Point _Start = new Point();
        private readonly Point _End = new Point();
        private readonly Point _Attached = new Point();
        private bool _IsAttached;
        private readonly Point[] _Corners = { new Point(), new Point(), new Point(), new Point() };

        public Color FrameColor = Color.FromArgb(128, 0, 0, 255);

        public Matrix4 Orientation;

        public Point Start
        {
            get { return _Start; }
        }

        public Point End
        {
            get { return _End; }
        }

        /// <summary>True when the rectangle has a width and a height.</summary>
        public bool IsValid
        {
            get { return _Start.X != _End.X && _Start.Y != _End.Y; }
        }

        public bool IsAttachedElement
        {
            get { return _IsAttached; }
        }

        public void AttachElement(Point point)
        {
            _Attached.Set(point);
            _IsAttached = true;
        }

        public void ResetAttachElement()
        {
            _IsAttached = false;
        }

        /// <summary>Moves the rectangle by delta.</summary>
        public void Move(Point delta)
        {
            _Start.Add(delta);
            _End.Add(delta);
        }

        /// <summary>Moves the rectangle's start to the point, keeping its size.</summary>
        public void MoveTo(Point point)
        {
            double width = _End.X - _Start.X;
            double height = _End.Y - _Start.Y;
            double depth = _End.Z - _Start.Z;
            _Start.Set(point);
            _End.Set(point.X + width, point.Y + height, point.Z + depth);
        }

        public override void Draw(Renderer renderer)
        {
            _Corners[0].Set(_Start.X, _Start.Y, _Start.Z);
            _Corners[1].Set(_End.X, _Start.Y, _Start.Z);
            _Corners[2].Set(_End.X, _End.Y, _Start.Z);
            _Corners[3].Set(_Start.X, _End.Y, _Start.Z);
            if (Orientation != null)
            {
                // Wall plane (x along, y up) to the assembly's frame (x along, z up), then to the view (y up).
                for (int i = 0; i < 4; i++)
                {
                    _Corners[i].SwapYZ();
                    Orientation.Transform(_Corners[i]);
                    _Corners[i].SwapYZ();
                }
            }
            bool culling = renderer.Culling;
            renderer.Culling = false;
            renderer.DrawPoly(new Pen(Color.FromArgb(255, FrameColor.R, FrameColor.G, FrameColor.B)), FrameColor, _Corners);
            renderer.Culling = culling;
            if (_IsAttached)
            {
                renderer.DrawCursor(_Attached);
            }
        }
    }
}
