using Microsoft.Maui.Graphics.Platform;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Syncfusion.Maui.PdfToImageConverter
{
    /// <summary>
    /// Renders PDF pages to PNG streams through Android's PdfRenderer. The renderer is built once
    /// from the loaded stream and reused until Load or Dispose closes it. Each returned stream is
    /// owned by the caller.
    /// </summary>
    public class PdfToImageConverter : IDisposable
    {
        /// <summary>
        /// Reference to the pdf document.
        /// </summary>
        private Stream? m_stream;

        /// <summary>
        /// Represents a pdf renderer that supports
        /// to load the content of the PDF document and rendering pages to a bitmap.
        /// </summary>
        private Android.Graphics.Pdf.PdfRenderer? m_pdfRenderer;

        /// <summary>
        /// Number of page in the document.
        /// </summary>
        private int m_pageCount = 0;

        /// <summary>
        /// Locker used to avoid exceptions while converting to images.
        /// </summary>
        private object m_pdfRendererLock = new object();

        /// <summary>
        /// Locker used to avoid exceptions while inializing renderer.
        /// </summary>
        private readonly object m_lockObject = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="PdfToImageConverter"/> class.
        /// </summary>
        public PdfToImageConverter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PdfToImageConverter"/> class.
        /// </summary>
        /// <param name="inputStream">The input PDF document stream.</param>
        public PdfToImageConverter(Stream inputStream)
        {
            // Only a null stream is rejected here. Whether the content is a readable PDF is found
            // out on the first conversion or page-count read.
            if(inputStream == null)
                throw new ArgumentNullException(nameof(inputStream), "inputStream cannot be null");
            // The stream is only kept here. It is copied to a file and opened when first needed,
            // not in the constructor.
            m_stream = inputStream;
        }

        /// <summary>
        /// Gets the number of pages in the PDF document.
        /// </summary>
		/// <returns>The number of pages in the PDF document.</returns>
        public int PageCount
        {
            get
            {
                // Zero means "not computed yet", so a document that yields zero pages is asked
                // again on every read. Load and Dispose reset this to zero.
                if (m_pageCount == 0)
                {
                    if (m_stream != null)
                    {
                        // This may create the renderer as a side effect, and later conversions
                        // reuse that renderer.
                        m_pageCount = GetPageCount(m_stream);
                    }
                }
                // Stays zero when no stream is loaded or the renderer could not be created.
                return m_pageCount;
            }
        }

        /// <summary>
        /// Loads the PDF document from the input stream.
        /// </summary>
        /// <param name="inputStream">The input PDF document stream.</param>
        public void Load(Stream inputStream)
        {
            // The count and the old renderer are cleared before the new stream is stored. The next
            // call then builds a renderer from the new stream instead of reusing the old document.
            m_pageCount = 0;
            // Runs before the null check, so even a rejected argument closes the previously open
            // document.
            DisposeDocument();
            if (inputStream == null)
                throw new ArgumentNullException(nameof(inputStream), "inputStream cannot be null");
            // The caller keeps ownership of the stream. Nothing here disposes it.
            m_stream = inputStream;
        }

        /// <summary>
        /// Convert all pages of a PDF document into image streams.
        /// </summary>
        /// <param name="scaleFactor">The zoom factor.</param>
        /// <returns>
        /// Stream array of images.
        /// </returns>
        /// <remarks>
        /// The image streams length will be same as the page count of the loaded PDF document.
        /// </remarks>
        public Stream[]? Convert(float scaleFactor = 1)
        {
            // Returns null when nothing is loaded. Otherwise it holds one slot per page.
            return m_stream != null ? ExportAsImage(m_stream, scaleFactor: scaleFactor) : null;
        }

        /// <summary>
        /// Convert all pages of a PDF document into image streams based on the specified device-independent value.
        /// </summary>
        /// <param name="size">A device-independent value of the image.</param>
        /// <param name="scaleFactor">The zoom factor.</param>
        /// <returns>
        /// Stream array of images.
        /// </returns>
        /// <remarks>
        /// The image streams length will be same as the page count of the loaded PDF document.
        /// </remarks>
        public Stream[]? Convert(Microsoft.Maui.Graphics.Size size, float scaleFactor = 1)
        {
            // The size is taken as pixel width and height and replaces the page's own size. The
            // scale factor still multiplies it.
            return m_stream != null ? ExportAsImage(m_stream, size: size, scaleFactor: scaleFactor) : null;
        }

        /// <summary>
        /// Convert all pages of a PDF document into image streams based on the specified legacy bounds.
        /// </summary>
        /// <param name="bounds">The bounds of the image.</param>
        /// <param name="scaleFactor">The zoom factor.</param>
        /// <returns>
        /// Stream array of images.
        /// </returns>
        /// <remarks>
        /// The image streams length will be same as the page count of the loaded PDF document.
        /// </remarks>
        public Stream[]? Convert(Microsoft.Maui.Graphics.Rect bounds, float scaleFactor = 1)
        {
            // The bounds are in page points and select the region that is rendered. Their width
            // and height set the output size.
            return m_stream != null ? ExportAsImage(m_stream, cropRect: bounds, scaleFactor: scaleFactor) : null;
        }

        /// <summary>
        /// Converts the specified page of a PDF document into an image stream.
        /// </summary>
        /// <param name="pageIndex">The page index to be converted to an image.</param>
        /// <param name="scaleFactor">The zoom factor.</param> 
        /// <returns>
        /// An image stream.
        /// </returns>
        public Stream? Convert(int pageIndex, float scaleFactor = 1)
        {
            // A single page is requested by passing only the start index, so the page list has one
            // entry.
            Stream?[]? image = m_stream != null ? ExportAsImage(m_stream, pageIndex: pageIndex, scaleFactor: scaleFactor) : null;
            // The first slot holds the page's image. The result is null when nothing is loaded or
            // the export returned no array.
            return image?.Length > 0 ? image[0] : null!;
        }

        /// <summary>
        /// Converts the specified page of a PDF document into an image stream based on the specified device-independent value.
        /// </summary>
        /// <param name="pageIndex">The page index to be converted to an image.</param>
        /// <param name="size">A device-independent value of the image.</param>
        /// <param name="scaleFactor">The zoom factor.</param> 
        /// <returns>
        /// An image stream.
        /// </returns>
        public Stream? Convert(int pageIndex, Microsoft.Maui.Graphics.Size size, float scaleFactor = 1)
        {
            Stream?[]? image = m_stream != null ? ExportAsImage(m_stream, pageIndex: pageIndex, size: size, scaleFactor: scaleFactor) : null;
            return image?.Length > 0 ? image[0] : null!;
        }

        /// <summary>
        /// Converts the specified page of a PDF document into an image stream based on the specified legacy bounds.
        /// </summary>
        /// <param name="pageIndex">The page index to be converted to an image.</param>
        /// <param name="bounds">The bounds of the page image.</param>
        /// <param name="scaleFactor">The zoom factor.</param> 
        /// <returns>
        /// An image stream.
        /// </returns>
        public Stream? Convert(int pageIndex, Microsoft.Maui.Graphics.Rect bounds, float scaleFactor = 1)
        {
            Stream?[]? image = m_stream != null ? ExportAsImage(m_stream, pageIndex: pageIndex, cropRect: bounds, scaleFactor: scaleFactor) : null;
            // Same as above, but with the crop rectangle applied to the page.
            return image?.Length > 0 ? image[0] : null;
        }

        /// <summary>
        /// Converts the PDF document pages into an array of image streams.
        /// </summary>
        /// <param name="startPageIndex">Initial page number to convert.</param>
        /// <param name="endPageIndex">Last page number to convert.</param>
        /// <param name="scaleFactor">The zoom factor.</param> 
        /// <returns>
        /// An array of image streams.
        /// </returns>
        internal Stream?[]? Convert(int startPageIndex, int endPageIndex, float scaleFactor = 1)
        {
            // If the end index is lower than the start index, only the start page is converted.
            Stream?[]? images = m_stream != null ? ExportAsImage(m_stream, pageIndex: startPageIndex, endIndex: endPageIndex, scaleFactor: scaleFactor) : null;
            // An empty array is reported as null, the same as "nothing loaded".
            return images?.Length > 0 ? images : null!;
        }

        /// <summary>
        /// Converts the PDF document pages into an array of image streams based on the specified device-independent value.
        /// </summary>
        /// <param name="startPageIndex">Initial page number to convert.</param>
        /// <param name="endPageIndex">Last page number to convert.</param>
        /// <param name="size">A device-independent value of the image.</param>
        /// <param name="scaleFactor">The zoom factor.</param> 
        /// <returns>
        /// An array of image streams.
        /// </returns>
        internal Stream?[]? Convert(int startPageIndex, int endPageIndex, Microsoft.Maui.Graphics.Size size, float scaleFactor = 1) 
        {
            Stream?[]? images = m_stream != null ? ExportAsImage(m_stream, pageIndex: startPageIndex, endIndex: endPageIndex, size: size, scaleFactor: scaleFactor) : null;
            return images?.Length > 0 ? images : null!;
        }

        /// <summary>
        /// Converts the PDF document pages into an array of image streams based on the specified legacy bounds.
        /// </summary>
        /// <param name="startPageIndex">Initial page number to convert.</param>
        /// <param name="endPageIndex">Last page number to convert.</param>
        /// <param name="bounds">The bounds of the page image.</param>
        /// <param name="scaleFactor">The zoom factor.</param> 
        /// <returns>
        /// An array of image streams.
        /// </returns>
        internal Stream?[]? Convert(int startPageIndex, int endPageIndex, Microsoft.Maui.Graphics.Rect bounds, float scaleFactor = 1) 
        {
            Stream?[]? images = m_stream != null ? ExportAsImage(m_stream, pageIndex: startPageIndex, endIndex: endPageIndex, cropRect: bounds, scaleFactor: scaleFactor) : null;
            return images?.Length > 0 ? images : null;
        }

        /// <summary>
        /// Converts all pages of a PDF document into image streams asynchronously.
        /// </summary>
        /// <param name="scaleFactor">The zoom factor.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the export operation.</param>
        /// <returns>
        /// An array of image streams upon successful completion of the task. If the operation is canceled, the task's Result property is set to <see langword="null" />.
        /// </returns>
        /// <remarks>
        /// The image streams length will be same as the page count of the loaded PDF document.
        /// </remarks>
        public async Task<Stream?[]?> ConvertAsync(float scaleFactor = 1, CancellationToken cancellationToken = default)
        {
            // A null result covers both "no document loaded" and "cancelled".
            return m_stream != null ? await ExportAsImageAsync(m_stream, scaleFactor: scaleFactor, cancellationToken: cancellationToken) : null;
        }

        /// <summary>
        /// Converts all pages of a PDF document into image streams based on the specified device-independent value asynchronously.
        /// </summary>
        /// <param name="size">A device-independent value of the image.</param>
        /// <param name="scaleFactor">The zoom factor.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the export operation.</param>
        /// <returns>
        /// An array of image streams upon successful completion of the task. If the operation is canceled, the task's Result property is set to <see langword="null" />.
        /// </returns>
        /// <remarks>
        /// The image streams length will be same as the page count of the loaded PDF document.
        /// </remarks>
        public async Task<Stream?[]?> ConvertAsync(Microsoft.Maui.Graphics.Size size, float scaleFactor = 1, CancellationToken cancellationToken = default)
        {
            return m_stream != null ? await ExportAsImageAsync(m_stream, size: size, scaleFactor: scaleFactor, cancellationToken: cancellationToken) : null;
        }

        /// <summary>
        /// Converts all pages of a PDF document into image streams based on the specified legacy bounds asynchronously.
        /// </summary>
        /// <param name="bounds">The bounds of the image.</param>
        /// <param name="scaleFactor">The zoom factor.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the export operation.</param>
        /// <returns>
        /// An array of image streams upon successful completion of the task. If the operation is canceled, the task's Result property is set to <see langword="null" />.
        /// </returns>
        /// <remarks>
        /// The image streams length will be same as the page count of the loaded PDF document.
        /// </remarks>
        public async Task<Stream?[]?> ConvertAsync(Microsoft.Maui.Graphics.Rect bounds, float scaleFactor = 1, CancellationToken cancellationToken = default)
        {
            return m_stream != null ? await ExportAsImageAsync(m_stream, cropRect: bounds, scaleFactor: scaleFactor, cancellationToken: cancellationToken) : null;
        }

        /// <summary>
        /// Converts the specified page of a PDF document into an image stream asynchronously.
        /// </summary>
        /// <param name="pageIndex">The page index to be converted to an image.</param>
        /// <param name="scaleFactor">The zoom factor.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the export operation.</param>
        /// <returns>
        /// An image stream upon successful completion of the task. If the operation is canceled, the task's Result property is set to <see langword="null" />.
        /// </returns>
        public async Task<Stream?> ConvertAsync(int pageIndex, float scaleFactor = 1, CancellationToken cancellationToken = default)
        {
            // Cancellation makes the export return null, which is passed on here as a null stream.
            Stream?[]? image = m_stream != null ? await ExportAsImageAsync(m_stream, pageIndex: pageIndex, scaleFactor: scaleFactor, cancellationToken: cancellationToken) : null;
            // When the array is returned it has exactly one slot, so index zero is in range. That
            // slot can still be null if the page produced no image.
            return image != null ? image[0] : null!;
        }

        /// <summary>
        /// Converts the specified page of a PDF document into an image stream based on the specified device-independent value asynchronously.
        /// </summary>
        /// <param name="pageIndex">The page index to be converted to an image.</param>
        /// <param name="size">A device-independent value of the image.</param>
        /// <param name="scaleFactor">The zoom factor.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the export operation.</param>
        /// <returns>
        /// An image stream upon successful completion of the task. If the operation is canceled, the task's Result property is set to <see langword="null" />.
        /// </returns>
        public async Task<Stream?> ConvertAsync(int pageIndex, Microsoft.Maui.Graphics.Size size, float scaleFactor = 1, CancellationToken cancellationToken = default)
        {
            Stream?[]? image = m_stream != null ? await ExportAsImageAsync(m_stream, pageIndex: pageIndex, size: size, scaleFactor: scaleFactor, cancellationToken: cancellationToken) : null;
            return image != null ? image[0] : null!;
        }

        /// <summary>
        /// Converts the specified page of a PDF document into an image stream based on the specified legacy bounds asynchronously.
        /// </summary>
        /// <param name="pageIndex">The page index to be converted to an image.</param>
        /// <param name="bounds">The bounds of the page image.</param>
        /// <param name="scaleFactor">The zoom factor.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the export operation.</param>
        /// <returns>
        /// An image stream upon successful completion of the task. If the operation is canceled, the task's Result property is set to <see langword="null" />.
        /// </returns>
        public async Task<Stream?> ConvertAsync(int pageIndex, Microsoft.Maui.Graphics.Rect bounds, float scaleFactor = 1, CancellationToken cancellationToken = default)
        {
            Stream?[]? image = m_stream != null ? await ExportAsImageAsync(m_stream, pageIndex: pageIndex, cropRect: bounds, scaleFactor: scaleFactor, cancellationToken: cancellationToken) : null;
            return image != null ? image[0] : null;  
        }

        /// <summary>
        /// Converts the PDF document pages into an array of image streams asynchronously.
        /// </summary>
        /// <param name="startPageIndex">Initial page number to convert.</param>
        /// <param name="endPageIndex">Last page number to convert.</param>
        /// <param name="scaleFactor">The zoom factor.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the export operation.</param>
        /// <returns>
        /// An array of image streams upon successful completion of the task. If the operation is canceled, the task's Result property is set to <see langword="null" />.
        /// </returns>
        internal async Task<Stream?[]?> ConvertAsync(int startPageIndex, int endPageIndex, float scaleFactor = 1, CancellationToken cancellationToken = default)
        {
            Stream?[]? images = m_stream != null ? await ExportAsImageAsync(m_stream, pageIndex: startPageIndex, endIndex: endPageIndex, scaleFactor: scaleFactor, cancellationToken: cancellationToken) : null;
            // Unlike the synchronous range overloads, an empty array is returned as is, not turned
            // into null.
            return images != null ? images : null!;
        }

        /// <summary>
        /// Converts the PDF document pages into an array of image streams based on the specified device-independent value asynchronously.
        /// </summary>
        /// <param name="startPageIndex">Initial page number to convert.</param>
        /// <param name="endPageIndex">Last page number to convert.</param>
        /// <param name="size">A device-independent value of the image.</param>
        /// <param name="scaleFactor">The zoom factor.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the export operation.</param>
        /// <returns>
        /// An array of image streams upon successful completion of the task. If the operation is canceled, the task's Result property is set to <see langword="null" />.
        /// </returns>
        internal async Task<Stream?[]?> ConvertAsync(int startPageIndex, int endPageIndex, Microsoft.Maui.Graphics.Size size, float scaleFactor = 1, CancellationToken cancellationToken = default)
        {
            Stream?[]? images = m_stream != null ? await ExportAsImageAsync(m_stream, pageIndex: startPageIndex, endIndex: endPageIndex, size: size, scaleFactor: scaleFactor, cancellationToken: cancellationToken) : null;
            return images != null ? images : null;
        }

        /// <summary>
        /// Converts the PDF document pages into an array of image streams based on the specified legacy bounds asynchronously.
        /// </summary>
        /// <param name="startPageIndex">Initial page number to convert.</param>
        /// <param name="endPageIndex">Last page number to convert.</param>
        /// <param name="bounds">The bounds of the page image.</param>
        /// <param name="scaleFactor">The zoom factor.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the export operation.</param>
        /// <returns>
        /// An array of image streams upon successful completion of the task. If the operation is canceled, the task's Result property is set to <see langword="null" />.
        /// </returns>
        internal async Task<Stream?[]?> ConvertAsync(int startPageIndex, int endPageIndex, Microsoft.Maui.Graphics.Rect bounds, float scaleFactor = 1, CancellationToken cancellationToken = default)
        {
            Stream?[]? images = m_stream != null ? await ExportAsImageAsync(m_stream, pageIndex: startPageIndex, endIndex: endPageIndex, cropRect: bounds, scaleFactor: scaleFactor, cancellationToken: cancellationToken) : null;
            return images != null ? images : null;
        }

        /// <summary>
        /// Closes the currently loaded PDF document.
        /// </summary>
        public void Dispose()
        {
            // Resetting the count first makes a later PageCount read report zero instead of the
            // closed document's count.
            m_pageCount = 0;
            // The input stream stays with the caller. Only the renderer and its file descriptor
            // are released.
            DisposeDocument();
        }

        /// <summary>
        /// Converts the PDF document pages into an array of image streams.
        /// </summary>
        /// <param name="inputStream">Stream for input document.</param>
        /// <param name="pageIndex">Initial page number to convert.</param>
        /// <param name="endIndex">Last page number to convert.</param>
        /// <param name="size">A device-independent value of the image.</param>
        /// <param name="cropRect">The bounds of the page image while exporting.</param>
        /// <param name="scaleFactor">Specifies the zoom factor.</param>
        /// <returns>
        /// An array of image streams.
        /// </returns>
        private Stream?[]? ExportAsImage(Stream inputStream, int? pageIndex = default, int? endIndex = default, Microsoft.Maui.Graphics.Size? size = default, Microsoft.Maui.Graphics.Rect? cropRect = default, float scaleFactor = 1)
        {
            // Runs the async export on a thread-pool thread and blocks until it finishes. No token
            // is passed, so the synchronous path cannot be cancelled.
            return Task.Run(async () => await ExportAsImageAsync(inputStream, pageIndex, endIndex, size, cropRect, scaleFactor)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Converts the PDF document pages into an array of image streams.
        /// </summary>
        /// <param name="inputStream">Stream for input document.</param>
        /// <param name="pageIndex">Initial page number to convert.</param>
        /// <param name="endIndex">Last page number to convert.</param>
        /// <param name="size">A device-independent value of the image.</param>
        /// <param name="cropRect">The bounds of the page image while exporting.</param>
        /// <param name="scaleFactor">Specifies the zoom factor.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the export operation.</param>
        /// <returns>
        /// An array of image streams upon successful completion of the task. If the operation is canceled, the task's Result property is set to <see langword="null" />.
        /// </returns>
        private async Task<Stream?[]?> ExportAsImageAsync(Stream inputStream, int? pageIndex = default, int? endIndex = default, Microsoft.Maui.Graphics.Size? size = default, Microsoft.Maui.Graphics.Rect? cropRect = default, float scaleFactor = 1, CancellationToken cancellationToken = default)
        {
            // The renderer is reused across calls. It is created only when none is open, so a new
            // stream takes effect only after Load or Dispose.
            if (m_pdfRenderer == null)
            {
                // True means the token was already cancelled before the renderer was built.
                bool cancel = await InitializeAsync(inputStream, cancellationToken);
                if (cancel)
                {
                    // No renderer was created, so there is nothing to clean up.
                    return null;
                }
            }

            Stream?[]? imageStreamArray = null;
            // A document with zero pages leaves the array null, and the caller gets null.
            if (m_pdfRenderer != null && m_pdfRenderer.PageCount > 0)
            {
                var pageCount = m_pdfRenderer.PageCount;
                // With no start index every page is taken. With start 2 and end 4, Range(2, 3)
                // gives pages 2, 3 and 4. With no end, or an end lower than the start, only the
                // start page is taken. The indexes must lie between 0 and PageCount - 1 for
                // OpenPage.
                List<int> pageIndexes = !pageIndex.HasValue
                    ? Enumerable.Range(0, pageCount).ToList()
                    : endIndex.HasValue && pageIndex <= endIndex
                        ? Enumerable.Range(pageIndex.Value, endIndex.Value - pageIndex.Value + 1).ToList()
                        : new List<int> { pageIndex.Value };

                // One slot per requested page. A page whose computed size is not positive adds no
                // stream, so its slot can stay null.
                imageStreamArray = new Stream[pageIndexes.Count];
                // Declared outside the loop, so the last stream produced is what gets stored after
                // each page.
                MemoryStream? imageStream = null;
                // Advances only when a stream is stored, so stored images stay packed at the front
                // in page order.
                var index = 0;

                foreach (var i in pageIndexes)
                {
                    //Early cancellation check
                    if (cancellationToken.IsCancellationRequested)
                    {
                        // Streams already produced are disposed before null is returned, so a
                        // cancelled call hands back no partial results.
                        for (int j = 0; j < imageStreamArray.Length; j++)
                        {
                            imageStreamArray[j]?.Dispose();
                        }
                        Array.Clear(imageStreamArray, 0, imageStreamArray.Length);
                        imageStreamArray = null; // Ensure the array is not returned
                        return null; // Indicate that the method was canceled
                    }
                    // Only one renderer call runs at a time, so concurrent conversions on the same
                    // instance never have two pages open at once. Android's PdfRenderer allows
                    // only one open page.
                    lock (m_pdfRendererLock)
                    {
                        Android.Graphics.Pdf.PdfRenderer.Page page = m_pdfRenderer.OpenPage(i);
                        bool pageClosed = false;
                        try
                        {
                        // Page width and height come from PdfRenderer in points, at 72 per inch.
                        double width = page.Width;
                        double height = page.Height;

                        //Converting points to pixel.
                        float pointToPixelProportion = 96F / 72F;
                        // A zero size counts as "no size given", and the page's own converted size
                        // is used instead.
                        if (size != null && size != Microsoft.Maui.Graphics.Size.Zero)
                        {
                            // The given size is used directly as pixels, without the
                            // point-to-pixel factor.
                            width = size.Value.Width;
                            height = size.Value.Height;
                        }
                        else
                        {
                            width *= pointToPixelProportion;
                            height *= pointToPixelProportion;
                        }

                        // The crop wins over a given size. A crop 100 points wide gives 133.3
                        // pixels, or 266 pixels at scale factor 2.
                        if (cropRect != null && cropRect != Microsoft.Maui.Graphics.Rect.Zero)
                        {
                            width = cropRect.Value.Width * pointToPixelProportion;
                            height = cropRect.Value.Height * pointToPixelProportion;
                        }

                        // A zero or negative size skips the page, so no bitmap is created for it.
                        if (width > 0 && height > 0)
                        {
                            // The casts truncate, so 793.3 x 1122.7 becomes a 793 x 1122 bitmap.
                            // ARGB 8888 uses four bytes per pixel, so large scale factors grow
                            // memory quickly.
                            using (Android.Graphics.Bitmap bitmap = Android.Graphics.Bitmap.CreateBitmap((int)(width * scaleFactor), (int)(height * scaleFactor), Android.Graphics.Bitmap.Config.Argb8888))
                            {
                                //Second check after blocking operation.
                                if (cancellationToken.IsCancellationRequested)
                                {
                                    // Same cleanup as the early check. The open page is also
                                    // closed here because the return leaves the loop while the
                                    // page is still open.
                                    for (int j = 0; j < imageStreamArray.Length; j++)
                                    {
                                        imageStreamArray[j]?.Dispose();
                                    }
                                    Array.Clear(imageStreamArray, 0, imageStreamArray.Length);
                                    page.Close();
                                    page.Dispose();
                                    pageClosed = true;
                                    return null;
                                }
                                // A new ARGB bitmap starts transparent, and the renderer draws
                                // only the page content. Filling it with white first gives an
                                // opaque page background in the PNG.
                                bitmap.EraseColor(Android.Graphics.Color.White);
                                if (cropRect != null && cropRect != Microsoft.Maui.Graphics.Rect.Zero)
                                {
                                    // Translate comes before scale, so the crop origin in points
                                    // moves to 0,0 first and is then enlarged. In the other order,
                                    // the offset would be scaled wrongly.
                                    Android.Graphics.Matrix matrix = new Android.Graphics.Matrix();
                                    matrix.PostTranslate(-(float)cropRect.Value.X, -(float)cropRect.Value.Y);
                                    // The scale is the zoom times 96 / 72, which matches how the
                                    // crop width and height were turned into bitmap pixels.
                                    matrix.PostScale((float)(scaleFactor * pointToPixelProportion), (float)(scaleFactor * pointToPixelProportion));
                                    page.Render(bitmap, new Android.Graphics.Rect(0, 0, (int)(width * scaleFactor), (int)(height * scaleFactor)), matrix, Android.Graphics.Pdf.PdfRenderMode.ForDisplay);
                                }
                                else
                                    page.Render(bitmap, new Android.Graphics.Rect(0, 0, (int)(width * scaleFactor), (int)(height * scaleFactor)), null, Android.Graphics.Pdf.PdfRenderMode.ForDisplay);
                                // The page is closed before compressing, so the renderer can open
                                // the next page.
                                page.Close();
                                page.Dispose();
                                pageClosed = true;
                                imageStream = new MemoryStream();
                                // Compress leaves the stream position at the end of the written
                                // data. Quality 100 is the highest value for this call.
                                bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png!, 100, imageStream);
                                // Rewinds the stream so callers can read the PNG from its first
                                // byte.
                                if (imageStream.Position != 0)
                                    imageStream.Position = 0;
                            }
                        }
                        }
                        finally
                        {
                            if (!pageClosed)
                            {
                                page.Close();
                                page.Dispose();
                            }
                        }
                    }
                    if (imageStream is not null)
                        imageStreamArray[index++] = imageStream;
                }
            }
            // On success this holds one slot per requested page.
            return imageStreamArray;
        }

        /// <summary>
        /// Closes the currently loaded document.
        /// </summary>
        private void DisposeDocument()
        {
            if (m_pdfRenderer != null)
            {
                // Close releases the renderer and its file descriptor. Dispose then frees the
                // managed wrapper.
                m_pdfRenderer.Close();
                m_pdfRenderer.Dispose();
            }
            // Cleared in every case, so the next conversion creates a fresh renderer.
            m_pdfRenderer = null;
        }

        /// <summary>
        /// Gets the page count of the PDF document.
        /// </summary>
        /// <param name="inputStream">Stream for input document.</param>
        /// <returns>Number of pages in the PDF document.</returns>
        private int GetPageCount(Stream inputStream)
        {
            int pageCount = 0;
            // A null stream gives zero without touching the renderer.
            if (inputStream != null)
            {
                if (m_pdfRenderer == null)
                {
                    // Blocks until initialization is done. No token is passed, so this cannot be
                    // cancelled.
                    Task.Run(async () => await InitializeAsync(inputStream)).GetAwaiter().GetResult();
                }
                // Stays zero when initialization produced no renderer.
                pageCount = m_pdfRenderer != null ? m_pdfRenderer.PageCount : 0;
            }
            return pageCount;
        }

        /// <summary>
        /// Loads the PDF document.
        /// </summary>
        /// <param name="inputStream">Stream for input document.</param>
        /// <param name="cancellationToken">Token for cancel the operation.</param>
        /// <returns>True if the document is cancelled otherwise false.</returns>
        private Task<bool> InitializeAsync(Stream inputStream, CancellationToken cancellationToken = default)
        {
            // Serializes initialization, so two callers cannot write and open temporary files at
            // the same time.
            lock (m_lockObject)
            {
                //Early cancellation check
                if (cancellationToken.IsCancellationRequested)
                {
                    // The result is true only for cancellation. Every other path returns false,
                    // even when no renderer was created.
                    return Task.FromResult(true); // Indicate that the initialization was canceled
                }
                Random random = new Random();
                int random1 = random.Next();
                // A random number in the name keeps separate initializations from overwriting each
                // other's file. The file lives in the app's private storage.
                string fileName = "Syncfusion_tempFile_" + random1.ToString() + ".pdf";

                //Step 1: Creates a file to write the stream using context or platform-specific file system access.
                using (Stream? fileStream = Android.App.Application.Context.OpenFileOutput(fileName, Android.Content.FileCreationMode.Private))
                {
                    // Nothing is copied when no output stream is returned. Opening the file may
                    // then fail.
                    if (fileStream is not null)
                    {
                        //Defensive: ensure we start reading from the beginning if possible.
                        if (inputStream.CanSeek)
                            inputStream.Position = 0;

                        // Copy synchronously (blocking) because we're already inside lock.
                        inputStream.CopyTo(fileStream);
                    }
                }
                //Step 2: Get the file stream path using context or platform-specific file system access.
                var file = Android.App.Application.Context.GetFileStreamPath(fileName);
                // Opening the descriptor runs on a thread-pool thread and is waited on
                // synchronously, inside the lock.
                var fileDescriptor = Task.Run(() =>
                {
                    // Read-only access is all the renderer needs.
                    return Android.OS.ParcelFileDescriptor.Open(file, Android.OS.ParcelFileMode.ReadOnly);
                }).GetAwaiter().GetResult();
                if (fileDescriptor != null)
                {
                    // The renderer takes the descriptor and closes it when the renderer itself is
                    // closed.
                    m_pdfRenderer = new Android.Graphics.Pdf.PdfRenderer(fileDescriptor!);
                }

                //Run as a fire-and-forget task
                Task.Run<bool>(() => Android.App.Application.Context.DeleteFile(fileName));

                // The work is synchronous. The result is only wrapped in a completed task.
                return Task.FromResult(false); // Indicate that the initialization is complete
            }
        }
    }
}
