/*
 * Models one wall as a region that holds wall panels and studs, computes its stiffness and force
 * share, and draws it as a thin box. Calculate derives slip moduli from the connection and the
 * material values, and sums the stiffness of each calculable panel into _K_sm. It then combines
 * that sum in series with the anchor stiffness into _K_wall and writes per-panel values back onto
 * the panels. CalculateForce uses K_wall against a reference stiffness to scale a force and passes
 * the wall's share down to its panels, so it must follow Calculate. Setters that change how the
 * wall looks clear the cached mesh.
 */
namespace REX.AWoodWall {
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Xml;
  using System.Xml.Serialization;

  internal class Wall : Region, IXmlSerializable {
    /// <summary>
    /// Largest single panel K_smp from the last Calculate.
    /// </summary>
    private double _K_pref = 0;
    private double _K_wall = 0;
    /// <summary>
    /// Sum of the stiffnesses of the calculable panels.
    /// </summary>
    private double _K_sm = 0;
    private bool _ResultsValid = false;

    /// <summary>
    /// Anchor stiffness and anchor count; both start at 1 and are replaced by Calculate.
    /// </summary>
    private double _K_anc = 1.0d;
    private double _Nb_ancsm = 1.0d;


    /// <summary>
    /// Cached geometry passed by ref to DrawBox; setters that change appearance clear it.
    /// </summary>
    protected HlpMesh _Mesh;
    public bool LeftStud {
      get {
        return _LeftStud;
      }
      set {
        _LeftStud = value;
      }
    }
    public bool RightStud {
      get {
        return _RightStud;
      }
      set {
        _RightStud = value;
      }
    }

    public void AttachStud(Stud stud) {
      _StudsCollection.Add(stud);
    }

    public int StudsCount {
      get { return _StudsCollection.Count; }
    }

    /// <summary>
    /// When smaller than the wall's Dimension.Z, Calculate combines two stiffnesses in series: one
    /// for height h and one for the remaining height.
    /// </summary>
    private double _PanelHeight = 3.0d;

    private List<WallPanel> _WallPanels = new List<WallPanel>();
    private List<Stud> _StudsCollection = new List<Stud>();


    private bool _LeftStud = true;
    private bool _RightStud = true;


    /// <summary>
    /// Semi-transparent blue fill (alpha 128) that Draw uses before modulation.
    /// </summary>
    protected Color _WallSolidBrush = Color.FromArgb(128, 0, 0, 255);

    protected Point _ViewerPos = new Point();
    protected Point _ViewerDim = new Point();
    public Wall(Matrix4 orientation) {
      _Orientation = orientation;
    }

    public double PanelHeight {
      set { _PanelHeight = value; }
    }

    public double K_anc {
      get { return _K_anc; }
      set { _K_anc = value; }
    }

    public double Nb_ancsm {
      get { return _Nb_ancsm; }
      set {_Nb_ancsm = value; }
    }

public void AttachWallPanel(ref WallPanel wallPanel) {

      _WallPanels.Add(wallPanel);
    }
    public double K_wall {
      get { return _K_wall; }
    }
    public double K_sm {
      get {
        return _K_sm;
      }
    }

    public double K_pref {
      get { return _K_pref; }
    }
    public double GetKsm() {
      return _K_sm;
    }



