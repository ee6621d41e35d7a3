/*
 * Translates content-mapper category values into REX catalogue names, and holds one shared
 * placeholder text for entries with no assignment.
 */
using static Autodesk.REX.Framework.REXCatalogues;
using REX.ContentGenerator.Families;
using REX.DRevitContentMapper.Resources.Strings;

namespace REX.DRevitContentMapper.Main
{
  internal class General
  {
    #region Methods

    /// <summary>
    /// Maps a mapping category to its catalogue name; any unlisted value falls back to Sections.
    /// </summary>
    public static KnownNames GetCategory(ECategoryType type)
    {
      switch (type)
      {

      case ECategoryType.RebarType:
      {
        return KnownNames.Steel;
      }
      case ECategoryType.Section:
      {
        return KnownNames.Sections;
      }
      case ECategoryType.Material:
      {
        return KnownNames.Structure;
      }

      case ECategoryType.Revit:
      {
        return KnownNames.Families;
      }
      // Unlisted values leave the switch here and reach the Sections return below, the same result
      // as ECategoryType.Section.
      default:
        break;
      }
      return KnownNames.Sections;

    }

    #endregion

    #region Fields

    /// <summary>
    /// Static and writable, so all callers share one value, read from the localized Texts resource
    /// when the class is initialized.
    /// </summary>
    public static string DefaultText = Texts.NotAssigned;

    #endregion
  }
}
