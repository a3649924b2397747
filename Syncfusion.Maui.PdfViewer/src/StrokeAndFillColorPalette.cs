/*
 * Builds a Stroke/Fill color palette with an opacity slider for square, circle and polygon shapes
 * in the PDF viewer. It writes each pick either to the selected annotation or, when nothing is
 * selected, to the viewer's annotation settings for the current AnnotationMode. Swatch picks and
 * the two No Color buttons go through ColorCommand, and the end of a slider drag goes through
 * OpacityCommand; both read which tab is selected to choose between the stroke Color and
 * FillColor. Showing or hiding the palette, switching tabs and running the commands keep three
 * things in step: the ring around the matching swatch in each ColorGrid, the SelectedSliderOpacity
 * value the slider is bound to, and the pressed look of the desktop toolbar color buttons. The
 * constructor must store the viewer and set BindingContext before the visual tree is built, and
 * DisposeItem detaches the events and drops the viewer.
 */
using System;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Sliders;
using Syncfusion.Maui.TabView;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// The control is its own binding context, so it acts both as the view and as the view model
    /// whose commands and SelectedSliderOpacity its child controls use. Its colors come from the
    /// SfPdfViewerTheme resources through the IThemeElement members below.
    /// </summary>
    internal class StrokeAndFillColorPalette : ContentView, IThemeElement
    {
        /// <summary>
        /// Root grid placed inside colorPaletteBorder. It holds colorPaletteGrid, whose first row
        /// is the tab view and whose second row is the opacity slider.
        /// </summary>
        private Grid? FillColorShapes;
        /// <summary>
        /// Tab view with the Stroke and Fill items. Two SelectionChanged handlers are attached to
        /// it, and DisposeItem detaches both.
        /// </summary>
        private SfTabView? sfTabView;
        /// <summary>
        /// Tab item for the outline. While it is selected, the commands write the shape's Color and
        /// the highlight uses colorGrid.
        /// </summary>
        private SfTabItem? Stroke;
        /// <summary>
        /// Content of the Stroke tab, with five rows: divider, swatches, divider, No Color row,
        /// divider.
        /// </summary>
        private Grid? strokeGrid;
        /// <summary>
        /// Swatch grid of the Stroke tab. It is created only when a viewer was passed in, so it can
        /// be null.
        /// </summary>
        private ColorGrid? colorGrid;
        /// <summary>
        /// Content of the Fill tab, with the same five-row layout as strokeGrid.
        /// </summary>
        private Grid? fillGrid;
        /// <summary>
        /// Swatch grid of the Fill tab. It follows the same null rule as colorGrid, and it is the
        /// grid the Fill branches pass to ChooseColor.
        /// </summary>
        private ColorGrid? colorGrid1;
        /// <summary>
        /// Rounded, shadowed outer frame that becomes the control's Content. Its height is set to
        /// 394 when it is built and again on every tab switch.
        /// </summary>
        private Border? colorPaletteBorder;
        /// <summary>
        /// Icon-and-text row behind the Fill tab's transparent No Color button.
        /// </summary>
        private Grid? innerFillGrid;
        /// <summary>
        /// Tab item for the interior. While it is selected, the commands write FillColor and the
        /// highlight uses colorGrid1.
        /// </summary>
        private SfTabItem? Fill;
        /// <summary>
        /// Icon-and-text row behind the Stroke tab's transparent No Color button.
        /// </summary>
        private Grid? innerStrokeGrid;
        /// <summary>
        /// Set in the constructor and cleared by DisposeItem. The handlers check it for null or use
        /// null-conditional access, so after disposal they no longer change the viewer.
        /// </summary>
        private SfPdfViewer? pdfViewer;
        /// <summary>
        /// Two-row grid: the tab view fills the star row, and the opacity slider sits in the
        /// auto-sized row below it.
        /// </summary>
        private Grid? colorPaletteGrid;
        private Grid? sliderGrid;
        /// <summary>
        /// Range is 0 to 1, matching color alpha. Its Value is bound to SelectedSliderOpacity on
        /// this control.
        /// </summary>
        private SfSlider? opacitySlider;

        /// <summary>
        /// Property field that  holds the color palette border background color.
        /// </summary>
        static readonly BindableProperty StrokeAndFillColorPaletteBackgroundColorProperty =
            BindableProperty.Create(nameof(StrokeAndFillColorPaletteBackgroundColor), typeof(Color),
            typeof(StrokeAndFillColorPalette), Color.FromArgb("#EEE8F4"),
            BindingMode.TwoWay);

        /// <summary>
        /// Property field that  holds the color palette stroke and text color.
        /// </summary>
        static readonly BindableProperty StrokeAndFillColorPaletteTextColorProperty =
            BindableProperty.Create(nameof(StrokeAndFillColorPaletteTextColor), typeof(Color),
            typeof(StrokeAndFillColorPalette), Color.FromArgb("#1C1B1F"),
            BindingMode.TwoWay);

        /// <summary>
        /// Property field that  holds the color palette seperator and border color.
        /// </summary>
        static readonly BindableProperty StrokeAndFillColorPaletteLineColorProperty =
            BindableProperty.Create(nameof(StrokeAndFillColorPaletteLineColor), typeof(Color),
            typeof(StrokeAndFillColorPalette), Color.FromArgb("#CAC4D0"),
            BindingMode.TwoWay);

        /// <summary>
        /// Property field that  holds the slider active track fill color.
        /// </summary>
        static readonly BindableProperty StrokeAndFillColorPaletteSliderTrackStyleActiveFillColorProperty =
            BindableProperty.Create(nameof(StrokeAndFillColorPaletteSliderTrackStyleActiveFillColor), typeof(Color),
            typeof(StrokeAndFillColorPalette), Color.FromArgb("#6750A4"),
            BindingMode.TwoWay);

        /// <summary>
        /// Property field that  holds the slider inactiveactive track fill color.
        /// </summary>
        static readonly BindableProperty StrokeAndFillColorPaletteSliderTrackStyleInActiveFillColorProperty =
            BindableProperty.Create(nameof(StrokeAndFillColorPaletteSliderTrackStyleInActiveFillColor), typeof(Color),
            typeof(StrokeAndFillColorPalette), Color.FromArgb("#1F000000"),
            BindingMode.TwoWay);

        /// <summary>
        /// Property field that  holds the slider thumb fill color.
        /// </summary>
        static readonly BindableProperty StrokeAndFillColorPaletteSliderThumbStyleColorProperty =
            BindableProperty.Create(nameof(StrokeAndFillColorPaletteSliderThumbStyleColor), typeof(Color),
            typeof(StrokeAndFillColorPalette), Color.FromArgb("#6750A4"),
            BindingMode.TwoWay);

        /// <summary>
        /// Property field that  holds the slider overlay thumb color.
        /// </summary>
        static readonly BindableProperty StrokeAndFillColorPaletteSliderThumbOverlayStyleColorProperty =
            BindableProperty.Create(nameof(StrokeAndFillColorPaletteSliderThumbOverlayStyleColor), typeof(Color),
            typeof(StrokeAndFillColorPalette), Color.FromArgb("#DFD8F7"),
            BindingMode.TwoWay);

        /// <summary>
        /// Property field that  holds the tabview header text color.
        /// </summary>
        static readonly BindableProperty StrokeAndFillColorPaletteTabViewHeaderTextColorProperty =
            BindableProperty.Create(nameof(StrokeAndFillColorPaletteTabViewHeaderTextColor), typeof(Color),
            typeof(StrokeAndFillColorPalette), Color.FromArgb("#49454F"),
            BindingMode.TwoWay);

        /// <summary>
        /// Property field that  holds the selected tabview header text color.
        /// </summary>
        static readonly BindableProperty StrokeAndFillColorPaletteSelectedTabViewHeaderTextColorProperty =
            BindableProperty.Create(nameof(StrokeAndFillColorPaletteSelectedTabViewHeaderTextColor), typeof(Color),
            typeof(StrokeAndFillColorPalette), Color.FromArgb("#6750A4"),
            BindingMode.TwoWay);

        /// <summary>
        /// Holds the selected slider opacity value.
        /// </summary>
        private float selectedSliderOpacity=1f;
        /// <summary>
        /// Gets or sets the opacity for  the  selected color.
        /// </summary>
        public float SelectedSliderOpacity
        {
            get
            {
                return selectedSliderOpacity;
            }
            set
            {
                // No range check is done. The commands only ever store alpha values, which lie
                // between 0 and 1.
                selectedSliderOpacity = value;
                // Raising PropertyChanged is what moves the bound slider when code changes the
                // opacity, for example after reading an annotation's alpha. The same event also
                // reaches ColorPalette_PropertyChanged, which ignores it because it only handles
                // IsVisible.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Backing field for ColorCommand. It stays null until ColorCommand is first read.
        /// </summary>
        private ICommand? colorCommand;
        /// <summary>
        /// Gets color command.
        /// </summary>
        public ICommand ColorCommand
        {
            get
            {
                // The ??= operator builds the Command on the first read and returns that same
                // instance on every later read. Because of this, the No Color handlers can call
                // Execute through BindingContext repeatedly without creating new commands.
                return colorCommand ??= new Command(OnColorCommand);
            }

        }
        /// <summary>
        /// Backing field for OpacityCommand, created lazily in the same way as colorCommand.
        /// </summary>
        private ICommand? opacityCommand;

        /// <summary>
        /// Gets  the opacity command.
        /// </summary>
        public ICommand OpacityCommand
        {
            get
            {
                // Runs OnOpacityCommand. OpacitySlider_ValueChangeEnd passes the slider value as a
                // float, and OnOpacityCommand ignores any other parameter type.
                return opacityCommand ??= new Command(OnOpacityCommand);
            }
        }

        /// <summary>
        /// Gets or sets the color palette background color.
        /// </summary>
        internal Color StrokeAndFillColorPaletteBackgroundColor
        {
            // The value comes from the bindable property store. It keeps the default given in
            // Create until OnControlThemeChanged attaches a dynamic theme resource.
            get => (Color)GetValue(StrokeAndFillColorPaletteBackgroundColorProperty);
            set => SetValue(StrokeAndFillColorPaletteBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the stroke and fill color palette  text color.
        /// </summary>
        internal Color StrokeAndFillColorPaletteTextColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteTextColorProperty);
            set => SetValue(StrokeAndFillColorPaletteTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the stroke and fill color palette seperator Color.
        /// </summary>
        internal Color StrokeAndFillColorPaletteLineColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteLineColorProperty);
            set => SetValue(StrokeAndFillColorPaletteLineColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the stroke and fill color palette slider active fill color.
        /// </summary>
        internal Color StrokeAndFillColorPaletteSliderTrackStyleActiveFillColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteSliderTrackStyleActiveFillColorProperty);
            set => SetValue(StrokeAndFillColorPaletteSliderTrackStyleActiveFillColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the stroke and fill color palette slider Inactive fill color.
        /// </summary>
        internal Color StrokeAndFillColorPaletteSliderTrackStyleInActiveFillColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteSliderTrackStyleInActiveFillColorProperty);
            set => SetValue(StrokeAndFillColorPaletteSliderTrackStyleInActiveFillColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the stroke and fill color palette slider thumb fill color.
        /// </summary>
        internal Color StrokeAndFillColorPaletteSliderThumbStyleColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteSliderThumbStyleColorProperty);
            set => SetValue(StrokeAndFillColorPaletteSliderThumbStyleColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the stroke and fill color palette slider overlay thumb fill color.
        /// </summary>
        internal Color StrokeAndFillColorPaletteSliderThumbOverlayStyleColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteSliderThumbOverlayStyleColorProperty);
            set => SetValue(StrokeAndFillColorPaletteSliderThumbOverlayStyleColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the stroke and fill color palette TabViewHeader Text color.
        /// </summary>
        internal Color StrokeAndFillColorPaletteTabViewHeaderTextColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteTabViewHeaderTextColorProperty);
            set => SetValue(StrokeAndFillColorPaletteTabViewHeaderTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the stroke and fill color palette Selected TabViewHeaderText color.
        /// </summary>
        internal Color StrokeAndFillColorPaletteSelectedTabViewHeaderTextColor
        {
            get => (Color)GetValue(StrokeAndFillColorPaletteSelectedTabViewHeaderTextColorProperty);
            set => SetValue(StrokeAndFillColorPaletteSelectedTabViewHeaderTextColorProperty, value);
        }

        /// <summary>
        /// Apply dynamic style properties.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            // Registers this control with the theme named SfPdfViewerTheme. The constructor calls
            // it before InitializeComponent builds any views.
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        /// <summary>
        /// Ties each color property to a theme resource key through SetDynamicResource, so the
        /// property follows that resource whenever the app's resources change. The views built in
        /// InitializeComponent were given copies of these values at build time, and nothing here
        /// pushes new values into them.
        /// </summary>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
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
        /// No part of this control depends on the common theme, so this IThemeElement member does
        /// nothing.
        /// </summary>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

	    /// <summary>
        /// Initializes a new instance of the <see cref="StrokeAndFillColorPalette"/> class.
        /// </summary>
        /// <param name="pdfviewer"></param>
        internal StrokeAndFillColorPalette(SfPdfViewer pdfviewer)
        {
            // Must be stored before InitializeComponent runs, because that method creates the two
            // ColorGrid instances only when pdfViewer is not null.
            pdfViewer = pdfviewer;
            // Setting the binding context before the slider is created lets its Value binding to
            // SelectedSliderOpacity resolve against this control. It also lets the click and drag
            // handlers reach the commands through BindingContext.
            BindingContext = this;
            this.ApplyDynamicStyles();
            // Builds every child view. The color properties are read here once and copied into the
            // views.
            InitializeComponent();
            // The border is created inside InitializeComponent, so it can only be non-null after
            // that call.
            if(this.colorPaletteBorder != null)
                this.colorPaletteBorder.Content = this.FillColorShapes;
            // Attached after SfTabView_LayoutChanged, which InitializeComponent added. On a tab
            // change, the swatch highlight is therefore refreshed before the header colors and the
            // slider are updated.
            if(this.sfTabView != null)
                this.sfTabView.SelectionChanged += OnSelectionChanged;
            // The whole palette is the border, whose content is FillColorShapes.
            this.Content = colorPaletteBorder;
            // Watches IsVisible so that showing the palette refreshes the highlights and toolbar
            // buttons, and hiding it resets them.
            PropertyChanged += ColorPalette_PropertyChanged;
        }
       
        /// <summary>
        /// Builds the visual tree: two nearly identical tab pages, then the tab view and an opacity
        /// slider stacked in colorPaletteGrid. The Stroke page uses colorGrid and the Fill page
        /// uses colorGrid1, and each page has a divider, the swatch grid, a divider, a No Color row
        /// and a final divider. Each No Color row lays a transparent Button over a grid of icons
        /// and text, so the button catches a tap anywhere across the row. The two icon labels of a
        /// row share cell 0,0, one drawn over the other. All colors are copied from the bindable
        /// properties at this moment, not bound.
        /// </summary>
        private void InitializeComponent()
        {
            FillColorShapes = new Grid();

	        colorPaletteGrid = new Grid
            {
                RowDefinitions ={
                new RowDefinition(){Height=GridLength.Star},
                new RowDefinition(){Height=GridLength.Auto}

                }
            };

	        strokeGrid = new Grid
            {
                RowDefinitions = {
                        // Divider
                        new RowDefinition { Height = 2 },
                        // Shades
                        new RowDefinition { Height = GridLength.Auto },
                        // Divider
                        new RowDefinition { Height = GridLength.Auto },
                        // No Color
                        new RowDefinition { Height = 35 },
                        // Divider
                        new RowDefinition { Height = GridLength.Auto }
                    },
            };
            //add divider.
            strokeGrid.Add(new BoxView
            {
                HeightRequest = 1,
                VerticalOptions = LayoutOptions.Start,
                Color = StrokeAndFillColorPaletteLineColor,
                HorizontalOptions = LayoutOptions.FillAndExpand
            }, 0, 0);

            if(pdfViewer != null)
            {
                colorGrid = new ColorGrid(pdfViewer) { Margin = new Thickness(0, 10, 0, 0) };
                strokeGrid.Add(colorGrid, 0, 1);
            }
           

            //addbottom divider.
            strokeGrid.Add(new BoxView
            {
                Margin = new Thickness(0, 12, 0, 8),
                HeightRequest = 1,
                VerticalOptions = LayoutOptions.Start,
                Color = StrokeAndFillColorPaletteLineColor,
                HorizontalOptions = LayoutOptions.FillAndExpand
            }, 0, 2);
            //Add No Color
            var NoColor = new Grid();

            
                innerStrokeGrid = new Grid
                {
                    ColumnDefinitions = {
                        // Colored circular tick
                        new ColumnDefinition { Width = 30 },
                          new ColumnDefinition(),
                    }
                };
            
            //Add plain icon when not selected
            innerStrokeGrid.Add(new Label
            {
                Text = "\uE73F",
                FontFamily = "MauiMaterialAssets",
                FontSize = 18,
                FontAutoScalingEnabled = false,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                TextColor = StrokeAndFillColorPaletteTextColor
            }, 0, 0);
            //Add circular cross icon when selected
            innerStrokeGrid.Add(new Label
            {
                Text = "\uE73D",
                FontFamily = "MauiMaterialAssets",
                FontSize = 18,
                FontAutoScalingEnabled = false,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                TextColor = StrokeAndFillColorPaletteTextColor
            }, 0, 0);
            // Add text beside the circle
            innerStrokeGrid.Add(new Label
            {
                
                Text = SfPdfViewerResources.GetLocalizedString("NoColor"),
                FontSize = 16,
                FontAutoScalingEnabled = false,
                TextColor = StrokeAndFillColorPaletteTextColor,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(15, 0, 0, 0)
            }, 1, 0);

	        var StrokeNoColorButton = new Button
            {
                BackgroundColor = Colors.Transparent,
                BorderColor = Colors.Transparent,
                HeightRequest = 50,
                CornerRadius = 0,
            };
            //Assigned click for no color.
            StrokeNoColorButton.Clicked += StrokeNoColor_Clicked;
            NoColor.Children.Add(innerStrokeGrid);
            NoColor.Children.Add(StrokeNoColorButton);
            strokeGrid.Add(NoColor, 0, 3);
            //Add divider 
            strokeGrid.Add(new BoxView
            {
                Margin = new Thickness(0, 8, 0, 0),
                HeightRequest = 1,
                Color = StrokeAndFillColorPaletteLineColor,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            }, 0, 4);

            fillGrid = new Grid 
            {
	            RowDefinitions = {
                        // Divider
                        new RowDefinition { Height = 2 },
                        // Shades
                        new RowDefinition { Height = GridLength.Auto },
                        // Divider
                        new RowDefinition { Height = GridLength.Auto },
                        // No Color
                        new RowDefinition { Height = 35 },
                        // Divider
                        new RowDefinition { Height = GridLength.Auto }
	            },
	        };
            //addDivider
            fillGrid.Add(new BoxView
            {
                HeightRequest = 1,
                Color = StrokeAndFillColorPaletteLineColor,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start
            }, 0, 0);
            //Add color grid
            if(pdfViewer != null)
            {
                colorGrid1 = new ColorGrid(pdfViewer) { Margin = new Thickness(0, 10, 0, 0) };
                fillGrid.Add(colorGrid1, 0, 1);
            }


            //Add bottom divider
            fillGrid.Add(new BoxView
            {
                Margin = new Thickness(0, 12, 0, 8),
                HeightRequest = 1,
                Color = StrokeAndFillColorPaletteLineColor,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start
            }, 0, 2);

            //Add No Color
            var NoColor1 = new Grid();
            innerFillGrid = new Grid
            {
                ColumnDefinitions = {
                        // Colored circular tick
                        new ColumnDefinition { Width = 30 },
                      new  ColumnDefinition(),
                    },
            };
            //Adds plain circle icon when not selected
            innerFillGrid.Add(new Label
            {
                Text = "\uE73F",
                FontFamily = "MauiMaterialAssets",
                FontSize = 18,
                FontAutoScalingEnabled = false,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                TextColor = StrokeAndFillColorPaletteTextColor
            }, 0, 0);
            //Add circular cross icon when selected
            innerFillGrid.Add(new Label
            {
              
                Text = "\uE73D",
                FontFamily = "MauiMaterialAssets",
                FontSize = 18,
                FontAutoScalingEnabled = false,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                TextColor = StrokeAndFillColorPaletteTextColor
            }, 0, 0);

            innerFillGrid.Add(new Label
            {
                Text = SfPdfViewerResources.GetLocalizedString("NoColor"),
                FontSize = 16,
                FontAutoScalingEnabled = false,
                TextColor = StrokeAndFillColorPaletteTextColor,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(15, 0, 0, 0)
            }, 1, 0);

            var FillNoColorButton = new Button
            {
                BackgroundColor = Colors.Transparent,
                BorderColor = Colors.Transparent,
                HeightRequest = 50,
                CornerRadius = 0,
            };
            //Assign click for no color
            FillNoColorButton.Clicked += FillNoColor_Clicked;
            NoColor1.Children.Add(innerFillGrid);
            NoColor1.Children.Add(FillNoColorButton);
            fillGrid.Add(NoColor1, 0, 3);

	        //Add bottom divider
            fillGrid.Add(new BoxView
            {
                Margin = new Thickness(0, 8, 0, 0),
                HeightRequest = 1,
                Color = StrokeAndFillColorPaletteLineColor,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            }, 0, 4);

	        //Add color palette border
            colorPaletteBorder = new Border
            {
                BackgroundColor = StrokeAndFillColorPaletteBackgroundColor,
                Stroke = (Brush)Color.FromArgb("#26000000"),
                StrokeThickness = 1,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                StrokeShape = new RoundRectangle()
                {
                   CornerRadius = new CornerRadius(12)
                },

                Shadow = new Shadow()
                {
                    Offset = new Point(-1, 0),
                    Brush = Color.FromRgba("#000000"),
                    Radius = 8,
                    Opacity = 0.5f
                },

                WidthRequest = 316,
                HeightRequest = 394,

            };
            sfTabView = new SfTabView
            {
                EnableSwiping = false,
                TabWidthMode = TabWidthMode.Default
            };
            sfTabView.HorizontalOptions = LayoutOptions.Start;
            sfTabView.VerticalOptions = LayoutOptions.Start;
            sfTabView.SelectionChanged += SfTabView_LayoutChanged;
            Stroke = new SfTabItem
            {
                Header = SfPdfViewerResources.GetLocalizedString("Stroke") ?? "Stroke",
                Content = strokeGrid,
                TextColor = StrokeAndFillColorPaletteTabViewHeaderTextColor
            };
            Stroke.HorizontalOptions = LayoutOptions.Start;
            Stroke.VerticalOptions = LayoutOptions.Start;
            Fill = new SfTabItem
            {
                Header = SfPdfViewerResources.GetLocalizedString("Fill") ?? "Fill",
                Content = fillGrid,
                TextColor = StrokeAndFillColorPaletteTabViewHeaderTextColor
            };
            Fill.HorizontalOptions = LayoutOptions.Start;
            Fill.VerticalOptions = LayoutOptions.Start;

            sfTabView.TabWidthMode = TabWidthMode.SizeToContent;
            sfTabView.Items.Add(Stroke);
            sfTabView.Items.Add(Fill);
            colorPaletteGrid.Add(sfTabView, 0, 0);

            sliderGrid = new Grid
            {
                RowDefinitions =
                {
                    //heading
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 55 }
                }
            };
            sliderGrid.Add(new Label
            {
                Text = SfPdfViewerResources.GetLocalizedString("Opacity"),
                TextColor = StrokeAndFillColorPaletteTextColor,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(15, 0, 0, 0)
            }, 0, 0);
            var sliderContainer = sliderGrid;
            opacitySlider = new SfSlider
            {
                HorizontalOptions=LayoutOptions.Start,
                Minimum=0,
                Maximum=1
            };
            sliderContainer.Add(opacitySlider, 0, 1);
            //Applying trackstyle,thumb style,thumboverlaystyle.
            opacitySlider.TrackStyle = new SliderTrackStyle()
            {
                ActiveFill = StrokeAndFillColorPaletteSliderTrackStyleActiveFillColor,
                InactiveFill = StrokeAndFillColorPaletteSliderTrackStyleInActiveFillColor,
            };
            opacitySlider.ThumbStyle = new SliderThumbStyle()
            {
                Fill = StrokeAndFillColorPaletteSliderThumbStyleColor,
            };
            opacitySlider.ThumbOverlayStyle = new SliderThumbOverlayStyle()
            {
                Fill = StrokeAndFillColorPaletteSliderThumbOverlayStyleColor,
                Radius = 20
            };
            //Binding to track and set slider value
            opacitySlider.SetBinding(SfSlider.ValueProperty, nameof(SelectedSliderOpacity));
            colorPaletteGrid.Add(sliderContainer, 0, 1);
            FillColorShapes.Children.Add(colorPaletteGrid);
            //attach value ChangeEnd event for slider
            this.opacitySlider.ValueChangeEnd+=OpacitySlider_ValueChangeEnd;
        }
        /// <summary>
        /// Occurs when  the slider value changes end.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpacitySlider_ValueChangeEnd(object? sender, EventArgs e)
        {
            // Stays 0 only when opacitySlider is null. In that case the command would apply full
            // transparency.
            float Opacity = 0f;
            if (opacitySlider != null)
            {
                // SfSlider.Value is a double. The cast narrows it to the float that
                // OnOpacityCommand's pattern match requires; a boxed double would be ignored
                // there.
                Opacity = (float)opacitySlider.Value;
            }
            // BindingContext is this control until DisposeItem sets it to null, after which a
            // finished drag has no effect. Hooking ValueChangeEnd applies opacity once, when the
            // drag ends, rather than on every intermediate value.
            if (this.BindingContext is StrokeAndFillColorPalette viewModel)
            {
                viewModel.OpacityCommand.Execute(Opacity);
            }
        }
        /// <summary>
        /// Runs on SelectionChanged. It marks the swatch that matches the color targeted by the
        /// newly selected tab.
        /// </summary>
        private void SfTabView_LayoutChanged(object? sender, EventArgs e)
        {
            CurrentSelectedColor();//update the current selected palettte.
        }
        /// <summary>
        /// Occurs when the Color Palette property changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColorPalette_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // PropertyChanged also fires for SelectedSliderOpacity and other properties, but only
            // IsVisible changes are handled.
            if (e.PropertyName == "IsVisible")
            {
                // On hide, both swatch grids lose their ring and the marked swatch goes back to a
                // full circle. The next opening therefore starts with no ring until
                // CurrentSelectedColor runs again.
                if (!this.IsVisible)
                {
                    //Reset the selected color button and  deselect the annotation.
                    if (colorGrid?.PreButton != null && colorGrid.SelectedColorButtonHighlight != null)
                    {
                        // A size of 32 with corner radius 20 is the unselected swatch shape.
                        // ChooseColor shrinks the selected swatch to 22 with radius 11 so that the
                        // 30-unit ring fits around it.
                        colorGrid.PreButton.HeightRequest = 32;
                        colorGrid.PreButton.WidthRequest = 32;
                        colorGrid.PreButton.StrokeShape = new RoundRectangle()
                        {
                            CornerRadius = new CornerRadius(20)
                        };
                        // The ring is made invisible, then removed from the grid only while it is
                        // attached. It is then dropped so that ChooseColor builds a fresh one next
                        // time.
                        colorGrid.SelectedColorButtonHighlight.Stroke = Brush.Transparent;
                        if (colorGrid.SelectedColorButtonHighlight.Parent != null)
                        {
                            colorGrid.Children.Remove(colorGrid.SelectedColorButtonHighlight);
                        }
                        colorGrid.SelectedColorButtonHighlight = null;
                    }
                    // Same reset for the Fill tab's grid. It is only done when that grid has both
                    // a marked swatch and a ring.
                    if (colorGrid1?.PreButton != null && colorGrid1.SelectedColorButtonHighlight != null)
                    {
                        colorGrid1.PreButton.HeightRequest = 32;
                        colorGrid1.PreButton.WidthRequest = 32;
                        colorGrid1.PreButton.StrokeShape = new RoundRectangle()
                        {
                            CornerRadius = new CornerRadius(20)
                        };
                        colorGrid1.SelectedColorButtonHighlight.Stroke = Brush.Transparent;
                        if (colorGrid1.SelectedColorButtonHighlight.Parent != null)
                        {
                            colorGrid1.Children.Remove(colorGrid1.SelectedColorButtonHighlight);
                        }
                        colorGrid1.SelectedColorButtonHighlight = null;
                    }
                    //Transparent toolbar color button.
                    if (pdfViewer != null && pdfViewer.RectangleSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.RectangleSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        // Clears the pressed background of the rectangle toolbar's color button.
                        // The circle and polygon toolbars below get the same reset, each only when
                        // that toolbar and its button exist.
                        pdfViewer.RectangleSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = Colors.Transparent;
                    }
                    if (pdfViewer != null && pdfViewer.CircleSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.CircleSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        pdfViewer.CircleSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = Colors.Transparent;
                    }
                    if (pdfViewer != null && pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = Colors.Transparent;
                    }
                }
                // On show, the three toolbar color buttons take DesktopToolbarIconIsPressedColor,
                // the matching swatch gets its ring, and the slider is loaded for the selected
                // tab.
                if (this.IsVisible)
                {
                    //Greyout toolbar color button.
                    if (pdfViewer != null && pdfViewer.RectangleSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.RectangleSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        pdfViewer.RectangleSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                    if (pdfViewer != null && pdfViewer.CircleSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.CircleSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        pdfViewer.CircleSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                    if (pdfViewer != null && pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        pdfViewer.PolygonSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                    // CurrentSelectedColor only acts while the viewer's StrokeAndFillColorPalette
                    // is visible, and SetOpacitySliderValues only writes the slider then. Both are
                    // therefore called from this branch rather than from the hide branch.
                    CurrentSelectedColor();
                    //check whether the selected palettte is stroke or fill
                    if (sfTabView != null)
                        foreach (var item in sfTabView.Items)
                        {
                            // The body reads only Stroke and Fill, not the loop item, so it runs
                            // once per SfTabItem. With two tabs, the slider receives the same
                            // value twice.
                            if (item is SfTabItem sfTabItem)
                            {
                                if (Stroke != null)
                                {
                                    if (Stroke.IsSelected)
                                    {
                                        SetOpacitySliderValues();
                                    }
                                }
                                if (Fill != null)
                                {
                                    if (Fill.IsSelected)
                                    {
                                        SetOpacitySliderValues();
                                    }
                                }
                            }
                        }
                }
            }
        }
        /// <summary>
        /// Set Opacity value to slider.
        /// </summary>
        internal void SetOpacitySliderValues()
        {
            // 1 is the fallback when no annotation is selected and the mode is none of Square,
            // Circle or Polygon.
            float Opacity = 1f;
            if (pdfViewer?.SelectedAnnotation != null)
            {
                // Starts from the annotation's Opacity, then for the three shape types takes the
                // alpha of the stroke Color instead. Other annotation types keep their Opacity.
                // For example, a SquareAnnotation with Opacity 0.8 and a Color alpha of 0.4 puts
                // the slider at 0.4, whichever tab is selected.
                Opacity = pdfViewer.SelectedAnnotation.Opacity;
                if (pdfViewer.SelectedAnnotation is CircleAnnotation circleAnnotation)
                {
                    Opacity = circleAnnotation.Color.Alpha;
                }
                else if (pdfViewer.SelectedAnnotation is SquareAnnotation squareAnnotation)
                {
                    Opacity = squareAnnotation.Color.Alpha;
                }
                else if (pdfViewer.SelectedAnnotation is PolygonAnnotation polygonAnnotation)
                {
                    Opacity = polygonAnnotation.Color.Alpha;
                }

            }
            else
            {
                // With nothing selected, the value comes from the settings of the current drawing
                // mode. A null viewer gives a null mode that matches no case, so
                // AnnotationSettings is never read through a null pdfViewer.
                switch (pdfViewer?.AnnotationMode)
                {
                    case AnnotationMode.Square:
                        Opacity = pdfViewer.AnnotationSettings.Square.Opacity;
                        break;
                    case AnnotationMode.Circle:
                        Opacity = pdfViewer.AnnotationSettings.Circle.Opacity;
                        break;
                    case AnnotationMode.Polygon:
                        Opacity = pdfViewer.AnnotationSettings.Polygon.Opacity;
                        break;
                }
            }
            // The slider is written only while the viewer's palette is showing and either tab is
            // selected. Otherwise the computed value is dropped.
            if (pdfViewer?.StrokeAndFillColorPalette != null && pdfViewer.StrokeAndFillColorPalette.IsVisible)
            {
                if ((Stroke != null && Stroke.IsSelected) || (Fill != null && Fill.IsSelected))
                {
                    // The setter raises PropertyChanged, which moves the bound slider to the
                    // loaded value.
                    SelectedSliderOpacity = Opacity;
                }
            }
        }
        /// <summary>
        /// Sets the opacity value for the selected color.
        /// </summary>
        /// <param name="parameter"></param>
        private void OnOpacityCommand(object? parameter)
        {
            // Only a float is accepted; other parameter types fall through and nothing changes.
            if (parameter is float opacity)
            {
                //for annotationMode.
                if (pdfViewer?.SelectedAnnotation != null)
                {
                    //set opacity value dynamically for annotation.                  
                    if (pdfViewer?.StrokeAndFillColorPalette != null && pdfViewer.StrokeAndFillColorPalette.IsVisible)
                    {
                        // The tab items are walked, but only the selected state of Stroke and Fill
                        // decides which branch runs.
                        if (this.sfTabView != null)
                        {
                            foreach (var item in sfTabView.Items)
                            {
                                if (item is SfTabItem sfTabItem)
                                {
                                    if (Stroke != null && Stroke.IsSelected)
                                    {
                                        // Stroke and Fill both write the same alpha to Color,
                                        // FillColor and Opacity. Only the order differs, so a
                                        // shape's stroke and fill opacity change together, except
                                        // that a "no colour" stroke or fill stays transparent.
                                        if (pdfViewer.SelectedAnnotation is CircleAnnotation circleAnnotation)
                                        {
                                            // For example, with a stroke of red at alpha 1, a fill
                                            // of Colors.Transparent and an opacity of 0.5, the
                                            // result is a red stroke at alpha 0.5, Opacity 0.5 and
                                            // a fill left transparent.
                                            var color = circleAnnotation.Color;
                                            Color newAlpha = color.WithAlpha(opacity);
                                            circleAnnotation.Opacity = opacity;
                                            circleAnnotation.Color = newAlpha;
                                            // A "no colour" fill stays transparent. Any other fill
                                            // takes the chosen opacity.
                                            circleAnnotation.FillColor = circleAnnotation.FillColor.Equals(Colors.Transparent) ? circleAnnotation.FillColor : circleAnnotation.FillColor.WithAlpha(opacity);
                                            // Keeps the bound slider on the value just applied.
                                            SelectedSliderOpacity = opacity;
                                        }
                                        else if (pdfViewer.SelectedAnnotation is SquareAnnotation squareAnnotation)
                                        {
                                            // Same steps as the circle case, applied to the
                                            // square's Color and FillColor.
                                            var color = squareAnnotation.Color;
                                            var newAlpha = color.WithAlpha(opacity);
                                            squareAnnotation.Opacity = opacity;
                                            squareAnnotation.Color = newAlpha;
                                            squareAnnotation.FillColor = squareAnnotation.FillColor.Equals(Colors.Transparent) ? squareAnnotation.FillColor : squareAnnotation.FillColor.WithAlpha(opacity);
                                            SelectedSliderOpacity = opacity;
                                        }
                                        else if (pdfViewer.SelectedAnnotation is PolygonAnnotation polygonAnnotation)
                                        {
                                            // Same steps as the circle case, applied to the
                                            // polygon's Color and FillColor.
                                            var color = polygonAnnotation.Color;
                                            var newAlpha = color.WithAlpha(opacity);
                                            polygonAnnotation.Opacity = opacity;
                                            polygonAnnotation.Color = newAlpha;
                                            polygonAnnotation.FillColor = polygonAnnotation.FillColor.Equals(Colors.Transparent) ? polygonAnnotation.FillColor : polygonAnnotation.FillColor.WithAlpha(opacity);
                                            SelectedSliderOpacity = opacity;
                                        }
                                    }
                                    else if (Fill != null && Fill.IsSelected)
                                    {
                                        // With the Fill tab selected the roles swap. FillColor
                                        // always takes the new alpha, even when it equals
                                        // Colors.Transparent, while the stroke Color is left
                                        // unchanged when it equals Colors.Transparent. For
                                        // example, a transparent fill at opacity 0.6 becomes the
                                        // same color with alpha 0.6.
                                        if (pdfViewer.SelectedAnnotation is CircleAnnotation circleAnnotation)
                                        {
                                            var circleFillColor = circleAnnotation.FillColor;
                                            var newColor = circleFillColor.WithAlpha(opacity);
                                            circleAnnotation.Opacity = opacity;
                                            circleAnnotation.FillColor = newColor;
                                            circleAnnotation.Color = circleAnnotation.Color.Equals(Colors.Transparent) ? circleAnnotation.Color : circleAnnotation.Color.WithAlpha(opacity);
                                            SelectedSliderOpacity = opacity;
                                        }
                                        else if (pdfViewer.SelectedAnnotation is SquareAnnotation squareAnnotation)
                                        {
                                            // Same steps as the circle Fill case, applied to the
                                            // square.
                                            var squareFillColor = squareAnnotation.FillColor;
                                            var newColor = squareFillColor.WithAlpha(opacity);
                                            squareAnnotation.Opacity = opacity;
                                            squareAnnotation.FillColor = newColor;
                                            squareAnnotation.Color = squareAnnotation.Color.Equals(Colors.Transparent) ? squareAnnotation.Color : squareAnnotation.Color.WithAlpha(opacity);
                                            SelectedSliderOpacity = opacity;
                                        }
                                        else if (pdfViewer.SelectedAnnotation is PolygonAnnotation polygonAnnotation)
                                        {
                                            // Same steps as the circle Fill case, applied to the
                                            // polygon.
                                            var polygonFillColor = polygonAnnotation.FillColor;
                                            var newColor = polygonFillColor.WithAlpha(opacity);
                                            polygonAnnotation.Opacity = opacity;
                                            polygonAnnotation.FillColor = newColor;
                                            polygonAnnotation.Color = polygonAnnotation.Color.Equals(Colors.Transparent) ? polygonAnnotation.Color : polygonAnnotation.Color.WithAlpha(opacity);
                                            SelectedSliderOpacity = opacity;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                else
                {
                    //for annotation palette.
                    if (this.sfTabView != null)
                    {
                        // With no annotation selected, the values go to AnnotationSettings for the
                        // current AnnotationMode, so they affect shapes drawn afterwards. Modes
                        // other than Square, Circle and Polygon are left unchanged. Unlike the
                        // selected-annotation branch, this one does not check whether the palette
                        // is visible.
                        foreach (var item in sfTabView.Items)
                        {
                            if (item is SfTabItem sfTabItem)
                            {
                                if (Stroke != null && Stroke.IsSelected && pdfViewer != null)
                                {
                                    switch (pdfViewer.AnnotationMode)
                                    {
                                        case AnnotationMode.Square:
                                            // Stroke tab: Color always takes the new alpha, and
                                            // FillColor is left alone when it equals
                                            // Colors.Transparent. The mode's Opacity is stored
                                            // last, and OnColorCommand later uses it as the alpha
                                            // for swatches picked in this mode.
                                            pdfViewer.AnnotationSettings.Square.Color = pdfViewer.AnnotationSettings.Square.Color.WithAlpha(opacity);
                                            pdfViewer.AnnotationSettings.Square.FillColor = pdfViewer.AnnotationSettings.Square.FillColor.Equals(Colors.Transparent) ? pdfViewer.AnnotationSettings.Square.FillColor : pdfViewer.AnnotationSettings.Square.FillColor.WithAlpha(opacity);
                                            SelectedSliderOpacity = opacity;
                                            pdfViewer.AnnotationSettings.Square.Opacity = opacity;
                                            break;
                                        case AnnotationMode.Circle:
                                            // Same rule as the Square case, using the Circle
                                            // settings.
                                            pdfViewer.AnnotationSettings.Circle.Color = pdfViewer.AnnotationSettings.Circle.Color.WithAlpha(opacity);
                                            pdfViewer.AnnotationSettings.Circle.FillColor = pdfViewer.AnnotationSettings.Circle.FillColor.Equals(Colors.Transparent) ? pdfViewer.AnnotationSettings.Circle.FillColor : pdfViewer.AnnotationSettings.Circle.FillColor.WithAlpha(opacity);
                                            SelectedSliderOpacity = opacity;
                                            pdfViewer.AnnotationSettings.Circle.Opacity = opacity;
                                            break;
                                        case AnnotationMode.Polygon:
                                            // Same rule as the Square case, using the Polygon
                                            // settings.
                                            pdfViewer.AnnotationSettings.Polygon.Color = pdfViewer.AnnotationSettings.Polygon.Color.WithAlpha(opacity);
                                            pdfViewer.AnnotationSettings.Polygon.FillColor = pdfViewer.AnnotationSettings.Polygon.FillColor.Equals(Colors.Transparent) ? pdfViewer.AnnotationSettings.Polygon.FillColor : pdfViewer.AnnotationSettings.Polygon.FillColor.WithAlpha(opacity);
                                            SelectedSliderOpacity = opacity;
                                            pdfViewer.AnnotationSettings.Polygon.Opacity = opacity;
                                            break;
                                    }
                                }
                                else if (Fill != null && Fill.IsSelected && pdfViewer != null)
                                {
                                    switch (pdfViewer.AnnotationMode)
                                    {
                                        case AnnotationMode.Square:
                                            // The Fill tab mirrors the Stroke case. FillColor
                                            // always takes the new alpha, and the stroke Color
                                            // stays as it is when it equals Colors.Transparent,
                                            // before Opacity is stored.
                                            pdfViewer.AnnotationSettings.Square.FillColor = pdfViewer.AnnotationSettings.Square.FillColor.WithAlpha(opacity);
                                            pdfViewer.AnnotationSettings.Square.Color = pdfViewer.AnnotationSettings.Square.Color.Equals(Colors.Transparent) ? pdfViewer.AnnotationSettings.Square.Color : pdfViewer.AnnotationSettings.Square.Color.WithAlpha(opacity);
                                            SelectedSliderOpacity = opacity;
                                            pdfViewer.AnnotationSettings.Square.Opacity = opacity;
                                            break;
                                        case AnnotationMode.Circle:
                                            pdfViewer.AnnotationSettings.Circle.FillColor = pdfViewer.AnnotationSettings.Circle.FillColor.WithAlpha(opacity);
                                            pdfViewer.AnnotationSettings.Circle.Color = pdfViewer.AnnotationSettings.Circle.Color.Equals(Colors.Transparent) ? pdfViewer.AnnotationSettings.Circle.Color : pdfViewer.AnnotationSettings.Circle.Color.WithAlpha(opacity);
                                            SelectedSliderOpacity = opacity;
                                            pdfViewer.AnnotationSettings.Circle.Opacity = opacity;
                                            break;
                                        case AnnotationMode.Polygon:
                                            pdfViewer.AnnotationSettings.Polygon.FillColor = pdfViewer.AnnotationSettings.Polygon.FillColor.WithAlpha(opacity);
                                            pdfViewer.AnnotationSettings.Polygon.Color = pdfViewer.AnnotationSettings.Polygon.Color.Equals(Colors.Transparent) ? pdfViewer.AnnotationSettings.Polygon.Color : pdfViewer.AnnotationSettings.Polygon.Color.WithAlpha(opacity);
                                            SelectedSliderOpacity = opacity;
                                            pdfViewer.AnnotationSettings.Polygon.Opacity = opacity;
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
        /// Handles the color Command. 
        /// </summary>
        /// <param name="parameter"></param>
        private void OnColorCommand(object? parameter)
        {
            // The No Color buttons pass Colors.Transparent. Any parameter that is not a Color is
            // ignored.
            if (parameter is Color selectedColor)
            {
                //for annotationModes.
                if (pdfViewer?.SelectedAnnotation != null)
                {
                    // Nothing is written to the annotation unless the viewer's palette is showing.
                    if (pdfViewer.StrokeAndFillColorPalette != null && pdfViewer.StrokeAndFillColorPalette.IsVisible)
                    {
                        if (this.sfTabView != null)
                        {
                            foreach (var item in sfTabView.Items)
                            {
                                if (item is SfTabItem sfTabItem)
                                {
                                    // The Fill tab targets FillColor, and the Stroke tab below
                                    // targets the stroke Color.
                                    if (Fill != null && Fill.IsSelected)
                                    {

                                        if (pdfViewer.SelectedAnnotation is CircleAnnotation circleAnnotation)
                                        {
                                            // Choosing no color stores Colors.Transparent as the
                                            // fill and moves the slider to its alpha, which is 0.
                                            if (selectedColor == Colors.Transparent)
                                            {
                                                circleAnnotation.FillColor = selectedColor;
                                                SelectedSliderOpacity = selectedColor.Alpha;
                                            }
                                            else
                                            {
                                                // The switch has only a default case, so any other
                                                // color is assigned exactly as picked, alpha
                                                // included, whatever the annotation's Name is. The
                                                // slider is not changed in this case.
                                                switch (pdfViewer.SelectedAnnotation.Name)
                                                {
                                                    default:
                                                        circleAnnotation.FillColor = selectedColor;
                                                        break;
                                                }
                                            }
                                        }
                                        else if (pdfViewer.SelectedAnnotation is SquareAnnotation squareAnnotation)
                                        {

                                            // Same handling as the circle case, applied to the
                                            // square's FillColor.
                                            if (selectedColor == Colors.Transparent)
                                            {
                                                squareAnnotation.FillColor = selectedColor;
                                                SelectedSliderOpacity = selectedColor.Alpha;
                                            }
                                            else
                                            {
                                                switch (pdfViewer.SelectedAnnotation.Name)
                                                {
                                                    default:
                                                        squareAnnotation.FillColor = selectedColor;
                                                        break;
                                                }
                                            }
                                        }
                                        else if (pdfViewer.SelectedAnnotation is PolygonAnnotation polygonAnnotation)
                                        {

                                            // Same handling as the circle case, applied to the
                                            // polygon's FillColor.
                                            if (selectedColor == Colors.Transparent)
                                            {
                                                polygonAnnotation.FillColor = selectedColor;
                                                SelectedSliderOpacity = selectedColor.Alpha;
                                            }
                                            // This switch is not inside an else, so after a
                                            // transparent pick it assigns the same color to
                                            // FillColor a second time, leaving the same result.
                                            switch (pdfViewer.SelectedAnnotation.Name)
                                            {
                                                default:
                                                    polygonAnnotation.FillColor = selectedColor;
                                                    break;
                                            }
                                        }
                                    }
                                    else if (Stroke != null && Stroke.IsSelected)
                                    {
                                        // Stroke tab: the same rules, applied to the stroke Color.
                                        // A transparent pick also resets the slider to 0, and any
                                        // other color is assigned exactly as picked.
                                        if (pdfViewer.SelectedAnnotation is CircleAnnotation circleAnnotation)
                                        {
                                            if (selectedColor == Colors.Transparent)
                                            {
                                                circleAnnotation.Color = selectedColor;
                                                SelectedSliderOpacity = selectedColor.Alpha;
                                            }
                                            else
                                            {
                                                switch (pdfViewer.SelectedAnnotation.Name)
                                                {
                                                    default:
                                                        circleAnnotation.Color = selectedColor;
                                                        break;
                                                }
                                            }
                                        }
                                        else if (pdfViewer.SelectedAnnotation is SquareAnnotation squareAnnotation)
                                        {

                                            if (selectedColor == Colors.Transparent)
                                            {
                                                squareAnnotation.Color = selectedColor;
                                                SelectedSliderOpacity = selectedColor.Alpha;
                                            }
                                            else
                                            {
                                                switch (pdfViewer.SelectedAnnotation.Name)
                                                {
                                                    default:
                                                        squareAnnotation.Color = selectedColor;
                                                        break;
                                                }
                                            }
                                        }
                                        else if (pdfViewer.SelectedAnnotation is PolygonAnnotation polygonAnnotation)
                                        {

                                            if (selectedColor == Colors.Transparent)
                                            {
                                                polygonAnnotation.Color = selectedColor;
                                                SelectedSliderOpacity = selectedColor.Alpha;
                                            }
                                            else
                                            {
                                                switch (pdfViewer.SelectedAnnotation.Name)
                                                {
                                                    default:
                                                        polygonAnnotation.Color = selectedColor;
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
                else
                {
                    // With no selection, the pick goes to the current mode's settings, and only
                    // while the palette is showing. FreeText and other modes are not handled here.
                    if (pdfViewer?.StrokeAndFillColorPalette != null && pdfViewer.StrokeAndFillColorPalette.IsVisible)
                    {
                        //for annotation palette.
                        if (this.sfTabView != null)
                        {
                            foreach (var item in sfTabView.Items)
                            {
                                if (item is SfTabItem sfTabItem)
                                {

                                    if (Fill != null && Fill.IsSelected)
                                    {

                                        switch (pdfViewer.AnnotationMode)
                                        {
                                            case AnnotationMode.Square:
                                                // IsColorTransparent also sets the slider to 0 when
                                                // alpha is 0. A transparent pick keeps its alpha,
                                                // and any other pick takes the mode's Opacity, which
                                                // the slider sets. For example, a red swatch with
                                                // Opacity 0.3 is stored as red with alpha 0.3.
                                                pdfViewer.AnnotationSettings.Square.FillColor = IsColorTransparent(selectedColor) ? selectedColor.WithAlpha(selectedColor.Alpha) : selectedColor.WithAlpha(pdfViewer.AnnotationSettings.Square.Opacity);
                                                break;
                                            case AnnotationMode.Circle:
                                                // Same rule as the Square case, using the Circle
                                                // settings' Opacity as the alpha.
                                                pdfViewer.AnnotationSettings.Circle.FillColor = IsColorTransparent(selectedColor) ? selectedColor.WithAlpha(selectedColor.Alpha) : selectedColor.WithAlpha(pdfViewer.AnnotationSettings.Circle.Opacity);
                                                break;
                                            case AnnotationMode.Polygon:
                                                // Same rule as the Square case, using the Polygon
                                                // settings' Opacity as the alpha.
                                                pdfViewer.AnnotationSettings.Polygon.FillColor = IsColorTransparent(selectedColor) ? selectedColor.WithAlpha(selectedColor.Alpha) : selectedColor.WithAlpha(pdfViewer.AnnotationSettings.Polygon.Opacity);
                                                break;
                                        }
                                    }
                                    else if (Stroke != null && Stroke.IsSelected)
                                    {
                                        // Stroke tab: the same rule, writing the mode's Color
                                        // instead of FillColor. For example, a blue swatch picked
                                        // with Circle Opacity 0.7 is stored as blue with alpha
                                        // 0.7, while the No Color button stores Colors.Transparent
                                        // and drops the slider to 0.
                                        switch ((pdfViewer.AnnotationMode))
                                        {
                                            case AnnotationMode.Square:
                                                pdfViewer.AnnotationSettings.Square.Color = IsColorTransparent(selectedColor) ? selectedColor.WithAlpha(selectedColor.Alpha) : selectedColor.WithAlpha(pdfViewer.AnnotationSettings.Square.Opacity);
                                                break;
                                            case AnnotationMode.Circle:
                                                pdfViewer.AnnotationSettings.Circle.Color = IsColorTransparent(selectedColor) ? selectedColor.WithAlpha(selectedColor.Alpha) : selectedColor.WithAlpha(pdfViewer.AnnotationSettings.Circle.Opacity);
                                                break;
                                            case AnnotationMode.Polygon:
                                                pdfViewer.AnnotationSettings.Polygon.Color = IsColorTransparent(selectedColor) ? selectedColor.WithAlpha(selectedColor.Alpha) : selectedColor.WithAlpha(pdfViewer.AnnotationSettings.Polygon.Opacity);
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
        /// Specify the current  selected color as highlighted color .
        /// </summary>
        private void CurrentSelectedColor()
        {
            // Finds the color the selected tab edits and passes it to ChooseColor with that tab's
            // grid: colorGrid1 for Fill, colorGrid for Stroke. The color comes from the selected
            // shape annotation if there is one, or else from the current mode's settings. Nothing
            // happens while the palette is hidden. In settings mode FreeText is also matched,
            // using its FillColor or BorderColor, but in annotation mode only circles, squares and
            // polygons are.
            if (pdfViewer?.SelectedAnnotation != null)
            {
                if (pdfViewer.StrokeAndFillColorPalette != null && pdfViewer.StrokeAndFillColorPalette.IsVisible)
                {
                    if (this.sfTabView != null)
                    {
                        foreach (var item in sfTabView.Items)
                        {
                            if (item is SfTabItem sfTabItem)
                            {
                                if (Fill != null && Fill.IsSelected)
                                {
                                    if (pdfViewer.SelectedAnnotation is CircleAnnotation circleAnnotation)
                                    {
                                        ChooseColor(circleAnnotation.FillColor, colorGrid1);
                                    }
                                    else if (pdfViewer.SelectedAnnotation is SquareAnnotation squareAnnotation)
                                    {
                                        ChooseColor(squareAnnotation.FillColor, colorGrid1);
                                    }
                                    else if (pdfViewer.SelectedAnnotation is PolygonAnnotation polygonAnnotation)
                                    {
                                        ChooseColor(polygonAnnotation.FillColor, colorGrid1);
                                    }
                                }
                                else if (Stroke != null && Stroke.IsSelected)
                                {
                                    if (pdfViewer.SelectedAnnotation is CircleAnnotation circleAnnotation)
                                    {
                                        ChooseColor(circleAnnotation.Color, colorGrid);
                                    }
                                    else if (pdfViewer.SelectedAnnotation is SquareAnnotation squareAnnotation)
                                    {
                                        ChooseColor(squareAnnotation.Color, colorGrid);
                                    }
                                    else if (pdfViewer.SelectedAnnotation is PolygonAnnotation polygonAnnotation)
                                    {
                                        ChooseColor(polygonAnnotation.Color, colorGrid);
                                    }
                                }
                            }
                        }
                    }


                }
            }
            else
            {
                // Settings mode, used when nothing is selected. The same visibility check applies
                // before any swatch is marked.
                if (pdfViewer?.StrokeAndFillColorPalette != null && pdfViewer.StrokeAndFillColorPalette.IsVisible)
                {
                    if (this.sfTabView != null)
                    {
                        foreach (var item in sfTabView.Items)
                        {
                            if (item is SfTabItem sfTabItem)
                            {
                                if (Fill != null && Fill.IsSelected)
                                {
                                    switch (pdfViewer.AnnotationMode)
                                    {
                                        case AnnotationMode.Square:
                                            ChooseColor(pdfViewer.AnnotationSettings.Square.FillColor, colorGrid1);
                                            break;
                                        case AnnotationMode.Circle:
                                            ChooseColor(pdfViewer.AnnotationSettings.Circle.FillColor, colorGrid1);
                                            break;
                                        case AnnotationMode.Polygon:
                                            ChooseColor(pdfViewer.AnnotationSettings.Polygon.FillColor, colorGrid1);
                                            break;
                                        case AnnotationMode.FreeText:
                                            ChooseColor(pdfViewer.AnnotationSettings.FreeText.FillColor, colorGrid1);
                                            break;
                                    }
                                }
                                else if (Stroke != null && Stroke.IsSelected)
                                {
                                    switch (pdfViewer.AnnotationMode)
                                    {
                                        case AnnotationMode.Square:
                                            ChooseColor(pdfViewer.AnnotationSettings.Square.Color, colorGrid);
                                            break;
                                        case AnnotationMode.Circle:
                                            ChooseColor(pdfViewer.AnnotationSettings.Circle.Color, colorGrid);
                                            break;
                                        case AnnotationMode.Polygon:
                                            ChooseColor(pdfViewer.AnnotationSettings.Polygon.Color, colorGrid);
                                            break;
                                        case AnnotationMode.FreeText:
                                            ChooseColor(pdfViewer.AnnotationSettings.FreeText.BorderColor, colorGrid);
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
        /// Updates the color grid button with the color from the provided palette.
        /// </summary>
        /// <param name="color">The color to update the grid.</param>
        /// <param name="grid">The grid to be updated</param>
        private void ChooseColor(Color color, ColorGrid? grid)
        {
            // A null color or grid leaves every swatch unchanged. If no swatch matches, the
            // previous ring and PreButton also stay as they are.
            if (color == null || grid == null)
                return;
            // Scans the children in order, and the first Border whose BackgroundColor equals the
            // color wins. The ring is an Ellipse, not a Border, so it never matches. Equality
            // covers the whole color, alpha included.
            for (int i = 0; i < grid.Children.Count; i++)
            {
                if (grid.Children[i] is Border colorButton)
                {
                    if (colorButton.BackgroundColor.Equals(color))
                    {
                        // PreButton records the marked swatch, so that the hide handler and the No
                        // Color buttons can later restore its size and shape.
                        grid.PreButton = colorButton;
                        int column = Grid.GetColumn(colorButton);
                        int row = Grid.GetRow(colorButton);
                        // The ring is created once per grid and reused while it exists. The hide
                        // handler and the No Color buttons set it to null, which causes a new ring
                        // to be built here.
                        if (grid.SelectedColorButtonHighlight == null)
                        {
                            grid.SelectedColorButtonHighlight = new Ellipse()
                            {
                                WidthRequest = 30,
                                HeightRequest = 30,
                                VerticalOptions = LayoutOptions.Center,
                                HorizontalOptions = LayoutOptions.Center,
                                Stroke = grid.ColorPaletteSelectedButtonStrokeColor,
                                StrokeThickness = 2
                            };
                        }
                        // Shrinking the swatch from 32 to 22, with radius 11 so it stays round,
                        // leaves a gap inside the 30-unit ring drawn around it.
                        grid.PreButton.HeightRequest = 22;
                        grid.PreButton.WidthRequest = 22;
                        colorButton.StrokeShape = new RoundRectangle()
                        {
                            CornerRadius = new CornerRadius(11)
                        };
                        colorButton.HorizontalOptions = (LayoutOptions.Center);
                        colorButton.VerticalOptions = (LayoutOptions.Center);
                        // The ring takes the swatch's row and column, so both are drawn centred in
                        // the same cell.
                        Grid.SetColumn(grid.SelectedColorButtonHighlight, column);
                        Grid.SetRow(grid.SelectedColorButtonHighlight, row);
                        // The ring is added only when it has no parent. Moving it to another
                        // swatch therefore only changes its cell and never adds a second copy.
                        if (grid.SelectedColorButtonHighlight.Parent == null)
                        {
                            grid.Add(grid.SelectedColorButtonHighlight);
                        }
                        // Stops at the first match, so at most one swatch per call is resized.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when alpha equals 0.
        /// </summary>
        /// <param name="color"> Specifies the color to check.</param>
        /// <returns></returns>
        private bool IsColorTransparent(Color color)
        {
            // Both branches behave the same way. For alpha 0 the slider drops to 0 as a side
            // effect, and the result is whether alpha is 0. For example, Colors.Transparent
            // returns true and sets SelectedSliderOpacity to 0, while an opaque swatch returns
            // false and leaves the slider alone.
            if (Fill != null && Fill.IsSelected)
            {
                if (color.Alpha == 0)
                    SelectedSliderOpacity = 0;
                return color.Alpha == 0;
            }
            if (color.Alpha == 0)
                SelectedSliderOpacity = 0;
            return color.Alpha == 0;
        }
        /// <summary>
        /// Handles the stroke no color button click.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event object that holds event arguments. </param>
        private void StrokeNoColor_Clicked(object? sender, EventArgs e)
        {
            // Clears the Stroke grid's ring and restores the last marked swatch to its full
            // 32-unit circle before no color is applied.
            if (colorGrid?.PreButton != null)
            {
                colorGrid.PreButton.HeightRequest = 32;
                colorGrid.PreButton.WidthRequest = 32;
                colorGrid.PreButton.StrokeShape = new RoundRectangle()
                {
                    CornerRadius = new CornerRadius(20)
                };
                colorGrid.Children.Remove(colorGrid.SelectedColorButtonHighlight);
                // Dropping the reference makes ChooseColor build a new ring the next time a Stroke
                // swatch is matched.
                colorGrid.SelectedColorButtonHighlight = null;
            }
            if (sender is Button button)
            {
                // ColorCommand picks its target from the selected tab, not from which button was
                // pressed, and writes Colors.Transparent there.
                if (this.BindingContext is StrokeAndFillColorPalette viewModel)
                {
                    viewModel.ColorCommand.Execute(Colors.Transparent);
                }
            }
        }
        /// <summary>
        /// Handles the fill no color button click.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event object that holds event arguments. </param>

        private void FillNoColor_Clicked(object? sender, EventArgs e)
        {
            // Fill counterpart of StrokeNoColor_Clicked. It resets colorGrid1's marked swatch and
            // ring.
            if (colorGrid1?.PreButton != null)
            {
                colorGrid1.PreButton.HeightRequest = 32;
                colorGrid1.PreButton.WidthRequest = 32;
                colorGrid1.PreButton.StrokeShape = new RoundRectangle()
                {
                    CornerRadius = new CornerRadius(20)
                };
                colorGrid1.Children.Remove(colorGrid1.SelectedColorButtonHighlight);
                // Dropping the reference makes ChooseColor build a new ring for the Fill grid next
                // time.
                colorGrid1.SelectedColorButtonHighlight = null;
            }
            if (sender is Button button)
            {
                if (this.BindingContext is StrokeAndFillColorPalette viewModel)
                {
                    // As with the Stroke button, the selected tab decides which color becomes
                    // transparent.
                    viewModel.ColorCommand.Execute(Colors.Transparent);
                }
            }
        }
        /// <summary>
        /// Occurs when the tab selection changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnSelectionChanged(object? sender, TabSelectionChangedEventArgs e)
        {
            // Acts only when the selected index really changed.
            if (e.OldIndex != e.NewIndex)
            {
                // The sender is the tab view, whose parent is colorPaletteGrid; other senders or
                // parents are ignored.
                if (sender is View view && view.Parent is Grid parentGrid)
                {

                    // Fill is now selected: the headers swap to the selected and unselected text
                    // colors, and the slider reloads from the annotation or the settings. The
                    // height stays at 394, the same as at build time.
                    if (Fill != null && Fill.IsSelected && colorPaletteBorder != null && Stroke != null)
                    {
                        colorPaletteBorder.HeightRequest = 394;
                        Fill.TextColor = StrokeAndFillColorPaletteSelectedTabViewHeaderTextColor;
                        Stroke.TextColor = StrokeAndFillColorPaletteTabViewHeaderTextColor;
                        SetOpacitySliderValues();
                    }
                    else if (Stroke != null && Stroke.IsSelected && colorPaletteBorder != null && Fill != null)
                    {
                        // Stroke is now selected, so the header colors are swapped the other way
                        // before the slider is reloaded.
                        colorPaletteBorder.HeightRequest = 394;
                        Stroke.TextColor = StrokeAndFillColorPaletteSelectedTabViewHeaderTextColor;
                        Fill.TextColor = StrokeAndFillColorPaletteTabViewHeaderTextColor;
                        SetOpacitySliderValues();
                    }
                    // Sets the tab view's row to the row colorPaletteGrid holds in its own parent.
                    // colorPaletteGrid was added to FillColorShapes without a row, so this is 0.
                    var parentRow = Grid.GetRow(parentGrid);
                    Grid.SetRow(view, parentRow);
                }
            }
        }
        /// <summary>
        /// Disposes the tabview and property changed event.
        /// </summary>
        internal void DisposeItem()
        {
            // Clears the tab items and detaches both SelectionChanged handlers before the tab
            // view's handler is released and the reference dropped.
            if (this.sfTabView != null)
            {
                this.sfTabView.Items.Clear();
                this.sfTabView.SelectionChanged -= SfTabView_LayoutChanged;
                this.sfTabView.SelectionChanged -= this.OnSelectionChanged;
                // Setting Handler to null disconnects the tab view from its platform view.
                this.sfTabView.Handler = null;
                this.sfTabView = null;
            }
            // After this, showing or hiding the palette no longer touches the toolbar buttons or
            // the swatches.
            this.PropertyChanged -= ColorPalette_PropertyChanged;
            this.Stroke = null;
            this.Fill = null;
            this.sliderGrid?.Clear();
            this.sliderGrid = null;
            this.Content = null;
            // With pdfViewer and BindingContext null, later slider drags, commands and No Color
            // clicks no longer reach a viewer or change it.
            this.pdfViewer = null;
            this.BindingContext = null;
        }
    }
}
