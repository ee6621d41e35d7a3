/*
 * Save and load walk the same list from GetMembersStringList for the given Version, so for any one
 * version a derived class must return the same names in the same order on both sides, or every
 * later read falls out of step. Each name is handled in one of three ways: by the special-member
 * hook, by a nested part's own OnSave or OnLoad, or by the type switch in Write and Read. A false
 * from a nested part stops the walk at once and is passed up. A listed name with no matching
 * member throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// A part of a connection's data that writes and reads its members by name, in the order GetMembersStringList
    /// gives. A member the class handles itself (SaveSpecialMember / LoadSpecialMember return true) is left to it;
    /// the others are public fields or properties of a plain type (bool, char, int, long, float, double, string, an enum
    /// as its int, a nested REXSerializableObject), written with the BinaryWriter of the data.
    /// </summary>
    public class REXSerializableObject
    {
        public virtual bool OnSave(ref BinaryWriter Data, long Version)
        {
            // The base list is empty, so a class that does not override GetMembersStringList
            // writes nothing and still returns true.
            foreach (string member in GetMembersStringList(Version))
            {
                if (SaveSpecialMember(member, ref Data, Version))
                {
                    continue;
                }

                // The branch here depends on the runtime value, while OnLoad chooses by declared
                // type. A null nested part or null string matches no case and reaches Write's
                // default, which throws.
                object value = GetMember(member);
                if (value is REXSerializableObject part)
                {
                    if (!part.OnSave(ref Data, Version))
                    {
                        return false;
                    }
                }
                else
                {
                    Write(Data, value, member);
                }
            }

            return true;
        }

        public virtual bool OnLoad(ref BinaryReader Data, long Version)
        {
            foreach (string member in GetMembersStringList(Version))
            {
                if (LoadSpecialMember(member, ref Data, Version))
                {
                    continue;
                }

                Type type = MemberType(member);
                if (typeof(REXSerializableObject).IsAssignableFrom(type))
                {
                    // The nested part is filled in place, so it must already exist before loading;
                    // a null one makes this cast's call throw.
                    if (!((REXSerializableObject)GetMember(member)).OnLoad(ref Data, Version))
                    {
                        return false;
                    }
                }
                else
                {
                    // Read chooses its reader from the declared type. For example, an enum field
                    // is read as Int32 and turned back through Enum.ToObject, which matches how
                    // Write stored it.
                    SetMember(member, Read(Data, type, member));
                }
            }

            return true;
        }

        /// <summary>The names of the members written, in their stored order.</summary>
        protected virtual List<string> GetMembersStringList(long Version)
        {
            return new List<string>();
        }

        protected virtual bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
        {
            return false;
        }

        protected virtual bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
        {
            return false;
        }

        /// <summary>A list of numbers: its count, then the numbers (an empty list for null).</summary>
        protected static void SaveDblList(List<double> list, ref BinaryWriter Data)
        {
            // A null list and an empty list both store a count of 0, so LoadDblList gives back an
            // empty list for either, never null.
            Data.Write(list == null ? 0 : list.Count);
            foreach (double value in list ?? new List<double>())
            {
                Data.Write(value);
            }
        }

        protected static List<double> LoadDblList(ref BinaryReader Data)
        {
            int count = Data.ReadInt32();
            // The capacity comes straight from the stream. A negative stored count makes the List
            // constructor throw.
            List<double> list = new List<double>(count);
            for (int i = 0; i < count; i++)
            {
                list.Add(Data.ReadDouble());
            }

            return list;
        }

        private MemberInfo Member(string name)
        {
            // This searches both public and non-public instance fields and properties. If several
            // members share the name, the first entry found is used.
            MemberInfo[] found = GetType().GetMember(name, MemberTypes.Field | MemberTypes.Property, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (found.Length == 0)
            {
                // A name with no matching member is not skipped, so renaming a field breaks both
                // saving and loading.
                throw new InvalidOperationException(GetType().Name + " has no member " + name + " to serialize.");
            }

            return found[0];
        }

        private Type MemberType(string name)
        {
            MemberInfo member = Member(name);
            return member is FieldInfo field ? field.FieldType : ((PropertyInfo)member).PropertyType;
        }

        private object GetMember(string name)
        {
            MemberInfo member = Member(name);
            return member is FieldInfo field ? field.GetValue(this) : ((PropertyInfo)member).GetValue(this, null);
        }

        private void SetMember(string name, object value)
        {
            MemberInfo member = Member(name);
            if (member is FieldInfo field)
            {
                field.SetValue(this, value);
            }
            else
            {
                ((PropertyInfo)member).SetValue(this, value, null);
            }
        }

        private void Write(BinaryWriter data, object value, string member)
        {
            switch (value)
            {
                case bool b: data.Write(b); break;
                // An enum of any underlying type is stored as Int32. A value outside the int range
                // makes Convert.ToInt32 throw an OverflowException.
                case Enum e: data.Write(Convert.ToInt32(e)); break;
                case char c: data.Write(c); break;
                case int i: data.Write(i); break;
                case long l: data.Write(l); break;
                case float f: data.Write(f); break;
                case double d: data.Write(d); break;
                case string s: data.Write(s); break;
                default: throw new InvalidOperationException(GetType().Name + "." + member + " is of a type that is not serialized by name.");
            }
        }

        private object Read(BinaryReader data, Type type, string member)
        {
            // These tests mirror Write's cases one for one, so each value is read back at the
            // width it was written with.
            if (type.IsEnum) return Enum.ToObject(type, data.ReadInt32());
            if (type == typeof(bool)) return data.ReadBoolean();
            if (type == typeof(char)) return data.ReadChar();
            if (type == typeof(int)) return data.ReadInt32();
            if (type == typeof(long)) return data.ReadInt64();
            if (type == typeof(float)) return data.ReadSingle();
            if (type == typeof(double)) return data.ReadDouble();
            if (type == typeof(string)) return data.ReadString();
            throw new InvalidOperationException(GetType().Name + "." + member + " is of a type that is not serialized by name.");
        }
    }
}
