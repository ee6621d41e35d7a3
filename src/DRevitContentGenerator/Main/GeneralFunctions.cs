/*
 * Shared static helpers for the content tree. It holds the level strings that tag each tree node,
 * an Epsilon tolerance for dimension checks, conversions between EMaterial and localized material
 * text, and display names for categories. It also compares family types so that identical entries
 * from different databases stay apart.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit.UI;

using REX.ContentGenerator.Families;
using REX.Common.Modules.XML;
using REX.DRevitContentGenerator.Resources.Strings;

namespace REX.DRevitContentGenerator.Main
{
    class GeneralFunctions
    {
        #region Levels

        /// <summary>
        /// Minimum margin used by dimension checks: a difference must exceed 1e-5, not just be
        /// positive, to count as valid.
        /// </summary>
        public static double Epsilon = 1e-5;

        /// <summary>
        /// Level tags compared by string equality against ContentCompositeLevel.level to decide how
        /// a tree node is handled.
        /// </summary>
        public static string levMainCategory = "MainCategory";
        public static string levFamily = "Family";
        public static string levType = "Type";
        public static string levMaterial = "Material";
        public static string levDB = "Db";
        public static string levRoot = "Root";
        public static string levRegions = "Regions";
        public static string levCategory = "Category";
        public static string levRegion = "Category";
        #endregion

        #region Materials

        /// <summary>
        /// Materials without their own text, such as Unknown, are shown under the General_Others
        /// label.
        /// </summary>
        public static string GetMaterial(EMaterial mat)
        {
            switch (mat)
            {
                case EMaterial.Concrete:
                    return Texts.Material_Concrete;
                case EMaterial.Steel:
                    return Texts.Material_Steel;
                case EMaterial.Wood:
                    return Texts.Material_Wood;
                default:
                    return Texts.General_Others;
            }
        }

        /// <summary>
        /// Any text other than the wood or steel names maps to Concrete, including null and the
        /// General_Others label; so Unknown → General_Others → Concrete when converted both ways.
        /// </summary>
        public static EMaterial GetMaterial(string s)
        {
            if (s == Texts.Material_Wood)
                return EMaterial.Wood;

            if (s == Texts.Material_Steel)
                return EMaterial.Steel;

            return EMaterial.Concrete;
        }

        #endregion

        
        /// <summary>
        /// Categories not listed here get an empty string.
        /// </summary>
        public static string GetCategoryName(ECategoryType type)
        {
            switch (type)
            {
                case ECategoryType.DB_Sections:
                    return Texts.General_DBSections;
                case ECategoryType.Section_Parametric:
                    return Texts.General_ParamSections;
                case ECategoryType.Material:
                    return Texts.General_Materials;
                case ECategoryType.RebarBars:
                    return Texts.General_Rebars;
                case ECategoryType.RebarShapes:
                    return Texts.General_RebarShapes;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Two types match when CompareTo returns 0. When both carry a database description with a
        /// non-empty DBName, the names must also match ignoring case, e.g. "Lib" and "lib" match
        /// but "LibA" and "LibB" do not. If either name is empty, CompareTo alone decides.
        /// </summary>
        public static bool CompareFamilies(REXFamilyType ft1, REXFamilyType ft2)
        {
            if (ft1.CompareTo(ft2) == 0)
            {
                if (ft1.Description is REXDBDescription d1 && ft2.Description is REXDBDescription d2
                    && string.IsNullOrEmpty(d1.DBName) == false && string.IsNullOrEmpty(d2.DBName) == false)
                {
                    if (d1.DBName.ToLower() == d2.DBName.ToLower())
                    {
                        return true;
                    }

                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Linear scan using CompareFamilies; an empty list gives false.
        /// </summary>
        public static bool IsElementOnList(REXFamilyType ft, List<REXFamilyType> list)
        {
            foreach(var item in list)
            {
                if(CompareFamilies(ft, item))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
