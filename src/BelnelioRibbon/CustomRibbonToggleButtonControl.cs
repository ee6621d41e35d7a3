/*
 * Provides ribbon toggle buttons with an extra lit state, shown as a coloured outline.
 * CustomRibbonToggleButtonControl stores IsLit as a dependency property, redraws when it changes,
 * and paints its own background and border in OnRender from the current theme's item style.
 * ConstantCustomRibbonToggleButtonControl ties IsLit to IsChecked just before each render.
 * FourStateRibbonToggleButton keeps a plain IsLit flag with change notification and routes its
 * IsVisible property into that flag.
 */
using System;

using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using Autodesk.Windows;

using Autodesk.Internal;
using Autodesk.Internal.Windows;

namespace BelnelioRibbon
{
    /// <summary>
    /// Ribbon toggle button control that can be drawn lit.
    /// </summary>
    public class CustomRibbonToggleButtonControl : ToggleButtonControl
    {
        /// <summary>
        /// Can be used to glow this instance's ribbon-button
        /// The code is based on the "IsChecked " property behavior 
        /// </summary>
        public bool IsLit
        {
            get { return (bool)GetValue(IsLitProperty); }
            set { SetValue(IsLitProperty, value); }
        }

        /// <summary>
        /// Tracks the theme between renders. previousDark starts false, so the first render resets
        /// Foreground only under the dark theme; the starting true of currentDark is overwritten
        /// before it is read.
        /// </summary>
        bool currentDark = true, previousDark;

        /// <summary>
        /// Dependency property for button lit state.
        /// </summary>
        public static readonly DependencyProperty IsLitProperty =
            DependencyProperty.Register("IsLit",
            typeof(bool), typeof(CustomRibbonToggleButtonControl),
            new PropertyMetadata(false));

        /// <summary>
        /// A method for the graphic-response on events.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // InvalidateVisual makes WPF call OnRender again, so a changed IsLit shows at once.
            if (e.Property == IsLitProperty)
            {
                // invalidating is redrawing the ribbon button
                InvalidateVisual();
            }
        }

        /// <summary>
        /// Override the OnRender method.
        /// </summary>
        /// <param name="drawingContext"></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // Restore the text foreground whenever the theme switches between dark and light
            currentDark = (ComponentManager.CurrentTheme == Themes.Dark);
            // Foreground is reset only when the theme flips between dark and light, not on every
            // render, so a foreground set elsewhere stays until the next switch.
            if (currentDark != previousDark) { this.Foreground = ComponentManager.CurrentTheme.Ribbon.ItemStyle.TextForeground; }
            previousDark = currentDark;

            Brush fillBrush = null;
            Brush outlineBrush = null;
            bool isLit = false;

            // States are checked in priority order: pressed, hover, checked, lit, then standard. A
            // pressed or hovered button never shows the lit outline, because isLit is set only in
            // the checked and lit branches.
            if (this.IsPressed)
            {
                fillBrush = ComponentManager.CurrentTheme.Ribbon.ItemStyle.PressedButtonBackgroundBrush;
                outlineBrush = ComponentManager.CurrentTheme.Ribbon.ItemStyle.PressedButtonBorderBrush;
            }

            else if (this.IsMouseOver)
            {
                if (this.IsChecked ?? false)
                {
                    fillBrush = ComponentManager.CurrentTheme.Ribbon.ItemStyle.RollOverActiveButtonBackgroundBrush;
                    outlineBrush = ComponentManager.CurrentTheme.Ribbon.ItemStyle.RollOverActiveButtonBorderBrush;
                }
                else
                {
                    fillBrush = ComponentManager.CurrentTheme.Ribbon.ItemStyle.RollOverButtonBackgroundBrush;
                    outlineBrush = ComponentManager.CurrentTheme.Ribbon.ItemStyle.RollOverButtonBorderBrush;
                }
            }
            else if (this.IsChecked ?? false)
            {
                fillBrush = ComponentManager.CurrentTheme.Ribbon.ItemStyle.ActiveButtonBackgroundBrush;
                outlineBrush = ComponentManager.CurrentTheme.Ribbon.ItemStyle.ActiveButtonBorderBrush;
                if (this.IsLit) { isLit = true; }
            }
            else if (this.IsLit)
            {
                // An unchecked lit button gets the standard fill and no outline brush of its own;
                // the glow brush below supplies its outline.
                fillBrush = ComponentManager.CurrentTheme.Ribbon.ItemStyle.StandardButtonBackground;
                isLit = true;
            }
            else
            {
                fillBrush = ComponentManager.CurrentTheme.Ribbon.ItemStyle.StandardButtonBackground;
                outlineBrush = ComponentManager.CurrentTheme.Ribbon.ItemStyle.StandardButtonBorderBrush;
            }

