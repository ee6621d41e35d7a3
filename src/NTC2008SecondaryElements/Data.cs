/*
 * Holds the working state of the secondary-elements check: the element list, the storeys and
 * seismic load cases read from the open Robot project, the structure wrapper, the two shear limits
 * and the update flags. OnSetDefaults fills the storey and case lists by walking Robot's 1-based
 * collections and marks every entry it adds as selected. The XML save and load go through the
 * DataSerializable companion held in DataSerializableRef, and a load replaces that companion.
 */
using System;
using System.IO;
using REX.Common;
using Autodesk.REX.Framework;
using RobotOM;
using System.Collections.Generic;
using System.Runtime.Serialization;
using REX.NTC2008SecondaryElements.Main.NTC2008;

namespace REX.NTC2008SecondaryElements
{
    class Data : REXData
    {
        //elements to check
        public SecondaryElementsList secElementsList;

        //flag if the list has been modified
        public Boolean listModified;

        /// <summary>
        /// Filled by OnSetDefaults with only the storeys whose height is non-zero.
        /// </summary>
        public List<Storey> ExistingStoreys;
        /// <summary>
        /// Filled by OnSetDefaults with the seismic load cases that are not combinations.
        /// </summary>
        public List<SeismicLoadCase> ExistingSeismicLoadCases;

        //flag on whether the results have been updated or not
        public bool ResultsUpdated;

        public Structure    CurrentStructure;

        /// <summary>
        /// Both limits start at GlobalCostants.MAX_SHEAR_PERCENTAGE in OnSetDefaults.
        /// </summary>
        public double MaxShearStorey;
        public double MaxShearForElement;

        //reference to the associated Extension and serializable data(needed to make xml files)
        internal DataSerializable DataSerializableRef;

        public Data(REXExtension Ext)
            : base(Ext)
        {
            // Version stamp for saved data; OnLoad branches on VersionLoaded, where 1 and 2 are
            // the values it tells apart.
            VersionCurrent = 1;
            // Created here so an XML save has an object to write even before any load has
            // happened.
            DataSerializableRef = new DataSerializable();
        }

        //...Get the "true" extension associated to this data
        public Extension ThisMainExtension
        {
            get
            {
                // The cast holds for the Extension class, which builds its Data with itself as the
                // owning extension.
                return (Extension)ThisExtension;
            }
        }

        //initialize all variables
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            if (UnitsSystem == REXUnitsSystemType.Metric)
            {
            }

            listModified = false;
            // Each list must exist before its initializer runs, because the initializers add
            // entries through the extension's Data property rather than through this.
            ExistingStoreys = new List<Storey>();
            this.InitializeStoreisList();
            ExistingSeismicLoadCases = new List<SeismicLoadCase>();
            this.InitializeSeismicLoadCaseList();

            ResultsUpdated = false;

            // Built on the same Robot application object that the list initializers read.
            CurrentStructure = new Structure(ThisExtension.Robot.RobotApplication);
            MaxShearForElement = GlobalCostants.MAX_SHEAR_PERCENTAGE;
            MaxShearStorey = GlobalCostants.MAX_SHEAR_PERCENTAGE;
        }

        /// <summary>
        /// Robot storeys are numbered from 1, hence Get(i + 1). A storey with height 0 is skipped,
        /// so for heights 3.0, 0 and 3.5 only storeys 1 and 3 are added, each marked selected.
        /// countExistingStorey equals the index of the entry just added, as long as the list
        /// started empty.
        /// </summary>
        private void InitializeStoreisList()
        {
            Data data = ((Extension)ThisExtension).Data;
            RobotApplication robApp = ThisExtension.Robot.RobotApplication;
            int countStoreys = robApp.Project.Structure.Storeys.Count;
            IRobotStorey storey;
            int countExistingStorey = 0;
            for (int i = 0; i < countStoreys; i++)
            {
                storey = robApp.Project.Structure.Storeys.Get(i + 1);
                if (storey.Height != 0)
                {
                    data.ExistingStoreys.Add(new Storey(robApp, i + 1));
                    data.ExistingStoreys[countExistingStorey].Selected = true;
                    countExistingStorey++;
                }
            }
        }

        /// <summary>
        /// Keeps a case only if its nature is seismic and it is not a combination, so seismic
        /// combinations are left out; every kept case starts selected. Robot's case collection is
        /// also 1-based, hence Get(i + 1).
        /// </summary>
        private void InitializeSeismicLoadCaseList()
        {
            Data data = ((Extension)ThisExtension).Data;
            RobotApplication robApp = ThisExtension.Robot.RobotApplication;
            IRobotCaseCollection robCaseCollection = robApp.Project.Structure.Cases.GetAll();
            IRobotCase rCase = null;
            int countExisitingsCases = 0;
            for (int i = 0; i < robCaseCollection.Count; i++)
            {
                rCase = (IRobotCase)robCaseCollection.Get(i + 1);
                if (rCase.Nature == IRobotCaseNature.I_CN_SEISMIC && rCase.Type != IRobotCaseType.I_CT_COMBINATION)
                {
                    data.ExistingSeismicLoadCases.Add(new SeismicLoadCase(rCase));
                    data.ExistingSeismicLoadCases[countExisitingsCases].Selected = true;
                    countExisitingsCases++;
                }
            }
        }

        //Salva i dati in formato binario
        protected override bool OnSave(ref BinaryWriter Data)
        {
            switch (ThisExtension.ThisApplication.Context2.Control.Mode)
            {
                case Autodesk.REX.Framework.REXMode.Application:
                    break;
                case Autodesk.REX.Framework.REXMode.Dialog:
                    break;
                case Autodesk.REX.Framework.REXMode.Batch:
                    break;
            }

            return true;
        }

        //Carica i dati in formato binario
        protected override bool OnLoad(ref BinaryReader Data)
        {
            switch (ThisExtension.ThisApplication.Context2.Control.Mode)
            {
                case Autodesk.REX.Framework.REXMode.Application:
                    break;
                case Autodesk.REX.Framework.REXMode.Dialog:
                    break;
                case Autodesk.REX.Framework.REXMode.Batch:
                    break;
            }

            switch (this.VersionLoaded)
            {
                case 1:
                    break;

                case 2:
                    break;
            }

            return true;
        }
        
        //Salva i dati nel file xml
        protected override bool OnSave(ref Stream DataStream, ref IFormatter DataFormater)
        {
            // A null companion is skipped rather than serialized, and the save still reports
            // success.
            if (this.DataSerializableRef != null)
            {
                DataFormater.Serialize(DataStream, this.DataSerializableRef);
            }
            return true;
        }
        
        //Carica i dati dal file xml
        protected override bool OnLoad(ref Stream DataStream, ref IFormatter DataFormater)
        {
            // Replaces the companion with whatever the formatter reads; a stream that holds
            // another type makes the cast throw InvalidCastException.
            this.DataSerializableRef = (DataSerializable)DataFormater.Deserialize(DataStream);

            return true;
        }
    }
}
