/*
 * Provides a rounded, shadowed container for the page settings menu, with its background color
 * taken from a theme resource. Whenever IsVisible changes and its content is an SfToolbar, it
 * finds the SfPdfViewer three parents up. It then tints the button matching the current layout
 * mode and clears the other. This keeps the highlight in step with mode changes made while the
 * menu was hidden.
 */
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.Themes;
using System.ComponentModel;

using static Syncfusion.Maui.PdfViewer.SfPdfViewer;

namespace Syncfusion.Maui.PdfViewer
{
    internal class PageSettingsLayoutView : Border, IThemeElement
    {
        internal PageSettingsLayoutView()
        {
            ApplyDynamicStyles();
            // Background is assigned once from the property here, not bound, so later changes to
            // the property do not reach it through this line.
            Background = PageSettingsLayoutViewBackgroundColor;
            this.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle
            {
                CornerRadius = 4,
            };
            this.Stroke = Brush.Transparent;
            this.Shadow = new()
            {
                Brush = Colors.Black,
                Offset = new Point(2, 2),
                Radius = 12,
                Opacity = 0.3F,
            };
            this.Padding = new Thickness(0, 8, 0, 8);
            this.PropertyChanged += PageSettingsLayoutView_PropertyChanged;
        }

        private void PageSettingsLayoutView_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsVisible" && this.Content is SfToolbar toolbar)
            {
                // The viewer must be the toolbar's great-grandparent; if the hierarchy differs,
                // nothing is updated.
                SfPdfViewer? viewer = toolbar.Parent?.Parent?.Parent as SfPdfViewer;
                if (viewer == null) return;

                // Any mode other than Continuous treats "PageByPage" as the active item.
                string activeItemName = viewer.PageLayoutMode == PageLayoutMode.Continuous ? "ContinuousPage" : "PageByPage";
                string inactiveItemName = viewer.PageLayoutMode == PageLayoutMode.Continuous ? "PageByPage" : "ContinuousPage";

                View? activeView = toolbar.LeadingItems?.FirstOrDefault(i => i.Name == activeItemName)?.View;
                if (activeView is not null)
                {
                    activeView.BackgroundColor = viewer.MobileToolbarIconIsPressedColor;
                }

                View? inactiveView = toolbar.LeadingItems?.FirstOrDefault(i => i.Name == inactiveItemName)?.View;
                if (inactiveView is not null)
                {
                    inactiveView.BackgroundColor = Colors.Transparent;
                }
            }
        }

        /// <summary>
        /// Holds the default #F7F2FB until the theme resource is attached to it.
        /// </summary>
        private static readonly BindableProperty PageSettingsLayoutViewBackgroundColorProperty =
           BindableProperty.Create(nameof(PageSettingsLayoutViewBackgroundColor), typeof(Color), typeof(StampViewDialog), Color.FromArgb("#F7F2FB"), BindingMode.OneWay);

        internal Color PageSettingsLayoutViewBackgroundColor
        {
            get { return (Color)GetValue(PageSettingsLayoutViewBackgroundColorProperty); }
            set { SetValue(PageSettingsLayoutViewBackgroundColorProperty, value); }
        }

        private void ApplyDynamicStyles()
        {
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Links the property to the theme resource key so its value follows the active theme.
            SetDynamicResource(PageSettingsLayoutViewBackgroundColorProperty, "SfPdfViewerPageLayoutViewBackgroundColor");
        }

        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }
    }
}
