using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;

namespace REX.ContentGenerator.Map
{
    /// <summary>
    /// What the content mapper module's start (DRevitContentMapper) needs of the map beyond the converter: the map
    /// applied to the document, each mapped element marked with its database entry as the converter marks the
    /// content it makes, so that the converter reads the element back as that entry (GetFamily).
    /// </summary>
    public static class ContentMapperNeeds
    {
        /// <summary>Marks the element with the family type it is mapped to (category, database and entry); null changes nothing.</summary>
        public static void ApplyMapElement(this RVTFamilyConverter converter, Element element, REXFamilyType family, ECategoryType category)
        {
            if (family == null)
                return;
            Schema schema = Schema.Lookup(RVTFamilyConverter.CertificationSchemaId);
            if (schema == null)
            {
                // the converter's mark: its schema is made the way the converter makes it
                SchemaBuilder builder = new SchemaBuilder(RVTFamilyConverter.CertificationSchemaId);
                builder.SetSchemaName("REXContent");
                builder.AddSimpleField("Category", typeof(string));
                builder.AddSimpleField("DBName", typeof(string));
                builder.AddSimpleField("Entry", typeof(string));
                schema = builder.Finish();
            }
            REXDBDescription db = family.Description as REXDBDescription;
            Entity mark = new Entity(schema);
            mark.Set("Category", category.ToString());
            mark.Set("DBName", db != null ? db.DBName ?? "" : "");
            mark.Set("Entry", family.Description.GetName() ?? "");
            element.SetEntity(mark);
        }
    }
}
