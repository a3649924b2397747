#if ANDROID
using Android.Content;
#endif
#if ANDROID
using Android.Views;
#endif
#if ANDROID
using Android.Views.InputMethods;
#endif
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics.Platform;
using Microsoft.Maui.Handlers;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a custom editable entry for bookmarks.
    /// </summary>
    internal class CustomBookmarkEditEntry : Entry
    {
        /// <summary>
        /// The binding context whose property changes are currently watched.
        /// </summary>
        private CustomBookmarkBindingContext? subscribedContext;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomBookmarkEditEntry"/> class.
        /// </summary>
        internal CustomBookmarkEditEntry()
        {
            this.BindingContextChanged += CustomBookmarkEditEntry_BindingContextChanged;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Event handler for the binding context change event.
        /// </summary>
        /// <param name="sender">The object that triggered the event.</param>
        /// <param name="e">Event arguments.</param>
        private void CustomBookmarkEditEntry_BindingContextChanged(object? sender, EventArgs e)
        {
            if (this.subscribedContext != null)
                this.subscribedContext.PropertyChanged -= CustomBookmarkEditEntry_PropertyChanged;
            this.subscribedContext = null;
            // Only a CustomBookmarkBindingContext is watched. Any other binding context leaves the
            // entry without edit handling.
            if (this.BindingContext is CustomBookmarkBindingContext temp)
            {
                temp.PropertyChanged += CustomBookmarkEditEntry_PropertyChanged;
                this.subscribedContext = temp;
            }
        }

        /// <summary>
        /// Event handler for property changes in the custom bookmark binding context.
        /// </summary>
        /// <param name="sender">The object that triggered the event.</param>
        /// <param name="e">Event arguments.</param>
        private void CustomBookmarkEditEntry_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsAllowEdit drives this entry. A change of Bookmark alone does not refresh
            // Text.
            if (e.PropertyName == nameof(CustomBookmarkBindingContext.IsAllowEdit) && sender is CustomBookmarkBindingContext temp)
            {
                if (temp.IsAllowEdit)
                {
                    this.Focus();
                    // With no bookmark, the text already in the entry is kept and selected.
                    if (temp.Bookmark != null)
                        this.Text = temp.Bookmark.Name;
                    // Cursor at 0 with a selection as long as the text selects the whole name. For
                    // example, "Chapter 1" gives a selection of 9, so the first keystroke replaces
                    // it.
                    this.CursorPosition = 0;
                    this.SelectionLength = this.Text?.Length ?? 0;
                }
                else
                {
                    // The keyboard is hidden before the entry gives up focus.
                    HideKeyboard();
                    this.Unfocus();
                }
            }
        }

        /// <summary>
        /// Hide the keyboard
        /// </summary>
        internal void HideKeyboard()
        {
            // Does nothing until a handler exists, or when the platform view is not an Android
            // TextView.
            if (this.Handler is IElementHandler handler)
            {
#if ANDROID
                if (handler?.PlatformView is Android.Widget.TextView inputView)
                {
                    HideKeyboard(inputView);
                }
#else
                this.Unfocus();
#endif
            }
        }


#if ANDROID
        /// <summary>
        /// Hide the keyboard.
        /// </summary>
        /// <param name="inputView">view used for hide the keyboard.</param>
        private void HideKeyboard(Android.Views.View inputView)
        {
            // The input method manager is disposed as soon as the keyboard call returns.
            using (var inputMethodManager = (InputMethodManager?)inputView.Context?.GetSystemService(Context.InputMethodService))
            {
                if (inputMethodManager != null)
                {
                    // The window token comes from the activity's focused view, not from inputView.
                    // With no activity or focused view, the token is null.
                    inputMethodManager.HideSoftInputFromWindow(
                        Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.CurrentFocus?.WindowToken, HideSoftInputFlags.None);
                    // Clearing focus on the decor view drops focus from whichever view in the
                    // window holds it.
                    Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.Window?.DecorView.ClearFocus();
                }
            }
        }
#endif

        #endregion
    }
}
