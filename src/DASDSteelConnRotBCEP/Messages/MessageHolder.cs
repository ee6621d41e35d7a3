/*
 * Declares an internal class whose instance and static constructors both run no code.
 */
using System.Windows.Forms;

using REX.Common;

namespace Messages
{
    internal class MessageHolder
    {
        public MessageHolder(string Message)
        {  
        }

        static MessageHolder()
        {
        }
    }
}
