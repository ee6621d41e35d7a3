using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace REX.AWoodWall
{
    /// <summary>
    /// A timber member of a wall assembly's frame: a plate (bottom, top, horizontal) or a vertical stud (at an end of
    /// the assembly, beside an opening, or intermediate), with its section and material. The seven studs of
    /// WallAssemblySettings.StudSet hold the section and material of each kind.
    /// </summary>
    internal class Stud : Frame
    {
        public enum StudType
        {
            Main,
            Left,
            Right,
            Intermediate,
            Top,
            Bottom,
            Horizontal,
        }

        /// <summary>What the stud was generated for.</summary>
        public enum StudFrom
        {
            FromWallAssembly,
            FromWall,
            FromOpening,
        }

        private static readonly Color StudBrush = Color.FromArgb(160, 205, 133, 63);
        private static readonly Color HighlightedBrush = Color.FromArgb(200, 225, 64, 64);

        private bool _IsHighlighted;
        private HlpMesh _Mesh;
        private readonly Point _ViewerPos = new Point();
        private readonly Point _ViewerDim = new Point();

        public StudType Type = StudType.Main;
        public StudFrom From = StudFrom.FromWall;
        public bool IsIntermediate;
        public Material Material = new Material();
        public Section Section = new Section();

        public Stud(Matrix4 orientation)
        {
            _Orientation = orientation;
        }

        /// <summary>A highlighted stud (the one picked in the view) is drawn in red.</summary>
        public bool IsHighlighted
        {
            get { return _IsHighlighted; }
            set
            {
                if (_IsHighlighted != value)
                {
                    if (_Mesh != null) _Mesh.Clear();
                    _IsHighlighted = value;
                }
            }
        }

        /// <summary>Drawn as a box, like the panels: as stored in global coordinates, else with Y and Z swapped.</summary>
        public override bool Draw(Renderer vwr)
        {
            Color brush = _IsHighlighted ? HighlightedBrush : StudBrush;
            Renderer.Modulate(brush, _ModulateColor, ref brush);
            Renderer.Add(brush, _Modulate, ref brush);
            _ViewerPos.Set(Position);
            _ViewerDim.Set(Dimension);
            if (!_GlobalCoords)
            {
                _ViewerPos.SwapYZ();
                _ViewerDim.SwapYZ();
            }
            vwr.DrawBox(Pens.SaddleBrown, brush, _ViewerPos, _ViewerDim, ref _Mesh);
            return true;
        }

        /// <summary>Reads the next Stud element: its kind and section, and its Material element.</summary>
        public void ReadXml(XmlReader reader)
        {
            while (!(reader.Name == "Stud" && reader.NodeType == XmlNodeType.Element))
            {
                if (!reader.Read())
                    return;
            }
            for (int i = 0; i < reader.AttributeCount; i++)
            {
                reader.MoveToAttribute(i);
                switch (reader.Name)
                {
                    case "Type":
                        Type = (StudType)System.Enum.Parse(typeof(StudType), reader.Value);
                        break;
                    case "Section":
                        Section.Name = reader.Value;
                        break;
                    case "Width":
                        Section.Width = double.Parse(EC5Utils.FixString(reader.Value));
                        break;
                    case "Height":
                        Section.Height = double.Parse(EC5Utils.FixString(reader.Value));
                        break;
                    case "IsRotated":
                        Section.IsRotated = bool.Parse(reader.Value);
                        break;
                }
            }
            Material.ReadXml(reader);
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Stud");
            writer.WriteAttributeString("Type", Type.ToString());
            writer.WriteAttributeString("Section", Section.Name);
            writer.WriteAttributeString("Width", Section.Width.ToString());
            writer.WriteAttributeString("Height", Section.Height.ToString());
            writer.WriteAttributeString("IsRotated", Section.IsRotated.ToString());
            Material.WriteXml(writer);
            writer.WriteEndElement();
        }
    }

    /// <summary>The studs of a wall assembly, in its orientation.</summary>
    internal class StudsColl : List<Frame>
    {
        private readonly Matrix4 _Orientation;

        public StudsColl(Matrix4 orientation)
        {
            _Orientation = orientation;
        }
    }

    /// <summary>
    /// A timber section: its name and its width b and height h in metres, as the sections database lists them
    /// ("NAME bxh", in millimetres). A rotated section lies with its width across the wall.
    /// </summary>
    internal class Section
    {
        public string Name = "R";
        public double Width = 0.06;
        public double Height = 0.14;
        public bool IsRotated;

        /// <summary>The section as the sections list shows it: "NAME bxh" in millimetres.</summary>
        public string FullName
        {
            get
            {
                return Name + " " + (Width * 1000).ToString("0.##", CultureInfo.InvariantCulture) + "x" + (Height * 1000).ToString("0.##", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Takes the section named as the sections list shows it; false when the text is not of that form.</summary>
        public bool Change(string fullName)
        {
            int space = fullName.LastIndexOf(' ');
            string[] size = fullName.Substring(space + 1).Split('x');
            double width, height;
            if (space <= 0 || size.Length != 2
                || !double.TryParse(EC5Utils.FixString(size[0]), out width) || !double.TryParse(EC5Utils.FixString(size[1]), out height))
                return false;
            Name = fullName.Substring(0, space);
            Width = width / 1000;
            Height = height / 1000;
            return true;
        }
    }

    /// <summary>The side of a wall assembly a sheathing panel is on.</summary>
    internal enum PanelType
    {
        Internal,
        External,
    }

    /// <summary>Category of use of the storey (EN 1990, table A1.1): it gives the combination factor of imposed loads.</summary>
    internal enum BuildingCategory
    {
        A,
        B,
        C,
        D,
        E,
        F,
        G,
        H,
    }

    internal interface IWallCol
    {
        int Count { get; }
        void Add(Wall obj);
        void Remove(int Index);
        Wall Item(int Index);
    }

    internal interface IWallPanelCol
    {
        int Count { get; }
        void Add(WallPanel obj);
        void Remove(int Index);
        WallPanel Item(int Index);
    }
}
