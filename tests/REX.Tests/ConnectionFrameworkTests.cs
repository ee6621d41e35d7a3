/*
 * A small connection module is built in process so the framework can be driven without a real
 * joint module. TestApplication creates a TestExtension, whose InitFactory hands out a TestFactory
 * only in the Robot context. TestData serializes a TestPart, and TestPage binds that part's length
 * to a unit field. Start fills a REXContext with the host type, an optional RobotApplication and a
 * TestSystem whose error list only keeps names, and then requires Create to succeed. The last test
 * writes a small model XML, opens it through RobotApplicationClass and shows its joints in the
 * shared joint component.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.API.Steel;
using REX.Common;
using REX.Common.Robot.Components;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;
using REX.Controls.Common;
using REX.Controls.Forms;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The steel connection framework the joint modules rest on: a page's steps by context, its unit fields and
    /// their refusal of a value out of range, the host's commands reaching the context's factory, the data's
    /// serialization by member names, and the shared joint components on a model's joint.
    /// </summary>
    public class ConnectionFrameworkTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string work = Path.Combine(Path.GetTempPath(), "rex-conn-" + Guid.NewGuid().ToString("N"));

        public ConnectionFrameworkTests()
        {
            Directory.CreateDirectory(work);
        }

        public void Dispose()
        {
            // The delete is recursive, so it also removes the model file written into the folder.
            Directory.Delete(work, true);
        }

        #region a connection module

        private class TestSystem : IREXSystem
        {
            public REXContext Context { get; set; }
            /// <summary>
            /// Modules, Tools and Resources return null; Errors returns a TestErrors created along
            /// with the system.
            /// </summary>
            public IREXSystemModules Modules { get { return null; } }
            public IREXSystemTools Tools { get { return null; } }
            public IREXSystemResources Resources { get { return null; } }
            public IREXSystemErrors Errors { get; } = new TestErrors();
        }

        private class TestErrors : IREXSystemErrors
        {
            /// <summary>
            /// Only error names are kept; descriptions, tags, images and levels are dropped. Count
            /// and Is are both read from this list, so Is becomes true as soon as one error has
            /// been added.
            /// </summary>
            private readonly List<string> names = new List<string>();
            public void AddError(string Name, string Description, object Tag) { names.Add(Name); }
            public void AddError(string Name, string Description, object Tag, object ErrorImage) { names.Add(Name); }
            public void AddError(string Name, string Description, object Tag, REXErrorLevel Level) { names.Add(Name); }
            public object GetTag(string Name) { return null; }
            public string GetDescription(string Name) { return ""; }
            public void Clear() { names.Clear(); }
            public int Count { get { return names.Count; } }
            public bool Is { get { return names.Count > 0; } }
            public string Caption { get; set; }
            public void Show(bool Modal, object Parent) { }
            public void Close() { }
            public REXErrorContext Context { get; set; }
            /// <summary>
            /// The empty accessors discard subscribers, so no handler ever runs.
            /// </summary>
            public event REXErrorsEventHandler ErrorsEventHandler { add { } remove { } }
        }

        /// <summary>
        /// The enum lets the round-trip test check that an enum member comes back from
        /// serialization.
        /// </summary>
        public enum Kind { Fixed, Pinned }

        private class TestPart : REXSerializableObject
        {
            public Kind kind;
            public double length;
            public string material = "";
            public List<double> spacings = new List<double>();

            /// <summary>
            /// The base class serializes the members named in this list. kind, length and material
            /// go through it as they are, while spacings is handed to the special-member hooks
            /// below.
            /// </summary>
            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string> { "kind", "length", "material", "spacings" };
            }

            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                // Returning false leaves every other member to the base class. For spacings { 0.1,
                // 0.25 } the stream gets the count 2 and then the two doubles.
                if (member != "spacings") return false;
                Data.Write(spacings.Count);
                spacings.ForEach(Data.Write);
                return true;
            }

            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                // A new list is made so that loaded entries are not appended to old ones; a count
                // of 0 leaves the list empty.
                if (member != "spacings") return false;
                spacings = new List<double>();
                for (int count = Data.ReadInt32(); count > 0; count--) spacings.Add(Data.ReadDouble());
                return true;
            }
        }

        private class TestData : REXConnectionData<TestData>
        {
            public TestPart Part = new TestPart();

            /// <summary>
            /// VersionCurrent is passed to the part on saving, and VersionLoaded is used on
            /// loading.
            /// </summary>
            public TestData(REXExtension Ext) : base(Ext) { VersionCurrent = 1; }

            protected override bool OnSave(ref BinaryWriter Data)
            {
                // The part is written only when the serialize context includes the connection, and
                // the additional parameters only when it includes them and they are set. OnLoad
                // checks the same conditions in the same order, otherwise it would read the stream
                // out of step.
                if (IfSerializeConnection()) Part.OnSave(ref Data, VersionCurrent);
                if (IfSerializeAdditional() && AdditionalParameters != null) AdditionalParameters.OnSave(ref Data, VersionCurrent);
                return true;
            }

            protected override bool OnLoad(ref BinaryReader Data)
            {
                if (IfSerializeConnection()) Part.OnLoad(ref Data, VersionLoaded);
                // When AdditionalParameters is null the load skips it, which is why the round-trip
                // test gives the reader a fresh TestPart.
                if (IfSerializeAdditional() && AdditionalParameters != null) AdditionalParameters.OnLoad(ref Data, VersionLoaded);
                return true;
            }
        }

        private class TestFactory : REXConnectionBaseFactory<TestData, TestExtension>
        {
            public readonly List<string> Commands = new List<string>();

            public TestFactory(REXExtension Ext) : base(Ext) { }

            public override object OnCommand(ref REXCommand CommandStruct)
            {
                // Any other command type gets null, which TestExtension.OnCommand takes as
                // unanswered and passes on to the base. Answered commands record their string and
                // return true.
                if (CommandStruct.Command != REXCommandType.Command) return null;
                Commands.Add((string)CommandStruct.CommandObject);
                return true;
            }

            /// <summary>
            /// The extension's CodeNumber is expected to match this value once the factory exists.
            /// </summary>
            public override JointCodeNumber GetCodeNumber() { return JointCodeNumber.EURO; }
        }

        private class TestExtension : ConnectionExtension<TestData, TestExtension>
        {
            public TestExtension(REXApplication App) : base(App) { }

            public override REXConnectionBaseFactory<TestData, TestExtension> InitFactory(ESteelConnectionContext context)
            {
                // Only REX_FROM_ROBOT gets a factory, so a Revit-hosted start has a null
                // CurrentFactory.
                return context == ESteelConnectionContext.REX_FROM_ROBOT ? new TestFactory(this) : null;
            }

            public override TestData CreateEmptyData() { return new TestData(this); }

            public override REXResults GetResults() { return new REXResults(this); }

            // as the joint modules do: the context's factory answers first, the base takes what it leaves
            public override object OnCommand(ref REXCommand CommandStruct)
            {
                // A null result, whether from a missing factory or an unhandled command, falls
                // through to the base class.
                object result = CurrentFactory != null ? CurrentFactory.OnCommand(ref CommandStruct) : null;
                return result ?? base.OnCommand(ref CommandStruct);
            }
        }

        private class TestApplication : REXApplication
        {
            public readonly TestExtension Ext;

            public TestApplication() { Ext = new TestExtension(this); }

            public override REXExtension GetExtension() { return Ext; }
        }

        /// <summary>A page whose common step shows the part's length in a unit field that must be positive.</summary>
        private class TestPage : UserControlBaseClass<TestData, TestExtension>
        {
            public readonly REXEditBox LengthBox = new REXEditBox();
            /// <summary>
            /// Steps records the SetDialog steps in the order they run, so a test can check which
            /// steps ran for each host.
            /// </summary>
            public readonly List<string> Steps = new List<string>();

            public TestPage(REXExtension Ext) : base(Ext)
            {
                Controls.Add(LengthBox);
                InitializeControl();
            }

            protected override void InitializeControl_Common()
            {
                // Registers the box as a length field. The EPS lower limit on base values is why
                // typing -2 puts the box in the eRANGE_MIN state.
                DFM.AddUnitObject(LengthBox, EUnitType.Dimensions_Length);
                DFM.SetBaseMinValue(LengthBox, true, EPS);
            }

            /// <summary>
            /// The Common step records itself and shows the stored length, given in base units.
            /// </summary>
            protected override void SetDialog_Common() { Steps.Add("Common"); DFM.SetDataBase(LengthBox, ThisData.Part.length); }
            /// <summary>
            /// The step is recorded before the base step runs.
            /// </summary>
            protected override void SetDialog_CodeIndependent() { Steps.Add("CodeIndependent"); base.SetDialog_CodeIndependent(); }
            /// <summary>
            /// When the box is in the range error state, the value read back is the last valid one,
            /// as the out-of-range test shows.
            /// </summary>
            protected override void SetData_Common() { ThisData.Part.length = DFM.GetDataBase(LengthBox); }
        }

        private static TestApplication Start(REXInterfaceType Product, RobotApplication Robot = null)
        {
            REXContext context = new REXContext();
            // Tests without a model pass null, so the context carries no RobotApplication.
            context.Product.Objects["RobotApplication"] = Robot;
            context.Extension.Name = "TestJoint";
            context.Engine.System = new TestSystem();
            context.Product.Type = Product;
            TestApplication app = new TestApplication();
            // Create must succeed; if it did not, no test could reach the extension.
            Assert.True(app.Create(ref context));
            return app;
        }

        #endregion

        [Fact]
        public void APageShowsAndTakesBackItsValueAndItsFieldRefusesAValueOutOfRange()
        {
            TestExtension ext = Start(REXInterfaceType.Robot).Ext;
            ext.ThisData.Part.length = 0.45;
            using (TestPage page = new TestPage(ext))
            {
                page.SetDialog();
                // Under the Robot host only the Common step runs.
                Assert.Equal(new[] { "Common" }, page.Steps);
                Assert.Equal(0.45, page.LengthBox.GetValue(), 9);

                // A valid typed value reaches the data only through SetData.
                page.LengthBox.Text = "0.6";
                page.SetData();
                Assert.Equal(0.6, ext.ThisData.Part.length, 9);

                // below the lower limit: the field shows the error and keeps its last valid value
                page.LengthBox.Text = "-2";
                Assert.Equal(EControlState.eRANGE_MIN, page.LengthBox.GetState());
                page.SetData();
                Assert.Equal(0.6, ext.ThisData.Part.length, 9);
            }
        }

        [Fact]
        public void OutsideTheAnalysisHostAPageRunsItsCodeIndependentStepAndThereIsNoFactory()
        {
            // Under the Revit host there is no factory, and the extension does not report a Robot
            // context.
            TestExtension ext = Start(REXInterfaceType.Revit).Ext;
            Assert.Null(ext.CurrentFactory);
            Assert.False(ext.IsRobotContext);
            using (TestPage page = new TestPage(ext))
            {
                page.SetDialog();
                // The CodeIndependent step runs before Common.
                Assert.Equal(new[] { "CodeIndependent", "Common" }, page.Steps);
            }
        }

        [Fact]
        public void TheHostsCommandsReachTheFactoryOfTheAnalysisHost()
        {
            TestApplication app = Start(REXInterfaceType.Robot);
            TestFactory factory = Assert.IsType<TestFactory>(app.Ext.CurrentFactory);
            Assert.Equal(JointCodeNumber.EURO, app.Ext.CodeNumber);

            // The commands are sent one by one through the extension; each must come back true,
            // and the factory must record them in the order they were sent.
            foreach (string command in new[] { "RASS:Refresh", "RASS:CodeChanged", "RASS:UpdateJointsNoName" })
            {
                REXCommand Cmd = new REXCommand(REXCommandType.Command, command);
                Assert.Equal(true, app.Ext.Command(ref Cmd));
            }

            Assert.Equal(new[] { "RASS:Refresh", "RASS:CodeChanged", "RASS:UpdateJointsNoName" }, factory.Commands);
        }

        [Fact]
        public void TheDataComesBackFromItsSerializationByMemberNames()
        {
            TestExtension ext = Start(REXInterfaceType.Robot).Ext;
            TestData data = ext.ThisData;
            data.Part.kind = Kind.Pinned;
            data.Part.length = 0.35;
            data.Part.material = "S355";
            data.Part.spacings = new List<double> { 0.1, 0.25 };
            data.AdditionalParameters = new TestPart { length = 9 };

            // Both contexts are round-tripped, each into a fresh TestData that is set to the same
            // context as the writer.
            foreach (ESerializeContext context in new[] { ESerializeContext.ConnectionOnly, ESerializeContext.Medium })
            {
                data.SerializeContext = context;
                MemoryStream stream = new MemoryStream();
                Assert.True(data.Save(new BinaryWriter(stream)));

                TestData read = new TestData(ext) { SerializeContext = context, AdditionalParameters = new TestPart() };
                // The stream is rewound so that Load reads from the first byte written.
                stream.Position = 0;
                Assert.True(read.Load(new BinaryReader(stream)));
                Assert.Equal(Kind.Pinned, read.Part.kind);
                Assert.Equal(0.35, read.Part.length);
                Assert.Equal("S355", read.Part.material);
                Assert.Equal(new List<double> { 0.1, 0.25 }, read.Part.spacings);
                // the additional parameters travel only when the context includes them
                Assert.Equal(context == ESerializeContext.Medium ? 9.0 : 0.0, ((TestPart)read.AdditionalParameters).length);
            }
        }

        [Fact]
        public void TheJointComponentsShowTheModelsJointAndMarkARenamedJoint()
        {
            string model = Path.Combine(work, "joint.xml");
            // The model has two nodes, two steel materials and one concrete material, one HEA 240
            // section, and bar 1 between the nodes. It holds joints 3 and 7, with 3 marked as
            // current.
            File.WriteAllText(model,
                "<model type='I_PT_FRAME_3D'><nodes><node number='1' x='0' y='0' z='0'/><node number='2' x='0' y='0' z='4'/></nodes>" +
                "<materials><material name='S235' type='I_MT_STEEL' E='2.1E11' RE='2.35E8'/><material name='S355' type='I_MT_STEEL' E='2.1E11' RE='3.55E8'/>" +
                "<material name='C25/30' type='I_MT_CONCRETE' E='3.1E10' RE='2.5E7'/></materials>" +
                "<sections><section name='HEA 240' shape='I_BSST_GEN_I' D='0.23' BF='0.24' TF='0.012' TW='0.0075' RA='0.021'/></sections>" +
                "<bars><bar number='1' start='1' end='2' section='HEA 240' material='S355'/></bars><cases/>" +
                "<joints current='3'><joint number='3' name='Base A' type='JCT_COLUMN_BASE' node='1' bars='1'>" +
                "<value name='Column.Section' value='HEA 240'/><value name='Column.Material' value='S355'/><value name='Column.BarNumber' value='1'/></joint>" +
                "<joint number='7' name='Base B' type='JCT_COLUMN_BASE' node='2' bars='1'/></joints></model>");
            RobotApplicationClass robot = new RobotApplicationClass();
            robot.Project.Open(model);

            // Index -1 is passed for the current joint, which the model sets to 3.
            RJointConnectionInfo info = robot.Project.Connections.GetInfo(-1);
            RJointProfile column = ((RJointColumnBase)robot.Project.Connections.Get(-1)).Column;
            SectionParams section = new SectionParams();
            // The section data is filled from the column's HEA 240; its D and TF attributes become
            // h 0.23 and tf 0.012.
            Assert.True(RobotDataManagers.ReadSectionData(info.Node, column, ref section, robot, null, info.DefType));
            Assert.Equal("HEA", section.familyName);
            Assert.Equal(0.23, section.Dimens.h);
            Assert.Equal(0.012, section.Dimens.tf);
            string[] steel = null;
            // Only materials of type I_MT_STEEL are listed, so C25/30 is left out.
            RobotDataManagers.LoadSteelMaterials(ref steel, robot);
            Assert.Equal(new[] { "S235", "S355" }, steel);

            TestExtension ext = Start(REXInterfaceType.Robot, robot).Ext;
            using (UserControlJointNoName joint = new UserControlJointNoName(ext))
            {
                // SetLayout is called before SetDialog fills the combos.
                joint.SetLayout();
                joint.SetDialog();
                ComboBox numbers = (ComboBox)joint.Controls["NumberComboBox"];
                ComboBox names = (ComboBox)joint.Controls["NameComboBox"];
                // The number combo holds the model's joint numbers as integers; the name combo
                // shows the current joint's name.
                Assert.Equal(new object[] { 3, 7 }, numbers.Items.Cast<object>());
                Assert.Equal("Base A", names.Text);
                Assert.False(joint.WasChanged);

                // A changed name taken in by SetData marks the joint as changed and is written
                // into JointInfo.
                names.Text = "Base A1";
                joint.SetData();
                Assert.True(joint.WasChanged);
                Assert.Equal("Base A1", joint.JointInfo.Name);
            }
        }
    }
}
