/*
 * Holds a column's identification and bookkeeping values: name, position, element count, two add
 * flags and three ids. Clear empties them, and SetDefault supplies a name and a count of at least
 * 1. Two storage paths read and write them: a binary stream in one fixed order that ignores the
 * version, and extensible storage by key. The equality operator compares no field at all, so it
 * only tells null from non-null.
 */
using System;
using System.IO;
using Autodesk.REX.Framework;
using REX.DReinfColumn.Resources.Strings;
using REX.Common.Revit;

namespace REX.DReinfColumn
{
    /// <summary>
    /// Data identification class.
    /// </summary>
    public class DataIdent : API.REXElementData
    {
        /// <summary>
        /// Name of element.
        /// </summary>
        public string Name;
        /// <summary>
        /// Position of element.
        /// </summary>
        public string Position;
        /// <summary>
        /// Count of elements.
        /// </summary>
        public int Count;
        /// <summary>
        /// Identify if add element.
        /// </summary>
        public bool AddElement;
        /// <summary>
        /// Identify if add reinf.
        /// </summary>        
        public bool AddReinf;
        /// <summary>
        /// Revit ID.
        /// </summary>        
        public int RevitID;
        /// <summary>
        /// Robot ID.
        /// </summary>        
        public int RobotID;
        /// <summary>
        /// AsdCAD ID.
        /// </summary>        
        public int AsdID;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DataIdent()
        {
            // Starting from Clear gives a Count of 0, which SetDefault or the binary Load later
            // raise to 1.
            Clear();
        }

        /// <summary>
        /// Clears all data.
        /// </summary>
        public void Clear()
        {
            Name = "";
            Position = "";
            Count = 0;
            AddElement = false;
            AddReinf = false;
            RevitID = 0;
            RobotID = 0;
            AsdID = 0;
        }

        /// <summary>
        /// Set default values.
        /// </summary>
        public void SetDefault()
        {
            // Only a Count below 1 is replaced; any positive count is kept.
            if (Count < 1)
            {
                Count = 1;
            }
        }

        /// <summary>
        /// Set default values.
        /// </summary>
        public void SetDefault(REXInterfaceType ItfType, REXUnitsSystemType UnitSystem)
        {
            // Both unit branches of the foundation interface set the same values and overwrite
            // Count with 1, even if it was larger. For that interface with any other unit system,
            // nothing changes. Other interface types only raise a Count below 1.
            if (ItfType == REXInterfaceType.REX_INTERFACE_REVIT_FND)
            {
                if (UnitSystem == REXUnitsSystemType.REX_US_CUST_1)
                {
                    Name = Texts.NameColumn;
                    Count = 1;
                    AddElement = true;
                }
                else if (UnitSystem == REXUnitsSystemType.REX_US_IMPERIAL)
                {
                    Name = Texts.NameColumn;
                    Count = 1;
                    AddElement = true;
                }
            } // if (ItfType == REXInterfaceType.REX_INTERFACE_REVIT_FND)
            else
            {
                if (Count < 1)
                {
                    Count = 1;
                }
            }
        }

        /// <summary>
        /// Saves data.
        /// </summary>
        public void Save(BinaryWriter Data)
        {
            // Fixed order that Load(BinaryReader) mirrors: two length-prefixed strings, Count, the
            // two flags as single bytes, then the three ids as 32-bit integers.
            Data.Write(Name);
            Data.Write(Position);
            Data.Write(Count);
            Data.Write(AddElement);
            Data.Write(AddReinf);
            Data.Write(RevitID);
            Data.Write(RobotID);
            Data.Write(AsdID);
        }

        /// <summary>
        /// Saves data.
        /// </summary>
        public void Save(BinaryWriter Data, double Version)
        {
            // Version is ignored, so the identification record has the same layout in every
            // version.
            this.Save(Data);
        }

