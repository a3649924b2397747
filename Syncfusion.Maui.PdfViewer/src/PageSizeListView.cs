/*
 * Builds a rounded, shadowed popup that holds two SfListViews separated by a one-pixel line: the
 * first offers fit-to-width and fit-to-page, the second offers fixed zoom percentages. Both lists
 * share one item template and one tap handler, which sets the viewer's ZoomMode or ZoomFactor and
 * then hides the viewer's PageSizeListView. Colors come from four bindable properties tied to
 * theme resource keys in OnControlThemeChanged, and they are read as plain values when the border
 * and item rows are built, not bound. DisposeItem unhooks the tap handler and releases references,
 * and DisappearHighlight clears both lists' selection.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a popup list used to choose the zoom mode or the zoom factor of the PDF viewer.
    /// </summary>
    internal class PageSizeListView : ContentView,IThemeElement
    {
        #region Fields

        /// <summary>
        /// The backing storage for the <see cref="PageSizeListViewBackgroundColor"/> property.
        /// </summary>
        private static readonly BindableProperty PageSizeListViewBackgroundColorProperty =
            BindableProperty.Create(
                nameof(PageSizeListViewBackgroundColor),
                typeof(Color),
                typeof(PageSizeListView),
                Color.FromArgb("#EEE8F4"),
                BindingMode.OneWay,
                propertyChanged: null);

        /// <summary>
        /// The backing storage for the <see cref="PageSizeListViewTextColor"/> property.
        /// </summary>
        private static readonly BindableProperty PageSizeListViewTextColorProperty =
            BindableProperty.Create(
                nameof(PageSizeListViewTextColor),
                typeof(Color),
                typeof(PageSizeListView),
                Color.FromArgb("#49454F"),
               BindingMode.OneWay,
               propertyChanged: null);

        /// <summary>
        /// The backing storage for the <see cref="PageSizeListViewHoverColor"/> property.
        /// </summary>
        private static readonly BindableProperty PageSizeListViewHoverColorProperty =
            BindableProperty.Create(
               nameof(PageSizeListViewHoverColor),
               typeof(Color),
               typeof(PageSizeListView),
               Color.FromArgb("#141C1B1F"),
               BindingMode.OneWay,
               propertyChanged: null);

        /// <summary>
        /// The backing storage for the <see cref="PageSizeListViewPressedColor"/> property.
        /// </summary>
        private static readonly BindableProperty PageSizeListViewPressedColorProperty =
            BindableProperty.Create(
                nameof(PageSizeListViewPressedColor),
                typeof(Color),
                typeof(PageSizeListView),
                Color.FromArgb("#EADDFF"),
                BindingMode.OneWay,
                propertyChanged: null);
        
        /// <summary>
        /// Holds the two fit-mode rows; zoomListView below holds the percentage rows, and both are
        /// nulled by DisposeItem.
        /// </summary>
        private SfListView? listView;
        private Border? border;
        private SfListView? zoomListView;
        /// <summary>
        /// Set by the constructor and read by the tap handler; once DisposeItem clears it, taps
        /// change nothing.
        /// </summary>
        private SfPdfViewer? pdfViewer;
        /// <summary>
        /// Reassigned each time the template builds a row, so these end up referring to the most
        /// recently created row only.
        /// </summary>
        private Label? iconNameLabel;
        private Label? iconLabel;

        #endregion
        
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PageSizeListView"/> class.
        /// </summary>
        /// <param name="pdfviewer">SfPdfViewer context</param>
        public PageSizeListView(SfPdfViewer pdfviewer)
        {
            // Theme setup runs before InitializeComponent so that the color properties already
            // hold their theme values when the border and template read them.
            ApplyDynamicStyles();
            pdfViewer = pdfviewer;
            InitializeComponent();
            if (listView != null)
            {
                // The tap handler matches on these exact Icon strings, so an Icon changed here
                // must be changed in SfListView_ItemTapped too. Only IconName is localized, so the
                // language does not affect which row was tapped.
                listView.ItemsSource = new List<AnnotationButtonItem>()
                {
                    new AnnotationButtonItem { Icon = "\uE79B", IconName =SfPdfViewerResources.GetLocalizedString("FitToWidth") },
                    new AnnotationButtonItem { Icon = "\uE79D", IconName = SfPdfViewerResources.GetLocalizedString("FitToPage") }
                };
            }
            if (zoomListView!=null)
            {
                // These rows have no IconName, so only the icon label shows text. The handler
                // turns each string into a factor, for example "125%" becomes ZoomFactor 1.25.
                zoomListView.ItemsSource = new List<AnnotationButtonItem>()
                {
                    new AnnotationButtonItem { Icon = "25%" },
                    new AnnotationButtonItem { Icon = "50%" },
                    new AnnotationButtonItem { Icon = "100%" },
                    new AnnotationButtonItem { Icon = "125%" },
                    new AnnotationButtonItem { Icon = "150%" }
                };
            }
            // The border holds both lists and the separator line, so it becomes the whole visible
            // content of this view.
            this.Content = border;
        }
        #endregion

        #region Initialize component
        /// <summary>
        /// InitializeComponent for create page size popup.
        /// </summary>
        private void InitializeComponent()
        {
            border = new Border()
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 176,
                HeightRequest = 315,
                Padding = new Thickness(0, 8, 0, 8),
                Background = PageSizeListViewBackgroundColor,
                StrokeShape = new RoundRectangle() { CornerRadius = new CornerRadius(4) },
                IsVisible = true,
                Shadow = new Shadow()
                {
                    Brush = Colors.Black,
                    Offset = new Point(0, 0),
                    Radius = 4f,
                    Opacity = 0.3f
                },
            };

            listView = new SfListView { ItemSize = 40 };
            zoomListView = new SfListView { ItemSize = 40 };

            zoomListView.ItemTapped += SfListView_ItemTapped;
            listView.ItemTapped += SfListView_ItemTapped;

            DataTemplate template = new DataTemplate(() =>
            {
                var grid = new Grid();
                VisualStateManager.SetVisualStateGroups(grid, new VisualStateGroupList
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
                                        new Setter
                                        {
                                            Property = VisualElement.BackgroundColorProperty,
                                            Value = PageSizeListViewBackgroundColor
                                        }
                                    }
                                },
                                new VisualState
                                {
                                    Name = "PointerOver",
                                    Setters =
                                    {
                                        new Setter
                                        {
                                            Property = VisualElement.BackgroundColorProperty,
                                            Value = PageSizeListViewHoverColor
                                        }
                                    }
                                }
                            }
                        }
                    });

                grid.ColumnDefinitions.Add(new ColumnDefinition());

                var menuLayout = new HorizontalStackLayout()
                {
                    Spacing = 8
                };

                this.iconLabel = new Label()
                {
                    Padding = new Thickness(16, 0, 8, 0),
                    FontSize = 18,
                    FontAutoScalingEnabled = false,
                    HeightRequest=19,
                    TextColor=PageSizeListViewTextColor,
                    FontFamily = "MauiMaterialAssets",
                    VerticalOptions=LayoutOptions.Center
                };
                iconLabel.SetBinding(Label.TextProperty, "Icon");
                this.iconNameLabel = new Label()
                {
                    Padding = new Thickness(0, 0, 0, 0),
                    FontSize = 16,
                    MaximumHeightRequest = 40,
                    WidthRequest = ToolbarConstants.PageListViewLabelItemsWidthRequest,
                    FontAutoScalingEnabled = false,
                    FontFamily = "Roboto",
                    TextColor = PageSizeListViewTextColor,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HeightRequest = 40
                };
                iconNameLabel.SetBinding(Label.TextProperty, "IconName");
                menuLayout.Children.Add(iconLabel);
                menuLayout.Children.Add(iconNameLabel);
                grid.Children.Add(menuLayout);
                return grid;
            });

            var underline = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromArgb("#CAC4D0")
            };
            listView.ItemTemplate = template;
            zoomListView.ItemTemplate = template;
            border.Content = new VerticalStackLayout()
            {
                Spacing = 8,
                Children = 
                {
                    listView,
                    underline,
                    zoomListView,
                }
            };
        }
        #endregion Initialize component

        #region Events
        /// <summary>
        /// Triggered when clicking page size toolbar item
        /// </summary>
        /// <param name="sender">current instance.</param>
        /// <param name="e">event arguments.</param>
        private void SfListView_ItemTapped(object? sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
        {
            // Ignores any tapped data that is not an AnnotationButtonItem, and does nothing after
            // DisposeItem has cleared pdfViewer.
            if (e.DataItem is AnnotationButtonItem item && this.pdfViewer != null)
            {
                // An Icon that matches no case leaves the zoom unchanged and the popup open.
                switch (item.Icon)
                {
                    // Each branch sets the zoom first and then hides the viewer's
                    // PageSizeListView, checking that reference for null before each hide.
                    case "25%":
                        pdfViewer.ZoomFactor = 0.25;
                        if(pdfViewer.PageSizeListView != null)
                            pdfViewer.PageSizeListView.IsVisible = false;
                        break;
                    case "50%":
                        pdfViewer.ZoomFactor = 0.50;
                        if (pdfViewer.PageSizeListView != null)
                            pdfViewer.PageSizeListView.IsVisible = false;
                        break;
                    case ("100%"):
                        pdfViewer.ZoomFactor = 1;
                        if (pdfViewer.PageSizeListView != null)
                            pdfViewer.PageSizeListView.IsVisible = false;
                        break;
                    case "125%":
                        pdfViewer.ZoomFactor = 1.25;
                        if (pdfViewer.PageSizeListView != null)
                            pdfViewer.PageSizeListView.IsVisible = false;
                        break;
                    case ("150%"):
                        pdfViewer.ZoomFactor = 1.5;
                        if (pdfViewer.PageSizeListView != null)
                            pdfViewer.PageSizeListView.IsVisible = false;
                        break;
                    // The fit rows are told apart by their icon glyph rather than their localized
                    // name, which keeps matching independent of language.
                    case ("\uE79D"):
                        pdfViewer.ZoomMode = ZoomMode.FitToPage;
                        if (pdfViewer.PageSizeListView != null)
                            pdfViewer.PageSizeListView.IsVisible = false;
                        break;
                    case ("\uE79B"):
                        pdfViewer.ZoomMode = ZoomMode.FitToWidth;
                        if (pdfViewer.PageSizeListView != null)
                            pdfViewer.PageSizeListView.IsVisible = false;
                        break;
                }
            }
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Tears the popup down: it detaches the border's content, removes the tap handler from
        /// both lists, clears their items and template, and drops every reference. The null checks
        /// allow repeated calls. This view's Content still points to the border, which is now
        /// empty.
        /// </summary>
        internal void DisposeItem()
        {
            if (this.border != null)
            {
                this.border.Content = null;
                this.border = null;
            }

            if (this.listView != null)
            {
                // Removing the handler before clearing keeps the list from calling back into this
                // instance once its references have been released.
                this.listView.ItemTapped -= SfListView_ItemTapped;

                this.listView.Clear();
                this.listView.ItemsSource = null;
                this.listView.ItemTemplate = null;
                this.listView = null;
            }

            if (this.zoomListView != null)
            {
                this.zoomListView.ItemTapped -= SfListView_ItemTapped;
                this.zoomListView.ItemsSource = null;
                this.zoomListView.ItemTemplate = null;
                this.zoomListView.Clear();
                this.zoomListView = null;
            }
            this.iconNameLabel = null;
            this.iconLabel = null;
            this.pdfViewer = null;
        }

        /// <summary>
        /// The method hides the highlight from the list view
        /// </summary>
        internal void DisappearHighlight()
        {
            // Setting SelectedItem to null removes the selection highlight. Each list is checked
            // on its own because DisposeItem may already have cleared it.
            if (this.listView != null)
                this.listView.SelectedItem = null;

            if (this.zoomListView!=null)
                this.zoomListView.SelectedItem = null;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Read once when the border and each row's Normal state are created, so a later change
        /// does not repaint content that already exists.
        /// </summary>
        internal Color PageSizeListViewBackgroundColor
        {
            get => (Color)GetValue(PageSizeListViewBackgroundColorProperty);
            set => SetValue(PageSizeListViewBackgroundColorProperty, value);
        }
        internal Color PageSizeListViewTextColor
        {
            get => (Color)GetValue(PageSizeListViewTextColorProperty);
            set => SetValue(PageSizeListViewTextColorProperty, value);
        }
        /// <summary>
        /// Used as the row background in the PointerOver visual state of the shared template.
        /// </summary>
        internal Color PageSizeListViewHoverColor
        {
            get => (Color)GetValue(PageSizeListViewHoverColorProperty);
            set => SetValue(PageSizeListViewHoverColorProperty, value);
        }
        internal Color PageSizeListViewPressedColor
        {
            get => (Color)GetValue(PageSizeListViewPressedColorProperty);
            set => SetValue(PageSizeListViewPressedColorProperty, value);
        }
        #endregion
        #region ThemeProperties

        /// <summary>
        /// Applies dynamic styles for PageSizeListView.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            // Registers this view with the theme system under the "SfPdfViewerTheme" key.
            Themes.ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        /// <summary>
        /// Handles the theme change for the control.
        /// </summary>
        /// <param name="oldTheme">The old theme.</param>
        /// <param name="newTheme">The new theme.</param>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Ties each color property to a theme resource key, so the properties follow later
            // resource changes. Content built earlier keeps the colors it copied when it was
            // created.
            SetDynamicResource(PageSizeListViewBackgroundColorProperty, "SfPdfViewerShapeListViewBackgroundColor");
            SetDynamicResource(PageSizeListViewTextColorProperty, "SfPdfViewerShapeListViewTextColor");
            SetDynamicResource(PageSizeListViewHoverColorProperty, "SfPdfViewerShapeListViewItemMouseHoverColor");
            SetDynamicResource(PageSizeListViewPressedColorProperty, "SfPdfViewerShapeListViewItemPressedColor");
        }

        /// <summary>
        /// Handles the theme change for the common theme.
        /// </summary>
        /// <param name="oldTheme">The old theme.</param>
        /// <param name="newTheme">The new theme.</param>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {

        }
        #endregion
    }
}
