/*
 * Builds the on-page view of a free text annotation as an outer border that carries the stroke,
 * border width and rotation, wrapped around a fill-colored inner border that holds the text. Sizes
 * from the annotation are scaled from annotation units to view units by the page size multiplier.
 * The constructor stores the settings and viewport manager and then builds the layout at once. A
 * newly added annotation that has not yet been turned into a label gets the plain nesting; any
 * other annotation goes through the rotation-aware path. In edit mode an editor takes the label's
 * place inside the same frame. When editing completes, the editor's text is written back to the
 * annotation and a label is placed in that frame again. The bounds helpers measure the label and
 * clip the resulting rectangle to the page size in annotation units.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core.Annotations;
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the view for free text annotation.
    /// </summary>
    internal class FreeTextAnnotationView : FreeTextView, IAnnotationView
    {
        #region Fields

        /// <summary>
        /// Annotation settings.
        /// </summary>
        private AnnotationSettings? annotationSettings;

        /// <summary>
        /// View port manager.
        /// </summary>
        private ViewportManager? viewportManager;

        /// <summary>
        /// Free text annotation.
        /// </summary>
        private FreeTextAnnotation? freeText;

        /// <summary>
        /// Label for free text content.
        /// </summary>
        private Label? freeTextLabel;

        /// <summary>
        /// Free text frame.
        /// </summary>
        private Border? border;

        /// <summary>
        /// Free text background color.
        /// </summary>
        private Border? frame;

        #endregion

        #region Overrides

        /// <inheritdoc/>
        internal override Color? SelectorColor
        {
            get
            {
                // Without settings there is no selector color to use, so the selection outline is
                // drawn transparent.
                if (annotationSettings == null)
                {
                    return Colors.Transparent;
                }
                else
                {
                    // CanEdit chooses between the normal and the locked selector color, so a
                    // locked annotation shows a different selection outline.
                    if (annotationSettings.CanEdit(this.Annotation))
                    {
                        return annotationSettings.Selector.Color;
                    }
                    else
                    {
                        return annotationSettings.Selector.LockedColor;
                    }
                }
            }
        }

        /// <inheritdoc/>
        internal override float Opacity
        {
            get
            {
                // Reads from the annotation with no null check, so it relies on Annotation having
                // been assigned by the constructor.
                return this.Annotation.Opacity;
            }
        }

        /// <inheritdoc/>
        internal override int OriginalZIndex
        {
            get
            {
                return this.Annotation.ZOrder;
            }
        }

        /// <inheritdoc/>
        internal override float OriginalScale { get => (float)AnnotationConstants.ZoomFactor; }

        #endregion

        #region public properties

        /// <inheritdoc/>
        public Annotation? Annotation { get; set; }

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FreeTextAnnotationView"/> class.
        /// </summary>
        /// <param name="freeTextAnnotation">Free text annotation.</param>
        /// <param name="annotationSettings">Annotation settings.</param>
        /// <param name="manager">View port manager.</param>
        internal FreeTextAnnotationView(FreeTextAnnotation freeTextAnnotation, AnnotationSettings annotationSettings, ViewportManager manager)
        {
            // Anchors at 0 make scale and rotation transforms of this view pivot on its top-left
            // corner rather than its center.
            AnchorX = 0;
            AnchorY = 0;
            viewportManager = manager;
            freeText = freeTextAnnotation;
            Annotation = freeTextAnnotation;
            // SetAutomationId reads Annotation, so it must run after Annotation is assigned on the
            // line above.
            SetAutomationId();
            this.annotationSettings = annotationSettings;
            // The layout is built last because it reads Annotation and assigns the label, border
            // and frame fields.
            CreateFreeTextAnnotation();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates a free text annotation.
        /// </summary>
        private void CreateFreeTextAnnotation()
        {
            if (Annotation is not FreeTextAnnotation freeTextAnnotation)
            {
                return;
            }

            // The font size is scaled into view units. For example, a 12-point font with a
            // multiplier of 1.5 gives a label font of 18.
            freeTextLabel = GetLabel(freeTextAnnotation.Text, freeTextAnnotation.FontSize * AnnotationConstants.PageSizeMultiplier, "Helvetica", Annotation.Color);
            InitializeBorder(freeTextAnnotation);
            InitializeFrame();

            // In both branches the nesting is border → frame → label. Only the second branch
            // applies the 90/270 degree layout offsets.
            if (freeTextAnnotation.IsNewlyAdded && !freeTextAnnotation.IsChangedToLabel)
            {
                if (border != null && frame != null)
                {
                    border.Content = frame;
                    frame.Content = freeTextLabel;
                    Children.Add(border);
                }
            }
            else
            {
                AddRotatedFreeTextAnnotation(freeTextAnnotation);
            }
        }

        /// <summary>
        /// Gets a new label.
        /// </summary>
        /// <param name="text">Text value.</param>
        /// <param name="fontSize">Font size.</param>
        /// <param name="fontFamily">Font family.</param>
        /// <param name="textColor">Text color.</param>
        /// <returns>Label.</returns>
        internal Label GetLabel(string? text, double fontSize, string? fontFamily, Color? textColor)
        {
            // The density is fixed at 1.0, so the multiplication leaves the font size unchanged.
            var density = 1.0;

            // Word wrap with top alignment lets the text grow downward within the width it is
            // given.
            var label = new Label
            {
                Text = text,
                TextColor = textColor,
                LineBreakMode = LineBreakMode.WordWrap,
                FontSize = fontSize * density,
                FontFamily = fontFamily,
                VerticalTextAlignment = TextAlignment.Start,
            };
            return label;
        }

        /// <summary>
        /// Initializes a border.
        /// </summary>
        /// <param name="freeTextAnnotation">Free text annotation.</param>
        private void InitializeBorder(FreeTextAnnotation freeTextAnnotation)
        {
            var density = 1.0;
            var margin = AnnotationConstants.SelectionBorderMargin * density;
            // The border's Rotation turns the whole nested content. A Border keeps MAUI's default
            // anchor of 0.5, so this rotation pivots on the border's own center.
            border = new Border { Padding = 0, Stroke = freeTextAnnotation.BorderColor, Opacity = Annotation!.Opacity, StrokeThickness = freeTextAnnotation.BorderWidth * AnnotationConstants.PageSizeMultiplier * density, Margin = margin, Rotation = freeTextAnnotation.FreeTextRotation };
        }

        /// <summary>
        /// Gets a new frame.
        /// </summary>
        /// <returns>Border.</returns>
        private Border GetNewFrame()
        {
            // Stroke and background use the same fill color, so the inner border shows no visible
            // outline. The -2 top padding pulls the text up slightly.
            var border = new Border()
            {
                Stroke = Annotation!.FillColor,
                BackgroundColor = Annotation.FillColor,
                HorizontalOptions = LayoutOptions.Fill,
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(0) },
                Padding = new Thickness(0, -2, 0, 0)
            };
            return border;
        }

        /// <summary>
        /// Initializes a frame.
        /// </summary>
        private void InitializeFrame()
        {
            frame = GetNewFrame();
        }

        /// <summary>
        /// Adds rotated free text annotation.
        /// </summary>
        /// <param name="freeTextAnnotation">Free text annotation.</param>
        private void AddRotatedFreeTextAnnotation(FreeTextAnnotation freeTextAnnotation)
        {
            if (border != null && frame != null)
            {
                border.Content = frame;
                frame.Content = freeTextLabel;
                // For quarter turns the border is laid out in its unrotated shape, with width and
                // height swapped, and then shifted so that its center matches the center of the
                // bounding box. For example, for a box 100 wide and 40 tall: x = 30 and y = -30,
                // so the 40×100 border has its center at (50, 20), the center of the box. Rotating
                // it by 90 degrees about that center covers the original box. The multiplier and
                // margin are ignored in this example.
                if (freeTextAnnotation.FreeTextRotation == 90 || freeTextAnnotation.FreeTextRotation == 270)
                {
                    double x = 0;
                    double y = 0;
                    double width = 0;
                    double height = 0;
                    if (freeTextAnnotation.BoundingBox.Width > freeTextAnnotation.BoundingBox.Height)
                    {
                        x = (freeTextAnnotation.BoundingBox.Width - freeTextAnnotation.BoundingBox.Height) / 2.0f;
                        y = -(freeTextAnnotation.BoundingBox.Width - freeTextAnnotation.BoundingBox.Height) / 2.0f;
                    }
                    else
                    {
                        x = -(freeTextAnnotation.BoundingBox.Height - freeTextAnnotation.BoundingBox.Width) / 2.0f;
                        y = (freeTextAnnotation.BoundingBox.Height - freeTextAnnotation.BoundingBox.Width) / 2.0f;
                    }

                    if (freeTextAnnotation.FreeTextRotation == 90 || freeTextAnnotation.FreeTextRotation == 270)
                    {
                        // Spacing is the negative selection margin, so subtracting 2·spacing
                        // widens and heightens the border by one margin on each side.
                        float spacing = -AnnotationConstants.SelectionBorderMargin;
                        width = freeTextAnnotation.BoundingBox.Width * AnnotationConstants.PageSizeMultiplier - 2 * spacing;
                        height = freeTextAnnotation.BoundingBox.Height * AnnotationConstants.PageSizeMultiplier - 2 * spacing;
                        Children.Add(border);
                        // The Rect takes height as its width and width as its height, matching the
                        // unrotated shape described above.
                        AbsoluteLayout.SetLayoutBounds(
                            border,
                            new Rect(x * AnnotationConstants.PageSizeMultiplier,
                                     y * AnnotationConstants.PageSizeMultiplier,
                                     height,
                                     width));
                    }
                }
                else
                {
                    // Rotations other than 90 and 270 add the border with no explicit layout
                    // bounds.
                    Children.Add(border);
                }
            }
        }

        /// <summary>
        /// Editor completed event handler.
        /// </summary>
        /// <param name="sender">The value.</param>
        /// <param name="e">EventArgs.</param>
        private void FreeTextEditor_Completed(object? sender, EventArgs e)
        {
            // The container leaves editing mode first and forgets the active free text before the
            // editor is swapped for a label.
            if (Parent is AnnotationContainerExt parent)
            {
                if (parent.ActiveFreeText != null)
                {
                    parent.DisableEditingMode(this);
                    parent.ActiveFreeText = null;
                }
            }

            // This pattern only matches while the view is in edit mode, with the structure border
            // → Border → Editor. Otherwise nothing is changed.
            if (border != null && freeText != null && border.Content is Border editorFrame && editorFrame.Content is Editor textEditor)
            {
                // These flags mark the annotation as shown as a label and needing its bounds
                // recomputed by auto resize.
                freeText.IsChangedToLabel = true;
                freeText.IsAutoResizeRequired = true;

                freeText.SetText(textEditor.Text);

                var density = 1.0;

                // The editor's font size already includes the page multiplier and any zoom.
                // Dividing by the density of 1.0 keeps the label at the same size.
                var freeTextLabel = GetLabel(textEditor.Text, textEditor.FontSize / density, textEditor.FontFamily, textEditor.TextColor);
                // The editor's own frame is reused. CreateFrameForLabel replaces its content with
                // the label and hides its outline.
                var frame = CreateFrameForLabel(freeTextLabel, editorFrame);
                border.Padding = 0;
                border.Content = frame;
                // Unsubscribing stops this handler from firing again for an editor that is no
                // longer shown.
                textEditor.Completed -= FreeTextEditor_Completed;
            }
        }

        /// <inheritdoc/>
        internal void SetBoundsSilently(Rect bounds)
        {
            // Only the annotation's bounds are updated; this view's layout is not touched here.
            Annotation!.SetBounds(bounds);
        }

        /// <summary>
        /// Gets resized constraint bounds for a text view.
        /// </summary>
        /// <param name="textView">Text view (Label or Entry).</param>
        /// <returns>Rect.</returns>
        internal Rect GetConstraintTextBounds(View textView)
        {
            // These are the measured text bounds in annotation units, clipped below to the page.
            var textBounds = GetBoundsForAutoResize(textView);
            // The page is looked up by zero-based index (PageNumber - 1). Without a manager or
            // page info the page size falls back to zero for the clipping below.
            var pageBounds = viewportManager?.PagesBoundsInfo?[freeText!.PageNumber - 1] ?? Rect.Zero;
            // Page bounds are in view units; dividing by the multiplier brings them into
            // annotation units, the same units as the text bounds.
            var pageWidth = pageBounds.Width / AnnotationConstants.PageSizeMultiplier;
            var pageHeight = pageBounds.Height / AnnotationConstants.PageSizeMultiplier;
            Rect octBounds = textBounds;

            // For example, with Y = 700, height 150 and page height 792, the bottom is 850. The
            // height is cut by 58 to 92, so the box ends at the page edge.
            if (octBounds.Bottom > pageHeight)
            {
                octBounds.Height -= octBounds.Bottom - pageHeight;
            }

            // The width is clipped the same way, so the right edge never passes the page width.
            if (octBounds.Right > pageWidth)
            {
                octBounds.Width -= octBounds.Right - pageWidth;
            }

            return octBounds;
        }

        /// <summary>
        /// The given frame is reused, not copied. Setting its stroke to its background color hides
        /// its outline, and zero padding removes the edit-mode padding.
        /// </summary>
        private Border CreateFrameForLabel(Label label, Border frame)
        {
            frame.Content = label;
            frame.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(0) };
            frame.Padding = 0;
            frame.HorizontalOptions = LayoutOptions.Fill;
            frame.Stroke = frame.BackgroundColor;
            return frame;
        }

        /// <summary>
        /// Auto resizes the free text.
        /// </summary>
        /// <param name="pageBounds">Page bounds.</param>
        /// <param name="textBounds">Text bounds.</param>
        internal void AutoResizeFreeText(Rect pageBounds, Rect textBounds)
        {
            // Performs the same page clipping as GetConstraintTextBounds, but the page bounds come
            // from the caller and the result is stored as the annotation's bounds.
            var pageWidth = pageBounds.Width / AnnotationConstants.PageSizeMultiplier;
            var pageHeight = pageBounds.Height / AnnotationConstants.PageSizeMultiplier;
            var rect = textBounds;

            if (rect.Bottom > pageHeight)
            {
                rect.Height -= rect.Bottom - pageHeight;
            }

            if (rect.Right > pageWidth)
            {
                rect.Width -= rect.Right - pageWidth;
            }

            freeText!.Bounds = rect;
            freeText.IsChangedToLabel = true;
        }

        /// <summary>
        /// Gets bounds for text view.
        /// </summary>
        /// <param name="editor">Text view (Label or Entry).</param>
        internal Rect GetBoundsForAutoResize(View editor)
        {
            // Without a border nothing has been built yet, so Rect.Zero is returned.
            if (border != null)
            {
                var density = 1.0;
                Rect rect = new();
                Size size = new();
                var height = 0.0;
                var width = 0.0;
                // Only a Label on a free text annotation is measured. For any other view the width
                // and height stay 0, so the height comes from the margin alone or from the 28
                // minimum.
                if (editor is Label freeTextLabel && this is FreeTextAnnotationView freeTextAnnotationView && freeTextAnnotationView.Annotation is FreeTextAnnotation freeTextAnnotation)
                {
                    // The label is measured at the annotation's unscaled font size, against the
                    // annotation's width and with unlimited height. Its font is then set to that
                    // size times the multiplier and the zoom factor, not back to its previous
                    // value.
                    freeTextLabel.FontSize = freeTextAnnotation.FontSize;
                    size = freeTextLabel.Measure(freeTextAnnotation.Bounds.Width, double.PositiveInfinity);
                    freeTextLabel.FontSize = freeTextLabel.FontSize * (AnnotationConstants.PageSizeMultiplier * AnnotationConstants.ZoomFactor);

                    height = size.Height;
                    width = size.Width;
                 }

                var textHeight = height;
                var textWidth = width;
                var widthRatio = 1.0;

                // Text measured wider than the bounds grows the height in proportion. For example,
                // a measured width of 150 against a bounds width of 100 gives a ratio of 1.5.
                if (textWidth > freeText!.Bounds.Width)
                {
                    widthRatio = textWidth / freeText.Bounds.Width;
                }

                var margin = AnnotationConstants.SelectionBorderMargin * (double)density;
                // X, Y and Width are kept from the annotation's bounds; only the height is
                // recomputed.
                rect.Width = freeText.Bounds.Width;
                // The height never falls below 28. For example, if (textHeight + margin)·ratio is
                // 20, the height becomes 28.
                rect.Height = ((textHeight + margin) * widthRatio) > 28 ? ((textHeight + margin) * widthRatio) : 28;
                rect.X = freeText.Bounds.X;
                rect.Y = freeText.Bounds.Y;
                return rect;
            }

            return Rect.Zero;
        }

        /// <summary>
        /// Creates editor for edit mode.
        /// </summary>
        private void CreateEditorForEditMode()
        {
            if (Annotation is FreeTextAnnotation freeTextAnnotation)
            {
                if(border != null && frame != null)
                {
                    // The zoom factor used here is the current zoom when it is above 1 and 1
                    // otherwise. For example, a zoom of 0.5 gives 1 and a zoom of 2 gives 2.
                    double zoomFactor = 1.0f;
                    if (OriginalScale > 1) 
                    {
                        zoomFactor = AnnotationConstants.ZoomFactor; 
                    } 

                    var textView = new CustomizedEditor();
                    // Negative padding lets the editor extend slightly past the frame on the top,
                    // right and bottom.
                    frame.Padding = new Thickness(0, -2, -2, -8);
                    textView.Text = freeTextAnnotation.Text;
                    textView.TextColor = this.Annotation.Color;
                    textView.HorizontalOptions = LayoutOptions.Fill;
                    textView.VerticalOptions = LayoutOptions.Fill;
                    textView.FontSize = freeTextAnnotation.FontSize * AnnotationConstants.PageSizeMultiplier * zoomFactor;
                    textView.FontFamily = "Helvetica";
                    // With TextChanges the editor resizes itself as the user types.
                    textView.AutoSize = EditorAutoSizeOption.TextChanges;
                    // ParentChanged focuses the editor again once it is attached. Completed turns
                    // the editor back into a label.
                    textView.ParentChanged += FreeTextEditor_ParentChanged;
                    textView.Completed += FreeTextEditor_Completed;
                    frame.Stroke = freeTextAnnotation.FillColor;
                    textView.Background = freeTextAnnotation.FillColor;                  
                    frame.Content = textView;
                    border.Content = frame;
                    Children.Add(border);
                    // Focus is requested here and again from the ParentChanged handler after the
                    // editor gets a parent.
                    textView.Focus();
                }
            }
        }

        /// <summary>
        /// Focusing the FreeText editor after backbuffer is drawn.
        /// </summary>
        /// <param name="sender">The value.</param>
        /// <param name="e">EventArgs.</param>
        private async void FreeTextEditor_ParentChanged(object? sender, EventArgs e)
        {
            // Waits 30 ms before focusing. The Parent check skips an editor that was detached
            // during the delay.
            await Task.Delay(30);
            if (sender is Editor textView && textView.Parent != null)
            {
                textView.Focus();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets automation id to free text element.
        /// </summary>
        public void SetAutomationId()
        {
            // Set only when no id exists yet. The id is the type name with the namespace prefix
            // removed, for example FreeTextAnnotation. Annotation must already be assigned.
            if (string.IsNullOrEmpty(AutomationId))
                AutomationId = Annotation!.GetType().ToString().Replace("Syncfusion.Maui.PdfViewer.", string.Empty);
        }
        #endregion
    }
}
