/*
 * Shows a mobile color palette for PDF annotations. The constructor places fourteen color swatches
 * in a scrollable strip and a separator plus an Opacity button in a fixed 52-unit column, wires
 * tap, touch and long-press handlers to both strips, and hosts them in a grid exposed as
 * FixedToolbarView. Tapping a swatch marks it selected and sends its color to OnColorClicked.
 * There the four mode flags, which callers set before showing the palette, decide whether the
 * color goes to the selected annotation or to the default AnnotationSettings, and which property
 * it fills. Tapping Opacity copies those flags to the viewer's slider toolbar and adds it or
 * toggles it. Applying a color hides the slider and the viewer's palette and clears its fill and
 * stroke flags, so the caller must set a flag again on each opening.
 */
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls.Shapes;
using Syncfusion.Maui.Core.Internals;
using Microsoft.Maui.Devices.Sensors;
using Color = Microsoft.Maui.Graphics.Color;
using Microsoft.Maui.Devices;
using Colors = Microsoft.Maui.Graphics.Colors;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the color palette toolbar used to customize annotation colors in <see cref="SfPdfViewer"/>.
    /// </summary>
    /// <remarks>
    /// This class manages the display and behavior of color selection tools for annotations such as text, highlights, and shapes. 
    /// </remarks>
    internal class ColorToolbarView : Toolbar
    {
        /// <summary>
        /// Viewer whose selected annotation, annotation settings, secondary toolbar view model,
        /// colors and sibling toolbars this palette reads and writes; assigned once in the
        /// constructor.
        /// </summary>
        private SfPdfViewer pdfViewer;

        /// <summary>
        /// this field used to store the toolbarItem view.
        /// </summary>
        View iconView;
        /// <summary>
        /// When true, a tapped color goes to the fill: the selected annotation's fill, or the
        /// single color of text-markup and sticky notes, or the default for the current mode.
        /// OnColorClicked tests this flag before the other three, so it wins when several are set.
        /// </summary>
        internal bool IsFillColorToolbarVisible { get; set; }

        /// <summary>
        /// When true and no fill or free-text flag is set, a tapped color becomes the stroke color,
        /// which is the border for free text. It is also copied to the slider toolbar as its
        /// stroke-opacity flag.
        /// </summary>
        internal bool IsStrokeColorToolbarVisible { get; set; }

        /// <summary>
        /// Free-text font color mode. With an annotation selected it is checked before the fill
        /// variant and reset to false once a color is applied.
        /// </summary>
        internal bool IsFreetextFontColorChanging { get; set; }
        /// <summary>
        /// Free-text fill mode. With nothing selected it is checked before the font flag, the
        /// reverse of the selected case, and is not reset there.
        /// </summary>
        internal bool IsFreetextFillColorChanging { get; set; }

        /// <summary>
        /// Swatch currently drawn as selected. The tap and IsVisible handlers restore it to the
        /// unselected look (hidden stroke, 32-unit ellipse) before another swatch is marked.
        /// </summary>
        internal ToolbarColorIcon? PreviousSelectedColorIcon { get; set; }

        public ColorToolbarView(SfPdfViewer pdfviewer)
        {
            pdfViewer = pdfviewer;
            this.Name = "ColorPickerToolbar";
            // Fresh, empty leading collections so that AddItems and AddItemInToolbar start from
            // known counts.
            if (FixedToolbar != null)
                FixedToolbar.LeadingItems = new ObservableCollection<SfToolbarItem>();
            if (ScrollableToolbar != null)
                ScrollableToolbar.LeadingItems = new ObservableCollection<SfToolbarItem>();
            // Each entry maps an item name to (icon text, placed in the fixed strip, swatch
            // color). The swatches carry false and a color, so they go into the scrollable strip.
            // The separator is recognized by its text "Separator" and the Opacity button by its
            // key; both go into the fixed strip and carry no color.
            var toolbarIconsItems = new Dictionary<string, (string, bool, Color?)>()
            {
                { "FillColor1", ( "", false , Color.FromArgb("#FF0000"))},

                { "FillColor2", ("", false, Color.FromArgb("#FFA200"))},

                { "FillColor3", ("", false, Color.FromArgb("#F3F500"))},

                { "FillColor4", ("", false, Color.FromArgb("#03FF0F"))},

                { "FillColor5", ("", false, Color.FromArgb("#00FFEF"))},

                { "FillColor6", ("", false, Color.FromArgb("#1108FF"))},

                { "FillColor7", ("", false, Color.FromArgb("#B900FF"))},

                { "FillColor8", ("", false, Color.FromArgb("#996100"))},

                { "FillColor9", ("", false, Color.FromArgb("#989900"))},

                { "FillColor10", ("", false, Color.FromArgb("#009907"))},

                { "FillColor11", ("", false, Color.FromArgb("#00998F"))},

                { "FillColor12", ("", false, Color.FromArgb("#060099"))},

                { "FillColor13", ("", false, Color.FromArgb("#6F0099"))},

                { "FillColor14", ("", false, Color.FromArgb("#383737"))},
                
                { "BackIconSeparator", ("Separator", true , null!)},

                { "Opacity",  (ToolbarMaterialFontName.Opacity, true , null!)}
            };

            // The true argument is not read by AddItems; each item's strip is chosen only by the
            // second value of its entry.
            AddItems(toolbarIconsItems, true);

            if (ScrollableToolbar != null)
            {
                ScrollableToolbar.Background = pdfViewer.MobileToolbarBackgroundColor;
                // Both strips get the same three handlers, so taps in either go through one path
                // that tells items apart by Name.
                ScrollableToolbar.Tapped += this.Toolbar_Tapped;
                ScrollableToolbar.Touch += Toolbar_Touch;
                ScrollableToolbar.LongPressed += this.Toolbar_LongPressed;
                // On tablets the swatch strip aligns right and the fixed strip left, so the two
                // meet at the column boundary. On phones both are centered in their columns.
                ScrollableToolbar.HorizontalOptions = DeviceInfo.Current.Idiom == DeviceIdiom.Tablet ? LayoutOptions.End : LayoutOptions.Center;
            }

            if (FixedToolbar != null)
            {
                FixedToolbar.Background = pdfViewer.MobileToolbarBackgroundColor;
                FixedToolbar.Tapped += Toolbar_Tapped;
                FixedToolbar.Touch += Toolbar_Touch;
                FixedToolbar.LongPressed += this.Toolbar_LongPressed;
                FixedToolbar.HorizontalOptions = DeviceInfo.Current.Idiom == DeviceIdiom.Tablet ? LayoutOptions.Start : LayoutOptions.Center;
            }

            // Two columns: the swatch strip takes the remaining width and the fixed strip always
            // gets 52 units.
            var grid = new Grid()
            {
                ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                                              new ColumnDefinition { Width = new GridLength(52) } },
            };

            Grid.SetColumn(ScrollableToolbar, 0);
            Grid.SetColumn(FixedToolbar, 1);

            grid.Children.Add(ScrollableToolbar);
            grid.Children.Add(FixedToolbar!);

            // A 1-unit line at the bottom of the row, spanning both columns, acts as a divider.
            var boxView = new BoxView
            {
                HeightRequest = 1,
                Color = Color.FromArgb("#CAC4D0"),
                VerticalOptions = LayoutOptions.End
            };

            Grid.SetColumnSpan(boxView, 2);
            grid.Children.Add(boxView);
            grid.Padding = DeviceInfo.Current.Idiom == DeviceIdiom.Tablet ? new Thickness(16, 0, 16, 0) : new Thickness(6, 0, 6, 0);
            // From here on, showing or hiding this palette means toggling this grid; the
            // PropertyChanging hook below and OnColorClicked depend on that.
            this.FixedToolbarView = grid;
            FixedToolbarView.Background = pdfViewer.MobileToolbarBackgroundColor;
            FixedToolbarView.PropertyChanging += FixedToolbarView_PropertyChanging;
        }

        /// <summary>
        /// Runs before the grid's IsVisible changes, in either direction. The check uses
        /// this.IsVisible, the toolbar's own flag, not the grid's. It resets the last selected
        /// swatch so the palette reopens with no swatch marked, while PreviousSelectedColorIcon
        /// itself keeps its reference.
        /// </summary>
        private void FixedToolbarView_PropertyChanging(object? sender, Microsoft.Maui.Controls.PropertyChangingEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "IsVisible":
                    {
                        if (this.IsVisible && this.PreviousSelectedColorIcon?.Color != null && this.PreviousSelectedColorIcon?.SelectionStroke != null && PreviousSelectedColorIcon?.FillEllipse != null)
                        {
                            this.PreviousSelectedColorIcon.SelectionStroke.IsVisible = false;
                            this.PreviousSelectedColorIcon.FillEllipse.WidthRequest = 32;
                            this.PreviousSelectedColorIcon.FillEllipse.HeightRequest = 32;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Only the Opacity button shows a tooltip; long-presses on swatches and on the separator
        /// are ignored.
        /// </summary>
        private void Toolbar_LongPressed(object? sender, ToolbarLongPressEventArgs e)
        {
            if (e?.ToolbarItem?.View == null)
                return;
            if (e.ToolbarItem.Name == "Opacity")
            {
                ShowTooltip(e.ToolbarItem, e.ToolbarItem.Name);
            }
        }

        /// <summary>
        /// Builds the tooltip rectangle from the viewer's layout instead of the item's own bounds,
        /// using the item view only for its size.
        /// </summary>
        private void ShowTooltip(SfToolbarItem toolbarItem, string name)
        {
            View? view = null;
            if (toolbarItem.View != null)
            {
                view = toolbarItem.View;
            }

            double xLocation = 0, yLocation = 0;
            if (pdfViewer.ColorToolbarViewMobile != null)
            {
                if (view != null && pdfViewer.BottomToolbarGridViewMobile != null && ScrollableToolbar != null)
                {
                    // Puts y at the top of the palette row. Example: viewer 800, bottom toolbar
                    // 56, strip 64 gives y = 680.
                    yLocation = pdfViewer.Height - pdfViewer.BottomToolbarGridViewMobile.Height - ScrollableToolbar.Height;
                    // Puts x half an item width past the right edge of the scrollable strip.
                    // Example: strip 300, item 40 gives 300 - 20 + 40 = 320.
                    xLocation = (ScrollableToolbar.Width) - ((view.Width) / 2) + view.Width;
                }
            }

            var localizedToolbarName = SfPdfViewerResources.GetLocalizedString(name);

            // If no localized text exists for the name, the raw item name is shown.
            if (string.IsNullOrEmpty(localizedToolbarName))
            {
                localizedToolbarName = name;
            }

            var isHorizontal = ScrollableToolbar?.Orientation == ToolbarOrientation.Horizontal;
            Syncfusion.Maui.Core.TooltipPosition toolTipPosition;

            if (view != null)
            {
                var point = new Microsoft.Maui.Graphics.Rect
                {
                    X = xLocation,
                    Y = yLocation,
                    Width = view.Width,
                    Height = view.Height
                };

                // Mirrors x for right-to-left layouts. Example: viewer width 400, x 320, width 40
                // gives 400 - 360 = 40.
                if (pdfViewer!.FlowDirection == FlowDirection.RightToLeft)
                {
                    point.X = pdfViewer.Width - (point.X + point.Width);
                }

                // Horizontal strips show the tooltip below the anchor; any other orientation shows
                // it above.
                toolTipPosition = isHorizontal
                    ? Syncfusion.Maui.Core.TooltipPosition.Bottom
                    : Syncfusion.Maui.Core.TooltipPosition.Top;

                this.pdfViewer?.ShowToolTip(localizedToolbarName, point, toolTipPosition);
            }
        }


        /// <summary>
        /// Gives pressed feedback. The previously tracked view is cleared first, then the current
        /// item's view becomes tracked. It gets the pressed color only on Pressed; any other
        /// pointer action returns it to transparent. One field serves both strips, so pressing in
        /// one strip clears a highlight left in the other.
        /// </summary>
        private void Toolbar_Touch(object? sender, ToolbarTouchEventArgs e)
        {
            if (iconView != null)
            {
                iconView.BackgroundColor = Colors.Transparent;
            }

            // A null event or an item without a view leaves nothing tracked, so nothing stays
            // highlighted.
            this.iconView = e == null || e.ToolbarItem?.View == null ? null : e.ToolbarItem?.View;

            if (iconView != null && e != null && e.PointerAction == PointerActions.Pressed)
            {
                iconView.BackgroundColor = pdfViewer.MobileToolbarIconIsPressedColor;
            }
            else if (iconView != null)
            {
                iconView.BackgroundColor = Colors.Transparent;
            }
        }

        /// <summary>
        /// Order matters here: unmark the old swatch, apply and mark the new one, then update the
        /// slider toolbar. The last step runs for every tapped item, not only Opacity.
        /// </summary>
        private void Toolbar_Tapped(object? sender, ToolbarTappedEventArgs e)
        {
            var itemName = e.NewToolbarItem?.Name;
            if (itemName == null)
                return;
          
            if (e?.NewToolbarItem?.View != null)
            {
                // The item's accessibility text is set from its name on each tap.
                e.NewToolbarItem.View.SetAccessibility(itemName);
            }

            // Tapping Opacity keeps the current swatch marked; any other item, the separator
            // included, unmarks it.
            if (this.PreviousSelectedColorIcon?.SelectionStroke != null && this.PreviousSelectedColorIcon?.FillEllipse != null && !itemName.Equals("Opacity"))
            {
                this.PreviousSelectedColorIcon.SelectionStroke.IsVisible = false;
                this.PreviousSelectedColorIcon.FillEllipse.WidthRequest = 32;
                this.PreviousSelectedColorIcon.FillEllipse.HeightRequest = 32;
            }

            // Only swatches are ToolbarColorIcon views with a color. The reference is stored
            // before OnColorClicked runs, and the selected look (visible stroke, ellipse shrunk
            // from 32 to 24) is applied after it.
            if (e?.NewToolbarItem?.View is ToolbarColorIcon colorIcon && colorIcon?.Color != null)
            {
                this.PreviousSelectedColorIcon = colorIcon;
                this.OnColorClicked(colorIcon.Color);
                if (colorIcon?.SelectionStroke != null && colorIcon.FillEllipse != null)
                {
                    colorIcon.SelectionStroke.IsVisible = true;
                    colorIcon.FillEllipse.WidthRequest = 24;
                    colorIcon.FillEllipse.HeightRequest = 24;
                }
            }
            // If no slider toolbar exists, any tap, a swatch tap included, only creates one. Flags
            // are copied and Opacity is handled only on later taps, so the first Opacity tap never
            // shows the slider.
            if (pdfViewer != null && pdfViewer.SliderToolbarViewMobile == null)
            {
                pdfViewer.SliderToolbarViewMobile = new(pdfViewer);
            }
            else if (pdfViewer?.SliderToolbarViewMobile?.FixedToolbarView != null)
            {
                // Mode flags are copied on every tap so the slider edits the opacity of the same
                // property the palette targets; the thickness view is always turned off.
                pdfViewer.SliderToolbarViewMobile.IsFillOpacityToolbarVisible = this.IsFillColorToolbarVisible;
                pdfViewer.SliderToolbarViewMobile.IsStrokeOpacityToolbarVisible = this.IsStrokeColorToolbarVisible;
                pdfViewer.SliderToolbarViewMobile.IsFreetextFillColorChanging = this.IsFreetextFillColorChanging;
                pdfViewer.SliderToolbarViewMobile.IsFreeTextFontColorPalatteVisible = this.IsFreetextFontColorChanging;
                pdfViewer.SliderToolbarViewMobile.IsThicknessToolbarVisible = false;
                if (itemName.Equals("Opacity"))
                {
                    // The first Opacity tap after creation inserts the slider grid into the
                    // viewer's toolbar grid, bottom-aligned, 64 high and spanning three rows, then
                    // loads its values. Later taps toggle its visibility and reload values only
                    // when it becomes visible.
                    if (!pdfViewer.SliderToolbarViewMobile.IsAddedInView)
                    {
                        pdfViewer.SliderToolbarViewMobile.IsAddedInView = true;
                        pdfViewer.SliderToolbarViewMobile.FixedToolbarView.VerticalOptions = LayoutOptions.End;
                        pdfViewer.SliderToolbarViewMobile.FixedToolbarView.HeightRequest = 64;
                        Grid.SetRowSpan(pdfViewer.SliderToolbarViewMobile.FixedToolbarView, 3);
                        pdfViewer.ToolbarGridView?.Children.Add(pdfViewer.SliderToolbarViewMobile.FixedToolbarView);
                        pdfViewer.SliderToolbarViewMobile.SetSliderValues();
                    }
                    else
                    {
                        pdfViewer.SliderToolbarViewMobile.FixedToolbarView.IsVisible = !pdfViewer.SliderToolbarViewMobile.FixedToolbarView.IsVisible;
                        if (pdfViewer.SliderToolbarViewMobile.FixedToolbarView.IsVisible)
                            pdfViewer.SliderToolbarViewMobile.SetSliderValues();
                    }
                    // Reapplied on every Opacity tap; the 128-unit bottom margin lifts the slider
                    // above the bottom edge of the grid that holds it.
                    pdfViewer.SliderToolbarViewMobile.FixedToolbarView.Margin = new Thickness(0, 0, 0, 128);
                }
            }
        }

        /// <summary>
        /// The parameter is typed object. A non-Color value changes no annotation or setting, but
        /// the slider and the palette are still hidden afterwards.
        /// </summary>
        private void OnColorClicked(object parameter)
        {
            var color = parameter as Color;

            if (color != null)
            {
                // With an annotation selected, the flags are tested in the order fill, free text,
                // stroke, and only the first branch that matches writes anything.
                if (pdfViewer.SelectedAnnotation != null)
                {
                    if (IsFillColorToolbarVisible)
                    {
                        if (pdfViewer.SelectedAnnotation is ShapeAnnotation shapeAnnotation)
                        {
                            // Transparent is stored unchanged. Any other color gets the
                            // annotation's opacity as its alpha, so with opacity 0.5 the fill gets
                            // alpha 0.5.
                            if (color == Colors.Transparent)
                            {
                                shapeAnnotation.FillColor = color;
                            }
                            else
                                shapeAnnotation.FillColor = color.WithAlpha(pdfViewer.SelectedAnnotation.Opacity);
                        }
                        else if (pdfViewer.SelectedAnnotation is FreeTextAnnotation freetextAnnotation)
                        {
                            freetextAnnotation.FillColor = color.WithAlpha(pdfViewer.SelectedAnnotation.Opacity);
                        }
                        else if (pdfViewer.SelectedAnnotation is HighlightAnnotation or StrikeOutAnnotation or UnderlineAnnotation or SquigglyAnnotation or StickyNoteAnnotation)
                        {
                            pdfViewer.SelectedAnnotation.Color = color.WithAlpha(pdfViewer.SelectedAnnotation.Opacity);
                        }
                        // The view model is updated even when the selected annotation matched no
                        // branch above, so the secondary toolbar shows the chosen fill.
                        pdfViewer.SecondaryAnnotationToolbarViewModel.FillColor = color;
                    }
                    else if (IsFreetextFontColorChanging || IsFreetextFillColorChanging)
                    {
                        // If the selected annotation is not free text, nothing changes and both
                        // free-text flags stay set.
                        if (pdfViewer.SelectedAnnotation is FreeTextAnnotation freeTextAnnotation)
                        {
                            if (IsFreetextFontColorChanging)
                            {
                                // Font color is applied as tapped, without the annotation's
                                // opacity as alpha, unlike the fill below.
                                freeTextAnnotation.Color = color;
                                IsFreetextFontColorChanging = false;
                            }
                            else if (IsFreetextFillColorChanging)
                            {
                                // Here the annotation opacity is applied as the alpha, so the
                                // free-text fill keeps its earlier opacity.
                                freeTextAnnotation.FillColor = color.WithAlpha(pdfViewer.SelectedAnnotation.Opacity);
                                IsFreetextFillColorChanging = false;
                            }
                        }
                    }
                    else if (IsStrokeColorToolbarVisible)
                    {
                        // For free text, stroke mode sets the border. For every other type it sets
                        // Color, with the annotation's opacity as alpha.
                        if (pdfViewer.SelectedAnnotation is FreeTextAnnotation freetextAnnotation)
                        {
                            freetextAnnotation.BorderColor = color.WithAlpha(pdfViewer.SelectedAnnotation.Opacity);
                        }
                        else
                        {
                            pdfViewer.SelectedAnnotation.Color = color.WithAlpha(pdfViewer.SelectedAnnotation.Opacity);
                        }
                        pdfViewer.SecondaryAnnotationToolbarViewModel.Color = color;
                    }
                }
                else
                {
                    // With nothing selected, the color becomes the default for the next annotation
                    // of the current mode. Free-text defaults keep the alpha they already had: a
                    // fill with alpha 0.4 takes the new color at alpha 0.4.
                    if (IsFillColorToolbarVisible)
                    {
                        SetFillColor(color, pdfViewer.AnnotationMode);
                    }
                    else if (IsFreetextFillColorChanging)
                    {
                        pdfViewer.AnnotationSettings.FreeText.FillColor = color.WithAlpha(pdfViewer.AnnotationSettings.FreeText.FillColor.Alpha);
                    }
                    else if (IsFreetextFontColorChanging)
                    {
                        pdfViewer.AnnotationSettings.FreeText.Color = color.WithAlpha(pdfViewer.AnnotationSettings.FreeText.Color.Alpha);
                    }
                    else if (IsStrokeColorToolbarVisible)
                    {
                        SetStrokeColor(color, pdfViewer.AnnotationMode);
                    }
                }
            }
            // Choosing a color always closes the opacity slider if it is open.
            if (pdfViewer.SliderToolbarViewMobile?.FixedToolbarView != null && pdfViewer.SliderToolbarViewMobile.FixedToolbarView.IsVisible)
            {
                pdfViewer.SliderToolbarViewMobile.FixedToolbarView.IsVisible = false;
            }

            // Then the palette is hidden and its fill and stroke flags cleared. The free-text
            // flags are reset only on the selected-annotation path above.
            if (pdfViewer.ColorToolbarViewMobile?.FixedToolbarView != null)
            {
                if (pdfViewer.ColorToolbarViewMobile != null)
                {
                    pdfViewer.ColorToolbarViewMobile.FixedToolbarView.IsVisible = false;
                    pdfViewer.ColorToolbarViewMobile.IsFillColorToolbarVisible = false;
                    pdfViewer.ColorToolbarViewMobile.IsStrokeColorToolbarVisible = false;
                }
            }
        }

        /// <summary>
        /// Updates the view model first, then the default for the mode. Shape modes get a fill,
        /// while text-markup and sticky-note modes get their single Color. Alpha comes from each
        /// setting's Opacity, so a Square opacity of 0.6 gives a fill alpha of 0.6. FreeText and
        /// unlisted modes such as Polyline and Ink change only the view model.
        /// </summary>
        void SetFillColor(Color? color, AnnotationMode annotationMode)
        {
            pdfViewer.SecondaryAnnotationToolbarViewModel.FillColor = color;

            switch (annotationMode)
            {
                case AnnotationMode.Square:
                    pdfViewer.AnnotationSettings.Square.FillColor = color.WithAlpha(pdfViewer.AnnotationSettings.Square.Opacity);
                    break;
                case AnnotationMode.Circle:
                    pdfViewer.AnnotationSettings.Circle.FillColor = color.WithAlpha(pdfViewer.AnnotationSettings.Circle.Opacity);
                    break;
                case AnnotationMode.Line:
                    pdfViewer.AnnotationSettings.Line.FillColor = color.WithAlpha(pdfViewer.AnnotationSettings.Line.Opacity);
                    break;
                case AnnotationMode.Arrow:
                    pdfViewer.AnnotationSettings.Arrow.FillColor = color.WithAlpha(pdfViewer.AnnotationSettings.Arrow.Opacity);
                    break;
                case AnnotationMode.Polygon:
                    pdfViewer.AnnotationSettings.Polygon.FillColor = color.WithAlpha(pdfViewer.AnnotationSettings.Polygon.Opacity);
                    break;
                case AnnotationMode.FreeText:
                    break;
                case AnnotationMode.Highlight:
                    pdfViewer.AnnotationSettings.Highlight.Color = color.WithAlpha(pdfViewer.AnnotationSettings.Highlight.Opacity);
                    break;
                case AnnotationMode.Underline:
                    pdfViewer.AnnotationSettings.Underline.Color = color.WithAlpha(pdfViewer.AnnotationSettings.Underline.Opacity);
                    break;
                case AnnotationMode.StrikeOut:
                    pdfViewer.AnnotationSettings.StrikeOut.Color = color.WithAlpha(pdfViewer.AnnotationSettings.StrikeOut.Opacity);
                    break;
                case AnnotationMode.Squiggly:
                    pdfViewer.AnnotationSettings.Squiggly.Color = color.WithAlpha(pdfViewer.AnnotationSettings.Squiggly.Opacity);
                    break;
                case AnnotationMode.StickyNote:
                    pdfViewer.AnnotationSettings.StickyNote.Color = color.WithAlpha(pdfViewer.AnnotationSettings.StickyNote.Opacity);
                    break;
            }
        }

        /// <summary>
        /// Same pattern as SetFillColor but writes Color, with each setting's Opacity as alpha.
        /// FreeText writes its BorderColor, and Polyline and Ink are covered here as well.
        /// </summary>
        void SetStrokeColor(Color? color, AnnotationMode annotationMode)
        {
            pdfViewer.SecondaryAnnotationToolbarViewModel.Color = color;

            switch (annotationMode)
            {
                case AnnotationMode.Square:
                    pdfViewer.AnnotationSettings.Square.Color = color.WithAlpha(pdfViewer.AnnotationSettings.Square.Opacity);
                    break;
                case AnnotationMode.Circle:
                    pdfViewer.AnnotationSettings.Circle.Color = color.WithAlpha(pdfViewer.AnnotationSettings.Circle.Opacity);
                    break;
                case AnnotationMode.Line:
                    pdfViewer.AnnotationSettings.Line.Color = color.WithAlpha(pdfViewer.AnnotationSettings.Line.Opacity);
                    break;
                case AnnotationMode.Arrow:
                    pdfViewer.AnnotationSettings.Arrow.Color = color.WithAlpha(pdfViewer.AnnotationSettings.Arrow.Opacity);
                    break;
                case AnnotationMode.Polyline:
                    pdfViewer.AnnotationSettings.Polyline.Color = color.WithAlpha(pdfViewer.AnnotationSettings.Polyline.Opacity);
                    break;
                case AnnotationMode.Polygon:
                    pdfViewer.AnnotationSettings.Polygon.Color = color.WithAlpha(pdfViewer.AnnotationSettings.Polygon.Opacity);
                    break;
                case AnnotationMode.Highlight:
                    pdfViewer.AnnotationSettings.Highlight.Color = color.WithAlpha(pdfViewer.AnnotationSettings.Highlight.Opacity);
                    break;
                case AnnotationMode.Underline:
                    pdfViewer.AnnotationSettings.Underline.Color = color.WithAlpha(pdfViewer.AnnotationSettings.Underline.Opacity);
                    break;
                case AnnotationMode.StrikeOut:
                    pdfViewer.AnnotationSettings.StrikeOut.Color = color.WithAlpha(pdfViewer.AnnotationSettings.StrikeOut.Opacity);
                    break;
                case AnnotationMode.Squiggly:
                    pdfViewer.AnnotationSettings.Squiggly.Color = color.WithAlpha(pdfViewer.AnnotationSettings.Squiggly.Opacity);
                    break;
                case AnnotationMode.Ink:
                    pdfViewer.AnnotationSettings.Ink.Color = color.WithAlpha(pdfViewer.AnnotationSettings.Ink.Opacity);
                    break;
                case AnnotationMode.FreeText:
                    pdfViewer.AnnotationSettings.FreeText.BorderColor = color.WithAlpha(pdfViewer.AnnotationSettings.FreeText.Opacity);
                    break;
                case AnnotationMode.StickyNote:
                    pdfViewer.AnnotationSettings.StickyNote.Color = color.WithAlpha(pdfViewer.AnnotationSettings.StickyNote.Opacity);
                    break;
            }
        }
        /// <summary>
        /// Builds one view per entry. A "Separator" icon text gives a separator, the key "Opacity"
        /// gives an icon button, and anything else gives a color swatch from the third value. The
        /// second value picks the strip: false adds to the scrollable strip's Items, true to the
        /// fixed strip's LeadingItems. The same view is also wrapped in a ToolbarItem and
        /// registered in Items.
        /// </summary>
        internal void AddItems(Dictionary<string, (string, bool, Color?)> ToolbarIconsItems, bool isLeadingItems)
        {
            foreach (var item in ToolbarIconsItems)
            {
                View? toolbarItemIcon;
                if (item.Value.Item1.Equals("Separator"))
                {
                    toolbarItemIcon = new SeparatorView(true);
                    toolbarItemIcon.Background = (Brush)pdfViewer.MobileSeparatorColor;
                    toolbarItemIcon.Margin = new Thickness(8, 20.5, 8, 20.5);
                }
                else if (item.Key.Equals("Opacity"))
                {
                    toolbarItemIcon = new ToolbarButtonIcon(item.Value.Item1, item.Value.Item3, null);
                    toolbarItemIcon.Margin = new Thickness(0, 16, 8, 16);
                }
                else
                {
                    // Entries reaching this branch must carry a color, since the swatch is built
                    // from it.
                    toolbarItemIcon = new ToolbarColorIcon(item.Value.Item3!);
                }

                if (!item.Value.Item2)
                {
                    ScrollableToolbar?.Items?.Add(new SfToolbarItem() { View = toolbarItemIcon, Name = item.Key });
                }
                else
                {
                    FixedToolbar?.LeadingItems?.Add(new SfToolbarItem() { View = toolbarItemIcon, Name = item.Key });
                }

                ToolbarItem toolbarItem = new ToolbarItem(toolbarItemIcon!, item.Key);
                Items?.AddExistingItem(toolbarItem);
            }
        }
        /// <summary>
        /// Does nothing; this palette is shown and hidden by setting IsVisible on FixedToolbarView.
        /// </summary>
        internal override void ChangeVisibility(bool isVisible)
        {
        }

        /// <summary>
        /// Treats i as a position across the scrollable strip's leading items, then Items, then
        /// trailing items, in sequence. Example: with 2 leading and 14 items, i = 5 inserts at
        /// Items index 3, and i = 20 inserts at trailing index 4. A negative i appends to the
        /// leading items. The fixed strip is never touched here.
        /// </summary>
        internal override void AddItemInToolbar(ToolbarItem toolbarItem, int i)
        {
            if (i >= 0)
            {
                if (ScrollableToolbar?.LeadingItems != null && ScrollableToolbar.LeadingItems.Count > i)
                {
                    ScrollableToolbar?.LeadingItems?.Insert(i, new SfToolbarItem() { View = toolbarItem.View, Name = toolbarItem.Name });
                }
                else if (ScrollableToolbar?.Items != null && ScrollableToolbar?.LeadingItems != null && ScrollableToolbar.LeadingItems.Count + ScrollableToolbar.Items.Count > i)
                {
                    ScrollableToolbar?.Items?.Insert(Math.Abs(i - ScrollableToolbar.LeadingItems.Count), new SfToolbarItem() { View = toolbarItem.View, Name = toolbarItem.Name });
                }
                else if (ScrollableToolbar?.Items != null && ScrollableToolbar?.LeadingItems != null && ScrollableToolbar?.TrailingItems != null)
                {
                    ScrollableToolbar.TrailingItems.Insert(Math.Abs(i - ScrollableToolbar.LeadingItems.Count - ScrollableToolbar.Items.Count), new SfToolbarItem() { View = toolbarItem.View, Name = toolbarItem.Name });
                }
            }
            else
            {
                ScrollableToolbar?.LeadingItems?.Add(new SfToolbarItem() { View = toolbarItem.View, Name = toolbarItem.Name });
            }
        }
    }
}
