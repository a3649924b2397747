/*
 * A popup menu that lets the user switch the PDF viewer between continuous scrolling and
 * page-by-page layout. The constructor builds a bordered list with two items. Tapping an item sets
 * the viewer's PageLayoutMode and hides the viewer's desktop view-mode popup. Each time visibility
 * changes, the selected row is synced back to the viewer's current mode. Four bindable color
 * properties supply the styling and are tied to theme resource keys in OnControlThemeChanged.
 */
using Syncfusion.Maui.Themes;
using Syncfusion.Maui.ListView;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Maui.Controls.Shapes;
using Syncfusion.Maui.Core.Internals;
using Colors = Microsoft.Maui.Graphics.Colors;
using Point = Microsoft.Maui.Graphics.Point;
using Size = Microsoft.Maui.Graphics.Size;
namespace Syncfusion.Maui.PdfViewer
{
    internal class ViewModeOptions : ContentView, IThemeElement
    {
        Border border;
        SfListView? sfListView;

        SfPdfViewer pdfViewer;

        private Label? iconLabel;
         
        private Label? iconNameLabel;

        Grid? grid;

        /// <summary>
        /// This default is read once in InitializeComponent and assigned as a plain value to the
        /// border, so later changes to the property are not bound to it.
        /// </summary>
        private static readonly BindableProperty ViewModeOptionBackgroundColorProperty =
           BindableProperty.Create(nameof(ViewModeOptionBackgroundColor), typeof(Color), typeof(ViewModeOptions),
                                   Color.FromArgb("#EEE8F4"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the ViewModeOptionTextColor property.
        /// </summary>
        private static readonly BindableProperty ViewModeOptionTextColorProperty =
            BindableProperty.Create(nameof(ViewModeOptionTextColor), typeof(Color), typeof(ViewModeOptions),
                                    Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the ViewModeOptionHoverColor property.
        /// </summary>
        private static readonly BindableProperty ViewModeOptionHoverColorProperty =
            BindableProperty.Create(nameof(ViewModeOptionHoverColor), typeof(Color), typeof(ViewModeOptions),
                                    Color.FromArgb("#141C1B1F"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the ViewModeOptionPressedColor property.
        /// </summary>
        private static readonly BindableProperty ViewModeOptionPressedColorProperty =
            BindableProperty.Create(nameof(ViewModeOptionPressedColor), typeof(Color), typeof(ViewModeOptions),
                                    Color.FromArgb("#1C1B1F1F"), BindingMode.TwoWay);
         
        /// <summary>
        /// Theme resources are initialized before the visual tree is built. The item order matters:
        /// index 0 is continuous and index 1 is page by page, and the visibility handler relies on
        /// those positions.
        /// </summary>
        internal ViewModeOptions(SfPdfViewer pdfviewer)
        {
            ApplyDynamicStyles();
            this.pdfViewer = pdfviewer;
            InitializeComponent();
            if (sfListView != null) {
                sfListView.ItemsSource = new List<AnnotationButtonItem>() {
                  new AnnotationButtonItem() { Icon="\ue796", IconName =  SfPdfViewerResources.GetLocalizedString("ContinuousPage") },
                  new AnnotationButtonItem() { Icon="\ue798", IconName = SfPdfViewerResources.GetLocalizedString("PageByPage") }
                };
            }            
            this.Content = border;
            this.PropertyChanged += ViewModeOptions_PropertyChanged;
        }

        /// <summary>
        /// On any IsVisible change, the row matching the viewer's layout is highlighted. For
        /// example, Continuous selects list[0], and any other mode selects list[1]. The Count check
        /// avoids indexing past a shorter list.
        /// </summary>
        private void ViewModeOptions_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsVisible" && sfListView != null)
            {
                if (sfListView.ItemsSource is List<AnnotationButtonItem> list && list.Count > 1)
                {
                    sfListView.SelectedItem = pdfViewer.PageLayoutMode == PageLayoutMode.Continuous
                        ? list[0]
                        : list[1];
                }
            }
        }
        /// <summary>
        /// The border is 205 wide and 100 high. Two 40-unit rows plus 8 padding above and below
        /// come to 96, which fits inside it.
        /// </summary>
        void InitializeComponent()
        {
            border = new Border
            {
                VerticalOptions = LayoutOptions.Start, HorizontalOptions = LayoutOptions.Start, WidthRequest = 205, HeightRequest = 100, Padding = new Thickness(0, 8, 0, 8),
                BackgroundColor = ViewModeOptionBackgroundColor, StrokeShape = new RoundRectangle { CornerRadius = 4 }, IsVisible = true, Shadow = new Shadow { Brush = Colors.Black, Offset = new Point(0, 0), Radius = 4, Opacity = 0.3f}
            };

            sfListView = new SfListView { ItemSize = 40 };

            DataTemplate itemTemplate = new DataTemplate(() =>
            {
                grid = new Grid();

                VisualStateManager.SetVisualStateGroups(grid, new VisualStateGroupList
                {
                    new VisualStateGroup
                    {
                        Name = "CommonStates",
                        States =
                        {
                            new VisualState { Name = "Normal" },
                            new VisualState
                            {
                                Name = "PointerOver",
                                Setters =
                                {
                                    new Setter { Property = Grid.BackgroundColorProperty , Value= ViewModeOptionHoverColor},
                                }
                            }
                        }
                    }
                });

                ColumnDefinition columnDefinition = new ColumnDefinition();
                grid.ColumnDefinitions.Add(columnDefinition);

                HorizontalStackLayout horizontalStackLayout = new HorizontalStackLayout();

                this.iconLabel = new Label { Padding = new Thickness(16, 0, 8, 0), FontSize = 18, HeightRequest = 18, TextColor = ViewModeOptionTextColor, FontFamily = "MauiMaterialAssets", VerticalOptions = LayoutOptions.Center, FontAutoScalingEnabled = false };
                iconLabel.SetBinding(Label.TextProperty, "Icon");
                 
                this.iconNameLabel = new Label { Padding=new Thickness(8,0,0,0), MaximumHeightRequest = 40, FontSize = 16, WidthRequest = ToolbarConstants.ViewModeOptionsLabelItemsWidthRequest, FontAutoScalingEnabled = false, FontFamily = "Roboto", TextColor = ViewModeOptionTextColor, VerticalOptions = LayoutOptions.Center, VerticalTextAlignment = TextAlignment.Center, HeightRequest = 40};
                iconNameLabel.SetBinding(Label.TextProperty, "IconName"); 
                            
                horizontalStackLayout.Children.Add(iconLabel);
                horizontalStackLayout.Children.Add(iconNameLabel);

                grid.Add(horizontalStackLayout);
                if (iconNameLabel != null && !string.IsNullOrEmpty(iconNameLabel.Text) && iconNameLabel.Text == "Continuous page")
                {
                    grid.BackgroundColor = ViewModeOptionPressedColor ;
                }
                else
                {
                    grid.BackgroundColor = Colors.Transparent;
                }
                return grid;
            });

            sfListView.ItemTapped += SfListView_ItemTapped;
            sfListView.ItemTemplate = itemTemplate;
            sfListView.SelectionBackground = ViewModeOptionPressedColor; 
            border.Content = sfListView;
        }
         
        /// <summary>
        /// The tapped item's IconName is matched against the localized names. When a lookup returns
        /// null, the English text is used in its place.
        /// </summary>
        void SfListView_ItemTapped(object? sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
        {
            if (e.DataItem is AnnotationButtonItem annotation)
            {
                var ContinuousPage = SfPdfViewerResources.GetLocalizedString("ContinuousPage") ?? "Continuous page";
                var PageByPage = SfPdfViewerResources.GetLocalizedString("PageByPage") ?? "Page by page";

                // The when-guards compare against runtime strings, because localized text cannot
                // be used as constant case labels. A name matching neither string leaves the mode
                // and popup unchanged.
                switch (annotation.IconName) {
                    case var value when value == ContinuousPage:
                        pdfViewer.PageLayoutMode = PageLayoutMode.Continuous;
                        // After the mode is applied, the viewer's desktop popup is hidden,
                        // provided it exists.
                        if (pdfViewer.ViewModeOptionsDesktop != null) pdfViewer.ViewModeOptionsDesktop.IsVisible = false;
                        break;
                    case var value when value == PageByPage:
                        pdfViewer.PageLayoutMode = PageLayoutMode.Single;
                        if (pdfViewer.ViewModeOptionsDesktop != null) pdfViewer.ViewModeOptionsDesktop.IsVisible = false;
                        break;
                }
            }
        }
         
        /// <summary>
        /// Supplies the border background, read when the border is created.
        /// </summary>
        internal Color ViewModeOptionBackgroundColor
        {
            get { return (Color)GetValue(ViewModeOptionBackgroundColorProperty); }
            set { SetValue(ViewModeOptionBackgroundColorProperty, value); }
        }
        /// <summary>
        /// Supplies the text color for both the icon label and the name label in each row.
        /// </summary>
        internal Color ViewModeOptionTextColor
        {
            get { return (Color)GetValue(ViewModeOptionTextColorProperty); }
            set { SetValue(ViewModeOptionTextColorProperty, value); }
        }
        /// <summary>
        /// Applied through the PointerOver visual state in each row template.
        /// </summary>
        internal Color ViewModeOptionHoverColor
        {
            get { return (Color)GetValue(ViewModeOptionHoverColorProperty); }
            set { SetValue(ViewModeOptionHoverColorProperty, value); }
        }
        /// <summary>
        /// Used as the list's selection background.
        /// </summary>
        internal Color ViewModeOptionPressedColor
        {
            get { return (Color)GetValue(ViewModeOptionPressedColorProperty); }
            set { SetValue(ViewModeOptionPressedColorProperty, value); }
        }         

        void ApplyDynamicStyles()
        {
            // Loads the SfPdfViewerTheme resources that the keys in OnControlThemeChanged refer
            // to.
            this.InitializeThemeResources("SfPdfViewerTheme");
        }

        /// <summary>
        /// Each color property is linked to a dynamic resource key, so switching themes updates the
        /// property values without rebuilding the control.
        /// </summary>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            this.SetDynamicResource(ViewModeOptionBackgroundColorProperty, "SfPdfViewerViewModeOptionsListViewBackgroundColor");
            this.SetDynamicResource(ViewModeOptionTextColorProperty, "SfPdfViewerViewModeOptionsListViewTextColor");
            this.SetDynamicResource(ViewModeOptionHoverColorProperty, "SfPdfViewerViewModeOptionsListViewItemMouseHoverColor");
            this.SetDynamicResource(ViewModeOptionPressedColorProperty, "SfPdfViewerViewModeOptionsListViewItemPressedColor");
        }

        /// <summary>
        /// Common theme changes are ignored; only the control-specific keys above are applied.
        /// </summary>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {

        }
    }
}
