namespace REX.DM2008SteelMembersCodeParameters.Main.DM2008
{
  /// <summary>
  /// Zawiera stałe globalne ExtensionDM2008
  /// </summary>
  public static class GlobalCostants
  {
    #region Buckling Data

    #region Columns Configs

    /// <summary>
    /// Id kolumny zaznaczania wersji do wydruku
    /// </summary>
    public const string COLUMNS_ELEMENT_CHECKED = "ColumnChecked";
    /// <summary>
    /// Id kolumny z numerem elementu
    /// </summary>
    public const string COLUMNS_ELEMENT_NUM = "ColumnElementNum";
    /// <summary>
    /// Id kolumny rodzaju elementu
    /// </summary>
    public const string COLUMNS_ELEMENT_TYPE = "ColumnElementType";
    /// <summary>
    /// Id kolumny długość wyboczeniowa dla osi y
    /// </summary>
    public const string COLUMNS_ELEMENT_BETAY = "ColumnElementBetaY";
    /// <summary>
    /// Id kolumny długość wyboczeniowa dla osi z
    /// </summary>
    public const string COLUMNS_ELEMENT_BETAZ = "ColumnElementBetaZ";
    /// <summary>
    /// Id kolumny typ wyboczenia dla osi y
    /// </summary>
    public const string COLUMNS_ELEMENT_BUCKLING_TYPE_DIR_Y = "ColumnElementBucklingTypeDirY";
    /// <summary>
    /// Id kolumny typ wyboczenia dla osi z
    /// </summary>
    public const string COLUMNS_ELEMENT_BUCKLING_TYPE_DIR_Z = "ColumnElementBucklingTypeDirZ";
    /// <summary>
    /// Id kolumny przekroju spawanego
    /// </summary>
    public const string COLUMNS_ELEMENT_BUCKLING_WELDED_SECTION = "ColumnElementWeldedSecion";
    /// <summary>
    /// Id nagłowka kolumny aktywności wyboczenia
    /// </summary>
    public const string COLUMNS_ELEMENT_BUCKLING_ACTIVE = "ColumnElementActive";
    /// <summary>
    /// Id nagłowka kolumny aktywności wyboczenia skrętnego
    /// </summary>
    public const string COLUMNS_OMEGA_ACTIVE = "ColumnOmegaActive";

    /// <summary>
    /// Szerokość bardzo małej kolumny
    /// </summary>
    public const int COLUMNS_WIDTH_VERY_SMALL = 32;
    /// <summary>
    /// Szerokość małej kolumny
    /// </summary>
    public const int COLUMNS_WIDTH_SMALL = 90;
    /// <summary>
    /// Szerokość kolumny elementu
    /// </summary>
    public const int COLUMNS_WIDTH_ELEMENT = 105;
    /// <summary>
    /// Szerokość średniej kolumny
    /// </summary>
    public const int COLUMNS_WIDTH_MEDIUM = 130;
    /// <summary>
    /// Szerokość szerokiej kolumny
    /// </summary>
    public const int COLUMNS_WIDTH_WIDE = 190;
    /// <summary>
    /// Szerokość bardzo szerokiej kolumny
    /// </summary>
    public const int COLUMNS_WIDTH_VERY_WIDE = 320;

    /// <summary>
    /// Szerokość minimalna bardzo małej kolumny
    /// </summary>
    public const int COLUMNS_MIN_WIDTH_VERY_SMALL = 50;
    /// <summary>
    /// Szerokość minimalna małej kolumny
    /// </summary>
    public const int COLUMNS_MIN_WIDTH_SMALL = 110;

    #endregion Columns Configs

    #endregion Buckling Data
  }
}
