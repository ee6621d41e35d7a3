// Stand-in for the ribbon library's themes (AdWindows, namespace Autodesk.Internal.Windows): a theme is the set
// of brushes the ribbon and toolbar items are drawn with; Themes.Dark and Themes.Light are the entries "Dark" and
// "Light" of Themes.ThemeDictionary, which the application may replace with its own.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Autodesk.Internal.Windows
{
    /// <summary>
    /// The brushes of a ribbon item, and the attached item style properties a toolbar control is
    /// drawn with.
    /// </summary>
    public class RibbonItemStyle
    {
        public static readonly DependencyProperty ItemStylePropertiesProperty =
            DependencyProperty.RegisterAttached("ItemStyleProperties", typeof(ItemStyleProperties), typeof(RibbonItemStyle), new PropertyMetadata(null));

        public Brush TextForeground { get; set; } = Brushes.Black;
        public Brush StandardButtonBackground { get; set; } = Brushes.Transparent;
        public Brush StandardButtonBorderBrush { get; set; } = Brushes.Transparent;
        public Brush PressedButtonBackgroundBrush { get; set; } = Brushes.LightBlue;
        public Brush PressedButtonBorderBrush { get; set; } = Brushes.SteelBlue;
        public Brush RollOverButtonBackgroundBrush { get; set; } = Brushes.AliceBlue;
        public Brush RollOverButtonBorderBrush { get; set; } = Brushes.LightSteelBlue;
        public Brush RollOverActiveButtonBackgroundBrush { get; set; } = Brushes.LightBlue;
        public Brush RollOverActiveButtonBorderBrush { get; set; } = Brushes.SteelBlue;
        public Brush ActiveButtonBackgroundBrush { get; set; } = Brushes.LightSkyBlue;
        public Brush ActiveButtonBorderBrush { get; set; } = Brushes.SteelBlue;
    }

    public class ItemStyleProperties
    {
        public Brush Foreground { get; set; }
        public Brush Background { get; set; }
    }

    public class RibbonTheme
    {
        public RibbonItemStyle ItemStyle { get; set; } = new RibbonItemStyle();
    }

    public class ToolbarItemStyle
    {
        public ItemStyleProperties ItemStyleProperties { get; set; } = new ItemStyleProperties();
    }

    public class ToolbarItemTheme
    {
        public ToolbarItemStyle QuickAccessToolBarItemStyle { get; set; } = new ToolbarItemStyle();
    }

    public class Theme
    {
        public RibbonTheme Ribbon { get; set; } = new RibbonTheme();
        public ToolbarItemTheme ToolbarItem { get; set; } = new ToolbarItemTheme();
    }

    public class ThemeDictionary : Dictionary<string, Theme>
    {
    }

    public static class Themes
    {
        public static ThemeDictionary ThemeDictionary { get; } = new ThemeDictionary
        {
            { "Dark", new Theme() },
            { "Light", new Theme() },
        };

        public static Theme Dark { get { return ThemeDictionary["Dark"]; } }
        public static Theme Light { get { return ThemeDictionary["Light"]; } }
    }

    /// <summary>
    /// The look of a tab and its panels; InnerBorder outlines lit buttons.
    /// </summary>
    public class TabTheme
    {
        public Brush InnerBorder { get; set; }
        public Brush PanelBackground { get; set; }
    }

    public static class TabThemes
    {
        public static Dictionary<string, TabTheme> CustomThemes { get; } = new Dictionary<string, TabTheme>();
    }

    /// <summary>
    /// Where the host docks the ribbon.
    /// </summary>
    public enum RibbonDock
    {
        Top,
        Left,
        Right,
        Floating,
    }
}

namespace Autodesk.Internal.Windows.ToolBars
{
    /// <summary>
    /// The background of a toolbar tray; CurrentBrush is the one it is drawn with now.
    /// </summary>
    public class ToolBarTheme
    {
        public Brush CurrentBrush { get; set; }
    }

    public static class ToolBarThemes
    {
        public static ToolBarTheme DarkQuickAccessToolBar { get; } = new ToolBarTheme();
        public static ToolBarTheme LightQuickAccessToolBar { get; } = new ToolBarTheme();
    }
}
