/*
 * Models a seismic (SLV) load combination of a Robot model. It pairs that combination with a QPR
 * combination whose case factors match and with an SLVNewmark object, then merges their internal
 * actions into envelope results. FoundAssociatedQPR fills the QPR link from a candidate list.
 * associatedSLVNewmark is never assigned in this class, so callers must see that both links are
 * set before any ExtremeResults method runs, because those methods dereference them directly. The
 * virtual members return neutral defaults that derived combinations can override.
 */
using DM2008Steel.DM2008SLVCombinations.Cases;
using DM2008Steel.DM2008SLVCombinations.MessageManager;
using DM2008Steel.DM2008SLVCombinations.QPR;
using RobotOM;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace DM2008Steel.DM2008SLVCombinations.SLV
{
    public class SLVCombination : Combinations
    {
        /// <summary>
        /// Holds a selected copy of the matching QPR combination made by FoundAssociatedQPR, not
        /// the list entry itself; null until a match is found.
        /// </summary>
        protected QPRCombination associatedQPRCombination;
        protected SLVNewmark associatedSLVNewmark;
        /// <summary>
        /// Set true by the constructor and not changed in this class. While true,
        /// FoundAssociatedQPR raises no warning when no QPR match exists.
        /// </summary>
        protected bool onlySeismicComponent;
        public bool OnlySeismicComponent
        {
            get
            {
                return onlySeismicComponent;
            }
        }
        public QPRCombination GetAssociatedQPRCombination
        {
            get
            {
                return associatedQPRCombination;
            }
        }
        public SLVNewmark GetAssociatedSLVNewmark
        {
            get
            {
                return associatedSLVNewmark;
            }
        }
        /// <summary>
        /// Defaults to false; derived combinations may override it to report an exceptional
        /// combination.
        /// </summary>
        public virtual bool IsExceptional
        {
            get
            {
                return false;
            }
        }
        public SLVCombination(RobotApplication robotApp, int caseNumber)
            : base(robotApp, caseNumber)
        {
            associatedQPRCombination = null;
            associatedQPRCombination = null;
            onlySeismicComponent = true;
        }
        /// <summary>
        /// Base behaviour treats no SLV case as seismic; overrides supply the real test.
        /// </summary>
        public virtual bool IsSeismicCombination(SLVCase slvCase)
        {
            return false;
        }
        /// <summary>
        /// Compares by case number only, against the component indices this combination reports.
        /// </summary>
        bool ContainsSimpleCase(SimpleCase simpleCase)
        {
            return CaseComponents().caseComponentsIndex.Contains(simpleCase.caseNumber);
        }
        /// <summary>
        /// Returns false at the first selected case whose number is missing from this combination's
        /// components. Unselected cases are ignored, so an empty list, or one with nothing
        /// selected, returns true.
        /// </summary>
        public bool ContainsSimpleCaseList(SimpleCasesList simpleCaseList)
        {
            List<int> slvCombCaseComponents = CaseComponents().caseComponentsIndex;
            foreach (SimpleCase loadCase in simpleCaseList)
            {
                if (loadCase.selected && (!(slvCombCaseComponents.Contains(loadCase.caseNumber))))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Decides the QPR match by comparing the QPR combination's case factors with this
        /// combination's own factors; the test itself is delegated to
        /// CombinationFactors.EqualFactors.
        /// </summary>
        bool EqualFactors(QPRCombination qprCombination)
        {
            CombinationFactors slvCombinationFactors = qprCombination.CaseComponents();
            CombinationFactors selfCombinationFactors = CaseComponents();

            if (slvCombinationFactors.EqualFactors(selfCombinationFactors))
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// Default gives an empty factor set; overrides can return the Newmark-related components.
        /// </summary>
        public virtual CombinationFactors CaseNewmarkComponents()
        {
            return new CombinationFactors();
        }
        /// <summary>
        /// Scans the list in order and takes the first QPR combination whose factors equal this
        /// one's, so later duplicates are never used. The match is copied through the copy
        /// constructor of its concrete type and the copy is marked selected, so the caller's list
        /// entry keeps its own selection state.
        /// </summary>
        public bool FoundAssociatedQPR(QPRCombinationsList qprCombinationList, SLVMessageManager slvMessageManger)
        {
            foreach (var qprComb in qprCombinationList)
            {
                if (EqualFactors(qprComb))
                {
                    // The cast must match the runtime type: manual combinations go through
                    // QPRManualCombination and every other type is treated as QPRCodeCombination.
                    if (qprComb.combinationType == CombinationType.MANUAL)
                    {
                        QPRManualCombination qprCombManual = new QPRManualCombination((QPRManualCombination)qprComb);
                        qprCombManual.selected = true;
                        associatedQPRCombination = qprCombManual;
                    }
                    else
                    {
                        QPRCodeCombination qprCombCode = new QPRCodeCombination((QPRCodeCombination)qprComb);
                        qprCombCode.selected = true;
                        associatedQPRCombination = qprCombCode;

                    }

                    return true;
                }
            }

            // A missing QPR partner only matters when the combination has non-seismic components,
            // so the warning is limited to that case; false is returned either way.
            if (!onlySeismicComponent)
            {
                slvMessageManger.AddWarning(this, SLV_MESSAGE_CODE.ASSOCIATED_QPR_NOT_FOUND);

            }
            return false;
        }

        #region ExtremeResults
        /// <summary>
        /// Samples numOfPtsDivision + 1 points along the bar (j = 0 through numOfPtsDivision
        /// inclusive) and keeps the largest positive combined axial force. Example: QPR N = 100,
        /// Newmark N = 50, gammaOverstrenght = 1.2 and omega = 1.5 give 100 + 1.1·1.2·1.5·50 = 100
        /// + 99 = 199.
        /// </summary>
        public ExtremeResultGravitySeismic GetMaxCompressionAxialForceByPoint(int barNumber, int numOfPtsDivision, double omega, double gammaOverstrenght)
        {

            ExtremeResultGravitySeismic result = new ExtremeResultGravitySeismic();
            result.maxSeismicNewmarkAction = 0;
            result.maxQPRAction = 0;
            result.seismicNewmarkCombinationName = "";
            result.qprCombinationName = "";

            double axialForceQPR = 0;
            double axialForceNewmark = 0;
            double axialForceTotal = 0;
            // Starting at zero means only positive totals are recorded. If the combination is
            // unselected, or no point is positive, the result keeps zero actions and empty names.
            double maxCompression = 0;

            if (selected)
            {
                for (int j = 0; j <= numOfPtsDivision; j++)
                {
                    axialForceQPR = associatedQPRCombination.GetPointActions(barNumber, numOfPtsDivision, j, ActionType.N);
                    axialForceNewmark = associatedSLVNewmark.GetPointActions(barNumber, numOfPtsDivision, j, ActionType.N);
                    axialForceTotal = axialForceQPR + 1.1 * gammaOverstrenght * omega * axialForceNewmark;

                    if (axialForceTotal > maxCompression)
                    {
                        maxCompression = axialForceTotal;
                        result.maxSeismicNewmarkAction = axialForceNewmark;
                        result.maxQPRAction = axialForceQPR;
                        result.maxTotalAction = axialForceTotal;
                        result.seismicNewmarkCombinationName = associatedSLVNewmark.Definition;
                        result.qprCombinationName = associatedQPRCombination.name;
                        result.seismicCombination = this.GetCombinationName;
                    }

                }
            }

            return result;

        }

        /// <summary>
        /// Evaluates a single point only, so there is no search. The comparison against a zero
        /// start just means the result fields are filled only when the combined action is nonzero;
        /// a zero total leaves the default result.
        /// </summary>
        public ExtremeResultGravitySeismic GetForceByPoint(ActionType actionType, int barNumber, int numOfPtsDivision, int point, double omega, double gammaOverstrenght)
        {

            ExtremeResultGravitySeismic result = new ExtremeResultGravitySeismic();
            result.maxSeismicNewmarkAction = 0;
            result.maxQPRAction = 0;
            result.seismicNewmarkCombinationName = "";
            result.qprCombinationName = "";

            double qprActionForce = 0;
            double newmarkActionForce = 0;
            double totalActionForce = 0;
            double maxActionForce = 0;

            if (selected)
            {
                qprActionForce = associatedQPRCombination.GetPointActions(barNumber, numOfPtsDivision, point, actionType);
                newmarkActionForce = associatedSLVNewmark.GetPointActions(barNumber, numOfPtsDivision, point, actionType);
                totalActionForce = qprActionForce + 1.1 * gammaOverstrenght * omega * newmarkActionForce;

                if (Math.Abs(totalActionForce) > Math.Abs(maxActionForce))
                {
                    maxActionForce = totalActionForce;
                    result.maxSeismicNewmarkAction = newmarkActionForce;
                    result.maxQPRAction = qprActionForce;
                    result.maxTotalAction = totalActionForce;
                    result.seismicNewmarkCombinationName = associatedSLVNewmark.Definition;
                    result.qprCombinationName = associatedQPRCombination.name;
                    result.seismicCombination = this.GetCombinationName;
                }

            }
            return result;

        }

        /// <summary>
        /// Mirror of the compression search: only totals below zero are recorded, and the most
        /// negative one along the bar wins.
        /// </summary>
        public ExtremeResultGravitySeismic GetMaxTensionAxialForceByPoint(int barNumber, int numOfPtsDivision, double omega, double gammaOverstrenght)
        {

            ExtremeResultGravitySeismic result = new ExtremeResultGravitySeismic();
            result.maxSeismicNewmarkAction = 0;
            result.maxQPRAction = 0;
            result.seismicNewmarkCombinationName = "";
            result.qprCombinationName = "";

            double axialForceQPR = 0;
            double axialForceNewmark = 0;
            double axialForceTotal = 0;
            double maxTension = 0;

            if (selected)
            {
                for (int j = 0; j <= numOfPtsDivision; j++)
                {
                    axialForceQPR = associatedQPRCombination.GetPointActions(barNumber, numOfPtsDivision, j, ActionType.N);
                    axialForceNewmark = associatedSLVNewmark.GetPointActions(barNumber, numOfPtsDivision, j, ActionType.N);
                    axialForceTotal = axialForceQPR + 1.1 * gammaOverstrenght * omega * axialForceNewmark;

                    if (axialForceTotal < maxTension)
                    {
                        maxTension = axialForceTotal;

                        result.maxSeismicNewmarkAction = axialForceNewmark;
                        result.maxQPRAction = axialForceQPR;
                        result.maxTotalAction = axialForceTotal;
                        result.seismicNewmarkCombinationName = associatedSLVNewmark.Definition;
                        result.qprCombinationName = associatedQPRCombination.name;
                        result.seismicCombination = this.GetCombinationName;
                    }

                }
            }
            return result;

        }

        /// <summary>
        /// Base version returns 0 for any bar, node position and action; derived classes override
        /// it for real values.
        /// </summary>
        public virtual double GetForceByPoint(int barNumber, NodePosition nodePosition, ActionType actionType)
        {
            return 0;
        }

        /// <summary>
        /// Returns three zeros by default, one entry per displacement component.
        /// </summary>
        public virtual double[] GetNodeDisplacement(int nodeNumber)
        {
            return new double[3];
        }

        /// <summary>
        /// Unlike the methods above, this one does not test selected, so it reads both associated
        /// combinations every time it is called. It keeps the point with the largest absolute
        /// combined action. The result stores that absolute value as maxTotalAction, while the QPR
        /// and Newmark parts keep their signs.
        /// </summary>
        public ExtremeResultGravitySeismic GetMaxAbsoluteAction(int barNumber, int numOfPtsDivision, double omega, double gammaOverstrenght, ActionType actionType)
        {
            ExtremeResultGravitySeismic result = new ExtremeResultGravitySeismic();

            // These locals hide the fields of the same name but read them through the properties,
            // so they refer to the same objects.
            QPRCombination associatedQPRCombination = GetAssociatedQPRCombination;
            SLVNewmark associatedSLVNewmark = GetAssociatedSLVNewmark;

            //Definizione variabili di appoggio
            double actionQPR = 0;
            double actionNewmark = 0;
            double actionTotal = 0;
            double absoluteActionTotal = 0;

            //Determinazione del valore massimo in valore assoluto per azione interna

            for (int j = 0; j <= numOfPtsDivision; j++)
            {
                actionQPR = associatedQPRCombination.GetPointActions(barNumber, numOfPtsDivision, j, actionType);
                actionNewmark = associatedSLVNewmark.GetPointActions(barNumber, numOfPtsDivision, j, actionType);
                // Taking the absolute value lets a large negative total win. For example, a QPR
                // action of -80 plus an amplified Newmark part of -40 gives 120, which beats a
                // total of +100 at another point.
                absoluteActionTotal = Math.Abs(actionQPR + 1.1 * gammaOverstrenght * omega * actionNewmark);

                // A strict comparison keeps the first point when several points have the same
                // magnitude; if every total is zero, the result is left unfilled.
                if (absoluteActionTotal > actionTotal)
                {
                    actionTotal = absoluteActionTotal;
                    result.maxQPRAction = actionQPR;
                    result.maxSeismicNewmarkAction = actionNewmark;
                    result.maxTotalAction = actionTotal;
                    result.qprCombinationName = associatedQPRCombination.GetCombinationName;
                    result.seismicNewmarkCombinationName = associatedSLVNewmark.Definition;
                    result.seismicCombination = this.GetCombinationName;
                }
            }
            return result;
        }


        /// <summary>
        /// Same positive-maximum search as GetMaxCompressionAxialForceByPoint, but without the
        /// selected check. The QPR name comes from GetCombinationName rather than name.
        /// </summary>
        public ExtremeResultGravitySeismic GetMaxCompression(int barNumber, int numOfPtsDivision, double omega, double gammaOverstrenght)
        {
            ExtremeResultGravitySeismic result = new ExtremeResultGravitySeismic();
            QPRCombination associatedQPRCombination = GetAssociatedQPRCombination;
            SLVNewmark associatedSLVNewmark = GetAssociatedSLVNewmark;
            //Definizione variabili di appoggio
            double action_QPR = 0;
            double action_Newmark = 0;
            double action_total = 0;
            double maxAlongCompression = 0;
            ActionType actionType = ActionType.N;


            for (int j = 0; j <= numOfPtsDivision; j++)
            {
                action_QPR = associatedQPRCombination.GetPointActions(barNumber, numOfPtsDivision, j, actionType);
                action_Newmark = associatedSLVNewmark.GetPointActions(barNumber, numOfPtsDivision, j, actionType);
                action_total = action_QPR + 1.1 * gammaOverstrenght * omega * action_Newmark;
                if (action_total > maxAlongCompression)
                {
                    maxAlongCompression = action_total;
                    result.maxQPRAction = action_QPR;
                    result.maxSeismicNewmarkAction = action_Newmark;
                    result.maxTotalAction = maxAlongCompression;
                    result.qprCombinationName = associatedQPRCombination.GetCombinationName;
                    result.seismicNewmarkCombinationName = associatedSLVNewmark.Definition;
                    result.seismicCombination = this.GetCombinationName;
                }
            }
            return result;
        }

        /// <summary>
        /// Overload with no amplification: the Newmark action is added to the QPR action unscaled.
        /// For example, 100 + 50 gives 150, where the factored overload would give 199 with
        /// gammaOverstrenght = 1.2 and omega = 1.5.
        /// </summary>
        public ExtremeResultGravitySeismic GetMaxCompression(int barNumber, int numOfPtsDivision)
        {
            ExtremeResultGravitySeismic result = new ExtremeResultGravitySeismic();
            QPRCombination associatedQPRCombination = GetAssociatedQPRCombination;
            SLVNewmark associatedSLVNewmark = GetAssociatedSLVNewmark;
            //Definizione variabili di appoggio
            double action_QPR = 0;
            double action_Newmark = 0;
            double action_total = 0;
            double maxAlongCompression = 0;
            ActionType actionType = ActionType.N;


            for (int j = 0; j <= numOfPtsDivision; j++)
            {
                action_QPR = associatedQPRCombination.GetPointActions(barNumber, numOfPtsDivision, j, actionType);
                action_Newmark = associatedSLVNewmark.GetPointActions(barNumber, numOfPtsDivision, j, actionType);
                // The plain sum is the only difference from the factored overload; the search and
                // the result fields are otherwise the same.
                action_total = action_QPR + action_Newmark;
                if (action_total > maxAlongCompression)
                {
                    maxAlongCompression = action_total;
                    result.maxQPRAction = action_QPR;
                    result.maxSeismicNewmarkAction = action_Newmark;
                    result.maxTotalAction = maxAlongCompression;
                    result.qprCombinationName = associatedQPRCombination.GetCombinationName;
                    result.seismicNewmarkCombinationName = associatedSLVNewmark.Definition;
                    result.seismicCombination = this.GetCombinationName;
                }
            }
            return result;
        }

        #endregion
    }
}