        //Extensible Storage
        #region Extensible Storage
        private const string Const_Name     = "Ident_Name";
        /// <summary>
        /// Save and Load must use the same key strings. Renaming one makes values saved under the
        /// old key unreadable.
        /// </summary>
        private const string Const_Position = "Ident_Position";
        private const string Const_Count    = "Ident_ElementCount";
        private const string Const_AddElement    = "Ident_AddElement";
        private const string Const_AddReinf    = "Ident_AddReinf";
        private const string Const_RevitID  = "Ident_RevitID";
        private const string Const_RobotID  = "Ident_RobotID";
        private const string Const_AsdID    = "Ident_AsdID";
        /// <summary>
        /// Writes all eight values by key. Version is not used, and the method always returns true.
        /// </summary>
        internal bool Save(REX.Common.Revit.Parameters.REXExtensibleStorageWriter Data, double Version)
        {
            Data.Write<string>(Const_Name, Name);
            Data.Write<string>(Const_Position, Position);
            Data.Write<int>(Const_Count, Count);
            Data.Write<bool>(Const_AddElement, AddElement);
            Data.Write<bool>(Const_AddReinf, AddReinf);
            Data.Write<int>(Const_RevitID, RevitID);
            Data.Write<int>(Const_RobotID, RobotID);
            Data.Write<int>(Const_AsdID, AsdID);

            return true;
        }
        #endregion Extensible Storage
        /// <summary>
        /// Loads data.
        /// </summary>
        public void Load(BinaryReader Data)
        {
            Name = Data.ReadString();
            Position = Data.ReadString();
            Count = Data.ReadInt32();
            // A stored Count of 0 becomes 1, but a negative count is kept as read.
            if (Count == 0)
                Count = 1;
            AddElement = Data.ReadBoolean();
            AddReinf = Data.ReadBoolean();
            RevitID = Data.ReadInt32();
            RobotID = Data.ReadInt32();
            AsdID = Data.ReadInt32();
        }

        /// <summary>
        /// Loads data.
        /// </summary>
        public void Load(BinaryReader Data, double Version)
        {
            // Version is ignored, matching Save(BinaryWriter, double).
            this.Load(Data);
        }

        //Extensible Storage
        #region Extensible Storage
        internal bool Load(REX.Common.Revit.Parameters.REXExtensibleStorageReader Data, double Version)
        {
            Name = Data.Read<string>(Const_Name);
            Position = Data.Read<string>(Const_Position);
            // Unlike the binary Load, a stored Count of 0 is kept here.
            Count = Data.Read<int>(Const_Count);
            AddElement = Data.Read<bool>(Const_AddElement);
            AddReinf = Data.Read<bool>(Const_AddReinf);
            RevitID = Data.Read<int>(Const_RevitID);
            RobotID = Data.Read<int>(Const_RobotID);
            AsdID = Data.Read<int>(Const_AsdID);
            return true;
        }
        #endregion Extensible Storage

        /// <sorcescript>
        /// Returns if input atribut is equal.
        /// </sorcescript>            
        public static bool operator == (DataIdent cntr1, DataIdent cntr2)  
        {
            // Only a single null operand gives false. Two nulls, or any two non-null instances,
            // return true whatever their fields hold.
            if ((object)cntr1 != null && (object)cntr2 == null)
                return false;
            else if ((object)cntr2 != null && (object)cntr1 == null)
                return false;

            return true; // Ignore Name and count 
        }

        /// <sorcescript>
        /// Compare two input.
        /// </sorcescript>            
        public static bool operator != (DataIdent cntr1, DataIdent cntr2) 
        {
            // Built on ==, so it returns true only when exactly one operand is null.
            if (cntr1 == cntr2)
                return false;
            return true;
        }

        /// <sorcescript>
        /// Compare with another object.
        /// </sorcescript>            
        public override bool Equals(object obj) 
        {
            // Equals and GetHashCode keep the base behaviour, so they do not share the result of
            // ==, which treats all non-null instances as equal.
            return base.Equals(obj);
        }

        /// <sorcescript>
        /// Returns the hash code for this instance.
        /// </sorcescript>            
        public override int GetHashCode() 
        {
            return base.GetHashCode();
        }
    }
}
