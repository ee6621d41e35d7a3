using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008DuctilityClass;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008Schema;
using REX.Controls.Forms;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The NTC2008 behaviour factor calculator (part 051) as the analysis host starts it on the sample
    /// model ntc2008-secondary.xml: the masonry page (L1) and the steel page (L2) compute q, and their
    /// Save buttons store it in the model, where the steel checks read it.
    /// </summary>
    public class QCalculatorTests : ModuleHost
    {
        public QCalculatorTests()
        {
            extension = Start("NTC2008QCalculator", Sample("ntc2008-secondary.xml"));
        }

        private DM2008RobotSchema Saved()
        {
            return new DM2008RobotSchema(robot, "www.autodesk.com/robot/params/NTC2008QCalculator");
        }

        /// <summary>
        /// Reinforced masonry of a multi-storey building, not regular in elevation: au/a1 1.5,
        /// q0 = 2.5 * 1.5 = 3.75, Kr 0.8, q = 3.0.
        /// </summary>
        [Fact]
        public void MasonryQIsComputedAndSavedAsQx()
        {
            Control Masonry = Page("L1");
            Assert.Equal("2.8", Find<REXEditBox>(Masonry, "rexEditBoxMasonryQxy").Text.Split(' ')[0]);

            Find<RadioButton>(Masonry, "radioButtonMasonryGroup1Type2").Checked = true;
            Find<RadioButton>(Masonry, "radioButtonMasonryGroup2bType2").Checked = true;
            Find<CheckBox>(Masonry, "checkBoxMasonryReg").Checked = false;
            Find<Button>(Masonry, "buttonSaveQx").PerformClick();

            Assert.Equal(3.0, Saved().GetParameterDefinitionDefaultValue("Qx", 1.0), 6);
            Assert.StartsWith("Reinforced masonry multi-storey building; Kr = 0", Saved().GetParameterDefinitionDefaultValue("QxNotes", ""));
            Assert.Equal("MasonryReinf", Saved().GetParameterDefinitionDefaultValue("DuctilityClass", ""));
            // the steel checks take any class but CDA as CDB
            Assert.Equal(DM2008DuctilityType.CDB, new DuctilityClass(robot).ductilityType);
        }

        /// <summary>
        /// High ductility moment resisting frames, regular in plan, multi-storey with one bay: au/a1 1.2,
        /// q0 = 5 * 1.2 = 6.0, regular in elevation, q = 6.0; the vertical factor is always 1.5.
        /// </summary>
        [Fact]
        public void SteelQIsComputedAndSavedAsQyWithTheDuctilityClass()
        {
            Control Steel = Page("L2");
            Find<RadioButton>(Steel, "radioButtonSteelGroup1Type3").Checked = true;
            Find<RadioButton>(Steel, "radioButtonSteelGroup2Type1").Checked = true;
            Find<RadioButton>(Steel, "radioButtonSteelGroup3Type2").Checked = true;
            Find<Button>(Steel, "button2").PerformClick();
            Find<Button>(Steel, "button1").PerformClick();

            Assert.Equal(6.0, Saved().GetParameterDefinitionDefaultValue("Qy", 1.0), 6);
            Assert.Contains("AlfaU/Alfa1 = 1", Saved().GetParameterDefinitionDefaultValue("QyNotes", ""));
            Assert.Equal(1.5, Saved().GetParameterDefinitionDefaultValue("Qz", 1.0), 6);
            Assert.Equal("Steel structures", Saved().GetParameterDefinitionDefaultValue("QzNotes", ""));
            Assert.Equal(DM2008DuctilityType.CDA, new DuctilityClass(robot).ductilityType);
        }

        /// <summary>
        /// Without ductility q is 1.0 whatever the regularity.
        /// </summary>
        [Fact]
        public void SteelWithoutDuctilityHasQOne()
        {
            Control Steel = Page("L2");
            Find<RadioButton>(Steel, "radioButtonSteelGroup1Type2").Checked = true;
            Find<RadioButton>(Steel, "radioButtonSteelGroup1Type1").Checked = true;
            Find<Button>(Steel, "buttonSaveQx").PerformClick();

            Assert.Equal(1.0, Saved().GetParameterDefinitionDefaultValue("Qx", 0.0), 6);
            Assert.Equal("None", Saved().GetParameterDefinitionDefaultValue("DuctilityClass", ""));
        }

        /// <summary>
        /// A manual q under the lower limit (1.0) is refused by its box: leaving it puts the last
        /// accepted value back, and that value is the one saved.
        /// </summary>
        [Fact]
        public void AManualQOutOfItsLimitsIsRefused()
        {
            Control Masonry = Page("L1");
            Find<CheckBox>(Masonry, "checkBoxMasonryAutoQ").Checked = false;
            REXEditBox Q = Find<REXEditBox>(Masonry, "rexEditBoxMasonryQxy");
            Q.Focus();
            Q.Text = "0.5";
            Find<Button>(Masonry, "buttonSaveQy").Focus();
            Application.DoEvents();

            Assert.Equal("2.8", Q.Text.Split(' ')[0]);
            Find<Button>(Masonry, "buttonSaveQy").PerformClick();
            Assert.Equal(2.8, Saved().GetParameterDefinitionDefaultValue("Qy", 1.0), 6);
        }

        /// <summary>
        /// The choices of a page are kept when the user leaves it and shown again on return.
        /// </summary>
        [Fact]
        public void ThePagesKeepTheirChoices()
        {
            Control Masonry = Page("L1");
            Find<RadioButton>(Masonry, "radioButtonMasonryGroup1Type3").Checked = true;
            Page("L2");
            Masonry = Page("L1");

            Assert.True(Find<RadioButton>(Masonry, "radioButtonMasonryGroup1Type3").Checked);
            Assert.Equal("3.9", Find<REXEditBox>(Masonry, "rexEditBoxMasonryQxy").Text.Split(' ')[0]);
        }
    }
}
