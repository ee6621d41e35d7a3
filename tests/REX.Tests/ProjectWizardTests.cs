/*
 * Drives both project wizard dialogs, REXWizardCommon and the classic REXWizard, as the template
 * wizard would, but without showing them. Each test builds fresh settings, makes a form on them,
 * calls SetFrom with a replacement map that carries the project name, changes the form's fields
 * found by name, and calls SetTo. It then checks what SetTo wrote back into the same settings
 * object. The checks run after the form is disposed, because they read the settings, not the form.
 * One test changes a machine registry value and puts it back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using Microsoft.Win32;
using REX.ProjectWizard;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// Part 046: both versions of the project wizard's dialog, driven as the template wizard drives them
    /// (SetFrom, the user's choices in the dialog's fields, SetTo) without showing them.
    /// </summary>
    public class ProjectWizardTests
    {
        /// <summary>
        /// Builds new settings on every call, so one test's changes never reach another. Tests
        /// expect the first category, Analysis, to be the one chosen, and the default culture it-IT
        /// to be the classic dialog's starting language.
        /// </summary>
        private static WizardSettings Settings()
        {
            WizardSettings settings = new WizardSettings { BaseCultureInfoName = "en-US", DefaultCultureInfoName = "it-IT", VersionName = "2024" };
            settings.Texts["MyExtension"] = "My extension";
            settings.Texts["MyVendorId"] = "VENDOR";
            settings.Texts["MyVendorDescription"] = "Vendor description";
            settings.SupportedLanguages["en-US"] = "English";
            settings.SupportedLanguages["it-IT"] = "Italian";
            settings.SupportedLanguages["fr-FR"] = "French";
            settings.Categories["Analysis"] = "Analysis extensions";
            settings.Categories["Design"] = "Design extensions";
            // Each wizard-type context's condition is its name in upper case, so Layout3 becomes
            // LAYOUT3, which is the form it takes in GeneralContexts.
            foreach (string name in new[] { "UserInterface", "ExtensionsIntegration", "Layout0", "Layout1", "Layout2", "Layout3", "APPSTORE" })
                settings.Contexts.Add(new ContextData { Name = name, Condition = name.ToUpperInvariant(), WizardType = true });
            // BIMHost and Geometry start checked, and the first test keeps both. Their conditions
            // share REX_BIM, which the expected defines list only once.
            settings.Contexts.Add(new ContextData { Name = "BIMHost", Description = "BIM host API", Condition = "BIM;REX_BIM", Checked = true });
            settings.Contexts.Add(new ContextData { Name = "AnalysisHost", Description = "Analysis host API", Condition = "ANALYSIS;REX_ANALYSIS" });
            settings.Contexts.Add(new ContextData { Name = "Geometry", Description = "Geometry classes", Condition = "REX_GEOMETRY;REX_BIM", Checked = true });
            // Hidden, so the classic dialog's context list must leave it out.
            settings.Contexts.Add(new ContextData { Name = "Internal", Description = "Hidden context", Condition = "INTERNAL", Hide = true });
            settings.Options.Add(new ProjectOption { Name = "LanguagesSupport", Description = "Localizable", Supported = true });
            settings.Options.Add(new ProjectOption { Name = "UserInterface", Description = "User interface", Supported = true });
            settings.Options.Add(new ProjectOption { Name = "RevitStructure", Description = "Structure", Context = "BIMHost", Supported = true });
            // The only host option that is not supported at the start, which is why checkBoxRAC
            // opens unchecked.
            settings.Options.Add(new ProjectOption { Name = "RevitArchitecture", Description = "Architecture", Context = "BIMHost" });
            settings.Options.Add(new ProjectOption { Name = "RevitMEP", Description = "MEP", Context = "BIMHost", Supported = true });
            // Tied to AnalysisHost, which starts unchecked, so the classic dialog lists it only
            // after that context is checked.
            settings.Options.Add(new ProjectOption { Name = "AnalysisResults", Description = "Analysis results", Context = "AnalysisHost", Supported = true });
            return settings;
        }

        /// <summary>
        /// SetFrom needs the $projectname$ key: an empty map throws KeyNotFoundException, as the
        /// last test shows.
        /// </summary>
        private static Dictionary<string, string> Replacements()
        {
            return new Dictionary<string, string> { { "$projectname$", "MyProject" } };
        }

        /// <summary>
        /// Searches child controls too. Single() fails the test if the name is missing or appears
        /// more than once.
        /// </summary>
        private static T Field<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Returns the form with SetFrom already run on it, so its fields are filled; the caller
        /// disposes it.
        /// </summary>
        private static REXWizardCommon ContextDialog(WizardSettings settings, REXPresentationTechnologyType technology = REXPresentationTechnologyType.WPF)
        {
            REXWizardCommon form = new REXWizardCommon(settings, "REVIT", technology);
            // SetFrom takes the map by ref, so it has to be a local variable.
            Dictionary<string, string> replacements = Replacements();
            ((IREXWizard)form).SetFrom(true, ref replacements);
            return form;
        }

        private static void SetTo(IREXWizard wizard)
        {
            Dictionary<string, string> replacements = Replacements();
            wizard.SetTo(ref replacements);
        }

        /// <summary>
        /// Keeps the order of the contexts list, because the tests compare ordered arrays.
        /// </summary>
        private static string[] CheckedContexts(WizardSettings settings)
        {
            return settings.Contexts.Where(c => c.Checked).Select(c => c.Name).ToArray();
        }

        [Fact]
        public void ContextDialog_SetFromFillsItsFields_AndSetToWritesTheUsersChoicesIntoTheSettings()
        {
            WizardSettings settings = Settings();
            using (REXWizardCommon form = ContextDialog(settings))
            {
                // The short description starts as the project name taken from the replacements.
                Assert.Equal("MyProject", Field<TextBox>(form, "textBoxDsc").Text);
                Assert.Equal("VENDOR", Field<TextBox>(form, "textBoxVendorId").Text);
                // The first category.
                Assert.Equal("Analysis", Field<TextBox>(form, "textBoxCategoryId").Text);
                // Each host checkbox mirrors its option's Supported flag: RevitStructure is
                // supported and RevitArchitecture is not.
                Assert.True(Field<CheckBox>(form, "checkBoxRST").Checked);
                Assert.False(Field<CheckBox>(form, "checkBoxRAC").Checked);

                Field<TextBox>(form, "textBoxDsc").Text = "Short name";
                Field<CheckBox>(form, "checkBoxRAC").Checked = true;
                Field<CheckBox>(form, "checkBoxMEP").Checked = false;
                Field<CheckBox>(form, "checkBoxMenu").Checked = true;
                Field<CheckBox>(form, "checkBoxToolbar").Checked = true;
                // The Release radio leads to a bin folder of bin\Release.
                Field<RadioButton>(form, "radioButtonVRelease").Checked = true;
                // With the UI box on, index 2 picks Layout3; the theory below maps 0 to Layout1
                // and 1 to Layout2.
                Field<ComboBox>(form, "rexImageComboBoxLayouts").SelectedIndex = 2;
                SetTo(form);
            }

            Assert.Equal("MyProject", settings.ProjectName);
            Assert.Equal("Short name", settings.ModuleDescription);
            // Only the short description takes the edited text; the full description keeps the
            // project name.
            Assert.Equal("MyProject", settings.ModuleFullDescription);
            Assert.Equal("Analysis", settings.ModuleCategoryName);
            Assert.Equal("Analysis extensions", settings.ModuleCategoryDescription);
            Assert.Equal("VENDOR", settings.ModuleVendorId);
            Assert.Equal("Vendor description", settings.ModuleVendorDescription);
            // The culture expected here is the base culture, en-US, even though the settings'
            // default is it-IT.
            Assert.Equal("en-US", settings.CurrentCultureInfoName);
            Assert.Equal(@"bin\Release", settings.ProjectBinFolder);
            Assert.Equal("Button", settings.UIType);
            Assert.EndsWith(@"\Addins\2024", settings.RevitAddinPath);
            // Unchecking MEP produces this visibility line.
            Assert.Equal("    <VisibilityMode>NotVisibleInMEP</VisibilityMode>" + Environment.NewLine, settings.ModuleRevitVisibility);
            // Menu and toolbar each add their flag, and FormFixed is part of the line too.
            Assert.Equal("    Layout.ConstOptionsByEnum |= REXUI.SetupOptions.Menu | REXUI.SetupOptions.ToolBar | REXUI.SetupOptions.FormFixed;" + Environment.NewLine,
                settings.SourceExtensionLayoutOptions);
            // The wizard contexts come first, then BIMHost and Geometry, which were checked from
            // the start.
            Assert.Equal(new[] { "UserInterface", "Layout3", "BIMHost", "Geometry" }, CheckedContexts(settings));
            // BIM;REX_BIM comes from BIMHost; Geometry adds only REX_GEOMETRY, since REX_BIM is
            // already there.
            Assert.Equal("BIM;REX_BIM;REX_GEOMETRY", settings.CompillationConditionsDefines);
            // The wizard contexts' conditions lead, followed by the same defines.
            Assert.Equal("USERINTERFACE;LAYOUT3;BIM;REX_BIM;REX_GEOMETRY", settings.GeneralContexts);
            // The checkboxes write back to their options: Architecture on, MEP off.
            Assert.True(settings.Options.Single(o => o.Name == "RevitArchitecture").Supported);
            Assert.False(settings.Options.Single(o => o.Name == "RevitMEP").Supported);
        }

        [Fact]
        public void ClassicDialog_SetFromFillsTheListsAndLanguages_AndSetToWritesTheUsersChoicesIntoTheSettings()
        {
            WizardSettings settings = Settings();
            using (REXWizard form = new REXWizard(settings))
            {
                Dictionary<string, string> replacements = Replacements();
                ((IREXWizard)form).SetFrom(true, ref replacements);
                ListView contexts = Field<ListView>(form, "listViewContexts");
                ListView options = Field<ListView>(form, "listViewOptions");

                // The default culture it-IT is shown by its name, Italian.
                Assert.Equal("Italian", Field<ComboBox>(form, "comboBoxLanguages").Text);
                // Joins the MyExtension text with the project name in brackets.
                Assert.Equal("My extension (MyProject)", Field<TextBox>(form, "textBoxFullDsc").Text);
                // Only the non-wizard contexts that are not hidden are listed, in settings order.
                Assert.Equal(new[] { "BIM host API", "Analysis host API", "Geometry classes" }, contexts.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.DoesNotContain("Analysis results", options.Items.Cast<ListViewItem>().Select(i => i.Text));

                // Checks Analysis host API; that lists its option, Analysis results, which the
                // next line looks up.
                contexts.Items[1].Checked = true;
                ListViewItem results = options.Items.Cast<ListViewItem>().Single(i => i.Text == "Analysis results");
                results.Checked = false;
                // Index 2 is French, so the culture becomes fr-FR.
                Field<ComboBox>(form, "comboBoxLanguages").SelectedIndex = 2;
                Field<CheckBox>(form, "checkBoxSetup").Checked = false;
                SetTo(form);
                // SetTo runs twice. The checks expect the same result as one call, each condition
                // listed once.
                SetTo(form);
            }

            Assert.Equal("fr-FR", settings.CurrentCultureInfoName);
            Assert.Equal("My extension", settings.ModuleDescription);
            Assert.Equal("Analysis", settings.ModuleCategoryName);
            Assert.False(settings.AddSetupProject);
            Assert.Equal(new[] { "BIMHost", "AnalysisHost", "Geometry" }, CheckedContexts(settings));
            // The defines follow the context order, with REX_BIM taken only from BIMHost.
            Assert.Equal("BIM;REX_BIM;ANALYSIS;REX_ANALYSIS;REX_GEOMETRY", settings.CompillationConditionsDefines);
            Assert.False(settings.Options.Single(o => o.Name == "AnalysisResults").Supported);
        }

        [Fact]
        public void ClassicDialog_OpensWithOneLanguage_AndKeepsTheUsersOptionChecksWhenAContextIsChecked()
        {
            // Only English remains, so the languages box opens on it.
            WizardSettings settings = Settings();
            settings.SupportedLanguages.Remove("it-IT");
            settings.SupportedLanguages.Remove("fr-FR");
            using (REXWizard form = new REXWizard(settings))
            {
                Dictionary<string, string> replacements = Replacements();
                ((IREXWizard)form).SetFrom(true, ref replacements);
                ListView options = Field<ListView>(form, "listViewOptions");

                Assert.Equal("English", Field<ComboBox>(form, "comboBoxLanguages").Text);
                // Unchecks Localizable before a context check refills the options; the check below
                // expects that choice to survive.
                options.Items.Cast<ListViewItem>().Single(i => i.Text == "Localizable").Checked = false;
                Field<ListView>(form, "listViewContexts").Items[1].Checked = true;
                Assert.False(options.Items.Cast<ListViewItem>().Single(i => i.Text == "Localizable").Checked);
            }
        }

        /// <summary>
        /// With the UI box off, the picked index is expected to be ignored and Layout0 chosen. With
        /// it on, index 0 gives Layout1 and index 1 gives Layout2.
        /// </summary>
        [Theory]
        [InlineData(false, 1, "Layout0")]
        [InlineData(true, 0, "Layout1")]
        [InlineData(true, 1, "Layout2")]
        public void ContextDialog_ChecksOneLayoutContext_FromTheUserInterfaceBoxAndTheLayoutPicked(bool userInterface, int layout, string context)
        {
            WizardSettings settings = Settings();
            using (REXWizardCommon form = ContextDialog(settings))
            {
                Field<CheckBox>(form, "checkBoxUI").Checked = userInterface;
                Field<ComboBox>(form, "rexImageComboBoxLayouts").SelectedIndex = layout;
                SetTo(form);
            }

            Assert.Equal(new[] { context }, CheckedContexts(settings).Where(c => c.StartsWith("Layout")));
            // The UserInterface option follows the UI box.
            Assert.Equal(userInterface, settings.Options.Single(o => o.Name == "UserInterface").Supported);
        }

        [Fact]
        public void ContextDialog_ExchangeSupport_ForcesIntegrationInCategoryMode_AndPackagesForTheStore()
        {
            WizardSettings settings = Settings();
            // Forms technology: the auto size box is expected to be disabled.
            using (REXWizardCommon form = ContextDialog(settings, REXPresentationTechnologyType.Forms))
            {
                Assert.False(Field<CheckBox>(form, "checkBoxAutoSize").Enabled);

                // The exchange check is expected to clear the add-in copy, turn integration on and
                // select category mode.
                Field<CheckBox>(form, "checkBoxExchange").Checked = true;

                Assert.False(Field<CheckBox>(form, "checkBoxCopyAddin").Checked);
                Assert.True(Field<CheckBox>(form, "checkBoxExteInt").Checked);
                Assert.True(Field<RadioButton>(form, "radioButtonCategory").Checked);
                SetTo(form);
            }

            // A store project fills the plugins path and leaves the add-in path and UI type empty.
            Assert.True(settings.AppStoreProject);
            Assert.EndsWith(@"\ApplicationPlugins\", settings.ApplicationPluginsPath);
            Assert.Equal("", settings.RevitAddinPath);
            Assert.Equal("", settings.UIType);
            Assert.Contains("APPSTORE", CheckedContexts(settings));
            Assert.Contains("ExtensionsIntegration", CheckedContexts(settings));
        }

        [Fact]
        public void ContextDialog_TakesTheVendorFromTheRegisteredOrganization()
        {
            const string key = @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows NT\CurrentVersion";
            // Saves the current value so the finally block can put the machine's setting back.
            object saved = Registry.GetValue(key, "RegisteredOrganization", null);
            Registry.SetValue(key, "RegisteredOrganization", "Org");
            try
            {
                using (REXWizardCommon form = ContextDialog(Settings()))
                {
                    Assert.Equal("Org", Field<TextBox>(form, "textBoxVendorId").Text);
                    // The vendor description is the organization followed by the machine and user
                    // names.
                    Assert.Equal("Org (" + Environment.MachineName + " / " + Environment.UserName + ")", Field<TextBox>(form, "textBoxVendorDescription").Text);
                }
            }
            finally
            {
                // If the value did not exist before, it is deleted rather than left as Org.
                if (saved != null)
                    Registry.SetValue(key, "RegisteredOrganization", saved);
                else
                    using (RegistryKey current = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion", true))
                        current.DeleteValue("RegisteredOrganization");
            }
        }

        [Fact]
        public void BothDialogs_NeedTheProjectName_AndACategory()
        {
            Dictionary<string, string> empty = new Dictionary<string, string>();
            WizardSettings noCategory = Settings();
            noCategory.Categories.Clear();
            Dictionary<string, string> replacements = Replacements();

            // An empty map lacks $projectname$, so both dialogs throw KeyNotFoundException.
            using (REXWizardCommon form = new REXWizardCommon(Settings(), "REVIT", REXPresentationTechnologyType.WPF))
                Assert.Throws<KeyNotFoundException>(() => ((IREXWizard)form).SetFrom(true, ref empty));
            using (REXWizard form = new REXWizard(Settings()))
                Assert.Throws<KeyNotFoundException>(() => ((IREXWizard)form).SetFrom(true, ref empty));
            // With no categories, both dialogs throw ArgumentOutOfRangeException, the classic one
            // also when SetFrom is called with false.
            using (REXWizardCommon form = new REXWizardCommon(noCategory, "REVIT", REXPresentationTechnologyType.WPF))
                Assert.Throws<ArgumentOutOfRangeException>(() => ((IREXWizard)form).SetFrom(true, ref replacements));
            using (REXWizard form = new REXWizard(noCategory))
                Assert.Throws<ArgumentOutOfRangeException>(() => ((IREXWizard)form).SetFrom(false, ref replacements));
        }
    }
}
