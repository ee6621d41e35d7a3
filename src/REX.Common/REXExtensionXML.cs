/*
 * Declares an internal subclass of REXXMLHelper with no members of its own.
 */
using Autodesk.REX.Framework;
using System.Windows.Forms;
using REX.Common;

namespace REX.Common
{
    class REXExtensionXML : REXXMLHelper
    {
    }
}