    /// <summary>
    /// The result stays in fields, and the call always returns false. _K_pref is reset on each
    /// call and keeps the largest panel stiffness of that call.
    /// </summary>
    public bool Calculate(WallAssemblySettings settings, Connection conn, PanelMaterial intMat, PanelMaterial extMat,
        double minRegStudRo, double minIntStudRo, double h, double S, double Sp) {

      double K65ser = 0;
      double K74ser = 0;
      double K55ser = 0;
      double K63ser = 0;

      // The four products pair each panel material's Ro with the regular and the intermediate stud
      // minimum, giving the four slip moduli below.
      double sqrt_extMatRoXminRegStudRo = Math.Sqrt(extMat.Ro * minRegStudRo);
      double sqrt_extMatRoXminIntStudRo = Math.Sqrt(extMat.Ro * minIntStudRo);
      double sqrt_intMatRoXminRegStudRo = Math.Sqrt(intMat.Ro * minRegStudRo);
      double sqrt_intMatRoXminIntStudRo = Math.Sqrt(intMat.Ro * minIntStudRo);


      double d = conn.Diameter;
      // Only nails and staples are handled; any other type leaves all four slip moduli at zero.
      switch (conn.ConnectionType) {
        case Connection.ConnType.Nails:
          K55ser = EC5Calc.Kser(Connection.ConnType.Nails, sqrt_extMatRoXminRegStudRo, d);
          K63ser = EC5Calc.Kser(Connection.ConnType.Nails, sqrt_extMatRoXminIntStudRo, d);
          K65ser = EC5Calc.Kser(Connection.ConnType.Nails, sqrt_intMatRoXminRegStudRo, d);
          K74ser = EC5Calc.Kser(Connection.ConnType.Nails, sqrt_intMatRoXminIntStudRo, d);

          break;
        case Connection.ConnType.Staples:
          K55ser = EC5Calc.Kser(Connection.ConnType.Staples, sqrt_extMatRoXminRegStudRo, d);
          K63ser = EC5Calc.Kser(Connection.ConnType.Staples, sqrt_extMatRoXminIntStudRo, d);
          K65ser = EC5Calc.Kser(Connection.ConnType.Staples, sqrt_intMatRoXminRegStudRo, d);
          K74ser = EC5Calc.Kser(Connection.ConnType.Staples, sqrt_intMatRoXminIntStudRo, d);
          break;
      }

      // Totals are reset so that repeated calls do not accumulate.
      _K_sm = 0d;
      _K_pref = 0d;
      double o = Dimension.Z; // Total Wall height
      for (int c = 0; c < _WallPanels.Count; c++) {
        WallPanel wallPanel = _WallPanels[c];


        // Panels that are not calculable keep their old values and add nothing to the totals.
        if (wallPanel.IsCalculable) {
          double kSmP = 0;
          // Example of the series formula below: K1a = 600 and K1b = 300 give 600*300/900 = 200,
          // less than either part.
          if (_PanelHeight < o) {
            double panelHeightRelation = o - _PanelHeight;
            double K1a = 0;
            double K1b = 0;
            // A two-sided panel adds a second K1 term built from K65ser and K74ser.
            if (wallPanel.PanelTwosided) {
              K1a = EC5Calc.K1(h, K55ser, S, K63ser, Sp, wallPanel.Dimension.X) + EC5Calc.K1(h, K65ser, S, K74ser, Sp, wallPanel.Dimension.X);
              K1b = EC5Calc.K1(panelHeightRelation, K55ser, S, K63ser, Sp, wallPanel.Dimension.X) + EC5Calc.K1(panelHeightRelation, K65ser, S, K74ser, Sp, wallPanel.Dimension.X);
            } else {
              K1a = EC5Calc.K1(h, K55ser, S, K63ser, Sp, wallPanel.Dimension.X);
              K1b = EC5Calc.K1(panelHeightRelation, K55ser, S, K63ser, Sp, wallPanel.Dimension.X);
            }
            kSmP = K1a * K1b / (K1a + K1b);
          } else {
            double K1 = 0;
            if (wallPanel.PanelTwosided) {
              // The two-sided case adds the stiffness of the second face.
              K1 = EC5Calc.K1(h, K55ser, S, K63ser, Sp, wallPanel.Dimension.X) + EC5Calc.K1(h, K65ser, S, K74ser, Sp, wallPanel.Dimension.X);
            } else {
              K1 = EC5Calc.K1(h, K55ser, S, K63ser, Sp, wallPanel.Dimension.X);
            }
            kSmP = K1;
          }
          wallPanel.K_smp = kSmP;
          wallPanel.Kser = K55ser;
          // Kserf and Kserfp divide the slip moduli by the spacings S and Sp; a zero spacing gives
          // an infinite or NaN value rather than an exception.
          wallPanel.Kserf = K55ser / S;
          wallPanel.Kserp = K63ser;
          wallPanel.Kserfp = K63ser / Sp;
          // Panels act in parallel, so their stiffnesses add into _K_sm.
          _K_pref = Math.Max(_K_pref, wallPanel.K_smp);
          _K_sm += wallPanel.K_smp;
        }
      }

      // The density is read from the fourth stud setting, so settings.StudSet must hold at least
      // four entries.
      double R50hk = settings.StudSet[3].Material.Ro;
      double Rb0 = 2 * Math.Pow(R50hk, 1.5) * (conn.AnchorDimeter * 1000 / 23);
      // Anchors are rounded up: a wall 2.4 long with 2 per meter gives Ceiling(4.8) = 5.
      _Nb_ancsm = Math.Ceiling(Dimension.X * conn.AnchorPerMeter);
      // Each anchor is Rb0 in series with AnchorStiffness*1000, and the anchors add in parallel.
      _K_anc = Rb0 * conn.AnchorStiffness * 1000 / (Rb0 + conn.AnchorStiffness * 1000) * _Nb_ancsm;
      // Panels and anchors act in series; if both stiffnesses are zero, this gives NaN.
      _K_wall = _K_sm * _K_anc / (_K_sm + _K_anc);
      _ResultsValid = true;
      return false;
    }


