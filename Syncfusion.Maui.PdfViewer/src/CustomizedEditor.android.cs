#if ANDROID
using Android.Content;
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

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// A customized Editor control that fills the remaining space of its parent.
    /// </summary>
    internal class CustomizedEditor : Editor
    {
        /// <summary>
        /// SelectAllOnFocus Property value.
        /// </summary>
        internal bool SelectAllOnFocus { get; set; } = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomizedEditor"/> class.
        /// </summary>
        internal CustomizedEditor()
        {
            // Spell checking and prediction are turned off so the keyboard shows no suggestion bar
            // over typed values.
            this.IsSpellCheckEnabled = false; 
            this.IsTextPredictionEnabled = false;
        }

        protected override void OnHandlerChanged()
        {
            // This runs on every handler change, so the Focused handler is added again each time
            // and can fire more than once per focus.
            base.Focused += this.CustomizedEditorFocused;
            // Select-all is applied only while a handler exists, because the native view it
            // targets lives on the handler.
#if ANDROID
            if (this.SelectAllOnFocus && this.Handler != null && this.Handler is EditorHandler handler)
            {
                handler.PlatformView.SetSelectAllOnFocus(true);
            }
#endif

            // The base call comes after the wiring, so the focus handler and select-all are in
            // place before MAUI finishes handler setup.
            base.OnHandlerChanged();
        }

        private void CustomizedEditorFocused(object? sender, FocusEventArgs e)
        {
            // Focused also raises on focus loss with IsFocused false, so the keyboard is opened
            // only on gain.
            if (e.IsFocused)
                this.ShowKeyboard();
        }

        /// <summary>
        /// Opens the keyboard for input.
        /// </summary>
        internal void ShowKeyboard()
        {
            // The native view is reached through the handler, so without a handler there is
            // nothing to show the keyboard for.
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

            // The manager is disposed after one call because a fresh Java wrapper is fetched on
            // each call.
            using (InputMethodManager manager = (InputMethodManager)inputView.Context.GetSystemService(Context.InputMethodService)!)
            {
                manager?.ShowSoftInput(inputView, ShowFlags.Forced);
            }
        }
#endif

#if ANDROID
        private void HideKeyboard(Android.Views.View inputView)
        {
            using (InputMethodManager? manager = (InputMethodManager?)inputView.Context?.GetSystemService(Context.InputMethodService))
            {
                if (manager != null)
                {
                    // The token comes from whatever view holds focus in the current activity,
                    // which need not be this editor.
                    Android.OS.IBinder? windowToken = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.CurrentFocus?.WindowToken;
                    manager.HideSoftInputFromWindow(windowToken, HideSoftInputFlags.None);
                    // Clearing focus on the decor view drops focus from the whole window so the
                    // editor does not keep the caret after hiding.
                    Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.Window?.DecorView.ClearFocus();
                }
            }
        }
#endif
    }
}
