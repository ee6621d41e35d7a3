using System.IO;
using System.Xml.Serialization;
using Autodesk.ASD.Root;
using REX.Common;
using REX.ModelSynch;

namespace SynchRevitAddin
{
    /// <summary>
    /// The extension's data: the synchronization link, kept in the detailing program's drawing (the engine's
    /// extension data) under the link's name.
    /// </summary>
    internal class ExtensionData : REXData
    {
        public const string SynchLinkName = "DSynchRevit.SynchLink";
        private static readonly XmlSerializer LinkFormat = new XmlSerializer(typeof(SynLink));

        public ExtensionData(REXExtension Ext)
            : base(Ext)
        {
        }

        private IRbctDotGalrivo Drawing
        {
            get { return (IRbctDotGalrivo)((RevitSynchExtension)ThisExtension).CadProxy.GetGalrivo(); }
        }

        /// <summary>Fills the link from the drawing; a drawing without one leaves it as it is.</summary>
        public void GetSynchLink(ref SynLink link)
        {
            string Stored = Drawing.GetData(SynchLinkName);
            if (!string.IsNullOrEmpty(Stored))
            {
                link = (SynLink)LinkFormat.Deserialize(new StringReader(Stored));
            }
        }

        /// <summary>Keeps the link in the drawing.</summary>
        public void SetSynchLink(SynLink link)
        {
            StringWriter Text = new StringWriter();
            LinkFormat.Serialize(Text, link);
            Drawing.SetData(SynchLinkName, Text.ToString());
        }
    }

    /// <summary>The extension's results: the synchronization has none of its own beyond the models it changes.</summary>
    internal class ExtensionResults : REXResults
    {
        public ExtensionResults(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
