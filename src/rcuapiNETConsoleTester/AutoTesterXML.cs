/*
 * Runs a reinforced-concrete cross-section test script read from an XML file against an RCSolver,
 * and writes the results to another XML file. ProcessDocument loads and schema-checks the input,
 * then hands the root to parseNode. parseNode walks the elements recursively and sends each tag to
 * a parser that either sets solver input (materials, geometry, rebars), runs a solve, or appends
 * result elements to the shared _xmlOutput tree. The resultOk flag links the steps: any caught
 * error clears it, which suppresses later result output until the next RunTest resets it. The
 * accumulated tree is saved once, when processing ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.CodeChecking.Concrete;
using System.Xml.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Windows;
using System.IO;
using System.Reflection;
using System.Globalization;
 
namespace rcuapiNETConsoleTester
{
  class AutoTesterXML
  {
    /// <summary>
    /// Input path to read and output path to write; the output path is also the prefix for the
    /// serialized ".rcx" error dump.
    /// </summary>
    private string _xmlInputFileName, _xmlOutputFileName;
    private XDocument _xmlInputDoc;
    /// <summary>
    /// Root of the output tree; every parser and output method appends to it, and ProcessDocument
    /// saves it when processing ends.
    /// </summary>
    private XElement _xmlOutput;
    /// <summary>
    /// One solver instance is shared by the whole script, so materials, geometry and rebars set by
    /// earlier elements persist into later solves and tests.
    /// </summary>
    private RCSolver _rcSolver;
    /// <summary>
    /// Cleared by parseNode when any child element fails and reset to true at each RunTest start;
    /// while false, parseOutputResult writes nothing.
    /// </summary>
    private Boolean resultOk = true;

    /// <summary>
    /// Keeps the class from being built without input and output paths.
    /// </summary>
    private AutoTesterXML(){}

    #region static XML parsing and conversions 

    /// <summary>
    /// Uses the invariant culture so "0.5" parses the same on every machine locale; malformed text
    /// throws FormatException, which parseNode catches.
    /// </summary>
    private static double doubleParse(string value)
    {
      return Double.Parse(value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Maps a tag or attribute name to its XMLName member. Enum.Parse is case-sensitive and throws
    /// ArgumentException for an unknown name, so a misspelled tag becomes a caught error in
    /// parseNode rather than being ignored.
    /// </summary>
    private static XMLName S2EnTp(string name)
    {
      return (XMLName)Enum.Parse(typeof(XMLName), name);
    }

    /// <summary>
    /// The enum member's name is the literal tag or attribute name used in both input and output.
    /// </summary>
    private static string EnTp2S(XMLName value)
    {
      return value.ToString();
    }

    private static XMLName S2EnRt(string name)
    {
      return (XMLName)Enum.Parse(typeof(ResultType), name);
    }
    private static string EnRt2S(ResultType value)
    {
      return value.ToString();
    }
    
    /// <summary>
    /// Scans every StressDiagramType value for an exact, case-sensitive name match; if several
    /// match, the last one wins. Unlike Enum.Parse it never throws: an unknown name silently yields
    /// the value 0.
    /// </summary>
    private static StressDiagramType S2EnSSm(string name)
    {
      StressDiagramType ssm = (StressDiagramType)0;

      foreach (StressDiagramType enumValue in Enum.GetValues(typeof(StressDiagramType)))
        if (enumValue.ToString().CompareTo(name) == 0)
          ssm = enumValue;

      return ssm;
    }
    #endregion

    internal AutoTesterXML(string inputFileName, string outputFileName)
    {
      _xmlInputFileName = inputFileName;
      _xmlOutputFileName = outputFileName;

      // The output root is created up front so parsers can append to it before the document is
      // assembled.
      _xmlOutput = new XElement(EnTp2S(XMLName.Output));

      // The solver needs a geometry when it is created, so it starts with a 1x1 square; a Geometry
      // element later replaces it through SetGeometry.
      Geometry geom = new Geometry();
      geom.Add(0, 0);
      geom.Add(1, 0);
      geom.Add(1, 1);
      geom.Add(0, 1);

      _rcSolver = RCSolver.CreateNewSolver(geom);
    }

    internal void ProcessDocument()
    {
      XDocument outDoc = new XDocument();

      try
      {
        // Load throws on a missing file or malformed XML; the catch below then turns the output
        // into a single Error element.
        _xmlInputDoc = XDocument.Load(_xmlInputFileName);

        XmlSchemaSet mySchemaSet = new XmlSchemaSet();
        // The schema comes from an embedded resource named "XML/TestInput.xsd". Validate with a
        // null handler throws on the first schema violation, so no element is executed for an
        // invalid file.
        mySchemaSet.Add(null, new XmlTextReader(new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("XML/TestInput.xsd"))));
        _xmlInputDoc.Validate(mySchemaSet, null);

        // If the root element has a different name, Element returns null and parseNode fails on
        // it, which lands in the outer catch.
        XElement rootNode = _xmlInputDoc.Element(EnTp2S(XMLName.Root));

        parseNode(rootNode);

        // The output tree is attached only after the whole script has run. On an exception that
        // escapes parseNode, the partial output is dropped and only the Error element is written.
        outDoc.Add(_xmlOutput);
      }
      catch(Exception e)
      {
        outDoc.Add(new XElement(XMLName.Error.ToString(), "Error while reading document:\n" + e.Message));
      }

      // Runs on both paths, so an output file is produced even when reading fails.
      outDoc.Save(_xmlOutputFileName);
    }


    /// <summary>
    /// Each child is handled inside its own try, so one failing element records an Error and clears
    /// resultOk, and processing continues with its siblings. Node and RunTest recurse into this
    /// method. Names that parse as XMLName but have no case here are skipped.
    /// </summary>
    private void parseNode(XElement nodeElement)
    {
      foreach (XElement currElem in nodeElement.Elements())
      {
        try
        {
          XMLName tagType = S2EnTp(currElem.Name.ToString());

          switch (tagType)
          {
            case XMLName.Node:
              parseNode(currElem); break;
            case XMLName.Concrete:
              parseConcrete(currElem); break;
            case XMLName.Steel:
              parseSteel(currElem); break;
            case XMLName.Geometry:
              parseGeometry(currElem); break;
            case XMLName.Reinforcement:
              parseReinforcement(currElem); break;
            case XMLName.RunTest:
              parseRunTest(currElem); break;
            case XMLName.RunTestEnd:
              // RunTestEnd is routed to the same handler as RunTest.
              parseRunTest(currElem); break;
            case XMLName.SolveForces:
              parseSolveForces(currElem); break;
            case XMLName.SolveResistance:
              parseSolveResistance(currElem); break;
            case XMLName.SolveResistanceF:
              parseSolveResistanceF(currElem); break;
            case XMLName.SolveResistanceM:
              parseSolveResistanceM(currElem); break;
            case XMLName.SolveStrain:
              parseSolveStrain(currElem); break;
            case XMLName.OutputResult:
              parseOutputResult(currElem); break;
          }
        }
        catch (Exception e)
        {
          // For solver exceptions, an optional serializer assembly next to the executable is
          // loaded by reflection. Its static Serialize method is called with the exception, and
          // the returned document is saved beside the output file. If the dll is absent, only the
          // Error element is written.
          if (e is IRCException)
          {
            string serializerPath =  Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + "rcuapiNETSerializer.dll";
           
            if (File.Exists(serializerPath))
            {
              XDocument outDoc = (Assembly.LoadFrom(serializerPath).GetTypes().First((s) => s.FullName == "Autodesk.CodeChecking.ConcreteSerializer.Serializer").GetMethod("Serialize").Invoke(null, new object[]{e as IRCException})) as XDocument;
              outDoc.Save(_xmlOutputFileName + "error.rcx");
            }
          }

          _xmlOutput.Add(new XElement(XMLName.Error.ToString(), "RcuapiNET internal error :" + e.Message));
          resultOk = false;
        }
      } 
    }

    /// <summary>
    /// Without a NeutralAxisAngle attribute, the forces go to the solver in file order. With one,
    /// the larger force is always passed first: start 10 and end 50 give SolveForces(type, 50, 10,
    /// angle).
    /// </summary>
    private void parseSolveForces(XElement solveForceNode)
    {
      ResultType type = (ResultType)Enum.Parse(typeof(ResultType), solveForceNode.Attribute(EnTp2S(XMLName.ResultType)).Value);
      XAttribute alpha = solveForceNode.Attribute(EnTp2S(XMLName.NeutralAxisAngle));

      double F1 = doubleParse(solveForceNode.Attribute(EnTp2S(XMLName.AxialForceStart)).Value);

      double F2 = doubleParse(solveForceNode.Attribute(EnTp2S(XMLName.AxialForceEnd)).Value);

      if (alpha == null)
        _rcSolver.SolveForces(type, F1, F2);
      else
      {
        double alph = doubleParse(alpha.Value);
        if (F1 > F2) _rcSolver.SolveForces(type, F1, F2, alph);
        else _rcSolver.SolveForces(type, F2, F1, alph);
      };
    }


    /// <summary>
    /// Reads the Fx, Mx and My load attributes and asks the solver for the section resistance under
    /// them; missing attributes throw and are reported by parseNode.
    /// </summary>
    private void parseSolveResistance(XElement solveResistanceNode)
    {
      double Fx = doubleParse(solveResistanceNode.Attribute(EnTp2S(XMLName.Fx)).Value);
      double Mx = doubleParse(solveResistanceNode.Attribute(EnTp2S(XMLName.Mx)).Value);
      double My = doubleParse(solveResistanceNode.Attribute(EnTp2S(XMLName.My)).Value);

      _rcSolver.SolveResistance(Fx, Mx, My);
    }


    /// <summary>
    /// Sign is true only when the attribute is exactly "Positive" (case-sensitive); any other text
    /// means false. The same rule applies in parseSolveResistanceM.
    /// </summary>
    private void parseSolveResistanceF(XElement solveResistanceFNode)
    {
      double axialForce = doubleParse(solveResistanceFNode.Attribute(EnTp2S(XMLName.Force)).Value);
      Axis axis = (Axis)Enum.Parse(typeof(Axis), solveResistanceFNode.Attribute(EnTp2S(XMLName.Axis)).Value);
      Boolean sign = solveResistanceFNode.Attribute(EnTp2S(XMLName.Sign)).Value.Equals("Positive");

      _rcSolver.SolveResistanceF(axialForce, axis, sign);
    }

    private void parseSolveResistanceM(XElement solveResistanceMNode)
    {
      double moment = doubleParse(solveResistanceMNode.Attribute(EnTp2S(XMLName.Moment)).Value);
      Axis axis = (Axis)Enum.Parse(typeof(Axis), solveResistanceMNode.Attribute(EnTp2S(XMLName.Axis)).Value);
      Boolean sign = solveResistanceMNode.Attribute(EnTp2S(XMLName.Sign)).Value.Equals("Positive");

      _rcSolver.SolveResistanceM(moment, axis, sign);
    }

    /// <summary>
    /// Takes the same Fx, Mx and My attributes as parseSolveResistance but calls the strain solve
    /// instead.
    /// </summary>
    private void parseSolveStrain(XElement solveResistanceStrain)
    {
      double Fx = doubleParse(solveResistanceStrain.Attribute(EnTp2S(XMLName.Fx)).Value);
      double Mx = doubleParse(solveResistanceStrain.Attribute(EnTp2S(XMLName.Mx)).Value);
      double My = doubleParse(solveResistanceStrain.Attribute(EnTp2S(XMLName.My)).Value);

      _rcSolver.SolveStrain(Fx, Mx, My);
    }

    /// <summary>
    /// A test block repeats its children Iteration times (default 1) under a Title (default "-"),
    /// and reports the wall-clock time of all repetitions together.
    /// </summary>
    private void parseRunTest(XElement runTestNode)
    {
      // Each test starts with a clear error state, so a failure in an earlier test does not
      // suppress this test's result output.
      resultOk = true;

      XAttribute iterAttrib = runTestNode.Attribute(EnTp2S(XMLName.Iteration));
      int iteration = (iterAttrib == null) ? 1 : int.Parse(iterAttrib.Value);

      XAttribute titleAttrib = runTestNode.Attribute(EnTp2S(XMLName.Title));
      string title = (titleAttrib == null) ? "-" : titleAttrib.Value;

      // For example, title "Beam" with 3 iterations gives "'Beam' start, Iteration:    3".
      string message = "'" + title + "' start, " + XMLName.Iteration + ":    " + iteration;

      _xmlOutput.Add(new XElement(XMLName.RunTest.ToString(), message));

      DateTime before = DateTime.Now;
      for (int i = 0; i < iteration; i++)
      {
        // The same children run on every pass. Solver state carries over between passes, and each
        // pass appends its outputs again.
        parseNode(runTestNode);
      }
      TimeSpan duration = DateTime.Now - before;

      // Converts to seconds: 2500 ms becomes 2.5, written as "2.500". The element is named
      // Duration for a single run and Durations otherwise.
      double totalDuration = duration.TotalMilliseconds / 1000;

      string timeString = totalDuration.ToString("0.000");

      _xmlOutput.Add(new XElement((iteration == 1 ? XMLName.Duration : XMLName.Durations).ToString(), timeString));
      message = ("'" + title + "' end");

      _xmlOutput.Add(new XElement(XMLName.RunTestEnd.ToString(), message));
    }

    /// <summary>
    /// Starts from the solver's current concrete when it has one, so properties not named here keep
    /// their earlier values. Each child element carries one setting as its first attribute: the
    /// attribute name selects the property and its value is the number. The child's own element
    /// name is not used.
    /// </summary>
    void parseConcrete(XElement concreteNode)
    {
      Concrete con = _rcSolver.GetConcrete();
      if (con == null)
        con = new Concrete();
      foreach (XElement currElem in concreteNode.Elements())
      {
        // First throws if a child has no attribute; parseNode catches it and SetConcrete is then
        // not called, so the solver keeps its earlier concrete.
        XAttribute attrib = currElem.Attributes().First();
        XMLName attribName = S2EnTp(attrib.Name.LocalName);
        switch (attribName)
        {
          case XMLName.DesignStrength: con.DesignStrength = doubleParse(attrib.Value); break;
          case XMLName.EffectiveHeightReductionFactor: con.EffectiveHeightReductionFactor = doubleParse(attrib.Value); break;
          case XMLName.Power: con.Power = doubleParse(attrib.Value); break;
          case XMLName.ModulusOfElasticity: con.ModulusOfElasticity = doubleParse(attrib.Value); break;
          case XMLName.StrainRelationChangeOver: con.StrainRelationChangeOver = doubleParse(attrib.Value); break;
          case XMLName.StrainUltimateLimit: con.StrainUltimateLimit = doubleParse(attrib.Value); break;
          case XMLName.StrainStressModel: con.StrainStressModel = S2EnSSm(attrib.Value); break;
        }
      }
      _rcSolver.SetConcrete(con);
    }

    /// <summary>
    /// Unlike concrete, steel always starts from a new Steel object, so any property not listed
    /// takes the Steel constructor's value rather than the previous one. Children use the same
    /// first-attribute layout as in parseConcrete.
    /// </summary>
    void parseSteel(XElement steelNode)
    {
      Steel stl = new Steel();
      foreach (XElement currElem in steelNode.Elements())
      {
        XAttribute attrib = currElem.Attributes().First();
        XMLName attribName = S2EnTp(attrib.Name.LocalName);
        switch (attribName)
        {
          case XMLName.DesignStrength: stl.DesignStrength = doubleParse(attrib.Value); break;
          case XMLName.HardeningFactor: stl.HardeningFactor = doubleParse(attrib.Value); break;
          case XMLName.ModulusOfElasticity: stl.ModulusOfElasticity = doubleParse(attrib.Value); break;
          case XMLName.StrainUltimateLimit: stl.StrainUltimateLimit = doubleParse(attrib.Value); break;
        }
      }
      _rcSolver.SetSteel(stl);
    }

    /// <summary>
    /// The branches are checked in a fixed order: Round, then Rectangle, then RectangleWithHole. If
    /// none is present, the Point children form a polygon in document order. Only the first
    /// matching shape is used.
    /// </summary>
    void parseGeometry(XElement geometryNode)
    {
      XElement geomElem = geometryNode.Element(XMLName.Round.ToString());
      if (geomElem != null)
      {
        Geometry geometrySet = new Geometry(doubleParse(geomElem.Attribute(EnTp2S(XMLName.R)).Value));
        _rcSolver.SetGeometry(geometrySet);
      }
      else if (geometryNode.Element(XMLName.Rectangle.ToString()) != null)
      {
        XElement rect = geometryNode.Element(XMLName.Rectangle.ToString());
        double width = doubleParse(rect.Attribute(EnTp2S(XMLName.Width)).Value);
        // This constructor takes height first, then width.
        Geometry geometrySet = new Geometry(doubleParse(rect.Attribute(EnTp2S(XMLName.Height)).Value), width);
        _rcSolver.SetGeometry(geometrySet);
      }
      else
        if (geometryNode.Element(XMLName.RectangleWithHole.ToString() )!= null)
        {
          XElement rectWH = geometryNode.Element(XMLName.RectangleWithHole.ToString());
          double width = doubleParse(rectWH.Attribute(EnTp2S(XMLName.Width)).Value);
          double height = doubleParse(rectWH.Attribute(EnTp2S(XMLName.Height)).Value);
          double hole = doubleParse(rectWH.Attribute(EnTp2S(XMLName.Hole)).Value);
          double hwidth = doubleParse(rectWH.Attribute(EnTp2S(XMLName.Holewidth)).Value);
          Geometry geometrySet = new Geometry(height, hwidth, width, hole);
          _rcSolver.SetGeometry(geometrySet);
          _rcSolver.SetGeometry(geometrySet);
        }
        else
        {
          Geometry geometrySet = new Geometry();
          // Every child must still be a valid XMLName; an unknown tag throws and leaves the
          // earlier geometry in place.
          foreach (XElement currPoint in geometryNode.Elements())
          {
           
            if (S2EnTp(currPoint.Name.LocalName) == XMLName.Point)
            {
              double x = doubleParse(currPoint.Attribute(EnTp2S(XMLName.X)).Value);
              double y = doubleParse(currPoint.Attribute(EnTp2S(XMLName.Y)).Value);
              geometrySet.Add(x, y);
            }
          }
          _rcSolver.SetGeometry(geometrySet);
        }
    }

    /// <summary>
    /// The list is built completely before it is handed over. If any bar fails, SetRebars is never
    /// reached and the solver keeps its previous rebars.
    /// </summary>
    void parseReinforcement(XElement reinforcementNode)
    {
      List<Rebar> rebar = new List<Rebar>();

      foreach (XElement currElement in reinforcementNode.Elements())
      {
        if (S2EnTp(currElement.Name.LocalName) == XMLName.Bar)
        {
          double x = doubleParse(currElement.Attribute(EnTp2S(XMLName.X)).Value);
          double y = doubleParse(currElement.Attribute(EnTp2S(XMLName.Y)).Value);
          double area = 0;
          // Area takes precedence when both Area and Diameter are given.
          if (currElement.Attribute(EnTp2S(XMLName.Area)) != null)
          {
            area = doubleParse(currElement.Attribute(EnTp2S(XMLName.Area)).Value);
          }
          else if (currElement.Attribute(EnTp2S(XMLName.Diameter)) != null)
          {
            string diameterText = currElement.Attribute(EnTp2S(XMLName.Diameter)).Value;
            // The last two characters are a unit suffix that must parse as an XMLName. "mm" scales
            // by 0.001 and any other accepted suffix by 0.01. For example, "16mm" gives a diameter
            // of 0.016 and an area of 0.25·0.016²·π ≈ 0.000201. Text shorter than two characters
            // makes Substring throw.
            int lastPos = diameterText.Length;
            XMLName lastLetters = 0;
            lastLetters = S2EnTp(diameterText.Substring(lastPos - 2, 2));
            var diameter = doubleParse(diameterText.Substring(0, lastPos - 2)) * ((lastLetters == XMLName.mm) ? 0.001 : 0.01);
            area = 0.25 * diameter * diameter * Math.PI;
          }
          else
            throw new ArgumentException("Bar definition has to have either area or diameter assigned to it");
          rebar.Add(new Rebar(x, y, area));
        }
      }
      _rcSolver.SetRebars(rebar);
    }

    void parseOutputResult(XElement resultNode)
    {
      // The output kind comes from the value of the element's first attribute, not its name. It is
      // parsed before the resultOk check, so an unknown value throws even when output would be
      // skipped.
      XMLName resultName = S2EnTp(resultNode.Attributes().First().Value);
      if (resultOk)
      {
        switch (resultName)
        {
          case XMLName.ResultConcrete:
            outputConcreteParameters();
            break;
          case XMLName.ResultGeometry:
            outputGeometryParameters(); 
            break;
          case XMLName.ResultReinforcement:
            outputReinforcementParameters();
            break;
          case XMLName.ResultSteel: 
            outputSteelParameters(); 
            break;
          case XMLName.ConcreteStressInternalForces:
            outputResult4Type(ResultType.ConcreteStress);
            break;
          case XMLName.ReinforcementInternalForces:
            outputResult4Type(ResultType.Reinforcement);
            break;
          case XMLName.SteelInternalForces:
            outputResult4Type(ResultType.SteelStress);
            break;
          case XMLName.StressCharakteristics:
            outputCrossSectionCharacteristics();
            break;
          case XMLName.ResultResistace:
            outputResistanceResult();
            break;
          case XMLName.ResultAll:
            outputAllParameters();
            break;
        }
      }
    }

    /// <summary>
    /// Fixed-point with eight decimals using the current culture: 0.5 becomes "0.50000000" where
    /// the decimal separator is a period.
    /// </summary>
    private static string d2s(double value)
    {
      return String.Format("{0:F8}", value);
    }

    void outputResult4Type(ResultType resType)
    {
      // Picks the element name from the result type; any type other than ConcreteStress and
      // Reinforcement is labelled SteelInternalForces.
      XElement el = new XElement(EnTp2S(resType == ResultType.ConcreteStress ? XMLName.ConcreteStressInternalForces : (resType == ResultType.Reinforcement ? XMLName.ReinforcementInternalForces : XMLName.SteelInternalForces)));

      // Only the concrete result adds the compressed area and its centre, written as "(x,y)" with
      // d2s values.
      if (resType == ResultType.ConcreteStress)
      {
        el.Add(new XAttribute(EnTp2S(XMLName.ConcreteStressArea), d2s(_rcSolver.GetConcreteStressArea())));
        Point2D pt = _rcSolver.GetStressGravityCenter(resType);
        String pts = ("(" + d2s(pt.X) + "," + d2s(pt.Y) + ")");
        el.Add(new XAttribute(EnTp2S(XMLName.ConcreteStressCenter), pts));
      }

      SetOfForces forces = _rcSolver.GetInternalForces(resType);

      el.Add(new XAttribute(EnTp2S(XMLName.AxialForce), d2s(forces.AxialForce)));
      el.Add(new XAttribute(EnTp2S(XMLName.MomentX), d2s(forces.MomentX)));
      el.Add(new XAttribute(EnTp2S(XMLName.MomentY), d2s(forces.MomentY)));
      _xmlOutput.Add(el);
    }

    /// <summary>
    /// Writes area, centre of inertia and both moments of inertia for each of the three result
    /// types (concrete stress, reinforcement, steel stress) as attributes of one element.
    /// </summary>
    void outputCrossSectionCharacteristics()
    {
      XElement el = new XElement(EnTp2S(XMLName.StressCharakteristics));

      el.Add(new XAttribute(EnTp2S(XMLName.StressCharakteristicsArea), d2s(_rcSolver.GetArea(ResultType.ConcreteStress))));
      Point2D pt = _rcSolver.GetCenterOfInertia(ResultType.ConcreteStress);
      string pts = "(" + d2s(pt.X) + "," + d2s(pt.Y) + ")";
      el.Add(new XAttribute(EnTp2S(XMLName.StressCharakteristicsCenter), pts));
      el.Add(new XAttribute(EnTp2S(XMLName.StressCharakteristicsInertiaX), d2s(_rcSolver.GetMomentOfInertiaX(ResultType.ConcreteStress))));
      el.Add(new XAttribute(EnTp2S(XMLName.StressCharakteristicsInertiaY), d2s(_rcSolver.GetMomentOfInertiaY(ResultType.ConcreteStress))));

      el.Add(new XAttribute(EnTp2S(XMLName.ReinforcementCharakteristicsArea), d2s(_rcSolver.GetArea(ResultType.Reinforcement))));
      pt = _rcSolver.GetCenterOfInertia(ResultType.Reinforcement);
      pts = "(" + d2s(pt.X) + "," + d2s(pt.Y) + ")";
      el.Add(new XAttribute(EnTp2S(XMLName.ReinforcementCharakteristicsCenter), pts));
      el.Add(new XAttribute(EnTp2S(XMLName.ReinforcementCharakteristicsInertiaX), d2s(_rcSolver.GetMomentOfInertiaX(ResultType.Reinforcement))));
      el.Add(new XAttribute(EnTp2S(XMLName.ReinforcementCharakteristicsInertiaY), d2s(_rcSolver.GetMomentOfInertiaY(ResultType.Reinforcement))));

      el.Add(new XAttribute(EnTp2S(XMLName.SteelCharakteristicsArea), d2s(_rcSolver.GetArea(ResultType.SteelStress))));
      pt = _rcSolver.GetCenterOfInertia(ResultType.SteelStress);
      pts = "(" + d2s(pt.X) + "," + d2s(pt.Y) + ")";
      el.Add(new XAttribute(EnTp2S(XMLName.SteelCharakteristicsCenter), pts));
      el.Add(new XAttribute(EnTp2S(XMLName.SteelCharakteristicsInertiaX), d2s(_rcSolver.GetMomentOfInertiaX(ResultType.SteelStress))));
      el.Add(new XAttribute(EnTp2S(XMLName.SteelCharakteristicsInertiaY), d2s(_rcSolver.GetMomentOfInertiaY(ResultType.SteelStress))));

      _xmlOutput.Add(el);
    }

    /// <summary>
    /// The force triple is taken from the SteelStress result type. The neutral axis angle and
    /// distance and the strain extremes come from whatever the most recent solve left in the
    /// solver.
    /// </summary>
    void outputResistanceResult()
    {
      XElement el = new XElement(EnTp2S(XMLName.ResultResistace));
      SetOfForces forces = _rcSolver.GetInternalForces(ResultType.SteelStress);

      el.Add(new XAttribute(XMLName.AxialForce.ToString(), d2s(forces.AxialForce)));
      el.Add(new XAttribute(XMLName.MomentX.ToString(), d2s(forces.MomentX)));
      el.Add(new XAttribute(XMLName.MomentY.ToString(), d2s(forces.MomentY)));

      el.Add(new XAttribute(EnTp2S(XMLName.NeutralAxisAngle), d2s(_rcSolver.GetNeutralAxisAngle())));
      el.Add(new XAttribute(EnTp2S(XMLName.NeutralAxisDistance), d2s(_rcSolver.GetNeutralAxisDistance())));

      el.Add(new XAttribute(EnTp2S(XMLName.StressMinStrain), d2s(_rcSolver.GetStrainMin(ResultType.ConcreteStress))));
      el.Add(new XAttribute(EnTp2S(XMLName.StressMaxStrain), d2s(_rcSolver.GetStrainMax(ResultType.ConcreteStress))));
      el.Add(new XAttribute(EnTp2S(XMLName.ReinforcementMaxStrain), d2s(_rcSolver.GetStrainMax(ResultType.Reinforcement))));
      el.Add(new XAttribute(EnTp2S(XMLName.ReinforcementMinStrain), d2s(_rcSolver.GetStrainMin(ResultType.Reinforcement))));

      _xmlOutput.Add(el);
    }
    /// <summary>
    /// Writes the four input blocks in a fixed order: concrete, geometry, reinforcement, steel.
    /// </summary>
    void outputAllParameters()
    {
      outputConcreteParameters();
      outputGeometryParameters();
      outputReinforcementParameters();
      outputSteelParameters();
    }

    /// <summary>
    /// Reports the solver's current concrete, so it reflects every earlier parseConcrete merged
    /// together.
    /// </summary>
    void outputConcreteParameters()
    {
      Concrete con = _rcSolver.GetConcrete();
      XElement el = new XElement(EnTp2S(XMLName.Concrete));
      el.Add(new XAttribute(EnTp2S(XMLName.DesignStrength), d2s(con.DesignStrength)));
      el.Add(new XAttribute(EnTp2S(XMLName.EffectiveHeightReductionFactor), d2s(con.EffectiveHeightReductionFactor)));
      el.Add(new XAttribute(EnTp2S(XMLName.Power), d2s(con.Power)));
      el.Add(new XAttribute(EnTp2S(XMLName.ModulusOfElasticity), d2s(con.ModulusOfElasticity)));
      el.Add(new XAttribute(EnTp2S(XMLName.StrainRelationChangeOver), d2s(con.StrainRelationChangeOver)));
      el.Add(new XAttribute(EnTp2S(XMLName.StrainUltimateLimit), d2s(con.StrainUltimateLimit)));
      el.Add(new XAttribute(EnTp2S(XMLName.StrainStressModel), con.StrainStressModel.ToString()));

      _xmlOutput.Add(el);
    }

    /// <summary>
    /// Coordinates are passed as raw doubles, so XAttribute formats them itself rather than through
    /// d2s's fixed eight decimals.
    /// </summary>
    void outputGeometryParameters()
    {
      Geometry geometry = _rcSolver.GetGeometry();
      XElement el = new XElement(EnTp2S(XMLName.Geometry));
      int geomSize = geometry.Count;
      for (int i = 0; i < geomSize; i++)
      {
        var point = geometry.Point(i);
        el.Add(new XElement(EnTp2S(XMLName.Point), new XAttribute(EnTp2S(XMLName.X), point.X), new XAttribute(EnTp2S(XMLName.Y), point.Y) ));
      }

      _xmlOutput.Add(el);
    }

    /// <summary>
    /// Each bar is written as X, Y and Area; bars given by diameter appear only with their computed
    /// area.
    /// </summary>
    void outputReinforcementParameters()
    {

      List<Rebar> rebar = _rcSolver.GetRebars();

      XElement el = new XElement(EnTp2S(XMLName.Reinforcement));

      foreach (var oneRebar in rebar)
      {
        el.Add(new XElement(EnTp2S(XMLName.Bar), new XAttribute(EnTp2S(XMLName.X), d2s(oneRebar.X)), new XAttribute(EnTp2S(XMLName.Y), d2s(oneRebar.Y)), new XAttribute(EnTp2S(XMLName.Area), d2s(oneRebar.Area))
          ));
      }

      _xmlOutput.Add(el);
    }
    /// <summary>
    /// Reports the solver's steel, which is the last one set by parseSteel.
    /// </summary>
    void outputSteelParameters()
    {
      Steel stl =_rcSolver.GetSteel();

      XElement el = new XElement(EnTp2S(XMLName.Steel));
      el.Add(new XAttribute(EnTp2S(XMLName.DesignStrength), d2s(stl.DesignStrength)));
      el.Add(new XAttribute(EnTp2S(XMLName.HardeningFactor), d2s(stl.HardeningFactor)));
      el.Add(new XAttribute(EnTp2S(XMLName.ModulusOfElasticity), d2s(stl.ModulusOfElasticity)));
      el.Add(new XAttribute(EnTp2S(XMLName.StrainUltimateLimit), d2s(stl.StrainUltimateLimit)));

      _xmlOutput.Add(el);
    }
  }

}
