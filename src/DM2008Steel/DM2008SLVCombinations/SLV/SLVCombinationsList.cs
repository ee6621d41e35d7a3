/*
 * Gathers, when constructed, the seismic limit-state combinations of the Robot project that match
 * each selected SLVCase. It skips SLS combinations, repeated definitions and entries flagged
 * OnlySeismicComponent, then drops any entry that lacks an associated QPR combination or
 * SLVNewmark. Selection is restored from the space-separated names in the schema parameter
 * "SLVCombinationIndex", which SaveSelectedCombinationListToRobot writes back. For a given bar,
 * the Get methods scan only selected entries and combine each entry's QPR and SLVNewmark results
 * through omega and gammaOverstrenght. CreateNotesCombinations renders the selected entries as
 * HTML tables, split into non-exceptional and exceptional groups, plus a count summary.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ROHTMLLib;
using Autodesk.REX.Framework;

using RobotOM;
using REX.Common;



namespace DM2008Steel.DM2008SLVCombinations.SLV
{
    /// <summary>
    /// Where a member needs the concrete type, it switches on combinationType: CODE is cast to
    /// SLVCodeCombination and any other value to SLVManualCombination. The casting members
    /// therefore expect the list to hold only these two types.
    /// </summary>
    public class SLVCombinationsList : List<SLVCombination>
    {
        /// <summary>
        /// Robot application passed to the constructor; used to enumerate the project's cases and
        /// to build the QPR combination lists.
        /// </summary>
        RobotApplication robotApp;
        /// <summary>
        /// Schema wrapper created from robotApp; it reads and writes the "SLVCombinationIndex"
        /// parameter that persists which combinations are selected.
        /// </summary>
        DM2008Steel.DM2008Schema.DM2008RobotSchema dm2008RobotSchema;

        /// <summary>
        /// Builds a new QPRCombinationsList on every read and fills it with the associated QPR
        /// combination of each entry, in list order, selected or not. Its constructor gets false
        /// here, unlike the true passed when AddAllSeismicCombinations builds the list used by
        /// CleanList.
        /// </summary>
        public DM2008SLVCombinations.QPR.QPRCombinationsList GetQPRCombinationList
        {
            get
            {
                DM2008SLVCombinations.QPR.QPRCombinationsList outQPRCombinationList =
                    new DM2008SLVCombinations.QPR.QPRCombinationsList(robotApp, false);

                foreach (SLVCombination slvCombination in this)
                {
                    outQPRCombinationList.Add(slvCombination.GetAssociatedQPRCombination);
                }
                return outQPRCombinationList;
            }
        }

        /// <summary>
        /// Returns true at the first entry that is both selected and IsExceptional; an empty list,
        /// or one whose exceptional entries are all unselected, gives false.
        /// CreateNotesCombinations uses it to decide whether the exceptional table is written, and
        /// since the table loop applies the same test, that table always gets at least one data
        /// row.
        /// </summary>
        public bool ContainsExceptionalCombinations
        {
            get
            {
                SLVCodeCombination codeCombination=null;
                SLVManualCombination manualCombination=null;
                //controllo se la lista contiene almeno una combinazione eccezionale
                foreach (SLVCombination slvCombination in this)
                {
                    // IsExceptional is read through the concrete type, so the cast follows
                    // combinationType.
                    if (slvCombination.combinationType == CombinationType.CODE)
                    {
                        codeCombination = (SLVCodeCombination)slvCombination;
                        if (codeCombination.IsExceptional && codeCombination.selected)
                        {
                            return true;
                        }                        
                    }
                    else
                    {
                        manualCombination = (SLVManualCombination)slvCombination;
                        if (manualCombination.IsExceptional && manualCombination.selected)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }

        }

        /// <summary>
        /// Mirror of ContainsExceptionalCombinations: true at the first selected entry that is not
        /// exceptional. It gates the first table in CreateNotesCombinations, whose rows use the
        /// same test.
        /// </summary>
        public bool ContainsULSSeismicCombinations
        {
            get
            {
                SLVCodeCombination codeCombination = null;
                SLVManualCombination manualCombination = null;
                //controllo se la lista contiene almeno una combinazione ULS seismica
                foreach (SLVCombination slvCombination in this)
                {
                    if (slvCombination.combinationType == CombinationType.CODE)
                    {
                        codeCombination = (SLVCodeCombination)slvCombination;
                        if (!codeCombination.IsExceptional && codeCombination.selected)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        manualCombination = (SLVManualCombination)slvCombination;
                        if (!manualCombination.IsExceptional && manualCombination.selected)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// The fields are assigned first because AddAllSeismicCombinations reads both robotApp and
        /// dm2008RobotSchema. When the constructor returns, the list has been filled, cleaned and
        /// had its selection restored from the model.
        /// </summary>
        public SLVCombinationsList(RobotApplication  robotApp, SLVCasesList slvCaseList, IREXProgress Progress, MessageManager.SLVMessageManager slvMessageManager, REXUnits rexUnits)
        {
            this.robotApp = robotApp;

            this.dm2008RobotSchema = new DM2008Steel.DM2008Schema.DM2008RobotSchema(robotApp);

            AddAllSeismicCombinations(slvCaseList, Progress, slvMessageManager, rexUnits);

        }

        /// <summary>
        /// Removes each entry that has no associated QPR combination in qprCombinationList or whose
        /// SLVNewmark reports FoundAssociatedNewmark as false. The entries left are those whose two
        /// associations the Get methods and the notes tables go on to use.
        /// </summary>
        private void CleanList(DM2008SLVCombinations.QPR.QPRCombinationsList qprCombinationList, MessageManager.SLVMessageManager slvMessageManager)
        {
            SLVCombination slvCombination = null;

            //pulisco la lista rimuovendo tutte le combinazioni che non hanno la qpr e la slv associata

            int i;
            for (i = 0; i < this.Count; i++)
            {
                slvCombination = this[i];
                SLVNewmark slvNewmark = slvCombination.GetAssociatedSLVNewmark;

                //controllo se ho le combinazioni associate
                bool foundSLVNewmrk = slvNewmark.FoundAssociatedNewmark;
                // FoundAssociatedQPR is evaluated first, and when it fails it decides the removal
                // on its own; the message manager is only handed on to it.
                if (!slvCombination.FoundAssociatedQPR(qprCombinationList, slvMessageManager) || !foundSLVNewmrk)
                {
                    //elimino la combinazione
                    this.Remove(slvCombination);
                    // Remove shifts later entries down one slot, so i is stepped back to examine
                    // the entry that moved into slot i. For example, with five entries, removing
                    // the one at 2 brings the former 3 to slot 2, and the i-- / i++ pair revisits
                    // slot 2 instead of skipping it.
                    i--;
                }

            }

        }


        /// <summary>
        /// Linear scan comparing definition strings with ordinal equality. AddSeismicCombinations
        /// uses it so that only the first combination found for a given definition is kept, even
        /// across passes for different SLVCase values.
        /// </summary>
        private bool SLVCombinationAlrearyPresentInTheList(SLVCombination slvCombination)
        {
            string definitionName = slvCombination.definition;
            foreach (SLVCombination slvComb in this)
            {

                if (slvComb.definition == definitionName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Overwrites selected on every entry, setting it to true or false from
        /// ContainsSimpleCaseList, so any selection restored from the model is replaced.
        /// </summary>
        public void UpdateSelectionOfSLV(DM2008Steel.DM2008SLVCombinations.Cases.SimpleCasesList simpleCaseList)
        {
            foreach (SLVCombination slvCombination in this)
            {
                //controllo se la combinazione è presente nelle combinazioni iniziali
                slvCombination.selected = slvCombination.ContainsSimpleCaseList(simpleCaseList);
            }
        }

        /// <summary>
        /// Scans every case in the Robot project for the given SLVCase and appends matching
        /// combinations. Each code combination contributes one SLVCodeCombination per component,
        /// and each manual combination one SLVManualCombination; other case types are ignored.
        /// </summary>
        private void AddSeismicCombinations(SLVCase slvCase, REXUnits rexUnits)
        {

            RobotOM.IRobotCaseCollection robotCaseCollection;
            RobotOM.IRobotCase robotCase;
            SLVManualCombination slvManualCombination;
            SLVCodeCombination slvCodeCombination;
            RobotOM.IRobotCodeCombination robotCodeCombination;
            RobotOM.IRobotCaseCombination robotCaseCombination;

            robotCaseCollection = robotApp.Project.Structure.Cases.GetAll();
            // Robot collections are 1-based, so j runs from 1 to Count inclusive; the component
            // loop below follows the same convention.
            for (int j = 1; j <= robotCaseCollection.Count; j++)
            {
                robotCase = (IRobotCase)robotCaseCollection.Get(j);

                if (robotCase.Type == IRobotCaseType.I_CT_CODE_COMBINATION)
                {
                    robotCodeCombination = (IRobotCodeCombination)robotCase;
                    // Combinations whose CombinationType is SLS are skipped; every other
                    // combination type is examined component by component.
                    if (robotCodeCombination.CombinationType != RobotOM.IRobotCombinationType.I_CBT_SLS)
                    {
                        for (int i = 1; i <= robotCodeCombination.Components.Count; i++)
                        {
                            // Each component index i becomes its own candidate. For example, a
                            // code combination with three components yields up to three entries,
                            // each tested separately against slvCase and the definitions already
                            // in the list.
                            slvCodeCombination = new SLVCodeCombination(robotApp, robotCodeCombination.Number, i, rexUnits);

                            //se è già presente nella lista la stessa definizione non considero la combinazione
                            if (slvCodeCombination.IsSeismicCombination(slvCase) && !this.SLVCombinationAlrearyPresentInTheList(slvCodeCombination))
                            {
                                // A candidate is added only when it is seismic for this case, its
                                // definition is new to the list, and OnlySeismicComponent is
                                // false.
                                if (!slvCodeCombination.OnlySeismicComponent)
                                {
                                    //Aggiugno la combinazione sismica riferita alla combinazione della scenza delle costruzioni
                                    this.Add(slvCodeCombination);
                                }
                            }
                        }
                    }
                }
                else if (robotCase.Type == IRobotCaseType.I_CT_COMBINATION)
                {
                    // A manual combination is taken whole as one candidate, with the same three
                    // tests and the same SLS exclusion as the code branch.
                    robotCaseCombination = (IRobotCaseCombination)robotCase;
                    if (robotCaseCombination.CombinationType != RobotOM.IRobotCombinationType.I_CBT_SLS)
                    {
                        slvManualCombination = new SLVManualCombination(robotApp, robotCaseCombination.Number, rexUnits);

                        //se è già presente nella lista la stessa definizione non considero la combinazione
                        if (slvManualCombination.IsSeismicCombination(slvCase) && !this.SLVCombinationAlrearyPresentInTheList(slvManualCombination))
                        {

                            if (!slvManualCombination.OnlySeismicComponent)
                            {
                                //Aggiugno la combinazione sismica riferita alla combinazione della scenza delle costruzioni
                                this.Add(slvManualCombination);
                            }
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Per fare la ricerca delle combinazioni fa la ricerca utilizzando solo le q.p. che sono stati impostati come attivi
        /// </summary>
        private void AddAllSeismicCombinations(SLVCasesList slvCaseList, IREXProgress Progress, MessageManager.SLVMessageManager slvMessageManager, REXUnits rexUnits)
        {
            // Clearing first makes the method rebuild from scratch, dropping any entries left from
            // an earlier run.
            this.Clear();

            //output della progress bar 
            Progress.Header = DM2008Steel.Resources.Strings.Texts.REX_Progress_Title_Search_SLV;
            Progress.Text = "";
            // There is one progress step per case. Position is set to the index before it is
            // incremented, so it goes from 0 to Count-1, and unselected cases advance the bar too.
            Progress.Steps = slvCaseList.Count;
            Progress.Position = 0;
            int i = 0;
            Progress.Step(DM2008Steel.Resources.Strings.Texts.REX_Progress_SubTitle_Search_SLV);

            foreach (SLVCase slvCase in slvCaseList)
            {

                // Only selected cases are searched. An entry found for one case suppresses any
                // later entry with the same definition found for another case.
                if (slvCase.selected)
                {
                    this.AddSeismicCombinations(slvCase, rexUnits);
                }
                Progress.Position = i;
                i++;
            }
            Progress.Step(DM2008Steel.Resources.Strings.Texts.REX_Progress_Title_Check_SLV_List);

            // The QPR list, built with true, is created only when there is something to clean; an
            // empty list goes straight to restoring the selection.
            if (this.Count != 0)
            {
                DM2008SLVCombinations.QPR.QPRCombinationsList qprCombinationList = new DM2008SLVCombinations.QPR.QPRCombinationsList(robotApp, true);
                //pulisco la lista e mi tengo tutte le combinazioni per le quali esiste la qpr associata
                CleanList(qprCombinationList, slvMessageManager);

            }
            // This runs even when the list is empty; the stored parameter is then rewritten
            // without names, because no stored name can match an entry.
            RemoveNotExistingCombinations();

            // Hide is reached only when every step above returns normally.
            Progress.Hide();
        }

        /// <summary>
        /// Aggiunge al robot la configurazione corrente delle combinazioni sismiche
        /// </summary>
        public void SaveSelectedCombinationListToRobot()
        {
            // Each selected entry's name is appended followed by a space; for example, selected 12
            // and 15 give "12 15 ", and an empty selection saves an empty value. The stored value
            // is replaced, not merged, and RemoveNotExistingCombinations splits it on spaces when
            // reading it back.
            String robotCombinationList = "";
            foreach (SLVCombination comb in this)
            {
                if (comb.selected)
                {
                    robotCombinationList += comb.GetCombinationName+" ";
                }
            }
            dm2008RobotSchema.SaveParameterDefinitionDefaultValue("SLVCombinationIndex", robotCombinationList);
        }

        /// <summary>
        /// Verifica se nella lista contiene una combinazione con il numero specificato
        /// </summary>
        private bool ContainsCombination(string combinationNumber, ref int index)
        {
            // index counts the entries passed before the match, so on true it is the position to
            // use with this[index]; on false it ends equal to Count. Names compare with ordinal
            // string equality, and the first match wins.
            bool ret = false;
            index = 0;
            foreach (SLVCombination cmb in this)
            {
                if (cmb.GetCombinationName == combinationNumber)
                    return true;

                index += 1;

            }
            return ret;
        }

        /// <summary>
        /// Verifica se nella lista contiene una combinazione con il numero specificato
        /// </summary>
        private bool ContainsCombination(string combinationNumber)
        {
            // Same search as the overload above, without reporting the position.
            bool ret = false;
            foreach (SLVCombination cmb in this)
            {
                if (cmb.GetCombinationName == combinationNumber)
                    return true;
            }
            return ret;
        }


        /// <summary>
        /// carica la lista delle combinazioni da robot
        /// </summary>
        private void RemoveNotExistingCombinations()
        {
            // The default "" is returned when the parameter has no value; splitting that on a
            // single space gives a single token.
            String combinationList = dm2008RobotSchema.GetParameterDefinitionDefaultValue("SLVCombinationIndex", "");
            // A value saved as "3 7 " splits into "3", "7" and a trailing empty token. With only
            // combination 3 in the list, the parameter is rewritten as "3 " and entry 3 is
            // selected.
            string[] combIndexes = combinationList.Split(' ');
            string newDefaultCombinationValue = "";
            string emptyString = "";
            emptyString += " ";
            int index=0;
            foreach (String combIndex in combIndexes)
            {
                // An exception raised while handling a token is caught here, and that token is
                // left out of the rewritten value.
                try
                {
                    // Tokens equal to a single space are skipped; every other token is looked up
                    // by combination name.
                    if (combIndex != emptyString)
                    {
                        if (ContainsCombination(combIndex, ref index))
                        {
                            newDefaultCombinationValue += combIndex + " ";
                            // Matched entries are set selected; entries not named in the parameter
                            // keep whatever selected value they already had.
                            this[index].selected = true;
                        }
                    }
                }
                catch
                {
                }
            }

            // The rewritten value keeps only names still present in the list, so combinations that
            // have disappeared from the model are dropped from the stored selection.
            dm2008RobotSchema.SaveParameterDefinitionDefaultValue("SLVCombinationIndex", newDefaultCombinationValue);
        }

        /// <summary>
        /// Returns the signed action with the largest magnitude among selected entries, together
        /// with the name of the entry that produced it. The comparison is strict, so ties keep the
        /// earlier entry; for example, actions -8 then 5 return -8. With no selected entries, or
        /// only zero actions, maxAction stays 0 and combinationName stays empty.
        /// </summary>
        public ExtremeResult GetSLVMaxAction(int barNumber, int numOfPtsDivision, ActionType actionType)
        {

            double actionMin = 0;
            ExtremeResult outExtremeResult = default(ExtremeResult);
            outExtremeResult.maxAction = 0;
            outExtremeResult.combinationName = "";

            SLVManualCombination slvManualCombination = null;
            SLVCodeCombination slvCodeCombination = null;

            foreach (SLVCombination slvCombination in this)
            {
                if (slvCombination.selected)
                {
                    // Both branches call GetMaxAbsoluteAction and GetCombinationName; the cast
                    // only picks the concrete type that supplies them.
                    if (slvCombination.combinationType == CombinationType.CODE)
                    {
                        slvCodeCombination = (SLVCodeCombination)slvCombination;
                        actionMin = slvCodeCombination.GetMaxAbsoluteAction(barNumber, numOfPtsDivision, actionType);
                        if (Math.Abs(actionMin) > Math.Abs(outExtremeResult.maxAction))
                        {
                            outExtremeResult.maxAction = actionMin;
                            outExtremeResult.combinationName = slvCodeCombination.GetCombinationName;

                        }
                    }
                    else
                    {
                        slvManualCombination = (SLVManualCombination)slvCombination;
                        actionMin = slvManualCombination.GetMaxAbsoluteAction(barNumber, numOfPtsDivision, actionType);
                        if (Math.Abs(actionMin) > Math.Abs(outExtremeResult.maxAction))
                        {
                            outExtremeResult.maxAction = actionMin;
                            outExtremeResult.combinationName = slvManualCombination.GetCombinationName;

                        }

                    }
                }

            }

            return outExtremeResult;
        }

        /// <summary>
        /// Ritorna il massimo sforzo di compressione per una data barra presente nel modello
        /// </summary>
        public ExtremeResultGravitySeismic GetMaxAxialCompression(int barNumber, int numOfPtsDivision, double omega
            , double gammaOverstrenght)
        {

            // seismicTotalAction holds the best total so far and starts at 0, so a total must be
            // strictly positive to be recorded. If no selected entry produces one, the result
            // keeps zeros and empty names, and maxTotalAction and seismicCombination keep their
            // default values.
            double seismicTotalAction = 0.0;
            ActionType actionType = ActionType.N;

            double tmpSeismicTotalAction = 0;
            ExtremeResultGravitySeismic outExtremeResult = default(ExtremeResultGravitySeismic);
            outExtremeResult.maxSeismicNewmarkAction = 0;
            outExtremeResult.maxQPRAction = 0;
            outExtremeResult.seismicNewmarkCombinationName = "";
            outExtremeResult.qprCombinationName = "";

            ExtremeResultMaxMin newmarkActionMaxMin = default(ExtremeResultMaxMin);
            newmarkActionMaxMin.maxAction = 0;
            newmarkActionMaxMin.minAction = 0;
            newmarkActionMaxMin.combinationNameMax = "";
            newmarkActionMaxMin.combinationNameMin = "";

            ExtremeResultMaxMin qprActionMaxMin = default(ExtremeResultMaxMin);
            qprActionMaxMin.maxAction = 0;
            qprActionMaxMin.minAction = 0;
            qprActionMaxMin.combinationNameMax = "";
            qprActionMaxMin.combinationNameMin = "";

            SLVManualCombination slvManualCombination = null;
            SLVCodeCombination slvCodeCombination = null;
            SLVNewmark associatedSLVNewmark;

            DM2008Steel.DM2008SLVCombinations.QPR.QPRCombination associatedQPRCombination;


            foreach (SLVCombination slvCombination in this)
            {
                if (slvCombination.selected)
                {
                    // The cast by combinationType only selects which concrete type supplies the
                    // associated QPR combination and SLVNewmark; both branches read the same two
                    // associations.
                    if (slvCombination.combinationType == CombinationType.CODE)
                    {
                        slvCodeCombination = (SLVCodeCombination)slvCombination;
                        associatedQPRCombination = slvCodeCombination.GetAssociatedQPRCombination;
                        associatedSLVNewmark = slvCodeCombination.GetAssociatedSLVNewmark;
                    }
                    else
                    {
                        slvManualCombination = (SLVManualCombination)slvCombination;
                        associatedQPRCombination = slvManualCombination.GetAssociatedQPRCombination;
                        associatedSLVNewmark = slvManualCombination.GetAssociatedSLVNewmark;
                    }
                    // Each selected entry is evaluated through its associated QPR combination and
                    // SLVNewmark, for the same bar, division count and the fixed action N.
                    qprActionMaxMin = associatedQPRCombination.GetMaxMinActions(barNumber, numOfPtsDivision, actionType);
                    newmarkActionMaxMin = associatedSLVNewmark.GetMaxMinActions(barNumber, numOfPtsDivision, actionType);
                    //Considero come massima compressione sempre quella negativa
                    tmpSeismicTotalAction = qprActionMaxMin.maxAction + 1.1 * gammaOverstrenght * omega * newmarkActionMaxMin.maxAction;

                    // The total adds the entry's QPR maximum to its SLVNewmark maximum scaled by
                    // 1.1 × gammaOverstrenght × omega. For example, QPR 10, Newmark 20,
                    // gammaOverstrenght 1.2 and omega 1.5 give 10 + 1.98 × 20 = 49.6. Because the
                    // comparison is strict, ties keep the earlier entry.
                    if ((tmpSeismicTotalAction > seismicTotalAction) && (tmpSeismicTotalAction>=0))
                    {
                        outExtremeResult.maxSeismicNewmarkAction = newmarkActionMaxMin.maxAction;
                        outExtremeResult.maxQPRAction = qprActionMaxMin.maxAction;
                        outExtremeResult.maxTotalAction = tmpSeismicTotalAction;
                        outExtremeResult.seismicNewmarkCombinationName = newmarkActionMaxMin.combinationNameMax;
                        outExtremeResult.qprCombinationName = qprActionMaxMin.combinationNameMax;
                        outExtremeResult.seismicCombination = slvCombination.GetCombinationName;
                        seismicTotalAction = tmpSeismicTotalAction;
                    }

                }

            }
            return outExtremeResult;
        }

        /// <summary>
        /// For ActionType.N this repeats the rule of GetMaxAxialCompression. For any other action
        /// it compares the magnitudes of both the minimum pair and the maximum pair of every
        /// selected entry, keeping the single result with the largest magnitude across all entries.
        /// </summary>
        public ExtremeResultGravitySeismic GetMaxMinAction(int barNumber, int numOfPtsDivision,
            double omega, double gammaOverstrenght, ActionType actionType)
        {
            double seismicTotalAction = 0.0;
            double tmpSeismicTotalAction = 0;
            ExtremeResultGravitySeismic outExtremeResult = default(ExtremeResultGravitySeismic);
            outExtremeResult.maxSeismicNewmarkAction = 0;
            outExtremeResult.maxQPRAction = 0;
            outExtremeResult.seismicNewmarkCombinationName = "";
            outExtremeResult.qprCombinationName = "";

            ExtremeResultMaxMin newmarkActionMaxMin = default(ExtremeResultMaxMin);
            newmarkActionMaxMin.maxAction = 0;
            newmarkActionMaxMin.minAction = 0;
            newmarkActionMaxMin.combinationNameMax = "";
            newmarkActionMaxMin.combinationNameMin = "";

            ExtremeResultMaxMin qprActionMaxMin = default(ExtremeResultMaxMin);
            qprActionMaxMin.maxAction = 0;
            qprActionMaxMin.minAction = 0;
            qprActionMaxMin.combinationNameMax = "";
            qprActionMaxMin.combinationNameMin = "";

            SLVManualCombination slvManualCombination = null;
            SLVCodeCombination slvCodeCombination = null;
            SLVNewmark associatedSLVNewmark;

            DM2008Steel.DM2008SLVCombinations.QPR.QPRCombination associatedQPRCombination;


            foreach (SLVCombination slvCombination in this)
            {
                if (slvCombination.selected)
                {
                    if (slvCombination.combinationType == CombinationType.CODE)
                    {
                        slvCodeCombination = (SLVCodeCombination)slvCombination;
                        associatedQPRCombination = slvCodeCombination.GetAssociatedQPRCombination;
                        associatedSLVNewmark = slvCodeCombination.GetAssociatedSLVNewmark;
                    }
                    else
                    {
                        slvManualCombination = (SLVManualCombination)slvCombination;
                        associatedQPRCombination = slvManualCombination.GetAssociatedQPRCombination;
                        associatedSLVNewmark = slvManualCombination.GetAssociatedSLVNewmark;
                    }
                    qprActionMaxMin = associatedQPRCombination.GetMaxMinActions(barNumber, numOfPtsDivision, actionType);
                    newmarkActionMaxMin = associatedSLVNewmark.GetMaxMinActions(barNumber, numOfPtsDivision, actionType);

                    if (actionType == ActionType.N)
                    {
                        //Considero come massima compressione sempre quella negativa
                        tmpSeismicTotalAction = qprActionMaxMin.maxAction + 1.1 * gammaOverstrenght * omega * newmarkActionMaxMin.maxAction;
                        // Same positive-only rule as GetMaxAxialCompression: a candidate must beat
                        // the running best, which starts at 0.
                        if (tmpSeismicTotalAction > seismicTotalAction && tmpSeismicTotalAction >= 0)
                        {
                            outExtremeResult.maxSeismicNewmarkAction = newmarkActionMaxMin.maxAction;
                            outExtremeResult.maxQPRAction = qprActionMaxMin.maxAction;
                            outExtremeResult.maxTotalAction = tmpSeismicTotalAction;
                            outExtremeResult.seismicNewmarkCombinationName = newmarkActionMaxMin.combinationNameMax;
                            outExtremeResult.qprCombinationName = qprActionMaxMin.combinationNameMax;
                            outExtremeResult.seismicCombination = slvCombination.GetCombinationName;
                            seismicTotalAction = tmpSeismicTotalAction;
                        }
                    }
                    else
                    {
                        //CONTROLO IL CASO MINIMO
                        tmpSeismicTotalAction = Math.Abs(qprActionMaxMin.minAction + 1.1 * gammaOverstrenght * omega * newmarkActionMaxMin.minAction);
                        // The min pair is checked first. maxTotalAction stores the magnitude,
                        // while the component fields keep their signed values and the names of the
                        // minimum results. For example, QPR min -10 and Newmark min -10 with a
                        // scale of 2 give |-10 + 2 × -10| = 30.
                        if (tmpSeismicTotalAction > seismicTotalAction)
                        {
                            outExtremeResult.maxSeismicNewmarkAction = newmarkActionMaxMin.minAction;
                            outExtremeResult.maxQPRAction = qprActionMaxMin.minAction;
                            outExtremeResult.maxTotalAction = tmpSeismicTotalAction;
                            outExtremeResult.seismicNewmarkCombinationName = newmarkActionMaxMin.combinationNameMin;
                            outExtremeResult.qprCombinationName = qprActionMaxMin.combinationNameMin;
                            outExtremeResult.seismicCombination = slvCombination.GetCombinationName;
                            seismicTotalAction = tmpSeismicTotalAction;
                        }
                        //CONTROLLO IL CASO MAXIMO
                        tmpSeismicTotalAction = Math.Abs(qprActionMaxMin.maxAction + 1.1 * gammaOverstrenght * omega * newmarkActionMaxMin.maxAction);
                        // Because both pairs share seismicTotalAction, the max pair replaces the
                        // min pair only with a strictly larger magnitude. Continuing the example,
                        // a max total of 25 leaves the 30 from the min pair in place.
                        if (tmpSeismicTotalAction > seismicTotalAction)
                        {
                            outExtremeResult.maxSeismicNewmarkAction = newmarkActionMaxMin.maxAction;
                            outExtremeResult.maxQPRAction = qprActionMaxMin.maxAction;
                            outExtremeResult.maxTotalAction = tmpSeismicTotalAction;
                            outExtremeResult.seismicNewmarkCombinationName = newmarkActionMaxMin.combinationNameMax;
                            outExtremeResult.qprCombinationName = qprActionMaxMin.combinationNameMax;
                            outExtremeResult.seismicCombination = slvCombination.GetCombinationName;
                            seismicTotalAction = tmpSeismicTotalAction;
                        }
                    }
                }

            }
            return outExtremeResult;
        }

        /// <summary>
        /// Aggiunge una tabella in fondo alla pagina Note in cui descrive le combinazioni sismiche
        /// </summary>
        public void CreateNotesCombinations(IXHTMLDocument Doc, bool definitionActive)
        {
            // Appends to Doc's body a centred heading, then, inside one blockquote, the
            // non-exceptional table, the exceptional table and a totals table, in that order.
            IXHTMLElement body = Doc.Body;


            body.AddHeader(1, Resources.Strings.Texts.NOTE_title_Combinations).AddAttribute("align", "center");
            body.AddLineBreak();

            IXHTMLElement cont = body.AddBlockquote("");

            //ELENCO COMBINAZIONI STATI LIMITI ULTIMI
            if (ContainsULSSeismicCombinations)
            {
                cont.AddLine(Resources.Strings.Texts.NOTE_SubTitle_SLU + "\n");
                cont.AddLineBreak();
                IXHTMLTable combinationTable = cont.AddTable();
                // definitionActive adds a definition column as column 3, shifting the QPR and
                // Newmark columns to 4 and 5.
                if (definitionActive)
                {
                    combinationTable.Columns = 5;
                }
                else
                {
                    combinationTable.Columns = 4;
                }
                //tabella sintesi delle combinazioni
                combinationTable.AddRow();
                combinationTable.get_Cell(1, 1).AddText(Resources.Strings.Texts.COLUMN_combinations_num); //Numeri
                combinationTable.get_Cell(1, 2).AddText(Resources.Strings.Texts.COLUMN_combinations_type);

                if (definitionActive)
                {
                    combinationTable.get_Cell(1, 3).AddText(Resources.Strings.Texts.COLUMN_combinations_definition);
                    combinationTable.get_Cell(1, 4).AddText(Resources.Strings.Texts.COLUMN_combinations_associated_QPR);
                    combinationTable.get_Cell(1, 5).AddText(Resources.Strings.Texts.COLUMN_combinations_associated_Newmark);
                }
                else
                {
                    combinationTable.get_Cell(1, 3).AddText(Resources.Strings.Texts.COLUMN_combinations_associated_QPR);
                    combinationTable.get_Cell(1, 4).AddText(Resources.Strings.Texts.COLUMN_combinations_associated_Newmark);
                }

                // Row 1 holds the headers, so i starts at 1 and is incremented after each AddRow
                // to address the row just added.
                int i = 1;
                SLVNewmark associatedSLVNewmark = null;
                String associateSLVNewmarkResume = "";
                bool exceptional = false;
                // Rows are added only for selected entries that are not exceptional, the same test
                // that ContainsULSSeismicCombinations applies.
                foreach (SLVCombination slvCombination in this)
                {
                    if (slvCombination.selected)
                    {
                        if (slvCombination.combinationType == CombinationType.CODE)
                        {
                            exceptional = ((SLVCodeCombination)slvCombination).IsExceptional;
                        }
                        else
                        {
                            exceptional = ((SLVManualCombination)slvCombination).IsExceptional;
                        }
                        if (!exceptional)
                        {
                            combinationTable.AddRow();
                            i++;
                            combinationTable.get_Cell(i, 1).AddText(slvCombination.GetCombinationName);
                            combinationTable.get_Cell(i, 2).AddText(slvCombination.name);
                            if (definitionActive)
                            {
                                combinationTable.get_Cell(i, 3).AddText(slvCombination.definition);
                                combinationTable.get_Cell(i, 4).AddText(slvCombination.GetAssociatedQPRCombination.GetCombinationName);

                                associatedSLVNewmark = slvCombination.GetAssociatedSLVNewmark;
                                // The Newmark cell text is the sign followed by caseNumber, for
                                // example "(-)12"; any sign other than POSITIVE prints "(-)".
                                associateSLVNewmarkResume = (associatedSLVNewmark.sign == Sign.POSITIVE) ? "(+)" : "(-)";
                                associateSLVNewmarkResume += associatedSLVNewmark.caseNumber;
                                combinationTable.get_Cell(i, 5).AddText(associateSLVNewmarkResume);
                            }
                            else
                            {
                                combinationTable.get_Cell(i, 3).AddText(slvCombination.GetAssociatedQPRCombination.GetCombinationName);

                                associatedSLVNewmark = slvCombination.GetAssociatedSLVNewmark;
                                associateSLVNewmarkResume = (associatedSLVNewmark.sign == Sign.POSITIVE) ? "(+)" : "(-)";
                                associateSLVNewmarkResume += associatedSLVNewmark.caseNumber;
                                combinationTable.get_Cell(i, 4).AddText(associateSLVNewmarkResume);

                            }
                        }
                    }
                }


                combinationTable.AutoFormat(ROHTMLTableFormats.ROHTMLFmtColorful2);

            }

            //############ AGGIUNTA COMBINAZIONI ECCEZIONALI ##########
            //### TABELLA COMBINAZIONI ECCEZIONALI ###

            if (ContainsExceptionalCombinations)
            {
                // Same layout and row numbering as the table above, filled with the selected
                // exceptional entries instead.
                cont.AddLineBreak();
                cont.AddLineBreak();
                cont.AddLineBreak();
                cont.AddLine(Resources.Strings.Texts.NOTE_SubTitle_EXC + "\n");
                cont.AddLineBreak();
                IXHTMLTable EXCcombinationTable = cont.AddTable();
                if (definitionActive)
                {
                    EXCcombinationTable.Columns = 5;
                }
                else
                {
                    EXCcombinationTable.Columns = 4;
                }
                //tabella sintesi delle combinazioni
                EXCcombinationTable.AddRow();
                EXCcombinationTable.get_Cell(1, 1).AddText(Resources.Strings.Texts.COLUMN_combinations_num);
                EXCcombinationTable.get_Cell(1, 2).AddText(Resources.Strings.Texts.COLUMN_combinations_type);


                if (definitionActive)
                {
                    EXCcombinationTable.get_Cell(1, 3).AddText(Resources.Strings.Texts.COLUMN_combinations_definition);
                    EXCcombinationTable.get_Cell(1, 4).AddText(Resources.Strings.Texts.COLUMN_combinations_associated_QPR);
                    EXCcombinationTable.get_Cell(1, 5).AddText(Resources.Strings.Texts.COLUMN_combinations_associated_Newmark);
                }
                else
                {
                    EXCcombinationTable.get_Cell(1, 3).AddText(Resources.Strings.Texts.COLUMN_combinations_associated_QPR);
                    EXCcombinationTable.get_Cell(1, 4).AddText(Resources.Strings.Texts.COLUMN_combinations_associated_Newmark);

                }


                int i = 1;
                SLVNewmark associatedSLVNewmark = null;
                String associateSLVNewmarkResume = "";
                bool exceptional = false;

                foreach (SLVCombination slvCombination in this)
                {
                    if (slvCombination.selected)
                    {
                        if (slvCombination.combinationType == CombinationType.CODE)
                        {
                            exceptional = ((SLVCodeCombination)slvCombination).IsExceptional;
                        }
                        else
                        {
                            exceptional = ((SLVManualCombination)slvCombination).IsExceptional;
                        }
                        if (exceptional)
                        {

                            EXCcombinationTable.AddRow();
                            i++;
                            EXCcombinationTable.get_Cell(i, 1).AddText(slvCombination.GetCombinationName);
                            EXCcombinationTable.get_Cell(i, 2).AddText(slvCombination.name);
                            if (definitionActive)
                            {
                                EXCcombinationTable.get_Cell(i, 3).AddText(slvCombination.definition);
                                EXCcombinationTable.get_Cell(i, 4).AddText(slvCombination.GetAssociatedQPRCombination.GetCombinationName);

                                associatedSLVNewmark = slvCombination.GetAssociatedSLVNewmark;
                                associateSLVNewmarkResume = (associatedSLVNewmark.sign == Sign.POSITIVE) ? "(+)" : "(-)";
                                associateSLVNewmarkResume += associatedSLVNewmark.caseNumber;
                                EXCcombinationTable.get_Cell(i, 5).AddText(associateSLVNewmarkResume);
                            }
                            else
                            {
                                EXCcombinationTable.get_Cell(i, 3).AddText(slvCombination.GetAssociatedQPRCombination.GetCombinationName);

                                associatedSLVNewmark = slvCombination.GetAssociatedSLVNewmark;
                                associateSLVNewmarkResume = (associatedSLVNewmark.sign == Sign.POSITIVE) ? "(+)" : "(-)";
                                associateSLVNewmarkResume += associatedSLVNewmark.caseNumber;
                                EXCcombinationTable.get_Cell(i, 4).AddText(associateSLVNewmarkResume);

                            }

                        }
                    }
                }

                EXCcombinationTable.AutoFormat(ROHTMLTableFormats.ROHTMLFmtColorful2);

            }


            cont.AddLineBreak();

            cont.AddLine(Resources.Strings.Texts.NOTE_SubTitle_Total_Combinations + "\n");
            cont.AddLineBreak();
            IXHTMLTable total = cont.AddTable();
            total.Columns = 2;

            total.AddRow();
            total.get_Cell(1, 1).AddText(Resources.Strings.Texts.COLUMN_description);
            total.get_Cell(1, 2).AddText(Resources.Strings.Texts.Column_Value);

            // Row 1 holds the headers; rows 2 and 3 are addressed through j, cast to short for
            // get_Cell.
            int j = 2;

            total.AddRow();
            total.get_Cell((short)j, 1).AddText(Resources.Strings.Texts.SeismicCombinationTotal);
            // This count covers every entry in the list, selected or not, while the next row
            // counts only selected ones.
            total.get_Cell((short)j, 2).AddText(this.Count.ToString());

            j++;

            int n = 0;
            // n counts entries by the same selected flag that SaveSelectedCombinationListToRobot
            // persists.
            foreach (SLVCombination slvCombination in this)
            {
                if (slvCombination.selected)
                    n++;
            }
            total.AddRow();
            total.get_Cell((short)j, 1).AddText(Resources.Strings.Texts.SeismicCombinationSelected);
            total.get_Cell((short)j, 2).AddText(n.ToString());
            j++;


            total.AutoFormat(ROHTMLTableFormats.ROHTMLFmtColorful2);

            cont.AddLineBreak();
        }
    }
}
