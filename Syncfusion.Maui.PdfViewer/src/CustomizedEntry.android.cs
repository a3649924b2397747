#if ANDROID
using Android.App;
#endif
#if ANDROID
using Android.Content;
#endif
#if ANDROID
using Android.Graphics;
#endif
#if ANDROID
using Android.Views;
#endif
#if ANDROID
using Android.Views.InputMethods;
#endif
#if ANDROID
using AndroidX.AppCompat.Widget;
#endif
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using System;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    ///  A customized Entry control to open keyboard manually.
    /// </summary>
    internal class CustomizedEntry : Entry
    {
        /// <summary>
        /// The keyboard height in Android device.
        /// </summary>
        internal int KeyboardHeight { get; set; } = 0;

        /// <summary>
        ///  Initializes a new instance of the CustomizedEntry class.
        /// </summary>
        internal CustomizedEntry()
        {
            this.IsSpellCheckEnabled = false;
            this.IsTextPredictionEnabled = false;
        }

        protected override void OnHandlerChanged()
        {
            if (this.Handler != null && this.Handler is EntryHandler entryHandler)
            {
                // The handlers are attached only when an EntryHandler is present, and are added
                // again on each handler change.
                this.Focused += this.CustomizedEntryFocused;
                this.Unfocused += this.CustomizedEntry_Unfocused;
#if ANDROID
                entryHandler.PlatformView.SetSelectAllOnFocus(true);
#endif
                // A transparent native background removes the platform underline box so the entry
                // blends into the page.
#if ANDROID
                entryHandler.PlatformView.SetBackgroundColor(Android.Graphics.Color.Transparent);
#endif
                // The height is sampled here and again on each layout pass, so it follows the
                // keyboard as it opens and closes.
                this.CalculateKeyBoardHeight();
#if ANDROID
                if (Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.Window?.DecorView?.ViewTreeObserver is ViewTreeObserver observer)
                {
                    observer.GlobalLayout -= this.PlatformViewGlobalLayout;
                    observer.GlobalLayout += this.PlatformViewGlobalLayout;
                }
#endif
            }
#if ANDROID
            else if (Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.Window?.DecorView?.ViewTreeObserver is ViewTreeObserver observer)
            {
                // The layout handler is removed with the handler, so a closed entry is not kept.
                observer.GlobalLayout -= this.PlatformViewGlobalLayout;
            }
#endif

            base.OnHandlerChanged();
        }

        private void CustomizedEntryFocused(object? sender, FocusEventArgs e)
        {
            if (e.IsFocused)
                this.ShowKeyboard();
        }

        /// <summary>
        /// Losing focus always closes the keyboard, so moving between fields closes and reopens it.
        /// </summary>
        private void CustomizedEntry_Unfocused(object? sender, FocusEventArgs e)
        {
            this.HideKeyboard();
        }

        private void PlatformViewGlobalLayout(object? sender, EventArgs e)
        {
            this.CalculateKeyBoardHeight();
        }

#if ANDROID
        private void CalculateKeyBoardHeight()
        {
            var activity = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity;
            if (activity?.Window?.DecorView == null) return;

            Android.Graphics.Rect r = new Android.Graphics.Rect();
            // The visible display frame excludes the area covered by the keyboard, so its bottom
            // sits at the keyboard's top edge.
            activity.Window.DecorView.GetWindowVisibleDisplayFrame(r);

            // Get the root view height
            if (activity.Window.DecorView.RootView != null)
            {
                var screenHeight = activity.Window.DecorView.RootView.Height;
                // Root height minus visible bottom gives the covered height; for example 2400
                // minus 1500 gives 900 pixels.
                this.KeyboardHeight = screenHeight - r.Bottom;
                // Without a keyboard the bottom can equal or pass the root height, so negative
                // results become 0.
                this.KeyboardHeight = Math.Max(this.KeyboardHeight, 0); // Clamp to 0
            }
        }
#else
        private void CalculateKeyBoardHeight()
        {
            // No on-screen keyboard is measured off Android.
            this.KeyboardHeight = 0;
        }
#endif

        /// <summary>
        /// Opens the keyboard for input.
        /// </summary>
        internal void ShowKeyboard()
        {
#if ANDROID
            if (this.Handler != null && (this.Handler as IElementHandler)?.PlatformView is Android.Widget.TextView inputView)
            {
                ShowKeyboard(inputView);
            }
#else
            this.Focus();
#endif
        }

        /// <summary>
        /// Hides the keyboard. 
        /// </summary>
        internal void HideKeyboard()
        {
#if ANDROID
            if (this.Handler != null && (this.Handler as IElementHandler)?.PlatformView is Android.Widget.TextView inputView)
            {
                HideKeyboard(inputView);
            }
#else
            this.Unfocus();
#endif
        }

#if ANDROID
        private void ShowKeyboard(Android.Views.View inputView)
        {
            if (inputView.Context == null)
                return;

            using (InputMethodManager manager = (InputMethodManager)inputView.Context.GetSystemService(Context.InputMethodService)!)
            {
                manager?.ShowSoftInput(inputView, ShowFlags.Forced);
            }
        }
#endif

#if ANDROID
        private void HideKeyboard(Android.Views.View inputView)
        {
            var activity = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity;
            InputMethodManager? manager = (InputMethodManager?)inputView.Context?.GetSystemService(Context.InputMethodService);

            if (manager == null)
                return;

            // If no view has focus, the decor view's token is used so hiding still targets this
            // window.
            var windowToken = activity?.CurrentFocus?.WindowToken
                              ?? activity?.Window?.DecorView?.WindowToken;

            // With no token at all the call is skipped rather than passing null to the manager.
            if (windowToken != null)
            {
                manager.HideSoftInputFromWindow(windowToken, HideSoftInputFlags.None);
            }
        }
#endif
    }
}
