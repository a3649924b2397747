using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using System;
using System.IO;
#if ANDROID
using Android.Graphics.Drawables;
#endif
#if ANDROID
using Android.Graphics;
#endif
#if ANDROID
using Android.Widget;
#endif

namespace Syncfusion.Maui.PdfViewer
{
    internal class PdfPageContentView : Image
    {
        private Stream? m_currentContentStream = null;

        /// <summary>The PNG bytes of the rendered page shown by this view (kept off Android).</summary>
        internal byte[]? ContentBytes { get; private set; }

        /// <summary>
        /// A null or closed source is ignored. When the handler exists, the stream is decoded at
        /// once and stays owned by the caller.
        /// </summary>
        internal void SetSource(System.IO.Stream source)
        {
            if (source != null && !IsStreamClosed(source))
            {
#if ANDROID
                if(this.Handler != null)
                {
                    var platformImage = (this.Handler as ImageHandler)!.PlatformView as ImageView;
                    if (platformImage != null)
                    {
                        Bitmap bitmap = BitmapFactory.DecodeStream(source);
                        platformImage.SetImageBitmap(bitmap);
                    }
                }
                else
                {
                    // Decoding needs the native ImageView, so the stream is held until a handler
                    // is attached; this view then owns and disposes it.
                    m_currentContentStream = source;
                    this.HandlerChanged += OnHandlerChanged;
                }
#else
                // Off Android the PNG is kept and shown through an image source; this view owns the bytes.
                using (var copy = new MemoryStream())
                {
                    source.CopyTo(copy);
                    ContentBytes = copy.ToArray();
                }
                byte[] bytes = ContentBytes;
                Source = ImageSource.FromStream(() => new MemoryStream(bytes));
#endif
            }
        }

        private bool IsStreamClosed(Stream stream)
        {
            // A readable stream that is not writable also counts as closed here, so SetSource
            // ignores it.
            return !stream.CanRead || !stream.CanWrite;
        }

        private void OnHandlerChanged(object? sender, EventArgs e)
        {
            if (m_currentContentStream != null)
            {
                SetSource(m_currentContentStream);
                // The held stream is disposed right after decoding.
                DisposeCurrentStream();
            }

            // Unsubscribing keeps later handler changes from decoding again.
            this.HandlerChanged -= OnHandlerChanged;
        }

        internal void DisposeSource()
        {
            // UWP-132995 - Proper disposal of Bitmap (especially on iOS) is necessary to prevent memory leaks.
            // uninitializing the source does not properly release the Bitmap, we need to handle it manually.
#if ANDROID
            if (Handler is ImageHandler imageHandler)
            {
                if (imageHandler.PlatformView is ImageView platformImage)
                {
                    if (platformImage.Drawable is BitmapDrawable drawable)
                    {
                        // The bitmap is taken before the drawable is disposed so it can still be
                        // released.
                        var bitmap = drawable.Bitmap;
                        drawable.Dispose();
                        bitmap?.Dispose();

                        // The view is cleared so it keeps no reference to the disposed bitmap.
                        platformImage.SetImageDrawable(null);
                        platformImage.SetImageBitmap(null);
                    }
                }
            }
#else
            Source = null;
            ContentBytes = null;
#endif

            DisposeCurrentStream();
        }

        private void DisposeCurrentStream()
        {
            if (m_currentContentStream != null)
            {
                m_currentContentStream.Dispose();
                m_currentContentStream = null;
            }
        }
    }
}