            // The pen uses the thinnest side, e.g. a thickness of (1,2,1,1) gives 1.
            double borderThickness = Math.Min(this.BorderThickness.Left, Math.Min(this.BorderThickness.Top, Math.Min(this.BorderThickness.Right, this.BorderThickness.Bottom)));

            // Glow Outline
            int glow = 0;
            // The lit outline takes the inner border brush of a blue custom tab theme that matches
            // the dark or light setting.
            if (isLit)
            {

                if (currentDark)
                {
                    outlineBrush = TabThemes.CustomThemes["DarkBlue"].InnerBorder;
                }
                else
                {
                    outlineBrush = TabThemes.CustomThemes["LightBlue"].InnerBorder;
                }
            }

            Pen outlinePen = new Pen();
            outlinePen.Thickness = borderThickness;

            // Button Outline
            Rect rect = new Rect(glow, glow, this.ActualWidth - borderThickness, this.ActualHeight - borderThickness);

            // GuidelineSet sharpens the outline
            GuidelineSet guidelines = new GuidelineSet();
            // Guidelines sit half a pen width past each edge. With width 40 and thickness 1 the
            // rect spans 0 to 39 and the X guidelines are 0.5 and 39.5, so the outline edges line
            // up with pixel boundaries.
            guidelines.GuidelinesX.Add(rect.Left + borderThickness / 2);
            guidelines.GuidelinesX.Add(rect.Right + borderThickness / 2);
            guidelines.GuidelinesY.Add(rect.Top + borderThickness / 2);
            guidelines.GuidelinesY.Add(rect.Bottom + borderThickness / 2);

            // The pushed guideline set must be popped after drawing so it does not apply to
            // content drawn later.
            drawingContext.PushGuidelineSet(guidelines);
            outlinePen.Brush = outlineBrush;
            drawingContext.DrawRectangle(fillBrush, outlinePen, rect);
            drawingContext.Pop();
        }
    }

    /// <summary>
    /// Implements a custom ribbon-button with an on/off behavior
    /// </summary>
    public class ConstantCustomRibbonToggleButtonControl : CustomRibbonToggleButtonControl
    {
        /// <summary>
        /// Override the OnRender method.
        /// </summary>
        /// <param name="drawingContext"></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // IsChecked must have a value here, because Value throws on null. A changed IsLit also
            // triggers OnPropertyChanged and one more redraw; that second pass sets the same
            // value, so it stops there.
            this.IsLit = this.IsChecked.Value;
            // after glowing, call the standard routine
            base.OnRender(drawingContext);
        }
    }

    /// <summary>
    /// Implements a special ribbon-button with an on/off behavior
    /// </summary>
    public class CustomRibbonToggleButton : RSARibbonToggleButton
    {
    }

    /// <summary>
    /// Extends RSARibbonToggleButton
    /// by an 4 state behavior
    /// </summary>
    public class FourStateRibbonToggleButton : RSARibbonToggleButton
    {
        private bool mIsLit;

        /// <summary>
        /// Notifies IsLitPropertyName only on a real change, so setting the same value twice raises
        /// nothing.
        /// </summary>
        public bool IsLit
        {
            get { return mIsLit; }
            set
            {
                if (mIsLit == value)
                    return;

                mIsLit = value;
                NotifyPropertyChanged(IsLitPropertyName);
            }
        }

        public static readonly string IsLitPropertyName = "IsLit";

        /// <summary>
        /// Hides the inherited member: the setter only updates IsLit and leaves the base visibility
        /// unchanged, and the getter copies base.IsVisible into IsLit.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                bool rtn = base.IsVisible;
                if (IsLit != rtn)
                    IsLit = rtn;

                return true;
            }
            
            set
            {
                if (IsLit != value)
                    IsLit = value;

            }
        }
    }
}
