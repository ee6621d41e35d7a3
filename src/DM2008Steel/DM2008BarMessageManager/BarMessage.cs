/*
 * Collects the bar numbers that raised one message code and turns them into report text. Each
 * instance starts with one bar, and AddBar adds further bars for the same code. ContainsBar and
 * EqualMessageCode let a caller check whether an existing group already covers a bar or a code.
 * ToString needs a live Robot application whose project structure can create selections, and it
 * pairs the plural resource text with Robot's list of the bars. MessageCodeToLocalString gives the
 * singular text for the same code without touching Robot; both text methods read only the stored
 * code.
 */
using System;
using System.Collections.Generic;
using RobotOM;
using DM2008Steel.Resources.Strings;


namespace DM2008Steel.DM2008BarMessageManager
{
    /// <summary>
    /// Groups every bar that raised one message code, so each code is listed once with all its
    /// bars.
    /// </summary>
    class BarMessage
    {

        /// <summary>
        /// Holds no duplicates, because AddBar checks Contains before adding; the constructor seeds
        /// it with one bar, so it is never empty.
        /// </summary>
        List<int> barNumbers= null!;
        /// <summary>
        /// Set once in the constructor and never changed afterwards, so a group stands for exactly
        /// one code for its whole life. Both switch statements read it to pick their text.
        /// </summary>
        BAR_MESSAGE_CODE messageCode; 
  
        /// <summary>
        /// Takes the first bar that raised the code. The number is not checked, so zero or negative
        /// bar numbers are stored as given.
        /// </summary>
        public BarMessage(int barNumber, BAR_MESSAGE_CODE messageCode)
        {
            // Each group creates its own list, so bars added to one group never show up in
            // another.
            barNumbers = new List<int>();
            // Seeding with the first bar means a group built for bar 12 starts as [12]. ToString
            // therefore never builds a selection from an empty list.
            barNumbers.Add(barNumber);
            this.messageCode = messageCode;

        }

        /// <summary>
        /// A bar reported twice for the same code is ignored, so repeated checks on one bar do not
        /// lengthen the list.
        /// </summary>
        public void AddBar(int barNumber)
        {
            // Contains scans the whole list, so each addition costs time in proportion to the bars
            // already held. Adding 12 to [12, 15] leaves [12, 15] unchanged, while adding 20 gives
            // [12, 15, 20]. Bars keep the order in which they were first reported.
            if (!barNumbers.Contains(barNumber))
                barNumbers.Add(barNumber);
        }

        /// <summary>
        /// Only reports on this group's code. Nothing in this class stops the same bar from also
        /// being held by groups for other codes.
        /// </summary>
        public bool ContainsBar(int barNumber)
        {
            // Uses the default integer equality of List.Contains, so the lookup is an exact match
            // on the bar number.
            return barNumbers.Contains(barNumber);
            
        }

        /// <summary>
        /// Compares enum values, so the result depends only on the code and never on which bars the
        /// group holds.
        /// </summary>
        public bool EqualMessageCode(BAR_MESSAGE_CODE messageCode)
        {
            // True only when the argument equals the code stored at construction.
            if (this.messageCode == messageCode)
                return true;
            return false;
        }


        /// <summary>
        /// Builds one line from the grouped text and Robot's own selection text for the bars,
        /// ending in CRLF so lines stack in the message box.
        /// </summary>
        public String ToString(RobotApplication robotApp)
        {
            String carriageReturn = "\r\n";
            // A bar selection lets Robot format the numbers as its usual list text instead of
            // joining them by hand.
            RobotSelection barSel = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);

            // Each number is passed to the selection as text, one bar at a time. How the finished
            // list is written is left to Robot's ToText.
            foreach (int barNumber in barNumbers)
                barSel.AddText(barNumber.ToString());

            // The parts join in a fixed order: the grouped text, then Robot's bar list, then the
            // line break. If the code has no case in the switch, the line starts straight with the
            // bar list.
            return MessageCodeToGlobalString() + barSel.ToText() + carriageReturn;
        }


