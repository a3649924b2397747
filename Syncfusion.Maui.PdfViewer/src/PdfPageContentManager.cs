using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.PdfToImageConverter;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Page content manager.
    /// </summary>
    internal class PdfPageContentManager
    {
        /// <summary>
        /// Pdf to image converter.
        /// </summary>
        private PdfToImageConverter.PdfToImageConverter? m_pageContentProvider;

        /// <summary>
        /// Stream instance.
        /// </summary>
        private Stream? m_stream;

        /// <summary>
        /// Serializes the synchronous Convert calls, so only one blocking render runs at a time
        /// against the shared converter; the async paths do not take this lock.
        /// </summary>
        private readonly object m_pageSourceLock = new object();

        /// <summary>
        /// Gets device density.
        /// </summary>
        internal double DeviceDensity = 1.0;

        /// <summary>
        /// Create new page content provider.
        /// </summary>
        /// <param name="pdfDocumentManager">The document manager value.</param>
        /// <param name="stream">The stream value.</param>
        /// <param name="password">Document password.</param>
        internal void CreateNewPageContentProvider(PdfDocumentManager? pdfDocumentManager, Stream stream, string password = null!)
        {
            // The stream is kept so that DestroyCurrentPageContentProvider can dispose it together
            // with the converter that reads from it.
            m_stream = stream;
            m_pageContentProvider = new PdfToImageConverter.PdfToImageConverter(stream);
            // Check the document is valid.
            try
            {
                // Reading PageCount forces the document to be parsed, so a corrupt or protected
                // file fails here rather than on the first render.
                int pageCount = m_pageContentProvider.PageCount;
            }
            catch (Exception e)
            {
                // On failure the document is unloaded before the load-failed event is raised, so
                // handlers never see a half-loaded document. The provider field itself is still
                // set afterwards.
                pdfDocumentManager?.UnloadCurrentDocument();
                pdfDocumentManager?.InvokeDocumentLoadFailed(e, e.Message);
            }
        }

        /// <summary>
        /// Destroy current page content provider.
        /// </summary>
        internal void DestroyCurrentPageContentProvider()
        {
            // The converter is disposed before its source stream, so it is never left reading a
            // stream that is already closed.
            m_pageContentProvider?.Dispose();
            if (m_stream != null)
            {
                m_stream.Dispose();
                m_stream = null;
            }
            m_pageContentProvider = null;
        }

        /// <summary>
        /// Gets the page with desired size.
        /// </summary>
        /// <param name="pageIndex">Index of the page value.</param>
        /// <param name="size">Gets image size.</param>
        /// <param name="zoomFactor">View port zoom factor.</param>
        /// <returns>Page stream instance.</returns>
        internal Stream? GetPage(int pageIndex, Size size, double zoomFactor)
        {
            // Null until a provider is created, or again after it is destroyed; callers then get a
            // null stream instead of an exception.
            if (m_pageContentProvider == null)
                return null;
            Stream? result;
            lock (m_pageSourceLock)
            {
                // Scale is zoom times device density, for example 1.5 zoom on a density of 2.0
                // renders at 3.0, so pixels match the physical screen.
                result = m_pageContentProvider.Convert(pageIndex, size, (float)(zoomFactor * DeviceDensity));
            }
            ValidateResult(ref result);
            return result;
        }

        /// <summary>
        /// Gets the page with desired size asynchronously.
        /// </summary>
        /// <param name="pageIndex">Index of the page value.</param>
        /// <param name="size">Gets image size.</param>
        /// <param name="zoomFactor">Gets the zoomfactor value.</param>
        /// <param name="cancellationToken">The cancellationtoken value.</param>
        /// <returns>Page stream instance.</returns>
        internal async Task<Stream?> GetPageAsync(int pageIndex, Size size, double zoomFactor, CancellationToken cancellationToken = default)
        {
            if (m_pageContentProvider == null)
            {
                return null;
            }
            // Uses the same zoom times density scale as GetPage, so sync and async renders of a
            // whole page come out the same size.
            Stream? imageStream =  await m_pageContentProvider.ConvertAsync(pageIndex, size, (float)(zoomFactor * DeviceDensity), cancellationToken);
            ValidateResult(ref imageStream, cancellationToken);
            return imageStream;
        }

        /// <summary>
        /// Asynchronously converts the specified region of the page at the given index
        /// to an image stream with the specified zoom factor.
        /// </summary>
        /// <param name="pageIndex">Page number in the document.</param>
        /// <param name="region">Region of the page that to be included.</param>
        /// <param name="zoomFactor">Zoom factor to apply.</param>
        /// <param name="cancellationToken">Cancellation token to observe while waiting for the task to complete.</param>
        /// <returns>
        /// A <see cref="Task{Stream}"/> that represents the asynchronous operation. 
        /// The task result is a stream of the converted page content.
        /// </returns>
        /// <value>
        /// The <see cref="Task{Stream}"/> result is a stream containing the image data for the page 
        /// at the specified index, with the specified region and zoom factor applied.
        /// </value>
        internal async Task<Stream?> GetPageRegionAsync(int pageIndex, Rect region, double zoomFactor, CancellationToken cancellationToken = default)
        {
            if (m_pageContentProvider == null)
            {
                return null;
            }

            // Unlike the whole-page methods, the region scale is the raw zoom factor with no
            // device density applied.
            Stream? imageStream = await m_pageContentProvider.ConvertAsync(pageIndex, region, (float)zoomFactor, cancellationToken);
            ValidateResult(ref imageStream, cancellationToken);
            return imageStream;
        }


        /// <summary>
        /// Converts the specified region of the page at the given index to an image stream with the specified zoom factor.
        /// </summary>
        /// <param name="pageIndex">Page number in the document.</param>
        /// <param name="region">Region of the page that to be included.</param>
        /// <param name="zoomFactor">Zoom factor to apply.</param>
        /// <returns>
        /// A <see cref="Stream"/> containing the converted image of the specified page region.
        /// </returns>
        internal Stream? GetPageRegion(int pageIndex, Rect region, double zoomFactor)
        {
            if (m_pageContentProvider == null)
                return null;

            Stream? result;
            lock (m_pageSourceLock)
            {
                result = m_pageContentProvider.Convert(pageIndex, region, (float)zoomFactor);
            }
            ValidateResult(ref result);
            return result;
        }

        /// <summary>
        /// Rewinds a rendered stream so readers start at its first byte. When cancellation was
        /// requested during the render, the stream is disposed and the caller gets null, so a stale
        /// image is never returned.
        /// </summary>
        private void ValidateResult(ref Stream? result, CancellationToken cancellationToken = default)
        {

            if (result != null)
            {
                //Reset the position of the stream to 0.
                result.Position = 0;

                if (cancellationToken.IsCancellationRequested)
                {
                    //Clears the renderedPage if the cancellation is requested.
                    result.Dispose();
                    result = null;
                }
            }
        }
    }
}
