/*
 * Wraps a Revit Element as a map element and supplies its display name, prefixing family symbols
 * with their family's name.
 */
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.ApplicationServices;

using REX.ContentGenerator.Families;

namespace REX.DRevitContentMapper.Main {
  internal class MapElementRevit : MapElement {

    public Element RevitSource {
      get { return (Element)SourceElement; }
    }


    public MapElementRevit(Element el, REXFamilyType pattern, ECategoryType category) : base(el, pattern, category) {
    }


    public override string GetSourceName() {
      // Family symbols are named "Family:Type", so family Door with type 900 gives "Door:900";
      // every other category uses the element's own name.
      if (Category == ECategoryType.FamilySymbol) {
        FamilySymbol Fs = RevitSource as FamilySymbol;
        return Fs.Family.Name + ":" + Fs.Name;
      }

      return RevitSource.Name;
    }

  };

}