        /// <summary>
        /// Uses the plural resource texts, since this line speaks of a group of bars; a code with
        /// no case here gives an empty prefix.
        /// </summary>
        private String MessageCodeToGlobalString()
        {
            // This empty default is what an unmatched code returns, since the switch has no
            // default branch.
            string messageAsString = "";

            // Every case only assigns and then breaks, so nothing falls through and at most one
            // text is picked for the stored code.
            switch (messageCode)
            {
                // The grouped texts read from Texts carry plural names, while the codes keep
                // singular names. Each case pairs one code with its plural text.
                case BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS:
                    messageAsString = Texts.BARS_SECTION_INCORRECT_CLASS;
                    break;

                case BAR_MESSAGE_CODE.CONC_BRACING_CHS_INCORRET_D_ON_T:
                    messageAsString = Texts.CONC_BRACINGS_CHS_INCORRET_D_ON_T;
                    break;

                case BAR_MESSAGE_CODE.CONC_BRACING_SHS_RHS_INCORRET_B_ON_T:
                    messageAsString = Texts.CONC_BRACINGS_SHS_RHS_INCORRET_T_ON_H;
                    break;

                case BAR_MESSAGE_CODE.ECC_BRACING_NOT_AN_I_SECTION:
                    messageAsString = Texts.ECC_BRACINGS_NOT_AN_I_SECTION;
                    break;
                case BAR_MESSAGE_CODE.BAR_NOT_VERIFIED_AXIAL_FORCE:
                    messageAsString = Texts.BARS_NOT_VERIFIED_AXIAL_FORCE;
                    break;
                case BAR_MESSAGE_CODE.BAR_NOT_VERIFIED_SHEAR:
                    messageAsString = Texts.BARS_NOT_VERIFIED_SHEAR;
                    break;
                case BAR_MESSAGE_CODE.BAR_NOT_VERIFIED_BENDING:
                    messageAsString = Texts.BARS_NOT_VERIFIED_BENDING;
                    break;
                case BAR_MESSAGE_CODE.ECC_BRACING_ROTATION_TOO_HIGH:
                    messageAsString = Texts.ECC_BRACINGS_ROTATION_TOO_HIGH;
                    break;
                case BAR_MESSAGE_CODE.ECC_BRACING_HORIZONTAL_LINK_NO_BEAMS_CONNECTED:
                    messageAsString = Texts.ECC_BRACINGS_HORIZONTAL_LINK_NO_BEAMS_CONNECTED;
                    break;
                case BAR_MESSAGE_CODE.ECC_BRACING_HORIZONTAL_LINK_ONLY_ONE_BEAMS_CONNECTED:
                    messageAsString = Texts.ECC_BRACINGS_HORIZONTAL_LINK_ONLY_ONE_BEAMS_CONNECTED;
                    break;
                case BAR_MESSAGE_CODE.ECC_BRACING_HORIZONTAL_LINK_MORE_THAN_TWO_BEAMS_CONNECTED:
                    messageAsString = Texts.ECC_BRACINGS_HORIZONTAL_LINK_MORE_THAN_TWO_BEAMS_CONNECTED;
                    break;
                case BAR_MESSAGE_CODE.MRF_BEAM_INCORRECT_LOCAL_AXIS:
                    messageAsString = Texts.MRF_BEAMS_INCORRECT_LOCAL_AXIS;
                    break;
                case BAR_MESSAGE_CODE.MRF_COLUMN_NO_BEAMS:
                    messageAsString = Texts.MRF_COLUMNS_NO_BEAMS;
                    break;
                case BAR_MESSAGE_CODE.MRF_COLUMN_NED_ON_NPLRD_NOT_VERIFIED:
                    messageAsString = Texts.MRF_COLUMNS_NED_ON_NPLRD_NOT_VERIFIED;
                    break;
                case BAR_MESSAGE_CODE.MRF_COLUMN_VED_ON_VPLRD_NOT_VERIFIED:
                    messageAsString = Texts.MRF_COLUMNS_VED_ON_VPLRD_NOT_VERIFIED;
                    break;
                case BAR_MESSAGE_CODE.MRF_COLUMN_MED_ON_MNRD_NOT_VERIFIED:
                    messageAsString = Texts.MRF_COLUMNS_MED_ON_MNRD_NOT_VERIFIED;
                    break;
                case BAR_MESSAGE_CODE.BAR_SECTION_NOT_RECOGNIZED:
                    messageAsString = Texts.BARS_SECTION_NOT_RECOGNIZED;
                    break;
                case BAR_MESSAGE_CODE.CONC_BRACING_LANDA_Y:
                    messageAsString = Texts.CONC_BRACINGS_LANDA_Y;
                    break;
                case BAR_MESSAGE_CODE.CONC_BRACING_LANDA_Z:
                    messageAsString = Texts.CONC_BRACINGS_LANDA_Z;
                    break;
                case BAR_MESSAGE_CODE.CONC_BRACING_ELEMENT_NED_ON_NPLRD_NOT_VERIFIED:
                    messageAsString = Texts.CONC_BRACING_ELEMENTS_NED_ON_NPLRD_NOT_VERIFIED;
                    break;
                case BAR_MESSAGE_CODE.CONC_BRACING_NED_ON_NPLRD_NOT_VERIFIED:
                    messageAsString = Texts.CONC_BRACINGS_NED_ON_NPLRD_NOT_VERIFIED;
                    break;
                case BAR_MESSAGE_CODE.BAR_NOT_VERIFIED_AXIAL_FORCE_WITH_BUCKLING:
                    messageAsString = Texts.BARS_NOT_VERIFIED_AXIAL_FORCE_WITH_BUCKLING;
                    break;
                case BAR_MESSAGE_CODE.ECC_BRACING_NOT_VERIFIED:
                    messageAsString = Texts.ECC_BRACINGS_NOT_VERIFIED;
                    break;
                case BAR_MESSAGE_CODE.MATERIAL_NOT_RECOGNIZED:
                    messageAsString = Texts.MATERIALS_NOT_RECOGNIZED;
                    break;
                case BAR_MESSAGE_CODE.MNRD_SECTION_NOT_SUPPORTED_BY_CODE:
                    messageAsString = Texts.MNRD_SECTIONS_NOT_SUPPORTED_BY_CODE;
                    break;
                case BAR_MESSAGE_CODE.MRF_NODE_NO_BEAMS:
                    messageAsString = Texts.MRF_NODES_NO_BEAMS;
                    break;
                case BAR_MESSAGE_CODE.MRF_TOP_COLUMN_INCORRECT_LOCAL_AXIS:
                    messageAsString = Texts.MRF_TOP_COLUMNS_INCORRECT_LOCAL_AXIS;
                    break;






            }


            

            // The result has no trailing space or separator of its own. ToString adds Robot's list
            // directly after it, so any spacing must come from the resource text.
            return messageAsString;
        }
        /// <summary>
        /// Uses the singular resource texts for a report on one bar; a code with no case here
        /// returns an empty string.
        /// </summary>
        public String MessageCodeToLocalString()
        {
            // This empty default is returned for a code that has no case below, just as in the
            // grouped method.
            string messageAsString = "";
            // Lists the same codes in the same order as the grouped switch, each paired with a
            // singular-named text. A new code needs a case in both switches, or one of the two
            // outputs will come back empty for it.
            switch (messageCode)
            {
                case BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS:
                    messageAsString = Texts.BAR_SECTION_INCORRECT_CLASS;
                    break;

                case BAR_MESSAGE_CODE.CONC_BRACING_CHS_INCORRET_D_ON_T:
                    messageAsString = Texts.CONC_BRACING_CHS_INCORRET_D_ON_T;
                    break;

                case BAR_MESSAGE_CODE.CONC_BRACING_SHS_RHS_INCORRET_B_ON_T:
                    messageAsString = Texts.CONC_BRACING_SHS_RHS_INCORRET_T_ON_H;
                    break;

                case BAR_MESSAGE_CODE.ECC_BRACING_NOT_AN_I_SECTION:
                    messageAsString = Texts.ECC_BRACING_NOT_AN_I_SECTION;
                    break;

                // From here on the cases are written without blank lines between them, but each
                // still assigns one text and breaks.
                case BAR_MESSAGE_CODE.BAR_NOT_VERIFIED_AXIAL_FORCE:
                    messageAsString = Texts.BAR_NOT_VERIFIED_AXIAL_FORCE;
                    break;
                case BAR_MESSAGE_CODE.BAR_NOT_VERIFIED_SHEAR:
                    messageAsString = Texts.BAR_NOT_VERIFIED_SHEAR;
                    break;
                case BAR_MESSAGE_CODE.BAR_NOT_VERIFIED_BENDING:
                    messageAsString = Texts.BAR_NOT_VERIFIED_BENDING;
                    break;
                case BAR_MESSAGE_CODE.ECC_BRACING_ROTATION_TOO_HIGH:
                    messageAsString = Texts.ECC_BRACING_ROTATION_TOO_HIGH;
                    break;
                case BAR_MESSAGE_CODE.ECC_BRACING_HORIZONTAL_LINK_NO_BEAMS_CONNECTED:
                    messageAsString = Texts.ECC_BRACING_HORIZONTAL_LINK_NO_BEAMS_CONNECTED;
                    break;
                case BAR_MESSAGE_CODE.ECC_BRACING_HORIZONTAL_LINK_ONLY_ONE_BEAMS_CONNECTED:
                    messageAsString = Texts.ECC_BRACING_HORIZONTAL_LINK_ONLY_ONE_BEAMS_CONNECTED;
                    break;
                case BAR_MESSAGE_CODE.ECC_BRACING_HORIZONTAL_LINK_MORE_THAN_TWO_BEAMS_CONNECTED:
                    messageAsString = Texts.ECC_BRACING_HORIZONTAL_LINK_MORE_THAN_TWO_BEAMS_CONNECTED;
                    break;
                case BAR_MESSAGE_CODE.MRF_BEAM_INCORRECT_LOCAL_AXIS:
                    messageAsString = Texts.MRF_BEAM_INCORRECT_LOCAL_AXIS;
                    break;
                case BAR_MESSAGE_CODE.MRF_COLUMN_NO_BEAMS:
                    messageAsString = Texts.MRF_COLUMN_NO_BEAMS;
                    break;
                case BAR_MESSAGE_CODE.MRF_COLUMN_NED_ON_NPLRD_NOT_VERIFIED:
                    messageAsString = Texts.MRF_COLUMN_NED_ON_NPLRD_NOT_VERIFIED;
                    break;
                case BAR_MESSAGE_CODE.MRF_COLUMN_VED_ON_VPLRD_NOT_VERIFIED:
                    messageAsString = Texts.MRF_COLUMN_VED_ON_VPLRD_NOT_VERIFIED;
                    break;
                case BAR_MESSAGE_CODE.MRF_COLUMN_MED_ON_MNRD_NOT_VERIFIED:
                    messageAsString = Texts.MRF_COLUMN_MED_ON_MNRD_NOT_VERIFIED;
                    break;
                case BAR_MESSAGE_CODE.BAR_SECTION_NOT_RECOGNIZED:
                    messageAsString = Texts.BAR_SECTION_NOT_RECOGNIZED;
                    break;
                case BAR_MESSAGE_CODE.CONC_BRACING_LANDA_Y:
                    messageAsString = Texts.CONC_BRACING_LANDA_Y;
                    break;
                case BAR_MESSAGE_CODE.CONC_BRACING_LANDA_Z:
                    messageAsString = Texts.CONC_BRACING_LANDA_Z;
                    break;
                case BAR_MESSAGE_CODE.CONC_BRACING_ELEMENT_NED_ON_NPLRD_NOT_VERIFIED:
                    messageAsString = Texts.CONC_BRACING_ELEMENT_NED_ON_NPLRD_NOT_VERIFIED;
                    break;
                case BAR_MESSAGE_CODE.CONC_BRACING_NED_ON_NPLRD_NOT_VERIFIED:
                    messageAsString = Texts.CONC_BRACING_NED_ON_NPLRD_NOT_VERIFIED;
                    break;
                // The buckling case is separate from the plain axial force case, so the two
                // failures give different texts even for the same bar.
                case BAR_MESSAGE_CODE.BAR_NOT_VERIFIED_AXIAL_FORCE_WITH_BUCKLING:
                    messageAsString = Texts.BAR_NOT_VERIFIED_AXIAL_FORCE_WITH_BUCKLING;
                    break;
                case BAR_MESSAGE_CODE.ECC_BRACING_NOT_VERIFIED:
                    messageAsString = Texts.ECC_BRACING_NOT_VERIFIED;
                    break;
                case BAR_MESSAGE_CODE.MATERIAL_NOT_RECOGNIZED:
                    messageAsString = Texts.MATERIAL_NOT_RECOGNIZED;
                    break;
                case BAR_MESSAGE_CODE.MNRD_SECTION_NOT_SUPPORTED_BY_CODE:
                    messageAsString = Texts.MNRD_SECTION_NOT_SUPPORTED_BY_CODE;
                    break;
                case BAR_MESSAGE_CODE.MRF_NODE_NO_BEAMS:
                    messageAsString = Texts.MRF_NODE_NO_BEAMS;
                    break;
                // Last case in the switch. Any code after it in the enum falls through to the
                // empty default.
                case BAR_MESSAGE_CODE.MRF_TOP_COLUMN_INCORRECT_LOCAL_AXIS:
                    messageAsString = Texts.MRF_TOP_COLUMN_INCORRECT_LOCAL_AXIS;
                    break;
            }




            // Unlike ToString, the result carries no bar list and no line break. A caller
            // reporting one bar must add the bar number and any separator itself.
            return messageAsString;
        }


    }
}
