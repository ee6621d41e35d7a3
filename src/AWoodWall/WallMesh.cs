/*
 * Builds the drawable model of a wall's sheathing. PanelSettings holds a default panel size and
 * the external and internal materials. Panel is a single box drawn through a Renderer, with colour
 * taken from modulation settings and alpha. WallPanel owns a list of Panels and holds the EC5
 * stiffness and force values. WallPanel's appearance setters pass their values on to its panels,
 * and each Panel clears its cached mesh, which it hands to DrawBox by reference, when a change
 * affects drawing. WallPanelsColl is a list of WallPanels serialized as a Count element followed
 * by one element per item.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace REX.AWoodWall
{
    class PanelSettings
    {
        // Altezza (da terra) dei pannelli
        public double Height;
        // Larghezza dei pannelli
        public double Length;
        // Ogni pannello viene identificato dallo spessore e dal nome del materiale
        public PanelMaterial External;
        public PanelMaterial Internal;

        /// <summary>
        /// The defaults are height 2.0 and length 1.5. External and Internal are two separate
        /// PanelMaterial instances, so changing one side leaves the other alone.
        /// </summary>
        public PanelSettings()
        {
            Height = 2.0;
            Length = 1.5;
            External = new PanelMaterial();
            Internal = new PanelMaterial();
        }
        
        #region Read write xml
        public void ReadXml(XmlReader reader)
        {
        }

        public void WriteXml(XmlWriter writer)
        {
        }
        #endregion
    }
    class Panel : Frame
    {
        public override bool GlobalCoords
        {
            get { return _GlobalCoords; }
            set {
                // The mesh is cleared only on a real change, because Draw lays the box out
                // differently in global and local mode.
                if (_GlobalCoords != value)
                {
                    _GlobalCoords = value;
                    if (_Mesh != null) _Mesh.Clear();
                }
            }
        }

        public override Color ModulateColor
        {
            get { return base.ModulateColor; }
            set 
            {
                // Only RGB is compared, so a change to the alpha channel alone keeps the mesh. The
                // new colour is stored in either case.
                if (
                    (this._ModulateColor.R != value.R) ||
                    (this._ModulateColor.G != value.G) ||
                    (this._ModulateColor.B != value.B)
                    ) 
                {
                    if (_Mesh != null) _Mesh.Clear();
                }
                base.ModulateColor = value;
            }
        }

        public override double Modulate
        {
            get { return base.Modulate; }
            set 
            { 
                // Unlike ModulateColor, an equal value here also skips the base setter.
                if(base.Modulate != value)
                {
                    if (_Mesh != null) _Mesh.Clear();
                    base.Modulate = value;                
                }
            }
        }

        public override double AlphaCoeff
        {
            get { return base.AlphaCoeff; }
            set 
            {
                if (value != this._AlphaCoeff)
                {
                    if (_Mesh != null) _Mesh.Clear();
                    base.AlphaCoeff = value;
                }
            }
        }

        /// <summary>
        /// The fill and pen colours are base values. Draw modulates them and then replaces their
        /// alpha, so the 128 alpha of the fill never reaches the screen.
        /// </summary>
        private Color _ExtPanelSolidBrush = Color.FromArgb(128, 255, 255, 128);
        private Color _IntPanelSolidBrush = Color.FromArgb(128, 164, 164, 96);
        /// <summary>
        /// This one pen is reused on every Draw, and its colour is reassigned each time.
        /// </summary>
        private Pen _PanelPen = new Pen(Color.FromArgb(128, 128, 0));
        private Color _PanelPenColor = Color.FromArgb(128, 128, 0);

        public enum EdgeType
        {
            None,
            Boundary,
            Internal
        }

        public EdgeType EdgeNorth;
        public EdgeType EdgeEast;
        public EdgeType EdgeSouth;
        public EdgeType EdgeWest;

        /// <summary>
        /// New panels start as Internal.
        /// </summary>
        protected PanelType _Type = PanelType.Internal;

        protected HlpMesh _Mesh;

        public PanelType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        #region direct 3D
        protected Point _ViewerPos = new Point();
        protected Point _ViewerDim = new Point();
        protected Point _ReducedDim = new Point();
        public override bool Draw(Renderer vwr)
        {
            Color solidBrush = _ExtPanelSolidBrush;
            Color pen = Color.FromArgb(0, 0, 0, 0);
            Renderer.Modulate(solidBrush, this._ModulateColor, ref solidBrush);
            Renderer.Modulate(_PanelPenColor, this._ModulateColor, ref pen);
            Renderer.Add(solidBrush, this._Modulate, ref solidBrush);
            Renderer.Add(pen, this._Modulate, ref pen);

            // Alpha is half of _AlphaCoeff scaled to 0–255. An _AlphaCoeff of 1.0 gives (int)127.5
            // = 127, and 0.4 gives 51. Color.FromArgb throws unless the result lies between 0 and
            // 255, so _AlphaCoeff must stay between 0 and 2.
            _PanelPen.Color = Color.FromArgb((int)(255.0 * _AlphaCoeff * 0.5), pen.R, pen.G, pen.B);
            solidBrush = Color.FromArgb((int)(255.0 * _AlphaCoeff * 0.5), solidBrush.R, solidBrush.G, solidBrush.B);
            // The Point fields are reused and filled in place on each call instead of being
            // allocated per draw.
            _ReducedDim.Set(Dimension);
            if (_GlobalCoords)
            {
                vwr.DrawBox(_PanelPen, solidBrush, Position, _ReducedDim, ref _Mesh);
            }
            else
            {
                // In local mode the box is drawn through _ViewerPos and _ViewerDim, whose Y and Z
                // are exchanged before DrawBox.
                _ViewerPos.Set(Position);
                _ViewerDim.Set(_ReducedDim);
                _ViewerPos.SwapYZ();
                _ViewerDim.SwapYZ();
                vwr.DrawBox(_PanelPen, solidBrush, _ViewerPos, _ViewerDim, ref _Mesh);
            }
            return true;
        }

        #endregion
        #region lifetime management
        public Panel(Matrix4 orientation)
        {
            this._Orientation = orientation;
        }
        /// <summary>
        /// Releases only the cached mesh; the panel's data stays.
        /// </summary>
        public void Clear()
        {
            if (_Mesh != null) _Mesh.Clear();
        }

        #endregion
        #region Read write xml
        public void ReadXml(XmlReader reader)
        {
        }

        public void WriteXml(XmlWriter writer)
        {
        }
        #endregion
    }

    class WallPanel : Frame
    {
        protected bool _PanelTwosided;
        protected double _Height;   // Da terra a to pparete
        protected double _Length;   // Larghezza totale
        protected Point _Start;     // Punto iniziale
        protected Point _End;       // Punto finale
        public bool IsCalculable;

        // Dati di base ed output EC5 ------------------------------------------------
        protected double _K_smp;
        protected Matrix4 _ViewerOrientation;

        protected double _Kser;
        protected double _Kserf;
        protected double _Kserp;
        protected double _Kserfp;

        protected double _Fvedsmp;
        protected double _Ceqsmp;

        protected List<Panel> _PanelCollection = new List<Panel>();
        public List<Panel> PanelCollection
        {
            get { return _PanelCollection; }
        }

        /// <summary>
        /// Sends the new alpha to every panel before storing it, and only when the value differs.
        /// </summary>
        public override double AlphaCoeff
        {
            get { return base.AlphaCoeff; }
            set
            {
                if (_AlphaCoeff != value)
                {
                    for (int i = 0; i < _PanelCollection.Count; i++)
                    {
                        _PanelCollection[i].AlphaCoeff = value;
                    }
                    base.AlphaCoeff = value;
                }
            }
        }

        /// <summary>
        /// This setter forwards without comparing values and relies on each Panel to skip equal
        /// values itself.
        /// </summary>
        public override double Modulate
        {
            get { return base.Modulate; }
            set
            {
                for (int i = 0; i < _PanelCollection.Count; i++)
                {
                    _PanelCollection[i].Modulate = value;
                }
                base.Modulate = value;
            }
        }

        public override Color ModulateColor
        {
            get { return base.ModulateColor; }
            set
            {
                // Only RGB is compared. If only alpha differs, neither the panels nor this wall's
                // own colour is updated.
                if (
                    (this._ModulateColor.R != value.R) ||
                    (this._ModulateColor.G != value.G) ||
                    (this._ModulateColor.B != value.B)
                    )
                {
                    for (int i = 0; i < _PanelCollection.Count; i++)
                    {
                        _PanelCollection[i].ModulateColor = value;
                    }
                    base.ModulateColor = value;
                }
            }
        }

        public override bool GlobalCoords
        {
            get { return _GlobalCoords; }
            set
            {
                if (_GlobalCoords != value)
                {
                    _GlobalCoords = value;
                }
                // Panels are synchronized on every assignment, even an unchanged one, so they
                // always end up matching this wall's flag.
                for (int i = 0; i < _PanelCollection.Count; i++)
                {
                    _PanelCollection[i].GlobalCoords = _GlobalCoords;
                }
            }
        }

        public Matrix4 ViewerOrientation
        {
            get { return _ViewerOrientation; }
            set
            {
                _ViewerOrientation = value;
            }
        }

        protected bool _DrawInternalPanels = true;
        /// <summary>
        /// Reads and writes _DrawInternalPanels. True draws only Internal panels and false only
        /// External ones (see Draw).
        /// </summary>
        public bool DrawFrontPanels
        {
            get { return _DrawInternalPanels; }
            set { _DrawInternalPanels = value; }
        }

        public WallPanel(Matrix4 orientation)
        {
            this._Orientation = orientation;
        }

        #region Accessors
        public bool PanelTwosided
        {
            get { return _PanelTwosided; }
            set { _PanelTwosided = value; } 
        }
        public double K_smp
        {
            get { return _K_smp; }
            set { _K_smp = value; }
        }

        public double Kser
        {
            get { return _Kser; }
            set { _Kser = value; }
        }

        public double Kserp
        {
            get { return _Kserp; }
            set { _Kserp = value; }
        }
        public double Kserf
        {
            get { return _Kserf; }
            set { _Kserf = value; }
        }

        public double Kserfp
        {
            get { return _Kserfp; }
            set { _Kserfp = value; }
        }

        // Da terra a to pparete
        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        // Larghezza totale
        public double Length
        {
            get { return _Length; }
            set { _Length = value; }
        }

        // Punto iniziale
        public Point Start
        {
            get { return _Start; }
            set { _Start = value; }
        }

        // Punto finale
        public Point End
        {
            get { return _End; }
            set { _End = value; }
        }
        #endregion
        #region Panel management (add, remove and retrieve refs)
        public Panel AddPanel()
        {
            // Each new panel is built with this wall's current _Orientation and starts as Internal
            // with no mesh.
            _PanelCollection.Add(new Panel(_Orientation));
            return _PanelCollection[_PanelCollection.Count - 1];
        }
        #endregion

        #region lifetime management
        /// <summary>
        /// Clears every panel's mesh but keeps the panels in the list.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < _PanelCollection.Count; i++)
            {
                _PanelCollection[i].Clear();
            }
        }
        #endregion
        #region direct draw
        public override bool Draw(Renderer vwr)
        {
            // Only one panel type is drawn per call. Panels whose Type is neither Internal nor
            // External are never drawn.
            if (_DrawInternalPanels)
            {
                for (int i = 0; i < _PanelCollection.Count; i++)
                {
                    if (_PanelCollection[i].Type == PanelType.Internal) _PanelCollection[i].Draw(vwr);
                }
            }
            else
            {
                for (int i = 0; i < _PanelCollection.Count; i++)
                {
                    if (_PanelCollection[i].Type == PanelType.External) _PanelCollection[i].Draw(vwr);
                }
            }
            return true;
        }
        #endregion

        #region Power like properties
        public double Fvedsmp { get { return _Fvedsmp; } }
        public double Ceqsmp { get { return _Ceqsmp; } }

        /// <summary>
        /// _Ceqsmp is this wall's _K_smp divided by K_pref, and Fvedsm is scaled by that ratio over
        /// Ceqsm. Example: _K_smp 2, K_pref 4, Fvedsm 10 and Ceqsm 1.5 give _Ceqsmp 0.5 and
        /// _Fvedsmp 10 × 0.5 / 1.5 ≈ 3.33. A zero K_pref or Ceqsm gives infinity or NaN, not an
        /// exception.
        /// </summary>
        public void CalculateForce(double Fvedsm, double Ceqsm, double K_pref)
        {
            _Ceqsmp = _K_smp / K_pref;
            _Fvedsmp = Fvedsm * _Ceqsmp / Ceqsm;
        }

        /// <summary>
        /// Zeroes only the outputs of CalculateForce; _K_smp and the Kser values are kept.
        /// </summary>
        public void ResetResults()
        {
            _Ceqsmp = 0.0;
            _Fvedsmp = 0.0;
        }

        #endregion

    }
    class WallPanelsColl : List<WallPanel>, IWallPanelCol, System.Xml.Serialization.IXmlSerializable
    {
        #region IWallPanelsColl Membri di
        int IWallPanelCol.Count { get { return Count; } }
        #endregion

        #region IWallPanelsColl Membri di
        void IWallPanelCol.Add(WallPanel obj)
        {
            Add(obj);
        }
        #endregion

        #region IWallPanelsColl Membri di
        void IWallPanelCol.Remove(int Index)
        {
            // As in WallCol, removal goes by value, so an earlier duplicate of the same WallPanel
            // is the one removed.
            Remove(this[Index]);
        }
        #endregion

        #region IWallPanelsColl Membri di

        WallPanel IWallPanelCol.Item(int Index)
        {
            return this[Index];
        }

        #endregion

        #region IXmlSerializable Membri di

        System.Xml.Schema.XmlSchema System.Xml.Serialization.IXmlSerializable.GetSchema()
        {
            return null;
        }

        void System.Xml.Serialization.IXmlSerializable.ReadXml(System.Xml.XmlReader reader)
        {
            reader.ReadStartElement();
            int count = reader.ReadElementContentAsInt();
            // Each Deserialize call advances past one WallPanel element, so the loop ends at the
            // wrapper's end tag.
            while (reader.Name == "WallPanel")
            {
                System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(WallPanel));
                this.Add((WallPanel)ser.Deserialize(reader));
            }
            reader.ReadEndElement();
        }

        void System.Xml.Serialization.IXmlSerializable.WriteXml(System.Xml.XmlWriter writer)
        {
            // Count is always written first, even for an empty list, because ReadXml reads it as
            // an element before looking for WallPanel elements.
            writer.WriteElementString("Count", Count.ToString());
            if (Count > 0)
            {
                System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(WallPanel));
                for (int i = 0; i < Count; i++)
                {
                    ser.Serialize(writer, this[i]);
                }
            }
        }
        #endregion
    }
}
