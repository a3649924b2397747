/*
 * Builds a pop-up palette for free-text annotations. It has three tabs: Text, Border and Fill.
 * Each tab holds its own ColorGrid of swatches, and an opacity slider sits below the tabs. A
 * swatch or "no colour" pick goes through ColorCommand to OnColorCommand, and a slider move goes
 * through OpacityCommand to OnOpacityCommand. Both write either to the viewer's selected
 * FreeTextAnnotation or, when nothing is selected and the viewer is in FreeText mode, to
 * AnnotationSettings.FreeText. Showing or hiding the control, and switching tabs, runs the
 * handlers that place or clear the swatch highlight and reload the slider through SetSliderValues.
 * The control is its own BindingContext, so the slider's Value is bound to SelectedOpacity on this
 * same instance.
 */
#nullable disable

using System.ComponentModel;
using System.Windows.Input;
using Syncfusion.Maui.Sliders;
using Syncfusion.Maui.TabView;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Acts as its own view model. The commands, the SelectedOpacity notification and the theme
    /// callbacks all live on this control rather than on a separate object.
    /// </summary>
    internal class FreeTextColorPalette : ContentView, INotifyPropertyChanged, Themes.IThemeElement
    {
        #region Fields

        /// <summary>
        /// Root grid that holds colorPaletteGrid; the constructor makes it the content of
        /// colorPaletteBorder.
        /// </summary>
        private Grid FillColorShapes;
        /// <summary>
        /// Tab strip built with the Text, Border and Fill items, added in that order. Swiping is
        /// disabled and tabs size to their content.
        /// </summary>
        private SfTabView sfTabView;
        /// <summary>
        /// The "Border" tab, whose content is strokeGrid; when it is selected, commands act on
        /// BorderColor.
        /// </summary>
        private SfTabItem Stroke;
        /// <summary>
        /// The "Text" tab, whose content is fontGrid; when it is selected, commands act on the
        /// annotation's Color.
        /// </summary>
        private SfTabItem Font;
        /// <summary>
        /// Text tab body: a separator, colorGrid2 and a second separator. It has no "no colour"
        /// row, which is why this tab uses the shorter 352 border height.
        /// </summary>
        private Grid fontGrid;
        /// <summary>
        /// Swatch grid for the text colour (Text tab).
        /// </summary>
        private ColorGrid colorGrid2;
        /// <summary>
        /// Border tab body with five rows: a separator, colorGrid, a separator, a 35-high row for
        /// the "NoColor" button, and a final separator.
        /// </summary>
        private Grid strokeGrid;
        /// <summary>
        /// Swatch grid for the border colour (Border tab); StrokeNoColor_Clicked clears its
        /// highlight.
        /// </summary>
        private ColorGrid colorGrid;
        /// <summary>
        /// Fill tab body, laid out row for row like strokeGrid but holding colorGrid1 and the fill
        /// "NoColor" button.
        /// </summary>
        private Grid fillGrid;
        /// <summary>
        /// Swatch grid for the fill colour (Fill tab); FillNoColor_Clicked clears its highlight.
        /// </summary>
        private ColorGrid colorGrid1;
        /// <summary>
        /// Rounded outer frame, 315 wide and 352 high at build time. It becomes this control's
        /// Content, and OnSelectionChanged changes its height per tab.
        /// </summary>
        private Border colorPaletteBorder;
        /// <summary>
        /// Two-column row (30 and star) for the fill "NoColor" entry: two icon glyphs stacked in
        /// column 0 and the localized label in column 1. A transparent button is layered over it.
        /// </summary>
        private Grid innerFillGrid;
        /// <summary>
        /// The "Fill" tab, whose content is fillGrid; when it is selected, commands act on
        /// FillColor.
        /// </summary>
        private SfTabItem Fill;
        /// <summary>
        /// Same two-column "NoColor" layout as innerFillGrid, used in the Border tab.
        /// </summary>
        private Grid innerStrokeGrid;
        /// <summary>
        /// Viewer that supplies the selected annotation, the annotation mode, the FreeText settings
        /// and the desktop toolbar button. It is also passed to each ColorGrid.
        /// </summary>
        private SfPdfViewer pdfViewer;
        /// <summary>
        /// Two rows: a star row for the tab view and an auto row for opacitySliderGrid.
        /// </summary>
        private Grid colorPaletteGrid;
        /// <summary>
        /// Holds the localized "Opacity" label in an auto row and the slider in a 55-high row below
        /// it.
        /// </summary>
        private Grid opacitySliderGrid;
        /// <summary>
        /// Opacity slider with a range of 0.1 to 1. Its Value is bound to SelectedOpacity and its
        /// ValueChanged event goes to OpacitySliderChanged.
        /// </summary>
        private SfSlider opacitySlider;
        /// <summary>
        /// Backing value for the slider binding; it starts at full opacity.
        /// </summary>
        private float selectedOpacity = 1f;

        #endregion

        #region Internal Properties

        /// <summary>
        /// Gets or sets the selected opacity.
        /// </summary>
        public float SelectedOpacity
        {
            get
            {
                return this.selectedOpacity;
            }

            set
            {
                // The equality guard keeps writes of an unchanged value from notifying. A slider
                // move reaches OnOpacityCommand, which assigns the same value back, so without
                // this guard the binding could keep bouncing between the two.
                if (this.selectedOpacity != value)
                {
                    this.selectedOpacity = value;
                    // The string has to match the binding path nameof(SelectedOpacity) that
                    // InitializeComponent gives the slider, or the slider stops following this
                    // value.
                    this.OnPropertyChanged("SelectedOpacity");
                }
            }
        }

        /// <summary>
        /// Gets the ColorCommand used in View Model
        /// </summary>
        public ICommand ColorCommand
        {
            get
            {
                // Created on first access and cached, so every caller and every Execute shares one
                // Command that is bound to OnColorCommand.
                return this.colorCommand ??= new Command(this.OnColorCommand);
            }
        }

        /// <summary>
        /// Gets the OpacityCommand used in View Model
        /// </summary>
        public ICommand OpacityCommand
        {
            get
            {
                // Created lazily and cached in the same way; OpacitySliderChanged runs it with a
                // boxed float.
                return this.opacityCommand ??= new Command(this.OnOpacityCommand);
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FreeTextColorPalette"/> class.
        /// </summary>
        /// <param name="pdfviewer">The PDF viewer.</param>
        internal FreeTextColorPalette(SfPdfViewer pdfviewer)
        {
            // Has to be assigned before InitializeComponent, because each ColorGrid is built with
            // this viewer.
            this.pdfViewer = pdfviewer;
            // Makes this instance the binding source, so the slider's SelectedOpacity binding
            // resolves here. It also lets the handlers that test BindingContext find the commands.
            this.BindingContext = this;
            // Runs before InitializeComponent, which reads the palette colour properties into the
            // views it creates.
            this.ApplyDynamicStyles();
            this.InitializeComponent();

            // Puts the root grid built by InitializeComponent inside the rounded frame.
            if (this.colorPaletteBorder != null)
                this.colorPaletteBorder.Content = this.FillColorShapes;

            // Second SelectionChanged subscription, added after the one made in
            // InitializeComponent. Handlers run in subscription order, so the highlight refresh
            // happens before the header restyle and the slider reload.
            if (this.sfTabView != null)
                this.sfTabView.SelectionChanged += OnSelectionChanged;
            // The frame, and not the root grid, becomes the visible content of this control.
            this.Content = this.colorPaletteBorder;

            // Watches this control's own property changes; ColorPalette_PropertyChanged reacts
            // only to IsVisible.
            this.PropertyChanged += this.ColorPalette_PropertyChanged;
        }

        #endregion

        #region BindableProperties

        /// <summary>
        /// Each of the following bindable properties holds one theme colour with a built-in
        /// default. OnControlThemeChanged attaches them to resource keys, and InitializeComponent
        /// reads them when it builds the views.
        /// </summary>
        private static readonly BindableProperty StrokeAndFillColorPaletteBackgroundColorProperty =
            BindableProperty.Create(nameof(StrokeAndFillColorPaletteBackgroundColor), typeof(Color), typeof(StrokeAndFillColorPalette), Color.FromArgb("#EEE8F4"), BindingMode.TwoWay);

        /// <summary>
        /// Background of the outer frame.
        /// </summary>
        internal Color StrokeAndFillColorPaletteBackgroundColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteBackgroundColorProperty);
            set => SetValue(StrokeAndFillColorPaletteBackgroundColorProperty, value);
        }

        private static readonly BindableProperty StrokeAndFillColorPaletteTextColorProperty =
            BindableProperty.Create(nameof(StrokeAndFillColorPaletteTextColor), typeof(Color), typeof(StrokeAndFillColorPalette), Color.FromArgb("#1C1B1F"), BindingMode.TwoWay);

        /// <summary>
        /// Text colour for the "NoColor" labels, their glyphs and the "Opacity" label.
        /// </summary>
        internal Color StrokeAndFillColorPaletteTextColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteTextColorProperty);
            set => SetValue(StrokeAndFillColorPaletteTextColorProperty, value);
        }

        private static readonly BindableProperty StrokeAndFillColorPaletteLineColorProperty =
            BindableProperty.Create(nameof(StrokeAndFillColorPaletteLineColor), typeof(Color), typeof(StrokeAndFillColorPalette), Color.FromArgb("#CAC4D0"), BindingMode.TwoWay);

        /// <summary>
        /// Colour of the one-pixel separator lines in all three tab bodies.
        /// </summary>
        internal Color StrokeAndFillColorPaletteLineColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteLineColorProperty);
            set => SetValue(StrokeAndFillColorPaletteLineColorProperty, value);
        }

        /// <summary>
        /// Colour of the filled part of the opacity slider track.
        /// </summary>
        private static readonly BindableProperty StrokeAndFillColorPaletteSliderTrackStyleActiveFillColorProperty =
             BindableProperty.Create(nameof(StrokeAndFillColorPaletteSliderTrackStyleActiveFillColor), typeof(Color), typeof(StrokeAndFillColorPalette), Color.FromArgb("#6750A4"), BindingMode.TwoWay);

        internal Color StrokeAndFillColorPaletteSliderTrackStyleActiveFillColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteSliderTrackStyleActiveFillColorProperty);
            set => SetValue(StrokeAndFillColorPaletteSliderTrackStyleActiveFillColorProperty, value);
        }

        /// <summary>
        /// Colour of the unfilled part of the opacity slider track.
        /// </summary>
        private static readonly BindableProperty StrokeAndFillColorPaletteSliderTrackStyleInActiveFillColorProperty =
                BindableProperty.Create(nameof(StrokeAndFillColorPaletteSliderTrackStyleInActiveFillColor), typeof(Color), typeof(StrokeAndFillColorPalette), Color.FromArgb("#1F000000"), BindingMode.TwoWay);

        internal Color StrokeAndFillColorPaletteSliderTrackStyleInActiveFillColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteSliderTrackStyleInActiveFillColorProperty);
            set => SetValue(StrokeAndFillColorPaletteSliderTrackStyleInActiveFillColorProperty, value);
        }

        /// <summary>
        /// Fill of the slider thumb.
        /// </summary>
        private static readonly BindableProperty StrokeAndFillColorPaletteSliderThumbStyleColorProperty =
               BindableProperty.Create(nameof(StrokeAndFillColorPaletteSliderThumbStyleColor), typeof(Color), typeof(StrokeAndFillColorPalette), Color.FromArgb("#6750A4"), BindingMode.TwoWay);

        internal Color StrokeAndFillColorPaletteSliderThumbStyleColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteSliderThumbStyleColorProperty);
            set => SetValue(StrokeAndFillColorPaletteSliderThumbStyleColorProperty, value);
        }

        /// <summary>
        /// Fill of the thumb overlay, which InitializeComponent sets to radius 20.
        /// </summary>
        private static readonly BindableProperty StrokeAndFillColorPaletteSliderThumbOverlayStyleColorProperty =
            BindableProperty.Create(nameof(StrokeAndFillColorPaletteSliderThumbOverlayStyleColor), typeof(Color), typeof(StrokeAndFillColorPalette), Color.FromArgb("#DFD8F7"), BindingMode.TwoWay);

        internal Color StrokeAndFillColorPaletteSliderThumbOverlayStyleColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteSliderThumbOverlayStyleColorProperty);
            set => SetValue(StrokeAndFillColorPaletteSliderThumbOverlayStyleColorProperty, value);
        }

        /// <summary>
        /// Header text colour for tabs that are not selected; OnSelectionChanged gives it to the
        /// two other tabs.
        /// </summary>
        private static readonly BindableProperty StrokeAndFillColorPaletteTabViewHeaderTextColorProperty =
               BindableProperty.Create(nameof(StrokeAndFillColorPaletteTabViewHeaderTextColor), typeof(Color), typeof(StrokeAndFillColorPalette), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        internal Color StrokeAndFillColorPaletteTabViewHeaderTextColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteTabViewHeaderTextColorProperty);
            set => SetValue(StrokeAndFillColorPaletteTabViewHeaderTextColorProperty, value);
        }

        /// <summary>
        /// Header text colour for the selected tab; OnSelectionChanged gives it to the newly chosen
        /// tab.
        /// </summary>
        private static readonly BindableProperty StrokeAndFillColorPaletteSelectedTabViewHeaderTextColorProperty =
                BindableProperty.Create(nameof(StrokeAndFillColorPaletteSelectedTabViewHeaderTextColor), typeof(Color), typeof(StrokeAndFillColorPalette), Color.FromArgb("#6750A4"), BindingMode.TwoWay);

        internal Color StrokeAndFillColorPaletteSelectedTabViewHeaderTextColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteSelectedTabViewHeaderTextColorProperty);
            set => SetValue(StrokeAndFillColorPaletteSelectedTabViewHeaderTextColorProperty, value);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets theme-related dynamic resources if not already set.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            // Registers this element with the theme system under the "SfPdfViewerTheme" key.
            Themes.ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        /// <summary>
        /// Called when the theme changes.
        /// </summary>
        /// <param name="oldTheme">The old theme key.</param>
        /// <param name="newTheme">The new theme key.</param>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Each call links one bindable property to a named resource, so the property follows
            // that resource when the theme dictionary changes. The nine calls cover the frame,
            // text, separator, slider and tab header colours.
            this.SetDynamicResource(StrokeAndFillColorPaletteBackgroundColorProperty, "SfPdfViewerColorPaletteDialogBackgroundColor");
            this.SetDynamicResource(StrokeAndFillColorPaletteTextColorProperty, "SfPdfViewerColorPaletteDialogTextColor");
            this.SetDynamicResource(StrokeAndFillColorPaletteLineColorProperty, "SfPdfViewerColorPaletteSeparatorColor");
            this.SetDynamicResource(StrokeAndFillColorPaletteSliderTrackStyleActiveFillColorProperty, "SfPdfViewerSliderTrackStyleActiveFillColor");
            this.SetDynamicResource(StrokeAndFillColorPaletteSliderTrackStyleInActiveFillColorProperty, "SfPdfViewerSliderTrackStyleInActiveFillColor");
            this.SetDynamicResource(StrokeAndFillColorPaletteSliderThumbStyleColorProperty, "SfPdfViewerSliderThumbStyleColor");
            this.SetDynamicResource(StrokeAndFillColorPaletteSliderThumbOverlayStyleColorProperty, "SfPdfViewerSliderThumbOverlayStyleColor");
            this.SetDynamicResource(StrokeAndFillColorPaletteTabViewHeaderTextColorProperty, "SfPdfViewerTabViewHeaderTextColor");
            this.SetDynamicResource(StrokeAndFillColorPaletteSelectedTabViewHeaderTextColorProperty, "SfPdfViewerSelectedTabViewHeaderTextColor");
        }

        /// <summary>
        /// Called when the common theme changes.
        /// </summary>
        /// <param name="oldTheme">The old common theme key.</param>
        /// <param name="newTheme">The new common theme key.</param>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        /// <summary>
        /// Initializes the component UI elements and layout for the free text color palette dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.FillColorShapes = new Grid();

            this.colorPaletteGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition {Height=GridLength.Star},
                    new RowDefinition {Height=GridLength.Auto},
                }
            };

            this.fontGrid = new Grid
            {
                Padding = 4,
                RowDefinitions =
                {
                    new RowDefinition { Height = 2 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                }
            };

            var strokeBox = new BoxView()
            {
                HeightRequest = 1,
                VerticalOptions = LayoutOptions.Start,
                Color = this.StrokeAndFillColorPaletteLineColor,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            this.fontGrid.Add(strokeBox, 0, 0);

            this.colorGrid2 = new ColorGrid(this.pdfViewer)
            {
                Margin = new Thickness(0, 10, 0, 0)
            };

            this.fontGrid.Add(this.colorGrid2, 0, 1);

            var strokeBox2 = new BoxView()
            {
                Margin = new Thickness(0, 10, 0, 0),
                HeightRequest = 1,
                Color = this.StrokeAndFillColorPaletteLineColor,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start
            };

            this.fontGrid.Add(strokeBox2, 0, 2);

            this.strokeGrid = new Grid
            {
                
                RowDefinitions =
                {
                    new RowDefinition { Height = 2 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 35 },
                    new RowDefinition { Height = GridLength.Auto },
                }
            };

            var strokeBox3 = new BoxView()
            {
                HeightRequest = 1,
                VerticalOptions = LayoutOptions.Start,
                Color = this.StrokeAndFillColorPaletteLineColor,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            this.strokeGrid.Add(strokeBox3, 0, 0);

            this.colorGrid = new ColorGrid(this.pdfViewer)
            {
                Margin = new Thickness(0, 10, 0, 0)
            };

            this.strokeGrid.Add(this.colorGrid, 0, 1);

            var strokeBox4 = new BoxView()
            {
                Margin = new Thickness(0, 10, 0, 8),
                HeightRequest = 1,
                VerticalOptions = LayoutOptions.Start,
                Color = this.StrokeAndFillColorPaletteLineColor,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            this.strokeGrid.Add(strokeBox4, 0, 2);

            var noColorStrokeGrid = new Grid();

            this.innerStrokeGrid = new Grid()
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = 30 },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };

            this.innerStrokeGrid.Add(
                new Label
                {
                    Text = "\uE73F",
                    FontFamily = "MauiMaterialAssets",
                    FontSize = 18,
                    FontAutoScalingEnabled = false,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    TextColor = this.StrokeAndFillColorPaletteTextColor
                },
                0, 0);

            this.innerStrokeGrid.Add(
                new Label
                {
                    Text = "\uE73D",
                    FontFamily = "MauiMaterialAssets",
                    FontSize = 18,
                    FontAutoScalingEnabled = false,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    TextColor = this.StrokeAndFillColorPaletteTextColor
                },
                0, 0);

            this.innerStrokeGrid.Add(
                new Label
                {
                    Text = SfPdfViewerResources.GetLocalizedString("NoColor"),
                    FontSize = 16,
                    FontAutoScalingEnabled = false,
                    TextColor = this.StrokeAndFillColorPaletteTextColor,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(15, 0, 0, 0)
                },
                1, 0);

            var strokeButton = new Button
            {
                BackgroundColor = Colors.Transparent,
                BorderColor = Colors.Transparent,
                HeightRequest = 50,
                CornerRadius = 0
            };

            strokeButton.Clicked += this.StrokeNoColor_Clicked;

            noColorStrokeGrid.Children.Add(this.innerStrokeGrid);
            noColorStrokeGrid.Children.Add(strokeButton);

            this.strokeGrid.Add(noColorStrokeGrid, 0, 3);

            var strokeBox5 = new BoxView()
            {
                Margin = new Thickness(0, 8, 0, 0),
                HeightRequest = 1,
                Color = this.StrokeAndFillColorPaletteLineColor,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions= LayoutOptions.Center
            };

            this.strokeGrid.Add(strokeBox5, 0, 4);

            this.fillGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = 2 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 35 },
                    new RowDefinition { Height = GridLength.Auto },
                }
            };

            var fillBox = new BoxView()
            {
                HeightRequest = 1,
                Color = this.StrokeAndFillColorPaletteLineColor,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start
            };

            this.fillGrid.Add(fillBox, 0, 0);

            this.colorGrid1 = new ColorGrid(this.pdfViewer)
            {
                Margin = new Thickness(0, 10, 0, 0)
            };

            this.fillGrid.Add(this.colorGrid1, 0, 1);

            var fillBox2 = new BoxView()
            {
                Margin = new Thickness(0, 10, 0, 8),
                HeightRequest = 1,
                Color = this.StrokeAndFillColorPaletteLineColor,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start
            };

            this.fillGrid.Add(fillBox2, 0, 2);

            var noColorFillGrid = new Grid();

            this.innerFillGrid = new Grid()
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = 30 },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };

            this.innerFillGrid.Add(
                new Label
                {
                    Text = "\uE73F",
                    FontFamily = "MauiMaterialAssets",
                    FontSize = 18,
                    FontAutoScalingEnabled = false,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    TextColor = this.StrokeAndFillColorPaletteTextColor
                },
                0,
                0);

            this.innerFillGrid.Add(
                new Label
                {
                    Text = "\uE73D",
                    FontFamily = "MauiMaterialAssets",
                    FontSize = 18,
                    FontAutoScalingEnabled = false,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    TextColor = this.StrokeAndFillColorPaletteTextColor
                },
                0, 0);

            this.innerFillGrid.Add(
                new Label
                {
                    Text = SfPdfViewerResources.GetLocalizedString("NoColor"),
                    FontSize = 16,
                    FontAutoScalingEnabled = false,
                    TextColor = this.StrokeAndFillColorPaletteTextColor,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(15, 0, 0, 0)
                },
                1, 0);

            var fillButton = new Button
            {
                BackgroundColor = Colors.Transparent,
                BorderColor = Colors.Transparent,
                HeightRequest = 50,
                CornerRadius = 0
            };

            fillButton.Clicked += this.FillNoColor_Clicked;

            noColorFillGrid.Children.Add(this.innerFillGrid);
            noColorFillGrid.Children.Add(fillButton);

            this.fillGrid.Add(noColorFillGrid, 0, 3);

            var fillbox3 = new BoxView()
            {
                Margin = new Thickness(0, 8, 0, 0),
                HeightRequest = 1,
                Color = this.StrokeAndFillColorPaletteLineColor,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            this.fillGrid.Add(fillbox3, 0, 4);

            this.colorPaletteBorder = new Border
            {
                BackgroundColor = this.StrokeAndFillColorPaletteBackgroundColor,
                Stroke = Color.FromArgb("#26000000"),
                StrokeThickness = 1,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(12) },
                Shadow = new Shadow { Offset = new Point(-1, 0), Brush = Color.FromRgba("#000000"), Radius = 8f, Opacity = 0.5f },
                WidthRequest = 315,
                HeightRequest = 352
            };

            this.sfTabView = new SfTabView();
            this.sfTabView.EnableSwiping = false;
            this.sfTabView.TabWidthMode = Syncfusion.Maui.TabView.TabWidthMode.Default;
            this.sfTabView.HorizontalOptions = LayoutOptions.Start;
            this.sfTabView.VerticalOptions = LayoutOptions.Start;
            this.sfTabView.SelectionChanged += SfTabView_LayoutChanged;

            this.Font = new SfTabItem()
            {
                Header = SfPdfViewerResources.GetLocalizedString("Text") ?? "Text",
                Content = this.fontGrid,
                TextColor = this.StrokeAndFillColorPaletteTabViewHeaderTextColor,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start
            };

            this.Stroke = new SfTabItem()
            {
                Header = SfPdfViewerResources.GetLocalizedString("Border") ?? "Border",
                Content = this.strokeGrid,
                TextColor = this.StrokeAndFillColorPaletteTabViewHeaderTextColor,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
            };

            this.Fill = new SfTabItem()
            {
                Header = SfPdfViewerResources.GetLocalizedString("Fill") ?? "Fill",
                Content = this.fillGrid,
                TextColor = this.StrokeAndFillColorPaletteTabViewHeaderTextColor,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
            };

            this.sfTabView.TabWidthMode = Syncfusion.Maui.TabView.TabWidthMode.SizeToContent;
            this.sfTabView.Items.Add(Font);
            this.sfTabView.Items.Add(Stroke);
            this.sfTabView.Items.Add(Fill);
            this.colorPaletteGrid.Add(this.sfTabView, 0, 0);

            this.opacitySliderGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 55 }
                }
            };

            var label = new Label()
            {
                Text = SfPdfViewerResources.GetLocalizedString("Opacity"),
                TextColor = this.StrokeAndFillColorPaletteTextColor,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(15, 0, 0, 0)
            };

            this.opacitySliderGrid.Add(label, 0, 0);

            var opacitySliderGridColumn = this.opacitySliderGrid;

            this.opacitySlider = new SfSlider
            {
                HorizontalOptions = LayoutOptions.Start,
                Minimum = 0.1,
                Maximum = 1
            };

            opacitySliderGridColumn.Add(this.opacitySlider, 0, 1);

            this.opacitySlider.TrackStyle = new SliderTrackStyle
            {
                ActiveFill = this.StrokeAndFillColorPaletteSliderTrackStyleActiveFillColor,
                InactiveFill = this.StrokeAndFillColorPaletteSliderTrackStyleInActiveFillColor,
            };

            this.opacitySlider.ThumbStyle = new SliderThumbStyle
            {
                Fill = this.StrokeAndFillColorPaletteSliderThumbStyleColor,
            };

            this.opacitySlider.ThumbOverlayStyle = new SliderThumbOverlayStyle
            {
                Fill = this.StrokeAndFillColorPaletteSliderThumbOverlayStyleColor,
                Radius = 20,
            };

            this.opacitySlider.SetBinding(SfSlider.ValueProperty, new Binding(nameof(this.SelectedOpacity)));

            this.colorPaletteGrid.Add(this.opacitySliderGrid, 0, 1);

            this.FillColorShapes.Add(this.colorPaletteGrid);

            this.opacitySlider.ValueChanged += OpacitySliderChanged;
        }

        /// <summary>
        /// Handles the opacity slider value changed event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event args.</param>
        private void OpacitySliderChanged(object sender, EventArgs e)
        {
            // Falls back to 0 when the slider is gone, which is below the slider's own minimum of
            // 0.1.
            float opacityValue = 0;
            if (this.opacitySlider != null)
                opacityValue = (float)this.opacitySlider.Value;

            // The value goes through the command instead of straight to OnOpacityCommand. If
            // BindingContext were ever set to something other than this palette, slider moves
            // would do nothing.
            if (this.BindingContext is FreeTextColorPalette viewmodel)
            {
                // The value is boxed as a float on purpose, because OnOpacityCommand only acts
                // when the parameter is a float; a double would be ignored.
                viewmodel.OpacityCommand.Execute(opacityValue);
            }
        }

        /// <summary>
        /// Handles the tab view layout changed event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event args.</param>
        private void SfTabView_LayoutChanged(object sender, EventArgs e)
        {
            // Highlights the stored colour for the tab that has just been selected.
            this.CurrentSelectedColor();
        }

        /// <summary>
        /// Handles property changes to manage visibility and state of color palette.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event args.</param>
        private void ColorPalette_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only visibility changes matter here; every other property change on this control is
            // ignored.
            if (e.PropertyName == "IsVisible")
            {
                // When the palette is hidden, each grid's enlarged highlight is undone so that it
                // does not linger when the palette is shown again.
                if (!this.IsVisible)
                {
                    // Reset button appearances and remove highlights when hidden
                    if (this.colorGrid?.PreButton != null && this.colorGrid.SelectedColorButtonHighlight != null)
                    {
                        // Returns the previously chosen swatch from ChooseColor's 24 size to the
                        // normal 32 size with round corners (Border tab grid).
                        this.colorGrid.PreButton.HeightRequest = 32;
                        this.colorGrid.PreButton.WidthRequest = 32;
                        this.colorGrid.PreButton.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(20) };
                        // The ring is made invisible first and then detached from the grid if it
                        // still has a parent. Nulling it lets ChooseColor build a fresh ring next
                        // time.
                        this.colorGrid.SelectedColorButtonHighlight.Stroke = Brush.Transparent;
                        if (this.colorGrid.SelectedColorButtonHighlight.Parent != null)
                        {
                            this.colorGrid.Children.Remove(this.colorGrid.SelectedColorButtonHighlight);
                        }
                        this.colorGrid.SelectedColorButtonHighlight = null;
                    }
                    // The same reset for the Fill tab grid.
                    if (this.colorGrid1?.PreButton != null && this.colorGrid1.SelectedColorButtonHighlight != null)
                    {
                        this.colorGrid1.PreButton.HeightRequest = 32;
                        this.colorGrid1.PreButton.WidthRequest = 32;
                        this.colorGrid1.PreButton.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(20) };
                        this.colorGrid1.SelectedColorButtonHighlight.Stroke = Brush.Transparent;
                        if (this.colorGrid1.SelectedColorButtonHighlight.Parent != null)
                        {
                            this.colorGrid1.Children.Remove(this.colorGrid1.SelectedColorButtonHighlight);
                        }
                        this.colorGrid1.SelectedColorButtonHighlight = null;
                    }
                    // The same reset for the Text tab grid.
                    if (this.colorGrid2?.PreButton != null && this.colorGrid2.SelectedColorButtonHighlight != null)
                    {
                        this.colorGrid2.PreButton.HeightRequest = 32;
                        this.colorGrid2.PreButton.WidthRequest = 32;
                        this.colorGrid2.PreButton.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(20) };
                        this.colorGrid2.SelectedColorButtonHighlight.Stroke = Brush.Transparent;
                        if (this.colorGrid2.SelectedColorButtonHighlight.Parent != null)
                        {
                            this.colorGrid2.Children.Remove(this.colorGrid2.SelectedColorButtonHighlight);
                        }
                        this.colorGrid2.SelectedColorButtonHighlight = null;
                    }
                    // Clears the pressed look on the desktop free-text toolbar's colour button,
                    // guarding each link of the chain for null.
                    if (this.pdfViewer != null && this.pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop != null && this.pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = Colors.Transparent;
                    }
                }
                else if (this.IsVisible)
                {
                    // Marks the toolbar colour button as pressed while the palette is open.
                    if (this.pdfViewer != null && this.pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop != null && this.pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.FreeTextSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = this.pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                    // Highlights the colour stored for whichever tab is current at the moment the
                    // palette appears.
                    this.CurrentSelectedColor();
                    if (this.sfTabView != null)
                    {
                        // The loop body tests the three tab fields, not the loop item. Whichever
                        // tab is selected triggers SetSliderValues, and that call gives the same
                        // result each time.
                        foreach (var item in this.sfTabView.Items)
                        {
                            if (item is SfTabItem tabItem)
                            {
                                if (Font != null && Font.IsSelected)
                                {
                                    SetSliderValues();
                                }
                                if (Stroke != null && Stroke.IsSelected)
                                {
                                    SetSliderValues();
                                }
                                if (Fill != null && Fill.IsSelected)
                                {
                                    SetSliderValues();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the slider from the current target. With a selected annotation it uses the
        /// annotation's Opacity, or its text colour's alpha if it is a FreeTextAnnotation. With no
        /// selection in FreeText mode it uses the FreeText settings' Opacity. SelectedOpacity is
        /// only written when the palette is visible and the Text tab is selected.
        /// </summary>
        internal void SetSliderValues()
        {
            // The fallback equals the slider minimum; it is used when nothing is selected and the
            // mode is not FreeText.
            var opacity = 0.1f;
            if (this.pdfViewer?.SelectedAnnotation != null)
            {
                // Generic annotation opacity; the FreeTextAnnotation case below replaces it.
                opacity = this.pdfViewer.SelectedAnnotation.Opacity;
                if (this.pdfViewer.SelectedAnnotation is FreeTextAnnotation text)
                {
                    // For free text, the alpha of the text colour wins. For example, text stored
                    // with alpha 0.6 moves the slider to 0.6 even if Opacity holds another value.
                    opacity = text.Color.Alpha;
                }
            }
            else if (this.pdfViewer?.AnnotationMode == AnnotationMode.FreeText)
            {
                // No selection: the slider shows the opacity that will be used for the next
                // free-text annotation.
                opacity = this.pdfViewer.AnnotationSettings.FreeText.Opacity;
            }

            // Checks the viewer's FreeTextColorPalette and its visibility rather than this
            // instance's own state.
            if (this.pdfViewer?.FreeTextColorPalette != null && this.pdfViewer.FreeTextColorPalette.IsVisible)
            {
                // The Border and Fill tabs reach this method too, but they leave the slider where
                // it is.
                if (Font != null && Font.IsSelected)
                {
                    this.SelectedOpacity = opacity;
                }
            }
        }

        /// <summary>
        /// Backing fields for the lazily created ColorCommand and OpacityCommand.
        /// </summary>
        private ICommand colorCommand;
        private ICommand opacityCommand;

        /// <summary>
        /// Handles the opacity command from the view model when the opacity slider changes.
        /// </summary>
        /// <param name="parameter">The opacity value as an object.</param>
        private void OnOpacityCommand(object parameter)
        {
            // Ignores anything that is not a float, including a double or null.
            if (parameter is float opacity)
            {
                // With a selection, the change is applied to that annotation. With no selection,
                // it goes to the FreeText defaults in the else branch.
                if (this.pdfViewer?.SelectedAnnotation != null)
                {
                    // Applies only while the viewer's free-text palette is shown.
                    if (this.pdfViewer?.FreeTextColorPalette != null && this.pdfViewer.FreeTextColorPalette.IsVisible)
                    {
                        if (this.sfTabView != null)
                        {
                            foreach (var item in this.sfTabView.Items)
                            {
                                if (item is SfTabItem tabItem)
                                {
                                    // The loop item is not used; only the selected tab field
                                    // decides which colour gets priority.
                                    if (Stroke != null && Stroke.IsSelected)
                                    {
                                        // Annotations that are not free text are left untouched.
                                        if (this.pdfViewer.SelectedAnnotation is FreeTextAnnotation freeText)
                                        {
                                            // The Border tab's own colour always takes the new
                                            // alpha. For example, an opacity of 0.5 turns the
                                            // border's alpha into 0.5.
                                            var fillColor = freeText.BorderColor;
                                            var temp = fillColor.WithAlpha(opacity);
                                            freeText.Opacity = opacity;
                                            freeText.BorderColor = temp;
                                            // A "no colour" fill stays transparent.
                                            var tempFill = freeText.FillColor.Equals(Colors.Transparent) ? freeText.FillColor : freeText.FillColor.WithAlpha(opacity);
                                            freeText.FillColor = tempFill;
                                            // The text colour always follows the new opacity as
                                            // well, so SetSliderValues, which reads Color.Alpha,
                                            // gives back this value.
                                            freeText.Color = freeText.Color.WithAlpha(opacity);
                                            // Writes the same value the slider already has, so the
                                            // equality guard stops any further notification.
                                            this.SelectedOpacity = opacity;
                                        }
                                    }
                                    else if (Fill != null && Fill.IsSelected)
                                    {
                                        if (this.pdfViewer.SelectedAnnotation is FreeTextAnnotation freeText)
                                        {
                                            // Fill tab: the fill always takes the alpha, the text
                                            // colour always follows, and the border is skipped
                                            // only if it is exactly Colors.Transparent.
                                            var fillColor = freeText.FillColor;
                                            var temp = fillColor.WithAlpha(opacity);
                                            freeText.Opacity = opacity;
                                            freeText.FillColor = temp;
                                            freeText.Color = freeText.Color.WithAlpha(opacity);
                                            freeText.BorderColor = freeText.BorderColor.Equals(Colors.Transparent) ? freeText.BorderColor : freeText.BorderColor.WithAlpha(opacity);
                                            this.SelectedOpacity = opacity;
                                        }
                                    }
                                    else if (Font != null && Font.IsSelected)
                                    {
                                        if (this.pdfViewer.SelectedAnnotation is FreeTextAnnotation freeText)
                                        {
                                            // Text tab: the text colour always takes the alpha,
                                            // while fill and border are each left alone if they
                                            // are exactly Colors.Transparent.
                                            var fillColor = freeText.Color;
                                            var temp = fillColor.WithAlpha(opacity);
                                            freeText.Opacity = opacity;
                                            freeText.Color = temp;
                                            freeText.FillColor = freeText.FillColor.Equals(Colors.Transparent) ? freeText.FillColor : freeText.FillColor.WithAlpha(opacity);
                                            freeText.BorderColor = freeText.BorderColor.Equals(Colors.Transparent) ? freeText.BorderColor : freeText.BorderColor.WithAlpha(opacity);
                                            this.SelectedOpacity = opacity;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else //Set the opacity when no shape is selected
                {
                    // No selection: the same per-tab rules are applied to
                    // AnnotationSettings.FreeText, so they affect the next free-text annotation
                    // that is drawn.
                    if (this.sfTabView != null)
                    {
                        foreach (var item in this.sfTabView.Items)
                        {
                            if (item is SfTabItem tabItem)
                            {
                                if (Stroke != null && Stroke.IsSelected)
                                {
                                    if (this.pdfViewer != null)
                                    {
                                        // Only FreeText mode is handled; in any other mode the
                                        // slider value is not stored anywhere.
                                        switch (this.pdfViewer.AnnotationMode)
                                        {
                                            case AnnotationMode.FreeText:
                                                // The border always gets the alpha; fill is skipped
                                                // only when exactly transparent, and the text colour
                                                // follows.
                                                this.pdfViewer.AnnotationSettings.FreeText.BorderColor = this.pdfViewer.AnnotationSettings.FreeText.BorderColor.WithAlpha(opacity);
                                                this.pdfViewer.AnnotationSettings.FreeText.FillColor = this.pdfViewer.AnnotationSettings.FreeText.FillColor.Equals(Colors.Transparent) ? this.pdfViewer.AnnotationSettings.FreeText.FillColor : this.pdfViewer.AnnotationSettings.FreeText.FillColor.WithAlpha(opacity);
                                                this.pdfViewer.AnnotationSettings.FreeText.Color = this.pdfViewer.AnnotationSettings.FreeText.Color.WithAlpha(opacity);
                                                this.SelectedOpacity = opacity;
                                                // Settings Opacity is stored as well, and
                                                // OnColorCommand reads it to give alpha to colours
                                                // picked later.
                                                this.pdfViewer.AnnotationSettings.FreeText.Opacity = opacity;
                                                break;
                                        }
                                    }
                                }
                                else if (Fill != null && Fill.IsSelected)
                                {
                                    if (this.pdfViewer != null)
                                    {
                                        switch (this.pdfViewer.AnnotationMode)
                                        {
                                            case AnnotationMode.FreeText:
                                                // Fill tab defaults: the fill always gets the alpha;
                                                // the border is skipped only when exactly
                                                // transparent.
                                                this.pdfViewer.AnnotationSettings.FreeText.FillColor = this.pdfViewer.AnnotationSettings.FreeText.FillColor.WithAlpha(opacity);
                                                this.pdfViewer.AnnotationSettings.FreeText.BorderColor = this.pdfViewer.AnnotationSettings.FreeText.BorderColor.Equals(Colors.Transparent) ? this.pdfViewer.AnnotationSettings.FreeText.BorderColor : this.pdfViewer.AnnotationSettings.FreeText.BorderColor.WithAlpha(opacity);
                                                this.pdfViewer.AnnotationSettings.FreeText.Color = this.pdfViewer.AnnotationSettings.FreeText.Color.WithAlpha(opacity);
                                                this.SelectedOpacity = opacity;
                                                this.pdfViewer.AnnotationSettings.FreeText.Opacity = opacity;
                                                break;
                                        }
                                    }
                                }
                                else if (Font != null && Font.IsSelected)
                                {
                                    if (this.pdfViewer != null)
                                    {
                                        switch (this.pdfViewer.AnnotationMode)
                                        {
                                            case AnnotationMode.FreeText:
                                                // Text tab defaults: the text colour always gets the
                                                // alpha; fill and border are each skipped when
                                                // exactly transparent.
                                                this.pdfViewer.AnnotationSettings.FreeText.Color = this.pdfViewer.AnnotationSettings.FreeText.Color.WithAlpha(opacity);
                                                this.pdfViewer.AnnotationSettings.FreeText.FillColor = this.pdfViewer.AnnotationSettings.FreeText.FillColor.Equals(Colors.Transparent) ? this.pdfViewer.AnnotationSettings.FreeText.FillColor : this.pdfViewer.AnnotationSettings.FreeText.FillColor.WithAlpha(opacity);
                                                this.pdfViewer.AnnotationSettings.FreeText.BorderColor = this.pdfViewer.AnnotationSettings.FreeText.BorderColor.Equals(Colors.Transparent) ? this.pdfViewer.AnnotationSettings.FreeText.BorderColor : this.pdfViewer.AnnotationSettings.FreeText.BorderColor.WithAlpha(opacity);
                                                this.SelectedOpacity = opacity;
                                                this.pdfViewer.AnnotationSettings.FreeText.Opacity = opacity;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Executes the color command from the view model when a color is selected.
        /// </summary>
        /// <param name="parameter">The selected color as an object.</param>
        private void OnColorCommand(object parameter)
        {
            // Ignores anything that is not a Color. The swatch grids and the NoColor buttons run
            // this command with a Color.
            if (parameter is Color selectedColor)
            {
                // As with opacity, a selected annotation takes the colour directly; otherwise the
                // FreeText defaults do.
                if (this.pdfViewer?.SelectedAnnotation != null)
                {
                    if (this.pdfViewer.FreeTextColorPalette != null && this.pdfViewer.FreeTextColorPalette.IsVisible)
                    {
                        if (this.sfTabView != null)
                        {
                            foreach (var item in this.sfTabView.Items)
                            {
                                if (item is SfTabItem tabItem)
                                {
                                    // Tab-to-property mapping: Fill writes FillColor, Text writes
                                    // Color and Border writes BorderColor.
                                    if (Fill != null && Fill.IsSelected)
                                    {
                                        if (this.pdfViewer.SelectedAnnotation is FreeTextAnnotation freeText)
                                        {
                                            // Choosing no colour also moves the slider to the
                                            // transparent colour's alpha, which is 0.
                                            if (selectedColor == Colors.Transparent)
                                            {
                                                freeText.FillColor = selectedColor;
                                                this.SelectedOpacity = selectedColor.Alpha;
                                            }
                                            else
                                            {
                                                // A normal swatch is stored with its own alpha; the
                                                // current opacity is not applied here.
                                                freeText.FillColor = selectedColor;
                                            }
                                        }
                                    }
                                    else if (Font != null && Font.IsSelected)
                                    {
                                        if (this.pdfViewer.SelectedAnnotation is FreeTextAnnotation freeText)
                                        {
                                            // Text colour is stored as picked, with no
                                            // transparency handling and no change to the slider.
                                            freeText.Color = selectedColor;
                                        }
                                    }
                                    else if (Stroke != null && Stroke.IsSelected)
                                    {
                                        if (this.pdfViewer.SelectedAnnotation is FreeTextAnnotation freeText)
                                        {
                                            // Same no-colour handling as the Fill tab, applied to
                                            // the border.
                                            if (selectedColor == Colors.Transparent)
                                            {
                                                freeText.BorderColor = selectedColor;
                                                this.SelectedOpacity = selectedColor.Alpha;
                                            }
                                            else
                                            {
                                                freeText.BorderColor = selectedColor;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (this.pdfViewer?.FreeTextColorPalette != null && this.pdfViewer.FreeTextColorPalette.IsVisible)
                {
                    // No selection: this only applies while the palette is shown, and then only in
                    // FreeText mode.
                    if (this.sfTabView != null)
                    {
                        foreach (var item in this.sfTabView.Items)
                        {
                            if (item is SfTabItem tabItem)
                            {
                                if (Fill != null && Fill.IsSelected)
                                {
                                    switch (this.pdfViewer.AnnotationMode)
                                    {
                                        case AnnotationMode.FreeText:
                                            // IsColorTransparent also zeroes SelectedOpacity when
                                            // alpha is 0, so it has to be evaluated as the
                                            // condition. A transparent pick keeps its own alpha.
                                            // Any other pick gets the mode's Opacity, which the
                                            // slider sets, for example blue with Opacity 0.6 is
                                            // stored at alpha 0.6.
                                            this.pdfViewer.AnnotationSettings.FreeText.FillColor = this.IsColorTransparent(selectedColor)
                                                ? selectedColor.WithAlpha(selectedColor.Alpha)
                                                : selectedColor.WithAlpha(this.pdfViewer.AnnotationSettings.FreeText.Opacity);
                                            break;
                                    }
                                }
                                else if (Font != null && Font.IsSelected)
                                {
                                    switch (this.pdfViewer.AnnotationMode)
                                    {
                                        case AnnotationMode.FreeText:
                                            // Text colour always takes the mode's Opacity. It is
                                            // never checked for transparency.
                                            this.pdfViewer.AnnotationSettings.FreeText.Color = selectedColor.WithAlpha(this.pdfViewer.AnnotationSettings.FreeText.Opacity);
                                            break;
                                    }
                                }
                                else if (Stroke != null && Stroke.IsSelected)
                                {
                                    switch (this.pdfViewer.AnnotationMode)
                                    {
                                        case AnnotationMode.FreeText:
                                            // Same rule as the fill branch above: a transparent
                                            // pick keeps its zero alpha and sets SelectedOpacity
                                            // to 0, while any other pick takes the mode's Opacity.
                                            this.pdfViewer.AnnotationSettings.FreeText.BorderColor = this.IsColorTransparent(selectedColor)
                                                ? selectedColor.WithAlpha(selectedColor.Alpha)
                                                : selectedColor.WithAlpha(this.pdfViewer.AnnotationSettings.FreeText.Opacity);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the current color palette UI to highlight the selected color.
        /// </summary>
        private void CurrentSelectedColor()
        {
            // Chooses the colour to highlight: the selected free-text annotation's colour for the
            // current tab or, with no selection in FreeText mode, the matching default from
            // AnnotationSettings.FreeText.
            if (this.pdfViewer?.SelectedAnnotation != null)
            {
                if (this.pdfViewer.FreeTextColorPalette != null && this.pdfViewer.FreeTextColorPalette.IsVisible)
                {
                    if (this.sfTabView != null)
                    {
                        foreach (var item in this.sfTabView.Items)
                        {
                            if (item is SfTabItem tabItem)
                            {
                                // Fill is checked against colorGrid1, Text against colorGrid2 and
                                // Border against colorGrid; the grid has to match the tab or the
                                // ring appears on the wrong swatch list.
                                if (Fill != null && Fill.IsSelected)
                                {
                                    if (this.pdfViewer.SelectedAnnotation is FreeTextAnnotation freeText)
                                    {
                                        this.ChooseColor(freeText.FillColor, this.colorGrid1);
                                    }
                                }
                                else if (Font != null && Font.IsSelected)
                                {
                                    if (this.pdfViewer.SelectedAnnotation is FreeTextAnnotation freeText)
                                    {
                                        this.ChooseColor(freeText.Color, this.colorGrid2);
                                    }
                                }
                                else if (Stroke != null && Stroke.IsSelected)
                                {
                                    if (this.pdfViewer.SelectedAnnotation is FreeTextAnnotation freeText)
                                    {
                                        this.ChooseColor(freeText.BorderColor, this.colorGrid);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (this.pdfViewer?.FreeTextColorPalette != null && this.pdfViewer.FreeTextColorPalette.IsVisible)
            {
                if (this.sfTabView != null)
                {
                    foreach (var item in this.sfTabView.Items)
                    {
                        if (item is SfTabItem tabItem)
                        {
                            if (Fill != null && Fill.IsSelected)
                            {
                                // Outside FreeText mode with no selection, no highlight is placed.
                                switch (this.pdfViewer.AnnotationMode)
                                {
                                    case AnnotationMode.FreeText:
                                        this.ChooseColor(this.pdfViewer.AnnotationSettings.FreeText.FillColor, this.colorGrid1);
                                        break;
                                }
                            }
                            else if (Font != null && Font.IsSelected)
                            {
                                switch (this.pdfViewer.AnnotationMode)
                                {
                                    case AnnotationMode.FreeText:
                                        this.ChooseColor(this.pdfViewer.AnnotationSettings.FreeText.Color, this.colorGrid2);
                                        break;
                                }
                            }
                            else if (Stroke != null && Stroke.IsSelected)
                            {
                                switch (this.pdfViewer.AnnotationMode)
                                {
                                    case AnnotationMode.FreeText:
                                        this.ChooseColor(this.pdfViewer.AnnotationSettings.FreeText.BorderColor, this.colorGrid);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selects the appropriate color button in the color grid corresponding to the given color.
        /// </summary>
        /// <param name="color">The color to be selected.</param>
        /// <param name="grid">The color grid containing color buttons.</param>
        private void ChooseColor(Color color, ColorGrid grid)
        {
            // A null colour or grid leaves the current highlight unchanged.
            if (color == null || grid == null)
                return;

            // Scans the grid's children in order and stops at the first Border whose
            // BackgroundColor equals the colour. If nothing matches, the previous highlight and
            // PreButton remain.
            for (int i = 0; i < grid.Children.Count; i++)
            {
                var element = grid.Children[i];

                // The highlight ellipse is also a child of the grid, but it is not a Border, so
                // the scan skips it.
                if (element is Border border)
                {
                    // Color.Equals compares all four components, so the stored colour has to equal
                    // the swatch's background exactly, including alpha.
                    if (border.BackgroundColor.Equals(color))
                    {
                        // Remembers the matched swatch, so that hiding the palette or a NoColor
                        // click can return it to size 32.
                        grid.PreButton = border;
                        var column = Grid.GetColumn(border);
                        var row = Grid.GetRow(border);
                        // The ring is built once per grid and reused; the hide handler and the
                        // NoColor handlers set it to null so it is rebuilt.
                        if (grid.SelectedColorButtonHighlight == null)
                        {
                            grid.SelectedColorButtonHighlight = new Microsoft.Maui.Controls.Shapes.Ellipse();
                            grid.SelectedColorButtonHighlight.WidthRequest = 32;
                            grid.SelectedColorButtonHighlight.HeightRequest = 32;
                            grid.SelectedColorButtonHighlight.VerticalOptions = LayoutOptions.Center;
                            grid.SelectedColorButtonHighlight.HorizontalOptions = LayoutOptions.Center;
                            grid.SelectedColorButtonHighlight.Stroke = grid.ColorPaletteSelectedButtonStrokeColor;
                            grid.SelectedColorButtonHighlight.StrokeThickness = 2;
                        }

                        // Shrinks the swatch from 32 to 24 so it sits inside the 32-wide ring with
                        // its 2-thick stroke.
                        border.HeightRequest = 24;
                        border.WidthRequest = 24;
                        border.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(20) };
                        border.HorizontalOptions = LayoutOptions.Center;
                        border.VerticalOptions = LayoutOptions.Center;
                        // Moves the ring into the swatch's own cell, whether the ring is new or
                        // reused.
                        Grid.SetColumn(grid.SelectedColorButtonHighlight, column);
                        Grid.SetRow(grid.SelectedColorButtonHighlight, row);
                        // Adds the ring only if it is detached, so the same ellipse is never added
                        // to the grid twice.
                        if (grid.SelectedColorButtonHighlight.Parent == null)
                        {
                            grid.Add(grid.SelectedColorButtonHighlight);
                        }

                        // Stops after the first match, so at most one swatch is enlarged and
                        // ringed per call.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Checks if the given color is fully transparent (alpha equals 0).
        /// Also sets the selected opacity to zero if transparent.
        /// </summary>
        /// <param name="color">The color to check for transparency.</param>
        /// <returns>True if the color is transparent; otherwise, false.</returns>
        private bool IsColorTransparent(Color color)
        {
            // Both branches behave the same way. Alpha 0 sets SelectedOpacity to 0 and returns
            // true; alpha 0.4, for example, returns false and leaves the slider alone.
            if (Fill != null && Fill.IsSelected)
            {
                if (color.Alpha == 0)
                    SelectedOpacity = 0f;

                return color.Alpha == 0;
            }
            else
            {
                if (color.Alpha == 0)
                    SelectedOpacity = 0f;

                return color.Alpha == 0;
            }
        }

        /// <summary>
        /// Handles the click event for resetting (no color) stroke color button.
        /// Resets the highlight to default and triggers color command with transparent color.
        /// </summary>
        /// <param name="sender">The event sender (expected to be a Button).</param>
        /// <param name="e">The event args.</param>
        private void StrokeNoColor_Clicked(object sender, EventArgs e)
        {
            // Clear previous color selection highlight
            if (this.colorGrid?.PreButton != null)
            {
                // Puts the Border tab's last chosen swatch back to 32 with round corners and drops
                // its ring before the transparent colour is applied.
                this.colorGrid.PreButton.HeightRequest = 32;
                this.colorGrid.PreButton.WidthRequest = 32;
                this.colorGrid.PreButton.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(20) };
                this.colorGrid.Children.Remove(this.colorGrid.SelectedColorButtonHighlight);
                this.colorGrid.SelectedColorButtonHighlight = null;
            }

            // Only a Button sender goes on to run the command, and the NoColor button is always
            // one.
            if (sender is Button button)
            {
                // Send a transparent color to view model's color command
                if (this.BindingContext is FreeTextColorPalette viewmodel)
                {
                    // Colors.Transparent goes through the same command as a swatch pick. With the
                    // Border tab selected, this clears the border colour and sets the slider to 0.
                    viewmodel.ColorCommand.Execute(Colors.Transparent);
                }
            }
        }

        /// <summary>
        /// Handles the click event for resetting fill color to no color.
        /// Resets the highlight to default and triggers color command with transparent color.
        /// </summary>
        /// <param name="sender">The event sender (expected to be a Button).</param>
        /// <param name="e">The event args.</param>
        private void FillNoColor_Clicked(object sender, EventArgs e)
        {
            // Clear previous color selection highlight
            if (this.colorGrid1?.PreButton != null)
            {
                // Resets the Fill tab's last chosen swatch and ring, in the same way the Border
                // tab's NoColor handler does.
                this.colorGrid1.PreButton.HeightRequest = 32;
                this.colorGrid1.PreButton.WidthRequest = 32;
                this.colorGrid1.PreButton.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(20) };
                this.colorGrid1.Children.Remove(this.colorGrid1.SelectedColorButtonHighlight);
                this.colorGrid1.SelectedColorButtonHighlight = null;
            }

            if (sender is Button button)
            {
                // Send a transparent color to view model's color command
                if (this.BindingContext is FreeTextColorPalette viewmodel)
                {
                    // Clears the fill through the command; with the Fill tab selected, this also
                    // sets SelectedOpacity to 0.
                    viewmodel.ColorCommand.Execute(Colors.Transparent);
                }
            }
        }

        /// <summary>
        /// Event handler for SfTabView Selection changed, adjusts the Height request of ColorpaletteBorder, changes the text color based on the selected tab item.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Event arguments containing old and new indices.</param>
        private void OnSelectionChanged(object sender, TabSelectionChangedEventArgs e)
        {
            // Ignores selection events that do not actually change the tab index.
            if (e.OldIndex != e.NewIndex)
            {
                // Only acts when the sender is a View inside a Grid; for the tab view, that Grid
                // is colorPaletteGrid.
                if (sender is View parentGrid && parentGrid.Parent is Grid g)
                {
                    if (this.Fill != null && this.Fill.IsSelected && this.colorPaletteBorder != null && this.Stroke != null && this.Font != null)
                    {
                        // The Fill and Border tabs have the extra NoColor row and its separators,
                        // so the frame grows from 352 to 396 for them.
                        this.colorPaletteBorder.HeightRequest = 396;
                        this.Fill.TextColor = this.StrokeAndFillColorPaletteSelectedTabViewHeaderTextColor;
                        this.Stroke.TextColor = this.StrokeAndFillColorPaletteTabViewHeaderTextColor;
                        this.Font.TextColor = this.StrokeAndFillColorPaletteTabViewHeaderTextColor;
                        // Reloads the slider; only the Text tab actually writes SelectedOpacity.
                        SetSliderValues();

                    }
                    else if (this.Font != null && this.Font.IsSelected && this.colorPaletteBorder != null && this.Fill != null && this.Stroke != null)
                    {
                        // The Text tab has no NoColor row, so the frame returns to its initial
                        // height of 352.
                        this.colorPaletteBorder.HeightRequest = 352;
                        this.Font.TextColor = this.StrokeAndFillColorPaletteSelectedTabViewHeaderTextColor;
                        this.Fill.TextColor = this.StrokeAndFillColorPaletteTabViewHeaderTextColor;
                        this.Stroke.TextColor = this.StrokeAndFillColorPaletteTabViewHeaderTextColor;
                        SetSliderValues();
                    }
                    else if (this.Stroke != null && this.Stroke.IsSelected && this.colorPaletteBorder != null && this.Fill != null && this.Font != null)
                    {
                        this.colorPaletteBorder.HeightRequest = 396;
                        this.Stroke.TextColor = this.StrokeAndFillColorPaletteSelectedTabViewHeaderTextColor;
                        this.Fill.TextColor = this.StrokeAndFillColorPaletteTabViewHeaderTextColor;
                        this.Font.TextColor = this.StrokeAndFillColorPaletteTabViewHeaderTextColor;
                        SetSliderValues();
                    }

                    // Copies the row that the parent grid occupies within its own parent onto the
                    // sender.
                    int row = Grid.GetRow(g);
                    Grid.SetRow(parentGrid, row);
                }
            }
        }

        /// <summary>
        /// Disposes the Item.
        /// </summary>
        internal void DisposeItem()
        {
            // Empties each layout and then drops the reference; the handlers above check these
            // fields for null before using them.
            this.fontGrid?.Clear();
            this.fontGrid = null;
            this.fillGrid?.Clear();
            this.fillGrid = null;
            this.colorGrid2?.Clear();
            this.colorGrid2 = null;
            this.colorGrid?.Clear();
            this.colorGrid = null;
            this.innerStrokeGrid?.Clear();
            this.innerStrokeGrid = null;
            this.strokeGrid?.Clear();
            this.strokeGrid = null;
            this.colorGrid1?.Clear();
            this.colorGrid1 = null;
            this.Stroke = null;
            this.Fill = null;
            this.Font = null;
            this.FillColorShapes?.Clear();
            this.FillColorShapes = null;
            this.colorPaletteBorder = null;
            this.innerFillGrid?.Clear();
            this.innerFillGrid = null;
            this.colorPaletteGrid?.Clear();
            this.colorPaletteGrid = null;
            this.opacitySlider?.Clear();
            this.opacitySlider = null;
            // Detaches both SelectionChanged handlers and clears the tab view's items and handler
            // before releasing it.
            if (this.sfTabView != null)
            {
                this.sfTabView.Items.Clear();
                this.sfTabView.ItemsSource?.Clear();
                this.sfTabView.ItemsSource = null;
                this.sfTabView.SelectionChanged -= this.SfTabView_LayoutChanged;
                this.sfTabView.SelectionChanged -= this.OnSelectionChanged;
                this.sfTabView.Handler = null;
                this.sfTabView = null;
            }
            this.opacitySliderGrid?.Clear();
            this.opacitySliderGrid = null;
        }
        #endregion
    }
}
