/*
 * Runs the secondary-column shear check over every selected load case and selected storey,
 * collecting one row per secondary column and one summary row per storey. For each pair, the
 * storey's total reduced shear is compared with the shear on its secondary columns. Each column's
 * shear is then expressed as a percentage of the remaining shear, and the summary row holds the
 * sum of those percentages. Results accumulate in two lists, exposed through ResultsForColumns and
 * ResultsForStoreis, which are emptied at the start of each run.
 */
using System;
using System.Collections.Generic;

namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
    using RobotOM;
    using REX.NTC2008SecondaryElements.Resources.Strings;
    using System.Windows.Forms;

    class Structure
    {
        private RobotApplication robotAppl;

        private List<double> storeyShear;

        private List<RowElementResults> resultsSecondaryColumns;

        private List<RowElementResults> resultsForStoreis;

       

        public List<RowElementResults> ResultsForColumns
        {
            get
            {
                return resultsSecondaryColumns;
            }
        }

        public List<RowElementResults> ResultsForStoreis
        {
            get
            {
                return resultsForStoreis;
            }
        }

        public Structure(RobotApplication robot)
        {
            robotAppl = robot;

            storeyShear = new List<double>();

            resultsSecondaryColumns = new List<RowElementResults>();
            resultsForStoreis = new List<RowElementResults>();
        }

        private void VerificationOfAStorey(Storey storey, SeismicLoadCase seismicLoadCase, SecondaryElementsList secondaryElementList)
        {
            storey.SetSecondaryElementList(secondaryElementList);

            RowElementResults resultRow;
            Double shear = 0;
            
            Double percentageSum = 0;

            // Total storey shear is the magnitude of the reduced FX/FY force. Subtracting the
            // secondary columns' share leaves the shear taken by the rest of the structure, which
            // is the base for the percentages.
            double totalShear_X_Y = storey.ReducedForce(seismicLoadCase.CaseId).Module;
                
            double totalShearOnSecondaryColumns = storey.TotalShearOnSecondaryColumns(seismicLoadCase.CaseId);

            double totalShearOnGroundWallOfBuilding = totalShear_X_Y - totalShearOnSecondaryColumns;

            

            // A zero total adds no rows and shows no message. A nonzero total below SHEAR_TOL
            // warns the user and also adds no rows for this storey and case.
            if (totalShear_X_Y == 0)
            {
                return;
            } if (totalShear_X_Y < GlobalCostants.SHEAR_TOL)
            {
                MessageBox.Show(Texts.SmallShear + " " + seismicLoadCase.Name);

                return;
            }

            foreach (SecondaryColumn column in storey.SecondaryColumns)
            {
                resultRow = new RowElementResults();

                resultRow.loadCaseName = seismicLoadCase.Name;
                resultRow.storeyName = storey.Name;
                resultRow.elementNumber = column.ElementIndex;

               

                shear = column.Shear(storey.Level, seismicLoadCase.CaseId);

                resultRow.shear = shear;

                if (totalShearOnGroundWallOfBuilding > GlobalCostants.SHEAR_TOL)
                {
                    // Example: total 100 and secondary columns 20 leave 80, so a column with shear
                    // 10 gets 12.5. The string is parsed back to keep the running sum for the
                    // summary row.
                    resultRow.percentage = ( (shear / totalShearOnGroundWallOfBuilding) *100).ToString();
                    percentageSum = percentageSum + Double.Parse(resultRow.percentage);
                }
                else
                {
                    resultRow.percentage = Texts.TextAllShear;
                }

                resultsSecondaryColumns.Add(resultRow);
            }

           

            // The summary row uses element number 0 and shear 0 to set it apart from the column
            // rows.
            resultRow = new RowElementResults();

            resultRow.elementNumber = 0;
            resultRow.storeyName = storey.Name;
            resultRow.shear = 0;
            resultRow.loadCaseName = seismicLoadCase.Name;

            if (totalShearOnGroundWallOfBuilding < GlobalCostants.SHEAR_TOL)
            {
                resultRow.percentage = Texts.TextAllShear;
            }
            else
            {
                resultRow.percentage = percentageSum.ToString();
            }


            resultsForStoreis.Add(resultRow);
                                 
           
        }

        public void CheckAllSecondaryElements(List<Storey> storeis, List<SeismicLoadCase> loadCases, SecondaryElementsList secondaryElementList)
        {
            // Clearing first means each call reports only the current selection rather than adding
            // to earlier runs.
            resultsSecondaryColumns.Clear();
            resultsForStoreis.Clear();

            int storeyCount = storeis.Count;
            int loadCasesCount = loadCases.Count;

            int computingValue = 0;

           
            foreach (SeismicLoadCase scase in loadCases)
            {
                if (scase.Selected)
                {
                    foreach (Storey storey in storeis)
                    {
                        if (storey.Selected)
                        {
                            computingValue++;
                            VerificationOfAStorey(storey, scase, secondaryElementList);
                        }
                    }
                    
                }
            }

          
        }
    }
}
