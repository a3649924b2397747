/*
 * Builds a small desktop drop-down of four text markup choices inside a rounded, shadowed border,
 * and turns a tap on one of them into an annotation mode on the owning PDF viewer. The constructor
 * sets up theming, builds the border and the templated list, fills it with four items, and listens
 * for visibility changes so the toolbar's text markup button looks pressed while the list is
 * shown. A tapped item is matched by its localized name. The match creates the right desktop
 * toolbar on first use, switches the viewer's AnnotationMode, then shows that toolbar and a toast.
 * DisposeItem detaches both handlers and sets every field to null, after which DisappearHighlight
 * does nothing.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Text markup annotation list view for TextMarkupAnnotation
    /// </summary>
    internal class TextMarkupAnnotationListView : ContentView, IThemeElement
    {
        #region Fields

        /// <summary>
        /// Outer rounded container that holds the list view and becomes this view's Content;
        /// DisposeItem empties it and sets it to null.
        /// </summary>
        private Border? border;

        /// <summary>
        /// Shows the four choices; a tap on a row raises SfListView_ItemTapped.
        /// </summary>
        private SfListView? listView;

        /// <summary>
        /// Both label fields are reassigned each time the item template builds a row, so they refer
        /// to the labels of the row built last.
        /// </summary>
        private Label? iconNameLabel;

        private Label? iconLabel;

        /// <summary>
        /// Owning viewer whose toolbars, AnnotationMode and toasts this view drives; DisposeItem
        /// sets it to null.
        /// </summary>
        private SfPdfViewer? pdfViewer;

        #endregion

        #region Constructor
        
        /// <summary>
        /// Initializes a new instance of the <see cref="TextMarkupAnnotationListView" /> class.
        /// </summary>
        /// <param name="pdfviewer"> This is the current instance of the pdf viewer.</param>
        public TextMarkupAnnotationListView(SfPdfViewer pdfviewer)
        {
            // Theme resources are set up before InitializeComponent, which reads the color
            // properties while building the border and the item template.
            ApplyDynamicStyles();
            pdfViewer = pdfviewer;
            this.InitializeComponent();

            if (this.listView != null)
            {
                // Each item's IconName is the localized text that SfListView_ItemTapped later
                // compares against, so these resource keys must stay the same as the ones used
                // there.
                this.listView.ItemsSource = new List<AnnotationButtonItem>()
            {
                new AnnotationButtonItem{ Icon = char.ConvertFromUtf32(59232), IconName = SfPdfViewerResources.GetLocalizedString("Highlight") },
                new AnnotationButtonItem{ Icon = char.ConvertFromUtf32(59234), IconName = SfPdfViewerResources.GetLocalizedString("Underline") },
                new AnnotationButtonItem{ Icon = char.ConvertFromUtf32(59235), IconName = SfPdfViewerResources.GetLocalizedString("Strikeout") },
                new AnnotationButtonItem{ Icon = char.ConvertFromUtf32(59237), IconName = SfPdfViewerResources.GetLocalizedString("Squiggly") }
            };
            }
            // The border, not the list, becomes the content; InitializeComponent has already
            // placed the list inside it.
            this.Content = this.border;
            // Removed again in DisposeItem.
            this.PropertyChanged += this.TextMarkupAnnotationListView_PropertyChanged;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handles the Property changed event for visibility of listview.
        /// </summary>
        /// <param name="sender">Object contains the informations about the view can be obtained.</param>
        /// <param name="e">Property changed event arguments</param>
        private void TextMarkupAnnotationListView_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs? e)
        {
            // Only IsVisible changes matter here; every other property change is ignored.
            if (e?.PropertyName == "IsVisible")
            {
                if (this.IsVisible)
                {
                    // Any link in this chain may be null, for example before the desktop
                    // annotations toolbar exists, and then the button is left untouched.
                    if (this.pdfViewer != null && this.pdfViewer.AnnotationsToolbarViewDesktop != null && this.pdfViewer.AnnotationsToolbarViewDesktop.TextMarkupButton != null)
                    {
                        // While the list is open, its toolbar button shows the viewer's pressed
                        // color; the else branch restores a transparent background when the list
                        // hides.
                        this.pdfViewer.AnnotationsToolbarViewDesktop.TextMarkupButton.Background = this.pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                }
                else
                {
                    if (this.pdfViewer != null && this.pdfViewer.AnnotationsToolbarViewDesktop != null && this.pdfViewer.AnnotationsToolbarViewDesktop.TextMarkupButton != null)
                    {
                        this.pdfViewer.AnnotationsToolbarViewDesktop.TextMarkupButton.Background = Colors.Transparent;
                    }
                }
            }
        }

        /// <summary>
        /// Initial setup for textMarkup list view
        /// </summary>
        private void InitializeComponent()
        {
            this.border = new Border
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 176,
                HeightRequest = 178,
                Padding = new Thickness(0, 8, 0, 8),
                Background = this.TextMarkupAnnotationListViewBackgroundColor,
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle
                {
                    CornerRadius = 4,
                },
                IsVisible = true,
                Shadow = new Shadow
                {
                    Brush = Colors.Black,
                    Offset = new Point(0, 0),
                    Radius = 4,
                    Opacity = 0.3f,
                },
            };
            this.listView = new SfListView() { ItemSize = 40 };
            this.listView.ItemTapped += this.SfListView_ItemTapped;
            
            var midbuttonTemplate = new DataTemplate(() =>
            {
                Grid midItemLayout = new Grid();

                // Define visual states
                VisualStateManager.SetVisualStateGroups(midItemLayout, new VisualStateGroupList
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
                                    new Setter { Property = Microsoft.Maui.Controls.Layout.BackgroundColorProperty, Value = TextMarkupAnnotationListViewHoverColor }
                                }
                            },
                        }
                    }
                });

                // Define single column layout
                midItemLayout.ColumnDefinitions.Add(new ColumnDefinition());

                // Horizontal stack layout for alignment
                var itemAlignment = new HorizontalStackLayout { Spacing = 8 };

                this.iconLabel = new Label { Padding = new Thickness(16, 0, 8, 0), FontSize = 18, FontAutoScalingEnabled = false, HeightRequest = 18, TextColor = TextMarkupAnnotationListViewTextColor, FontFamily = "MauiMaterialAssets", VerticalOptions = LayoutOptions.Center };
                this.iconLabel.SetBinding(Label.TextProperty, "Icon");
                this.iconNameLabel = new Label { Padding = new Thickness(8, 0, 0, 0), FontSize = 16, WidthRequest = ToolbarConstants.TextMarkupAnnotationListViewLabelItemsWidthRequest, FontAutoScalingEnabled = false, FontFamily = "Roboto", TextColor = TextMarkupAnnotationListViewTextColor, VerticalOptions = LayoutOptions.Center, VerticalTextAlignment = TextAlignment.Center, HeightRequest = 40 };
                this.iconNameLabel.SetBinding(Label.TextProperty, "IconName");
                // Combine all elements
                itemAlignment.Children.Add(this.iconLabel);
                itemAlignment.Children.Add(this.iconNameLabel);

                midItemLayout.Children.Add(itemAlignment);
                return midItemLayout;
            });

            this.listView.ItemTemplate = midbuttonTemplate;
            this.border!.Content = this.listView;
            this.listView.SelectionBackground = TextMarkupAnnotationListViewPressedColor;
        }

        /// <summary>
        /// Handles the item tapped event for textmarkup list view.
        /// </summary>
        /// <param name="sender">Object contains the informations about the view can be obtained.</param>
        /// <param name="e">Event arguments</param>
        private void SfListView_ItemTapped(object? sender, Syncfusion.Maui.ListView.ItemTappedEventArgs? e)
        {
            // Ignores taps whose item is not an AnnotationButtonItem, and taps that arrive once
            // pdfViewer has been cleared.
            if (e?.DataItem is AnnotationButtonItem selectedItem && this.pdfViewer is not null)
            {
                // The names are looked up with the same keys used for the items in the
                // constructor; the English fallback applies only when a lookup returns null.
                var highlightText = SfPdfViewerResources.GetLocalizedString("Highlight") ?? "Highlight";
                var underlineText = SfPdfViewerResources.GetLocalizedString("Underline") ?? "Underline";
                var strikeoutText = SfPdfViewerResources.GetLocalizedString("Strikeout") ?? "Strikeout";
                var squigglyText = SfPdfViewerResources.GetLocalizedString("Squiggly") ?? "Squiggly";

                // The cases use when guards because localized names are not compile-time
                // constants; an IconName that matches none of them does nothing.
                switch (selectedItem.IconName)
                {
                    case var name when name == highlightText:
                        // Each toolbar is created and added to the viewer's Toolbars only on its
                        // first use, then reused on later taps.
                        if (this.pdfViewer.HighlightAnnotationToolbarViewDesktop is null)
                        {
                            this.pdfViewer.HighlightAnnotationToolbarViewDesktop = new HighlightAnnotationToolbarViewDesktop(this.pdfViewer);
                            this.pdfViewer.Toolbars?.Add(this.pdfViewer.HighlightAnnotationToolbarViewDesktop);
                        }

                        // Every branch follows the same steps: set the annotation mode, render the
                        // toolbar made for that mode, and show a hint toast, using English text if
                        // the localized message is null.
                        this.pdfViewer.AnnotationMode = AnnotationMode.Highlight;
                        this.pdfViewer.RenderToolbarView(this.pdfViewer.HighlightAnnotationToolbarViewDesktop, true);
                        this.pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("AddHighlightToastMessage") ?? "Drag over a text to highlight it", LayoutOptions.Center);
                        break;

                    case var name when name == underlineText:
                        if (this.pdfViewer.UnderlineAnnotationToolbarViewDesktop is null)
                        {
                            this.pdfViewer.UnderlineAnnotationToolbarViewDesktop = new UnderlineAnnotationToolbarViewDesktop(this.pdfViewer);
                            this.pdfViewer.Toolbars?.Add(this.pdfViewer.UnderlineAnnotationToolbarViewDesktop);
                        }

                        this.pdfViewer.AnnotationMode = AnnotationMode.Underline;
                        this.pdfViewer.RenderToolbarView(this.pdfViewer.UnderlineAnnotationToolbarViewDesktop, true);
                        this.pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("AddUnderlineToastMessage") ?? "Drag over a text to underline it", LayoutOptions.Center);
                        break;

                    case var name when name == strikeoutText:
                        if (this.pdfViewer.StrikeOutAnnotationToolbarViewDesktop is null)
                        {
                            this.pdfViewer.StrikeOutAnnotationToolbarViewDesktop = new StrikeOutAnnotationToolbarViewDesktop(this.pdfViewer);
                            this.pdfViewer.Toolbars?.Add(this.pdfViewer.StrikeOutAnnotationToolbarViewDesktop);
                        }

                        this.pdfViewer.AnnotationMode = AnnotationMode.StrikeOut;
                        this.pdfViewer.RenderToolbarView(this.pdfViewer.StrikeOutAnnotationToolbarViewDesktop, true);
                        this.pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("AddStrikeoutToastMessage") ?? "Drag over a text to strike it through", LayoutOptions.Center);
                        break;

                    case var name when name == squigglyText:
                        if (this.pdfViewer.SquigglyAnnotationToolbarViewDesktop is null)
                        {
                            this.pdfViewer.SquigglyAnnotationToolbarViewDesktop = new SquigglyAnnotationToolbarViewDesktop(this.pdfViewer);
                            this.pdfViewer.Toolbars?.Add(this.pdfViewer.SquigglyAnnotationToolbarViewDesktop);
                        }

                        this.pdfViewer.AnnotationMode = AnnotationMode.Squiggly;
                        this.pdfViewer.RenderToolbarView(this.pdfViewer.SquigglyAnnotationToolbarViewDesktop, true);
                        this.pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("AddSquigglyToastMessage") ?? "Drag over a text to add a squiggly underline", LayoutOptions.Center);
                        break;
                }
            }
        }

        /// <summary>
        /// Disposes the textMarkup view
        /// </summary>
        internal void DisposeItem()
        {
            // The list is detached from the border before the border reference is dropped, so the
            // border no longer holds it.
            if (this.border != null)
            {
                this.border.Content = null;
                this.border = null;
            }

            // Removing the handlers undoes the subscriptions made in the constructor and
            // InitializeComponent, so neither this view's property changes nor list taps call back
            // into this object.
            this.PropertyChanged -= this.TextMarkupAnnotationListView_PropertyChanged;

            if (this.listView != null)
            {
                this.listView.ItemTapped -= this.SfListView_ItemTapped;

                if (this.listView.DataSource != null)
                {
                    int count = this.listView.DataSource!.DisplayItems.Count;
                    for (int i = 0; i < count; i++)
                    {
                        var displayItem = this.listView.DataSource.DisplayItems[i];
                        displayItem = null;
                    }
                }

                // The template, items and binding context are cleared before the list reference is
                // released.
                this.listView.ItemTemplate = null;
                this.listView.ItemsSource = null;
                this.listView.Clear();
                this.listView.BindingContext = null;
                this.listView = null;
            }

            this.BindingContext = null;
            this.iconNameLabel = null;
            this.iconLabel = null;
            // pdfViewer is released last, after both handlers that read it have been detached.
            this.pdfViewer = null;
        }

        /// <summary>
        /// Disappears the annotation highlight
        /// </summary>
        internal void DisappearHighlight()
        {
            if (this.listView != null)
            {
                // Clearing the selection removes the SelectionBackground color from the row that
                // was last tapped.
                this.listView.SelectedItem = null;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the background color for the text markup annotation list view.
        /// </summary>
        internal Color TextMarkupAnnotationListViewBackgroundColor
        {
            // Read by InitializeComponent for the border's background.
            get { return (Color)GetValue(TextMarkupAnnotationListViewBackgroundColorProperty); }
            set { SetValue(TextMarkupAnnotationListViewBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color for the text markup annotation list view.
        /// </summary>
        internal Color TextMarkupAnnotationListViewTextColor
        {
            // Used as the text color of both labels in every row the item template builds.
            get { return (Color)GetValue(TextMarkupAnnotationListViewTextColorProperty); }
            set { SetValue(TextMarkupAnnotationListViewTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the hover color for the text markup annotation list view.
        /// </summary>
        internal Color TextMarkupAnnotationListViewHoverColor
        {
            // Applied to each row's grid through its PointerOver visual state.
            get { return (Color)GetValue(TextMarkupAnnotationListViewHoverColorProperty); }
            set { SetValue(TextMarkupAnnotationListViewHoverColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the pressed color for the text markup annotation list view.
        /// </summary>
        internal Color TextMarkupAnnotationListViewPressedColor
        {
            // Assigned to the list view's SelectionBackground, which stays on the selected row
            // until DisappearHighlight clears the selection.
            get { return (Color)GetValue(TextMarkupAnnotationListViewPressedColorProperty); }
            set { SetValue(TextMarkupAnnotationListViewPressedColorProperty, value); }
        }

        /// <summary>
        /// These defaults apply until OnControlThemeChanged links each property to a theme resource
        /// key.
        /// </summary>
        private static readonly BindableProperty TextMarkupAnnotationListViewBackgroundColorProperty =
            BindableProperty.Create(nameof(TextMarkupAnnotationListViewBackgroundColor),
                typeof(Color), typeof(TextMarkupAnnotationListView),
                Color.FromArgb("#EEE8F4"), BindingMode.TwoWay);

        private static readonly BindableProperty TextMarkupAnnotationListViewTextColorProperty =
            BindableProperty.Create(nameof(TextMarkupAnnotationListViewTextColor),
                typeof(Color), typeof(TextMarkupAnnotationListView),
                Color.FromArgb("#49454F"), BindingMode.TwoWay);

        private static readonly BindableProperty TextMarkupAnnotationListViewHoverColorProperty =
            BindableProperty.Create(nameof(TextMarkupAnnotationListViewHoverColor),
                typeof(Color), typeof(TextMarkupAnnotationListView),
                Color.FromArgb("#141C1B1F"), BindingMode.TwoWay);

        private static readonly BindableProperty TextMarkupAnnotationListViewPressedColorProperty =
            BindableProperty.Create(nameof(TextMarkupAnnotationListViewPressedColor),
                typeof(Color), typeof(TextMarkupAnnotationListView),
                Color.FromArgb("#EADDFF"), BindingMode.TwoWay);

        #endregion

        #region Theming

        /// <summary>
        /// Apply dynamic resource styles to this instance.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            // Registers this control with the theme system under the viewer's theme key.
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        /// <summary>
        /// Called on control theme changed.
        /// </summary>
        /// <param name="oldTheme">Old theme</param>
        /// <param name="newTheme">New theme</param>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Each color property is linked to a dynamic resource, so its value follows the
            // resource dictionary when the theme changes; OnCommonThemeChanged below is left
            // empty.
            this.SetDynamicResource(TextMarkupAnnotationListViewBackgroundColorProperty, "SfPdfViewerTextMarkupListViewBackgroundColor");
            this.SetDynamicResource(TextMarkupAnnotationListViewTextColorProperty, "SfPdfViewerTextMarkupListViewTextColor");
            this.SetDynamicResource(TextMarkupAnnotationListViewHoverColorProperty, "SfPdfViewerTextMarkupListViewItemMouseHoverColor");
            this.SetDynamicResource(TextMarkupAnnotationListViewPressedColorProperty, "SfPdfViewerTextMarkupListViewItemPressedColor");
        }

        /// <summary>
        /// Called on common theme changed.
        /// </summary>
        /// <param name="oldTheme">Old theme</param>
        /// <param name="newTheme">New theme</param>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        #endregion
    }
}
