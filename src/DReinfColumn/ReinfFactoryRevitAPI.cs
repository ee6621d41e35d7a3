/*
 * Links Revit column family instances to the column reinforcement extension. It decides which
 * elements can take reinforcement, reads their geometry and any reinforcement data stored on them,
 * copies settings between the extension's data and its API objects, and runs generation, drawing
 * or transfer to and from Robot. Most entry points run the same steps in order: reset the
 * extension data and errors, ReInitialize, fill and analyze the shared section manager
 * m_REXSectMng through IsOwner, initialize the rebar and mounting-part managers, load the data
 * stored on each host element, rebuild the rebar database, call base.OnRun, and finish with OnAut,
 * which clears every manager. The managers and mode flags such as m_Rst2Rsa or m_Draw2Asd are
 * instance state that every call shares, so entry points clear data before they use it and clean
 * up after. StepProgress counts progress; it is attached to the rebar manager's
 * GenerateReinfForElement event around runs.
 */
using Autodesk.REX.Framework;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Macros;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using REX.API;
using REX.API.Drawing.Data.Drawing;
using REX.API.Drawing.Data.Drawing.RebarDrawing;
using REX.API.Drawing.Data.Families;
using REX.API.Drawing.Data.Structs;
using REX.API.Drawing.Tools.GraphicalInteraction;
using REX.API.Drawing.Tools.GraphicalInteraction.Collectors;
using REX.API.Drawing.Tools.GraphicalInteraction.Collectors.ElementSelection;
using REX.API.Drawing.Tools.GraphicalInteraction.Stuctures;
using REX.API.Drawing.Tools.GraphicalInteraction.Views;
using REX.Common;
using REX.Common.Drawing;
using REX.Common.Drawing.Tools;
using REX.Common.Drawing.Tools.Export;
using REX.Common.Geometry;
using REX.Common.Revit;
using REX.Common.Revit.Concrete;
using REX.Common.Revit.Geometry;
using REX.Common.Revit.Reinf;
using REX.Common.Revit.Storage;
using REX.Common.Storage;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Geometry;
using REX.Common.Structural.Material;
using REX.ContentGenerator;
using REX.ContentGenerator.API;
using REX.DReinfColumn.Commands;
using REX.DReinfColumn.Resources;
using REX.DReinfColumn.Schemas;
using REX.Geometry.Revit;
using REX.Geometry.Structure;
using REX.Reinforcement.ReinfAreas.CalculationPoints;
using RobotOM;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

#nullable disable
namespace REX.DReinfColumn
{
    /// <summary>
    /// Trieda, ktoru si Extension alokuje ako svoj specificky komunikator medzi Revitom a extenziou.
    /// Funkcie alokovane v tejto triede su podla potreby volane z CommandRevit a indexu zadanie prace
    /// v ramci ApplicationServicesCommand.
    /// </summary>
    internal class ReinfFactoryRevitAPI : ReinfFactoryRevit, ReinfFactoryDrawingAPI, ReinfFactoryAPI
    {
        /// <summary>
        /// Pocitadlo vygenerovanych prutov aktualneho elementu
        /// </summary>
        private int m_CounterSteps;

        /// <summary>
        /// Pocet spracovanych elementov
        /// </summary>
        private int m_NumberOfElem;
        #region Constructor

        /// <summary>
        /// Both counters start at zero. The inherited flag m_flagProgressRevit is cleared here; the
        /// multi-element Execute and the OnRun override set it only around base.OnRun.
        /// </summary>
        public ReinfFactoryRevitAPI(REX.Common.REXExtension Extension) : base(Extension)
        {
            m_CounterSteps = 0;
            m_NumberOfElem = 0;
            m_flagProgressRevit = false;
        }
        #endregion

        #region Ostatne operacie

        /// <summary>
        /// Funkcia porovna ci dva obekty REXElementData su realizovane na tom istom elemente,
        /// ktory je reprezentovany v premennych template a objElem.
        /// </summary>
        /// <param name="objElem1">Priamy objekt REXElementData</param>
        /// <param name="objElem2">Porovnavny objekt REXElementData</param>
        /// <returns>Vrati true ak oba pozadovane objekty maju rovnake informacne data, inak false.</returns>
        public bool Compare(REXElementData objElem1, REXElementData objElem2)
        {
            // Both arguments are cast with as, so an argument of any other type becomes null
            // before the DataGeometry equality operator is applied.
            if ((objElem1 as DataGeometry) == (objElem2 as DataGeometry))
                return true;
            return false;
        }

