using REX.ContentGenerator.Families;
using REX.ContentGenerator.Dialog;
using System.Collections.Generic;
using REX.Common;
using REX.ContentGenerator.Converters;
using System;

namespace REX.DRevitContentGenerator.Main
{
    /// <summary>
    /// Obecn class dky kter je mon generovat elementy.
    /// </summary>
    internal abstract class ElementFactory : REXExtensionObject
    {
        public ElementFactory(REXExtension ext):
            base(ext)
        {

        }


        /// <summary>
        /// Generovn elementu.
        /// type - udv typ generovanho prvku
        /// (Material, Rebar, Rebar_Shape, Section, Profile)
        /// </summary>
        public abstract void Generate(List<ContentCompositeLevel> elList, ECategoryType type);

        #region Pipojen k aplikaci

        /// <summary>
        /// Default for hosts without a model to query: no existing names.
        /// </summary>
        public virtual List<string> GetExistingList(REXFamilyType rft,ECategoryType type, bool typeNames)
        {
            return new List<string>();
        }

        #endregion

        #region Progres bar

        /// <summary>
        /// Zobraz progress bar.
        /// </summary>
        public void ShowProgress()
        {
            // Must be called before InitProgress and StepProgress; the progress window is owned by
            // the extension's form.
            this.ThisExtension.System.SystemBase.Tools.Progress.Show(this.ThisExtension.GetForm());
        }

        /// <summary>
        /// Inicializace ProgressBaru.
        /// </summary>
        public void InitProgress(int count, ECategoryType type)
        {
            this.ThisExtension.System.SystemBase.Tools.Progress.Steps = count;
            this.ThisExtension.System.SystemBase.Tools.Progress.Header = GetProgressHeader(type);
        }

        /// <summary>
        /// Unknown categories fall back to a generic header instead of failing.
        /// </summary>
        public string GetProgressHeader(ECategoryType type)
        {
            switch(type)
            {
                case ECategoryType.MATERIAL : return REX.DRevitContentGenerator.Resources.Strings.Texts.General_GenerationMaterials;
                case ECategoryType.REBAR: return REX.DRevitContentGenerator.Resources.Strings.Texts.General_GenerationRebars;
                case ECategoryType.REBAR_SHAPE: return REX.DRevitContentGenerator.Resources.Strings.Texts.General_GenerationRebarShapes;
                case ECategoryType.SECTION: return REX.DRevitContentGenerator.Resources.Strings.Texts.General_GenerationDBSection;
                case ECategoryType.PROFILE: return REX.DRevitContentGenerator.Resources.Strings.Texts.General_GenerationParamSection;
                default : return REX.DRevitContentGenerator.Resources.Strings.Texts.General_GeneratingElement;
            }
        }

        /// <summary>
        /// Posune progress bar a pid textovou informaci.
        /// </summary>
        public void StepProgress(string text)
        {           
            // Advances one step per generated element; the text names the element just finished.
            this.ThisExtension.System.SystemBase.Tools.Progress.Step();
            this.ThisExtension.System.SystemBase.Tools.Progress.Text = text;
        }

        /// <summary>
        /// Schov progress bar.
        /// </summary>
        public void HideProgress()
        {
            this.ThisExtension.System.SystemBase.Tools.Progress.Hide();
        }

        #endregion

        #region Pomoc

        /// <summary>
        /// Operace prob jen jednou po generovn.
        /// </summary>
        public virtual void Close()
        {

        }

        /// <summary>
        /// Operace prob ped generovnm.
        /// </summary>
        public virtual void PreGeneration()
        {

        }

        /// <summary>
        /// Operace prob po generovn.
        /// </summary>
        public virtual void PostGeneration()
        {

        }


        /// <summary>
        /// Vrac kategorie podporovan zvolenou aplikac.
        /// </summary>
        public virtual List<ECategoryType> GetCategories()
        {
            return new List<ECategoryType>() { ECategoryType.SECTION, ECategoryType.PROFILE, ECategoryType.MATERIAL, ECategoryType.REBAR, ECategoryType.REBAR_SHAPE };
        }

        /// <summary>
        /// Vrac jestli je dan element podporovany zvolenou aplikac.
        /// </summary>
        public virtual bool IsElementSupported(REXFamilyType ft)
        {
            return true;
        }

        #endregion
    }
}