    public bool IsCalculable {
      get {
        bool res = false;
        for (int i = 0; i < _WallPanels.Count; i++) {
          // True when at least one panel is calculable; a wall with no panels gives false.
          res |= _WallPanels[i].IsCalculable;
        }
        return res;
      }
    }
    public bool IsResultsValid {
      get {
        return _ResultsValid;
      }
    }

    public List<WallPanel> WallPanels {
      get {
        return _WallPanels;
      }
    }
    #region IXmlSerializable Members

    System.Xml.Schema.XmlSchema IXmlSerializable.GetSchema() {
      return null;
    }

    void IXmlSerializable.ReadXml(System.Xml.XmlReader reader) {
    }

    void IXmlSerializable.WriteXml(System.Xml.XmlWriter writer) {
    }

    #endregion

    /// <summary>
    /// A change of coordinate mode clears the cached mesh, so Draw does not reuse geometry built in
    /// the other mode.
    /// </summary>
    public override bool GlobalCoords {
      get { return _GlobalCoords; }
      set {
        if (_GlobalCoords != value) {
          _GlobalCoords = value;
          if (_Mesh != null) {
            _Mesh.Clear();
          }
        }
      }
    }

    public void Clear() {
      if (_Mesh != null) {
        _Mesh.Clear();
      }
    }

    public override bool Draw(Renderer vwr) {
      // The wall is drawn as a box 0.1 thick centered on Y = 0. It uses copies of position and
      // dimension, so the wall's own values stay unchanged.
      _ViewerPos.Set(_Position);
      _ViewerDim.Set(_Dimension);
      _ViewerPos.Y = -0.05;
      _ViewerDim.Y = 0.1;


      Color brush = _WallSolidBrush;
      // The base color is modulated by _ModulateColor and then offset by _Modulate; both results
      // are written back into brush.
      Renderer.Modulate(brush, _ModulateColor, ref brush);
      Renderer.Add(brush, _Modulate, ref brush);

      if (_GlobalCoords) {
        vwr.DrawBox(Pens.Blue, brush, _ViewerPos, _ViewerDim, ref _Mesh);
      } else {
        // In local coordinates Y and Z are swapped, so the thickness lies along Z.
        _ViewerPos.SwapYZ();
        _ViewerDim.SwapYZ();
        vwr.DrawBox(Pens.Blue, brush, _ViewerPos, _ViewerDim, ref _Mesh);
      }
      return true;
    }

    protected double _Fvedsm = 0;

    protected double _Ceqsm = 0;
    public double Fvedsm {
      get {
        return _Fvedsm;
      }
    }


    public double Ceqsm {
      get {
        return _Ceqsm;
      }
    }

    public void CalculateForce(double Fveds, double Ceqs, double Kpref) {
      // Must follow Calculate, which sets K_wall. Example: K_wall 2000 and Kpref 1000 give _Ceqsm
      // 2; with Fveds 30 and Ceqs 6, the wall takes 30*2/6 = 10.
      _Ceqsm = K_wall / Kpref;
      _Fvedsm = Fveds * _Ceqsm / Ceqs;
      for (int i = 0; i < _WallPanels.Count; i++) {
        // Each panel gets this wall's share and coefficient, with the same Kpref.
        _WallPanels[i].CalculateForce(_Fvedsm, _Ceqsm, Kpref);
      }
    }

    public override void ResetResults() {
      base.ResetResults();
      _Ceqsm = 0d;
      _Fvedsm = 0d;
      // Panel results are cleared along with the wall's own.
      for (int i = 0; i < _WallPanels.Count; ++i) {
        _WallPanels[i].ResetResults();
      }
    }
    public override double AlphaCoeff {
      get {
        return base.AlphaCoeff;
      }
      set {
        // A change clears the cached mesh before the new value is stored; an equal value does
        // nothing.
        if (value != _AlphaCoeff) {
          if (_Mesh != null) {
            _Mesh.Clear();
          }
          base.AlphaCoeff = value;
        }
      }
    }

    public override double Modulate {
      get {
        return base.Modulate;
      }
      set {
        if (_Modulate != value) {
          if (_Mesh != null) {
            _Mesh.Clear();
          }
          base.Modulate = value;
        }
      }
    }

    public override Color ModulateColor {
      get {
        return base.ModulateColor;
      }
      set {
        // Only R, G and B are compared, so a change in alpha alone neither clears the mesh nor
        // stores the value.
        if ((_ModulateColor.R != value.R) ||
            (_ModulateColor.G != value.G) ||
            (_ModulateColor.B != value.B)) {
          if (_Mesh != null) {
            _Mesh.Clear();
          }
          _ModulateColor = value;
        }
      }
    }
  }
}
