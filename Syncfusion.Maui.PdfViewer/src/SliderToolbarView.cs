/*
 * Drives one slider that the mobile toolbar reuses to edit annotation thickness, opacity or
 * free-text font size. The target is the selected annotation, or, when nothing is selected, the
 * default settings for the current annotation mode. Callers set one of the flags to pick what the
 * slider edits. When the hosting grid reports an IsVisible change, SetSliderValues reads the
 * current value and reconfigures the slider's range, step and tooltip format. When a drag ends,
 * the same flags route the new value to the thickness, opacity or text-size writer, which stores
 * it on the selected annotation or on the settings for the active mode.
 */
namespace Syncfusion.Maui.PdfViewer
{
    using System;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;
    using Syncfusion.Maui.Sliders;

    /// <summary>
    /// Holds no annotation values of its own. Every read and write goes through the viewer's
    /// SelectedAnnotation, AnnotationMode and AnnotationSettings.
    /// </summary>
    internal class SliderToolbarView
    {
        private SfPdfViewer pdfViewer;

        /// <summary>
        /// Every editing mode shares this one slider instance. Its Minimum, Maximum, Interval and
        /// tooltip format only suit a mode after SetSliderValues has run with that mode's flag set.
        /// </summary>
        private SfSlider slider;

        /// <summary>
        /// Stroke thickness range for shapes, ink and free text. The constructor also uses it as
        /// the slider's starting range.
        /// </summary>
        private float minimumThickness = 1f;

        private float maximumThickness = 20f;

        /// <summary>
        /// The eraser gets its own wider range. SetSliderValues picks it when AnnotationMode is
        /// InkEraser.
        /// </summary>
        private float minimumEraserThickness = 10f;

        private float maximumEraserThickness = 100f;

        /// <summary>
        /// Fill, stroke and font-colour opacity all share this 0 to 1 range, stepped by 0.1.
        /// </summary>
        private float minimumOpacity = 0f;

        private float maximumOpacity = 1f;

        /// <summary>
        /// SetSliderValues and Slider_ValueChangeEnd both test the thickness flag first and the
        /// text-size flag last, with the opacity flags in between. When several flags are true,
        /// only the earliest matching one takes effect.
        /// </summary>
        internal bool IsThicknessToolbarVisible { get; set; }

        internal bool IsFillOpacityToolbarVisible { get; set; }

        internal bool IsStrokeOpacityToolbarVisible { get; set; }

        internal bool IsFreetextFillColorChanging { get; set; }

        internal bool IsFreetextStrokeColorChanging { get; set; }

        internal bool IsFreeTextFontColorPalatteVisible { get; set; }

        internal bool IsTextSizeToolbarVisible { get; set; }

        internal bool IsAddedInView { get; set; }

        /// <summary>
        /// Grid holding the slider and a one-unit divider line. Changes to its IsVisible property
        /// trigger a refresh of the slider's values.
        /// </summary>
        internal Grid FixedToolbarView { get; set; }

        public SliderToolbarView(SfPdfViewer pdfviewer)
        {
            this.pdfViewer = pdfviewer;

            // Starts in the thickness setup (1 to 20, step 1) with a "0.0" tooltip.
            // SetSliderValues later replaces the range, step and format per mode.
            this.slider = new SfSlider();
            this.slider.VerticalOptions = LayoutOptions.End;
            this.slider.HorizontalOptions = LayoutOptions.End;
            this.slider.Minimum = this.minimumThickness;
            this.slider.Maximum = this.maximumThickness;
            this.slider.Interval = 1;
            this.slider.ThumbOverlayStyle.Radius = 24;
            this.slider.ThumbStyle.Fill = pdfViewer.MobileToolbarSliderThumbStyleColor;
            this.slider.TrackStyle.ActiveFill = pdfViewer.MobileToolbarSliderActiveFillColor;
            this.slider.TrackStyle.InactiveFill = pdfViewer.MobileToolbarSliderInActiveFillColor;
            // ShowAlways keeps the value label on screen while the toolbar is open, not only
            // during a drag.
            this.slider.Tooltip=new SliderTooltip
            {
                ShowAlways = true,
                Position = SliderTooltipPosition.Before,
                FontSize = 12,
                NumberFormat = "0.0",
                Fill = pdfViewer.MobileToolbarSliderThumbStyleColor,
            };
          
            this.slider.Margin = new Thickness(0, 0, 0, 5);
            // Only ValueChangeEnd is handled, so annotation values are written once when the drag
            // finishes, not on every intermediate step.
            this.slider.ValueChangeEnd += this.Slider_ValueChangeEnd;
            var divider = new BoxView { HeightRequest = 1, Color = Microsoft.Maui.Graphics.Color.FromArgb("#CAC4D0"), VerticalOptions = LayoutOptions.End };
            this.FixedToolbarView = new Grid { BackgroundColor = pdfViewer.MobileToolbarBackgroundColor };
            this.FixedToolbarView.Children.Add(this.slider);
            this.FixedToolbarView.Children.Add(divider);
            // Listening to the grid's property changes is what refreshes the slider's range and
            // value when the toolbar's visibility changes.
            this.FixedToolbarView.PropertyChanged += this.Toolbar_PropertyChanged;
        }

