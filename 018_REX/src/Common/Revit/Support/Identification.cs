using System;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Structure;

namespace REX.Common.Revit.Support
{
    /// <summary>
    /// Maps the running edition's version name to the catalogue name that decides which SHRF file
    /// supplies sections and material strengths.
    /// </summary>
    internal class Identification
    {
        /// <summary>
        /// Определяет наименование продукта.
        /// Наименование продукта нужно для определения
        /// в каком SHRF файле искать профили и прочнастные характеристики материалов
        /// </summary>
        /// <param name="RevitApp">Объект Revit для запроса наименования версии</param>
        /// <returns></returns>
        public static string GetRevitSubName(Autodesk.Revit.ApplicationServices.Application RevitApp)
        {
            return GetRevitSubName(RevitApp.VersionName);
        }

        /// <summary>
        /// Определяет наименование продукта.
        /// Наименование продукта нужно для определения
        /// в каком SHRF файле искать профили и прочнастные характеристики материалов
        /// </summary>
        /// <param name="VersionName">имя версии (например - "Autodesk Revit Structure Suite 2014")</param>
        /// <returns></returns>
        /// VersionName = "Autodesk Revit Structure Suite 2014"
        /// VersionName = "Autodesk Revit Architecture Suite 2014"
        /// VersionName = "Autodesk Revit MEP Suite 2014"
        public static string GetRevitSubName(string VersionName)
        {
            // The lower-cased copy makes the match case-insensitive. A null VersionName throws
            // here.
            string _VersionName = VersionName.ToLower();

            // Order matters: the first keyword found wins. "Structure" is checked before
            // "Architecture" and "MEP". An unmatched name yields an empty string, not null.
            if (_VersionName.Contains("Structure".ToLower()))
            { return "Structure"; }
            else if (_VersionName.Contains("Architecture".ToLower()))
            { return "Architecture"; }
            else if (_VersionName.Contains("MEP".ToLower()))
            { return "MEP"; }
            else
            { return ""; }
        }
    }
}
