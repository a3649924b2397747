/*
 * Shows a pop-up list of seven sticky-note icons and applies the tapped one either to the selected
 * sticky-note annotation or to the viewer's sticky-note settings. The constructor loads theme
 * resources, builds a bordered list with a templated row per item, fills it with icon and
 * localized-name pairs, and subscribes to its own property changes. A tap maps the item's
 * localized name back to an icon value and hides the list. Showing and hiding are observed through
 * IsVisible to toggle the pressed background of the toolbar's icons button. Colors come from four
 * bindable properties that the theme callback links to resource keys.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Implements the theme element contract so OnControlThemeChanged can link the color properties
    /// to theme resources.
    /// </summary>
    internal class StickyNoteIconListView : ContentView, IThemeElement
    {
        /// <summary>
        /// Outer container that holds the list and becomes the view's Content; its fixed size fits
        /// every row without scrolling.
        /// </summary>
        private Border border;
        private SfListView? sfListView;
        /// <summary>
        /// Owning viewer, used to reach the selected annotation, the sticky-note annotation
        /// settings and the desktop toolbar's icons button.
        /// </summary>
        private SfPdfViewer? pdfViewer;
        internal bool IsAddedInView { get; set; } = false;

        internal StickyNoteIconListView(SfPdfViewer pdfviewer)
        {
            // Theme resources are set up before InitializeComponent because the border and the row
            // template read the color properties while they are built.
            this.ApplyDynamicStyles();
            this.pdfViewer = pdfviewer;
            this.InitializeComponent();
            // InitializeComponent always assigns sfListView, so this branch runs; the check only
            // satisfies the nullable type.
            if (sfListView != null)
            {
                // Each IconName is the localized string that SfListView_ItemTapped compares
                // against, so the resource keys here and there must stay in step. Seven rows at
                // ItemSize 40 take 280, and the 8 top and 8 bottom padding bring it to the
                // border's height of 296.
                sfListView.ItemsSource = new List<AnnotationButtonItem>()
                {
                    new AnnotationButtonItem { Icon = "\uE775" ,  IconName = SfPdfViewerResources.GetLocalizedString("Note")},
                    new AnnotationButtonItem { Icon = "\uE779" , IconName = SfPdfViewerResources.GetLocalizedString("Insert")},
                    new AnnotationButtonItem { Icon = "\uE711" , IconName = SfPdfViewerResources.GetLocalizedString("Comment")},
                    new AnnotationButtonItem { Icon = "\uE777" , IconName = SfPdfViewerResources.GetLocalizedString("Key")},
                    new AnnotationButtonItem { Icon = "\uE778" , IconName = SfPdfViewerResources.GetLocalizedString("Help")},
                    new AnnotationButtonItem { Icon = "\uE776" , IconName = SfPdfViewerResources.GetLocalizedString("Paragraph")},
                    new AnnotationButtonItem { Icon = "\uE77A" , IconName = SfPdfViewerResources.GetLocalizedString("NewParagraph") },
                };
            }
            this.Content = border;
            // The handler reacts only to IsVisible, so visibility changes made elsewhere also
            // update the toolbar button.
            PropertyChanged += StickyNoteIconListView_PropertyChanged;
        }

        private void StickyNoteIconListView_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Opening the list paints the icons button with the pressed color; closing it,
            // including the hide after a tap, restores a transparent background. Each branch does
            // nothing when any link from the viewer to the button is null.
            if (e.PropertyName == "IsVisible")
            {
                if (this.IsVisible)
                {
                    if (pdfViewer != null && pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop.StickyNoteIconsButton != null)
                    {
                        pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop.StickyNoteIconsButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                }
                else
                {
                    if (pdfViewer != null && pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop.StickyNoteIconsButton != null)
                    {
                        pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop.StickyNoteIconsButton.Background = Colors.Transparent;
                    }
                }
            }
        }


        /// <summary>
        /// Builds the border and list. Colors are copied from the bindable properties when each
        /// element is created: the border background once here, and the text and hover colors each
        /// time the template makes a row. A later change to those properties therefore does not
        /// repaint elements already built. The icon label uses a glyph font bound to Icon and the
        /// name label is bound to IconName. Both turn off font auto-scaling so the text keeps its
        /// set size within the 40-unit rows.
        /// </summary>
        private void InitializeComponent()
        {
            border = new Border
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 177,
                HeightRequest = 296,
                Padding = new Thickness(0, 8, 0, 8),
                BackgroundColor = this.StickyNoteIconListViewBackgroundColor,
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle()
                {
                    CornerRadius = 4,
                },
                IsVisible = true,
                Shadow = new Shadow
                {
                    Brush = Colors.Black,
                    Offset = new Point(0, 0),
                    Radius = 4,
                    Opacity = 0.3f
                }
            };
            this.sfListView = new SfListView
            {
                ItemSize = 40
            };
            DataTemplate listViewItemTemplate = new DataTemplate(() =>
       {
           Grid view = new Grid();
           VisualStateManager.SetVisualStateGroups(view, new VisualStateGroupList
           {
               new VisualStateGroup
               {
                   Name = "CommonStates",
                   States =
                   {
                        new VisualState { Name = "Normal"},
                        new VisualState
                        {
                            Name = "PointerOver",
                            Setters =
                            {
                                new Setter { Property= VisualElement.BackgroundColorProperty, Value= StickyNoteIconListViewHoverColor }
                            }
                        },
                   }
               }
           });
           view.ColumnDefinitions.Add(new ColumnDefinition());
           HorizontalStackLayout stackLayout = new HorizontalStackLayout();
           Label label = new Label
           {
               Padding = new Thickness(16, 0, 8, 0),
               FontSize = 18,
               HeightRequest = 18,
               TextColor = StickyNoteIconListViewTextColor,
               FontAutoScalingEnabled = false,
               FontFamily = "MauiMaterialAssets",
               VerticalOptions = LayoutOptions.Center
           };
           label.SetBinding(Label.TextProperty, "Icon");

           var label1 = new Label
           {
               Padding = new Thickness(8, 0, 0, 0),
               FontSize = 16,
               WidthRequest = ToolbarConstants.StickyNoteIconListViewLabelItemsWidthRequest,
               FontAutoScalingEnabled = false,
               FontFamily = "Roboto",
               TextColor = StickyNoteIconListViewTextColor,
               VerticalOptions = LayoutOptions.Center
           };
           label1.SetBinding(Label.TextProperty, "IconName");

           stackLayout.Children.Add(label);
           stackLayout.Children.Add(label1);

           view.Add(stackLayout);
           return view;
       });
            sfListView.ItemTapped += SfListView_ItemTapped;
            sfListView.ItemTemplate = listViewItemTemplate;
            sfListView.SelectionBackground = StickyNoteIconListViewPressedColor;
            border.Content = sfListView;
        }

        /// <summary>
        /// Applies the tapped icon and closes the list. Taps made while no viewer is set, or on
        /// items of another type, are ignored.
        /// </summary>
        private void SfListView_ItemTapped(object? sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
        {
            if (pdfViewer != null && e.DataItem is AnnotationButtonItem annotationButtonItem)
            {
                // Each name falls back to an English literal when no localized string is found.
                // Matching below is plain string equality with the item's IconName.
                var note = SfPdfViewerResources.GetLocalizedString("Note") ?? "Note";
                var key = SfPdfViewerResources.GetLocalizedString("Key") ?? "Key";
                var insert = SfPdfViewerResources.GetLocalizedString("Insert") ?? "Insert";
                var paragraph = SfPdfViewerResources.GetLocalizedString("Paragraph") ?? "Paragraph";
                var comment = SfPdfViewerResources.GetLocalizedString("Comment") ?? "Comment";
                var newParagraph = SfPdfViewerResources.GetLocalizedString("NewParagraph") ?? "New Paragraph";
                var help = SfPdfViewerResources.GetLocalizedString("Help") ?? "Help";

                var iconName = annotationButtonItem.IconName;
                // With a sticky note selected, the icon is set on that annotation. Otherwise it is
                // stored in AnnotationSettings.StickyNote.Icon instead.
                if (pdfViewer.SelectedAnnotation is StickyNoteAnnotation stickyNoteAnnotation)
                {
                    // Example: tapping the row whose name equals the "Key" string sets
                    // StickyNoteIcon.Key and hides the list. A name matching none of the seven
                    // strings leaves the icon unchanged and keeps the list open.
                    if (iconName == note)
                    {
                        stickyNoteAnnotation.Icon = StickyNoteIcon.Note;
                        // Hiding raises PropertyChanged for IsVisible, which clears the toolbar
                        // button's pressed background.
                        this.IsVisible = false;
                    }
                    else if (iconName == key)
                    {
                        stickyNoteAnnotation.Icon = StickyNoteIcon.Key;
                        this.IsVisible = false;
                    }
                    else if (iconName == insert)
                    {
                        stickyNoteAnnotation.Icon = StickyNoteIcon.Insert;
                        this.IsVisible = false;
                    }
                    else if (iconName == paragraph)
                    {
                        stickyNoteAnnotation.Icon = StickyNoteIcon.Paragraph;
                        this.IsVisible = false;
                    }
                    else if (iconName == help)
                    {
                        stickyNoteAnnotation.Icon = StickyNoteIcon.Help;
                        this.IsVisible = false;
                    }
                    else if (iconName == newParagraph)
                    {
                        stickyNoteAnnotation.Icon = StickyNoteIcon.NewParagraph;
                        this.IsVisible = false;
                    }
                    else if (iconName == comment)
                    {
                        stickyNoteAnnotation.Icon = StickyNoteIcon.Comment;
                        this.IsVisible = false;
                    }
                }
                else
                {
                    if (iconName == note)
                    {
                        this.pdfViewer.AnnotationSettings.StickyNote.Icon = StickyNoteIcon.Note;
                        this.IsVisible = false;
                    }
                    else if (iconName == key)
                    {
                        this.pdfViewer.AnnotationSettings.StickyNote.Icon = StickyNoteIcon.Key;
                        this.IsVisible = false;
                    }
                    else if (iconName == insert)
                    {
                        this.pdfViewer.AnnotationSettings.StickyNote.Icon = StickyNoteIcon.Insert;
                        this.IsVisible = false;
                    }
                    else if (iconName == paragraph)
                    {
                        this.pdfViewer.AnnotationSettings.StickyNote.Icon = StickyNoteIcon.Paragraph;
                        this.IsVisible = false;
                    }
                    else if (iconName == help)
                    {
                        this.pdfViewer.AnnotationSettings.StickyNote.Icon = StickyNoteIcon.Help;
                        this.IsVisible = false;
                    }
                    else if (iconName == newParagraph)
                    {
                        this.pdfViewer.AnnotationSettings.StickyNote.Icon = StickyNoteIcon.NewParagraph;
                        this.IsVisible = false;
                    }
                    else if (iconName == comment)
                    {
                        this.pdfViewer.AnnotationSettings.StickyNote.Icon = StickyNoteIcon.Comment;
                        this.IsVisible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the list selection so the pressed SelectionBackground no longer marks the last
        /// tapped row.
        /// </summary>
        internal void DisappearHighlight()
        {
            if (sfListView != null)
            {
                sfListView.SelectedItem = null;
            }
        }

        #region internal properties
        internal Color StickyNoteIconListViewBackgroundColor
        {
            get { return (Color)GetValue(StickyNoteIconListViewBackgroundColorProperty); }
            set { SetValue(StickyNoteIconListViewBackgroundColorProperty, value); }
        }

        /// <summary>
        /// The default here applies until OnControlThemeChanged links the property to a theme
        /// resource.
        /// </summary>
        static readonly BindableProperty StickyNoteIconListViewBackgroundColorProperty =
            BindableProperty.Create(nameof(StickyNoteIconListViewBackgroundColor), typeof(Color), typeof(StickyNoteIconListView), Color.FromArgb("#EEE8F4"),
                BindingMode.OneWay);

        internal Color StickyNoteIconListViewTextColor
        {
            get { return (Color)GetValue(StickyNoteIconListViewTextColorProperty); }
            set { SetValue(StickyNoteIconListViewTextColorProperty, value); }
        }

        static readonly BindableProperty StickyNoteIconListViewTextColorProperty =
            BindableProperty.Create(nameof(StickyNoteIconListViewTextColor), typeof(Color), typeof(StickyNoteIconListView), Color.FromArgb("#49454F"),
                BindingMode.OneWay);

        internal Color StickyNoteIconListViewHoverColor
        {
            get { return (Color)GetValue(StickyNoteIconListViewHoverColorProperty); }
            set { SetValue(StickyNoteIconListViewHoverColorProperty, value); }
        }

        static readonly BindableProperty StickyNoteIconListViewHoverColorProperty =
            BindableProperty.Create(nameof(StickyNoteIconListViewHoverColor), typeof(Color), typeof(StickyNoteIconListView), Color.FromArgb("#141C1B1F"),
                BindingMode.OneWay);

        internal Color StickyNoteIconListViewPressedColor
        {
            get { return (Color)GetValue(StickyNoteIconListViewPressedColorProperty); }
            set { SetValue(StickyNoteIconListViewPressedColorProperty, value); }
        }

        static readonly BindableProperty StickyNoteIconListViewPressedColorProperty =
            BindableProperty.Create(nameof(StickyNoteIconListViewPressedColor), typeof(Color), typeof(StickyNoteIconListView), Color.FromArgb("#EADDFF"),
                BindingMode.OneWay);

        #endregion

        #region Theme

        private void ApplyDynamicStyles()
        {
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        /// <summary>
        /// Uses SetDynamicResource to link each color property to a theme resource key, so the
        /// properties follow the active resources. Elements already built keep the colors they
        /// copied at creation.
        /// </summary>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            this.SetDynamicResource(StickyNoteIconListViewBackgroundColorProperty, "SfPdfViewerStickyNoteIconListViewBackgroundColor");
            this.SetDynamicResource(StickyNoteIconListViewTextColorProperty, "SfPdfViewerStickyNoteIconListViewTextColor");
            this.SetDynamicResource(StickyNoteIconListViewHoverColorProperty, "SfPdfViewerStickyNoteIconListViewHoverColor");
            this.SetDynamicResource(StickyNoteIconListViewPressedColorProperty, "SfPdfViewerStickyNoteIconListViewPressedColor");
        }

        /// <summary>
        /// Left empty: this view rebinds its colors only on control-level theme changes.
        /// </summary>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }
        #endregion
    }
}
