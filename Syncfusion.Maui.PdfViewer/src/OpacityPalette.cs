/*
 * Builds a rounded popup with a localized "Opacity" label and a slider that edits the opacity of
 * stamp annotations. Each time the palette becomes visible, SetSliderValues loads the slider from
 * the selected stamp annotation or, with nothing selected and the viewer in Stamp mode, from the
 * stamp default, and the stamp toolbar's color picker button is tinted as pressed. Hiding the
 * palette sets that button back to transparent. Releasing the slider writes its value to the same
 * target, and DisposeItem detaches the slider handler and drops the grid and slider.
 */
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Sliders;
using System.ComponentModel;

namespace Syncfusion.Maui.PdfViewer
{
    internal class OpacityPalette : ContentView
    {
        #region Fields

        private SfPdfViewer pdfViewer;

        /// <summary>
        /// Created in InitializeComponent and set to null by DisposeItem, so any later use has to
        /// null-check it.
        /// </summary>
        private Grid opacityGrid { get; set; }

        private SfSlider opacitySlider { get; set; }

        /// <summary>
        /// Together with maximumOpacity this gives the slider a 0.1 to 1.0 range, but the range is
        /// applied only in SetSliderValues while the palette is visible.
        /// </summary>
        float minimumOpacity = 0.1F;

        float maximumOpacity = 1.0F;

        /// <summary>
        /// Fixed 316 by 98 shell that hosts opacityGrid and becomes this view's Content.
        /// </summary>
        private Border OpacityBorder;
        #endregion

        #region Constructor

        #region Internal Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="OpacityPalette"/> class.
        /// </summary>
        /// <param name="pdfviewer">The SfPdfViewer instance.</param>
        internal OpacityPalette(SfPdfViewer pdfviewer)
        {
            OpacityBorder = new Border()
            {
                BackgroundColor = Color.FromArgb("#EEE8F4"),
                Stroke = Color.FromArgb("#26000000"),
                StrokeThickness = 1,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle()
                {
                    CornerRadius = new CornerRadius(12),
                },
                Shadow = new Microsoft.Maui.Controls.Shadow
                {
                    Offset = new Point(-1, 0),
                    Brush = Color.FromRgba("#000000"),
                    Radius = 5,
                    Opacity = 0.3f,
                },
                HeightRequest = 98,
                WidthRequest = 316,
            };
            // The viewer is assigned before InitializeComponent because that method reads the
            // viewer's toolbar colors; with a null viewer those colors come out null through the
            // ?. reads.
            pdfViewer = pdfviewer;
            InitializeComponent();
            // The grid only exists after InitializeComponent, so the border content can be set
            // only after that call.
            OpacityBorder.Content = opacityGrid;
            Content = OpacityBorder;
            // The handler receives every property change and acts only on IsVisible.
            PropertyChanged += ThicknessPalette_PropertyChanged;
        }

        private void ThicknessPalette_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
              if (e.PropertyName == "IsVisible")
              {
                    if (IsVisible)
                    {
                        // The slider is reloaded on every show, so it reflects the current
                        // selection or default instead of the value left from the last use.
                        SetSliderValues();
                        if (pdfViewer != null && pdfViewer.StampAnnotationToolbarViewDesktop != null && pdfViewer.StampAnnotationToolbarViewDesktop.ColorPickerButton != null)
                        {  
                            pdfViewer.StampAnnotationToolbarViewDesktop.ColorPickerButton.Background = pdfViewer.DesktopToolbarIconIsPressedColor;
                        }
                    }
                    else
                    {
                        if (pdfViewer != null && pdfViewer.StampAnnotationToolbarViewDesktop != null && pdfViewer.StampAnnotationToolbarViewDesktop.ColorPickerButton != null)
                        {
                            pdfViewer.StampAnnotationToolbarViewDesktop.ColorPickerButton.Background = Colors.Transparent;
                        }
                    }
              }
        }
        #endregion

        #region Private Constructor

