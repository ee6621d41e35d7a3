/*
 * Holds a box given by Position and Dimension and draws it as a translucent box, blue when normal
 * and reddish when selected. Setters for selection, coordinate mode and colour modulation clear
 * the cached _Mesh whenever the value changes; Draw passes that mesh by ref to DrawBox. Reading
 * XML turns the end point into an offset from the start point, and writing adds the offset back.
 */
using System.Drawing;
using System.Xml;

namespace REX.AWoodWall
{
	internal class Opening : Region
	{
		protected WallAssembly _Owner = null;
		protected bool _IsSelected = false;
		protected HlpMesh _Mesh = null;

		protected Color _OpeningSolidBrush;
		protected Color _OpeningSelectedBrush;

		protected Point _ViewerPos = new Point();
		protected Point _ViewerDim = new Point();

		public Opening(Matrix4 orientation)
		{
			_Orientation = orientation;

			// Alpha 64 makes the normal fill mostly transparent, while the selected fill at alpha
			// 196 is much more opaque.
			_OpeningSolidBrush = Color.FromArgb(64, 128, 128, 255);
			_OpeningSelectedBrush = Color.FromArgb(196, 225, 96, 96);
		}

		public WallAssembly Owner
		{
			get { return _Owner; }
			set { _Owner = value; }
		}
    
		public bool IsSelected
		{
			get { return _IsSelected; }
			set
			{
				if (_IsSelected != value)
				{
					if (_Mesh != null)
						_Mesh.Clear();

					_IsSelected = value;
				}
			}
		}

		/// <summary>
		/// Orders by Position.X only, matching the Comparison&lt;Opening&gt; shape that List.Sort
		/// accepts; openings with equal X compare as equal whatever their other coordinates are.
		/// </summary>
		public static int PositionComparision(Opening op1, Opening op2)
		{
			if (op1.Position.X < op2.Position.X)
				return -1;

			if (op1.Position.X == op2.Position.X)
				return 0;

			return 1;
		}


		public override bool GlobalCoords
		{
			get { return _GlobalCoords; }
			set
			{
				if (_GlobalCoords != value)
				{
					_GlobalCoords = value;
					if (_Mesh != null)
						_Mesh.Clear();
				}
			}
		}

		public override double Modulate
		{
			get { return base.Modulate; }
			set
			{
				if (_Modulate != value)
				{
					if (_Mesh != null)
						_Mesh.Clear();
					base.Modulate = value;
				}
			}
		}

		public override Color ModulateColor
		{
			get { return base.ModulateColor; }
			set
			{
				// Only R, G and B are compared, so a change in alpha alone is neither stored nor
				// clears the mesh.
				if (_ModulateColor.R != value.R ||
					_ModulateColor.G != value.G ||
					_ModulateColor.B != value.B)
				{
					if (_Mesh != null)
						_Mesh.Clear();
					_ModulateColor = value;
				}
			}
		}
		

		public void ReadXml(XmlReader reader)
		{
			bool exit = false;

			// Each attribute is visited, but none is read.
			for (int i=0; i<reader.AttributeCount; i++)
			{
				reader.MoveToAttribute(i);
			}

			exit = false;
			// The loop ends only at an Opening end element.
			while (!exit)
			{
				reader.Read();

				if (reader.Name == "StartPoint" && reader.NodeType == XmlNodeType.Element)
				{
					Position.ReadXml(reader);
				}
				if (reader.Name == "EndPoint" && reader.NodeType == XmlNodeType.Element)
				{
					Dimension.ReadXml(reader);
					// Turns the end point into a size, so StartPoint must already have been read.
					Dimension.Sub(Position);
				}
				if (reader.Name == "Opening" && reader.NodeType == XmlNodeType.EndElement)
				{
					exit = true;
				}
			}
		}

		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("Opening");
			writer.WriteStartElement("StartPoint");
			tmp.Set(Position);
			tmp.WriteXml(writer);
			writer.WriteEndElement();

			writer.WriteStartElement("EndPoint");
			// The end point written is Position + Dimension, the inverse of the subtraction in
			// ReadXml.
			tmp.Set(Position);
			tmp.Add(Dimension);
			tmp.WriteXml(writer);
			writer.WriteEndElement();

			writer.WriteEndElement();
		}

		public void Clear()
		{
			if (_Mesh != null)
				_Mesh.Clear();
		}

		public override bool Draw(Renderer vwr)
		{
			_ViewerPos.Set(Position);
			_ViewerDim.Set(Dimension);
			// The stored Y is replaced by fixed values, so the box always has position -0.05 and
			// thickness 0.1 along Y, whatever Position.Y and Dimension.Y hold.
			_ViewerPos.Y = -.05;
			_ViewerDim.Y =	 .1;

			Color brush = IsSelected ? _OpeningSelectedBrush : _OpeningSolidBrush;

			Renderer.Add(brush, this._Modulate, ref brush);
			Renderer.Modulate(brush, this._ModulateColor, ref brush);
            
            if (_GlobalCoords)
				vwr.DrawBox(null, brush, _ViewerPos, _ViewerDim, ref _Mesh);
			else
			{
				// In local coordinates Y and Z are swapped, so the 0.1 extent lies along Z instead
				// of Y.
				_ViewerPos.SwapYZ();
				_ViewerDim.SwapYZ();
				vwr.DrawBox(null, brush, _ViewerPos, _ViewerDim, ref _Mesh);
			}

			return true;
		}

		public override void Dispose()
		{
			base.Dispose();
		}
	}

	internal class OpeningCol : System.Collections.Generic.List<Opening>
    {
	}
}
