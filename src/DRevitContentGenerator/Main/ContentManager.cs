/*
 * Coordinates the element controls, the dialog settings, a database manager and an element factory
 * that generates content. The constructor picks a factory by host product, then loads or builds
 * the dialog settings. Update filters the registered controls by visible category, creates or
 * refreshes DBManager, initializes the active controls and refreshes their tree views. Generate
 * either passes each category's selected families to the factory in SINGLE mode, or writes the
 * selections back into the dialog settings in SINGLE_ALTER and MULTI modes. Controls must be
 * registered and Update called before Generate, because Generate reads only the active list.
 */
using REX.Common;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Dialog;
using REX.ContentGenerator.Families;
using System;
using System.Collections.Generic;

namespace REX.DRevitContentGenerator.Main
{
    internal class ContentManager : REXExtensionObject
    {
        /// <summary>
        /// Subset of m_ElementControls whose category is visible in DialogSettings;
        /// SetActiveElementsControl rebuilds it, and Generate and GetDictionary read it.
        /// </summary>
        private List<IElementControl> m_ActiveElementControls;
        /// <summary>
        /// Every control registered through AddElementControl, whether or not its category is
        /// visible.
        /// </summary>
        private List<IElementControl> m_ElementControls;
        public ElementFactory ElementFactory;
        public DBManager DBManager;
        public REXFamilyConverter REXConverter;
        public REXContentDialogSettings DialogSettings;

        public ContentManager(REXExtension ext) : base(ext)
        {
            m_ActiveElementControls = new List<IElementControl>();
            m_ElementControls = new List<IElementControl>();
            this.REXConverter = new REXFamilyConverter();
            this.REXConverter.Settings.DatabaseAccess = EDBAccess.READ;
            // The factory must exist before InitializeDialogSettings runs, because default
            // settings take their visible categories from the factory.
            this.ElementFactory = GetElementFactory();
            InitializeDialogSettings();
        }

        private void InitializeDialogSettings()
        {
            // Settings supplied in the extension's references under "DialogSettings" take
            // priority; if that entry is not a REXContentDialogSettings, the as cast leaves
            // DialogSettings null.
            if (ThisExtension.Context.Extension.References.ContainsKey("DialogSettings"))
            {
                DialogSettings = ThisExtension.Context.Extension.References["DialogSettings"] as REXContentDialogSettings;
            }
            else
            {
                DialogSettings = new REXContentDialogSettings();
                DialogSettings.DialogMode = EContentDialogMode.SINGLE;
                DialogSettings.RegionalSettings = true;
                DialogSettings.ShowList = true;
                // Each category the factory supports is made visible; for the Revit factory this
                // depends on the product sub-name or the enabled disciplines.
                foreach (ECategoryType type in this.ElementFactory.GetCategories())
                {
                    DialogSettings.GetSettings(type).Visible = true;
                }
            }
        }

        public void SetDialogSettings(REXContentDialogSettings sett)
        {
            this.DialogSettings = sett;
        }

        #region DBManager

        public void InitializeDBManager()
        {
            // The first call creates and initializes the manager with the visible categories;
            // later calls keep the same instance, reset its observers and push the current
            // categories.
            if(this.DBManager == null)
            {
                this.DBManager = new DBManager(this.ThisExtension, DialogSettings.GetVisibleCategories());
                this.DBManager.Initialize();
            }
            else
            {
                this.DBManager.ResetObservers();
                this.DBManager.SetCategories(DialogSettings.GetVisibleCategories());
                this.DBManager.UpdateManagers();
            }
        }

        #endregion


        #region Controls

        /// <summary>
        /// Registration only; the control becomes active after SetActiveElementsControl or Update
        /// runs.
        /// </summary>
        public void AddElementControl(IElementControl ec)
        {
            this.m_ElementControls.Add(ec);
        }

        /// <summary>
        /// Active controls are chosen first so that the DBManager and the Initialize calls see the
        /// current visibility; tree views are refreshed last, after RegionsChanged.
        /// </summary>
        public void Update()
        {
            SetActiveElementsControl();
            InitializeDBManager();
            InitializeControls();
            this.DBManager.RegionsChanged(false);

            foreach (IElementControl ec in this.m_ActiveElementControls)
                ec.UpdateTreeView();
        }