        /// <summary>
        /// Row 0 (25 high) holds the label and row 1 (40 high) holds the slider; the grid's 16
        /// padding sits inside the border.
        /// </summary>
        private void InitializeComponent()
        {
            opacityGrid = new Grid()
            {
                Padding = new Thickness(16),
            };
            opacityGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25, GridUnitType.Absolute) });
            opacityGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) });

            opacityGrid.Add(new Label()
            {
                Text = SfPdfViewerResources.GetLocalizedString("Opacity"),
                FontSize = 14,
                FontAutoScalingEnabled = false,
                TextColor = pdfViewer?.ToolbarDesktopTextColor,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(12, 8, 0, 0),
            }, 0, 0);
            opacityGrid.Add(opacitySlider = new SfSlider
            {
                Interval = 1,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
            },0,1);
            opacitySlider.ValueChangeEnd += EraserThicknessValue_Changed;
            opacitySlider.TrackStyle = new SliderTrackStyle { ActiveFill = pdfViewer?.DesktopToolbarStrokeSliderActiveFillColor, InactiveFill = pdfViewer?.DesktopToolbarStrokeSliderInActiveFillColor };
            opacitySlider.ThumbStyle = new SliderThumbStyle { Fill = pdfViewer?.DesktopToolbarStrokeSliderThumbStyleColor };
            opacitySlider.ThumbOverlayStyle = new SliderThumbOverlayStyle() { Fill = pdfViewer?.DesktopToolbarStrokeSliderThumbOverlayStyleColor, Radius = 20 };
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Runs on ValueChangeEnd, so opacity is written once when the user lets go of the slider,
        /// not for each intermediate value while dragging.
        /// </summary>
        private void EraserThicknessValue_Changed(object? sender, EventArgs e)
        {
            if (opacitySlider != null)
            {
                OnOpacityChanges(opacitySlider.Value);
            }
        }

        private void OnOpacityChanges(object? parameter)
        {

            // Only a double is applied, narrowed to float; for example 0.45 becomes 0.45f and is
            // stored on the stamp or the stamp default.
            if (parameter is double sliderValue)
            {
                var value = (float)sliderValue;
                if (pdfViewer != null && opacitySlider != null)
                {
                    if (pdfViewer.SelectedAnnotation != null)
                    {
                        // A selected annotation that is not a stamp keeps its opacity, but the
                        // slider is still set to the value.
                        if (pdfViewer.SelectedAnnotation is StampAnnotation stampAnnotation)
                        {
                            stampAnnotation.Opacity = value;
                        }
                        opacitySlider.Value = value;
                    }
                    else
                    {
                        // With nothing selected, only Stamp mode stores a default; in any other
                        // mode only the slider changes.
                        switch (pdfViewer.AnnotationMode)
                        {
                            case AnnotationMode.Stamp:
                                pdfViewer.AnnotationSettings.Stamp.Opacity = value;
                                break;
                        }
                        opacitySlider.Value = value;
                    }
                }
            }
        }

        #endregion
        #endregion
        #region Methods

        #region Internal Method

        /// <summary>
        /// Sets the initial values of the opacity slider based on the current state of the PdfViewer.
        /// </summary>
        internal void SetSliderValues()
        {
            // This fallback equals minimumOpacity and stays in effect when the selection is not a
            // stamp, or when nothing is selected and the mode is not Stamp.
            float value = 0.1f;
            if (pdfViewer != null && opacitySlider != null)
            {
                if (pdfViewer.SelectedAnnotation != null)
                {
                    if (pdfViewer.SelectedAnnotation is StampAnnotation stampAnnotation)
                    {
                        value = stampAnnotation.Opacity;
                    }
                }
                else
                {
                    switch (pdfViewer.AnnotationMode)
                    {
                        case AnnotationMode.Stamp:
                            value = pdfViewer.AnnotationSettings.Stamp.Opacity;
                            break;
                    }
                }
                // Range and value are written only while visible; the show path calls this after
                // IsVisible has become true.
                if (IsVisible)
                {
                    opacitySlider.Minimum = minimumOpacity;
                    opacitySlider.Maximum = maximumOpacity;
                    opacitySlider.Value = value;
                }
            }
        }

        /// <summary>
        /// Disposes the items managed by the opacity palette.
        /// </summary>
        internal void DisposeItem()
        {
            // After disposal the slider is null, so the null checks in the handlers and in
            // SetSliderValues make any later calls do nothing.
            opacityGrid?.Clear();
            opacityGrid = null;
            if (opacitySlider != null)
            {
                opacitySlider.ValueChangeEnd -= EraserThicknessValue_Changed;
                opacitySlider.Clear();
                opacitySlider = null;
            }
        }
        #endregion
        #endregion
    }
}
