/*
 * Builds a pop-up list of seven shape tools for the desktop annotation toolbar and turns a tap on
 * one into a drawing mode on the viewer. The constructor applies theme resources, builds a
 * bordered SfListView whose item template shows a glyph and a localized name, fills it with the
 * items, and watches its own visibility to shade the toolbar's shape button. A tap matches the
 * item's name against the same localized strings, creates the matching secondary toolbar on first
 * use, sets the annotation mode and shows a hint toast. Four bindable colors carry the theme
 * values, and DisposeItem detaches the handlers and drops the references.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Themes;
using System;
using System.Collections.Generic;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Displays a list of shape annotation options (Square, Circle, Line, Arrow, Polygon, Polyline, Cloud) in the PDF viewer.
    /// </summary>
    internal class ShapeAnnotationListView : ContentView, IThemeElement
    {
        /// <summary>
        /// The list view for displaying shape annotation options.
        /// </summary>
        SfListView listView;

        /// <summary>
        /// The border containing the list view.
        /// </summary>
        Border border;

        /// <summary>
        /// The PDF viewer instance.
        /// </summary>
        SfPdfViewer? pdfViewer;

        /// <summary>
        /// The label for the icon in each annotation item.
        /// </summary>
        Label? iconLabel;

        /// <summary>
        /// The label for the icon name in each annotation item.
        /// </summary>
        Label? iconNameLabel;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeAnnotationListView"/> class.
        /// </summary>
        /// <param name="pdfviewer">The PDF viewer instance.</param>
        public ShapeAnnotationListView(SfPdfViewer pdfviewer)
        {
            // Theme setup runs before InitializeComponent because that method reads the four color
            // properties once, as plain values rather than bindings. A color changed later does
            // not reach the border or any item row that has already been built.
            ApplyDynamicStyles();
            pdfViewer = pdfviewer;
            InitializeComponent();

            if (listView != null)
            {
                // Each IconName comes from the same localized lookup that SfListView_ItemTapped
                // compares against, so a row's label and its switch case stay in step in every
                // language. A reordered list changes only the display order, because the tap
                // handler matches by name and not by position.
                listView.ItemsSource = new List<AnnotationButtonItem>
                {
                    new AnnotationButtonItem { Icon = "\ue731", IconName = SfPdfViewerResources.GetLocalizedString("Square") },
                    new AnnotationButtonItem { Icon = "\ue73f", IconName = SfPdfViewerResources.GetLocalizedString("Circle") },
                    new AnnotationButtonItem { Icon = "\ue73d", IconName = SfPdfViewerResources.GetLocalizedString("Line") },
                    new AnnotationButtonItem { Icon = "\ue73c", IconName = SfPdfViewerResources.GetLocalizedString("Arrow") },
                    new AnnotationButtonItem { Icon = "\ue789", IconName = SfPdfViewerResources.GetLocalizedString("Polygon") },
                    new AnnotationButtonItem { Icon = "\ue786", IconName = SfPdfViewerResources.GetLocalizedString("Polyline") },
                    new AnnotationButtonItem { Icon = "\ue783", IconName = SfPdfViewerResources.GetLocalizedString("Cloud") }
                };
            }

            // The border, which wraps the list view, becomes the whole visible content of this
            // view.
            this.Content = border;
            // This handler is removed again in DisposeItem, so the viewer's toolbar button is no
            // longer touched once the list is torn down.
            this.PropertyChanged += ShapeAnnotationListView_PropertyChanged;
        }

        private void ShapeAnnotationListView_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only visibility changes matter here, so that the shape button's shading follows
            // whether this list is open or hidden.
            if (e.PropertyName == "IsVisible")
            {
                if (this.IsVisible)
                {
                    // Show pressed background when visible
                    if (pdfViewer != null && pdfViewer.AnnotationsToolbarViewDesktop != null && pdfViewer.AnnotationsToolbarViewDesktop.ShapeButton != null)
                    {
                        // While the list is shown, the shape button keeps the viewer's pressed
                        // color. Each link in the chain is null-checked because the desktop
                        // toolbar or its button may not exist yet.
                        pdfViewer.AnnotationsToolbarViewDesktop.ShapeButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                }
                else
                {
                    // Reset to normal background when hidden
                    if (pdfViewer != null && pdfViewer.AnnotationsToolbarViewDesktop != null && pdfViewer.AnnotationsToolbarViewDesktop.ShapeButton != null)
                    {
                        // Hiding the list clears the button's background back to transparent, so
                        // the pressed look lasts only while the list is open.
                        pdfViewer.AnnotationsToolbarViewDesktop.ShapeButton.Background = Colors.Transparent;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the components of the shape annotation list view.
        /// </summary>
        private void InitializeComponent()
        {
            border = new Border
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 176,
                HeightRequest = 300,
                Padding = new Thickness(0,8,0,8),
                Background = ShapeAnnotationListViewBackgroundColor,
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new Microsoft.Maui.CornerRadius(4) },
                IsVisible = true,
                Shadow = new Shadow
                {
                    Brush = Colors.Black,
                    Offset = new Point(0,0),
                    Radius = 4,
                    Opacity = 0.3f
                }
            };

            listView = new SfListView
            {
                ItemSize = 40
            };

            listView.ItemTapped += SfListView_ItemTapped;

            var itemTemplate = new DataTemplate(() =>
            {
                var grid = new Grid();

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
                        Setters = { new Setter { Property = VisualElement.BackgroundColorProperty, Value = ShapeAnnotationListViewHoverColor } }
                    }
                }
            }
        });

                grid.ColumnDefinitions.Add(new ColumnDefinition());

                var stackLayout = new HorizontalStackLayout { Spacing = 8 };

                iconLabel = new Label
                {
                    Padding = new Thickness(16, 0, 8, 0),
                    HeightRequest = 19,
                    FontSize = 18,
                    FontAutoScalingEnabled = false,
                    TextColor = ShapeAnnotationListViewTextColor,
                    FontFamily = "MauiMaterialAssets",
                    VerticalOptions = LayoutOptions.Center,
                };
                iconLabel.SetBinding(Label.TextProperty, "Icon");

                iconNameLabel = new Label
                {
                    Padding = new Thickness(8, 0, 0, 0),
                    FontSize = 16,
                    WidthRequest = ToolbarConstants.ShapeAnnotationListViewLabelItemsWidthRequest,
                    FontAutoScalingEnabled = false,
                    FontFamily = "Roboto",
                    TextColor = ShapeAnnotationListViewTextColor,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HeightRequest = 40
                };
                iconNameLabel.SetBinding(Label.TextProperty, "IconName");

                stackLayout.Children.Add(iconLabel);
                stackLayout.Children.Add(iconNameLabel);

                grid.Children.Add(stackLayout);
                return grid;
            });

            listView.ItemTemplate = itemTemplate;
            listView.SelectionBackground = ShapeAnnotationListViewPressedColor;
            border.Content = listView;
        }

        /// <summary>
        /// Handles the item tap event for the shape annotation list view.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The item tapped event arguments.</param>
        private void SfListView_ItemTapped(object? sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
        {
            // Taps on anything that is not an AnnotationButtonItem are ignored, as are all taps
            // once pdfViewer has been cleared.
            if (e.DataItem is AnnotationButtonItem shapeItem && pdfViewer != null)
            {
                // Each name is looked up again on every tap and falls back to the English key. The
                // comparison therefore uses the same strings the constructor placed in the items,
                // whenever the lookup returns a value.
                string square = SfPdfViewerResources.GetLocalizedString("Square") ?? "Square";
                string circle = SfPdfViewerResources.GetLocalizedString("Circle") ?? "Circle";
                string line = SfPdfViewerResources.GetLocalizedString("Line") ?? "Line";
                string arrow = SfPdfViewerResources.GetLocalizedString("Arrow") ?? "Arrow";
                string polyline = SfPdfViewerResources.GetLocalizedString("Polyline") ?? "Polyline";
                string polygon = SfPdfViewerResources.GetLocalizedString("Polygon") ?? "Polygon";
                string cloud = SfPdfViewerResources.GetLocalizedString("Cloud") ?? "Cloud";

                // The cases are guard clauses tested from top to bottom, and the first one whose
                // string equals IconName wins. An IconName that matches no case changes nothing:
                // no mode, no toolbar and no toast.
                switch (shapeItem.IconName)
                {
                    case var _ when shapeItem.IconName is string s && s == square:
                        // A secondary toolbar is created and added to the viewer's toolbar
                        // collection only on the first tap of its shape. Later taps reuse the
                        // stored instance and only set the mode and render it again.
                        if (pdfViewer.RectangleSecondaryAnnotationToolbarViewDesktop == null)
                        {
                            pdfViewer.RectangleSecondaryAnnotationToolbarViewDesktop = new RectangleSecondaryAnnotationToolbarViewDesktop(pdfViewer);
                            pdfViewer.Toolbars?.Add(pdfViewer.RectangleSecondaryAnnotationToolbarViewDesktop);
                        }
                        pdfViewer.AnnotationMode = AnnotationMode.Square;
                        // The second argument is passed as true when rendering the shape's
                        // secondary toolbar, the same way in every case.
                        pdfViewer.RenderToolbarView(pdfViewer.RectangleSecondaryAnnotationToolbarViewDesktop, true);
                        pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("DrawSquareToastMessage") ?? "Drag to draw a square", LayoutOptions.Center);
                        break;
                    // Circle follows the same create-once, set-mode, render and toast steps as the
                    // square case, using its own toolbar field.
                    case var _ when shapeItem.IconName is string s && s == circle:
                        if (pdfViewer.CircleSecondaryAnnotationToolbarViewDesktop == null)
                        {
                            pdfViewer.CircleSecondaryAnnotationToolbarViewDesktop = new CircleSecondaryAnnotationToolbarViewDesktop(pdfViewer);
                            pdfViewer.Toolbars?.Add(pdfViewer.CircleSecondaryAnnotationToolbarViewDesktop);
                        }
                        pdfViewer.AnnotationMode = AnnotationMode.Circle;
                        pdfViewer.RenderToolbarView(pdfViewer.CircleSecondaryAnnotationToolbarViewDesktop, true);
                        pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("DrawCircleToastMessage") ?? "Drag to draw a circle", LayoutOptions.Center);
                        break;
                    // Line and arrow follow the same pattern, each with its own toolbar type and
                    // its own annotation mode.
                    case var _ when shapeItem.IconName is string s && s == line:
                        if (pdfViewer.LineSecondaryAnnotationToolbarViewDesktop == null)
                        {
                            pdfViewer.LineSecondaryAnnotationToolbarViewDesktop = new LineSecondaryAnnotationToolbarViewDesktop(pdfViewer);
                            pdfViewer.Toolbars?.Add(pdfViewer.LineSecondaryAnnotationToolbarViewDesktop);
                        }
                        pdfViewer.AnnotationMode = AnnotationMode.Line;
                        pdfViewer.RenderToolbarView(pdfViewer.LineSecondaryAnnotationToolbarViewDesktop, true);
                        pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("DrawLineToastMessage") ?? "Drag to draw a line", LayoutOptions.Center);
                        break;
                    case var _ when shapeItem.IconName is string s && s == arrow:
                        if (pdfViewer.ArrowSecondaryAnnotationToolbarViewDesktop == null)
                        {
                            pdfViewer.ArrowSecondaryAnnotationToolbarViewDesktop = new ArrowSecondaryAnnotationToolbarViewDesktop(pdfViewer);
                            pdfViewer.Toolbars?.Add(pdfViewer.ArrowSecondaryAnnotationToolbarViewDesktop);
                        }
                        pdfViewer.AnnotationMode = AnnotationMode.Arrow;
                        pdfViewer.RenderToolbarView(pdfViewer.ArrowSecondaryAnnotationToolbarViewDesktop, true);
                        pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("DrawArrowToastMessage") ?? "Drag to draw an arrow", LayoutOptions.Center);
                        break;
                    case var _ when shapeItem.IconName is string s && s == polyline:
                        if (pdfViewer.PolylineSecondaryAnnotationToolbarViewDesktop == null)
                        {
                            pdfViewer.PolylineSecondaryAnnotationToolbarViewDesktop = new PolylineSecondaryAnnotationToolbarViewDesktop(pdfViewer);
                            pdfViewer.Toolbars?.Add(pdfViewer.PolylineSecondaryAnnotationToolbarViewDesktop);
                        }
                        pdfViewer.AnnotationMode = AnnotationMode.Polyline;
                        pdfViewer.RenderToolbarView(pdfViewer.PolylineSecondaryAnnotationToolbarViewDesktop, true);
                        // Polyline, polygon and cloud show "tap to begin" hints, while the square,
                        // circle, line and arrow hints ask the user to drag.
                        pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("DrawPolylineToastMessage") ?? "Tap to begin drawing a polyline", LayoutOptions.Center);
                        break;
                    case var _ when shapeItem.IconName is string s && s == polygon:
                        if (pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop == null)
                        {
                            pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop = new PolygonSecondaryAnnotationToolbarViewDesktop(pdfViewer);
                            pdfViewer.Toolbars?.Add(pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop);
                        }
                        // Polygon and cloud share the same Polygon settings object. Setting Solid
                        // here undoes a Cloudy border style that an earlier cloud tap left behind.
                        pdfViewer.AnnotationSettings.Polygon.BorderStyle = BorderStyle.Solid;
                        pdfViewer.AnnotationMode = AnnotationMode.Polygon;
                        pdfViewer.RenderToolbarView(pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop, true);
                        pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("DrawPolygonToastMessage") ?? "Tap to begin drawing a polygon", LayoutOptions.Center);
                        break;
                    // Cloud has no toolbar or mode of its own. It reuses the polygon toolbar field
                    // and AnnotationMode.Polygon, so it is a polygon distinguished only by the
                    // Cloudy border style set below.
                    case var _ when shapeItem.IconName is string s && s == cloud:
                        if (pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop == null)
                        {
                            pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop = new PolygonSecondaryAnnotationToolbarViewDesktop(pdfViewer);
                            pdfViewer.Toolbars?.Add(pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop);
                        }
                        // The Cloudy border style is set before the mode switches to Polygon,
                        // which mirrors the Solid setting in the polygon case.
                        pdfViewer.AnnotationSettings.Polygon.BorderStyle = BorderStyle.Cloudy;
                        pdfViewer.AnnotationMode = AnnotationMode.Polygon;
                        pdfViewer.RenderToolbarView(pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop, true);
                        pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("DrawCloudToastMessage") ?? "Tap to begin drawing a cloud", LayoutOptions.Center);
                        break;
                }
            }
        }

        /// <summary>
        /// Disposes the shape annotation list view and its resources.
        /// </summary>
        internal void DisposeItem()
        {
            // The border's content is detached first, so the list view is no longer in the visual
            // tree before it is cleared below.
            if (border != null)
            {
                border.Content = null;
                border = null;
            }
            // The visibility handler is removed so that later IsVisible changes no longer reach
            // the viewer's shape button.
            this.PropertyChanged -= ShapeAnnotationListView_PropertyChanged;

            if (listView != null)
            {
                // The tap handler is unsubscribed before the items are cleared, so tearing down
                // the list cannot start an annotation mode.
                listView.ItemTapped -= SfListView_ItemTapped;

                if (listView.DataSource != null)
                {
                    for (int i = listView.DataSource.DisplayItems.Count, j = 0; j < i; j++)
                    {
                        var item = listView.DataSource.DisplayItems[j];
                        item = null;
                    }
                }

                // Clearing the list and then nulling its source and template releases the item
                // rows that the template built.
                listView.Clear();
                listView.ItemsSource = null;
                listView.ItemTemplate = null;
                listView = null;
            }

            // These fields hold only the labels of the most recently built row, because each run
            // of the item template overwrites them.
            iconNameLabel = null;
            iconLabel = null;
            // Once pdfViewer is null, both event handlers would skip their work even if called.
            // Calling DisposeItem a second time finds nothing left to release.
            pdfViewer = null;
        }

        /// <summary>
        /// Clears the selected item highlight in the list view.
        /// </summary>
        internal void DisappearHighlight()
        {
            // Clearing the selection removes the SelectionBackground highlight from the last
            // tapped row, so the list opens unhighlighted the next time it is shown.
            if (listView != null)
                listView.SelectedItem = null;
        }


        /// <summary>
        /// Gets or sets the background color of the shape annotation list view.
        /// </summary>
        internal Color ShapeAnnotationListViewBackgroundColor
        {
            // The value comes from the bindable property, so a dynamic resource set in
            // OnControlThemeChanged replaces the default declared below.
            get => (Color)GetValue(ShapeAnnotationListViewBackgroundColorProperty);
            set => SetValue(ShapeAnnotationListViewBackgroundColorProperty, value);
        }

        /// <summary>
        /// The default background is used until a theme resource is linked to this property.
        /// </summary>
        private static readonly BindableProperty ShapeAnnotationListViewBackgroundColorProperty =
            BindableProperty.Create(nameof(ShapeAnnotationListViewBackgroundColor), typeof(Color), typeof(ShapeAnnotationListView), Color.FromArgb("#EEE8F4"), BindingMode.TwoWay);

        /// <summary>
        /// Gets or sets the text color of the shape annotation list view.
        /// </summary>
        internal Color ShapeAnnotationListViewTextColor
        {
            get => (Color)GetValue(ShapeAnnotationListViewTextColorProperty);
            set => SetValue(ShapeAnnotationListViewTextColorProperty, value);
        }

        /// <summary>
        /// The text color is applied to both labels of each row when the row is built.
        /// </summary>
        private static readonly BindableProperty ShapeAnnotationListViewTextColorProperty =
            BindableProperty.Create(nameof(ShapeAnnotationListViewTextColor), typeof(Color), typeof(ShapeAnnotationListView), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        /// Gets or sets the item hover color of the shape annotation list view.
        /// </summary>
        internal Color ShapeAnnotationListViewHoverColor
        {
            get => (Color)GetValue(ShapeAnnotationListViewHoverColorProperty);
            set => SetValue(ShapeAnnotationListViewHoverColorProperty, value);
        }

        /// <summary>
        /// The hover color feeds the PointerOver visual state of each row's grid. It is read when
        /// the row's template runs, not afterwards.
        /// </summary>
        private static readonly BindableProperty ShapeAnnotationListViewHoverColorProperty =
            BindableProperty.Create(nameof(ShapeAnnotationListViewHoverColor), typeof(Color), typeof(ShapeAnnotationListView), Color.FromArgb("#141C1B1F"), BindingMode.TwoWay);

        /// <summary>
        /// Gets or sets the item pressed color of the shape annotation list view.
        /// </summary>
        internal Color ShapeAnnotationListViewPressedColor
        {
            get => (Color)GetValue(ShapeAnnotationListViewPressedColorProperty);
            set => SetValue(ShapeAnnotationListViewPressedColorProperty, value);
        }

        /// <summary>
        /// This color becomes the list view's SelectionBackground, which is the highlight a tapped
        /// row keeps until DisappearHighlight clears it.
        /// </summary>
        private static readonly BindableProperty ShapeAnnotationListViewPressedColorProperty =
            BindableProperty.Create(nameof(ShapeAnnotationListViewPressedColor), typeof(Color), typeof(ShapeAnnotationListView), Color.FromArgb("#EADDFF"), BindingMode.TwoWay);

        /// <summary>
        /// Applies dynamic styles to the shape annotation list view using theme resources.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            // This registers the view with the theme named "SfPdfViewerTheme", which is the source
            // of the resource keys linked in OnControlThemeChanged.
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        /// <summary>
        /// Called when the control theme changes. Updates bindable properties for shape annotation list view.
        /// </summary>
        /// <param name="oldTheme">The previous theme name.</param>
        /// <param name="newTheme">The new theme name.</param>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // SetDynamicResource links each color property to a resource key, so the property
            // follows later changes to that key's value instead of keeping a copied value. Because
            // InitializeComponent copied the colors once, such updates reach the border and the
            // rows only where a value is read again, for example in rows built later.
            this.SetDynamicResource(ShapeAnnotationListViewBackgroundColorProperty, "SfPdfViewerShapeListViewBackgroundColor");
            this.SetDynamicResource(ShapeAnnotationListViewTextColorProperty, "SfPdfViewerShapeListViewTextColor");
            this.SetDynamicResource(ShapeAnnotationListViewHoverColorProperty, "SfPdfViewerShapeListViewItemMouseHoverColor");
            this.SetDynamicResource(ShapeAnnotationListViewPressedColorProperty, "SfPdfViewerShapeListViewItemPressedColor");
        }

        /// <summary>
        /// Called when the common theme changes. Currently unused for shape annotation list view.
        /// </summary>
        /// <param name="oldTheme">The previous theme name.</param>
        /// <param name="newTheme">The new theme name.</param>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
            // No direct ShapeAnnotationListView-specific properties handled for common theme.
        }
    }
}
