using System;
using System.Collections.Generic;
using RobotOM;

namespace DM2008Steel.DM2008SLVCombinations.Cases
{
    // Class definition for a simple cases' list. These cases are 
    // the ones used to create seismic combinations.
    public class SimpleCasesList : List<SimpleCase>
    {
        private RobotApplication robotApp;

        // Class constructor
        public SimpleCasesList(RobotApplication robotApp)
        {
            this.robotApp = robotApp;

            InitializeList();
        }

        // Initializes the seismic cases list
        private void InitializeList()
        {
            this.Clear();

            IRobotCollection robotCaseCol = robotApp.Project.Structure.Cases.GetAll();
            IRobotCase robotCase = null;
            IRobotSimpleCase simpleCase = null;

            for (int i = 1; i <= robotCaseCol.Count; i++)
            {
                robotCase = (IRobotCase)robotCaseCol.Get(i);

                if (robotCase.Type == IRobotCaseType.I_CT_SIMPLE)
                {
                    simpleCase = (IRobotSimpleCase)robotCase;

                    // Only loads or self weight cases can be used to build the seismic combinations
                    if (robotCase.Nature != IRobotCaseNature.I_CN_OTHER &&
                        robotCase.Nature != IRobotCaseNature.I_CN_SEISMIC &&
                        robotCase.AnalizeType != IRobotCaseAnalizeType.I_CAT_STATIC_MODAL)
                    {
                        this.Add(new SimpleCase(false, simpleCase.Number, simpleCase.label,
                                                simpleCase.Name));
                    }
                }
            }
        }
    } 
}
