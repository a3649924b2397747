/*
 * Opens a PDF for viewing, lays its pages out in one vertical column, and converts rectangles
 * between PDF page space and client space. LoadNewDocument builds two PdfLoadedDocument instances
 * from the same source. LoadedDocument is read for text, layout, form fields and annotations.
 * RenderingLoadedDocument has its signed signatures flattened and other fields removed, is saved
 * to memory and handed to PdfPageContentManager. StartLoading computes page bounds synchronously,
 * raises DocumentLoadingCompleted, then loads form fields and afterwards annotations on background
 * tasks. UnloadCurrentDocument waits for layout to stop, cancels the tasks, closes both documents
 * and resets the layout state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.ComponentModel;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Drawing;
using Syncfusion.Pdf.Security;
using Microsoft.Maui.Graphics;
using PointF = Syncfusion.Drawing.PointF;
using SizeF = Syncfusion.Drawing.SizeF;
using RectangleF = Syncfusion.Drawing.RectangleF;
using Point = Microsoft.Maui.Graphics.Point;
using Size = Microsoft.Maui.Graphics.Size;
using Rect = Microsoft.Maui.Graphics.Rect;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Event data pairing the ink annotations in UnconfirmedInks with PageNumberToSkip; the
    /// constructor stores the list reference as given, without copying it.
    /// </summary>
    internal class InkSessionEndedEventArgs : EventArgs
    {
        internal int PageNumberToSkip { get; set; }

        internal List<InkAnnotation> UnconfirmedInks { get; set; }

        public InkSessionEndedEventArgs(List<InkAnnotation> unconfirmedInks, int pageNumberToSkip)
        {
            UnconfirmedInks = unconfirmedInks;
            PageNumberToSkip = pageNumberToSkip;
        }
    }

    /// <summary>
    /// Event data carrying whether panning should be on and which pointer device asked for the
    /// change.
    /// </summary>
    internal class PanModeChangeRequestedEventArgs : EventArgs
    {
        internal bool EnablePan { get; set; }

        internal Syncfusion.Maui.Core.Internals.PointerDeviceType PointerType { get; set; }

        public PanModeChangeRequestedEventArgs(bool enablePan, Syncfusion.Maui.Core.Internals.PointerDeviceType pointerType)
        {
            EnablePan = enablePan;
            PointerType = pointerType;
        }
    }

    /// <summary>
    /// Reading the pdf document.
    /// </summary>
    internal class PdfDocumentManager : INotifyPropertyChanged
    {
        #region Fields

        private int m_pageCount = 0;
        /// <summary>
        /// Assigned in StartLoading after page layout, to the password the document was opened
        /// with, or null when none was given.
        /// </summary>
        internal string? Password = null;
        /// <summary>
        /// Gap in client units added below every page except the document's last one, so it counts
        /// toward m_totalDocumentHeight.
        /// </summary>
        private double m_pageSpacing = 4;
        /// <summary>
        /// Running height of the page column: page heights plus spacing in client units.
        /// RealignPageBounds rescales it and ResetData zeroes it.
        /// </summary>
        private double m_totalDocumentHeight = 0;
        /// <summary>
        /// Changes only when a caller passes Unsupported; other values leave it as it was. It is
        /// set back to None when the rendering copy is unloaded. With Unsupported, LoadPages
        /// flattens callout free-text annotations on the rendering copy.
        /// </summary>
        private FlattenOptions? flattenOptions = FlattenOptions.None;
        /// <summary>
        /// Caller-supplied cancellation, read through the CancellationTokenSource property before
        /// loading, per page in LoadPages, and after layout.
        /// </summary>
        CancellationTokenSource m_cancellationTokenSource = null;
        /// <summary>
        /// Created in StartLoading for the form-field task. CancelFormFieldLoadingTask cancels it
        /// and sets it to null, so LoadForm does nothing if it has not started yet.
        /// </summary>
        CancellationTokenSource m_formFieldLoadingCancellationTokenSource = null;
        /// <summary>
        /// Created in the continuation of the form-field task. LoadPages also stops when this token
        /// is cancelled.
        /// </summary>
        CancellationTokenSource m_annotationLoadingCancellationTokenSource = null;
        /// <summary>
        /// Second copy of the document that is altered (fields removed or flattened, security
        /// cleared) and saved to a stream for page rendering, so LoadedDocument is left unchanged.
        /// </summary>
        PdfLoadedDocument RenderingLoadedDocument;
        /// <summary>
        /// Reused between loads by NotifyDocumentLoadingCompleted and cleared by
        /// UnloadCurrentDocument.
        /// </summary>
        DocumentLoadedEventArgs m_documentLoadedEventArgs;
        /// <summary>
        /// Cleared while LoadPages runs and set again once it finishes or stops (true while no pages
        /// are loading, as before any load). UnloadCurrentDocument spins until it is true.
        /// </summary>
        bool loadingPagesCancelledOrCompleted = true;
        /// <summary>
        /// Width in client units the widest page should fill. When null, pages keep the current
        /// PageSizeMultiplier.
        /// </summary>
        private double? m_screenSpace;

        /// <summary>
        /// Client units per PDF point for the current layout; 0.5 draws a 600-point-wide page 300
        /// units wide.
        /// </summary>
        private double pageSizeMultiplier = 1d;
        /// <summary>
        /// Started only after the form-field task completes successfully; UnloadCurrentDocument
        /// sets it to null without waiting for it.
        /// </summary>
        private Task annotationsLoadingTask;
        private Task formFieldLoadingTask;
        /// <summary>
        /// Set at the start of UnloadCurrentDocument and cleared by StartLoading. LoadPages,
        /// RemoveFormFieldFromRenderingDocument and StartLoading check it, so an unload stops them
        /// early and no background tasks are started.
        /// </summary>
        internal bool isUnloadingStarted;

        #endregion

        #region Internal properties

        /// <summary>
        /// Page index (zero-based) to client-space bounds: X is the offset that centres the page
        /// within MaxPageWidth, Y is its top in the column. For pages rotated 90 or 270 degrees,
        /// the PDF height is used as the width.
        /// </summary>
        internal Dictionary<int, Rect>? PagesBoundsInfo { get; private set; }

        /// <summary>
        /// Assigned outside this class; while null, LoadForm and LoadAnnotations run but load
        /// nothing.
        /// </summary>
        internal AnnotationsLoader? annotationsLoader;

        internal PdfPageContentManager? PageContentManager { get; private set; }

        internal PdfLoadedDocument? LoadedDocument { get; private set; }

        /// <summary>
        /// The setter also copies the value into AnnotationConstants.PageSizeMultiplier, so every
        /// later layout change reaches the annotation code. The coordinate converters skip scaling
        /// when it is -1.
        /// </summary>
        internal double PageSizeMultiplier
        {
            get
            {
                return pageSizeMultiplier;
            }

            set
            {
                pageSizeMultiplier = value;
                AnnotationConstants.PageSizeMultiplier = value;
            }
        }

        internal TextInfoManager? TextInfoManager { get; set; }

        /// <summary>
        /// Width of the widest page laid out so far, in client units after scaling; it is the width
        /// of the document returned by GetDocumentSize.
        /// </summary>
        internal double MaxPageWidth { get; set; } = 0;

        /// <summary>
        /// Multiplier that makes the widest page seen so far fill m_screenSpace (PageSizeMultiplier
        /// when there is no screen space).
        /// </summary>
        double MaxPageSizeMultiplier { get; set; } = 0;

        /// <summary>
        /// Copied to PageContentManager in StartLoading before the rendering content provider is
        /// created.
        /// </summary>
        internal double DeviceDensity { get; set;} = 1d;

        #endregion

        #region Events

        internal event EventHandler<PasswordRequestedEventArgs>? PasswordRequested;

        internal event EventHandler<EventArgs>? PasswordVerified;

        public event PropertyChangedEventHandler? PropertyChanged;

        internal event EventHandler<DocumentLoadedEventArgs>? DocumentLoadingCompleted;

        internal event EventHandler<DocumentLoadFailedEventArgs>? DocumentLoadingFailed;

        #endregion

        #region Properties

        private void OnPropertyChanged(string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, including ResetData setting it to
        /// 0.
        /// </summary>
        internal int PageCount
        {
            get
            {
                return m_pageCount;
            }
            private set
            {
                m_pageCount = value;
                OnPropertyChanged(nameof(PageCount));
            }
        }

        internal CancellationTokenSource? CancellationTokenSource 
        {
            get
            {
                return m_cancellationTokenSource;
            }
            set
            {
                m_cancellationTokenSource = value;
            }
        }

        /// <summary>
        /// Set false when StartLoading ends or a load failure is reported; the stream overload of
        /// LoadNewDocument sets it true.
        /// </summary>
        internal bool IsLoadingInProgress { get; set; }

        #endregion Properties

        #region Methods

        #region Internal Methods

        /// <summary>
        /// Opens LoadedDocument and RenderingLoadedDocument from the same stream, with the password
        /// when one is given. It then rejects XFA forms and passes on to StartLoading. Any
        /// exception from opening goes to HandledException, which raises PasswordRequested when no
        /// password was supplied and the library reports an invalid password. Otherwise it raises
        /// DocumentLoadingFailed; StartLoading is not reached in either case.
        /// </summary>
        internal void LoadNewDocument(Stream documentStream, string? password = null, FlattenOptions? flattenOptions = FlattenOptions.None, double? screenSpace = null)
        {
#pragma warning disable CA1031 // Do not catch general exception types
            try
            {
                IsLoadingInProgress = true;
                m_screenSpace = screenSpace;
                if (password == null)
                {
                    LoadedDocument = new PdfLoadedDocument(documentStream);
                    if (flattenOptions == FlattenOptions.Unsupported)
                        this.flattenOptions = flattenOptions;
                    RenderingLoadedDocument = new PdfLoadedDocument(documentStream);
                }
                else
                {
                    LoadedDocument = new PdfLoadedDocument(documentStream, password);
                    if (flattenOptions == FlattenOptions.Unsupported)
                        this.flattenOptions = flattenOptions;
                    RenderingLoadedDocument = new PdfLoadedDocument(documentStream, password);
                    // Raised only when a password was supplied and both documents opened without
                    // throwing.
                    PasswordVerified?.Invoke(this, EventArgs.Empty);
                }
                // XFA documents raise DocumentLoadingFailed and return before StartLoading. Both
                // document objects stay assigned until the next UnloadCurrentDocument.
                if (this.LoadedDocument.IsXFAForm)
                {
                    var exception = new Exception("This PDF cannot be loaded because it contains an XFA form.");
                    InvokeDocumentLoadFailed(exception, exception.Message);
                    return;
                }
            }
            catch (Exception ex)
            {
                HandledException(ex, documentStream, password);
                return;
            }
#pragma warning restore CA1031 // Do not catch general exception types
            StartLoading(password);
        }

        /// <summary>
        /// Same sequence as the stream overload, opening both documents from the byte array; the
        /// array is what PasswordRequested hands back as DocumentSource.
        /// </summary>
        internal void LoadNewDocument(byte[] documentBytes, string? password = null, FlattenOptions? flattenOptions = FlattenOptions.None, double? screenSpace = null)
        {
#pragma warning disable CA1031 // Do not catch general exception types
            try
            {
                m_screenSpace = screenSpace;
                if (password == null)
                {
                    LoadedDocument = new PdfLoadedDocument(documentBytes);
                    if (flattenOptions == FlattenOptions.Unsupported)
                        this.flattenOptions = flattenOptions;
                    RenderingLoadedDocument = new PdfLoadedDocument(documentBytes);
                }
                else
                {
                    LoadedDocument = new PdfLoadedDocument(documentBytes, password);
                    if (flattenOptions == FlattenOptions.Unsupported)
                        this.flattenOptions = flattenOptions;
                    RenderingLoadedDocument = new PdfLoadedDocument(documentBytes, password);
                    PasswordVerified?.Invoke(this, EventArgs.Empty);
                }
                if (this.LoadedDocument.IsXFAForm)
                {
                    var exception = new Exception("This PDF cannot be loaded because it contains an XFA form.");
                    InvokeDocumentLoadFailed(exception, exception.Message);
                    return;
                }
            }
            catch (Exception ex)
            {
                HandledException(ex, documentBytes, password);
                return;
            }
#pragma warning restore CA1031 // Do not catch general exception types
            StartLoading(password);
        }

        /// <summary>
        /// Runs on the annotation task after form fields have loaded. It passes each page to the
        /// loader in order, with its 1-based page number. It stops at cancellation. Once
        /// CancelAnnotationsLoadingTask has set the token source to null, the loop still runs to
        /// the end but calls the loader for no further pages.
        /// </summary>
        private void LoadAnnotations()
        {
            if (LoadedDocument != null)
            {
                int pageCount = LoadedDocument.PageCount;
                PdfLoadedPageCollection pages = LoadedDocument.Pages;
                for (int i = 0; i < pageCount; i++)
                {
                    if (m_annotationLoadingCancellationTokenSource != null && m_annotationLoadingCancellationTokenSource.IsCancellationRequested)
                        break;
                    PdfPageBase page = pages[i];
                    if (m_annotationLoadingCancellationTokenSource != null)
                        annotationsLoader?.LoadAnnotations(page, i + 1, m_annotationLoadingCancellationTokenSource.Token);
                }
            }
        }

        /// <summary>
        /// Blocks the calling thread until the annotation task ends; returns at once if no task was
        /// started or it has finished.
        /// </summary>
        internal void WaitForAnnotationLoading()
        {
            if (annotationsLoadingTask != null && !annotationsLoadingTask.IsCompleted)
                annotationsLoadingTask.Wait();
        }

        /// <summary>
        /// Blocks the calling thread until the form-field task ends; returns at once if none was
        /// started or it has finished.
        /// </summary>
        internal void WaitForFormFieldLoading()
        {
            if (formFieldLoadingTask != null && !formFieldLoadingTask.IsCompleted)
                formFieldLoadingTask.Wait();
        }

        /// <summary>
        /// With cancelCurrentTask false this only drops the token source. A running LoadAnnotations
        /// then skips the loader for later pages, but the token already handed to the loader is
        /// never cancelled.
        /// </summary>
        internal void CancelAnnotationsLoadingTask(bool cancelCurrentTask = false)
        {
            if (cancelCurrentTask && m_annotationLoadingCancellationTokenSource != null)
            {
                m_annotationLoadingCancellationTokenSource.Cancel();
            }

            m_annotationLoadingCancellationTokenSource = null;
        }

        /// <summary>
        /// Cancels the form-field token before dropping it. The token also stops LoadPages and is
        /// passed into LoadFormFields.
        /// </summary>
        internal void CancelFormFieldLoadingTask()
        {
            if (m_formFieldLoadingCancellationTokenSource != null)
            {
                m_formFieldLoadingCancellationTokenSource.Cancel();
            }

            m_formFieldLoadingCancellationTokenSource = null;
        }

        /// <summary>
        /// Sets loadingPagesCancelledOrCompleted first so a later UnloadCurrentDocument does not
        /// spin. The password check matches the library's message text exactly and applies only
        /// when no password was given. A wrong password that was supplied is reported as a load
        /// failure, not a new password request.
        /// </summary>
        private void HandledException(Exception? exception, object documentSource, string? password) 
        {
            this.loadingPagesCancelledOrCompleted = true;
            if (exception != null)
            {
                if (password == null && exception.Message == "Can't open an encrypted document. The password is invalid.")
                    InvokePasswordRequestEvent(documentSource);
                else
                    InvokeDocumentLoadFailed(exception, exception.Message);
            }
            else
                InvokeDocumentLoadFailed(null, null);
        }

        /// <summary>
        /// The order matters. isUnloadingStarted is raised before the wait so that a running
        /// LoadPages breaks out and sets the completion flag. Without that, the busy loop, which
        /// spins without sleeping, would wait for every page. The background tasks are cancelled
        /// and dropped but not awaited before both documents are closed.
        /// </summary>
        internal void UnloadCurrentDocument()
        {
            isUnloadingStarted = true;
            while (!this.loadingPagesCancelledOrCompleted)
            {
                // wait for finishing loading pages.
            }

            this.CancelFormFieldLoadingTask();
            this.CancelAnnotationsLoadingTask(true);
            this.annotationsLoadingTask = null;
            this.formFieldLoadingTask = null;

            // Clearing PdfDocument instance
            if (LoadedDocument != null)
            {
                // Close(true) comes before Dispose and before the reference is cleared, so nothing
                // can reach a closed document through LoadedDocument afterwards.
                this.LoadedDocument.Close(true);
                this.LoadedDocument.Dispose();
                LoadedDocument = null;
            }

            if (this.RenderingLoadedDocument != null)
            {
                flattenOptions = FlattenOptions.None;
                this.RenderingLoadedDocument.Close(true);
                this.RenderingLoadedDocument.Dispose();
                this.RenderingLoadedDocument = null;
            }

            // DestroyCurrentPageContentProvider content provider.
            PageContentManager?.DestroyCurrentPageContentProvider();
            // Clearing the bounds lets the next LoadPages call Add for the same page indexes
            // without duplicate-key exceptions.
            PagesBoundsInfo?.Clear();
            ResetData();
            this.m_documentLoadedEventArgs = null;

            // Clearing text info object
            this.TextInfoManager?.ClearTextInfo();
        }

        /// <summary>
        /// pageIndex is zero-based into LoadedDocument.Pages; with no document loaded it returns
        /// string.Empty.
        /// </summary>
        internal string ExtractText(int pageIndex)
        {
            if (LoadedDocument != null)
            {
                PdfLoadedPage? page = LoadedDocument.Pages[pageIndex] as PdfLoadedPage;
                return page?.ExtractText(true)!;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Converts a rectangle in PDF page points to client units relative to the page's own
        /// top-left; PagesBoundsInfo offsets are not added. Rotation is applied first in points,
        /// then scaling. Example: a 600x800 page rotated 90 degrees, rect (10,20,100,50) becomes
        /// (730,10,50,100). With PageSizeMultiplier 0.5 that gives (365,5,25,50).
        /// </summary>
        internal Rect ConvertPdfPageRectToClientPageRect(RectangleF pdfPageRect, int pageIndex)
        {
            Rect clientPageRect = new Rect(pdfPageRect.X, pdfPageRect.Y, pdfPageRect.Width, pdfPageRect.Height);

            if (LoadedDocument != null)
            {
                PdfLoadedPage? page = LoadedDocument.Pages[pageIndex] as PdfLoadedPage;
                if (page != null)
                {
                    PdfPageRotateAngle angle = page.Rotation;
                    if (angle != 0)
                    {
                        clientPageRect = GetRotatedClientPageRect(clientPageRect, page);
                    }
                }

                if (PageSizeMultiplier != -1)
                {
                    clientPageRect = GetFactoredRect(clientPageRect, PageSizeMultiplier);
                }
            }

            return clientPageRect;
        }

        /// <summary>
        /// Inverse of ConvertPdfPageRectToClientPageRect, with the steps reversed: unscale by
        /// 1/PageSizeMultiplier, then undo rotation. Example: on the same 600x800 page at 0.5,
        /// (365,5,25,50) becomes (730,10,50,100), then (10,20,100,50).
        /// </summary>
        internal RectangleF ConvertClientPageRectToPdfPageRect(Rect clientPageRect, int pageIndex)
        {
            RectangleF pdfPageRect = new RectangleF((float)clientPageRect.X, (float)clientPageRect.Y, (float)clientPageRect.Width, (float)clientPageRect.Height);
            if (LoadedDocument != null)
            {
                PdfLoadedPage? page = LoadedDocument.Pages[pageIndex] as PdfLoadedPage;

                if (page != null)
                {
                    if (PageSizeMultiplier != -1)
                    {
                        pdfPageRect = GetFactoredRectangle(pdfPageRect, (float)(1 / PageSizeMultiplier));
                    }

                    PdfPageRotateAngle angle = page.Rotation;
                    if (angle != 0)
                    {
                        pdfPageRect = GetNormalizedPdfPageRect(pdfPageRect, page);
                    }
                }
            }

            return pdfPageRect;
        }

        /// <summary>
        /// Scales origin as well as size, which suits rectangles measured from the page's top-left
        /// corner.
        /// </summary>
        internal Rect GetFactoredRect(Rect rect, double factor)
        {
            return new Rect(rect.X * factor, rect.Y * factor, rect.Width * factor, rect.Height * factor);
        }

        /// <summary>
        /// Float counterpart of GetFactoredRect for Syncfusion rectangles.
        /// </summary>
        internal RectangleF GetFactoredRectangle(RectangleF rectangle, float factor)
        {
            return new RectangleF(rectangle.X * factor, rectangle.Y * factor, rectangle.Width * factor, rectangle.Height * factor);
        }

        /// <summary>
        /// Converts a point as a zero-size rectangle, so rotation and scaling follow the rectangle
        /// rules. On a 600x800 page rotated 90 degrees at multiplier 1, (780,10) maps to (10,20).
        /// </summary>
        internal PointF ConvertClientPagePointToPdfPagePoint(Point clientPagePoint, int pageIndex)
        {
            return ConvertClientPageRectToPdfPageRect(new Rect(clientPagePoint, Size.Zero), pageIndex).Location;
        }

        /// <summary>
        /// Forward point conversion via a zero-size rectangle; on a 600x800 page rotated 90 degrees
        /// at multiplier 1, (10,20) maps to (780,10).
        /// </summary>
        internal Point ConvertPdfPagePointToClientPagePoint(PointF pdfPagePoint, int pageIndex)
        {
            return ConvertPdfPageRectToClientPageRect(new RectangleF(pdfPagePoint, SizeF.Empty), pageIndex).Location;
        }

        /// <summary>
        /// Maps an unrotated page rectangle into the rotated page's frame, using page.Size as the
        /// unrotated width and height. 90 and 270 degrees swap width and height. 180 degrees
        /// mirrors both axes: on a 600x800 page, (10,20,100,50) becomes (490,730,100,50). Any other
        /// rotation value returns the rectangle unchanged.
        /// </summary>
        private Rect GetRotatedClientPageRect(Rect originalClientPageRect, PdfPageBase page)
        {
            Rect rect = new Rect();
            switch (page.Rotation)
            {
                case PdfPageRotateAngle.RotateAngle90:
                    rect.X = page.Size.Height - originalClientPageRect.Y - originalClientPageRect.Height;
                    rect.Y = originalClientPageRect.X;
                    rect.Width = originalClientPageRect.Height;
                    rect.Height = originalClientPageRect.Width;
                    break;
                case PdfPageRotateAngle.RotateAngle180:
                    rect.X = page.Size.Width - originalClientPageRect.X - originalClientPageRect.Width;
                    rect.Y = page.Size.Height - originalClientPageRect.Y - originalClientPageRect.Height;
                    rect.Width = originalClientPageRect.Width;
                    rect.Height = originalClientPageRect.Height;
                    break;
                case PdfPageRotateAngle.RotateAngle270:
                    rect.X = originalClientPageRect.Y;
                    rect.Y = page.Size.Width - originalClientPageRect.X - originalClientPageRect.Width;
                    rect.Width = originalClientPageRect.Height;
                    rect.Height = originalClientPageRect.Width;
                    break;
                default:
                    rect = originalClientPageRect;
                    break;
            }
            return rect;
        }

        /// <summary>
        /// Exact inverse of GetRotatedClientPageRect for each angle. For 270 degrees on a 600x800
        /// page, (20,490,50,100) returns to (10,20,100,50). Width and height are set first because
        /// the 90 and 270 cases use them to compute the origin.
        /// </summary>
        private RectangleF GetNormalizedPdfPageRect(RectangleF rotatedPdfPageRect, PdfPageBase page)
        {
            RectangleF rect = new RectangleF();
            switch (page.Rotation)
            {
                case PdfPageRotateAngle.RotateAngle90:
                    rect.Width = rotatedPdfPageRect.Height;
                    rect.Height = rotatedPdfPageRect.Width;
                    rect.Y = page.Size.Height - rotatedPdfPageRect.X - rect.Height;
                    rect.X = rotatedPdfPageRect.Y;
                    break;
                case PdfPageRotateAngle.RotateAngle180:
                    rect.Width = rotatedPdfPageRect.Width;
                    rect.Height = rotatedPdfPageRect.Height;
                    rect.X = page.Size.Width - rotatedPdfPageRect.X - rotatedPdfPageRect.Width;
                    rect.Y = page.Size.Height - rotatedPdfPageRect.Y - rotatedPdfPageRect.Height;
                    break;
                case PdfPageRotateAngle.RotateAngle270:
                    rect.Width = rotatedPdfPageRect.Height;
                    rect.Height = rotatedPdfPageRect.Width;
                    rect.X = page.Size.Width - rotatedPdfPageRect.Y - rect.Width;
                    rect.Y = rotatedPdfPageRect.X;
                    break;
                default:
                    rect = rotatedPdfPageRect;
                    break;
            }
            return rect;
        }

        /// <summary>
        /// Marks page loading as finished before raising the event, so a handler that calls
        /// UnloadCurrentDocument does not spin. IsLoadingInProgress is cleared only after the
        /// handlers return.
        /// </summary>
        internal void InvokeDocumentLoadFailed(Exception? exception, string message)
        {
            loadingPagesCancelledOrCompleted = true;
            var args = new DocumentLoadFailedEventArgs();
            args.SetData(exception, message, null, null);
            DocumentLoadingFailed?.Invoke(this, args);
            IsLoadingInProgress = false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// DocumentSource is the stream or byte array originally given to LoadNewDocument, so a
        /// handler can retry with a password.
        /// </summary>
        private void InvokePasswordRequestEvent(object documentSource)
        {
            var args = new PasswordRequestedEventArgs();
            args.DocumentSource = documentSource;
            PasswordRequested?.Invoke(this, args);
        }

        /// <summary>
        /// Body of the form-field task; does nothing if the token source was cleared before it
        /// started or no loader is set.
        /// </summary>
        private void LoadForm()
        {
            if (LoadedDocument != null && m_formFieldLoadingCancellationTokenSource != null)
                annotationsLoader?.LoadFormFields(LoadedDocument, m_formFieldLoadingCancellationTokenSource.Token);
        }

        /// <summary>
        /// Runs on the caller's thread after both documents opened. It lays out all pages and
        /// prepares the rendering stream and content provider. It raises DocumentLoadingCompleted
        /// and then starts form-field loading, with annotation loading chained after it.
        /// Cancellation is checked before and after the layout, and unloading is checked
        /// throughout.
        /// </summary>
        private void StartLoading(string? password = null)
        {
            isUnloadingStarted = false;
            if (CancellationTokenSource != null && CancellationTokenSource.IsCancellationRequested)
            {
                InvokeDocumentLoadFailed(null, "Document loading has been cancelled");
                IsLoadingInProgress = false;
                return;
            }

            // Returns without raising any event when nothing is open, or when Unsupported
            // flattening is requested without a rendering copy.
            if (LoadedDocument == null || (RenderingLoadedDocument == null && flattenOptions == FlattenOptions.Unsupported))
            {
                IsLoadingInProgress = false;
                return;
            }

            // Setting PageCount raises PropertyChanged before any page bounds exist.
            PageCount = LoadedDocument.PageCount;

            // Initializing a new PageContentManager if it is not yet initialized.
            if (PageContentManager == null)
                PageContentManager = new PdfPageContentManager();
            Stream loadedStream = new MemoryStream();
            Stream renderingStream = new MemoryStream();
            // Only the rendering copy has its permissions and passwords cleared before it is
            // saved; LoadedDocument keeps its security settings.
            if (password != null && RenderingLoadedDocument != null)
            {
                RenderingLoadedDocument.Security.Permissions = PdfPermissionsFlags.Default;
                RenderingLoadedDocument.Security.UserPassword = string.Empty;
                RenderingLoadedDocument.Security.OwnerPassword = string.Empty;
            }
            PageContentManager.DeviceDensity = DeviceDensity;
            // Lays out pages 0 to PageCount-1 synchronously. For an empty document the range
            // {0,-1} runs no iterations, leaving width and height at 0. This also flattens callout
            // annotations on the rendering copy, so it has to run before that copy is saved.
            LoadPages(new List<int> { 0, PageCount - 1 });
            this.Password = password;
            if (!isUnloadingStarted)
            {

                try
                {
                    // Fields are removed or flattened before Save, so the saved rendering stream
                    // contains only the signed signatures, drawn as page content.
                    RemoveFormFieldFromRenderingDocument();
                    RenderingLoadedDocument?.Save(renderingStream);
                    renderingStream.Position = 0;
                    PageContentManager.CreateNewPageContentProvider(this, renderingStream, password);
                }
                catch (Exception ex)
                {
                    // Only NullReferenceException and ObjectDisposedException are swallowed, and
                    // only once an unload has begun. Those fit the documents being closed while
                    // this block runs; every other exception propagates to the caller.
                    if (!isUnloadingStarted || !(ex is NullReferenceException || ex is ObjectDisposedException))
                        throw;
                }
            }
            // Cancellation seen after layout unloads everything that was built and reports a
            // failure, rather than raising the completion event.
            if (CancellationTokenSource != null && CancellationTokenSource.IsCancellationRequested)
            {
                UnloadCurrentDocument();
                InvokeDocumentLoadFailed(null, "Document loading has been cancelled");
            }
            else
            {
                if (isUnloadingStarted)
                    return;

                // Form fields load on a long-running task. The continuation starts annotation
                // loading only if that task completed without fault or cancellation and no unload
                // has begun, so annotations always load after form fields.
                m_formFieldLoadingCancellationTokenSource = new CancellationTokenSource();
                formFieldLoadingTask = Task.Factory.StartNew(LoadForm, m_formFieldLoadingCancellationTokenSource.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
                formFieldLoadingTask.ContinueWith((t) =>
                {
                    if (t.IsCompletedSuccessfully && !isUnloadingStarted)
                    {
                        m_annotationLoadingCancellationTokenSource = new CancellationTokenSource();
                        annotationsLoadingTask = Task.Factory.StartNew(LoadAnnotations, m_annotationLoadingCancellationTokenSource.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
                    }
                });
                // Raised right away with the computed size; form fields and annotations are still
                // loading at this point.
                NotifyDocumentLoadingCompleted(PageCount);
            }
            IsLoadingInProgress = false;
        }

        /// <summary>
        /// Works only on the rendering copy: signed signature fields are marked to flatten and
        /// every other field is removed. Removal happens in a second loop because removing items
        /// during the first foreach would change the collection being enumerated. Both loops stop
        /// as soon as an unload begins.
        /// </summary>
        private void RemoveFormFieldFromRenderingDocument()
        {
            if (RenderingLoadedDocument != null && RenderingLoadedDocument.Form != null)
            {
                List<PdfLoadedField> unsignedFormField = new List<PdfLoadedField>();
                foreach (PdfLoadedField loadedFormField in RenderingLoadedDocument.Form.Fields)
                {
                    if (isUnloadingStarted)
                        break;
                    PdfLoadedSignatureField? loadedSignatureField = loadedFormField as PdfLoadedSignatureField;
                    if (loadedSignatureField != null && loadedSignatureField.IsSigned)
                        loadedSignatureField.Flatten = true;
                    else
                        unsignedFormField.Add(loadedFormField);
                }
                foreach (PdfLoadedField loadedField in unsignedFormField)
                {
                    if (isUnloadingStarted)
                        break;
                    RenderingLoadedDocument.Form.Fields.Remove(loadedField);
                }
            }
        }

        /// <summary>
        /// stateInfo is a two-item list [startPage, endPage] of zero-based inclusive indexes; the
        /// list is cleared when the method ends. Pages are stacked top to bottom. The multiplier is
        /// chosen so the widest page fills m_screenSpace, and narrower pages are centred. When a
        /// later page is wider than any before, the pages already placed are rescaled.
        /// </summary>
        private void LoadPages(object stateInfo)
        {
            if (PagesBoundsInfo == null)
                PagesBoundsInfo = new Dictionary<int, Rect>();
 
            List<int>? stateInformation = stateInfo as List<int>;
            if (stateInformation != null)
            {
                var startPage = stateInformation[0];
                var endPage = stateInformation[1];
                // Cleared only here. Every exit path sets it true again, so UnloadCurrentDocument
                // can wait on it.
                loadingPagesCancelledOrCompleted = false;
                for (int index = startPage; index <= endPage; index++)
                {
                    // Any of the three token sources, or an unload, ends layout early; later pages
                    // get no entry in PagesBoundsInfo.
                    if ((CancellationTokenSource != null && CancellationTokenSource.IsCancellationRequested) ||
                        (m_formFieldLoadingCancellationTokenSource != null && m_formFieldLoadingCancellationTokenSource.IsCancellationRequested) ||
                        (m_annotationLoadingCancellationTokenSource != null && m_annotationLoadingCancellationTokenSource.IsCancellationRequested) ||
                        this.isUnloadingStarted)
                    {
                        loadingPagesCancelledOrCompleted = true;
                        break;
                    }
                    // pageTop holds the horizontal centring offset and is stored as the X of the
                    // page rectangle; it stays 0 for a page as wide as or wider than every earlier
                    // one.
                    double pageTop = 0;
                    if (LoadedDocument != null)
                    {
                        PdfPageBase loadedPage = LoadedDocument.Pages[index];

                        // For pages turned 90 or 270 degrees, the PDF height is the width shown on
                        // screen, so height and width swap roles throughout this branch.
                        if (loadedPage.Rotation == PdfPageRotateAngle.RotateAngle90 || loadedPage.Rotation == PdfPageRotateAngle.RotateAngle270)
                        {
                            if (index == startPage && m_screenSpace.HasValue)
                                this.PageSizeMultiplier = m_screenSpace.Value / loadedPage.Size.Height;

                            double height = loadedPage.Size.Height * PageSizeMultiplier;
                            double width = loadedPage.Size.Width * PageSizeMultiplier;

                            // Example with screen space 300: a first page 600 wide sets multiplier
                            // 0.5, width 300, rect (0,0,300,400), total 404. A second page
                            // 1200x800 gives width 600 > 300. MaxPageSizeMultiplier =
                            // 300/(600/0.5) = 0.25, so it becomes 300x200. Realign turns page 0
                            // into (75,0,150,200) and the total into 202. The new page lands at
                            // (0,202,300,200).
                            if (height > MaxPageWidth)
                            {
                                MaxPageWidth = height;
                                width /= PageSizeMultiplier;
                                height /= PageSizeMultiplier;
                                if (m_screenSpace.HasValue)
                                    MaxPageSizeMultiplier = m_screenSpace.Value / (MaxPageWidth / PageSizeMultiplier);
                                else
                                    MaxPageSizeMultiplier = PageSizeMultiplier;
                                width *= MaxPageSizeMultiplier;
                                height *= MaxPageSizeMultiplier;
                                MaxPageWidth = height;
                                // Page 0 has no earlier bounds to rescale.
                                if (index != 0)
                                {
                                    RealignPageBounds();
                                }
                            }
                            else if (height < MaxPageWidth)
                            {
                                pageTop = (MaxPageWidth - height) / 2;
                            }

                            // The rectangle is built with the swapped size (height as width).
                            // Dictionary.Add throws if the index is already present.
                            PagesBoundsInfo.Add(index, new Rect(pageTop, m_totalDocumentHeight, height, width));
                            m_totalDocumentHeight += width;
                        }
                        else
                        {
                            if (index == startPage && m_screenSpace.HasValue)
                                PageSizeMultiplier = m_screenSpace.Value / loadedPage.Size.Width;
                            
                            double height = loadedPage.Size.Height * PageSizeMultiplier;
                            double width = loadedPage.Size.Width * PageSizeMultiplier;
                            

                            if (width > MaxPageWidth)
                            {
                                MaxPageWidth = width;
                                width /= PageSizeMultiplier;
                                height /= PageSizeMultiplier;
                                
                                if (m_screenSpace.HasValue)
                                    MaxPageSizeMultiplier = m_screenSpace.Value / (MaxPageWidth / PageSizeMultiplier);
                                else
                                    MaxPageSizeMultiplier = PageSizeMultiplier;
                                width *= MaxPageSizeMultiplier;
                                height *= MaxPageSizeMultiplier;
                                MaxPageWidth = width;
                                if (index != 0)
                                {
                                    RealignPageBounds();
                                }
                            }
                            else if (width < MaxPageWidth)
                            {
                                pageTop = (MaxPageWidth - width) / 2;
                            }

                            PagesBoundsInfo.Add(index, new Rect(pageTop, m_totalDocumentHeight, width, height));
                            m_totalDocumentHeight += height;
                        }

                        // With Unsupported flattening, only callout free-text annotations on the
                        // rendering copy are flattened; LoadedDocument keeps them as annotations.
                        if (RenderingLoadedDocument != null)
                        {
                            PdfPageBase exportedPage = RenderingLoadedDocument.Pages[index];
                            if (flattenOptions == FlattenOptions.Unsupported)
                            {
                                foreach (PdfLoadedAnnotation annotation in exportedPage.Annotations)
                                {
                                    var isFreeText = annotation is PdfLoadedFreeTextAnnotation freeTextAnnotation && freeTextAnnotation.AnnotationIntent == PdfAnnotationIntent.FreeTextCallout;
                                    if (isFreeText)
                                        annotation.Flatten = true;
                                }
                            }
                        }
                    }
                    // Spacing is skipped only after the document's final page, so the total height
                    // has no trailing gap.
                    if (index != endPage || endPage != PageCount - 1)
                        m_totalDocumentHeight += m_pageSpacing;
                }
                loadingPagesCancelledOrCompleted = true;
                stateInformation.Clear();
            }
        }

        /// <summary>
        /// Converts every stored rectangle from the old PageSizeMultiplier to MaxPageSizeMultiplier
        /// by dividing then multiplying Y, width and height. It recentres X against the new
        /// MaxPageWidth and rescales the running total, spacing included. It then adopts the new
        /// multiplier, which also updates AnnotationConstants. It must run before the triggering
        /// page is added, because that page is already in the new scale.
        /// </summary>
        private void RealignPageBounds()
        {
            if (PagesBoundsInfo != null)
            {
                foreach (KeyValuePair<int, Rect> rect in PagesBoundsInfo)
                {
                    Rect pageRect = rect.Value;
                    pageRect.Y /= PageSizeMultiplier;
                    pageRect.Width /= PageSizeMultiplier;
                    pageRect.Height /= PageSizeMultiplier;
                    pageRect.Y *= MaxPageSizeMultiplier;
                    pageRect.Width *= MaxPageSizeMultiplier;
                    pageRect.Height *= MaxPageSizeMultiplier;
                    // Centring uses the rescaled width, so narrower pages sit in the middle of the widest.
                    pageRect.X = (MaxPageWidth - pageRect.Width) / 2;
                    PagesBoundsInfo[rect.Key] = pageRect;
                }
                m_totalDocumentHeight /= PageSizeMultiplier;
                m_totalDocumentHeight *= MaxPageSizeMultiplier;
                PageSizeMultiplier = MaxPageSizeMultiplier;
            }
        }

        /// <summary>
        /// Returns the layout values to their pre-load state; the PageCount assignment raises
        /// PropertyChanged.
        /// </summary>
        private void ResetData()
        {
            PageSizeMultiplier = 1;
            PageCount = 0;
            MaxPageWidth = 0;
            m_totalDocumentHeight = 0;
        }

        /// <summary>
        /// Width is the widest scaled page and height the whole column including spacing, both in
        /// client units.
        /// </summary>
        internal Size GetDocumentSize()
        {
            return new Size(MaxPageWidth, m_totalDocumentHeight);
        }

        /// <summary>
        /// Reuses one args object across loads when it still exists, and raises the event
        /// synchronously on the thread running StartLoading.
        /// </summary>
        private void NotifyDocumentLoadingCompleted(int totalPagesParsed)
        {
            if(m_documentLoadedEventArgs == null)
                m_documentLoadedEventArgs = new DocumentLoadedEventArgs(MaxPageWidth, m_totalDocumentHeight, totalPagesParsed);
            else
                m_documentLoadedEventArgs.SetData(MaxPageWidth, m_totalDocumentHeight, totalPagesParsed);
            DocumentLoadingCompleted?.Invoke(this, m_documentLoadedEventArgs);
        }

        /// <summary>
        /// Only drops references to the helper objects; it neither closes the documents nor cancels
        /// loading, which UnloadCurrentDocument does.
        /// </summary>
        internal void Dispose()
        {
            this.TextInfoManager = null;
            if (annotationsLoader != null)
                annotationsLoader = null;
            if (PageContentManager != null)
                PageContentManager = null;
        }
        #endregion
        #endregion
    }

}
