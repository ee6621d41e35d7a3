/*
 * Stores a dictionary-valued parameter in Revit extensible storage. AddToSchema declares a map
 * field keyed by TKey with TValue values, and SetValue writes the held value into an entity built
 * from that schema.
 */
using System.Collections.Generic;

using Autodesk.Revit.DB.ExtensibleStorage;

namespace REX.Common.Revit.Parameters
{
   public class REXExtensibleStorageDictionaryData<TKey, TValue> : REXExtensibleStorageData
   {
      public REXExtensibleStorageDictionaryData(string parameter, object value, Autodesk.Revit.DB.ForgeTypeId dispUnitType, Autodesk.Revit.DB.ForgeTypeId unitType) : base(parameter, value, dispUnitType, unitType)
      {
         Parameter = parameter;
         Value = value;
      }

      public override void AddToSchema(SchemaBuilder schemaBuilder)
      {
         // The field is named by Parameter, so SetValue writes under the same name and must run
         // after the schema is built.
         FieldBuilder fieldBuilder = schemaBuilder.AddMapField(Parameter, typeof(TKey), typeof(TValue));
         if (UnitType != null)
         {
            fieldBuilder.SetSpec(UnitType);
         }
      }

      public override void SetValue(Entity entity)
      {
         if (DisplayUnitType != null)
         {
            // Value must be castable to IDictionary<TKey, TValue>, or this cast throws
            // InvalidCastException.
            entity.Set(Parameter, (IDictionary<TKey, TValue>)Value, DisplayUnitType);
         }
         else
         {
            entity.Set(Parameter, (IDictionary<TKey, TValue>)Value);
         }
      }
   }
}