        public void SetActiveElementsControl()
        {
            // Cleared on each call, so a control whose category has become hidden drops out;
            // registration order is kept.
            this.m_ActiveElementControls.Clear();
            foreach(IElementControl ec in m_ElementControls)
            {
                if (DialogSettings.IsVisible(ec.Category))
                    m_ActiveElementControls.Add(ec);
            }
        }

        public void InitializeControls()
        {
            foreach (IElementControl ec in m_ActiveElementControls)
                ec.Initialize();
        }

        #endregion



        /// <summary>
        /// Dle dialogovho nastaven spust generovn pslunch element.
        /// </summary>
        public void Generate()
        {
            // In SINGLE mode nothing is generated when no active control has a selection;
            // otherwise the factory runs Show, Pre, one Generate per category, Post, Hide, Close.
            if (this.DialogSettings.DialogMode == EContentDialogMode.SINGLE)
            {
                Dictionary<ECategoryType, List<ContentCompositeLevel>> dic = GetDictionary();
                if (dic.Count > 0)
                {
                    ElementFactory factory = ElementFactory;

                    factory.ShowProgress();
                    factory.PreGeneration();

                    foreach (ECategoryType type in dic.Keys)
                        factory.Generate(dic[type],type);

                    
                    factory.PostGeneration();
                    factory.HideProgress();
                    factory.Close();
                }
            }

            // The modes are distinct values, so at most one of the two blocks runs.
            if (this.DialogSettings.DialogMode == EContentDialogMode.SINGLE_ALTER ||
                this.DialogSettings.DialogMode == EContentDialogMode.MULTI)
            {
                //Zpsob pouit v pipad prohlcen vybranch element
                foreach (IElementControl ec in this.m_ActiveElementControls)
                {
                    // The single selection becomes SelectedElement; only MULTI mode refills
                    // SelectedElements from the full selection, otherwise it stays empty after the
                    // Clear.
                    ContentCompositeLevel ccl = ec.GetSelectedFamily();
                    REXContentDialogCategorySettings sett = this.DialogSettings.GetSettings(ec.Category);
                    sett.SelectedElements.Clear();
                    sett.SelectedElement = ccl.family;
                    if (this.DialogSettings.DialogMode == EContentDialogMode.MULTI)
                    {
                        foreach (ContentCompositeLevel nccl in ec.GetSelectedFamilies())
                            sett.SelectedElements.Add(nccl.family);
                    }
                }
            }
        }



        /// <summary>
        /// Maps each active control's category to its selected families and skips controls with
        /// none; two active controls with the same category make Add throw ArgumentException.
        /// </summary>
        public Dictionary<ECategoryType,List<ContentCompositeLevel>> GetDictionary()
        {
            Dictionary<ECategoryType, List<ContentCompositeLevel>> dic = new Dictionary<ECategoryType, List<ContentCompositeLevel>>();
            foreach(IElementControl ec in m_ActiveElementControls)
            {
                List<ContentCompositeLevel> tmp = ec.GetSelectedFamilies();
                if(tmp.Count > 0)
                    dic.Add(ec.Category, tmp);
            }
            return dic;
        }



        #region ElementFactory

        public ElementFactory GetElementFactory()
        {
            // Revit hosts get ElementFactory_Revit; any other product type gets
            // ElementFactory_Common, whose Generate does nothing.
            if (this.ThisExtension.ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.REXINTERFACE_REVIT)
                return new ElementFactory_Revit(this.ThisExtension);
            return new ElementFactory_Common(this.ThisExtension);
        }

        /// <summary>
        /// Delegates to the factory; the base factory returns an empty list.
        /// </summary>
        public List<string> GetExistingList(REXFamilyType rft,ECategoryType type, bool typeNames)
        {
            return this.ElementFactory.GetExistingList(rft,type,typeNames);
        }

        #endregion
    }
}
