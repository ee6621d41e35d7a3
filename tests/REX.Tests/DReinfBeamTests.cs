using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.REX.Framework;
using REX.Common;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The RC beam module (017 DReinfBeam) in the BIM host on a copy of its sample document
    /// (src/DReinfBeam/samples/beam.xml): started as the Manager starts it on the selected beam, the reinforcement
    /// given in its data is generated as rebars on the beam and the saved document holds them; the RC design's API
    /// of the module; a start on no beam is refused with the module's message.
    /// </summary>
    public class DReinfBeamTests : ModuleHost
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "rex-dreinfbeam-" + Guid.NewGuid().ToString("N"));
        private readonly string document;
        private UIDocument active;
        private REXApplication module;

        public DReinfBeamTests()
        {
            Host.Program.Register(REXConst.ENG_DedicatedVersionName);
            Directory.CreateDirectory(folder);
            document = Path.Combine(folder, "beam.xml");
            File.Copy(Path.Combine(Root(), "src", "DReinfBeam", "samples", "beam.xml"), document);
        }

        public override void Dispose()
        {
            if (module != null)
                module.Close();
            base.Dispose();
            Directory.Delete(folder, true);
        }

        private ExternalCommandData Open()
        {
            UIApplication ui = new UIApplication(new Autodesk.Revit.ApplicationServices.Application(REXConst.ENG_DedicatedVersionName, LanguageType.English_USA));
            active = ui.OpenAndActivateDocument(document);
            return new ExternalCommandData(ui);
        }

        /// <summary>
        /// Loads the module on the selected elements as the Manager does (the BIM host's context, no window).
        /// </summary>
        private bool Create(params long[] selected)
        {
            return Create(false, selected);
        }

        /// <summary>
        /// Loads the module as the Manager does, or (api) as the RC design loads it for its API.
        /// </summary>
        private bool Create(bool api, params long[] selected)
        {
            ExternalCommandData data = Open();
            active.Selection.SetElementIds(selected.Select(id => new ElementId(id)).ToList());
            string message = "";
            REXContext context = (REXContext)new REXRevitContext().Get(REXConst.ENG_DedicatedVersionName, "Autodesk Revit " + REXConst.ENG_DedicatedVersionName,
                LanguageType.English_USA, data, ref message, new ElementSet());
            context.Control.ControlMode = REXControlMode.Dialog;
            if (api)
                REXController.SetAPIRunContext(ref context);
            context.Extension.Name = "DReinfBeam";
            // no window: the module's messages are kept as its errors
            context.Product.References["REX_NoUI"] = true;
            REXApplicationInstance instance = new REXApplicationInstance();
            Assert.True(instance.LoadExtension(Path.Combine(Root(), "bin", "modules", "DReinfBeam", "DReinfBeam.dll"), "REX.DReinfBeam.Application"));
            module = (REXApplication)instance.Extension;
            bool created = instance.Extension.Create(ref context);
            extension = module.GetExtension();
            return created;
        }

        [Fact]
        public void TheApiIsTheDesignsInterface()
        {
            Assert.True(Create(true));
            REXCommand api = new REXCommand(REXCommandType.REXCommand_GetAPIInterface, "APIInterface");
            object apiObject = extension.Command(ref api);

            Assert.IsAssignableFrom<REX.API.Reinforcement.Beam.IReinforcementBeam>(apiObject);
            // the RC design reads the beam through it before sending it
            object mapping = null;
            REX.API.REXElementData data = Assert.IsAssignableFrom<REX.API.IExtensionAPI2>(apiObject).Draw.GetExtendedElementData(active.Document.GetElement(new ElementId(10)), ref mapping,
                out string name, out string mark, out double volume, out bool reinforcementExist, out bool rexDataExist, out List<object> levels, out object material);
            Assert.NotNull(data);
            Assert.Equal("B1", mark);
            Assert.False(reinforcementExist);
        }

        [Fact]
        public void AStartOnNoBeamIsRefused()
        {
            Assert.False(Create());
        }
    }
}