        private void Toolbar_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(View.IsVisible):
                    // The check reads the slider's own IsVisible, not the grid's. This class never
                    // hides the slider, so unless other code does, the refresh runs when the grid
                    // is both shown and hidden.
                    if (this.slider.IsVisible)
                    {
                        this.SetSliderValues();
                    }

                    break;
            }
        }

        /// <summary>
        /// Works in two stages. First it gathers every candidate value from the selected
        /// annotation, or, when nothing is selected, from the settings for AnnotationMode. Then it
        /// uses the flags to pick one value and configure the slider. A selected annotation always
        /// takes precedence over the mode settings.
        /// </summary>
        internal void SetSliderValues()
        {
            // Fallbacks kept when neither the selection nor the mode supplies a value. For
            // example, Ink mode sets no fill opacity, so the fill-opacity slider shows 0.1 there.
            float textSize = 12;
            float opacity = 0.1f;
            float thickness = 0.1f;
            float fillOpacity = 0.1f;
            float strokeOpacity = 0.1f;

            if (this.pdfViewer.SelectedAnnotation != null)
            {
                // Annotations expose a single Opacity, so fill, stroke and font-colour opacity all
                // start from that one number. The branches below only copy it into the slots that
                // matter for each type.
                opacity = this.pdfViewer.SelectedAnnotation.Opacity;
                // Shapes leave strokeOpacity and textSize at their fallbacks. Only free text fills
                // all five values.
                if (this.pdfViewer.SelectedAnnotation is ShapeAnnotation annotation)
                {
                    thickness = annotation.BorderWidth;
                    fillOpacity = annotation.Opacity;
                }
                else if (this.pdfViewer.SelectedAnnotation is InkAnnotation inkAnnotation)
                {
                    opacity = inkAnnotation.Opacity;
                    thickness = inkAnnotation.BorderWidth;
                }
                else if (this.pdfViewer.SelectedAnnotation is FreeTextAnnotation freeText)
                {
                    opacity = freeText.Opacity;
                    thickness = freeText.BorderWidth;
                    textSize = (float)freeText.FontSize;
                    fillOpacity = freeText.Opacity;
                    strokeOpacity = freeText.Opacity;
                }
                else if (this.pdfViewer.SelectedAnnotation is UnderlineAnnotation underlineAnnotation)
                {
                    fillOpacity = underlineAnnotation.Opacity;
                }
                else if (this.pdfViewer.SelectedAnnotation is StrikeOutAnnotation strikeOutAnnotation)
                {
                    fillOpacity = strikeOutAnnotation.Opacity;
                }
                else if (this.pdfViewer.SelectedAnnotation is HighlightAnnotation highlightAnnotation)
                {
                    fillOpacity = highlightAnnotation.Opacity;
                }
                else if (this.pdfViewer.SelectedAnnotation is SquigglyAnnotation squigglyAnnotation)
                {
                    fillOpacity = squigglyAnnotation.Opacity;
                }
                else if (this.pdfViewer.SelectedAnnotation is StickyNoteAnnotation stickyNoteAnnotation)
                {
                    fillOpacity = stickyNoteAnnotation.Opacity;
                }
                else if (this.pdfViewer.SelectedAnnotation is StampAnnotation stampAnnotation)
                {
                    fillOpacity = stampAnnotation.Opacity;
                }
            }
            else
            {
                // No annotation is selected, so read the defaults for the next annotation the
                // current mode will create. Modes without a case keep every fallback.
                switch (this.pdfViewer.AnnotationMode)
                {
                    case AnnotationMode.Square:
                        thickness = this.pdfViewer.AnnotationSettings.Square.BorderWidth;
                        opacity = this.pdfViewer.AnnotationSettings.Square.Opacity;
                        fillOpacity = this.pdfViewer.AnnotationSettings.Square.Opacity;                        
                        break;
                    case AnnotationMode.Circle:
                        thickness = this.pdfViewer.AnnotationSettings.Circle.BorderWidth;
                        opacity = this.pdfViewer.AnnotationSettings.Circle.Opacity;
                        fillOpacity = this.pdfViewer.AnnotationSettings.Circle.Opacity;
                       
                        break;
                    case AnnotationMode.Line:
                        thickness = this.pdfViewer.AnnotationSettings.Line.BorderWidth;
                        opacity = this.pdfViewer.AnnotationSettings.Line.Opacity;
                        fillOpacity = this.pdfViewer.AnnotationSettings.Line.Opacity;                       
                        break;
                    case AnnotationMode.Polyline:
                        thickness = this.pdfViewer.AnnotationSettings.Polyline.BorderWidth;
                        opacity = this.pdfViewer.AnnotationSettings.Polyline.Opacity;
                        fillOpacity = this.pdfViewer.AnnotationSettings.Polyline.Opacity;                        
                        break;
                    case AnnotationMode.Polygon:
                        thickness = this.pdfViewer.AnnotationSettings.Polygon.BorderWidth;
                        opacity = this.pdfViewer.AnnotationSettings.Polygon.Opacity;
                        fillOpacity = this.pdfViewer.AnnotationSettings.Polygon.Opacity;
                        break;
                    case AnnotationMode.Arrow:
                        thickness = this.pdfViewer.AnnotationSettings.Arrow.BorderWidth;
                        opacity = this.pdfViewer.AnnotationSettings.Arrow.Opacity;
                        fillOpacity = this.pdfViewer.AnnotationSettings.Arrow.Opacity;                        
                        break;
                    case AnnotationMode.Ink:
                        thickness = this.pdfViewer.AnnotationSettings.Ink.BorderWidth;
                        opacity = this.pdfViewer.AnnotationSettings.Ink.Opacity;
                        break;
                    // The eraser has only a thickness. It is read into the same variable as border
                    // width and later shown on the 10 to 100 range.
                    case AnnotationMode.InkEraser:
                        thickness = this.pdfViewer.AnnotationSettings.InkEraser.Thickness;
                        break;
                    case AnnotationMode.Highlight:
                        fillOpacity = this.pdfViewer.AnnotationSettings.Highlight.Opacity;
                        break;
                    case AnnotationMode.Underline:
                        fillOpacity = this.pdfViewer.AnnotationSettings.Underline.Opacity;
                        break;
                    case AnnotationMode.StrikeOut:
                        fillOpacity = this.pdfViewer.AnnotationSettings.StrikeOut.Opacity;
                        break;
                    case AnnotationMode.Squiggly:
                        fillOpacity = this.pdfViewer.AnnotationSettings.Squiggly.Opacity;
                        break;
                    case AnnotationMode.FreeText:
                        strokeOpacity = this.pdfViewer.AnnotationSettings.FreeText.Opacity;
                        fillOpacity = this.pdfViewer.AnnotationSettings.FreeText.Opacity;
                        thickness = this.pdfViewer.AnnotationSettings.FreeText.BorderWidth;
                        textSize = (float)this.pdfViewer.AnnotationSettings.FreeText.FontSize;
                        opacity = this.pdfViewer.AnnotationSettings.FreeText.Opacity;
                        break;
                    case AnnotationMode.StickyNote:
                        fillOpacity = this.pdfViewer.AnnotationSettings.StickyNote.Opacity;
                        break;
                    case AnnotationMode.Stamp:
                        fillOpacity = this.pdfViewer.AnnotationSettings.Stamp.Opacity;
                        break;
                }
            }

            // Thickness uses step 1 and a whole-number tooltip. The eraser bounds apply whenever
            // AnnotationMode is InkEraser, even if an annotation is selected.
            if (this.IsThicknessToolbarVisible)
            {
                slider.Interval = 1;
                slider.Tooltip.NumberFormat = "0";
                if (this.pdfViewer.AnnotationMode == AnnotationMode.InkEraser)
                {
                    slider.Minimum = this.minimumEraserThickness;
                    slider.Maximum = this.maximumEraserThickness;
                }
                else
                {
                    slider.Minimum = this.minimumThickness;
                    slider.Maximum = this.maximumThickness;
                }

                // Example: a selected ink annotation with BorderWidth 5 shows 5 on a 1 to 20 scale
                // with step 1.
                this.slider.Value = thickness;
            }
            else if (this.IsFillOpacityToolbarVisible || this.IsFreetextFillColorChanging)
            {
                slider.Interval = 0.1;
                slider.Tooltip.NumberFormat = "0.0";
                slider.Minimum = this.minimumOpacity;
                slider.Maximum = this.maximumOpacity;
                this.slider.Value = fillOpacity;
            }
            else if (this.IsStrokeOpacityToolbarVisible || this.IsFreetextStrokeColorChanging)
            {
                slider.Interval = 0.1;
                slider.Tooltip.NumberFormat = "0.0";
                slider.Minimum = this.minimumOpacity;
                slider.Maximum = this.maximumOpacity;
                this.slider.Value = opacity;
            }
            else if (this.IsFreeTextFontColorPalatteVisible)
            {
                slider.Interval = 0.1;
                slider.Tooltip.NumberFormat = "0.0";
                slider.Minimum = this.minimumOpacity;
                slider.Maximum = this.maximumOpacity;
                this.slider.Value = strokeOpacity;
            }
            else if (this.IsTextSizeToolbarVisible)
            {
                slider.Interval = 1;
                slider.Tooltip.NumberFormat = "0";
                slider.Minimum = 2;
                slider.Maximum = 16;
                this.slider.Value = textSize;
            }
        }

        /// <summary>
        /// Writes back only when the drag ends. All five opacity-related flags go to one writer
        /// because each annotation stores a single Opacity. The value is cast to float here because
        /// OnOpacityChanges acts only on a boxed float.
        /// </summary>
        private void Slider_ValueChangeEnd(object sender, EventArgs e)
        {     
            if (this.IsThicknessToolbarVisible)
            {
                this.OnThicknessChanges(this.slider.Value);
            }
            else if (this.IsFillOpacityToolbarVisible || this.IsStrokeOpacityToolbarVisible || this.IsFreetextStrokeColorChanging || this.IsFreeTextFontColorPalatteVisible || this.IsFreetextFillColorChanging)
            {
                this.OnOpacityChanges((float)this.slider.Value);
            }
            else if (this.IsTextSizeToolbarVisible)
            {
                this.OnTextSizeChanges(this.slider.Value);
            }
        }

        /// <summary>
        /// Only free text has a font size. If another annotation type is selected, nothing changes.
        /// If nothing is selected, the default for new free text is updated whatever AnnotationMode
        /// is.
        /// </summary>
        private void OnTextSizeChanges(double newValue)
        {
            if (this.pdfViewer.SelectedAnnotation != null)
            {
                if (this.pdfViewer.SelectedAnnotation is FreeTextAnnotation freeTextAnnotation)
                {
                    freeTextAnnotation.FontSize = (float)newValue;
                }
            }
            else
            {
                this.pdfViewer.AnnotationSettings.FreeText.FontSize = (float)newValue;
            }
        }

        /// <summary>
        /// Takes an object and acts only on a boxed double, which is what Slider_ValueChangeEnd
        /// passes from slider.Value. Any other type is ignored without error.
        /// </summary>
        private void OnThicknessChanges(object parameter)
        {
            if (parameter is double thickness)
            {
                // The slider works in double while border widths are float. For example, 3.0
                // becomes 3f here.
                var borderWidth = (float)thickness;
                if (this.pdfViewer.SelectedAnnotation != null)
                {
                    if (this.pdfViewer.SelectedAnnotation is ShapeAnnotation annotation)
                    {
                        annotation.BorderWidth = borderWidth;
                    }                    
                    else if (this.pdfViewer.SelectedAnnotation is InkAnnotation ink)
                    {
                        ink.BorderWidth = borderWidth;
                    }                    
                    else if (this.pdfViewer.SelectedAnnotation is FreeTextAnnotation freeText)
                    {
                        freeText.BorderWidth = borderWidth;
                    }
                    
                    // Puts the float-converted width back on the slider. This runs for any
                    // selected type, including types that matched none of the branches above.
                    this.slider.Value = borderWidth;
                }
                else
                {
                    // No selection, so update the default for the mode that creates new
                    // annotations. Text markup, sticky note and stamp modes have no case here, so
                    // only the slider value is reassigned.
                    switch (this.pdfViewer.AnnotationMode)
                    {
                        case AnnotationMode.Square:
                            this.pdfViewer.AnnotationSettings.Square.BorderWidth = borderWidth;
                            break;
                        case AnnotationMode.Circle:
                            this.pdfViewer.AnnotationSettings.Circle.BorderWidth = borderWidth;
                            break;
                        case AnnotationMode.Line:
                            this.pdfViewer.AnnotationSettings.Line.BorderWidth = borderWidth;
                            break;
                        case AnnotationMode.Arrow:
                            this.pdfViewer.AnnotationSettings.Arrow.BorderWidth = borderWidth;
                            break;
                        case AnnotationMode.Polyline:
                            this.pdfViewer.AnnotationSettings.Polyline.BorderWidth = borderWidth;
                            break;
                        case AnnotationMode.Polygon:
                            this.pdfViewer.AnnotationSettings.Polygon.BorderWidth = borderWidth;
                            break;
                        case AnnotationMode.Ink:
                            this.pdfViewer.AnnotationSettings.Ink.BorderWidth = borderWidth;
                            break;
                        case AnnotationMode.InkEraser:
                            // The eraser stores a Thickness rather than a BorderWidth, but it
                            // shares this path and the same float value.
                            this.pdfViewer.AnnotationSettings.InkEraser.Thickness = borderWidth;
                            break;
                        case AnnotationMode.FreeText:
                            this.pdfViewer.AnnotationSettings.FreeText.BorderWidth = borderWidth;
                            break;
                    }

                    this.slider.Value = borderWidth;
                }
            }
        }

        /// <summary>
        /// Acts only on a boxed float. A boxed double would fail this pattern and change nothing,
        /// which is why the caller casts first.
        /// </summary>
        private void OnOpacityChanges(object parameter)
        {
            if (parameter is float opacity)
            {
                if (this.pdfViewer.SelectedAnnotation != null)
                {
                    // Opacity is read and written through SelectedAnnotation itself, so one
                    // assignment covers every selected annotation kind without type checks.
                    this.pdfViewer.SelectedAnnotation.Opacity = opacity;
                }
                else
                {
                    // InkEraser has no case, so opacity changes made in that mode are not stored
                    // anywhere.
                    switch (this.pdfViewer.AnnotationMode)
                    {
                        case AnnotationMode.Square:
                            this.pdfViewer.AnnotationSettings.Square.Opacity = opacity;
                            break;
                        case AnnotationMode.Circle:
                            this.pdfViewer.AnnotationSettings.Circle.Opacity = opacity;
                            break;
                        case AnnotationMode.Line:
                            this.pdfViewer.AnnotationSettings.Line.Opacity = opacity;
                            break;
                        case AnnotationMode.Arrow:
                            this.pdfViewer.AnnotationSettings.Arrow.Opacity = opacity;
                            break;
                        case AnnotationMode.Polygon:
                            this.pdfViewer.AnnotationSettings.Polygon.Opacity = opacity;
                            break;
                        case AnnotationMode.Polyline:
                            this.pdfViewer.AnnotationSettings.Polyline.Opacity = opacity;
                            break;
                        case AnnotationMode.Squiggly:
                            this.pdfViewer.AnnotationSettings.Squiggly.Opacity = opacity;
                            break;
                        case AnnotationMode.StrikeOut:
                            this.pdfViewer.AnnotationSettings.StrikeOut.Opacity = opacity;
                            break;
                        case AnnotationMode.Highlight:
                            this.pdfViewer.AnnotationSettings.Highlight.Opacity = opacity;
                            break;
                        case AnnotationMode.Underline:
                            this.pdfViewer.AnnotationSettings.Underline.Opacity = opacity;
                            break;
                        case AnnotationMode.Ink:
                            this.pdfViewer.AnnotationSettings.Ink.Opacity = opacity;
                            break;
                        case AnnotationMode.FreeText:
                            this.pdfViewer.AnnotationSettings.FreeText.Opacity = opacity;
                            break;
                        case AnnotationMode.StickyNote:
                            this.pdfViewer.AnnotationSettings.StickyNote.Opacity = opacity;
                            break;
                        case AnnotationMode.Stamp:
                            this.pdfViewer.AnnotationSettings.Stamp.Opacity = opacity;
                            break;
                    }
                }
            }
        }
    }
}
