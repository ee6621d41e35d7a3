using REX.Common.Revit.Geometry;
using Autodesk.Revit.DB;

using System;
using System.Collections.Generic;
using System.IO;

#nullable disable
#pragma warning disable

namespace REX.Common.Revit.Concrete
{
    /// <summary>
    /// Mounting part's parameter storage
    /// </summary>
    public class MountParam
    {
        #region Properties

        /// <summary>
        /// Name of parameter
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Type of value
        /// </summary>
        public eStorageType ValueType { get; set; }
        
        /// <summary>
        /// Value
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Group of parameter
        /// </summary>
        public eParameterGroup ParamGroup { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public MountParam()
        {
            // Starts from empty name, no storage type, invalid group and null value.
            Clear();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name of parameter</param>
        /// <param name="valueType">Type of value</param>
        /// <param name="paramGroup">Group of parameter</param>
        /// <param name="value">Value</param>
        public MountParam(string name, eStorageType valueType, eParameterGroup paramGroup, object value)
        {
            Name = name;
            ValueType = valueType;
            ParamGroup = paramGroup;
            Value = value;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="param">Copy object</param>
        public MountParam(MountParam param)
        {
            // Value is assigned by reference, so a mutable object stays shared with the source
            // parameter.
            Name = param.Name;
            ValueType = param.ValueType;
            Value = param.Value;
            ParamGroup = param.ParamGroup;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Erase all values
        /// </summary>
        public void Clear()
        {
            Name = string.Empty;
            ValueType = eStorageType.None;
            ParamGroup = eParameterGroup.Invalid;
            Value = null;
        }

        #endregion

        #region IO

        /// <summary>
        /// Save parameter to a binary file
        /// </summary>
        /// <param name="data">Save holder</param>
        public void Save(ref BinaryWriter data)
        {
            data.Write(Name);
            data.Write((int)ValueType);
            data.Write((int)ParamGroup);

            // The value encoding depends on ValueType, so Load must read exactly what this writes;
            // an unlisted type writes no value, and Load then reads none either, keeping the
            // stream aligned.
            switch (ValueType)
            {
                case eStorageType.None:
                    // None still writes a string (null Value becomes an empty string), so Load can
                    // read it back as a string.
                    data.Write(Convert.ToString(Value));
                    break;
                case eStorageType.String:
                    data.Write(Convert.ToString(Value));
                    break;
                case eStorageType.Integer:
                    // Convert.ToInt32 rounds a non-integral value, so 2.5 is stored as 2 and 3.5
                    // as 4.
                    data.Write(Convert.ToInt32(Value));
                    break;
                case eStorageType.Double:
                    data.Write(Convert.ToDouble(Value));
                    break;
                case eStorageType.ElementId:
                    // ElementId values are stored as a 32-bit integer; Convert.ToInt32 throws if
                    // Value cannot be converted to Int32, leaving the writer with the header
                    // already written.
                    data.Write(Convert.ToInt32(Value));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Load parameter from a binary file
        /// </summary>
        /// <param name="data">Load holder</param>
        public void Load(ref BinaryReader data)
        {
            // The read order must match Save: name, storage type, group, then the value.
            Name = data.ReadString();
            ValueType = (eStorageType)data.ReadInt32();
            ParamGroup = (eParameterGroup)data.ReadInt32();

            // After Load, Value is boxed as string, int or double; an ElementId comes back as an
            // int, not as the object that was saved.
            switch (ValueType)
            {
                case eStorageType.None:
                    Value = data.ReadString();
                    break;
                case eStorageType.String:
                    Value = data.ReadString();
                    break;
                case eStorageType.Integer:
                    Value = data.ReadInt32();
                    break;
                case eStorageType.Double:
                    Value = data.ReadDouble();
                    break;
                case eStorageType.ElementId:
                    Value = data.ReadInt32();
                    break;
                // For an unlisted type Value keeps whatever it held before Load, since nothing is
                // assigned here.
                default:
                    break;
            }
        }

        #endregion
    }

    /// <summary>
    /// Mounting part class
    /// </summary>
    public class MountingPart
    {
        #region Fields

        /// <summary>
        /// Family name
        /// </summary>
        public string FamilyName;

        /// <summary>
        /// Family type name
        /// </summary>
        public string TypeName;

        /// <summary>
        /// Face name (Left side, top, ...)
        /// </summary>
        public REXFaceType FaceType;

        /// <summary>
        /// Horizontal coordinate in relative face system
        /// </summary>
        public double X;
        
        /// <summary>
        /// Vertical coordinate in relative face system
        /// </summary>
        public double Y;
        
        /// <summary>
        /// Angle between X face axis and element instance axis OX
        /// </summary>
        public double Angle;
        
        /// <summary>
        /// Part instance parameters 
        /// </summary>
        public List<MountParam> InstanceParams;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public MountingPart()
        {
            FamilyName = String.Empty;
            TypeName = String.Empty;
            FaceType = REXFaceType.NONE;
            X = 0.0;
            Y = 0.0;
            Angle = 0.0;
            InstanceParams = new List<MountParam>();
        }

        #endregion

        #region IO

        /// <summary>
        /// Save parameter to a binary file
        /// </summary>
        /// <param name="Data">Save holder</param>
        public void Save(ref BinaryWriter Data)
        {
            // The field order here is the file format and must stay the same in Load.
            Data.Write(FamilyName);
            Data.Write(TypeName);
            Data.Write((int)FaceType);
            Data.Write(X);
            Data.Write(Y);
            Data.Write(Angle);
            // The count is written before the parameters so Load knows how many entries to read;
            // each entry's length varies with its storage type.
            Data.Write(InstanceParams.Count);

            foreach (MountParam param in InstanceParams)
            {
                param.Save(ref Data);
            }
        }

        /// <summary>
        /// Load parameter from a binary file
        /// </summary>
        /// <param name="Data">Load holder</param>
        public void Load(ref BinaryReader Data)
        {
            FamilyName = Data.ReadString();
            TypeName = Data.ReadString();
            FaceType = (REXFaceType)Data.ReadInt32();
            X = Data.ReadDouble();
            Y = Data.ReadDouble();
            Angle = Data.ReadDouble();
            // A count of zero or below leaves InstanceParams empty.
            int QInstParam = Data.ReadInt32();
            // Any parameters held before Load are replaced, not appended to.
            InstanceParams = new List<MountParam>();
            for (int i = 0; i < QInstParam; i++)
            {
                MountParam param = new MountParam();
                param.Load(ref Data);

                InstanceParams.Add(param);
            }
        }

        #endregion
    }

    /// <summary>
    /// Data for accessory placing tools
    /// </summary>
    public class PatternFace
    {
        #region Properties

        /// <summary>
        /// Origin point
        /// </summary>
        public XYZ Orgin { get; set; }

        /// <summary>
        /// Normal
        /// </summary>
        public XYZ Normal { get; set; }

        /// <summary>
        /// Face
        /// </summary>
        public Face Face { get; set; }

        /// <summary>
        /// Type of face
        /// </summary>
        public REXFaceType FaceType { get; set; }

        /// <summary>
        /// Boolean parameter for checking face type
        /// </summary>
        public bool ChangeOrgin { get; set; }

        /// <summary>
        /// Transformation data
        /// </summary>
        public TransformRvt Transform { get; set; }

        /// <summary>
        /// Face contour
        /// </summary>
        public List<XYZArray> Contour { get; set; }

        /// <summary>
        /// Box points 
        /// </summary>
        public XYZArray BoundaryBox { get; set; }

        #endregion

        #region Constructors

        public PatternFace(XYZ orgin, XYZ normal, Face face, REXFaceType type, TransformRvt transform, List<XYZArray> contour)
        {
            // Resets every property first; BoundaryBox is not touched by Clear and is set below.
            Clear();
            Orgin = orgin;
            Normal = normal;
            Face = face;
            FaceType = type;
            // The transform is copied, so later changes to the caller's transform do not reach
            // this face.
            Transform = new TransformRvt(transform);
            // Must run after FaceType is set, because the check reads FaceType.
            ChangeOrgin = CheckFaceType();
            // The contour list is kept by reference and is not copied.
            Contour = contour;
            // Computed once here; the box does not follow later changes to Contour.
            BoundaryBox = GetBoundaryBox(contour);
        }

        /// <summary>
        /// Clear pattern
        /// </summary>
        public void Clear()
        {
            Orgin = new XYZ();
            Normal = new XYZ();
            Face = null;
            FaceType = REXFaceType.NONE;
            ChangeOrgin = false;
            Transform = new TransformRvt();
            Contour = new List<XYZArray>();
        }

        #endregion

        #region Support

        /// <summary>
        /// Create a box of pattern face contour
        /// </summary>
        /// <param name="contour">Face contour</param>
        /// <returns>Result box</returns>
        private XYZArray GetBoundaryBox(List<XYZArray> contour)
        {
            // Points from all contour loops are merged into one set, so the box encloses every
            // loop.
            XYZArray result = new XYZArray();

            // Collect contour
            foreach (XYZArray xyzList in contour)
            {
                foreach (XYZ xyz in xyzList)
                {
                    result.Add(xyz);
                }
            }

            // Make box
            return REXGeometryRvt.GetBoundaryBox(result);

        }

        /// <summary>
        /// Check face type for changing origin point
        /// </summary>
        /// <returns>Result bool</returns>
        private bool CheckFaceType()
        {
            bool result = false;
            // True only for bottom, back and left faces; every other type, including NONE, gives
            // false.
            REXFaceType[] types = { REXFaceType.BOTTOM, REXFaceType.BACK_1, REXFaceType.BACK_2, REXFaceType.LEFT_1, REXFaceType.LEFT_2 };
            foreach (REXFaceType t in types)
            {
                if (t == FaceType)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        #endregion
    }

    /// <summary>
    /// Mounting part list
    /// </summary>
    class MountingPartList
    {
        #region Fields

        /// <summary>
        /// Family name => names of its symbols
        /// </summary>
        private Dictionary<string, List<string>> m_FamSymStrDict;

        /// <summary>
        /// Family names
        /// </summary>
        private List<string> m_FamilyList;

        /// <summary>
        /// Family name => its symbols
        /// </summary>
        private Dictionary<string, List<FamilySymbol>> m_FamSymDict;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialize
        /// </summary>
        public MountingPartList()
        {
            m_FamSymStrDict = new Dictionary<string, List<string>>();
            m_FamSymDict = new Dictionary<string, List<FamilySymbol>>();
            m_FamilyList = new List<string>();

        }

        #endregion

        #region Methods

        /// <summary>
        /// Add family
        /// </summary>
        /// <param name="argFamilyName">Name of family</param>
        public void AddFamily(string argFamilyName)
        {
            List<string> symStrList;

            // Get list off elements
            if (!m_FamSymStrDict.TryGetValue(argFamilyName, out symStrList))
            {
                // Element doesn't exist
                m_FamSymStrDict.Add(argFamilyName, new List<string>());
                m_FamSymDict.Add(argFamilyName, new List<FamilySymbol>());
                m_FamilyList.Add(argFamilyName);
            }
        }

        /// <summary>
        /// Add family symbol of family
        /// </summary>
        /// <param name="argSymbol">Family symbol</param>
        /// <param name="argFamily">Name of family</param>
        public void AddSymbol(FamilySymbol argSymbol, string argFamily)
        {
            bool isFamilyExist;
            bool isSymbolExist;

            // Get element
            List<string> symStrList;
            isFamilyExist = m_FamSymStrDict.TryGetValue(argFamily, out symStrList);

            //Get list of symbols
            List<FamilySymbol> symList;
            isSymbolExist = m_FamSymDict.TryGetValue(argFamily, out symList);

            // Add symbol if exist
            if (isFamilyExist && isSymbolExist)
            {
                symList.Add(argSymbol);
                // Duplicate symbols are not rejected, so the same symbol can appear twice in both
                // lists.
                symStrList.Add(argSymbol.Name);
            }
        }

        /// <summary>
        /// Add family symbol in specified family
        /// </summary>
        /// <param name="argSymbol">Family symbol</param>
        /// <param name="argFamily">Family name</param>
        public void AddFamSym(FamilySymbol argSymbol, string argFamily)
        {
            // AddFamily must come first so that AddSymbol finds the family lists.
            AddFamily(argFamily);
            AddSymbol(argSymbol, argFamily);
        }

        /// <summary>
        /// Return string list of families &lt; name => name ... name &gt;
        /// </summary>
        /// <returns>List of family name</returns>
        public List<string> GetStrFamList()
        {
            // Returns the internal list itself, so callers' changes affect this object.
            return m_FamilyList;
        }

        /// <summary>
        /// Return string list of family symbols of specified family &lt; name => name... name &gt;
        /// </summary>
        /// <param name="argFamilyName">Name of specified family</param>
        /// <returns>List of family symbol name</returns>
        public List<string> GetStrSymbList(string argFamilyName)
        {
            List<string> symStrList;

            if (m_FamSymStrDict.TryGetValue(argFamilyName, out symStrList))
            {
                // The internal list is returned, not a copy; an unknown family gives null rather
                // than an empty list.
                return symStrList;
            }

            return null;
        }

        /// <summary>
        /// Return family symbol
        /// </summary>
        /// <param name="argFamilyName">Name of family</param>
        /// <param name="argType">Name of family symbol</param>
        /// <returns>Family symbol</returns>
        public FamilySymbol GetSymbol(string argFamilyName, string argType)
        {
            List<FamilySymbol> familySymbolList;
            if (m_FamSymDict.TryGetValue(argFamilyName, out familySymbolList))
            {
                // Lookup is by exact, case-sensitive type name, and the first match wins.
                return GetFamilySymbol(argType, familySymbolList);
            }
            return null;
        }

        /// <summary>
        /// Return family symbol
        /// </summary>
        /// <param name="argFamilyName">Name of family</param>
        /// <param name="argType">Name of family symbol</param>
        /// <param name="argFamExist">Marker is true - family exist</param>
        /// <returns>Family symbol</returns>
        public FamilySymbol GetSymbol(string argFamilyName, string argType, out bool argFamExist)
        {
            List<FamilySymbol> familySymbolList;

            // Lets the caller tell an unknown family from a known family with no matching type;
            // both return null.
            argFamExist = m_FamSymDict.TryGetValue(argFamilyName, out familySymbolList);
            if (argFamExist)
            {
                return GetFamilySymbol(argType, familySymbolList);
            }

            return null;
        }

        /// <summary>
        /// Return family symbol from list. NULL - doesn't exist
        /// </summary>
        /// <param name="argKey">Name of family symbol</param>
        /// <param name="argList">List family symbol in search area</param>
        /// <returns>Family symbol or NULL</returns>
        private FamilySymbol GetFamilySymbol(string argKey, List<FamilySymbol> argList)
        {
            for (int i = 0; i <= argList.Count - 1; i++)
            {
                // Ordinal string comparison, so names differing only in case do not match.
                if (argList[i].Name == argKey)
                {
                    return argList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Is family exist
        /// </summary>
        /// <param name="argKey">Name of family</param>
        /// <returns>true - exist, false - doesn't exist</returns>
        public bool GetFamily(string argKey)
        {
            // Linear search over the family list; it gives the same answer as a key lookup in the
            // dictionaries, since all are filled together.
            for (int i = 0; i <= m_FamilyList.Count - 1; i++)
            {
                if (m_FamilyList[i] == argKey)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sort elements
        /// </summary>
        public void Sort()
        {
            // Only the name lists are sorted; the FamilySymbol lists keep insertion order, so
            // positions in the two lists no longer correspond after sorting.
            foreach (List<string> listSymStrL in m_FamSymStrDict.Values)
            {
                listSymStrL.Sort();
            }

            m_FamilyList.Sort();
        }

        /// <summary>
        /// Clear all lists
        /// </summary>
        public void ClearAll()
        {
            // All three collections are cleared together to keep them in step.
            m_FamilyList.Clear();
            m_FamSymDict.Clear();
            m_FamSymStrDict.Clear();
        }
        #endregion
    }
}
