/*
 * Models one storey of wall assemblies: it reads and writes them as XML, splits an assembly where
 * another's endpoint lies on it, classifies each as floor or wall by ray parity, and groups
 * parallel assemblies into facades that each carry a wind load. Initialize must run once
 * assemblies exist, since splitting, classification, generation and grouping happen there in that
 * order. CalculateFrontage solves a stiffness centre, builds the C1, C2, C3 and C6 sums for a
 * facade and passes the facade's displacements to every assembly, while CalculateReactions
 * computes support reactions per wall and opening for each active combination. Loads, combinations
 * and facades refer to each other by load type and id, so removing a load renumbers the rest. Draw
 * renders loads, the stiffness centre, reaction arrows and the assemblies sorted by camera
 * distance.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Drawing;

using REX.Mathematics;
using REX.Controls;

namespace REX.AWoodWall
{
  class Floor: Frame, IDisposable
  {
    /// <summary>
    /// When true, Draw renders the loads and the reaction arrows.
    /// </summary>
    public bool VisLoads = false;
    public bool VisReactions = true;

    private string _Comments = "";
    private int _serialVersion = 1;
    private BuildingCategory _Category = BuildingCategory.A;
    private double _Altitude = 500;
    private string _Prefix = "WA";
    private WallAssemblyCol _WallAssemblies = new WallAssemblyCol();

    /// <summary>
    /// Bounding box of all assembly endpoints, filled only by CalculateBoundaryBox.
    /// </summary>
    public Point FloorBoundaryMin = new Point();
    public Point FloorBoundaryMax = new Point();

    /// <summary>
    /// Scratch list refilled, sorted by camera distance and cleared again on every Draw call.
    /// </summary>
    protected WallAssemblyCol tmpDrawOrdererdColl = new WallAssemblyCol();

    protected List<Load> _Loads = new List<Load>();
    protected CombinationColl _Combinations = new CombinationColl();

    private double _Height = 3.0;

    /// <summary>
    /// Index into _Frontages of the facade Draw renders; -1 draws none.
    /// </summary>
    public int _FrontageIdx = -1;
    protected List<Frontage> _Frontages = new List<Frontage>();

    /// <summary>
    /// Largest assembly K_pref seen; CalculateFrontage only ever raises it, so it keeps the maximum
    /// from earlier calls too.
    /// </summary>
    public double K_pref = 0;

    /// <summary>
    /// Scratch copy of the floor centre handed to Frontage.Calculate.
    /// </summary>
    private Point tmpFloorCenter = new Point();

    public Floor()
    {
      _Name = "Floor";
    }

    public CombinationColl Combinations
    {
      get { return _Combinations; }
    }

    public double Altitude
    {
      get { return _Altitude; }
      set
      {
        // Only a real change resets the combinations to their defaults for the category and for
        // whether the altitude exceeds 1000; ReadXml writes the field directly and so skips this
        // reset.
        if (_Altitude != value)
        {
          _Altitude = value;
          _Combinations.Default(Category, Altitude > 1000);
        }
      }
    }

    public double Height
    {
      get { return _Height; }
      set
      {
        if (_Height != value)
        {
          _Height = value;
          // Every assembly takes the new height; DivideWallAssembly also gives new pieces this
          // floor height.
          for (int i = 0; i < WallAssemblies.Count; i++)
          {
            WallAssemblies[i].Height = _Height;
          }
        }
      }
    }

    public BuildingCategory Category
    {
      get { return _Category; }
      set
      {
        if (_Category != value)
        {
          _Category = value;
          // Same reset as Altitude, using the new category.
          _Combinations.Default(Category, Altitude > 1000);
        }
      }
    }

    public WallAssemblyCol WallAssemblies
    {
      get { return _WallAssemblies; }
    }

    public List<Load> Loads
    {
      get { return _Loads; }
    }

    /// <summary>
    /// The next id is the number of loads of this type, which matches ids 0..n-1 only while
    /// RemoveLoad keeps them contiguous; e.g. with wind loads 0 and 1 present it returns 2.
    /// </summary>
    public long NextLoadId(Load.Type type)
    {
      long loadId = 0;
      for (int i = 0; i < Loads.Count; i++)
      {
        if (Loads[i].LoadType == type) loadId++;
      }
      return loadId;
    }

    /// <summary>
    /// Returns the first load matching both type and id, or null.
    /// </summary>
    public Load FindLoad(Load.Type type, long id)
    {
      for (int i = 0; i < Loads.Count; i++)
      {
        if (Loads[i].LoadType == type && Loads[i].Id == id)
        {
          return Loads[i];
        }
      }
      return null;
    }

    /// <summary>
    /// Appends matches to the caller's list and returns that list's total count, which includes any
    /// entries it already held.
    /// </summary>
    public int FindLoads(Load.Type type, List<Load> loads)
    {
      for (int i = 0; i < Loads.Count; i++)
      {
        if (Loads[i].LoadType == type)
        {
          loads.Add(Loads[i]);
        }
      }
      return loads.Count;
    }

    /// <summary>
    /// Returns false for every input.
    /// </summary>
    private bool IsXCfg(WallAssembly wallAssA, WallAssembly wallAssB, ref Point div)
    {
      return false;
    }

    /// <summary>
    /// Tests in the XY plane whether an endpoint of wallAssA lies on the line of wallAssB, writing
    /// that endpoint to div; Z is zeroed on copies so it plays no part. All four endpoint pairings
    /// must pass Point.Diff with tolerance 0.01 first, then a line distance from 0 to 0.01 counts
    /// as touching, with the start point tested before the end point.
    /// </summary>
    private bool IsTCfg(WallAssembly wallAssA, WallAssembly wallAssB, ref Point div)
    {
      Point WA_A = new Point(wallAssA.GetStartPoint());
      Point WA_B = new Point(wallAssA.GetEndPoint());
      Point WB_A = new Point(wallAssB.GetStartPoint());
      Point WB_B = new Point(wallAssB.GetEndPoint());
      WA_A.Z = 0.0;
      WA_B.Z = 0.0;
      WB_A.Z = 0.0;
      WB_B.Z = 0.0;
      if (Point.Diff(WA_A, WB_A, 0.01f) && Point.Diff(WA_A, WB_B, 0.01f) && Point.Diff(WA_B, WB_A, 0.01f) && Point.Diff(WA_B, WB_B, 0.01f))
      {
        float dist = Point.PointLineDist(WB_A, WB_B, WA_A);
        if (dist >= 0 && dist <= 0.01f)
        {
          div.Set(WA_A);
          return true;
        }
        dist = Point.PointLineDist(WB_A, WB_B, WA_B);
        if (dist >= 0 && dist <= 0.01f)
        {
          div.Set(WA_B);
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Adds two assemblies, start to midPoint suffixed _DIVA and midPoint to end suffixed _DIVB,
    /// copying panel and section sizes but taking the floor height; the original stays in the
    /// collection, so the caller removes it.
    /// </summary>
    public void DivideWallAssembly(WallAssembly wallAss, Point midPoint)
    {
      WallAssembly wa1 = null;

      wa1 = new WallAssembly();
      wa1.Name = wallAss.Name + "_DIVA";
      wa1.InitAssembly(wallAss.GetStartPoint(), new Point(midPoint), _Height);
      wa1.SetPanelDimension(wallAss.PanelLength, wallAss.PanelHeight,
        wallAss.IntPanelThickness, wallAss.ExtPanelThickness);
      wa1.SetSectionDimension(wallAss.SectionX, wallAss.SectionY);
      _WallAssemblies.Add(wa1);

      wa1 = new WallAssembly();
      wa1.Name = wallAss.Name + "_DIVB";
      wa1.InitAssembly(new Point(midPoint), wallAss.GetEndPoint(), _Height);
      wa1.SetPanelDimension(wallAss.PanelLength, wallAss.PanelHeight,
        wallAss.IntPanelThickness, wallAss.ExtPanelThickness);
      wa1.SetSectionDimension(wallAss.SectionX, wallAss.SectionY);
      _WallAssemblies.Add(wa1);
    }

    /// <summary>
    /// Repeats until no pair matches: after each split the original is removed, j is pushed past
    /// the count to leave the inner loop and i is set to -1 so the outer increment restarts at 0,
    /// because indices have shifted. The assembly whose line receives the other's endpoint is the
    /// one split. Returns false on every path.
    /// </summary>
    public bool AnalyseWallAssemblies()
    {
      Point div = new Point();
      for (int i = 0; i < _WallAssemblies.Count; i++)
      {
        WallAssembly wa = _WallAssemblies[i];
        for (int j = 0; j < _WallAssemblies.Count; j++)
        {
          if (j == i) continue;
          WallAssembly w = _WallAssemblies[j];
          if (IsTCfg(wa, w, ref div))
          {
            DivideWallAssembly(w, div);
            _WallAssemblies.Remove(w);
            j = this._WallAssemblies.Count + 1;
            i = -1;
            continue;
          }
          if (IsTCfg(w, wa, ref div))
          {
            DivideWallAssembly(wa, div);
            _WallAssemblies.Remove(wa);
            j = this._WallAssemblies.Count + 1;
            i = -1;
            continue;
          }
        }
      }
      return false;
    }

    public List<Frontage> Frontages
    {
      get { return _Frontages; }
    }

    /// <summary>
    /// Rebuilds _Frontages from scratch; when generateLoads is set all wind loads are removed
    /// first, so NextLoadId restarts at 0 and the wind load of facade k gets id k, the pairing
    /// PostXmlRead relies on.
    /// </summary>
    protected void GenerateFrontageGroups(bool generateLoads)
    {
      Point tmpWallAssDir = new Point();
      Point tmpWallAssDir2 = new Point();
      Point tmp = new Point();
      // min and max are reset for each facade; max.Sub(min) modifies max in place.
      Point min = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
      Point max = new Point(double.MinValue, double.MinValue, double.MinValue);
      // Working copy that the grouping loop consumes, leaving _WallAssemblies untouched.
      List<WallAssembly> tmpWallAssemblies = new List<WallAssembly>();

      for (int i = 0; i < _WallAssemblies.Count; i++)
      {
        tmpWallAssemblies.Add(_WallAssemblies[i]);
      }

      _Frontages.Clear();

      if (generateLoads)
      {
        for (int i = Loads.Count - 1; i >= 0; i--)
        {
          if (_Loads[i].LoadType == Load.Type.Wind)
          {
            _Loads.Remove(_Loads[i]);
          }
        }
      }

      while (tmpWallAssemblies.Count > 0)
      {
        Frontage frontage = new Frontage();
        min.Set(double.MaxValue, double.MaxValue, double.MaxValue);
        max.Set(double.MinValue, double.MinValue, double.MinValue);
        // The first remaining assembly seeds the group, its unit direction taken from orientation
        // entries 4 to 6.
        WallAssembly wallAss = tmpWallAssemblies[0];
        tmpWallAssDir.Set(wallAss.Orientation.GetM(4), wallAss.Orientation.GetM(5), wallAss.Orientation.GetM(6));
        tmpWallAssDir.Normalize();
        // Scanned backwards so Remove does not shift unvisited items; an assembly joins when the
        // vector tmp.Set builds from the two unit directions is shorter than 0.01.
        for (int i = tmpWallAssemblies.Count - 1; i >= 0; i--)
        {
          WallAssembly w = tmpWallAssemblies[i];
          tmpWallAssDir2.Set(w.Orientation.GetM(4), w.Orientation.GetM(5), w.Orientation.GetM(6));
          tmpWallAssDir2.Normalize();
          tmp.Set(tmpWallAssDir, tmpWallAssDir2);
          if (tmp.Length() < 0.01)
          {
            min.Min(w.GetStartPoint());
            min.Min(w.GetEndPoint());

            max.Max(w.GetStartPoint());
            max.Max(w.GetEndPoint());

            frontage.WallAssemblies.Add(w);
            tmpWallAssemblies.Remove(w);
          }
        }
        if (frontage.WallAssemblies.Count > 0)
        {
          _Frontages.Add(frontage);
          // Names start at FR1 while Id starts at 0.
          frontage.Name = "FR" + _Frontages.Count.ToString();
          frontage.Id = _Frontages.Count - 1;
          // After the subtraction max holds the extent, so Position is the min corner and
          // Dimension the size.
          max.Sub(min);
          frontage.Position.Set(min);
          frontage.Dimension.Set(max);
          frontage.Direction.Set(tmpWallAssDir);
          if (generateLoads)
          {
            // The wind load points opposite to the facade direction.
            LoadWind load = new LoadWind(NextLoadId(Load.Type.Wind));
            Loads.Add(load);
            load._Frontage = frontage;
            load.Direction.Set(frontage.Direction);
            load.Direction.Mul(-1.0);
            load.Direction.Normalize();
            frontage.LoadWind = load;
          }
        }
      }

      // Runs after grouping is finished, initialising each facade with the direction of its first
      // assembly.
      for (int i = 0; i < _Frontages.Count; i++)
      {
        WallAssembly wallAss = _Frontages[i].WallAssemblies[0];
        tmpWallAssDir.Set(wallAss.Orientation.GetM(4), wallAss.Orientation.GetM(5), wallAss.Orientation.GetM(6));
        _Frontages[i].Initialize(tmpWallAssDir.X, tmpWallAssDir.Y, tmpWallAssDir.Z);
      }
    }

    /// <summary>
    /// Solves a 2n by 2n system for n assemblies (at least one is required) with unknowns x_i, y_i,
    /// using coordinates relative to the floor centre scaled by 1000. Rows 0 and 1 force the
    /// weighted sums of x_i and of y_i to zero, with weights sigmaCeqs times the absolute sine or
    /// cosine of the angle in degrees; the other rows force x_0 - x_i and y_0 - y_i to equal the
    /// differences of assembly centres. So each x_i, y_i is that centre's offset from the weighted
    /// stiffness centre, stored back divided by 1000.
    /// </summary>
    public void CalculateCenterOfStiffness()
    {
      Point flCenter = GetFloorCenter();
      flCenter.Mul(1000);
      MatrixN AData = new MatrixN();
      MatrixN BData = new MatrixN();
      int size = WallAssemblies.Count * 2;
      AData.SetSize(size, size);
      BData.SetSize(size, 1);
      double flX = flCenter.X;
      double flY = flCenter.Y;
      double flZ = flCenter.Z;
      Point tmpWallAssemblyCenter = WallAssemblies[0].GetCenter();
      double waX = tmpWallAssemblyCenter.X * 1000 - flX;
      double waY = tmpWallAssemblyCenter.Y * 1000 - flY;
      // dataIdx always equals 1 + i where it is used, so the A rows and B rows line up; e.g. n = 3
      // gives x rows 2 and 3 and y rows 4 and 5.
      int dataIdx = 2;
      int top2 = WallAssemblies.Count - 1;
      for (int i = 0; i < WallAssemblies.Count; i++)
      {
        // Calculate runs on each assembly before its CalculateSigmaCeqs is read.
        WallAssemblies[i].Calculate();
        double angle = WallAssemblies[i].Angle;
        double sigmaCeqs = WallAssemblies[i].CalculateSigmaCeqs();
        double xComp = sigmaCeqs * Math.Abs(Math.Sin(Math.PI * angle / 180.0));
        double yComp = sigmaCeqs * Math.Abs(Math.Cos(Math.PI * angle / 180.0));
        AData.SetM(0, 2 * i + 0, xComp);
        AData.SetM(1, 2 * i + 1, yComp);
        if (i > 0)
        {
          Point p = WallAssemblies[i].GetCenter();
          double waX2 = p.X * 1000 - flX;
          double waY2 = p.Y * 1000 - flY;
          double dX = waX - waX2;
          double dY = waY - waY2;
          AData.SetM(dataIdx, 0, 1.0);
          AData.SetM(dataIdx, 2 * i + 0, -1.0);
          AData.SetM(dataIdx + top2, 1, 1.0);
          AData.SetM(dataIdx + top2, 2 * i + 1, -1.0);
          BData.SetM(1 + i, 0, dX);
          BData.SetM(1 + i + top2, 0, dY);
          dataIdx++;
        }
      }
      double[] results = new double[AData.Rows];
      MatrixN.GaussianSolver(AData, BData, results);
      for (int i = 0; i < AData.Rows; i += 2)
      {
        WallAssemblies[i / 2].StiffnessCenter = new Point(results[i] / 1000.0, results[i + 1] / 1000.0, 0);
      }
    }

    /// <summary>
    /// With no assemblies both corners keep the extreme starting values.
    /// </summary>
    public void CalculateBoundaryBox()
    {
      FloorBoundaryMin.Set(double.MaxValue, double.MaxValue, double.MaxValue);
      FloorBoundaryMax.Set(double.MinValue, double.MinValue, double.MinValue);
      for (int i = 0; i < _WallAssemblies.Count; i++)
      {
        Point p = _WallAssemblies[i].GetStartPoint();
        Point q = _WallAssemblies[i].GetEndPoint();
        FloorBoundaryMax.Max(p);
        FloorBoundaryMax.Max(q);
        FloorBoundaryMin.Min(p);
        FloorBoundaryMin.Min(q);
      }
    }

    /// <summary>
    /// Mean of all 2n endpoints; a corner shared by two assemblies is counted once for each, so it
    /// weighs more.
    /// </summary>
    public Point GetFloorCenter()
    {
      Point center = new Point();
      for (int i = 0; i < _WallAssemblies.Count; i++)
      {
        Point a = _WallAssemblies[i].GetStartPoint();
        Point b = _WallAssemblies[i].GetEndPoint();
        center.Add(a);
        center.Add(b);
      }
      center.Mul(1.0 / (_WallAssemblies.Count * 2.0));
      return center;
    }

    /// <summary>
    /// The first assembly's centre minus its stored offset equals the floor centre plus the
    /// weighted stiffness offset, i.e. the stiffness centre itself; null when there are no
    /// assemblies.
    /// </summary>
    public Point GetFloorStiffnessCenter()
    {
      Point p = new Point();
      if (_WallAssemblies.Count > 0)
      {
        p = _WallAssemblies[0].GetCenter();
        p.Sub(_WallAssemblies[0].StiffnessCenter);
        return p;
      }
      return null;
    }

    /// <summary>
    /// Clears loads, combinations and facades, leaving assemblies to WallAssemblyCol.ReadXml. A
    /// missing or non-numeric serialVersion parses to 0, matches no case and nothing more is read,
    /// yet Initialize still runs. Attributes go straight to fields, bypassing the property setters.
    /// </summary>
    public void ReadXml(XmlReader reader)
    {
      _Loads.Clear();
      _Combinations.Clear();
      _Frontages.Clear();

      int.TryParse(reader.GetAttribute("serialVersion"), out _serialVersion);

      switch (_serialVersion)
      {
      case 1:
        for (int i = 0; i < reader.AttributeCount; i++)
        {
          reader.MoveToAttribute(i);
          switch (reader.Name)
          {
          case "Category":
            _Category = (BuildingCategory)Enum.Parse(typeof(BuildingCategory), reader.Value);
            break;
          case "Name":
            _Name = reader.Value;
            break;
          case "Altitude":
            _Altitude = double.Parse(EC5Utils.FixString(reader.Value));
            break;
          case "Height":
            _Height = double.Parse(EC5Utils.FixString(reader.Value));
            break;
          case "Prefix":
            _Prefix = reader.Value;
            break;
          case "Comments":
            _Comments = reader.Value;
            break;
          }
        }
        // Reads until the Combinations element has been consumed or the Floor end tag is met.
        bool road = false;
        while (!road)
        {
          reader.Read();
          if (reader.NodeType == XmlNodeType.Element)
          {
            if (reader.Name == "WallAssemblyCol")
            {
              _WallAssemblies.Prefix = Prefix;
              _WallAssemblies.ReadXml(reader);
            }
            else if (reader.Name == "Loads")
            {
              int tmpLoadCount = 0;
              // Loads are read until the closing Loads tag rather than by Count; an empty Loads
              // element skips the loop.
              reader.MoveToAttribute("Count");
              tmpLoadCount = int.Parse(reader.Value);
              reader.MoveToElement();
              bool loadsLoaded = !reader.IsEmptyElement;
              while (loadsLoaded)
              {
                reader.Read();
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "Load")
                {
                  reader.MoveToAttribute("Type");
                  string type = reader.Value;
                  Load load = null;
                  // Each load gets the next id of its type in document order before its own
                  // ReadXml runs; unrecognised types are skipped.
                  switch (Load.LoadTypeEnum(type))
                  {
                  case Load.Type.Concentrated:
                    load = new LoadConcentrated(NextLoadId(Load.Type.Concentrated));
                    break;
                  case Load.Type.Uniform:
                    load = new LoadUniform(NextLoadId(Load.Type.Uniform));
                    break;
                  case Load.Type.Wind:
                    load = new LoadWind(NextLoadId(Load.Type.Wind));
                    break;
                  }
                  if (load != null)
                  {
                    load.ReadXml(reader);
                    _Loads.Add(load);
                  }
                }
                else if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "Loads")
                {
                  loadsLoaded = false;
                }
              }
            }
            else if (reader.Name == "Combinations")
            {
              _Combinations.ReadXml(reader);
              road = true;
            }
          }
          else if (reader.NodeType == XmlNodeType.EndElement)
          {
            if (reader.Name == "Floor")
            {
              road = true;
            }
          }
        }
        break;
      }
      // Initialize sees the read combinations, so when there are any it keeps the read wind loads
      // instead of generating new ones, and PostXmlRead then links them to facades by index.
      Initialize();
      PostXmlRead();
    }

    /// <summary>
    /// Restores what the XML holds only as references: each load's assembly by name and each
    /// combination's loads by stored type and id pairs.
    /// </summary>
    private void PostXmlRead()
    {
      for (int i = 0; i < _Loads.Count; i++)
      {
        _Loads[i]._WallAssembly = _WallAssemblies.Item(_Loads[i]._WallAssemblyName);
        _Loads[i].Initialize();
      }
      for (int i = 0; i < _Combinations.Count; i++)
      {
        Combination comb = _Combinations[i];
        for (int j = 0; j < comb.LoadsIds.Count; j++)
        {
          comb.AddLoad(FindLoad(comb.LoadsTypes[j], comb.LoadsIds[j]));
        }
      }
      // Links each facade to the wind load with the same id; a facade without one is skipped.
      for (int i = 0; i < _Frontages.Count; i++)
      {
        LoadWind load = (LoadWind)FindLoad(Load.Type.Wind, i);
        if (load == null) continue;
        load._Frontage = _Frontages[i];
        _Frontages[i].LoadWind = load;
      }
    }

    /// <summary>
    /// Writes elements in the order ReadXml expects, with Combinations last because reading stops
    /// after it.
    /// </summary>
    public void WriteXml(XmlWriter writer)
    {
      writer.WriteStartElement("Floor");
      writer.WriteAttributeString("serialVersion", _serialVersion.ToString());
      writer.WriteAttributeString("Name", _Name.ToString());
      writer.WriteAttributeString("Altitude", _Altitude.ToString());
      writer.WriteAttributeString("Category", _Category.ToString());
      writer.WriteAttributeString("Height", _Height.ToString());
      writer.WriteAttributeString("Prefix", _Prefix);
      writer.WriteAttributeString("Comments", _Comments);

      _WallAssemblies.WriteXml(writer);

      writer.WriteStartElement("Loads");
      writer.WriteAttributeString("Count", _Loads.Count.ToString());
      for (int i = 0; i < _Loads.Count; i++)
      {
        writer.WriteStartElement("Load");
        writer.WriteAttributeString("Type", Load.LoadTypeName(_Loads[i].LoadType));
        _Loads[i].WriteXml(writer);
        writer.WriteEndElement();
      }
      writer.WriteEndElement();

      _Combinations.WriteXml(writer);

      writer.WriteEndElement();
    }

    public string Comments
    {
      get { return _Comments; }
      set { _Comments = value; }
    }
    public string Prefix
    {
      get { return _Prefix; }
      set { _Prefix = value; }
    }

    /// <summary>
    /// Disposes each assembly before emptying the collection.
    /// </summary>
    public override void Dispose()
    {
      for (int i = 0; i < _WallAssemblies.Count; i++)
      {
        _WallAssemblies[i].Dispose();
      }
      _WallAssemblies.Clear();
    }

    /// <summary>
    /// Parity ray test: from each assembly's centre along its unit direction, count the other
    /// assemblies hit at a positive finite distance; an even count, zero included, marks it floor
    /// and an odd count wall, e.g. one hit gives wall. Origin and direction get Y and Z swapped
    /// before TestRay, the same swap Draw applies.
    /// </summary>
    public void ClassifyWallAssemblies()
    {
      Point origin = new Point();
      Point direction = new Point();
      Point dummyPoint = new Point();
      for (int k = 0; k < _WallAssemblies.Count; k++)
      {
        // GlobalCoords is set on every assembly before any ray is tested.
        _WallAssemblies[k].GlobalCoords = true;
      }
      for (int i = 0; i < _WallAssemblies.Count; i++)
      {
        WallAssembly wall = _WallAssemblies[i];
        origin.Set(wall.GetCenter());
        direction.Set(wall.Orientation.GetM(4), wall.Orientation.GetM(5), wall.Orientation.GetM(6));
        direction.Normalize();
        origin.SwapYZ();
        direction.SwapYZ();
        int intC = 0;
        for (int j = 0; j < _WallAssemblies.Count; j++)
        {
          if (i == j) continue;
          double dist = _WallAssemblies[j].TestRay(origin, direction, dummyPoint);
          bool intersect = dist > 0 && (dist < double.MaxValue);
          intC = intC + (intersect ? 1 : 0);
        }
        wall.Type = (intC % 2 == 0) ? WallAssembly.AssType.floor : WallAssembly.AssType.wall;
      }
    }

    /// <summary>
    /// Sums from the last successful CalculateFrontage: C1, C2 and C3 weight cos², cos·sin and sin²
    /// of assembly angles by sigmaCeqs, and C6 is K_pref times the weighted squared lever arms.
    /// </summary>
    protected double _C1;
    protected double _C2;
    protected double _C3;
    protected double _C6;
    public double C1 { get { return _C1; } }
    public double C2 { get { return _C2; } }
    public double C3 { get { return _C3; } }
    public double C6 { get { return _C6; } }

    /// <summary>
    /// Splitting comes first so classification, generation and grouping see the final assemblies;
    /// wind loads are generated only when there are no combinations, the same case in which
    /// combinations are then defaulted.
    /// </summary>
    public void Initialize()
    {
      AnalyseWallAssemblies();
      ClassifyWallAssemblies();
      for (int i = 0; i < WallAssemblies.Count; i++)
      {
        WallAssemblies[i].Generate();
      }
      GenerateFrontageGroups(_Combinations.Count == 0);
      if (_Combinations.Count == 0)
      {
        _Combinations.Default(_Category, _Altitude > 1000);
      }
    }

    /// <summary>
    /// Ids of a type start at 11 and grow by one per existing combination of that type; two
    /// existing gives 13.
    /// </summary>
    public int NextCombId(Combination.CmbType type)
    {
      int id = 11;
      for (int i = 0; i < _Combinations.Count; i++)
      {
        if (_Combinations[i].Type == type) id++;
      }
      return id;
    }

    /// <summary>
    /// Read only by Draw, which then draws just that combination's loads; null draws all.
    /// </summary>
    Combination _CurrentCombination = null;

    public Combination CurrentCombination
    {
      set 
      { 
        _CurrentCombination = value;
      }
    }

    /// <summary>
    /// Resets every assembly's results before checking the combination, so a false return still
    /// leaves them cleared. Returns false when the combination has no wind load or its wind load
    /// belongs to another facade.
    /// </summary>
    public bool CalculateFrontage(Combination comb, Frontage.CalculationCase calcCase, Frontage frontage)
    {
      // Recomputed on each call because C6 below reads the StiffnessCenter offsets it stores.
      CalculateCenterOfStiffness();
      for (int i = 0; i < _WallAssemblies.Count; i++)
      {
        _WallAssemblies[i].ResetResults();
      }
      LoadWind wind = (LoadWind)comb.FindLoad(Load.Type.Wind);
      if (wind == null)
      {
        return false;
      }
      if (wind._Frontage != frontage)
      {
        return false;
      }

      for (int i = 0; i < _WallAssemblies.Count; i++)
      {
        double k_pref = _WallAssemblies[i].K_pref;
        if (K_pref < k_pref) K_pref = k_pref;
      }

      _C1 = 0;
      _C2 = 0;
      _C3 = 0;
      _C6 = 0;
      for (int i = 0; i < _WallAssemblies.Count; i++)
      {
        double angle = Math.PI * _WallAssemblies[i].Angle / 180.0;
        double sigmaCeqs = _WallAssemblies[i].CalculateSigmaCeqs();
        _C1 += sigmaCeqs * Math.Pow(Math.Cos(angle), 2);
        _C2 += sigmaCeqs * Math.Cos(angle) * Math.Sin(angle);
        _C3 += sigmaCeqs * Math.Pow(Math.Sin(angle), 2);
        Point center = _WallAssemblies[i].StiffnessCenter;
        // d is the signed distance, scaled by 1000, from the stiffness centre to the assembly's
        // line through its offset point: for angle 0 it is -1000·y, for 90 degrees 1000·x.
        double d = 1e3 * (center.X * Math.Sin(angle) - center.Y * Math.Cos(angle));
        _C6 += sigmaCeqs * Math.Pow(d, 2);
      }
      _C6 *= K_pref;

      // The facade is loaded with the combination, solved for the chosen case, and its U, V and
      // Theta are then handed to every assembly.
      frontage.ApplyCombination(comb);
      tmpFloorCenter.Set(GetFloorCenter());
      frontage.Calculate(calcCase, _C1, _C2, _C3, _C6, K_pref, tmpFloorCenter);
      for (int i = 0; i < _WallAssemblies.Count; i++)
      {
        _WallAssemblies[i].DisplacementAndForces(frontage.U, frontage.V, frontage.Theta, K_pref);
      }

      return true;
    }

    /// <summary>
    /// Runs three cases for the facade of each active combination's wind load. Assemblies keep
    /// only the output of the last call, because each call resets them.
    /// </summary>
    public bool CalculateFrontages()
    {
      for (int i = 0; i < _Combinations.Count; i++)
      {
        if (!_Combinations[i].IsActive) continue;
        Frontage windFrontage = ((LoadWind)_Combinations[i].FindLoad(Load.Type.Wind))?._Frontage;
        for (int j = 0; j < _Frontages.Count; j++)
        {
          if (windFrontage != _Frontages[j]) continue;
          CalculateFrontage(_Combinations[i], Frontage.CalculationCase.Case1, _Frontages[j]);
          CalculateFrontage(_Combinations[i], Frontage.CalculationCase.Case2, _Frontages[j]);
          CalculateFrontage(_Combinations[i], Frontage.CalculationCase.Case3, _Frontages[j]);
        }
      }
      return true;
    }

    /// <summary>
    /// Facades are calculated before reactions; both return true on every path shown.
    /// </summary>
    public bool Calculate(ref string results)
    {
      bool result = true;
      result &= CalculateFrontages();
      result &= CalculateReactions();

      return result;
    }

		/// <summary>
		/// Scratch points overwritten during each Draw call.
		/// </summary>
		private Point ps1 = new Point();
		private Point ps2 = new Point();
		private Point pe1 = new Point();
		private Point pe2 = new Point();

    public override bool Draw(Renderer renderer)
    {
      if (VisLoads == true)
      {
        if (_CurrentCombination != null)
        {
          for (int i = 0; i < _Loads.Count; i++)
          {
            if (_CurrentCombination.Loads.Contains(_Loads[i]))
            {
              _Loads[i].Draw(renderer);
            }
          }
        }
        else
        {
          for (int i = 0; i < _Loads.Count; i++)
          {
            _Loads[i].Draw(renderer);
          }
        }
      }
      // The marker is drawn only while the x component is a number.
      Point flStiffnessCenter = GetFloorStiffnessCenter();
      if (flStiffnessCenter != null)
			{
				if (!double.IsNaN(flStiffnessCenter.X))
				{
					pe1.Set(flStiffnessCenter);
					// pe1 is the centre moved by -0.1 on each axis and pe2 is 0.2 on each axis,
					// both in the Y/Z-swapped frame used for drawing.
					pe1.Sub(0.1, 0.1, 0.1);
					pe2.Set(0.2, 0.2, 0.2);
					pe1.SwapYZ();
					pe2.SwapYZ();
					renderer.DrawBox(System.Drawing.Pens.Black, Color.Red, pe1, pe2);

					pe1.Set(flStiffnessCenter);
					pe2.Set(flStiffnessCenter);
					pe1.SwapYZ();
					pe2.SwapYZ();
					// The line runs from the Y = 0 plane to 0.05 below the centre's swapped Y.
					pe1.Y = 0;
					pe2.Y -= 0.05;
					renderer.DrawLine(System.Drawing.Pens.Red, pe1, pe2);
				}
			}

			if (VisLoads == true)
      {
        // totalR is the largest maximum reaction over all walls, starting at 0 so only positive
        // values raise it; arrows are scaled so that value draws with length lng.
        double totalR = 0;
        for (int i = 0; i < _WallAssemblies.Count; i++)
        {
          WallAssembly assembly = WallAssemblies[i];
          for (int j = 0; j < assembly.Walls.Count; j++)
          {
            Wall wall = assembly.Walls[j];
            if (totalR < wall.RminusMax) totalR = wall.RminusMax;
            if (totalR < wall.RplusMax) totalR = wall.RplusMax;
          }
        }
        if (totalR != 0)
        {
          double lng = 1;
          for (int i = 0; i < _WallAssemblies.Count; i++)
          {
            WallAssembly assembly = WallAssemblies[i];
            for (int j = 0; j < assembly.Walls.Count; j++)
            {
              Wall wall = assembly.Walls[j];
              Point delta = new Point();
              if (wall.RminusMax != 0)
              {
                ps1.Set(wall.GetStartPoint());
                ps1.SwapYZ();
                ps1.Y = 0;
                ps2.Set(ps1);
                // The arrow runs from lng·R/totalR below the start point up to it at Y = 0; e.g. R
                // = 5 with totalR = 10 starts 0.5 below.
                delta.Set(0, -lng * wall.RminusMax / totalR, 0);
                ps2.Add(delta);
                renderer.DrawVector(Pens.Black, ps2, ps1, 0.2);
              }

              if (wall.RplusMax != 0)
              {
                pe1.Set(wall.GetEndPoint());
                pe1.SwapYZ();
                pe1.Y = 0;
                pe2.Set(pe1);
                delta.Set(0, -lng * wall.RplusMax / totalR, 0);
                pe2.Add(delta);
                renderer.DrawVector(Pens.Black, pe2, pe1, 0.2);
              }
            }
          }
        }
      }

      // Distances to the camera are computed before sorting, and the sorted assemblies are drawn
      // in that order.
      for (int i = 0; i < WallAssemblies.Count; i++)
      {
        _WallAssemblies[i].CalcDist(renderer.CameraPosition);
        tmpDrawOrdererdColl.Add(_WallAssemblies[i]);
      }

      tmpDrawOrdererdColl.Sort(new Comparison<WallAssembly>(WallAssembly.Compare));
      for (int i = 0; i < tmpDrawOrdererdColl.Count; i++)
      {
        tmpDrawOrdererdColl[i].GlobalCoords = true;
        tmpDrawOrdererdColl[i].Draw(renderer);
      }
      tmpDrawOrdererdColl.Clear();

      // Only the selected facade is drawn, after the assemblies.
      if (_FrontageIdx != -1)
      {
        _Frontages[_FrontageIdx].Draw(renderer);
      }

      return true;
    }

    private enum ReactionType
    {
      Left = 0, Right = 1
    };

    /// <summary>
    /// Each region's Left list holds itself plus every other region with an endpoint within 0.01 of
    /// its start, and Right likewise for its end, in the XY plane. The lists are cleared first, so
    /// repeated calls rebuild them.
    /// </summary>
    private void InitializeRegions(List<Region> _Regions)
    {
      string strToBePrinted = "";
      for (int i = 0; i < _Regions.Count; i++)
      {
        Region region = _Regions[i];
        region.Left.Clear();
        region.Right.Clear();
        region.Left.Add(region);
        region.Right.Add(region);
        Point startP1 = new Point(region.GetStartPoint());
        Point endP1 = new Point(region.GetEndPoint());
				double p1sx = startP1.X;
				double p1sy = startP1.Y;
				double p1ex = endP1.X;
				double p1ey = endP1.Y;
				for (int j = 0; j < _Regions.Count; j++)
        {
          if (i == j) continue;
          Region w2 = _Regions[j];
					double p2sx = w2.GetStartPoint().X;
					double p2sy = w2.GetStartPoint().Y;
					double p2ex = w2.GetEndPoint().X;
					double p2ey = w2.GetEndPoint().Y;
          if (Point.Dist(p1sx, p1sy, p2sx, p2sy) < 0.01 || Point.Dist(p1sx, p1sy, p2ex, p2ey) < 0.01)
          {
            region.Left.Add(w2);
          }
          if (Point.Dist(p1ex, p1ey, p2sx, p2sy) < 0.01 || Point.Dist(p1ex, p1ey, p2ex, p2ey) < 0.01)
          {
            region.Right.Add(w2);
          }
        }
        strToBePrinted += "Region " + region.Name + ", L=" + region.Left.Count + ", R=" + region.Right.Count + Environment.NewLine;
      }
    }

    /// <summary>
    /// Sums over the given regions: each uniform load inside a region adds coeff·intensity·L,
    /// halved at the end; each concentrated load inside adds coeff·intensity·(1 - distance to the
    /// reaction point / L). E.g. L = 2 with a point load 0.5 away gives ratio 0.75, and a uniform
    /// load of 3 with coeff 1.5 gives 9, halved to 4.5.
    /// </summary>
    private double Reaction(Combination comb, List<Region> items, ReactionType type, double rx, double ry)
    {
      double qLoadTotalReaction = 0;
      double fLoadTotalReaction = 0;
      for (int i = 0; i < items.Count; i++)
      {
        Region region = items[i];
        double l = region.L;
        for (int j = 0; j < comb.Loads.Count; j++)
        {
          double coeff = comb.GetCoeff(comb.Loads[j].LoadNature);
          if (comb.Loads[j].LoadType == Load.Type.Uniform)
          {
            LoadUniform lu = (LoadUniform)comb.Loads[j];
            double intensity = lu.Intensity;
            if (items[i].IsLoadInside(lu))
            {
              qLoadTotalReaction += coeff * intensity * l;
            }
          }
          if (comb.Loads[j].LoadType == Load.Type.Concentrated)
          {
            LoadConcentrated lc = (LoadConcentrated)comb.Loads[j];
            double lcx = lc.Position.X - 0;
            double lcy = lc.Position.Z - 0;
            if (items[i].IsLoadInside(lc))
            {
              double ratio = 1 - Point.Dist(rx, ry, lcx, lcy) / l;
              double intensity = lc.Intensity;
              fLoadTotalReaction += coeff * intensity * ratio;
            }
          }
        }
      }
      return qLoadTotalReaction * 0.5 + fLoadTotalReaction;
    }

    /// <summary>
    /// Collects walls then openings of each assembly, records the owning assembly on each, and
    /// builds their neighbour lists.
    /// </summary>
    private void GenerateRegions(ref List<Region> regions)
    {
      for (int j = 0; j < _WallAssemblies.Count; j++)
      {
        for (int i = 0; i < _WallAssemblies[j].Walls.Count; i++)
        {
          regions.Add(_WallAssemblies[j].Walls[i]);
          regions[regions.Count - 1].ParentAssembly = _WallAssemblies[j];
        }
        for (int i = 0; i < _WallAssemblies[j].Openings.Count; i++)
        {
          regions.Add(_WallAssemblies[j].Openings[i]);
          regions[regions.Count - 1].ParentAssembly = _WallAssemblies[j];
        }
      }
      InitializeRegions(regions);
    }

    /// <summary>
    /// Regions are the assemblies' own wall and opening objects, so Rminus and Rplus stay on them
    /// after the list is cleared; Rminus uses the Left neighbours at the start point and Rplus the
    /// Right neighbours at the end point.
    /// </summary>
    public void CalculateReactions(Combination comb)
    {
      List<Region> regions = new List<Region>();

      GenerateRegions(ref regions);

      double x = 0;
      double y = 0;
      for (int i = 0; i < regions.Count; i++)
      {
        Region reg = regions[i];
        x = reg.GetStartPoint().X;
        y = reg.GetStartPoint().Y;
        reg.Rminus = Reaction(comb, reg.Left, ReactionType.Left, x, y);
        x = reg.GetEndPoint().X;
        y = reg.GetEndPoint().Y;
        reg.Rplus = Reaction(comb, reg.Right, ReactionType.Right, x, y);
      }
      regions.Clear();
    }

    /// <summary>
    /// Results are reset once, then every active combination is applied in turn; each pass rebuilds
    /// the regions and their neighbour lists.
    /// </summary>
    public bool CalculateReactions()
    {
      List<Region> regions = new List<Region>();
      GenerateRegions(ref regions);
      for (int i = 0; i < regions.Count; i++)
      {
        regions[i].ResetResults();
      }
      for (int i = 0; i < Combinations.Count; i++)
      {
        if (Combinations[i].IsActive)
        {
          CalculateReactions(Combinations[i]);
        }
      }
      regions.Clear();
      return true;
    }

    /// <summary>
    /// Detaches the load from every combination, then decrements each same-type id at or above its
    /// own so ids stay contiguous for NextLoadId; e.g. removing wind 1 of 0, 1, 2 turns 2 into 1.
    /// The removed load's own id is decremented too before it leaves the list.
    /// </summary>
    public void RemoveLoad(Load load)
    {
      for (int j = 0; j < _Combinations.Count; j++)
      {
        _Combinations[j].RemoveLoad(load);
      }
      long loadId = load.Id;
      for (int j = 0; j < _Loads.Count; j++)
      {
        if (_Loads[j].LoadType == load.LoadType && _Loads[j].Id >= loadId)
        {
          _Loads[j].ChangeId(_Loads[j].Id - 1);
        }
      }
      _Loads.Remove(load);
    }
  }
}
