/*
 * Generates selected families into Revit through an RVTFamilyConverter built from the command data
 * and the UI culture. Generate sizes the progress bar for the category, collects the non-null
 * families together with a UniqueID-to-name map, then hands the families to the converter. The
 * converter's element-generated event looks up each id in that map and steps the progress bar with
 * the element's name. The available categories depend on the product sub-name or on the enabled
 * disciplines.
 */
using REX.ContentGenerator.Families;
using REX.Common;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Dialog;
using REX.ContentGenerator.Settings;
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.REX.Framework;

namespace REX.DRevitContentGenerator.Main
{
    /// <summary>
    /// Konkrtn ElementFactory pro aplikaci Revit.
    /// </summary>
    internal class ElementFactory_Revit : ElementFactory
    {
        /// <summary>
        /// Konvertor do formtuu Revit Family.
        /// </summary>
        private RVTFamilyConverter rvtConverter;
        /// <summary>
        /// Rebuilt by GetFamilies on each Generate call; keys are family UniqueIDs and values are
        /// the names shown as progress text. The event handler reads it, so it must be filled
        /// before the converter runs.
        /// </summary>
        private Dictionary<string, string> DescriptionDict;

        public ElementFactory_Revit(REXExtension ext) :
            base(ext)
        {
            this.rvtConverter = new RVTFamilyConverter(ext.Revit.CommandData(),true);
            this.rvtConverter.EventElementGenerated += rvtConverter_EventElementGenerated;
            this.rvtConverter.Settings.SetLanguage(ext.Context.Control.CultureInfoName);
            this.rvtConverter.Settings.IgnoreFamilyNameLanguage = false;
        }

        /// <summary>
        /// Ids that are not in the map are ignored, so progress only advances for families in the
        /// current batch.
        /// </summary>
        private void rvtConverter_EventElementGenerated(string id)
        {
            if (this.DescriptionDict.ContainsKey(id))
            {
                StepProgress(DescriptionDict[id]);
            }
        }

        #region Generating

        public override void Generate(List<ContentCompositeLevel> elList, ECategoryType type)
        {
            // The step count is the full list size, which includes entries whose family is null
            // and is skipped below.
            InitProgress(elList.Count,type);

            List<REXFamilyType> famList = GetFamilies(elList);

            this.rvtConverter.GetElements(famList, type);
        }


        private List<REXFamilyType> GetFamilies(List<ContentCompositeLevel> elList)
        {
            List<REXFamilyType> famList = new List<REXFamilyType>();
            // A new map for each call keeps names from an earlier category out; a duplicate
            // UniqueID in one list makes Add throw.
            this.DescriptionDict = new Dictionary<string, string>();
            foreach (ContentCompositeLevel tmp1 in elList)
            {
                if (tmp1.family != null)
                {
                    famList.Add(tmp1.family);
                    this.DescriptionDict.Add(tmp1.family.UniqueID, tmp1.name);
                }
            }
            return famList;
        }

        #endregion

        #region Pomoc

        public override void Close()
        {
            // Closes the converter; ContentManager calls this once, after all categories are
            // generated.
            this.rvtConverter.Close();
        }

        public override List<string> GetExistingList(REXFamilyType rft, ECategoryType type, bool typeNames)
        {
            return this.rvtConverter.GetExistingNames(rft,type,typeNames);
        }

        public override void PreGeneration()
        {

        }

        public override void PostGeneration()
        {

        }


        public override List<ECategoryType> GetCategories()
        {
            REXContext context = this.ThisExtension.Context;
            // With an empty sub-name, Structure enabled gives all five base categories, otherwise
            // Architecture enabled gives section, profile and material, otherwise none. The
            // sub-name "Architecture" gives those three; any other sub-name gives all five.
            string PSName = REXController.GetProductSubName(ref context);
            if(string.IsNullOrEmpty(PSName))
            {
                //Pokud se jedn o SH tak je povolen vce element.
                if (this.ThisExtension.Revit.Application().IsStructureEnabled)
                {
                    return base.GetCategories();
                }
                else if(this.ThisExtension.Revit.Application().IsArchitectureEnabled)
                {
                    return new List<ECategoryType>()
                    { ECategoryType.SECTION, ECategoryType.PROFILE, ECategoryType.MATERIAL };
                }
                else
                {
                    return new List<ECategoryType>();
                }
            }
            else
            {
                if (PSName == "Architecture")
                    return new List<ECategoryType>()
                    { ECategoryType.SECTION, ECategoryType.PROFILE, ECategoryType.MATERIAL };
                else
                    return base.GetCategories();
            }
        }

        public override bool IsElementSupported(REXFamilyType ft)
        {
            // Passes the family's own category type to the converter.
            return this.rvtConverter.IsElementSupported(ft, ft.CategoryType);
        }

        #endregion
    }
}
