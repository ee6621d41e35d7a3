/*
 * Collects warnings for bars, grouped by message code. AddWarning adds the bar to the first stored
 * BarMessage whose code matches. If no stored message matches, it appends a new one, so bars that
 * share a code share one entry. ToString and DisplayMessage join the text of every entry, and
 * MessageForSingleBar returns the local text of the entries that contain one given bar.
 */
using System;
using System.Collections.Generic;
using RobotOM;
 
using System.Windows.Forms;
using DM2008Steel.Resources.Strings;


namespace DM2008Steel.DM2008BarMessageManager
{
    public class BarMessageManager
    {

        private List<BarMessage> messageList = null!;

        public BarMessageManager()
        {
            messageList = new List<BarMessage>();

        }

        public void Clear()
        {
            messageList = new List<BarMessage>();
        }

        public void AddWarning(int barNumber, BAR_MESSAGE_CODE messageCode)
        {
            BarMessage m = null!;
            //controllo se ci sono gia' dei messaggi
            for (int i = 0; i < messageList.Count; i++)
            {
                m = messageList[i];
                if (m.EqualMessageCode(messageCode))
                {
                    m.AddBar(barNumber);
                    // Returning here stops the same bar from also creating a new entry for this
                    // code.
                    return;
                }

            }
            m = new BarMessage(barNumber, messageCode);
            messageList.Add(m);
        }



        public String ToString(RobotApplication robotApp)
        {
            String message = "";

            foreach (BarMessage m in messageList)
            {
                message += m.ToString(robotApp);
            }
            return message;
        }


        public void DisplayMessage(RobotApplication robotApp)
        {
            // Empty text, for instance after Clear or with no warnings, means no box is shown.
            if (ToString(robotApp) != "")
                MessageBox.Show(ToString(robotApp), Texts.Warnings, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        public string MessageForSingleBar(int barNumber)
        {

            string localMessage = "";
            String carriageReturn = "\r\n";

          
            foreach (BarMessage m in messageList)
            {
                // Each matching entry adds one line ending in CR LF, so a bar found in no entry
                // gives an empty string.
                if(m.ContainsBar(barNumber))
                    localMessage = localMessage + m.MessageCodeToLocalString() +carriageReturn;
            }
            return localMessage;
        }
    }
}
