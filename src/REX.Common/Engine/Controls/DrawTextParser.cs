using System;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Common.Engine.Controls
{       
    public static class DrawTextParser
    {
        /// <summary>
        /// Find the length of text measured in pixels
        /// </summary>
        /// <param name="in_Text">the text that is going to be written</param>
        /// <param name="in_c">any element with handl</param>
        /// <param name="in_Font">font used for drawing text</param>
        /// <returns>the length of text measured in pixels</returns>
        public static int GetTextLength(string in_Text,Control in_c,Font in_Font)
        {
            // Needs a control with a handle; stringFormat is
            // never passed to MeasureString.
            using (Graphics gr = Graphics.FromHwnd(in_c.Handle))
            using (StringFormat stringFormat = new StringFormat(StringFormat.GenericTypographic))
            {
                return (int)Math.Ceiling(gr.MeasureString(in_Text, in_Font).Width);
            }

        }
        /// <summary>
        /// this method use for string analysys
        /// </summary>
        /// <param name="in_Text">text for analysys</param>
        /// <param name="in_TxtHeight">height of text</param>
        /// <returns>modified length of text</returns>
        public static int  GetTextLengthApproximate(string in_Text,int in_TxtHeight)
        {            
            char[] TextChars = in_Text.ToCharArray();
            double result = 0;
            //modified length of text
            foreach (char sign in TextChars)
            {
                result = result + GetCharLength(sign, in_TxtHeight);
            }
            // A rough estimate that needs no Graphics; ordinary characters count as a full text
            // height, so "1.5" with height 10 gives 23.
            return Convert.ToInt32(Math.Ceiling(result));
        }
        /// <summary>
        /// method calculate rough length of text sign
        /// </summary>
        /// <param name="in_Sign">sign</param>
        /// <param name="in_TxtHeight">height of text</param>
        /// <returns>length of text</returns>
        public static double GetCharLength(char in_Sign, int in_TxtHeight)
        {
            switch (in_Sign)
            {
                case '"':
                    //any double quotes mark
                    return 0.3 * in_TxtHeight;
                case ',':
                    goto case '"';
                case '.':
                    goto case '"';
                case ':':
                    goto case '"';
                case ';':
                    goto case '"';
                case '[':
                    goto case '"';
                case ']':
                    goto case '"';
                case '{':
                    goto case '"';
                case '|':
                    goto case '"';
                case '}':
                    goto case '"';
                case ' ':
                    //space
                     return 0.2 * in_TxtHeight;
                default:
                    //the others
                     return in_TxtHeight;

            }

        }      
    
    }
}
