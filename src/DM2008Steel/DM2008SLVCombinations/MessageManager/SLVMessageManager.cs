/*
 * Collects warnings about SLV combinations so that each message code appears once, with every
 * affected combination listed after it. AddWarning looks for an SLVMessage with the same code and
 * adds the combination to it, or starts a new entry when none matches. SLVMessage drops
 * combinations whose name is already listed. ReportWarnings builds the text through ToString, one
 * line per code, and shows it in a warning box. Clear starts a fresh list, so warnings from
 * earlier runs are not reported again.
 */
using DM2008Steel.Resources.Strings;
using DM2008Steel.DM2008SLVCombinations.SLV;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DM2008Steel.DM2008SLVCombinations.MessageManager
{
    class SLVMessage
    {
        /// <summary>
        /// Holds at least one combination from construction on, and never two with the same
        /// GetCombinationName.
        /// </summary>
        private List<SLVCombination> slvCombinationList;
        private SLV_MESSAGE_CODE slvMessageCode;

        public SLVMessage(SLVCombination slvCombination, SLV_MESSAGE_CODE slvMessageCode)
        {
            slvCombinationList = new List<SLVCombination>();
            slvCombinationList.Add(slvCombination);
            this.slvMessageCode = slvMessageCode;
        }

        /// <summary>
        /// Duplicates are found by a linear scan comparing names, so the first combination added
        /// under a name is the one kept.
        /// </summary>
        public void AddSLVCombination(SLVCombination slvCombinationToAdd)
        {
            foreach (SLVCombination slvCmb in slvCombinationList)
            {
                if (slvCmb.GetCombinationName == slvCombinationToAdd.GetCombinationName)
                {
                    return;
                }
            }
            slvCombinationList.Add(slvCombinationToAdd);
        }

        public bool EqualMessageCode(SLV_MESSAGE_CODE slvMessageCode)
        {
             return (this.slvMessageCode==slvMessageCode);
        }

        /// <summary>
        /// The line is the localized text for the code followed by each combination name and a
        /// space, then CRLF. For example, codes ASSOCIATED_QPR_NOT_FOUND with combinations "12" and
        /// "15" give that resource text, then "12 15 ", then a line break.
        /// </summary>
        public override string ToString()
        {
            string semicolon = "\r\n";
            string spaceChar = "";
            foreach (SLVCombination slv in slvCombinationList)
            {
                spaceChar += slv.GetCombinationName + " ";
            }
            return (MessageCodeToGlobalString() + spaceChar + semicolon);
        }

        /// <summary>
        /// Codes other than the two handled here give an empty prefix, so only the names appear on
        /// the line.
        /// </summary>
        private string MessageCodeToGlobalString()
        {
            string strMessageCode = "";
            switch (slvMessageCode)
            {
                case SLV_MESSAGE_CODE.ASSOCIATED_QPR_NOT_FOUND:
                    strMessageCode = Texts.ASSOCIATED_QPR_NOT_FOUND;
                    break;
                case SLV_MESSAGE_CODE.ASSOCIATED_NEWMARK_NOT_FOUND:
                    strMessageCode = Texts.ASSOCIATED_NEWMARK_NOT_FOUND;
                    break;
            }
            return (strMessageCode);
        }
    }

    public class SLVMessageManager
    {
        private List<SLVMessage> slvMessageList;

        public SLVMessageManager()
        {
            slvMessageList = new List<SLVMessage>();
        }
        
        public void Clear()
        {
            slvMessageList = new List<SLVMessage>();
        }

        /// <summary>
        /// The search stops at the first entry with a matching code, which keeps exactly one
        /// SLVMessage per code in the list.
        /// </summary>
        public void AddWarning(SLVCombination slvCombination, SLV_MESSAGE_CODE slvMessageCode)
        {
            SLVMessage slvMessage = null;
            for (int i = 0; i < slvMessageList.Count; i++)
            {
                slvMessage = slvMessageList[i];
                if (slvMessage.EqualMessageCode(slvMessageCode))
                {
                    slvMessage.AddSLVCombination(slvCombination);
                    return;
                }
            }
            slvMessage = new SLVMessage(slvCombination, slvMessageCode);
            slvMessageList.Add(slvMessage);
        }

        public override string ToString()
        {
            string message = "";
            foreach (SLVMessage slvMessage in slvMessageList)
            {
                message += slvMessage.ToString();
            }
            return message;
        }

        /// <summary>
        /// Every stored message ends with CRLF, so the text is empty only when no warning has been
        /// added since construction or the last Clear.
        /// </summary>
        public void ReportWarnings()
        {
            string message = this.ToString();
            if (message != "")
            {
                MessageBox.Show(message, Texts.Caption_Warnings, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
