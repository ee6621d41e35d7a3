/*
 * The rotation of one eccentric-bracing link is checked per selected seismic combination against a
 * limit that depends on whether the link is short, long or intermediate, and each result becomes a
 * report row. RotationResultList creates one RotationResult per selected combination and calls
 * CheckRotation with that combination's position among the selected ones. It then records an
 * envelope of the result with the largest absolute rotation.
 */
using Autodesk.REX.Framework;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008Schema;
using DM2008Steel.DM2008SLVCombinations.SLV;
using REX.Common;
using ROHTMLLib;
using System;
using System.Collections.Generic;

namespace DM2008Steel.DM2008EccentricBracingsFrames
{
    internal class RotationResult
    {
        /// <summary>
        /// These fields are filled only by CheckRotation and keep their default values until it
        /// runs.
        /// </summary>
        private int barNumber;
        private GeometryLinkType geometrylynkType;
        private LinkType linkType;
        private string combDefinition;
        private double rotation;
        private double rotationLimit;
        private bool verified;
        public double Rotation { get { return rotation; } }
        public bool Verified { get { return verified; } }
        public double RotationLimit { get { return rotationLimit; ; } }

        public RotationResult()
        {
        }

        public void CheckRotation(DM2008Link link, DM2008ECCElementsVerifications dm2008ElementsVerifications, int combinationIndex, SLVCombination slvCombination, double qx, double qy, double qz, double directionTolerance)
        {
            barNumber = link.GetBarNumber;
            geometrylynkType = link.GetGeometryLinkType;
            // combinationIndex counts only selected combinations. The same index is used for the
            // link's type and for both of its length limit lists.
            linkType = link.GetLinkType(combinationIndex);
            rotation = link.GetLinkRotation(dm2008ElementsVerifications, slvCombination, qx, qy, qz, directionTolerance);
            combDefinition = slvCombination.GetCombinationName;
            if(linkType == LinkType.SHORT)
            {
                rotationLimit = EccentricBracingCostants.ECCENTRIC_BRACING_MAX_TETA_SHORT_LINK;
                // The signed rotation is compared, so any negative rotation passes.
                verified = rotation <= EccentricBracingCostants.ECCENTRIC_BRACING_MAX_TETA_SHORT_LINK;
                return;
            }
            else if(linkType == LinkType.LONG)
            {
                rotationLimit = EccentricBracingCostants.ECCENTRIC_BRACING_MAX_TETA_LONG_LINK;
                verified = rotation <= EccentricBracingCostants.ECCENTRIC_BRACING_MAX_TETA_LONG_LINK;
                return;
            }
            else
            {
                // Intermediate links take a limit interpolated linearly in the link length e,
                // between this combination's short and long length limits. With limits 1.0 and 2.0
                // and e = 1.25 the factor is 0.25, so the limit lies a quarter of the way from the
                // short-link limit toward the long-link limit.
                double limitShortLink = link.GetShortLinkLenghtLimitList[combinationIndex];
                double limitLongLink = link.GetLongLinkLenghtLimitList[combinationIndex];
                double interpolation = (link.GetE - limitShortLink) / (limitLongLink - limitShortLink);
                rotationLimit = EccentricBracingCostants.ECCENTRIC_BRACING_MAX_TETA_SHORT_LINK - interpolation * (EccentricBracingCostants.ECCENTRIC_BRACING_MAX_TETA_SHORT_LINK - EccentricBracingCostants.ECCENTRIC_BRACING_MAX_TETA_LONG_LINK);
                verified = rotation <= rotationLimit;
            }
        }

        public void AddRotationNote(IXHTMLTable table, int rowIndex, REXUnits rexUnits)
        {
            table.AddRow();
            table.Cell[rowIndex, 1].AddText(barNumber.ToString());
            table.Cell[rowIndex, 2].AddText(GeometryLinkTypeToString());
            table.Cell[rowIndex, 3].AddText(LinkTypeToString());
            table.Cell[rowIndex, 4].AddText(combDefinition);
            table.Cell[rowIndex, 5].AddText(FormatFunctions.FormatValue(rexUnits, rotation, EUnitType.Dimensions_Angle, true));
            table.Cell[rowIndex, 6].AddText(FormatFunctions.FormatValue(rexUnits, rotationLimit, EUnitType.Dimensions_Angle, true));
            ImagesFunction.AddImageVerified(table.Cell[rowIndex, 7], verified);
        }

        private string GeometryLinkTypeToString()
        {
            // Returns an empty string for any value other than the two handled cases.
            // LinkTypeToString does the same for unhandled link types.
            string linkString = "";
            switch (geometrylynkType)
            {
                case GeometryLinkType.HORIZONTAL:
                    linkString = Resources.Strings.Texts.Horizontal_link;
                    break;
                case GeometryLinkType.VERTICAL:
                    linkString = Resources.Strings.Texts.Vertical_link;
                    break;
            }
            return linkString;
        }

        private string LinkTypeToString()
        {
            string linkString = "";
            switch (linkType)
            {
                case LinkType.SHORT:
                    linkString = Resources.Strings.Texts.Short;
                    break;
                case LinkType.INTERMEDIATE:
                    linkString = Resources.Strings.Texts.Intermediate;
                    break;
                case LinkType.LONG:
                    linkString = Resources.Strings.Texts.Long;
                    break;
            }
            return linkString;
        }
    }

    internal class RotationResultList : List<RotationResult>
    {
        private RotationEnvelope rotationEnvelope;
        public RotationEnvelope GetMaxRotation { get { return rotationEnvelope; } }
        public bool IsVerified
        {
            get
            {
                // An empty list counts as verified.
                foreach(RotationResult rr in this)
                {
                    if(!rr.Verified)
                    {
                        return false;
                    }
                }
                return true;
            }
        }


        public RotationResultList(DM2008ECCElementsVerifications dm2008ElementsVerifications, SLVCombinationsList slvCombinationList, DM2008Link link, double qx, double qy, double qz, double directionTolerance)
        {
            RotationResult rotationResult = new RotationResult();
            // This list is kept parallel to the results, so index below maps each result back to
            // the combination that produced it.
            List<SLVCombination> selectedCombinations = new List<SLVCombination>();
            int combinationIndex = 0;
            foreach (SLVCombination slvCombination in slvCombinationList)
            {
                if (slvCombination.selected)
                {
                    rotationResult = new RotationResult();
                    rotationResult.CheckRotation(link, dm2008ElementsVerifications, combinationIndex, slvCombination, qx, qy, qz, directionTolerance);
                    combinationIndex++;
                    this.Add(rotationResult);
                    selectedCombinations.Add(slvCombination);
                }
            }
            rotationEnvelope = new RotationEnvelope();
            // Starting from 0 with a strict comparison, the envelope keeps the first result with
            // the largest absolute rotation but stores its signed value. If the list is empty or
            // every rotation is 0, the name stays empty and both values stay 0.
            double localMaxRotation = 0;
            double localRotationLimit = 0;
            string localCombinationName = "";
            int index = 0;
            foreach (RotationResult rr in this)
            {
                if(Math.Abs(rr.Rotation) > Math.Abs(localMaxRotation))
                {
                    localMaxRotation = rr.Rotation;
                    localCombinationName = selectedCombinations[index].GetCombinationNameForResults;
                    localRotationLimit = rr.RotationLimit;
                }
                index++;
            }
            rotationEnvelope.combinationName = localCombinationName;
            rotationEnvelope.maxRotation = localMaxRotation;
            rotationEnvelope.rotationLimit = localRotationLimit;
        }
    }
}
