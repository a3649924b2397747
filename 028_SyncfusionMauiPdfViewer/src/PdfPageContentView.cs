using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using System;
using System.IO;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Widget;

namespace Syncfusion.Maui.PdfViewer
{
    internal class PdfPageContentView : Image
    {
        private Stream? m_currentContentStream = null;

        /// <summary>
        /// A null or closed source is ignored. When the handler exists, the stream is decoded at
        /// once and stays owned by the caller.
        /// </summary>
        internal void SetSource(System.IO.Stream source)
        {
            if (source != null && !IsStreamClosed(source))
            {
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