        /// <summary>
        /// Funkcia vytvori objekt data rozmerov daneho vstupneho elementu
        /// </summary>
        /// <param name="objElem">Element pre ktory sa zostavi data objekt</param>
        /// <returns>Vrati objekt data rozmerov pre pozadovany element, Ak nastane chyba tak vrati null</returns>
        public REXElementData GetElementData(object objElem)
        {
            // Any non-Element input, including null, returns null at once, without touching the
            // section manager.
            Element elem = objElem as Element;
            if (elem == null)
            {
                return null;
            }
            // When IsOwner succeeds, this element is the only one left in m_REXSectMng.
            // InitializeGeometry is called only after that, so the geometry it builds belongs to
            // this element.
            if (IsOwner(elem))
            {
                DataGeometry geom = InitializeGeometry();
                // Every dimension is converted to display units under the same "UC_SectionDim"
                // category, so the description matches the unit name read from DisplayName below.
                double hactual = ThisExtension.Units.Display(geom.H, "UC_SectionDim");
                double bactual = ThisExtension.Units.Display(geom.B, "UC_SectionDim");
                double Radactual = ThisExtension.Units.Display(geom.Rad, "UC_SectionDim");
                double H1actual = ThisExtension.Units.Display(geom.h1, "UC_SectionDim");
                double L1actual = ThisExtension.Units.Display(geom.l1, "UC_SectionDim");
                double L2actual = ThisExtension.Units.Display(geom.l2, "UC_SectionDim");
                double Heightactual = ThisExtension.Units.Display(geom.Height, "UC_SectionDim");
                double HeightBeamactual = ThisExtension.Units.Display(geom.H_beam, "UC_SectionDim");
                double Heightslabactual = ThisExtension.Units.Display(geom.H_slab, "UC_SectionDim");
                string Unit = ThisExtension.Units.DisplayName(EUnitType.LENGTH);
                // pomocna premmena do ktorej sa zostavi popis geometricke data
                string shortDescription = "";
                // SectType is stored as an int, so each case casts the SectionType enum value to
                // int for the comparison.
                switch (geom.SectType)
                {
                    case (int)SectionType.CIRCULAR:
                        shortDescription = "r = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", Radactual)
                            + ' ' + Unit + '\n';
                        break;
                    case (int)SectionType.T_SECTION:
                        shortDescription = "h = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", hactual)
                            + ' ' + Unit + '\n';
                        shortDescription += "b = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", bactual)
                            + ' ' + Unit + '\n';
                        // For a T section the description shows differences rather than stored
                        // values. With h = 600 and a stored h1 of 450, it prints "h1 = 150". With
                        // b = 400 and a stored l1 of 250, it prints "l1 = 150".
                        shortDescription += "h1 = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", hactual - H1actual)
                            + ' ' + Unit + '\n';
                        shortDescription += "l1 = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", bactual - L1actual)
                            + ' ' + Unit + '\n';
                        break;
                    case (int)SectionType.L_SECTION:
                        shortDescription = "h = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", hactual)
                            + ' ' + Unit + '\n';
                        shortDescription += "b = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", bactual)
                            + ' ' + Unit + '\n';
                        // The L section also shows h1 as h minus the stored h1, but l1 and l2 are
                        // shown as stored, unlike the T section.
                        shortDescription += "h1 = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", hactual - H1actual)
                            + ' ' + Unit + '\n';
                        shortDescription += "l1 = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", L1actual)
                            + ' ' + Unit + '\n';
                        shortDescription += "l2 = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", L2actual)
                            + ' ' + Unit + '\n';
                        break;
                    // Every other section type, including rectangular and extended rectangular, is
                    // described only by h and b.
                    default:
                        shortDescription = "h = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", hactual)
                            + ' ' + Unit + '\n';
                        shortDescription += "b = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", bactual)
                            + ' ' + Unit + '\n';
                        break;
                }
                // All section types end with the three heights H, Hb and Hs. The last entry has no
                // trailing newline, so the text ends on its final value.
                shortDescription += "H = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", Heightactual)
                    + ' ' + Unit + '\n';
                shortDescription += "Hb = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", HeightBeamactual)
                    + ' ' + Unit + '\n';
                shortDescription += "Hs = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", Heightslabactual)
                    + ' ' + Unit;

                // The assembled text is attached to the geometry object that is returned. The
                // caller gets both the raw values and their readable form.
                geom.SetShortDescription = shortDescription;

                // Clears the element that IsOwner left in the section manager, so the next call
                // starts empty.
                m_REXSectMng.Clear();
                return geom;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Funkcia zistuje ci vstupny element je schopny prijat dany typ vystuze. V pripade,
        /// ze vie prijat dany typ vystuze na pozadovany element tak vrati true.
        /// Ak ale element nevie prijit typ vystuze, ktora je definovana v aplikacii DReinf Aplication Launcher,
        /// tak vrati false
        /// </summary>
        /// <param name="objElem">Element, ktory prechadza filtrom</param>
        /// <returns>Ak je dany element prijemcom daneho typu vystuze tak vrati true inak false</returns>
        public bool IsOwner(object objElem)
        {
            // Non-Element input is rejected before the section manager is touched. Its existing
            // content stays as it was in that case.
            Element elem = objElem as Element;
            if (elem == null) { return false; }
            FamilyInstance fi = elem as FamilyInstance;
            // Clearing first makes sure the analysis below sees only this element and no leftovers
            // from an earlier call.
            m_REXSectMng.Clear();
            // The && chain short-circuits. AddNewFamilyInst runs only for family instances, and
            // the element is added to m_REXSectMng only if AddNewFamilyInst accepted it.
            if ((fi != null) && AddNewFamilyInst(fi) && m_REXSectMng.Add(elem))
            {
                // Overi ci existuje pozadovany objekt
                try
                {
                    // On success the element stays in m_REXSectMng. GetElementData and Execute
                    // rely on that when they read geometry or generate reinforcement right after
                    // this call.
                    if (m_REXSectMng.Analize(true, REXPlaceSupport.UP, m_BoxModel)) // Analyza ci prute zapada do zadanej oblasti
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            // Reached when the element is not a family instance, was not accepted, or failed the
            // analysis. Clearing leaves no partial state behind.
            m_REXSectMng.Clear();
            return false;
        }

        /// <summary>
        /// Funkcia zistuje od vstupnej mnoziny ci existuju objekty v ktorych je mozne umiestnit vystuz. V
        /// pripade ze sa na filtri vyskytne minimalne jeden tak funkcia vrati true.
        /// Formular má nahradit typ metody s radmi
        ///         public bool IsOwner(List<object> template)
        /// </summary>
        /// <param name="objElem">Mnozina elementiv v ktorych chceme overit ci existuje aspon jeden vhodny element pre zadanu operaciu</param>
        /// <returns>Ak sa medzi zadanymi elementami nachadza aspon jedne ktore je vhodne pre pozadovanu operaciu tak vrati true inak false </returns>
        public bool IsOwner(List<object> objElem)
        {
            // The list overload adds every entry directly. Unlike the single-element overload, it
            // does not check for FamilyInstance or call AddNewFamilyInst.
            m_REXSectMng.Clear();
            for (int i = 0; i < objElem.Count; i++)
            {
                // ---------------------  Overenie a selekcia objektov pre pripadne nastavenie a podmienky  -----------------------
                Element element = objElem[i] as Element;
                m_REXSectMng.Add(element);
            }
            // The analysis runs only if at least one entry was added. It then runs once over the
            // whole set, with the same UP support and box model as the single-element check.
            if (m_REXSectMng.Count > 0)
            {
                // Overi ci existuje pozadovany objekt
                try
                {
                    if (m_REXSectMng.Analize(true, REXPlaceSupport.UP, m_BoxModel)) // Analyza ci prute zapada do zadanej oblasti
                    {
                        return true;
                    }
                }
                catch
                {
                    return false;
                }
            }
            // Reached on an empty or rejected set. The manager is cleared so callers do not
            // generate on a failed selection.
            m_REXSectMng.Clear();
            return false;
        }

        #endregion Ostatne operacie

        #region Generovanie

        /// <summary>
        /// Funkcia vygeneruje pozadovany objekt vystuze. Vplne konkretne v tejto extensii vygeneruje bud spodne
        /// alebo stropne vystuzovacie objekty v zavislosti na type vstupenj sekcie. Ak system zistil ze element je validny a
        /// je mozne vytvorit na nim dany alebo priamo ak je v elemente dany template tak vratitu na uziverovsky interface
        /// ok, ak nastane nejaka chyba tak vrati chybu a tieze hlasky vloozi do pola objektov typu string popisujucich
        /// pricinu chyby }
        /// </summary>
        /// <param name="objElem">element na ktorom chceme vytvorit objekt vyztuze, pokial je element validny</param>
        /// <param name="template">Nazov suboru
        ///                              ak je "" tak format = .band
        ///                              ak nie je prazdny tak format = .bam</param>
        /// <returns></returns>
        public List<string> Execute(object objElem, string template)
        {
            // The extension data and error list are recreated and ReInitialize runs before
            // anything else. A previous element's settings or errors therefore cannot leak into
            // this run.
            Extension stmpinterface = (Extension)ThisExtension;
            stmpinterface.CreateNewData();
            stmpinterface.ClearErrors();
            ReInitialize();
            Element elem = objElem as Element;

            // The order matters. IsOwner fills m_REXSectMng with this element first, and the rebar
            // manager is initialized only when the element was accepted.
            if ((elem != null) && IsOwner(elem) && m_REXRebarMng.Initialize())
            {
                // Inicializacna funkcia pre CrmtMountingPartData
                m_REXMountPartMng.Initialize();

                // Vyhladanie starej vystuve
                List<Element> extensionElements = new List<Element>();
                // GetExtensionsIdFromElement collects the names of extensions that stored data on
                // the element. Stored data is read only when this extension's own name is among
                // them.
                if (ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(elem, ref extensionElements).Contains(ThisApplication.Context2.Extension.Name))
                {
                    // LoadFromHost fills stmpinterface.Data from the element. Existing bars and
                    // mounting parts are looked up only when the load succeeded and left the
                    // status CLEARED.
                    if (LoadFromHost(elem, stmpinterface) && (stmpinterface.Data.Status == REXExtensionData.OperationStatus.CLEARED))
                    {
                        SearchBarInObject(elem, stmpinterface);
                        SearchMountPartInObject(elem, stmpinterface);
                    }
                    // The rebar database is rebuilt after loading, because the loaded data decides
                    // whether InitializeRebars uses the content generator database named in
                    // BarDbName or the standard initialization.
                    InitializeRebars();

                    // Arbitrary bar parameters are read only for data from source RST or with no
                    // source set.
                    if (((stmpinterface.Data.SourceProgram == eSourceProgram.RST) || (stmpinterface.Data.SourceProgram == eSourceProgram.NONE)))
                        GetArbitraryBarParams();
                }

                // The counter is reset before the template is read, so loading starts its count
                // from zero.
                stmpinterface.Data.InitializeCounter = 0;
                // Citanie suboru
                if ((stmpinterface.System.LoadFromFile(template) && (stmpinterface.Data.Status != REXExtensionData.OperationStatus.EMPTY)
                    && (stmpinterface.Data.Status != REXExtensionData.OperationStatus.ERROR)) || (template == ""))
                {
                    // Reached when the template loaded with a status other than EMPTY or ERROR, or
                    // when the template name is the empty string. LoadFromFile is evaluated first
                    // even then, because it heads the && chain.
                    m_CounterSteps = 0;
                    // StepProgress counts every rebar the manager generates. It is detached right
                    // after the run, so a later run does not count twice.
                    m_REXRebarMng.GenerateReinfForElement += StepProgress;
                    // Dialog data is set up before the inherited run, which generates from it.
                    base.OnSetDialogs();
                    base.OnRun(); // Rychly beh hlavnej preddefinovanej funkcie
                    m_REXRebarMng.GenerateReinfForElement -= StepProgress;
                    // On success, OnAut clears the managers and rebars, and an empty list tells
                    // the caller that no error occurred.
                    OnAut();
                    return new List<string>();
                }
            }
            /*
             * Upratanie systemu a vygenerovanie chyby
             */
            List<string> ListError = GetListError(stmpinterface);
            // The errors are collected before OnAut runs, because OnAut clears m_REXSectMng and
            // m_REXRebarMng, whose REXException lists GetListError reads.
            OnAut();
            return ListError;
        }

        /// <summary>
        /// Funkcia ma rovnaku funkcionalitu ako ta pre jeden prvok s Modifikaciou count pracuje nad vsetkymi
        /// vstupnymi objektami a dat zvladne spracovat v konecnom case vystuz na vsetkych elementoch.
        /// Formular má nahradit typ metody s radmi
        ///         public bool Execute(List<object> objElem, bool template)
        /// </summary>
        /// <param name="objElem">Zoznam elementov na ktorych mame umiestnit vystuz</param>
        /// <param name="template">Nazov suboru
        ///                              ak je "" tak format = .band
        ///                              ak nie je prazdny tak format = .bam</param>
        /// <param name="Progress">Vyjadruje ci bude zobrazeny progress obraz vystuzenia.
        /// Najma pre ucely spätne spoluprace pomocou ActiveX neni vhodne zobrazovan tento progresh obraz.
        /// </param>
        /// <returns></returns>
        public List<string> Execute(List<object> objElem, string template, bool Progress)
        {
            // Same steps as the single-element Execute, but the whole list is validated at once
            // and the stored data of each element is loaded in turn.
            Extension stmpinterface = (Extension)ThisExtension;
            stmpinterface.CreateNewData();
            stmpinterface.ClearErrors();
            ReInitialize();
            // Uses the list overload of IsOwner, so all elements are analyzed together in
            // m_REXSectMng before anything is loaded.
            if (IsOwner(objElem) && m_REXRebarMng.Initialize())
            {
                m_REXMountPartMng.Initialize();

                // Every element's stored data is loaded into the same stmpinterface, and
                // InitializeRebars runs again for each element that carries this extension's data.
                for (int i = 0; i < objElem.Count; i++)
                {
                    Element element = objElem[i] as Element;
                    // Vyhladanie starej vystuze
                    List<Element> extensionElements = new List<Element>();
                    if (ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref extensionElements).Contains(ThisApplication.Context2.Extension.Name))
                    {
                        if (LoadFromHost(element, stmpinterface) && (stmpinterface.Data.Status == REXExtensionData.OperationStatus.CLEARED))
                        {
                            SearchBarInObject(element, stmpinterface);
                            SearchMountPartInObject(element, stmpinterface);
                        }

                        InitializeRebars();

                        if ((stmpinterface.Data.SourceProgram == eSourceProgram.RST) || (stmpinterface.Data.SourceProgram == eSourceProgram.NONE))
                            GetArbitraryBarParams();
                    }

                    // The initialize counter is reset after each element, so the next element's
                    // load starts from zero.
                    stmpinterface.Data.InitializeCounter = 0;
                }

                // Citanie suboru
                if ((stmpinterface.System.LoadFromFile(template) && (stmpinterface.Data.Status != REXExtensionData.OperationStatus.EMPTY)
                    && (stmpinterface.Data.Status != REXExtensionData.OperationStatus.ERROR)) || (template == ""))
                {
                    m_CounterSteps = 0;
                    // Progress counting is attached only when the caller asked for progress. The
                    // matching detach below uses the same test.
                    if (Progress)
                        m_REXRebarMng.GenerateReinfForElement += StepProgress;
                    base.OnSetDialogs();
                    // The caller's progress choice reaches the inherited run through
                    // m_flagProgressRevit.
                    m_flagProgressRevit = Progress;
                    base.OnRun();

                    if (Progress)
                        m_REXRebarMng.GenerateReinfForElement -= StepProgress;
                    OnAut();
                    return new List<string>();
                }
            }
            /*
             * Upratanie systemu a vygenerovanie chyby
             */

            List<string> ListError = GetListError(stmpinterface);
            OnAut();
            return ListError;
        }

        /// <summary>
        /// Overi ci data zo sablony zodpovedaju geometrii zadaneho elementu
        /// </summary>
        /// <param name="objElem">Data geometrie elementu</param>
        /// <param name="template">Nazov suboru sablony</param>
        /// <returns>Vrati true ak sablona zodpoveda geometrii elementu inak false</returns>
        public bool IsValidTemplate(REXElementData objElem, string template)
        {
            // The template is loaded straight into the current extension data. No CreateNewData is
            // called first, so the loaded template replaces what the data held before.
            Extension exten = (Extension)ThisExtension;
            exten.Data.InitializeCounter = 0;
            // A template counts only when it loads and leaves the status CLEARED. Any other status
            // returns false without comparing geometry.
            if (exten.System.LoadFromFile(template) && (exten.Data.Status == REXExtensionData.OperationStatus.CLEARED))
            {
                DataGeometry geom = objElem as DataGeometry;
                // The template's geometry is compared with the element's geometry through the
                // DataGeometry equality operator. A non-DataGeometry argument arrives here as
                // null.
                if (exten.Data.GeomData == geom)
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Funkcia porovna data vystuze dvoch objektov REXElementData
        /// </summary>
        public bool CompareReinforcement(REXElementData objElem1, REXElementData objElem2)
        {
            // Same pattern as Compare, but the arguments are cast to DataContainer, the type that
            // GetElementData with mapping settings returns.
            if ((objElem1 as DataContainer) == (objElem2 as DataContainer))
                return true;
            return false;
        }

        /// <summary>
        /// Funkcia nacita data vystuze elementu a nastavenia mapovania
        /// </summary>
        /// <param name="objElem">Element z ktoreho sa data citaju</param>
        /// <param name="objMappingData">Nastavenia mapovania vystuze</param>
        /// <returns>Vrati kontajner s datami vystuze, pri chybe null</returns>
        public REXElementData GetElementData(object objElem, ref object objMappingData)
        {
            // The data and errors are reset before use. IsOwner validates the element, and
            // OnCreateList then clears the section manager and rebuilds it from a one-element
            // list.
            Extension exten = (Extension)ThisExtension;
            exten.CreateNewData();
            exten.ClearErrors();
            ReInitialize();
            if (IsOwner(objElem))
            {
                List<object> listObject = new List<object>();
                listObject.Add(objElem);
                bool dataLoaded = false;
                // The flag for loaded stored data is not used here. Only the success of
                // OnCreateList decides whether a container is returned.
                if (!OnCreateList(listObject, out dataLoaded))
                    return null;

                // The caller's settings object is reused when it is a ReinforcementSettings;
                // otherwise a new one is created. GetMappingSettings fills it, and the ref
                // parameter hands it back.
                REX.API.Reinforcement.ReinforcementSettings settings = objMappingData as REX.API.Reinforcement.ReinforcementSettings;
                if (settings == null)
                    settings = new REX.API.Reinforcement.ReinforcementSettings();
                GetMappingSettings(ref settings);
                objMappingData = settings;

                // The container's DataObject is set to the extension data that OnCreateList just
                // filled, and it is labelled "DReinfColumn".
                DataContainer container = new DataContainer();
                container.DataObject = exten.Data;
                container.SetShortDescription = "DReinfColumn";
                return container;
            }
            return null;
        }

        /// <summary>
        /// Funkcia nacita data vystuze elementu spolu s rozsirenymi informaciami o elemente
        /// </summary>
        public REXElementData GetExtendedElementData(object objElem, ref object objMappingData, out string Name, out string Mark, out double ReinforcementVolume, out bool ReinforcementExist, out bool REXDataExist, out List<object> Levels, out object Material)
        {
            // Every out value is set before validation, so a caller that gets null still receives
            // empty strings, zero, false, an empty level list and a null material.
            Extension exten = (Extension)ThisExtension;
            exten.CreateNewData();
            exten.ClearErrors();
            ReInitialize();
            Name = "";
            Mark = "";
            ReinforcementVolume = 0;
            ReinforcementExist = false;
            REXDataExist = false;
            Levels = new List<object>();
            Material = null;
            if (IsOwner(objElem))
            {
                List<object> listObject = new List<object>();
                listObject.Add(objElem);
                // REXDataExist comes back true when at least one element had this extension's data
                // loaded from it.
                if (!OnCreateList(listObject, out REXDataExist))
                    return null;

                // These values are read from m_REXSectMng as OnCreateList left it for this
                // element.
                Name = m_REXSectMng.GetFamilyNameComplete();
                Mark = m_REXSectMng.GetMark();
                ReinforcementVolume = m_REXSectMng.GetReinforcementVolume();
                // A volume above 1e-06 counts as existing reinforcement, so rounding noise near
                // zero does not. Saved data with SaveDataOnly set also counts: a volume of 0 with
                // such data still yields true.
                if ((ReinforcementVolume > 1e-06) || (REXDataExist && exten.Data.SaveDataOnly))
                    ReinforcementExist = true;
                else
                    ReinforcementExist = false;
                Material = m_REXSectMng.GetMaterial(m_REXSectMng.FamilyObj());
                string level2 = m_REXSectMng.GetLevel2();
                string level1 = m_REXSectMng.GetLevel1();
                // Levels holds exactly two entries, level2 first and level1 second.
                Levels.Add(level2);
                Levels.Add(level1);

                REX.API.Reinforcement.ReinforcementSettings settings = objMappingData as REX.API.Reinforcement.ReinforcementSettings;
                if (settings == null)
                    settings = new REX.API.Reinforcement.ReinforcementSettings();
                GetMappingSettings(ref settings);
                objMappingData = settings;

                DataContainer container = new DataContainer();
                container.DataObject = exten.Data;
                container.SetShortDescription = "DReinfColumn";
                return container;
            }
            return null;
        }

        /// <summary>
        /// Funkcia vykresli vystuz zadanych elementov
        /// </summary>
        /// <param name="objElem">Zoznam objektov s identifikatormi elementov</param>
        /// <param name="Progress">Zobrazenie priebehu</param>
        /// <param name="objMappingData">Nastavenia mapovania vystuze</param>
        /// <param name="objectID">Identifikator vytvoreneho vykresu</param>
        /// <returns>Zoznam chyb</returns>
        public List<string> Draw(List<object> objElem, bool Progress, object objMappingData, ref string objectID)
        {
            // The id starts empty. An empty id after the run is how this method detects that
            // nothing was drawn.
            objectID = "";
            Extension exten = (Extension)ThisExtension;
            exten.CreateNewData();
            exten.ClearErrors();
            ReInitialize();
            // Drawing runs without UI in the GalriVo run context, so OnAut skips the progress bar.
            exten.ExtensionContext.Control.NoUI = true;
            // This run context, set together with NoUI, is what OnAut checks to skip the progress
            // bar update.
            exten.ExtensionContext.Control.RunContext = "GalriVo";
            List<string> ListError = new List<string>();
            // With a null list, the error list comes from the managers' exceptions instead of from
            // drawing.
            if (objElem != null)
            {
                // Vyhladanie elementov podla identifikatorov
                List<object> listElem = new List<object>();
                // Each input must be a REX.API.IElement. Each of its ElementID values is resolved
                // in the active document, so one input can contribute several elements.
                foreach (object obj in objElem)
                {
                    REX.API.IElement apiElem = obj as REX.API.IElement;
                    if (apiElem != null)
                    {
                        foreach (long id in apiElem.ElementID)
                        {
                            // Ids of zero or below are skipped, and only family instances that the
                            // document returns are kept.
                            if (id > 0)
                            {
                                Element element = m_activeDocument.GetElement(new ElementId(id));
                                if (element != null)
                                {
                                    FamilyInstance fi = element as FamilyInstance;
                                    if (fi != null)
                                        listElem.Add(element);
                                }
                            }
                        }
                    }
                }

                // listElem is a List<object>, so the list overload of IsOwner validates all
                // elements together before the rebar manager is initialized.
                if ((listElem.Count > 0) && IsOwner(listElem) && m_REXRebarMng.Initialize())
                {
                    m_REXMountPartMng.Initialize();
                    for (int i = 0; i < listElem.Count; i++)
                    {
                        Element element = listElem[i] as Element;
                        List<Element> extensionElements = new List<Element>();
                        // Here the stored-data check and the load form a single condition, so
                        // InitializeRebars below runs for every element, whether or not it carried
                        // data.
                        if (ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref extensionElements).Contains(ThisApplication.Context2.Extension.Name)
                            && LoadFromHost(element, exten) && (exten.Data.Status == REXExtensionData.OperationStatus.CLEARED))
                        {
                            SearchBarInObject(element, exten);
                            SearchMountPartInObject(element, exten);
                        }
                        InitializeRebars();
                        if ((exten.Data.SourceProgram == eSourceProgram.RST) || (exten.Data.SourceProgram == eSourceProgram.NONE))
                            GetArbitraryBarParams();
                        exten.Data.InitializeCounter = 0;
                    }
                    exten.Data.InitializeCounter = 0;
                    m_CounterSteps = 0;
                    base.OnSetDialogs();
                    // The explicit cast throws an InvalidCastException when the mapping data has
                    // another type; null is passed on as null.
                    m_Settings = (REX.API.Reinforcement.ReinforcementSettings)objMappingData;
                    // m_Draw2Asd is set before the inherited run, and m_AsdObjectId is read after
                    // it to get the id of the drawing that was made.
                    m_Draw2Asd = true;
                    base.OnRun();
                    objectID = m_AsdObjectId;
                    // When no drawing id was produced, the first element name from the settings
                    // replaces "%s" in the error text. An empty name is used when the list is
                    // empty.
                    if (objectID == "")
                    {
                        string name = "";
                        if (m_Settings.ElementNames.Count > 0)
                            name = m_Settings.ElementNames[0];
                        ListError.Add(REX.DReinfColumn.Resources.Strings.Texts.ErrorDraw.Replace("%s", name));
                    }
                }
            }
            else
            {
                // Only a null input list reaches this branch.
                ListError = GetListError(exten);
            }
            // OnAut runs on every path. Because NoUI is set, it only clears the managers and
            // rebars.
            OnAut();
            return ListError;
        }

        /// <summary>
        /// Funkcia prenesie geometriu a vystuz elementu z Revitu do Robota
        /// </summary>
        /// <returns>Zoznam chyb</returns>
        public List<string> Revit2Robot(List<object> Elements, object MappingSettings, bool TransferGeometry, bool TransferReinforcement, bool FreezeReinforcement, bool Progress, object RobotRcElement)
        {
            // Only the first entry of Elements is validated and transferred.
            Extension exten = (Extension)ThisExtension;
            exten.CreateNewData();
            exten.ClearErrors();
            ReInitialize();
            exten.ExtensionContext.Control.NoUI = true;
            exten.ExtensionContext.Control.RunContext = "Robot";
            List<string> ListError = new List<string>();
            // The single-element IsOwner is used, so the first entry must be a family instance
            // that passes the analysis.
            if (IsOwner(Elements[0]))
            {
                if (m_REXRebarMng.Initialize())
                {
                    m_REXMountPartMng.Initialize();
                    Element element = Elements[0] as Element;
                    List<Element> extensionElements = new List<Element>();
                    // Stored data is loaded only when this extension's name is on the element and
                    // the load leaves the status CLEARED. The rebar database is rebuilt in either
                    // case.
                    if (ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref extensionElements).Contains(ThisApplication.Context2.Extension.Name)
                        && LoadFromHost(element, exten) && (exten.Data.Status == REXExtensionData.OperationStatus.CLEARED))
                    {
                        SearchBarInObject(element, exten);
                        SearchMountPartInObject(element, exten);
                    }
                    InitializeRebars();
                    if ((exten.Data.SourceProgram == eSourceProgram.RST) || (exten.Data.SourceProgram == eSourceProgram.NONE))
                        GetArbitraryBarParams();
                    exten.Data.InitializeCounter = 0;
                    base.OnSetDialogs();
                    // The explicit cast throws for mapping data of another type; a null result is
                    // reported through the failed flag below.
                    m_Settings = (REX.API.Reinforcement.ReinforcementSettings)MappingSettings;
                    bool failed = false;
                    if (m_Settings != null)
                    {
                        // The transfer flags stay set only during base.OnRun and are cleared right
                        // after, so a later run through the same instance does not repeat the
                        // transfer.
                        m_Rst2Rsa = true;
                        m_TransferGeometry = TransferGeometry;
                        // Reinforcement is transferred only when the caller asked for it and the
                        // settings mark the element as a reinforcement object.
                        m_TransferReinforcement = TransferReinforcement && m_Settings.IsReinfObject;
                        m_FreezeRobotReinforcement = FreezeReinforcement;
                        // The Robot element must be a RobotProjectComponent. Its Data is cast to
                        // IRConcrColumn, and the explicit cast throws when it is another type.
                        RobotProjectComponent robotComponent = RobotRcElement as RobotProjectComponent;
                        if (robotComponent != null)
                            m_RobotColumn = (IRConcrColumn)robotComponent.Data;
                        // The run starts only with both settings and a Robot column. Otherwise the
                        // failure message is added.
                        if ((m_Settings != null) && (m_RobotColumn != null))
                            base.OnRun();
                        else
                            failed = true;
                        m_Rst2Rsa = false;
                        m_TransferGeometry = false;
                        m_TransferReinforcement = false;
                        m_FreezeRobotReinforcement = false;
                    }
                    else
                    {
                        failed = true;
                    }
                    if (failed)
                    {
                        string name = "";
                        // The error text names the first element from the settings, or nothing
                        // when there are no settings or no names.
                        if ((m_Settings != null) && (m_Settings.ElementNames.Count > 0))
                            name = m_Settings.ElementNames[0];
                        ListError.Add(REX.DReinfColumn.Resources.Strings.Texts.ErrorSendRevit2Robot.Replace("%s", name));
                    }
                }
            }
            else
            {
                ListError = GetListError(exten);
            }
            OnAut();
            return ListError;
        }

        /// <summary>
        /// Funkcia prenesie vystuz z Robota do elementov Revitu
        /// </summary>
        /// <returns>Zoznam chyb</returns>
        public List<string> Robot2Revit(List<object> Elements, object MappingSettings, bool Progress, object RobotRcElement)
        {
            // Unlike Revit2Robot, this validates and loads all elements. The rebar manager is set
            // up only through InitializeRebars, for elements that carry this extension's data.
            Extension exten = (Extension)ThisExtension;
            exten.CreateNewData();
            exten.ClearErrors();
            ReInitialize();
            exten.ExtensionContext.Control.NoUI = true;
            exten.ExtensionContext.Control.RunContext = "Robot";
            List<string> ListError = new List<string>();
            // The list overload of IsOwner is used, so Elements is analyzed as a whole set.
            if (IsOwner(Elements))
            {
                m_REXMountPartMng.Initialize();
                for (int i = 0; i < Elements.Count; i++)
                {
                    Element element = Elements[i] as Element;
                    List<Element> extensionElements = new List<Element>();
                    if (ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(element, ref extensionElements).Contains(ThisApplication.Context2.Extension.Name))
                    {
                        if (LoadFromHost(element, exten) && (exten.Data.Status == REXExtensionData.OperationStatus.CLEARED))
                        {
                            SearchBarInObject(element, exten);
                            SearchMountPartInObject(element, exten);
                        }
                        InitializeRebars();
                        if ((exten.Data.SourceProgram == eSourceProgram.RST) || (exten.Data.SourceProgram == eSourceProgram.NONE))
                            GetArbitraryBarParams();
                    }
                    // The counter is reset after each element, so the next load starts from zero.
                    exten.Data.InitializeCounter = 0;
                }
                exten.Data.InitializeCounter = 0;
                m_CounterSteps = 0;
                // Progress counting is attached whatever the Progress argument says. It is
                // detached again after the run.
                m_REXRebarMng.GenerateReinfForElement += StepProgress;
                base.OnSetDialogs();
                m_Settings = (REX.API.Reinforcement.ReinforcementSettings)MappingSettings;
                bool failed = false;
                if (m_Settings != null)
                {
                    // m_Rsa2Rst is set only while the inherited run imports from Robot, and
                    // cleared right after.
                    m_Rsa2Rst = true;
                    RobotProjectComponent robotComponent = RobotRcElement as RobotProjectComponent;
                    if (robotComponent != null)
                        m_RobotColumn = (IRConcrColumn)robotComponent.Data;
                    if ((m_Settings != null) && (m_RobotColumn != null))
                        base.OnRun();
                    else
                        failed = true;
                    m_Rsa2Rst = false;
                }
                else
                {
                    failed = true;
                }
                // The handler is detached before the failure check, so it stays attached only for
                // the span of the run.
                m_REXRebarMng.GenerateReinfForElement -= StepProgress;
                if (failed)
                {
                    string name = "";
                    if ((m_Settings != null) && (m_Settings.ElementNames.Count > 0))
                        name = m_Settings.ElementNames[0];
                    ListError.Add(REX.DReinfColumn.Resources.Strings.Texts.ErrorSendRobot2Revit.Replace("%s", name));
                }
            }
            else
            {
                ListError = GetListError(exten);
            }
            OnAut();
            return ListError;
        }

        /// <summary>
        /// Nastavi ohranicujuce boxy elementov modelu
        /// </summary>
        /// <param name="BoxModel">Slovnik ohranicujucich boxov</param>
        /// <returns>Vrati true ak bol model nastaveny</returns>
        public bool SetBoxModel(object BoxModel)
        {
            // The box model must be a dictionary of REXBoundBoxRevitElement values keyed by long.
            // Any other type stores null and returns false; IsOwner and OnInitialize then pass
            // that null to Analize.
            m_BoxModel = BoxModel as Dictionary<long, REXBoundBoxRevitElement>;
            return m_BoxModel != null;
        }

        /// <summary>
        /// Uses the content generator database when the extension data asks for it, else the
        /// standard rebar initialization.
        /// </summary>
        bool InitializeRebars()
        {
            Extension ex = (Extension)ThisExtension;
            if (ex.Data.UsingContentGenerator)
            {
                // With the content generator on but no database name set, nothing is initialized
                // and the method returns false.
                if (ex.Data.BarDbName.Length > 0)
                {
                    m_REXRebarMng.SetDatabases(ex.Data.BarDbName);
                    return m_REXRebarMng.InitializeCG(false);
                }
            }
            else
                return m_REXRebarMng.Initialize();
            return false;
        }

        #endregion Generovanie

        #region PropertySetting

        /// <summary>
        /// Implementacia funkcie OnCreate v grafickom prostredi podla danych podmienok a informacii ktore maju
        /// byt zadane na touto funkciou
        /// </summary>
        public override void OnCreate()
        {
            Extension exten = (Extension)ThisExtension;
            ReInitialize();

            // Naplnenie kompozitnych dat podla vstupnych data objektu
            if (exten.API_ListObject.Count != 0)
            {
                // A data set with no source program is treated as coming from RST before the
                // elements are read.
                if (exten.Data.SourceProgram == eSourceProgram.NONE)
                    exten.Data.SourceProgram = eSourceProgram.RST;

                // When OnCreateList fails, the method returns without touching any API object.
                // Their previous values stay.
                bool OWNER = false;
                if (!OnCreateList(exten.API_ListObject, out OWNER))
                    return;

                // An empty section manager after a successful list step is reported through
                // SetCreateFail.
                if (m_REXSectMng.Count == 0)
                {
                    exten.SetCreateFail();
                    return;
                }

                // Dialog data is set up before the API objects are filled from the extension data.
                OnSetDialogs();


                // Nastavenie geometrie
                exten.API_Geometry.Width = exten.Data.GeomData.B;
                // Geometry values are copied as stored, without the display unit conversion that
                // GetElementData applies.
                exten.API_Geometry.Height = exten.Data.GeomData.H;
                exten.API_Geometry.Radius = exten.Data.GeomData.Rad;
                exten.API_Geometry.H1 = exten.Data.GeomData.h1;
                exten.API_Geometry.L1 = exten.Data.GeomData.l1;
                exten.API_Geometry.L2 = exten.Data.GeomData.l2;
                exten.API_Geometry.HeightBeam = exten.Data.GeomData.H_beam;
                exten.API_Geometry.HeightSlab = exten.Data.GeomData.H_slab;

                // Maps the int section code to the API enum. A code outside the five cases leaves
                // API_Geometry.Type unchanged.
                switch (exten.Data.GeomData.SectType)
                {
                    case (int)SectionType.CIRCULAR:
                        exten.API_Geometry.Type = REX.API.Reinforcement.Column.SectionType.CIRCULAR;
                        break;
                    case (int)SectionType.RECTANGULAR:
                        exten.API_Geometry.Type = REX.API.Reinforcement.Column.SectionType.RECTANGULAR;
                        break;
                    case (int)SectionType.T_SECTION:
                        exten.API_Geometry.Type = REX.API.Reinforcement.Column.SectionType.T_SECTION;
                        break;
                    case (int)SectionType.L_SECTION:
                        exten.API_Geometry.Type = REX.API.Reinforcement.Column.SectionType.L_SECTION;
                        break;
                    case (int)SectionType.RECTANGULAR_EXTEND:
                        exten.API_Geometry.Type = REX.API.Reinforcement.Column.SectionType.RECTANGULAR_EXTEND;
                        break;
                }


                // Nastavenie vystuze zavazne
                exten.API_Longitudinal.BarsExist = exten.Data.FormsRnfB.BarsExist;
                // Bar counts are stored in another numeric type and are cast explicitly to int for
                // the API. OnRun copies them back without a cast.
                exten.API_Longitudinal.NumberBarWidth = (int)exten.Data.FormsRnfB.NumberB;
                exten.API_Longitudinal.NumberBarHeight = (int)exten.Data.FormsRnfB.NumberH;
                exten.API_Longitudinal.NumberBarCircular = (int)exten.Data.FormsRnfB.NumberCirc;
                exten.API_Longitudinal.LengthDowel = exten.Data.FormsRnfB.DowelLen;
                exten.API_Longitudinal.Dimension1Dowel = exten.Data.FormsRnfB.DowelDim1;
                exten.API_Longitudinal.Dimension2Dowel = exten.Data.FormsRnfB.DowelDim2;
                exten.API_Longitudinal.Dimension3Dowel = exten.Data.FormsRnfB.DowelDim3;
                exten.API_Longitudinal.DowelsExist = exten.Data.FormsRnfB.DowelsExist;
                // GetBar returns null unless both the bar and its parameter are set, so a missing
                // dowel bar reaches the API as null.
                exten.API_Longitudinal.BarDowel = GetBar(exten.Data.FormsRnfB.RebarDowel, exten.Data.FormsRnfB.ParamDowel);
                exten.API_Longitudinal.BarLongitudinal = GetBar(exten.Data.FormsRnfB.RebarMain, exten.Data.FormsRnfB.ParamMain);
                // GetHook returns null for a missing hook, so every hook slot may be null on the
                // API side.
                exten.API_Longitudinal.HookDowelBottom = GetHook(exten.Data.FormsRnfB.HookDowelStr);
                exten.API_Longitudinal.HookDowelTop = GetHook(exten.Data.FormsRnfB.HookDowelEnd);
                exten.API_Longitudinal.HookLongitudinalBottom = GetHook(exten.Data.FormsRnfB.HookMainStr);
                exten.API_Longitudinal.HookLongitudinalTop = GetHook(exten.Data.FormsRnfB.HookMainEnd);
                exten.API_Longitudinal.BundlesExist = exten.Data.FormsRnfB.BundlesChecked;
                exten.API_Longitudinal.BundleBarCount = (int)exten.Data.FormsRnfB.NumberBundles;


                // Dowel codes 1 to 4 map to WELL, IN_POINT, ON_CIRCUMFERENCE and DIAGONAL. OnRun
                // uses the same codes in reverse, and any other code leaves Type unchanged.
                switch (exten.Data.FormsRnfB.DowelType)
                {
                    case 1:
                        exten.API_Longitudinal.Type = REX.API.Reinforcement.Column.DowelType.WELL;
                        break;
                    case 2:
                        exten.API_Longitudinal.Type = REX.API.Reinforcement.Column.DowelType.IN_POINT;
                        break;
                    case 3:
                        exten.API_Longitudinal.Type = REX.API.Reinforcement.Column.DowelType.ON_CIRCUMFERENCE;
                        break;
                    case 4:
                        exten.API_Longitudinal.Type = REX.API.Reinforcement.Column.DowelType.DIAGONAL;
                        break;
                }


                // Nastavenie stremienkovej vystuze
                exten.API_Stirrup.Exist = exten.Data.FormsRnfS.Exist;
                exten.API_Stirrup.DistanceNZone = exten.Data.FormsRnfS.Dn;
                exten.API_Stirrup.DistanceTZone = exten.Data.FormsRnfS.Dt;
                exten.API_Stirrup.LapSplice = exten.Data.FormsRnfS.LapS;
                exten.API_Stirrup.LengthTZone = exten.Data.FormsRnfS.Lt;
                exten.API_Stirrup.Bar = GetBar(exten.Data.FormsRnfS.RebarMain, exten.Data.FormsRnfS.ParamMain);
                exten.API_Stirrup.HookStart = GetHook(exten.Data.FormsRnfS.HookMain);
                exten.API_Stirrup.HookEnd = GetHook(exten.Data.FormsRnfS.HookMainSecond);
                // A missing cover gives a null API cover, through GetCover.
                exten.API_Stirrup.Cover = GetCover(exten.Data.FormsRnfS.NewCover);

                exten.API_Stirrup.ChosenStirrupDistributionToBeam = exten.Data.FormsRnfS.StirDistrToBeam;
                exten.API_Stirrup.Spiral = exten.Data.FormsRnfS.Spiral;

                // Stirrup shape codes: 1 rectangular, 2 circular, 3 polygonal, 4 diagonal. The
                // same codes are used for dowel stirrups and in OnRun.
                switch (exten.Data.FormsRnfS.TypeReinf)
                {
                    case 1:
                        exten.API_Stirrup.TypeShape = REX.API.Reinforcement.Column.StirrupShape.RECTANGULAR;
                        break;
                    case 2:
                        exten.API_Stirrup.TypeShape = REX.API.Reinforcement.Column.StirrupShape.CIRCULAR;
                        break;
                    case 4:
                        exten.API_Stirrup.TypeShape = REX.API.Reinforcement.Column.StirrupShape.DIAGONAL;
                        break;
                    case 3:
                        exten.API_Stirrup.TypeShape = REX.API.Reinforcement.Column.StirrupShape.POLYGONAL;
                        break;
                }

                // Distribution codes: 1 uniform, 2 pyramidal along edges, 3 pyramidal diagonal.
                // Other codes leave TypeDistance unchanged.
                switch (exten.Data.FormsRnfS.TypeDistReinf)
                {
                    case 3:
                        exten.API_Stirrup.TypeDistance = REX.API.Reinforcement.Column.DistributionType.PYRAMIDAL_DIAGONAL;
                        break;
                    case 2:
                        exten.API_Stirrup.TypeDistance = REX.API.Reinforcement.Column.DistributionType.PYRAMIDAL_ALONG_EDGES;
                        break;
                    case 1:
                        exten.API_Stirrup.TypeDistance = REX.API.Reinforcement.Column.DistributionType.UNIFORM;
                        break;
                }

                // Nastavenie vnutornych stremienok
                exten.API_InternalStirrups.Stirrups.Clear();
                // The API list is cleared first, so repeated OnCreate calls rebuild it rather than
                // append duplicates.
                for (int i = 0; i < exten.Data.FormsRnfSAdd.Stirrups.Count; i++)
                {
                    InternalStirrup stirint = exten.Data.FormsRnfSAdd.Stirrups[i];
                    REX.API.Reinforcement.Column.InternalStirrup inter = new REX.API.Reinforcement.Column.InternalStirrup();
                    // Internal stirrup codes 1 to 5 map to STEEL, RECTANGULAR, CIRCULAR,
                    // THREE_MEMBER_POLYGONAL and DIAMOND.
                    switch (stirint.Type)
                    {
                        case 1:
                            inter.Type = REX.API.Reinforcement.Column.InternalStirrupType.STEEL;
                            break;
                        case 2:
                            inter.Type = REX.API.Reinforcement.Column.InternalStirrupType.RECTANGULAR;
                            break;
                        case 3:
                            inter.Type = REX.API.Reinforcement.Column.InternalStirrupType.CIRCULAR;
                            break;
                        case 4:
                            inter.Type = REX.API.Reinforcement.Column.InternalStirrupType.THREE_MEMBER_POLYGONAL;
                            break;
                        case 5:
                            inter.Type = REX.API.Reinforcement.Column.InternalStirrupType.DIAMOND;
                            break;
                    }
                    // The API index is one higher than the stored origin index: a stored 0 appears
                    // as 1. OnRun passes StartBarIndex to SetStirrupTies unchanged.
                    inter.StartBarIndex = stirint.GetOrginBarIndex() + 1;
                    inter.TiedBarsCount = stirint.GetTiedBarNumber();
                    inter.LapSplice = stirint.LapLength;
                    // The API's IsRotated flag carries the stored IsSeismic value; OnRun maps it
                    // back the same way.
                    inter.IsRotated = stirint.IsSeismic;
                    inter.HookStart = GetHook(stirint.Hook1);
                    inter.HookEnd = GetHook(stirint.Hook2);

                    exten.API_InternalStirrups.Stirrups.Add(inter);
                }

                // Nastavenie vystuze pre stremienky v oblasti prekladu
                exten.API_DowelStirrups.Exist = exten.Data.FormsRnfDowelS.DowelStirrupsExist;
                // Dowel stirrups use the same shape codes as the main stirrups.
                switch (exten.Data.FormsRnfDowelS.StirType)
                {
                    case 1:
                        exten.API_DowelStirrups.TypeShape = REX.API.Reinforcement.Column.StirrupShape.RECTANGULAR;
                        break;
                    case 2:
                        exten.API_DowelStirrups.TypeShape = REX.API.Reinforcement.Column.StirrupShape.CIRCULAR;
                        break;
                    case 4:
                        exten.API_DowelStirrups.TypeShape = REX.API.Reinforcement.Column.StirrupShape.DIAGONAL;
                        break;
                    case 3:
                        exten.API_DowelStirrups.TypeShape = REX.API.Reinforcement.Column.StirrupShape.POLYGONAL;
                        break;
                }
                exten.API_DowelStirrups.UseCount = exten.Data.FormsRnfDowelS.UseCount;
                exten.API_DowelStirrups.UseOffset = exten.Data.FormsRnfDowelS.UseOffset;
                exten.API_DowelStirrups.UseSpacing = exten.Data.FormsRnfDowelS.UseSpacing;
                exten.API_DowelStirrups.LapSplice = exten.Data.FormsRnfDowelS.StirLapSplice;
                exten.API_DowelStirrups.Offset = exten.Data.FormsRnfDowelS.StirOffset;
                exten.API_DowelStirrups.Spacing = exten.Data.FormsRnfDowelS.StirSpacing;
                exten.API_DowelStirrups.Count = exten.Data.FormsRnfDowelS.StirCount;

                // Nastavenie poziadavkovej vystuze
                List<REX.API.Reinforcement.Column.ReinfAreaColumn> listR = new List<REX.API.Reinforcement.Column.ReinfAreaColumn>();
                // Only the first StepNumber entries of TheoreticalReinf are copied, each with its
                // position and the areas along B and H.
                for (int i = 0; i < exten.Data.FormsAreas.StepNumber; i++)
                {
                    REX.Reinforcement.ReinfAreas.CalculationPoints.ReinfAreaColumn r = exten.Data.FormsAreas.TheoreticalReinf[i] as ReinfAreaColumn;
                    REX.API.Reinforcement.Column.ReinfAreaColumn v = new REX.API.Reinforcement.Column.ReinfAreaColumn();
                    v.Position = r.Position;
                    v.AreaAlongB = r.ReinfAlongB;
                    v.AreaAlongH = r.ReinfAlongH;
                    listR.Add(v);
                }

                // The API receives the whole list in one call, not entry by entry.
                exten.API_ReinforcementAreas.SetRequiredReinforcement(listR);
            }
        }
        /// <summary>
        /// Prenesie nastavenia z API do dat extenzie a spusti generovanie vystuze
        /// </summary>
        public override void OnRun()
        {
            // Reverses OnCreate. It copies the API values back into the extension data, resolves
            // bar, hook and cover names against the rebar manager, creates the needed families,
            // and then runs generation with the Revit progress flag set.
            Extension exten = (Extension)ThisExtension;

            // Vlastnosti longitudinalnej vystuze
            exten.Data.FormsRnfB.BarsExist = exten.API_Longitudinal.BarsExist;
            exten.Data.FormsRnfB.DowelsExist = exten.API_Longitudinal.DowelsExist;
            exten.Data.FormsRnfB.NumberB = exten.API_Longitudinal.NumberBarWidth;
            exten.Data.FormsRnfB.NumberH = exten.API_Longitudinal.NumberBarHeight;
            exten.Data.FormsRnfB.NumberCirc = exten.API_Longitudinal.NumberBarCircular;
            exten.Data.FormsRnfB.DowelLen = exten.API_Longitudinal.LengthDowel;
            exten.Data.FormsRnfB.DowelDim1 = exten.API_Longitudinal.Dimension1Dowel;
            exten.Data.FormsRnfB.DowelDim2 = exten.API_Longitudinal.Dimension2Dowel;
            exten.Data.FormsRnfB.DowelDim3 = exten.API_Longitudinal.Dimension3Dowel;
            exten.Data.FormsRnfB.BundlesChecked = exten.API_Longitudinal.BundlesExist;
            exten.Data.FormsRnfB.NumberBundles = exten.API_Longitudinal.BundleBarCount;

            // Maps the API dowel type back to codes 1 to 4. An unmatched value keeps the previous
            // code.
            switch (exten.API_Longitudinal.Type)
            {
                case REX.API.Reinforcement.Column.DowelType.WELL:
                    exten.Data.FormsRnfB.DowelType = 1;
                    break;
                case REX.API.Reinforcement.Column.DowelType.IN_POINT:
                    exten.Data.FormsRnfB.DowelType = 2;
                    break;
                case REX.API.Reinforcement.Column.DowelType.ON_CIRCUMFERENCE:
                    exten.Data.FormsRnfB.DowelType = 3;
                    break;
                case REX.API.Reinforcement.Column.DowelType.DIAGONAL:
                    exten.Data.FormsRnfB.DowelType = 4;
                    break;
            }


            // Vlastnosti stremienkovej vystuze
            exten.Data.FormsRnfS.Exist = exten.API_Stirrup.Exist;
            exten.Data.FormsRnfS.Dn = exten.API_Stirrup.DistanceNZone;
            exten.Data.FormsRnfS.Dt = exten.API_Stirrup.DistanceTZone;
            exten.Data.FormsRnfS.LapS = exten.API_Stirrup.LapSplice;
            exten.Data.FormsRnfS.Lt = exten.API_Stirrup.LengthTZone;
            exten.Data.FormsRnfS.StirDistrToBeam = exten.API_Stirrup.ChosenStirrupDistributionToBeam;
            exten.Data.FormsRnfS.Spiral = exten.API_Stirrup.Spiral;

            // Shape codes are the same as in OnCreate: rectangular 1, circular 2, polygonal 3,
            // diagonal 4.
            switch (exten.API_Stirrup.TypeShape)
            {
                case REX.API.Reinforcement.Column.StirrupShape.RECTANGULAR:
                    exten.Data.FormsRnfS.TypeReinf = 1;
                    break;
                case REX.API.Reinforcement.Column.StirrupShape.CIRCULAR:
                    exten.Data.FormsRnfS.TypeReinf = 2;
                    break;
                case REX.API.Reinforcement.Column.StirrupShape.DIAGONAL:
                    exten.Data.FormsRnfS.TypeReinf = 4;
                    break;
                case REX.API.Reinforcement.Column.StirrupShape.POLYGONAL:
                    exten.Data.FormsRnfS.TypeReinf = 3;
                    break;
            }

            switch (exten.API_Stirrup.TypeDistance)
            {
                case REX.API.Reinforcement.Column.DistributionType.PYRAMIDAL_DIAGONAL:
                    exten.Data.FormsRnfS.TypeDistReinf = 3;
                    break;
                case REX.API.Reinforcement.Column.DistributionType.PYRAMIDAL_ALONG_EDGES:
                    exten.Data.FormsRnfS.TypeDistReinf = 2;
                    break;
                case REX.API.Reinforcement.Column.DistributionType.UNIFORM:
                    exten.Data.FormsRnfS.TypeDistReinf = 1;
                    break;
            }

            // The stirrups are cleared and SetDefault runs before rebuilding. BarNumB and BarNumH
            // are read after that, for each new stirrup.
            exten.Data.FormsRnfSAdd.Stirrups.Clear();
            exten.Data.FormsRnfSAdd.SetDefault();
            foreach (REX.API.Reinforcement.Column.InternalStirrup stirint in exten.API_InternalStirrups.Stirrups)
            {
                InternalStirrup stir = new InternalStirrup(exten.Data.FormsRnfSAdd.BarNumB, exten.Data.FormsRnfSAdd.BarNumH);
                switch (stirint.Type)
                {
                    case REX.API.Reinforcement.Column.InternalStirrupType.STEEL:
                        stir.Type = 1;
                        break;
                    case REX.API.Reinforcement.Column.InternalStirrupType.RECTANGULAR:
                        stir.Type = 2;
                        break;
                    case REX.API.Reinforcement.Column.InternalStirrupType.CIRCULAR:
                        stir.Type = 3;
                        break;
                    case REX.API.Reinforcement.Column.InternalStirrupType.THREE_MEMBER_POLYGONAL:
                        stir.Type = 4;
                        break;
                    case REX.API.Reinforcement.Column.InternalStirrupType.DIAMOND:
                        stir.Type = 5;
                        break;
                }
                stir.IsSeismic = stirint.IsRotated;
                stir.LapLength = stirint.LapSplice;
                // Hook names are set only when the hook angle lies in the range SetHookStirr
                // accepts; otherwise the name keeps its prior value.
                SetHookStirr(stirint.HookStart, ref stir.Hook1Name);
                SetHookStirr(stirint.HookEnd, ref stir.Hook2Name);
                // Diamond stirrups get their own tie layout. The start index and tied bar count
                // from the API are used only for the other types.
                if (stirint.Type == REX.API.Reinforcement.Column.InternalStirrupType.DIAMOND)
                    stir.SetDiamondStirrupTies();
                else
                    stir.SetStirrupTies(stirint.StartBarIndex, stirint.TiedBarsCount);

                exten.Data.FormsRnfSAdd.Stirrups.Add(stir);
            }

            // Vlastnosti stremienkovej vystuze v mieste prekladu
            exten.Data.FormsRnfDowelS.DowelStirrupsExist = exten.API_DowelStirrups.Exist;
            switch (exten.API_DowelStirrups.TypeShape)
            {
                case REX.API.Reinforcement.Column.StirrupShape.RECTANGULAR:
                    exten.Data.FormsRnfDowelS.StirType = 1;
                    break;
                case REX.API.Reinforcement.Column.StirrupShape.CIRCULAR:
                    exten.Data.FormsRnfDowelS.StirType = 2;
                    break;
                case REX.API.Reinforcement.Column.StirrupShape.DIAGONAL:
                    exten.Data.FormsRnfDowelS.StirType = 4;
                    break;
                case REX.API.Reinforcement.Column.StirrupShape.POLYGONAL:
                    exten.Data.FormsRnfDowelS.StirType = 3;
                    break;
            }
            exten.Data.FormsRnfDowelS.UseCount = exten.API_DowelStirrups.UseCount;
            exten.Data.FormsRnfDowelS.UseOffset = exten.API_DowelStirrups.UseOffset;
            exten.Data.FormsRnfDowelS.UseSpacing = exten.API_DowelStirrups.UseSpacing;
            exten.Data.FormsRnfDowelS.StirLapSplice = exten.API_DowelStirrups.LapSplice;
            exten.Data.FormsRnfDowelS.StirOffset = exten.API_DowelStirrups.Offset;
            exten.Data.FormsRnfDowelS.StirSpacing = exten.API_DowelStirrups.Spacing;
            exten.Data.FormsRnfDowelS.StirCount = exten.API_DowelStirrups.Count;
            // When the API did not set a dowel stirrup type, the dowel stirrups follow the main
            // stirrup shape, overriding the switch above. Example: API shape CIRCULAR but
            // StirTypeSet false and main TypeReinf 1 gives StirType 1.
            exten.Data.FormsRnfDowelS.StirTypeSet = exten.API_DowelStirrups.StirTypeSet;
            if (!exten.Data.FormsRnfDowelS.StirTypeSet)
            {
                exten.Data.FormsRnfDowelS.StirType = exten.Data.FormsRnfS.TypeReinf;
            }

            List<REX.API.Reinforcement.Column.ReinfAreaColumn> listR = new List<REX.API.Reinforcement.Column.ReinfAreaColumn>();
            listR.AddRange(exten.API_ReinforcementAreas.GetRequiredReinforcement());
            // The theoretical areas are replaced in full by the API list.
            exten.Data.FormsAreas.TheoreticalReinf.Clear();
            for (int i = 0; i < listR.Count; i++)
            {
                // Each entry starts with zero and NaN values, and the three fields are then
                // overwritten from the API entry.
                ReinfAreaColumn r = new ReinfAreaColumn(0, double.NaN, double.NaN);
                r.Position = listR[i].Position;
                r.ReinfAlongB = listR[i].AreaAlongB;
                r.ReinfAlongH = listR[i].AreaAlongH;
                exten.Data.FormsAreas.TheoreticalReinf.Add(r);
            }


            // Each bar is resolved through the rebar manager, and the resulting bar and material
            // names are written into the data fields by ref.
            SetBar(exten.API_Longitudinal.BarLongitudinal, ref exten.Data.FormsRnfB.Cntrl_FamiliesRebarMain, ref exten.Data.FormsRnfB.Cntrl_FamiliesSteelMain);
            SetBar(exten.API_Longitudinal.BarDowel, ref exten.Data.FormsRnfB.Cntrl_FamiliesRebarDowel, ref exten.Data.FormsRnfB.Cntrl_FamiliesSteelDowel);
            SetBar(exten.API_Stirrup.Bar, ref exten.Data.FormsRnfS.Cntrl_FamiliesRebarMain, ref exten.Data.FormsRnfS.Cntrl_FamiliesSteelMain);
            SetHook(exten.API_Longitudinal.HookDowelBottom, ref exten.Data.FormsRnfB.Cntrl_FamiliesDowelHookStr);
            SetHook(exten.API_Longitudinal.HookDowelTop, ref exten.Data.FormsRnfB.Cntrl_FamiliesDowelHookEnd);
            SetHook(exten.API_Longitudinal.HookLongitudinalBottom, ref exten.Data.FormsRnfB.Cntrl_FamiliesMainHookStr);
            SetHook(exten.API_Longitudinal.HookLongitudinalTop, ref exten.Data.FormsRnfB.Cntrl_FamiliesMainHookEnd);
            // Polygonal stirrups keep their hooks in HookType2 and HookType21; every other shape
            // uses HookType1 and HookType11.
            if (exten.API_Stirrup.TypeShape == REX.API.Reinforcement.Column.StirrupShape.POLYGONAL)
            {
                SetHookStirr(exten.API_Stirrup.HookStart, ref exten.Data.FormsRnfS.Cntrl_FamiliesHookType2);
                SetHookStirr(exten.API_Stirrup.HookEnd, ref exten.Data.FormsRnfS.Cntrl_FamiliesHookType21);
            }
            else
            {
                SetHookStirr(exten.API_Stirrup.HookStart, ref exten.Data.FormsRnfS.Cntrl_FamiliesHookType1);
                SetHookStirr(exten.API_Stirrup.HookEnd, ref exten.Data.FormsRnfS.Cntrl_FamiliesHookType11);
            }
            // A null API cover leaves all four cover fields unchanged, because SetCover does
            // nothing then.
            SetCover(exten.API_Stirrup.Cover, ref exten.Data.FormsRnfS.NewCover, ref exten.Data.FormsRnfS.Cover, ref exten.Data.FormsRnfS.Cntrl_FamiliesCover, ref exten.Data.FormsRnfS.Cntrl_ComboCover);

            // The family creation path follows the same UsingContentGenerator switch as
            // InitializeRebars.
            if (exten.Data.UsingContentGenerator)
            {
                CreateNewFamilyBarHookCG();
            }
            else
            {
                CreateNewFamilyBarHook();
            }
            exten.Data.FormsGeom.SetDefault();
            exten.Data.FormsRnfB.SetDefault();
            exten.Data.FormsRnfS.SetDefault();
            exten.Data.FormsRnfSAdd.SetDefault();
            exten.Data.FormsRnfDowelS.SetDefault();
            exten.Data.FormsAreas.SetDefault();

            // The Revit progress flag is raised only for the span of the inherited run.
            m_flagProgressRevit = true;
            base.OnRun();
            m_flagProgressRevit = false;
        }

        /// <summary>
        /// Vycisti data
        /// </summary>
        /// <returns></returns>
        public override bool OnClear()
        {
            return base.OnClear();
        }

        /// <summary>
        /// Vracia false ak nebol zisteny žiaden objekt a naplna dialogové okno datami s template
        /// </summary>
        public override bool OnDataLoaded(bool Result)
        {
            // Returns false unless the standard run context is OnLoadedData. In that case
            // base.OnDataLoaded is not called at all, because && short-circuits.
            bool useTemplate = false;
            if (ThisExtension.ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.OnLoadedData)
            {
                useTemplate = true;
            }
            return useTemplate && base.OnDataLoaded(Result);
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
        }

        public override void OnVerifySelection()
        {
        }
        #endregion PropertySetting

        #region OnAprosPart

        /// <summary>
        /// Funkcia pra REXRBM vystup na CrmtControlStatus
        /// </summary>
        /// <param name="rebarObject"></param>
        void StepProgress(Rebar rebarObject)
        {
            // Each generated rebar increments the step counter. When it reaches m_numberReinf, the
            // number of bars per element, the progress bar advances one step, the element counter
            // grows and the step counter restarts. Example: with m_numberReinf = 12, the 12th
            // rebar moves the bar once.
            Extension Ex = (Extension)ThisExtension;
            m_CounterSteps++;
            if (m_CounterSteps == m_numberReinf)
            {
                m_CounterSteps = 0;
                m_NumberOfElem++;
                Ex.System.SystemBase.Tools.Prograss.Step();
            }
        }

        /// <summary>
        /// Funkcia pra REXRBM vystup na CrmtControlStatus
        /// </summary>
        void GoToFinishProgress()
        {
            // Moves the progress bar past elements that StepProgress did not count. Example: 5
            // sections with 3 counted advance Position by 2.
            if (m_NumberOfElem != m_REXSectMng.Count)
            {
                int rem = m_REXSectMng.Count - m_NumberOfElem;
                Extension Ex = (Extension)ThisExtension;
                Ex.System.SystemBase.Tools.Prograss.Position = Ex.System.SystemBase.Tools.Prograss.Position + rem;
            }
            // The element counter is reset so the next run starts counting from zero.
            m_NumberOfElem = 0;
        }


        /// <summary>
        /// Sluzi pre Upratanie systemu po spusteni RunContext
        /// </summary>
        private void OnAut()
        {
            // The progress bar is finished only when a UI is present. NoUI runs such as Draw and
            // the Robot transfers skip it.
            if (!(((Extension)ThisExtension).ExtensionContext.Control.NoUI))
                GoToFinishProgress();
            // Every manager and the rebar list are cleared, whichever path led here.
            m_REXRebarMng.Clear();
            m_REXSectMng.Clear();
            m_REXMountPartMng.Clear();
            ClearRebar();
        }

        /// <summary>
        /// Inicializacna Funkcia ktora zoberie vsetky rodiny a vyberie z nich len tie ktore su vhodne pre dany REX MNG
        /// </summary>
        /// <param name="familyObject"></param>
        /// <returns></returns>
        private bool OnInitialize(List<object> familyObject)
        {
            #region
            // Keeps only the family instances from the input list; every other object is dropped
            // silently.
            List<FamilyInstance> ListF = new List<FamilyInstance>();
            for (int i = 0; i < familyObject.Count; i++)
            {
                FamilyInstance FInstance = familyObject[i] as FamilyInstance;
                if (FInstance != null)
                {
                    ListF.Add(FInstance);
                }
            }
            #endregion

            if (ListF.Count != 0)
            {
                #region
                // Inicializacia pokial ja svetky objekty normalne
                for (int i = 0; i <= ListF.Count - 1; i++)
                {
                    // An instance reaches the section manager only when AddNewFamilyInst accepts
                    // it.
                    if (AddNewFamilyInst(ListF[i]))
                        m_REXSectMng.Add(ListF[i]);
                }
                REXPlaceSupport typeSupport = REXPlaceSupport.UP; // V pripade vystuze na Stlpe je default hodnota na stene vytvorena
                #endregion

                // The errors of both managers are forwarded to the extension on success as well as
                // on failure, and the analysis must pass before the rebar manager is initialized.
                if (m_REXSectMng.Count != 0)
                {

                    //Analiza rodiny ci vsetky vlastnosti su v poriadku
                    bool res = m_REXSectMng.Analize(true, typeSupport, m_BoxModel) && m_REXRebarMng.Initialize();

                    ((Extension)ThisExtension).GenerateError(m_REXSectMng.REXException);
                    ((Extension)ThisExtension).GenerateError(m_REXRebarMng.REXException);

                    return res;
                }
                else
                {
                    ((Extension)ThisExtension).GenerateError(REX.DReinfColumn.Resources.Strings.Texts.ErrorElement, REXErrorLevel.VALIDITY_INVALID_ELEMENT);
                    // Accepted instances that are absent from the manager produce the invalid
                    // element error.
                    return false;
                }
            }
            else
            {
                ((Extension)ThisExtension).GenerateError(REX.DReinfColumn.Resources.Strings.Texts.ErrorSelectType, REXErrorLevel.VALIDITY_INVALID_ELEMENT);
                // An input without any family instance produces the select-type error.
                return false;
            }
        }


        /// <summary>
        /// Funkcia vrati ci ma objekt v sebe jeden dofinovany REX objekt. Vrati true ak je obsahuje inak false.
        /// Modifikuje familyObject;
        /// </summary>
        /// <param name="familyObject">Pole objektov kde sa chceme pozriet na existenciu objektu REXObject</param>
        /// <param name="REXDataLoaded">Vrati true ak objekt obsahoval datovy prvok REXObjekt.</param>
        /// <returns></returns>
        private bool OnCreateList(List<object> familyObject, out bool REXDataLoaded)
        {
            // Vyber z interface
            Extension ext1 = (Extension)ThisExtension;
            // The flag starts false and becomes true as soon as any element's stored data is
            // loaded.
            REXDataLoaded = false;

            // Inicializacia kompozitnych objektov
            m_REXSectMng.Clear();
            // The section manager, the extension data and its counter are reset before
            // OnInitialize fills them again.
            ext1.Data.Clear();
            ext1.Data.InitializeCounter = 0;

            if (OnInitialize(familyObject))
            { // Pokial prebehle inicializacia

                // One parameter state per section, in the same order as FamilyObj(k). OnCheckReinf
                // receives the whole array after all elements are read.
                REX.Common.REXParameter.ParameterState[] StateArray = new REX.Common.REXParameter.ParameterState[m_REXSectMng.Count];
                for (int k = 0; k < m_REXSectMng.Count; k++)
                {
                    #region sledovanie data geoetrie
                    Element ele = m_REXSectMng.FamilyObj(k);
                    StateArray[k] = ext1.Revit.Parameters.State(ele);

                    // Nacitanie data vystuze z rodiny
                    List<Element> extensionElements = new List<Element>();
                    // Stored data is loaded only from elements that carry this extension's name
                    // and load with status CLEARED.
                    if (ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(ele, ref extensionElements).Contains(ThisApplication.Context2.Extension.Name))
                    {
                        if (LoadFromHost(ele, ext1) && (ext1.Data.Status == REXExtensionData.OperationStatus.CLEARED))
                        {
                            SearchBarInObject(ele, ext1);
                            SearchMountPartInObject(ele, ext1);
                            REXDataLoaded = true;
                        }
                    }
                    #endregion
                }
                // The rebar database is rebuilt once after all elements are read; then the states
                // are checked.
                InitializeRebars();
                OnCheckReinf(StateArray);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Collects the rebar manager's exceptions first, then the section manager's, turning each
        /// into a message. It stops after the first one for which GenerateError returns true,
        /// keeping that message. Example: rebar errors A and B, with B returning true, give [A, B]
        /// and skip the section errors. With no exceptions at all, the list holds only the generic
        /// element error.
        /// </summary>
        private List<string> GetListError(Extension ext)
        {
            // Vyhodnotenie chyby
            List<REXRevitException> l = m_REXSectMng.REXException;
            List<REXRevitException> r = m_REXRebarMng.REXException;

            List<string> st = new List<string>();

            for (int i = 0; i != r.Count; i++)
            {
                string strout = "";
                bool res = ext.GenerateError(r[i], out strout);
                st.Add(strout);
                if (res)
                    return st;
            }

            for (int sl = 0; sl != l.Count; sl++)
            {
                string strout = "";
                bool res = ext.GenerateError(l[sl], out strout);
                st.Add(strout);
                if (res)
                    return st;
            }

            if (st.Count == 0)
                st.Add(REX.DReinfColumn.Resources.Strings.Texts.ErrorElement);
            return st;
        }

        /// <summary>
        /// Pomocna funkcia ktora sluz na otocenie prutov do danej triedy na ovladanie parametrov
        /// </summary>
        /// <param name="rebar"></param>
        /// <param name="nameBar"></param>
        /// <param name="nameMate"></param>
        private void SetBar(REX.API.Reinforcement.Rebar rebar, ref string nameBar, ref string nameMate)
        {
            // Nastavenie a poziadanie o novy bar o danych charakteristikach hladany Bar
            nameMate = "";
            // The material name is cleared first, so it stays empty when no bar is given or the
            // resolved bar has no material.
            if (rebar != null)
            {
                REXMaterial mat = null;
                MaterialSteel mte = rebar.MaterialBar as MaterialSteel;
                // A material is built only when the API material is a MaterialSteel; any other
                // material leaves it null.
                if (mte != null)
                {
                    mat = new REXMaterialSteel();
                    ((REXMaterialSteel)mat).DampingRatio = mte.DampingRatio;
                    ((REXMaterialSteel)mat).MinimumTensilStress = mte.MinimumTensilStress;
                    ((REXMaterialSteel)mat).MinimumYieldStress = mte.MinimumYieldStress;
                    mat.Name = mte.Name;
                    mat.PoissonRatio = mte.PoissonRatio;
                    ((REXMaterialSteel)mat).ReductionFactor = mte.ReductionFactor;
                    ((REXMaterialSteel)mat).ShearModulus = mte.ShearModulus;
                    mat.ThermalExpansion = mte.ThermalExpansionCoeff;
                    mat.UnitWeight = mte.UnitWeight;
                    ((REXMaterialSteel)mat).YoungModulus = mte.YoungModulus;
                }
                else mat = null;
                // The bend diameter fills all three diameter slots of the bar parameter.
                REXBarParam l2 = new REXBarParam(rebar.BendDiameter, rebar.BendDiameter, rebar.BendDiameter, mat);
                REXBar l = new REXBar(rebar.Name, rebar.Diameter, l2);

                // The rebar manager returns the bar matching these properties, converted back for
                // the active document.
                REXBar r = REXUtilities.ConvertToREXBar(m_activeDocument, m_REXRebarMng.SetRebar(l));
                if (r.CountParameter > 0)
                {
                    REXBarParam a = r.GetParameter(0);
                    if (null != a.Material)
                        nameMate = a.Material.Name;
                }
                // The bar name is overwritten only when the resolved name is not empty.
                if (r.Name != "")
                    nameBar = r.Name;
            }
        }

        /// <summary>
        /// Pomocna funkcia ktora sluz na otocenie bariet uhol ohybu do danej triedy na ovladanie parametrov
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="nameHook"></param>
        private void SetHook(REX.API.Reinforcement.Hook hook, ref string nameHook)
        {
            // Nastavenie a poziadanie o novy bar o danych charakteristikach hladany Bar
            if (hook != null)
            {
                // Hooks for longitudinal bars are resolved with the standard rebar style. The name
                // changes only when the result is not empty.
                REXHook l = new REXHook(hook.Name, hook.Angle, hook.LengthFactory);
                REXHook r = REXUtilities.ConvertToREXHook(m_REXRebarMng.SetHook(l, Autodesk.Revit.DB.Structure.RebarStyle.Standard));
                if (r.Name != "")
                    nameHook = r.Name;
            }
        }

        /// <summary>
        /// Pomocna funkcia ktora sluz na otocenie bariet uhol ohybu do danej triedy na ovladanie parametrov pre len vyzunuje tie
        /// ske maju uhol ≥ ako aspon 90° v radianoch (pi/2=1.5708) a ≤ ako 180° (pi)
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="nameHook"></param>
        private void SetHookStirr(REX.API.Reinforcement.Hook hook, ref string nameHook)
        {
            // Nastavenie a poziadanie o novy bar o danych charakteristikach hladany Bar
            if (hook != null)
            {
                // Accepts angles from π/2 to π, each bound within EpsilonRadian. Here up holds the
                // lower bound and low the upper. Example: 2.356 rad (135°) passes, while 1.047 rad
                // (60°) leaves nameHook unchanged.
                double epsi = REXGeometry.EpsilonRadian;
                double up = Math.PI / 2;
                double low = Math.PI;
                if (((up < hook.Angle) && (hook.Angle < low)) || (Math.Abs(up - hook.Angle) < epsi) || (Math.Abs(low - hook.Angle) < epsi))
                {
                    REXHook l = new REXHook(hook.Name, hook.Angle, hook.LengthFactory);
                    // Stirrup hooks are resolved with the StirrupTie style rather than the
                    // standard style.
                    REXHook r = REXUtilities.ConvertToREXHook(m_REXRebarMng.SetHook(l, RebarStyle.StirrupTie));
                    if (r.Name != "")
                        nameHook = r.Name;
                }
            }
        }

        /// <summary>
        /// Funkcia na vyhadanie a vratenie typu krytia tak aby sletelo data v systeme KRYTIA
        /// </summary>
        /// <param name="cover"></param>
        /// <param name="newCover"></param>
        /// <param name="distCover"></param>
        /// <param name="nameCover"></param>
        /// <param name="indexCover"></param>
        private void SetCover(REX.API.Reinforcement.Cover cover, ref REXCover newCover, ref double distCover, ref string nameCover, ref int indexCover)
        {
            // A null cover leaves every ref value unchanged.
            if (cover != null)
            {
                // The cover is looked up by name in the extension data, with -1 passed as the
                // second argument.
                REXCover cont1 = ((Extension)(ThisExtension)).Data.SetCover(cover.Name, -1);
                if (null != cont1)
                {
                    newCover = cont1;
                    distCover = cont1.Distance;
                    nameCover = cont1.Name;
                    indexCover = ((Extension)(ThisExtension)).Data.GetIndexCover(cont1.Name);
                }
                else
                {
                    // With no matching cover, the API distance is kept while the name is cleared
                    // and the index is set to -1.
                    newCover = null;
                    distCover = cover.Distance;
                    nameCover = "";
                    indexCover = -1;
                }
            }
        }

        private REX.API.Reinforcement.Rebar GetBar(REXBar bar, REXBarParam param)
        {
            // Returns null unless both the bar and its parameter are present.
            REX.API.Reinforcement.Rebar rebar = null;
            if ((bar != null) && (param != null))
            {
                // Only a steel material is copied; any other material type gives a bar with no
                // material.
                REXMaterialSteel mt = param.Material as REXMaterialSteel;
                REX.API.MaterialSteel mat = null;
                if (mt != null)
                {
                    mat = new REX.API.MaterialSteel();
                    mat.DampingRatio = mt.DampingRatio;
                    mat.MinimumTensilStress = mt.MinimumTensilStress;
                    mat.MinimumYieldStress = mt.MinimumYieldStress;
                    mat.PoissonRatio = mt.PoissonRatio;
                    mat.ReductionFactor = mt.ReductionFactor;
                    mat.ShearModulus = mt.ShearModulus;
                    mat.ThermalExpansionCoeff = mt.ThermalExpansion;
                    mat.UnitWeight = mt.UnitWeight;
                    mat.YoungModulus = mt.YoungModulus;
                    mat.Name = mt.Name;
                    // A material whose name equals the FormTypeMaterialNull text is treated as no
                    // material, so MaterialBar ends up null.
                    if (mt.Name == REX.DReinfColumn.Resources.Strings.Texts.FormTypeMaterialNull)
                        mat = null;
                }
                rebar = new REX.API.Reinforcement.Rebar();
                rebar.Name = bar.Name;
                rebar.Diameter = bar.Diameter;
                rebar.BendDiameter = param.BendDiameter;
                rebar.MaterialBar = mat;
            }
            return rebar;
        }

        private REX.API.Reinforcement.Hook GetHook(REXHook hook)
        {
            // Copies the hook's LenFactory into the API's LengthFactory; a null hook gives null.
            REX.API.Reinforcement.Hook Hookinfo = null;
            if (hook != null)
            {
                Hookinfo = new REX.API.Reinforcement.Hook();
                Hookinfo.Name = hook.Name;
                Hookinfo.Angle = hook.Angle;
                Hookinfo.LengthFactory = hook.LenFactory;
            }
            return Hookinfo;
        }

        private REX.API.Reinforcement.Cover GetCover(REXCover cover)
        {
            // Copies only name and distance; a null cover gives null.
            REX.API.Reinforcement.Cover Coverinfo = null;
            if (cover != null)
            {
                Coverinfo = new REX.API.Reinforcement.Cover();
                Coverinfo.Name = cover.Name;
                Coverinfo.Distance = cover.Distance;
            }

            return Coverinfo;
        }
        #endregion
    }
}
