/*
 * Builds a bordered pop-up list of font sizes 10 through 16 for free text annotations in the
 * viewer's desktop toolbar. Tapping an entry writes the size to the selected free text annotation.
 * If no such annotation is selected and free text mode is active, the size goes to the viewer's
 * default free text settings instead. The size is then shown as "Npx" on the toolbar's font size
 * button, and the overlay closes. Showing or hiding the control toggles that button's pressed
 * background, and theme colors live in bindable properties backed by dynamic resources.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Themes;
using System.Collections.Generic;
using System.Linq;
using Color = Microsoft.Maui.Graphics.Color;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Provides a UI component for selecting a font size from a predefined list view.
    /// </summary>
    internal class FontSizeListView : ContentView, IThemeElement
    {
        #region Private Variables
        /// <summary>
        /// Represents the border for the font size list view.
        /// </summary>
        Border? border;

        /// <summary>
        /// The SfListView that displays the font size option.
        /// </summary>
        SfListView? fontListView;

        /// <summary>
        /// The current instance of SfPdfViewer.
        /// </summary>
        SfPdfViewer? pdfViewer;

        /// <summary>
        /// The label that shows the font size of an item.
        /// </summary>
        internal Label? IconLabel;
        #endregion

        #region Properties

        /// <summary>
        /// BindableProperty for the PageSizeListViewBackgroundColor color.
        /// </summary>
        private static readonly BindableProperty PageSizeListViewBackgroundColorProperty =
           BindableProperty.Create(nameof(PageSizeListViewBackgroundColor), typeof(Color), typeof(PageSizeListView), Color.FromArgb("#EEE8F4"), BindingMode.TwoWay);

        /// <summary>
        /// BindableProperty for the PageSizeListViewTextColor color.
        /// </summary>
        private static readonly BindableProperty PageSizeListViewTextColorProperty =
          BindableProperty.Create(nameof(PageSizeListViewTextColor), typeof(Color), typeof(PageSizeListView), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        /// BindableProperty for the PageSizeListViewHoverColor color.
        /// </summary>
        private static readonly BindableProperty PageSizeListViewHoverColorProperty =
         BindableProperty.Create(nameof(PageSizeListViewHoverColor), typeof(Color), typeof(PageSizeListView), Color.FromArgb("#141C1B1F"), BindingMode.TwoWay);

        /// <summary>
        /// BindableProperty for the PageSizeListViewPressedColor color.
        /// </summary>
        private static readonly BindableProperty PageSizeListViewPressedColorProperty =
         BindableProperty.Create(nameof(PageSizeListViewPressedColor), typeof(Color), typeof(PageSizeListView), Color.FromArgb("#EADDFF"), BindingMode.TwoWay);

        /// <summary>
        /// Gets the background color for the Free Text FontSize ListView.
        /// </summary>
        internal Color PageSizeListViewBackgroundColor
        {
            // InitializeComponent copies this value once into the border background and into each
            // item's Normal visual state. Later changes to the property do not repaint visuals
            // that were already built.
            get { return (Color)GetValue(PageSizeListViewBackgroundColorProperty); }
            set { SetValue(PageSizeListViewBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets the text color for the Free Text FontSize ListView.
        /// </summary>
        internal Color PageSizeListViewTextColor
        {
            get { return (Color)GetValue(PageSizeListViewTextColorProperty); }
            set { SetValue(PageSizeListViewTextColorProperty, value); }
        }

        /// <summary>
        /// Gets the hover color for the Free Text FontSize ListView.
        /// </summary>
        internal Color PageSizeListViewHoverColor
        {
            // Read only by the item template, where it becomes the PointerOver background, so
            // hovering an item tints it with this color.
            get { return (Color)GetValue(PageSizeListViewHoverColorProperty); }
            set { SetValue(PageSizeListViewHoverColorProperty, value); }
        }

        /// <summary>
        /// Gets the pressed color for the Free Text FontSize ListView.
        /// </summary>
        internal Color PageSizeListViewPressedColor
        {
            get { return (Color)GetValue(PageSizeListViewPressedColorProperty); }
            set { SetValue(PageSizeListViewPressedColorProperty, value); }
        }

        /// <summary>
        /// The selected font size.
        /// </summary>
        internal double? SelectedFontSize;
        #endregion

        #region Constructor
        /// <summary>
        /// Order matters here. Theme resources are set up first, then InitializeComponent builds
        /// the border and list from the current color values. Only after that are the size items
        /// assigned and the border made the content.
        /// </summary>
        public FontSizeListView(SfPdfViewer pdfviewer)
        {
            ApplyDynamicStyles();
            pdfViewer = pdfviewer;
            InitializeComponent();

            // InitializeComponent always assigns fontListView, so this check only satisfies the
            // nullable type.
            if (fontListView != null)
            {
                // Each item's Icon text is both the label shown through the template binding and
                // the key the tap handler switches on. A new entry here needs a matching case
                // there, or tapping it leaves the size unchanged.
                fontListView.ItemsSource = new List<AnnotationButtonItem>
            {
             new AnnotationButtonItem { Icon = "10"},
             new AnnotationButtonItem { Icon = "11" },
             new AnnotationButtonItem { Icon = "12" },
             new AnnotationButtonItem { Icon = "13" },
             new AnnotationButtonItem { Icon = "14" },
             new AnnotationButtonItem { Icon = "15" },
             new AnnotationButtonItem { Icon = "16" },
            };
            }

            this.Content = border;
            // Removed again in DisposeItem.
            this.PropertyChanged += FontSizeListView_PropertyChanged;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Mirrors visibility onto the toolbar's font size button. While the list is shown, the
        /// button uses the viewer's pressed color; once hidden, it returns to transparent. If the
        /// viewer, toolbar or button is null, nothing happens.
        /// </summary>
        private void FontSizeListView_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsVisible")
            {
                if (this.IsVisible)
                {
                    if (pdfViewer != null && pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop.FreeTextFontSizeButton != null)
                    {
                        pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop.FreeTextFontSizeButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                }
                else
                {
                    if (pdfViewer != null && pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop.FreeTextFontSizeButton != null)
                    {
                        pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop.FreeTextFontSizeButton.Background = Colors.Transparent;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            border = new Border
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 88,
                HeightRequest = 296,
                Padding = new Thickness(0, 8, 0, 8),
                Background = PageSizeListViewBackgroundColor,
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(4) },
                IsVisible = true,
                Shadow = new Shadow
                {
                    Brush = Colors.Black,
                    Offset = new Point(0, 0),
                    Radius = 4,
                    Opacity = 0.3f
                }
            };

#pragma warning disable CA1416 // Validate platform compatibility
            fontListView = new SfListView()
            {
                ItemSize = 40,
            };
#pragma warning restore CA1416 // Validate platform compatibility

            fontListView.ItemTapped += SfListView_ItemTapped;

#pragma warning disable CA1416
            fontListView.ItemTemplate = new DataTemplate(() =>
            {
                var grid = new Grid();
                VisualStateManager.SetVisualStateGroups(
                    grid,
                    new VisualStateGroupList
                    {
                        new VisualStateGroup
                        {
                            Name = "CommonStates",
                            States =
                            {
                                new VisualState
                                {
                                    Name = "Normal",
                                    Setters =
                                    {
                                        new Setter { Property = VisualElement.BackgroundColorProperty, Value = PageSizeListViewBackgroundColor }
                                    }
                                },
                                new VisualState
                                {
                                    Name = "PointerOver",
                                    Setters =
                                    {
                                        new Setter { Property = VisualElement.BackgroundColorProperty, Value = PageSizeListViewHoverColor }
                                    }
                                }
                            }
                        }
                    }
                );
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                IconLabel = new Label
                {
                    FontSize = 16,
                    HeightRequest = 19,
                    TextColor = PageSizeListViewTextColor,
                    FontAutoScalingEnabled = false,
                    FontFamily = "MauiMaterialAssets",
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                };
                IconLabel.SetBinding(Label.TextProperty, "Icon");
                grid.Children.Add(IconLabel);

                return grid;
            });
#pragma warning restore CA1416

            border.Content = new VerticalStackLayout
            {
                Spacing = 8,
                Children = { fontListView }
            };
        }

        /// <summary>
        /// Handles the item tap event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void SfListView_ItemTapped(object? sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
        {
            // Taps on anything other than an AnnotationButtonItem skip the size update but still
            // reach CloseOverlayToolbar at the end.
            var selectedItem = e.DataItem as AnnotationButtonItem;
            if (selectedItem != null)
            {
                // A selected free text annotation takes priority. The viewer-wide default changes
                // only when no such annotation is selected and the viewer is in free text mode.
                if (pdfViewer?.SelectedAnnotation is FreeTextAnnotation selectedAnnotation)
                {
                    // Example: tapping "13" with a free text annotation selected sets its FontSize
                    // to 13 and SelectedFontSize to 13, and the button label becomes "13px".
                    switch (selectedItem.Icon)
                    {
                        case "10":
                            selectedAnnotation.FontSize = 10;
                            break;
                        case "11":
                            selectedAnnotation.FontSize = 11;
                            break;
                        case "12":
                            selectedAnnotation.FontSize = 12;
                            break;
                        case "13":
                            selectedAnnotation.FontSize = 13;
                            break;
                        case "14":
                            selectedAnnotation.FontSize = 14;
                            break;
                        case "15":
                            selectedAnnotation.FontSize = 15;
                            break;
                        case "16":
                            selectedAnnotation.FontSize = 16;
                            break;
                    }
                    // Read back from the annotation rather than parsed from the text, so an Icon
                    // with no matching case records the annotation's existing size.
                    SelectedFontSize = selectedAnnotation.FontSize;
                }
                else if (pdfViewer !=null && pdfViewer.AnnotationMode == AnnotationMode.FreeText)
                {
                    switch (selectedItem.Icon)
                    {
                        case "10":
                            pdfViewer.AnnotationSettings.FreeText.FontSize = 10;
                            break;
                        case "11":
                            pdfViewer.AnnotationSettings.FreeText.FontSize = 11;
                            break;
                        case "12":
                            pdfViewer.AnnotationSettings.FreeText.FontSize = 12;
                            break;
                        case "13":
                            pdfViewer.AnnotationSettings.FreeText.FontSize = 13;
                            break;
                        case "14":
                            pdfViewer.AnnotationSettings.FreeText.FontSize = 14;
                            break;
                        case "15":
                            pdfViewer.AnnotationSettings.FreeText.FontSize = 15;
                            break;
                        case "16":
                            pdfViewer.AnnotationSettings.FreeText.FontSize = 16;
                            break;
                    }
                    // Same read-back as above, but for the default settings that new free text
                    // annotations take their size from.
                    SelectedFontSize = pdfViewer.AnnotationSettings.FreeText.FontSize;
                }
                // If neither branch ran, SelectedFontSize keeps its previous value. While it is
                // still null, ToString yields an empty string and the label reads just "px".
                if (pdfViewer?.FreeTextSecondaryAnnotationToolbarViewDesktop?.FreeTextFontSizeButton is ToolbarIconWithDropdownforZoomPercentage pageLayoutButton)
                {
                    pageLayoutButton.TextLabel.Text = SelectedFontSize.ToString() + "px";
                }
            }
            // Runs for every tap, so the list closes after any selection, even one that changed
            // nothing.
            pdfViewer?.CloseOverlayToolbar(false);
        }

        /// <summary>
        /// Disposes resources used by the component.
        /// </summary>
        internal void DisposeItem()
        {
            // Detaches the stack layout holding the list from the border before the reference is
            // dropped.
            if (border != null)
            {
                border.Content = null;
                border = null;
            }
            // Without this, a later visibility change would still run the handler and reach back
            // into the viewer.
            this.PropertyChanged -= FontSizeListView_PropertyChanged;
            if (fontListView != null)
            {
#pragma warning disable CA1416 // Validate platform compatibility
                // The list holds this control's handler through the event, so removing it lets the
                // list stop referring back here.
                fontListView.ItemTapped -= SfListView_ItemTapped;
                if (fontListView.DataSource != null)
                {
                    int count = fontListView.DataSource.DisplayItems.Count;
                    for (int i = 0; i < count; i++)
                    {
                        var item = fontListView.DataSource.DisplayItems[i];
                        item = null;
                    }
                }
                // Clears the list, then nulls the items source and template, so it drops its items
                // and creates no further template grids.
                fontListView.Clear();
                fontListView.ItemsSource = null;
                fontListView.ItemTemplate = null;
#pragma warning restore CA1416 // Validate platform compatibility
                fontListView = null;
            }
            // The item template overwrites IconLabel for every item it creates, so it only ever
            // referred to the most recently built label.
            this.IconLabel = null;
            pdfViewer = null;
        }

        /// <summary>
        /// Clearing SelectedItem removes the list's selection highlight without changing any font
        /// size.
        /// </summary>
        internal void DisappearHighlight()
        {
            if (fontListView != null)
            {
                fontListView.SelectedItem = null;
            }
        }
        #endregion

        #region Themes/Appearance

        /// <summary>
        /// Applies dynamic styles to the control.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            // Runs before InitializeComponent, registering this control with the
            // "SfPdfViewerTheme" resources through the Syncfusion theme helper.
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }


        /// <summary>
        /// Called when the control theme changes.
        /// </summary>
        /// <param name="oldTheme">The old theme.</param>
        /// <param name="newTheme">The new theme.</param>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {

            // Ties each color property to a dynamic resource key so the properties follow the
            // active theme dictionary. The keys reused here are the shape list view ones.
            this.SetDynamicResource(PageSizeListViewBackgroundColorProperty, "SfPdfViewerShapeListViewBackgroundColor");
            this.SetDynamicResource(PageSizeListViewTextColorProperty, "SfPdfViewerShapeListViewTextColor");
            this.SetDynamicResource(PageSizeListViewHoverColorProperty, "SfPdfViewerShapeListViewItemMouseHoverColor");
            this.SetDynamicResource(PageSizeListViewPressedColorProperty, "SfPdfViewerShapeListViewItemPressedColor");
        }

        /// <summary>
        /// Called when the common theme changes.
        /// </summary>
        /// <param name="oldTheme">The old theme.</param>
        /// <param name="newTheme">The new theme.</param>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }
        #endregion
    }
}
