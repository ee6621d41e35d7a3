/*
 * Each test builds a temporary folder holding small content databases for sections, materials and
 * rebar plus a document file. OpenConverter then opens that document in a new host application and
 * wraps it in a converter pointed at those databases and at a global map file in the same folder.
 * The generation test makes types, saves the file, reopens it in another application and reads the
 * results back through a second converter. The map test saves a user map and the global map and
 * reloads both into a fresh converter. One test uses the base converter with no document, and
 * Dispose removes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;
using REX.ContentGenerator.Map;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The content generator library: family types read from the content databases are made in a BIM host document
    /// (and read back as certified content), the map between document names and database entries survives its file.
    /// </summary>
    public class ContentGeneratorTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance, which Dispose deletes with everything written into
        /// it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ContentGeneratorTests-" + Guid.NewGuid().ToString("N"));

        public ContentGeneratorTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "Data", "Prof"));
            Directory.CreateDirectory(Path.Combine(folder, "Data", "Mate"));
            Directory.CreateDirectory(Path.Combine(folder, "Data", "Rebar"));
            // Two sections; HEB 200 is at index 1, which the map and FindFamily tests rely on.
            File.WriteAllText(Path.Combine(folder, "Data", "Prof", "Europe.xml"), @"<Europe>
  <Shape><NAME>IPE 300</NAME><SHAPE_TYPE>1</SHAPE_TYPE><H>0.3</H><B>0.15</B><EA>0.0071</EA><ES>0.0107</ES></Shape>
  <Shape><NAME>HEB 200</NAME><SHAPE_TYPE>1</SHAPE_TYPE><H>0.2</H><B>0.2</B><EA>0.009</EA><ES>0.015</ES></Shape>
</Europe>");
            File.WriteAllText(Path.Combine(folder, "Data", "Mate", "Eurocode.xml"), @"<Eurocode>
  <MATERIALS><NAME>C25/30</NAME><TYPE>Concrete</TYPE><E>31000000000</E></MATERIALS>
</Eurocode>");
            File.WriteAllText(Path.Combine(folder, "Data", "Rebar", "barlib7_iso.xml"), @"<barlib7_iso>
  <Bar><Steel>B500B</Steel><BarSize>12</BarSize><BarDiameter>0.012</BarDiameter><StandardBendDiameter>0.048</StandardBendDiameter></Bar>
  <Bar><Steel>B500B</Steel><BarSize>16</BarSize><BarDiameter>0.016</BarDiameter><StandardBendDiameter>0.064</StandardBendDiameter></Bar>
</barlib7_iso>");
            // Element 2 is a material that did not come from the databases; tests use it as a map
            // key and expect it to be uncertified.
            File.WriteAllText(Path.Combine(folder, "Building.xml"), @"<Document title='Building'><Elements>
  <Element id='1' class='ProjectInfo' category='OST_ProjectInformation' name='Project Information' />
  <Element id='2' class='Material' category='OST_Materials' name='Steel S355' />
</Elements></Document>");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private RVTFamilyConverter OpenConverter()
        {
            // Each call makes its own application, so a second converter reads the file as saved
            // rather than the first converter's state.
            UIApplication application = new UIApplication(new Application("2027", LanguageType.English_USA));
            application.OpenAndActivateDocument(Path.Combine(folder, "Building.xml"));
            RVTFamilyConverter converter = new RVTFamilyConverter(new ExternalCommandData(application), true);
            // Both paths must be set before GetFamilies or any map call, because they point into
            // this test's folder.
            converter.DatabasesPath = Path.Combine(folder, "Data");
            converter.ContentMapper.GlobalMapPath = Path.Combine(folder, "GlobalMap.xml");
            return converter;
        }

        [Fact]
        public void GeneratedContentIsSavedInTheDocumentAndReadBackAsCertified()
        {
            RVTFamilyConverter converter = OpenConverter();
            REXFamilyType_DBSection pattern = new REXFamilyType_DBSection();
            // The lower-case name still finds "IPE 300", so the name match ignores case.
            pattern.Parameters.Name = "ipe 300";
            REXFamilyType ipe = converter.FindFamily(pattern, converter.GetFamilies(ECategoryType.SECTION, "Europe"), false);
            // Overrides the family name, which the saved symbol's Family.Name is later checked
            // against.
            ipe.FamilyName = "I Sections";
            List<string> generated = new List<string>();
            // Gets one name per element made: IPE 300, C25/30 and two bar types make 5, and the
            // repeated section call adds none.
            converter.EventElementGenerated += generated.Add;

            converter.GetElements(new List<REXFamilyType> { ipe }, ECategoryType.SECTION);
            converter.GetElements(converter.GetFamilies(ECategoryType.MATERIAL, "Eurocode"), ECategoryType.MATERIAL);
            converter.GetElements(converter.GetFamilies(ECategoryType.REBAR, "barlib7_iso"), ECategoryType.REBAR);
            // made again: nothing new
            converter.GetElements(new List<REXFamilyType> { ipe }, ECategoryType.SECTION);
            converter.Close();
            // Writes Building.xml, which the new Application below opens to check what was saved.
            converter.Document.Save();

            Assert.Equal(5, generated.Count);
            Document saved = new Application("2027", LanguageType.English_USA).OpenDocumentFile(Path.Combine(folder, "Building.xml"));
            FamilySymbol symbol = new FilteredElementCollector(saved).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().Single(s => s.Name == "IPE 300");
            Assert.Equal("I Sections", symbol.Family.Name);
            // The database gives H in metres (0.3), and the saved value is in feet: 0.3 / 0.3048 ≈
            // 0.984.
            Assert.Equal(0.3 / 0.3048, symbol.LookupParameter("H").AsDouble(), 9);
            Material concrete = (Material)Assert.Single(new FilteredElementCollector(saved).OfClass(typeof(Material)), m => m.Name == "C25/30");
            // The Young's modulus is stored as given (31000000000) without any unit conversion.
            Assert.Equal(31000000000, saved.GetElement(concrete.StructuralAssetId).get_Parameter(BuiltInParameter.PHY_MATERIAL_PARAM_YOUNG_MOD1).AsDouble());
            RebarBarType bar = new FilteredElementCollector(saved).OfClass(typeof(RebarBarType)).Cast<RebarBarType>().Single(r => r.Name == "B500B 16");
            Assert.Equal(0.016 / 0.3048, bar.BarDiameter, 9);

            RVTFamilyConverter reader = OpenConverter();
            Element barInDocument = reader.Document.GetElement(bar.Id);
            // The certified category is REBAR, while GetFamily is asked for RebarBars.
            Assert.Equal(ECategoryType.REBAR, reader.GetCertifiedCategoryOfElement(barInDocument));
            REXFamilyType_RebarBarType read = (REXFamilyType_RebarBarType)reader.GetFamily(barInDocument, ECategoryType.RebarBars);
            Assert.True(read.Certified);
            Assert.Equal("barlib7_iso", read.Parameters.DBName);
            Assert.Equal("B500B", read.Parameters.Steel);
            // The material that was already in the document was not generated, so it has no
            // certified category.
            Assert.Equal(ECategoryType.Unknown, reader.GetCertifiedCategoryOfElement(reader.Document.GetElement(new ElementId(2))));
            Assert.Equal(new[] { "IPE 300" }, reader.GetExistingNames(ipe, ECategoryType.SECTION, true));
        }

        [Fact]
        public void MapFileWrittenAndReadGivesTheSameMap()
        {
            RVTFamilyConverter converter = OpenConverter();
            Element steel = converter.Document.GetElement(new ElementId(2));
            REXFamilyType c25 = converter.GetFamilies(ECategoryType.MATERIAL, "Eurocode")[0];
            REXFamilyType heb = converter.GetFamilies(ECategoryType.SECTION, "Europe")[1];
            // The first argument picks the map: true entries live in the user map, false ones in
            // the global map, as the ResetUserMap checks below show.
            converter.ContentMapper.SetMapElement(true, steel, c25, ECategoryType.Material);
            converter.ContentMapper.SetMapElement(true, "Column:HE200B", heb, ECategoryType.Section);
            // The same element gets a global entry too, which answers only once the user map is
            // cleared.
            converter.ContentMapper.SetMapElement(false, steel, heb, ECategoryType.Material);
            string file = Path.Combine(folder, "UserMap.xml");
            // The user map goes to its own file; the global map goes to GlobalMapPath.
            converter.ContentMapper.SaveUserMap(file);
            converter.ContentMapper.SaveGlobalMap();

            // A separate converter and application, so only what was written to the two files can
            // come back.
            REXContentMapper loaded = OpenConverter().ContentMapper;
            loaded.ReloadGlobalMap();
            loaded.LoadUserMap(file);
            REXFamilyType material = loaded.GetMapElement(steel, ECategoryType.MATERIAL);
            Assert.IsType<REXFamilyType_Material>(material);
            Assert.Equal("C25/30", material.Description.GetName());
            Assert.Equal("Eurocode", ((REXDBDescription)material.Description).DBName);
            Assert.Equal("HEB 200", loaded.GetMapElement("Column:HE200B", ECategoryType.SECTION).Description.GetName());
            // Only the user-mapped material shows among the material labels.
            Assert.Equal(new[] { "C25/30" }, loaded.GetLabels(ECategoryType.MATERIAL).Select(l => l.Name));

            // without the user's map the global one answers
            loaded.ResetUserMap();
            Assert.Equal("HEB 200", loaded.GetMapElement(steel, ECategoryType.MATERIAL).Description.GetName());
            Assert.Null(loaded.GetMapElement("Column:HE200B", ECategoryType.SECTION));
        }

        [Fact]
        public void FindFamilyMatchesNameAndDatabaseOrFallsBackToTheFirst()
        {
            // The base converter reads the databases without any document.
            REXFamilyConverter converter = new REXFamilyConverter { DatabasesPath = Path.Combine(folder, "Data") };
            List<REXFamilyType> sections = converter.GetFamilies(ECategoryType.SECTION, "Europe");
            REXFamilyType_DBSection pattern = new REXFamilyType_DBSection();
            pattern.Parameters.Name = "heb 200";
            Assert.Same(sections[1], converter.FindFamily(pattern, sections, false));
            // A pattern naming another database does not match, and with fallback set the first
            // section is returned.
            pattern.Parameters.Description.DBName = "Other";
            Assert.Null(converter.FindFamily(pattern, sections, false));
            Assert.Same(sections[0], converter.FindFamily(pattern, sections, true));
            Assert.Equal(new[] { "Europe" }, converter.GetDatabases(ECategoryType.SECTION));
            // An unknown database gives an empty list rather than an error.
            Assert.Empty(converter.GetFamilies(ECategoryType.SECTION, "Missing"));
        }

        [Fact]
        public void FamilyNamesTakeTheLanguageOnlyWhenNamesAreLanguageBound()
        {
            RVTFamilyConverter converter = OpenConverter();
            // The language alone changes nothing while IgnoreFamilyNameLanguage is set.
            converter.Settings.SetLanguage("fr-FR");
            Assert.Equal("I Sections", converter.Settings.GetFamilyName("I Sections"));
            converter.Settings.IgnoreFamilyNameLanguage = false;
            Assert.Equal("I Sections (FR)", converter.Settings.GetFamilyName("I Sections"));
            // With en-GB the name comes back plain, so in this test only fr-FR gets a suffix.
            converter.Settings.SetLanguage("en-GB");
            Assert.Equal("I Sections", converter.Settings.GetFamilyName("I Sections"));
        }
    }
}
