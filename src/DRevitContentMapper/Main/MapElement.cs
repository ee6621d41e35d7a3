/*
 * Represents one row of the mapping: a source object, the pattern family used to look up a
 * destination, the chosen destination and its category. The destination starts unset and is filled
 * later by the factories' RefreshMapElement. The base class gives an empty source name.
 * MapElementREX treats its source as a REXFamilyType and names it from its description.
 */
using REX.ContentGenerator.Families;

namespace REX.DRevitContentMapper.Main
{
  internal class MapElement
  {
    #region Constructors

    public MapElement(object source, REXFamilyType pattern, ECategoryType category)
    {
      m_SourceElement = source;
      m_PatternElement = pattern;
      m_Category = category;
    }

    #endregion

    #region Methods

    public virtual string GetSourceName()
    {
     return "";
    }

    public virtual string GetDestName()
    {
      return GetREXFamilyTypeName(m_DestElement);
    }

    /// <summary>
    /// A null family type yields General.DefaultText instead of a name.
    /// </summary>
    public static string GetREXFamilyTypeName(REXFamilyType ft)
    {
      if (ft != null)
        return ft.Description.GetName();
      return General.DefaultText;
    }

    #endregion


    #region Properties

    public ECategoryType Category
    {
      get { return m_Category; }
      set { m_Category = value; }
    }

    public object SourceElement
    {
      get { return m_SourceElement; }
      set { m_SourceElement = value; }
    }

    public REXFamilyType DestElement
    {
      get { return m_DestElement; }
      set { m_DestElement = value; }
    }

    public REXFamilyType PatternElement
    {
      get { return m_PatternElement; }
      set { m_PatternElement = value; }
    }

    #endregion

    #region Fields

    private ECategoryType m_Category;

    private object m_SourceElement;

    private REXFamilyType m_DestElement;

    private REXFamilyType m_PatternElement;



    #endregion
  }

  internal class MapElementREX : MapElement
  {
    #region Constructors

    public MapElementREX(REXFamilyType el, REXFamilyType pattern, ECategoryType category) :
      base(el, pattern, category)
    {
    }

    #endregion

    #region Methods

    public override string GetSourceName()
    {
      return REXSource.Description.GetName();
    }

    #endregion

    #region Properties

    /// <summary>
    /// The cast relies on the constructor, which only accepts a REXFamilyType as the source.
    /// </summary>
    public REXFamilyType REXSource
    {
      get { return (REXFamilyType)SourceElement; }
    }

    #endregion
  }
}
