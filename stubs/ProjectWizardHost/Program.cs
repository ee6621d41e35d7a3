// Plays the development environment's template wizard host: as its project-template wizard starts
// (RunStarted with the replacements dictionary), it reads the template's wizard settings from a file,
// creates the project wizard's dialog, fills it (SetFrom), shows it and, once confirmed, has the dialog
// write its choices (SetTo), then prints the replacements and the settings the project is generated from.
// Usage: ProjectWizardHost <settings file> <project name> [<context> [Forms|WPF]]
//   With a context (REVIT, ...) the context version of the dialog shows, otherwise the classic one.
// Settings file:
//   <WizardSettings BaseCultureInfoName=".." DefaultCultureInfoName=".." VersionName="..">
//     <Text Key="..">..</Text> <Language Code="..">..</Language> <Category Id="..">..</Category>
//     <Context Name=".." Description=".." Condition="A;B" WizardType="false" Hide="false" Checked="false"/>
//     <Option Name=".." Description=".." Context=".." Supported="false" Hide="false"/>
//   </WizardSettings>
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.REX.Framework;
using REX.ProjectWizard;

namespace ProjectWizardHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: ProjectWizardHost <settings file> <project name> [<context> [Forms|WPF]]");
                return 2;
            }
            WizardSettings settings = ReadSettings(args[0]);
            Dictionary<string, string> replacements = new Dictionary<string, string>
            {
                { "$projectname$", args[1] },
                { "$safeprojectname$", args[1] },
            };

            Application.EnableVisualStyles();
            IREXWizard wizard;
            if (args.Length > 2)
            {
                REXPresentationTechnologyType technology = args.Length > 3
                    ? (REXPresentationTechnologyType)Enum.Parse(typeof(REXPresentationTechnologyType), args[3], true)
                    : REXPresentationTechnologyType.WPF;
                wizard = new REXWizardCommon(settings, args[2], technology);
            }
            else
            {
                wizard = new REXWizard(settings);
            }

            wizard.SetFrom(true, ref replacements);
            DialogResult result = wizard.ShowDialog();
            Console.WriteLine("Dialog result: " + result);
            if (result != DialogResult.OK)
                return 1;
            wizard.SetTo(ref replacements);

            foreach (KeyValuePair<string, string> replacement in replacements)
                Console.WriteLine(replacement.Key + " = " + replacement.Value);
            foreach (FieldInfo field in typeof(WizardSettings).GetFields())
            {
                if (field.FieldType == typeof(string) || field.FieldType == typeof(bool))
                    Console.WriteLine(field.Name + " = " + field.GetValue(settings));
            }
            foreach (ContextData context in settings.Contexts)
                Console.WriteLine("Context " + context.Name + ": Checked = " + context.Checked + ", WizardChecked = " + context.WizardChecked);
            foreach (ProjectOption option in settings.Options)
                Console.WriteLine("Option " + option.Name + ": Supported = " + option.Supported);
            return 0;
        }

        static WizardSettings ReadSettings(string file)
        {
            XElement root = XDocument.Load(file).Root;
            WizardSettings settings = new WizardSettings();
            settings.BaseCultureInfoName = (string)root.Attribute("BaseCultureInfoName") ?? "";
            settings.DefaultCultureInfoName = (string)root.Attribute("DefaultCultureInfoName") ?? "";
            settings.VersionName = (string)root.Attribute("VersionName") ?? "";
            foreach (XElement text in root.Elements("Text"))
                settings.Texts[(string)text.Attribute("Key")] = text.Value;
            foreach (XElement language in root.Elements("Language"))
                settings.SupportedLanguages[(string)language.Attribute("Code")] = language.Value;
            foreach (XElement category in root.Elements("Category"))
                settings.Categories[(string)category.Attribute("Id")] = category.Value;
            foreach (XElement context in root.Elements("Context"))
            {
                settings.Contexts.Add(new ContextData
                {
                    Name = (string)context.Attribute("Name") ?? "",
                    Description = (string)context.Attribute("Description") ?? "",
                    Condition = (string)context.Attribute("Condition") ?? "",
                    WizardType = (bool?)context.Attribute("WizardType") ?? false,
                    Hide = (bool?)context.Attribute("Hide") ?? false,
                    Checked = (bool?)context.Attribute("Checked") ?? false,
                });
            }
            foreach (XElement option in root.Elements("Option"))
            {
                settings.Options.Add(new ProjectOption
                {
                    Name = (string)option.Attribute("Name") ?? "",
                    Description = (string)option.Attribute("Description") ?? "",
                    Context = (string)option.Attribute("Context") ?? "",
                    Supported = (bool?)option.Attribute("Supported") ?? false,
                    Hide = (bool?)option.Attribute("Hide") ?? false,
                });
            }
            return settings;
        }
    }
}
