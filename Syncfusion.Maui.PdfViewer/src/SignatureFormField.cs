/*
 * Wraps a loaded PDF signature field and links it to an ink or stamp annotation that serves as its
 * signature. The constructor builds one widget from the field's own bounds when it has no items,
 * or one per item otherwise. It then listens to the field's own property changes to mirror
 * ReadOnly and IsHidden onto the attached annotation. Assigning Signature flags the annotation and
 * fits it into the first widget's bounds: ink points are rescaled at once, while a stamp is fitted
 * when its view changes size. Reset clears the signature, and Save writes visibility and border
 * settings back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Maui.Graphics;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a signature form field in a PDF document.
    /// </summary>
    public class SignatureFormField : FormField
    {
        /// <summary>
        /// Gets the signature that was last associated with the form field.
        /// </summary>
        internal object? AssociatedSignature { get; private set; }

        /// <summary>
        /// Gets or sets the signature associated with the signature field.
        /// </summary>
        public object? Signature
        {
            get { return signature; }
            set
            {
                // Nothing happens when the value is unchanged or the field is read-only.
                if (signature != value && this.ReadOnly == false)
                {
                    var oldSignature = signature;
                    // Clearing unflags the previously attached ink or stamp so it no longer counts
                    // as a form field signature; the setter only resets that flag.
                    if (value == null)
                    {
                        if (signature is InkAnnotation inkAnnot)
                            inkAnnot.IsFormFieldSignature = false;
                        else if (signature is StampAnnotation stampAnnot)
                            stampAnnot.IsFormFieldSignature = false;
                    }
                    signature = value;
                    if (signature != null)
                    {
                        // AssociatedSignature tracks the last non-null signature and is not
                        // cleared when Signature becomes null.
                        AssociatedSignature = value;
                        if (signature is InkAnnotation ink)
                        {
                            ink.IsSignature = true;
                            ink.IsFormFieldSignature = true;
                            // Ink is rescaled right away, which replaces the annotation's
                            // PointsCollection with points fitted to the first widget.
                            ScalePointsToFitSignatureField();
                        }
                        else if (signature is StampAnnotation stamp)
                        {
                            stamp.IsSignature = true;
                            stamp.IsCustomStamp = true;
                            stamp.IsFormFieldSignature = true;
                            // A stamp is fitted from the view's SizeChanged handler rather than
                            // here; when View is null no handler is attached and no fit takes
                            // place.
                            if (stamp.View != null)
                                stamp.View.SizeChanged += StampView_SizeChanged;
                        }
                    }
                    // Listeners receive the previous and the new signature.
                    this.OnPropertyChanged(nameof(Signature), oldSignature, signature);
                }
            }
        }

        private void StampView_SizeChanged(object? sender, EventArgs e)
        {
            // Refits only while the current signature is still a stamp whose Bounds location is at
            // the origin, with both coordinates zero; a stamp placed elsewhere keeps its position.
            if (signature is StampAnnotation annotation && annotation.Bounds.Location.IsEmpty)
                this.ScaleStampSignatureToFitSiagntureField();
        }

        /// <summary>
        /// Backing value set by the Signature setter and by SetSignature.
        /// </summary>
        private object? signature;

        /// <summary>
        /// Sets the signature without raising a property change.
        /// </summary>
        /// <param name="signature">The signature annotation</param>
        internal void SetSignature(Annotation signature)
        {
            // Unlike the Signature setter, this skips the read-only check, the annotation flags,
            // the fitting step and the change notification.
            this.signature = signature;
            AssociatedSignature = signature;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="SignatureFormField"/> class.
        /// </summary>
        /// <param name="loadedSignature">Existing signature field object</param>
        /// <param name="pageIndex">Page Index</param>
        /// <param name="cancellationToken">Cancellation token</param>
        internal SignatureFormField(PdfLoadedSignatureField loadedSignature, int pageIndex, CancellationToken cancellationToken) : base(loadedSignature, pageIndex)
        {
            this.SetHidden(loadedSignature.Visibility == PdfFormFieldVisibility.Hidden || !loadedSignature.Visible);
            // A field without items gets one widget from its own bounds on the page index passed
            // in; otherwise each item gets a widget on the item's own page.
            if (loadedSignature.Items.Count == 0)
            {
                var rect = new RectF(loadedSignature.Bounds.X, loadedSignature.Bounds.Y, loadedSignature.Bounds.Width, loadedSignature.Bounds.Height);
                rect = ConversionUtil.AdjustForRotation(loadedSignature.Page.Size.Width, loadedSignature.Page.Size.Height, loadedSignature.Page.Rotation, rect);
                var widget = new Widget(this, rect, pageIndex);
                widget.SetBorderColor(new Color(loadedSignature.BorderColor.R, loadedSignature.BorderColor.G, loadedSignature.BorderColor.B, loadedSignature.BorderColor.A));
                widget.SetBorderWidth(loadedSignature.BorderWidth);
                this.Widgets.Add(widget);
            }
            else
            {
                foreach (PdfLoadedSignatureItem item in loadedSignature.Items)
                {
                    // Cancellation returns before the PropertyChanged handler below is attached,
                    // so a cancelled field does not mirror ReadOnly or IsHidden to its signature.
                    if (cancellationToken.IsCancellationRequested)
                        return;
                    var rect = new RectF(item.Bounds.X, item.Bounds.Y, item.Bounds.Width, item.Bounds.Height);
                    rect = ConversionUtil.AdjustForRotation(item.Page.Size.Width, item.Page.Size.Height, item.Page.Rotation, rect);
                    var widget = new Widget(this, rect, item.PageIndex);
                    widget.SetBorderColor(new Color(loadedSignature.BorderColor.R, loadedSignature.BorderColor.G, loadedSignature.BorderColor.B, loadedSignature.BorderColor.A));
                    // Border width comes from each item, while border color comes from the field.
                    widget.SetBorderWidth(item.BorderWidth);
                    this.Widgets.Add(widget);
                }
            }

            // Subscribing to its own changes lets later ReadOnly and IsHidden updates reach
            // whichever annotation is attached at that time.
            this.PropertyChanged += SignatureFormField_PropertyChanged;
        }

        private void SignatureFormField_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The attached annotation is told whether its field is read-only, for ink and stamp
            // signatures alike.
            if (e.PropertyName == nameof(ReadOnly))
            {
                if (Signature is InkAnnotation inkAnnot)
                {
                    inkAnnot.IsOnReadOnlySignatureField = this.ReadOnly;
                }
                else if (Signature is StampAnnotation stampAnnot)
                {
                    stampAnnot.IsOnReadOnlySignatureField = this.ReadOnly;
                }
            }

            // Hiding or showing the field hides or shows the attached annotation in step.
            if (e.PropertyName == nameof(IsHidden))
            {
                if (Signature is InkAnnotation inkAnnot)
                {
                    inkAnnot.Hidden = this.IsHidden;
                }
                else if (Signature is StampAnnotation stampAnnot)
                {
                    stampAnnot.Hidden = this.IsHidden;
                }
            }
        }

        /// <summary>
        /// Used to reset the form field's value.
        /// </summary>
        internal override void Reset()
        {
            base.Reset();
            // Clears through the setter, so the annotation loses its form field flag and listeners
            // are notified; on a read-only field the signature stays.
            this.Signature = null;
        }

        /// <summary>
        /// Saves the customizations for the form field.
        /// </summary>
        internal override void Save()
        {
            base.Save();
            if (this.LoadedField is PdfLoadedSignatureField field)
            {
                // Visibility is written from IsHidden whether or not a signature is attached.
                field.Visibility = this.IsHidden ? PdfFormFieldVisibility.Hidden : PdfFormFieldVisibility.Visible;
                // Each widget overwrites the field-level border values, so the last widget's width
                // and color are saved; a null border color skips only the color.
                foreach (Widget widget in this.Widgets)
                {
                    field.BorderWidth = widget.BorderWidth;
                    if (widget.BorderColor != null)
                    {
                        field.BorderColor = new PdfColor(widget.BorderColor.Red, widget.BorderColor.Green, widget.BorderColor.Blue);
                    }
                }
            }
        }

        /// <summary>
        /// Each stroke in PointsCollection is a flat list of alternating x and y values, so even
        /// indexes are x and odd indexes are y. The points are shifted so the drawing's top-left
        /// corner sits at zero. They are then scaled into the first widget's bounds, keeping the
        /// aspect ratio and centering the spare space.
        /// </summary>
        private void ScalePointsToFitSignatureField()
        {
            if (this.Signature is InkAnnotation inkAnnotation)
            {
                var pointsCollection = new List<List<float>>();
                // Min and Max across all strokes need at least one point overall, and each stroke
                // is read in x, y pairs.
                float minx = inkAnnotation.PointsCollection.SelectMany(list => list.Where((x, index) => index % 2 == 0)).Min();
                float miny = inkAnnotation.PointsCollection.SelectMany(list => list.Where((y, index) => index % 2 != 0)).Min();
                float maxx = inkAnnotation.PointsCollection.SelectMany(list => list.Where((x, index) => index % 2 == 0)).Max();
                float maxy = inkAnnotation.PointsCollection.SelectMany(list => list.Where((y, index) => index % 2 != 0)).Max();
                foreach (List<float> collection in inkAnnotation.PointsCollection)
                {
                    for (int i = 0; i < collection.Count; i += 2)
                    {
                        // This shift edits the annotation's existing lists in place; the scaled
                        // result below goes into new lists.
                        collection[i] -= minx;
                        collection[i + 1] -= miny;
                    }
                }
                // Width and height are held to at least 1 so a single dot, or a purely horizontal
                // or vertical stroke, does not divide by zero.
                var drawingBounds = new Rect(0, 0, Math.Max(maxx - minx, 1f), Math.Max(maxy - miny, 1f));
                // Only the first widget is used as the target.
                var signatureDimension = (Rect)this.Widgets![0].Bounds;
                float signatureRatio = (float)(signatureDimension.Width / signatureDimension.Height);
                float drawingRatio = (float)(drawingBounds.Width / drawingBounds.Height);
                double transformX = 0;
                double transformY = 0;
                double transformWidth = 0;
                double transformHeight = 0;
                // A widget wider in proportion than the drawing is filled in height with the
                // drawing centered horizontally; otherwise it is filled in width and centered
                // vertically. Example: a 100 by 50 drawing (ratio 2) into a widget at (10, 20)
                // sized 200 by 50 (ratio 4) gives height 50, width 100, Y 20, and X = 10 + (200 -
                // 100) / 2 = 60.
                if (signatureRatio > drawingRatio)
                {
                    transformHeight = (double)signatureDimension.Height;
                    transformWidth = signatureDimension.Height * drawingRatio;
                    transformY = signatureDimension.Y;
                    transformX = signatureDimension.X + ((signatureDimension.Width - transformWidth) / 2);
                }
                else
                {
                    transformWidth = signatureDimension.Width;
                    transformHeight = signatureDimension.Width / drawingRatio;
                    transformX = signatureDimension.X;
                    transformY = signatureDimension.Y + ((signatureDimension.Height - transformHeight) / 2);
                }
                // Insets half a unit on each side, so the size shrinks by 1. In the example the
                // target becomes (60.5, 20.5, 99, 49), giving scaleX 0.99 and scaleY 0.98.
                var transformBounds = new Rect(transformX + 0.5, transformY + 0.5, transformWidth - 1, transformHeight - 1);
                float scaleX = (float)(transformBounds.Width / drawingBounds.Width);
                float scaleY = (float)(transformBounds.Height / drawingBounds.Height);
                for (int i = 0; i < inkAnnotation.PointsCollection.Count; i++)
                {
                    var list = inkAnnotation.PointsCollection[i];
                    var collection = new List<float>();
                    for (int j = 0; j < list.Count; j += 2)
                    {
                        // With drawingBounds at the origin this is point times scale plus target
                        // offset; in the example the point (100, 50) maps to (159.5, 69.5).
                        var x = (float)(((list[j] - drawingBounds.X) * scaleX) + transformBounds.X);
                        var y = (float)(((list[j + 1] - drawingBounds.Y) * scaleY) + transformBounds.Y);
                        collection.Add(x);
                        collection.Add(y);
                    }
                    pointsCollection.Add(collection);
                }
                // The annotation gets the new lists in place of the old ones.
                inkAnnotation.PointsCollection = pointsCollection;
            }
        }

        private void ScaleStampSignatureToFitSiagntureField()
        {
            if (this.Signature is StampAnnotation stampAnnotation)
            {
                // Fits the stamp the same way as ink, but sizes it from its BoundingBox and stores
                // the result in SignatureBounds instead of moving points. Example: a 300 by 100
                // stamp (ratio 3) into a widget at (0, 0) sized 150 by 100 (ratio 1.5) fills the
                // width, giving width 150, height 50, X 0 and Y 25.
                var drawingBounds = new Rect(0, 0, stampAnnotation.BoundingBox.Width, stampAnnotation.BoundingBox.Height);
                var signatureDimension = (Rect)this.Widgets![0].Bounds;
                float signatureRatio = (float)(signatureDimension.Width / signatureDimension.Height);
                float drawingRatio = (float)(drawingBounds.Width / drawingBounds.Height);
                double transformX = 0;
                double transformY = 0;
                double transformWidth = 0;
                double transformHeight = 0;
                if (signatureRatio > drawingRatio)
                {
                    transformHeight = (double)signatureDimension.Height;
                    transformWidth = signatureDimension.Height * drawingRatio;
                    transformY = signatureDimension.Y;
                    transformX = signatureDimension.X + ((signatureDimension.Width - transformWidth) / 2);
                }
                else
                {
                    transformWidth = signatureDimension.Width;
                    transformHeight = signatureDimension.Width / drawingRatio;
                    transformX = signatureDimension.X;
                    transformY = signatureDimension.Y + ((signatureDimension.Height - transformHeight) / 2);
                }
                // The same half-unit inset applies, so the example yields SignatureBounds (0.5,
                // 25.5, 149, 49).
                stampAnnotation.SignatureBounds = new RectF((float)(transformX + 0.5), (float)(transformY + 0.5), (float)(transformWidth - 1), (float)(transformHeight - 1));
            }
        }
    }
}
