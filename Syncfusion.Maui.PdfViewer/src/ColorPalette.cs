namespace Syncfusion.Maui.PdfViewer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
#if UWP
    using System.Runtime.CompilerServices;
    using Windows.Foundation;
#else
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Shapes;
    using Microsoft.Maui.Graphics;
    using GERectF = Microsoft.Maui.Graphics.RectF;
    using GEPoint = Microsoft.Maui.Graphics.Point;
    using System.Windows.Input;
#endif
    using Syncfusion.Maui.Themes;
    /// <summary>
    /// Represents the color palette component used in the SfPdfViewer for annotation. 
    /// </summary>
     internal class ColorPalette : ContentView, INotifyPropertyChanged, IThemeElement
     {

        #region Bindable Properties

        /// <summary>
        /// Identifies the <see cref="ColorPaletteBackgroundColor"/> bindable property
        /// </summary>
        private static readonly BindableProperty ColorPaletteBackgroundColorProperty =
            BindableProperty.Create(nameof(ColorPaletteBackgroundColor), typeof(Color), typeof(ColorPalette), Color.FromArgb("#EEE8F4"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="ColorPaletteTextColor"/> bindable property
        /// </summary>
        private static readonly BindableProperty ColorPaletteTextColorProperty =
            BindableProperty.Create(nameof(ColorPaletteTextColor), typeof(Color), typeof(ColorPalette), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="ColorPaletteLineColor"/> bindable property
        /// </summary>
        private static readonly BindableProperty ColorPaletteLineColorProperty =
            BindableProperty.Create(nameof(ColorPaletteLineColor), typeof(Color), typeof(ColorPalette), Color.FromArgb("#CAC4D0"), BindingMode.TwoWay);
        /// <summary>
        /// Identifies the <see cref="ColorPaletteSliderTrackStyleActiveFillColor"/> bindable property
        /// </summary>
        private static readonly BindableProperty ColorPaletteSliderTrackStyleActiveFillColorProperty =
            BindableProperty.Create(nameof(ColorPaletteSliderTrackStyleActiveFillColor), typeof(Color), typeof(ColorPalette), Color.FromArgb("#6750A4"), BindingMode.TwoWay);
        /// <summary>
        /// Identifies the <see cref="ColorPaletteSliderTrackStyleInActiveFillColor"/> bindable property
        /// </summary>
        private static readonly BindableProperty ColorPaletteSliderTrackStyleInActiveFillColorProperty =
            BindableProperty.Create(nameof(ColorPaletteSliderTrackStyleInActiveFillColor), typeof(Color), typeof(ColorPalette), Color.FromArgb("#1F000000"), BindingMode.TwoWay);
        /// <summary>
        /// Identifies the <see cref="ColorPaletteSliderThumbStyleColor"/> bindable property
        /// </summary>
        private static readonly BindableProperty ColorPaletteSliderThumbStyleColorProperty =
            BindableProperty.Create(nameof(ColorPaletteSliderThumbStyleColor), typeof(Color), typeof(ColorPalette), Color.FromArgb("#6750A4"), BindingMode.TwoWay);
        /// <summary>
        /// Identifies the <see cref="ColorPaletteSliderThumbOverlayStyleColor"/> bindable property
        /// </summary>
        private static readonly BindableProperty ColorPaletteSliderThumbOverlayStyleColorProperty =
            BindableProperty.Create(nameof(ColorPaletteSliderThumbOverlayStyleColor), typeof(Color), typeof(ColorPalette), Color.FromArgb("#DFD8F7"), BindingMode.TwoWay);


        #endregion Bindable Properties



        Grid? colorPaletteGrid;

        ColorGrid? colorGrid;

        SfPdfViewer? pdfViewer;

        Border? colorPaletteBorder;

        private float selectedOpacity = 1f;

        private Syncfusion.Maui.Sliders.SfSlider? opacitySlider;

        private ICommand? colorCommand;

        private ICommand? opacityCommand;

        /// <summary>
        /// Gets or sets the Opacity.
        /// </summary>
        public float SelectedOpacity
        {
            get
            {
                return this.selectedOpacity;
            }

            set
            {
                if (selectedOpacity != value)
                {
                    selectedOpacity = value;
                    OnPropertyChanged(nameof(SelectedOpacity));
                }
            }
        }
        /// <summary>
        /// Gets the color command
        /// </summary>
        public ICommand ColorCommand
        {
            get
            {
                return colorCommand ??= new Command(OnColorCommand);
            }
        }

        /// <summary>
        /// Gets the opacity command
        /// </summary>
        public ICommand OpacityCommand
        {
            get
            {
                return opacityCommand ??= new Command(OnOpacityCommand);
            }
        }

        internal Color ColorPaletteBackgroundColor
        {
            get => (Color)GetValue(ColorPaletteBackgroundColorProperty);
            set => SetValue(ColorPaletteBackgroundColorProperty, value);
        }

        internal Color ColorPaletteTextColor
        {
            get => (Color)GetValue(ColorPaletteTextColorProperty);
            set => SetValue(ColorPaletteTextColorProperty, value);
        }

        internal Color ColorPaletteLineColor
        {
            get => (Color)GetValue(ColorPaletteLineColorProperty);
            set => SetValue(ColorPaletteLineColorProperty, value);
        }

        internal Color ColorPaletteSliderTrackStyleActiveFillColor
        {
            get => (Color)GetValue(ColorPaletteSliderTrackStyleActiveFillColorProperty);
            set => SetValue(ColorPaletteSliderTrackStyleActiveFillColorProperty, value);
        }
        internal Color ColorPaletteSliderTrackStyleInActiveFillColor
        {
            get => (Color)GetValue(ColorPaletteSliderTrackStyleInActiveFillColorProperty);
            set => SetValue(ColorPaletteSliderTrackStyleInActiveFillColorProperty, value);
        }
        internal Color ColorPaletteSliderThumbStyleColor
        {
            get => (Color)GetValue(ColorPaletteSliderThumbStyleColorProperty);
            set => SetValue(ColorPaletteSliderThumbStyleColorProperty, value);
        }
        internal Color ColorPaletteSliderThumbOverlayStyleColor
        {
            get => (Color)GetValue(ColorPaletteSliderThumbOverlayStyleColorProperty);
            set => SetValue(ColorPaletteSliderThumbOverlayStyleColorProperty, value);
        }

        private void ApplyDynamicStyles()
        {

            this.InitializeThemeResources("SfPdfViewerTheme");


        }
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {

            SetDynamicResource(ColorPaletteBackgroundColorProperty, "SfPdfViewerColorPaletteDialogBackgroundColor");

            SetDynamicResource(ColorPaletteTextColorProperty, "SfPdfViewerColorPaletteDialogTextColor");

            SetDynamicResource(ColorPaletteLineColorProperty, "SfPdfViewerColorPaletteSeparatorColor");

            SetDynamicResource(ColorPaletteSliderTrackStyleActiveFillColorProperty, "SfPdfViewerSliderTrackStyleActiveFillColor");

            SetDynamicResource(ColorPaletteSliderTrackStyleInActiveFillColorProperty, "SfPdfViewerSliderTrackStyleInActiveFillColor");

            SetDynamicResource(ColorPaletteSliderThumbStyleColorProperty, "SfPdfViewerSliderThumbStyleColor");

            SetDynamicResource(ColorPaletteSliderThumbOverlayStyleColorProperty, "SfPdfViewerSliderThumbOverlayStyleColor");
        }
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
            
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ColorPalette"/> class.
        /// </summary>
        internal ColorPalette(SfPdfViewer pdfviewer)
        {
            BindingContext = this;
            ApplyDynamicStyles();
            pdfViewer = pdfviewer;
            this.InitializeComponent();
            if (colorPaletteBorder != null)
                this.colorPaletteBorder.Content = this.colorPaletteGrid;
            this.Content = this.colorPaletteBorder;
            this.PropertyChanged += this.ColorPalette_PropertyChanged;
        }

        private void InitializeComponent()
        {
            this.colorPaletteGrid = new Grid();
            this.colorPaletteGrid.Margin = new Thickness(0, 16, 0, 14);

            this.colorPaletteGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            this.colorPaletteGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            this.colorPaletteGrid.RowDefinitions.Add(new RowDefinition { Height = 30 });
            this.colorPaletteGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            if (pdfViewer != null)
                this.colorGrid = new ColorGrid(pdfViewer);
            this.colorPaletteGrid.Add(colorGrid);
            this.colorPaletteGrid.Add(new BoxView
            {
                Margin = new Thickness(0, 12, 0, 0),
                HeightRequest = 1,
                WidthRequest = 316,
                Color = this.ColorPaletteLineColor
            }, 0, 1);

            this.colorPaletteGrid.Add(new Label { Text = SfPdfViewerResources.GetLocalizedString("Opacity"), TextColor = ColorPaletteTextColor, FontAutoScalingEnabled = false, HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.Start, Margin = new Thickness(16, 10, 0, 0) }, 0, 2);
            this.opacitySlider = new Syncfusion.Maui.Sliders.SfSlider { Minimum = 0.1, Maximum = 1, HorizontalOptions = LayoutOptions.Start };
            this.colorPaletteGrid.Add(opacitySlider, 0, 3);
            this.opacitySlider.TrackStyle = new Syncfusion.Maui.Sliders.SliderTrackStyle
            {

                ActiveFill = ColorPaletteSliderTrackStyleActiveFillColor,

                InactiveFill = ColorPaletteSliderTrackStyleInActiveFillColor,
            };
            this.opacitySlider.ThumbStyle = new Syncfusion.Maui.Sliders.SliderThumbStyle
            {

                Fill = ColorPaletteSliderThumbStyleColor,
            };
            this.opacitySlider.SetBinding(Syncfusion.Maui.Sliders.SfSlider.ValueProperty, new Binding("SelectedOpacity"));
            this.opacitySlider.ThumbOverlayStyle = new Syncfusion.Maui.Sliders.SliderThumbOverlayStyle
            {

                Fill = ColorPaletteSliderThumbOverlayStyleColor,
                Radius = 20,
            };
            this.colorPaletteBorder = new Border
            {
                BackgroundColor = ColorPaletteBackgroundColor,
                Stroke = Color.FromArgb("#26000000"),
                StrokeThickness = 1,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,

                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(12) },
                Shadow = new Shadow { Offset = new Point(-1, 0), Brush = Color.FromRgba("#000000"), Radius = 8, Opacity = 0.5f },
                HeightRequest = 294,
                WidthRequest = 316,
            };

            opacitySlider.ValueChangeEnd += OpacitySliderChanged;

        }
        private void ColorPalette_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsVisible")
            {
                if (!this.IsVisible)
                {
                    if (this.colorGrid?.PreButton != null && this.colorGrid?.SelectedColorButtonHighlight != null)
                    {
                        this.colorGrid.PreButton.HeightRequest = 32;
                        this.colorGrid.PreButton.WidthRequest = 32;
                        this.colorGrid.PreButton.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20) };
                        this.colorGrid.SelectedColorButtonHighlight.Stroke = Brush.Transparent;
                        if (colorGrid.SelectedColorButtonHighlight.Parent != null)
                        {
                            this.colorGrid.Children.Remove(colorGrid.SelectedColorButtonHighlight);
                        }
                        this.colorGrid.SelectedColorButtonHighlight = null;
                    }

                    if (pdfViewer != null && pdfViewer.InkSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.InkSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.InkSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = Colors.Transparent;
                    }
                    if (pdfViewer != null && pdfViewer.LineSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.LineSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.LineSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = Colors.Transparent;
                    }
                    if (pdfViewer != null && pdfViewer.ArrowSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.ArrowSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.ArrowSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = Colors.Transparent;
                    }
                    if (pdfViewer != null && pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = Colors.Transparent;
                    }
                    if (pdfViewer != null && pdfViewer.PolylineSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.PolylineSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.PolylineSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = Colors.Transparent;
                    }
                    if (pdfViewer != null && pdfViewer.HighlightAnnotationToolbarViewDesktop != null && pdfViewer.HighlightAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.HighlightAnnotationToolbarViewDesktop.ColorPickerButton.Background = Colors.Transparent;
                    }
                    if (pdfViewer != null && pdfViewer.UnderlineAnnotationToolbarViewDesktop != null && pdfViewer.UnderlineAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.UnderlineAnnotationToolbarViewDesktop.ColorPickerButton.Background = Colors.Transparent;
                    }
                    if (pdfViewer != null && pdfViewer.StrikeOutAnnotationToolbarViewDesktop != null && pdfViewer.StrikeOutAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.StrikeOutAnnotationToolbarViewDesktop.ColorPickerButton.Background = Colors.Transparent;
                    }
                    if (pdfViewer != null && pdfViewer.SquigglyAnnotationToolbarViewDesktop != null && pdfViewer.SquigglyAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.SquigglyAnnotationToolbarViewDesktop.ColorPickerButton.Background = Colors.Transparent;
                    }
                }
                else if (this.IsVisible)
                {
                    if (pdfViewer != null && pdfViewer.InkSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.InkSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.InkSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                    if (pdfViewer != null && pdfViewer.LineSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.LineSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.LineSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                    if (pdfViewer != null && pdfViewer.ArrowSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.ArrowSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.ArrowSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                    if (pdfViewer != null && pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.StickyNoteSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                    if (pdfViewer != null && pdfViewer.PolylineSecondaryAnnotationToolbarViewDesktop != null && pdfViewer.PolylineSecondaryAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.PolylineSecondaryAnnotationToolbarViewDesktop.ColorPickerButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                    if (pdfViewer != null && pdfViewer.HighlightAnnotationToolbarViewDesktop != null && pdfViewer.HighlightAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.HighlightAnnotationToolbarViewDesktop.ColorPickerButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                    if (pdfViewer != null && pdfViewer.UnderlineAnnotationToolbarViewDesktop != null && pdfViewer.UnderlineAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.UnderlineAnnotationToolbarViewDesktop.ColorPickerButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                    if (pdfViewer != null && pdfViewer.StrikeOutAnnotationToolbarViewDesktop != null && pdfViewer.StrikeOutAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.StrikeOutAnnotationToolbarViewDesktop.ColorPickerButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                    if (pdfViewer != null && pdfViewer.SquigglyAnnotationToolbarViewDesktop != null && pdfViewer.SquigglyAnnotationToolbarViewDesktop.ColorPickerButton != null)
                    {
                        this.pdfViewer.SquigglyAnnotationToolbarViewDesktop.ColorPickerButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                    }
                    this.CurrentSelectedColor();
                    this.SetSliderValues();

                }
            }
        }

        internal void SetSliderValues()
        {
            float Opacityvalue = 0.1f;
            if (this.pdfViewer?.SelectedAnnotation != null)
            {
                Opacityvalue = this.pdfViewer.SelectedAnnotation.Opacity;
                if (this.pdfViewer.SelectedAnnotation is LineAnnotation _lineAnnotation)
                {
                    Opacityvalue = _lineAnnotation.Opacity;
                }
                else if (this.pdfViewer.SelectedAnnotation is PolylineAnnotation _polylineAnnotation)
                {
                    Opacityvalue = _polylineAnnotation.Opacity;
                }
                else if (this.pdfViewer.SelectedAnnotation is InkAnnotation _inkAnnotation)
                {
                    Opacityvalue = _inkAnnotation.Opacity;
                }
                else if (this.pdfViewer.SelectedAnnotation is UnderlineAnnotation _underlineAnnotation)
                {
                    Opacityvalue = _underlineAnnotation.Opacity;
                }
                else if (this.pdfViewer.SelectedAnnotation is StrikeOutAnnotation _strikeOutAnnotation)
                {
                    Opacityvalue = _strikeOutAnnotation.Opacity;
                }
                else if (this.pdfViewer.SelectedAnnotation is HighlightAnnotation _highlightAnnotation)
                {
                    Opacityvalue = _highlightAnnotation.Opacity;
                }
                else if (this.pdfViewer.SelectedAnnotation is SquigglyAnnotation _squigglyAnnotation)
                {
                    Opacityvalue = _squigglyAnnotation.Opacity;
                }
                else if (this.pdfViewer.SelectedAnnotation is StickyNoteAnnotation _stickyNoteAnnotation)
                {
                    Opacityvalue = _stickyNoteAnnotation.Opacity;
                }

            }
            else if (this.pdfViewer?.AnnotationMode != null)
            {
                switch (this.pdfViewer?.AnnotationMode)
                {
                    case AnnotationMode.Line:
                        Opacityvalue = this.pdfViewer.AnnotationSettings.Line.Opacity;
                        break;
                    case AnnotationMode.Polyline:
                        Opacityvalue = this.pdfViewer.AnnotationSettings.Polyline.Opacity;
                        break;
                    case AnnotationMode.Arrow:
                        Opacityvalue = this.pdfViewer.AnnotationSettings.Arrow.Opacity;
                        break;
                    case AnnotationMode.Ink:
                        Opacityvalue = this.pdfViewer.AnnotationSettings.Ink.Opacity;
                        break;
                    case AnnotationMode.Highlight:
                        Opacityvalue = this.pdfViewer.AnnotationSettings.Highlight.Opacity;
                        break;
                    case AnnotationMode.Underline:
                        Opacityvalue = this.pdfViewer.AnnotationSettings.Underline.Opacity;
                        break;
                    case AnnotationMode.StrikeOut:
                        Opacityvalue = this.pdfViewer.AnnotationSettings.StrikeOut.Opacity;
                        break;
                    case AnnotationMode.Squiggly:
                        Opacityvalue = this.pdfViewer.AnnotationSettings.Squiggly.Opacity;
                        break;
                    case AnnotationMode.StickyNote:
                        Opacityvalue = this.pdfViewer.AnnotationSettings.StickyNote.Opacity;
                        break;
                }
            }
            if (this.pdfViewer?.ColorPalette != null && this.pdfViewer.ColorPalette.IsVisible)
            {
                SelectedOpacity = Opacityvalue;
            }
        }

        /// <summary>
        /// Opacity Slider Command
        /// </summary>
        /// <param name="parameter">The opacity value.</param>
        private void OnOpacityCommand(object parameter)
        {
            if (parameter is float opacityValue)
            {
                if (this.pdfViewer?.SelectedAnnotation != null)
                {
                    if (this.pdfViewer.ColorPalette != null && this.pdfViewer.ColorPalette.IsVisible)
                    {
                        if (this.pdfViewer.SelectedAnnotation is InkAnnotation _inkAnnotation)
                        {
                            _inkAnnotation.Opacity = opacityValue;
                            _inkAnnotation.Color = _inkAnnotation.Color.WithAlpha(opacityValue);
                        }
                        else if (this.pdfViewer.SelectedAnnotation is HighlightAnnotation _highlightAnnotation)
                        {
                            _highlightAnnotation.Opacity = opacityValue;
                        }
                        else if (this.pdfViewer.SelectedAnnotation is UnderlineAnnotation _underlineAnnotation)
                        {
                            _underlineAnnotation.Opacity = opacityValue;
                        }
                        else if (this.pdfViewer.SelectedAnnotation is StrikeOutAnnotation _strikeOutAnnotation)
                        {
                            _strikeOutAnnotation.Opacity = opacityValue;
                        }
                        else if (this.pdfViewer.SelectedAnnotation is SquigglyAnnotation _squigglyAnnotation)
                        {
                            _squigglyAnnotation.Opacity = opacityValue;
                        }
                        else if (this.pdfViewer.SelectedAnnotation is StickyNoteAnnotation _stickyNoteAnnotation)
                        {
                            _stickyNoteAnnotation.Opacity = opacityValue;
                        }
                        else if (this.pdfViewer.SelectedAnnotation is LineAnnotation _lineAnnotation)
                        {
                            _lineAnnotation.Opacity = opacityValue;
                            _lineAnnotation.Color = _lineAnnotation.Color.WithAlpha(opacityValue);
                        }
                        else if (this.pdfViewer.SelectedAnnotation is PolylineAnnotation _polylineAnnotation)
                        {
                            _polylineAnnotation.Opacity = opacityValue;
                            _polylineAnnotation.Color = _polylineAnnotation.Color.WithAlpha(opacityValue);
                        }
                        this.SelectedOpacity = opacityValue;
                    }
                }
                else if (this.pdfViewer?.AnnotationMode != null)
                {
                    switch (this.pdfViewer.AnnotationMode)
                    {
                        case AnnotationMode.Line:
                            this.pdfViewer.AnnotationSettings.Line.Color = this.pdfViewer.AnnotationSettings.Line.Color.WithAlpha(opacityValue);
                            this.SelectedOpacity = opacityValue;
                            this.pdfViewer.AnnotationSettings.Line.Opacity = opacityValue;
                            break;
                        case AnnotationMode.Arrow:
                            this.pdfViewer.AnnotationSettings.Arrow.Color = this.pdfViewer.AnnotationSettings.Arrow.Color.WithAlpha(opacityValue);
                            this.SelectedOpacity = opacityValue;
                            this.pdfViewer.AnnotationSettings.Arrow.Opacity = opacityValue;
                            break;
                        case AnnotationMode.Polyline:
                            this.pdfViewer.AnnotationSettings.Polyline.Color = this.pdfViewer.AnnotationSettings.Polyline.Color.WithAlpha(opacityValue);
                            this.SelectedOpacity = opacityValue;
                            this.pdfViewer.AnnotationSettings.Polyline.Opacity = opacityValue;
                            break;
                        case AnnotationMode.Squiggly:
                            this.pdfViewer.AnnotationSettings.Squiggly.Opacity = opacityValue;
                            break;
                        case AnnotationMode.StrikeOut:
                            this.pdfViewer.AnnotationSettings.StrikeOut.Opacity = opacityValue;
                            break;
                        case AnnotationMode.Highlight:
                            this.pdfViewer.AnnotationSettings.Highlight.Opacity = opacityValue;
                            break;
                        case AnnotationMode.Underline:
                            this.pdfViewer.AnnotationSettings.Underline.Opacity = opacityValue;
                            break;
                        case AnnotationMode.Ink:
                            this.pdfViewer.AnnotationSettings.Ink.Color = this.pdfViewer.AnnotationSettings.Ink.Color.WithAlpha(opacityValue);
                            this.SelectedOpacity = opacityValue;
                            this.pdfViewer.AnnotationSettings.Ink.Opacity = opacityValue;
                            break;
                        case AnnotationMode.StickyNote:
                            this.pdfViewer.AnnotationSettings.StickyNote.Color = this.pdfViewer.AnnotationSettings.StickyNote.Color.WithAlpha(opacityValue);
                            this.SelectedOpacity = opacityValue;
                            this.pdfViewer.AnnotationSettings.StickyNote.Opacity = opacityValue;
                            break;
                    }
                }
            }
        }

        private void OnColorCommand(object parameter)
        {
            if (parameter is Color _color)
            {
                if (this.pdfViewer?.SelectedAnnotation != null)
                {
                    if (this.pdfViewer.ColorPalette != null && this.pdfViewer.ColorPalette.IsVisible)
                    {
                        if (this.pdfViewer.SelectedAnnotation is InkAnnotation _inkAnnotation)
                        {
                            _inkAnnotation.Color = _color;
                        }
                        else if (this.pdfViewer.SelectedAnnotation is HighlightAnnotation _highlightAnnotation)
                        {
                            _highlightAnnotation.Color = _color;
                        }
                        else if (this.pdfViewer.SelectedAnnotation is UnderlineAnnotation _underlineAnnotation)
                        {
                            _underlineAnnotation.Color = _color;
                        }
                        else if (this.pdfViewer.SelectedAnnotation is StrikeOutAnnotation _strikeOutAnnotation)
                        {
                            _strikeOutAnnotation.Color = _color;
                        }
                        else if (this.pdfViewer.SelectedAnnotation is SquigglyAnnotation _squigglyAnnotation)
                        {
                            _squigglyAnnotation.Color = _color;
                        }
                        else if (this.pdfViewer.SelectedAnnotation is FreeTextAnnotation _freeTextAnnotation)
                        {
                            _freeTextAnnotation.Color = _color;
                        }
                        else if (this.pdfViewer.SelectedAnnotation is StickyNoteAnnotation _stickyNoteAnnotation)
                        {
                            _stickyNoteAnnotation.Color = _color;
                            this.pdfViewer.StickyNoteDialog?.SetAnnotationAndStickyText(_stickyNoteAnnotation);
                        }
                        else if (this.pdfViewer.SelectedAnnotation is LineAnnotation _lineAnnotation)
                        {
                            _lineAnnotation.Color = _color;
                        }
                        else if (this.pdfViewer.SelectedAnnotation is PolylineAnnotation _polylineAnnotation)
                        {
                            _polylineAnnotation.Color = _color;
                        }
                    }
                }
                else if (this.pdfViewer?.ColorPalette != null && this.pdfViewer.ColorPalette.IsVisible)
                {
                    switch (this.pdfViewer.AnnotationMode)
                    {
                        case AnnotationMode.Line:
                            this.pdfViewer.AnnotationSettings.Line.Color = _color.WithAlpha(SelectedOpacity);
                            break;
                        case AnnotationMode.Arrow:
                            this.pdfViewer.AnnotationSettings.Arrow.Color = _color.WithAlpha(SelectedOpacity);
                            break;
                        case AnnotationMode.Polyline:
                            this.pdfViewer.AnnotationSettings.Polyline.Color = _color.WithAlpha(SelectedOpacity);
                            break;
                        case AnnotationMode.Highlight:
                            this.pdfViewer.AnnotationSettings.Highlight.Color = _color.WithAlpha(SelectedOpacity);
                            break;
                        case AnnotationMode.Underline:
                            this.pdfViewer.AnnotationSettings.Underline.Color = _color.WithAlpha(SelectedOpacity);
                            break;
                        case AnnotationMode.StrikeOut:
                            this.pdfViewer.AnnotationSettings.StrikeOut.Color = _color.WithAlpha(SelectedOpacity);
                            break;
                        case AnnotationMode.Squiggly:
                            this.pdfViewer.AnnotationSettings.Squiggly.Color = _color.WithAlpha(SelectedOpacity);
                            break;
                        case AnnotationMode.Ink:
                            this.pdfViewer.AnnotationSettings.Ink.Color = _color.WithAlpha(SelectedOpacity);
                            break;
                        case AnnotationMode.FreeText:
                            this.pdfViewer.AnnotationSettings.FreeText.Color = _color.WithAlpha(SelectedOpacity);
                            break;
                        case AnnotationMode.StickyNote:
                            this.pdfViewer.AnnotationSettings.StickyNote.Color = _color.WithAlpha(SelectedOpacity);
                            break;
                    }
                }
            }
        }

        private void CurrentSelectedColor()
        {
            if (this.pdfViewer?.SelectedAnnotation != null)
            {
                if (this.pdfViewer.ColorPalette != null && this.pdfViewer.ColorPalette.IsVisible)
                {
                    if (this.pdfViewer.SelectedAnnotation is InkAnnotation _inkAnnotation)
                    {
                        ChooseColor(_inkAnnotation.Color, this.colorGrid);
                    }
                    else if (this.pdfViewer.SelectedAnnotation is HighlightAnnotation _highlightAnnotation)
                    {
                        ChooseColor(_highlightAnnotation.Color, this.colorGrid);
                    }
                    else if (this.pdfViewer.SelectedAnnotation is UnderlineAnnotation _underlineAnnotation)
                    {
                        ChooseColor(_underlineAnnotation.Color, this.colorGrid);
                    }
                    else if (this.pdfViewer.SelectedAnnotation is StrikeOutAnnotation _strikeOutAnnotation)
                    {
                        ChooseColor(_strikeOutAnnotation.Color, this.colorGrid);
                    }
                    else if (this.pdfViewer.SelectedAnnotation is SquigglyAnnotation _squigglyAnnotation)
                    {
                        ChooseColor(_squigglyAnnotation.Color, this.colorGrid);
                    }
                    else if (this.pdfViewer.SelectedAnnotation is StickyNoteAnnotation _stickyNoteAnnotation)
                    {
                        ChooseColor(_stickyNoteAnnotation.Color, this.colorGrid);
                    }
                    else if (this.pdfViewer.SelectedAnnotation is LineAnnotation _lineAnnotation)
                    {
                        ChooseColor(_lineAnnotation.Color, this.colorGrid);
                    }
                }
            }
            else if (this.pdfViewer?.ColorPalette != null && this.pdfViewer.ColorPalette.IsVisible)
            {
                switch (this.pdfViewer.AnnotationMode)
                {
                    case AnnotationMode.Line:
                        ChooseColor(this.pdfViewer.AnnotationSettings.Line.Color, this.colorGrid);
                        break;
                    case AnnotationMode.Arrow:
                        ChooseColor(this.pdfViewer.AnnotationSettings.Arrow.Color, this.colorGrid);
                        break;
                    case AnnotationMode.Polyline:
                        ChooseColor(this.pdfViewer.AnnotationSettings.Polyline.Color, this.colorGrid);
                        break;
                    case AnnotationMode.Highlight:
                        ChooseColor(this.pdfViewer.AnnotationSettings.Highlight.Color, this.colorGrid);
                        break;
                    case AnnotationMode.Underline:
                        ChooseColor(this.pdfViewer.AnnotationSettings.Underline.Color, this.colorGrid);
                        break;
                    case AnnotationMode.StrikeOut:
                        ChooseColor(this.pdfViewer.AnnotationSettings.StrikeOut.Color, this.colorGrid);
                        break;
                    case AnnotationMode.Squiggly:
                        ChooseColor(this.pdfViewer.AnnotationSettings.Squiggly.Color, this.colorGrid);
                        break;
                    case AnnotationMode.Ink:
                        ChooseColor(this.pdfViewer.AnnotationSettings.Ink.Color, this.colorGrid);
                        break;
                    case AnnotationMode.StickyNote:
                        ChooseColor(this.pdfViewer.AnnotationSettings.StickyNote.Color, this.colorGrid);
                        break;
                }
            }
        }
        private void ChooseColor(Color color, ColorGrid? grid)
        {
            if (color == null || grid == null)
            {
                return;
            }

            for (int i = 0; i < grid.Children.Count; i++)
            {
                if (grid.Children[i] is Border _border)
                {
                    if (_border.BackgroundColor.Equals(color))
                    {
                        grid.PreButton = _border;

                        int _colIndex = Grid.GetColumn(_border);
                        int _rowIndex = Grid.GetRow(_border);
                        if (grid.SelectedColorButtonHighlight == null)
                        {
                            grid.SelectedColorButtonHighlight = new Ellipse
                            {
                                WidthRequest = 32,
                                HeightRequest = 32,
                                VerticalOptions = LayoutOptions.Center,
                                HorizontalOptions = LayoutOptions.Center,
                                Stroke = grid.ColorPaletteSelectedButtonStrokeColor,
                                StrokeThickness = 2,
                            };
                        }
                        _border.HeightRequest = 24;
                        _border.WidthRequest = 24;
                        _border.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20) };
                        _border.HorizontalOptions = LayoutOptions.Center;
                        _border.VerticalOptions = LayoutOptions.Center;
                        Grid.SetColumn(grid.SelectedColorButtonHighlight, _colIndex);
                        Grid.SetRow(grid.SelectedColorButtonHighlight, _rowIndex);
                        if (grid.SelectedColorButtonHighlight.Parent == null)
                        {
                            grid.Add(grid.SelectedColorButtonHighlight);
                        }
                        return;
                    }
                }
            }
        }
        private void OpacitySliderChanged(object? sender, System.EventArgs e)
        {
            float value = 0f;
            if (this.opacitySlider != null)
                value = (float)this.opacitySlider.Value;
            var viewmodel = this.BindingContext as ColorPalette;

            if (viewmodel != null)
            {
                viewmodel.OpacityCommand.Execute(value);
            }
        }
        internal void DisposeItem()
        {
            this.colorGrid?.Clear();
            this.colorGrid = null;
            this.colorPaletteGrid?.Clear();
            this.colorPaletteGrid = null;
        }
     }
}
