using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using REX.Common;

namespace REX.Common.Robot.Design
{
    /// <summary>
    /// The module's naming rules of new families per culture, read from
    /// &lt;module folder&gt;/common/DesignSettings.xml:
    /// &lt;DesignSettings&gt;&lt;Family Name="rebar"&gt;&lt;Language Name="default" Metric="%d %s" Imperial="%d"/&gt;&lt;/Family&gt;&lt;/DesignSettings&gt;
    /// (in a template "%d" is the bar's number, "%s" its steel).
    /// </summary>
    internal class DesignSettings : REXExtensionObject
    {
        public DesignFamilies Families = new DesignFamilies();

        public DesignSettings(REXExtension Ext) : base(Ext)
        {
        }

        /// <summary>
        /// The settings file's path.
        /// </summary>
        public string FileName
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(DesignSettings).Assembly.Location), "common", "DesignSettings.xml"); }
        }

        /// <summary>
        /// Reads the families and their languages; false when the file is missing.
        /// </summary>
        public bool LoadSettings()
        {
            Families.Families.Clear();
            if (!File.Exists(FileName))
                return false;
            XElement root = XDocument.Load(FileName).Root;
            foreach (XElement family in root.Elements("Family"))
            {
                DesignFamilly designFamily = new DesignFamilly();
                designFamily.Name = (string)family.Attribute("Name") ?? "";
                foreach (XElement language in family.Elements("Language"))
                {
                    DesignLanguage designLanguage = new DesignLanguage();
                    designLanguage.Name = (string)language.Attribute("Name") ?? "";
                    designLanguage.Description.Metric = (string)language.Attribute("Metric") ?? "";
                    designLanguage.Description.Imperial = (string)language.Attribute("Imperial") ?? "";
                    designFamily.Languages.Add(designLanguage);
                }
                Families.Families.Add(designFamily);
            }
            return true;
        }
    }

    internal class DesignFamilies
    {
        public List<DesignFamilly> Families = new List<DesignFamilly>();
    }

    /// <summary>
    /// The naming rules of one kind of family (e.g. "rebar").
    /// </summary>
    internal class DesignFamilly
    {
        public string Name = "";
        public List<DesignLanguage> Languages = new List<DesignLanguage>();
    }

    /// <summary>
    /// The naming rule of one culture ("default" for any other).
    /// </summary>
    internal class DesignLanguage
    {
        public string Name = "";
        public DesignDescription Description = new DesignDescription();
    }

    /// <summary>
    /// The name templates in metric and imperial units.
    /// </summary>
    internal class DesignDescription
    {
        public string Metric = "";
        public string Imperial = "";
    }
}
