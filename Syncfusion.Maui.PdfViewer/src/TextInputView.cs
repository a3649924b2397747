#if ANDROID
using Android.App;
#endif
#if ANDROID
using Android.Content;
#endif
#if ANDROID
using Android.OS;
#endif
#if ANDROID
using Android.Views.InputMethods;
#endif
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Handlers;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Entry used to edit the text of a text form field.
    /// </summary>
    internal class TextInputView : Entry
    {
        #region Fields

        /// <summary>
        /// The text field widget.
        /// </summary>
        private Widget? textFieldWidget;

        /// <summary>
        /// The text form field.
        /// </summary>
        private TextFormField? textField;

#if ANDROID
        /// <summary>
        /// The layout listener used to track the keyboard.
        /// </summary>
        private LayoutListener? _layoutListener;
#endif

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TextInputView"/> class.
        /// </summary>
        /// <param name="fieldWidget">The Text field widget view.</param>
        internal TextInputView(Widget fieldWidget)
        {
            // Non-text fields leave the entry unset up: no binding, listener or keyboard tap.
            if (fieldWidget.Field is TextFormField textField)
            {
                this.textField = textField;
                this.BindingContext = fieldWidget;
                this.SetBinding(Entry.TextColorProperty, "ForegroundColor");
                HorizontalTextAlignment = TextBoxWidgetView.GetTextAlignment(textField.TextAlignment);
                this.textFieldWidget = fieldWidget;
                FontSize = textField.FontSize * AnnotationConstants.PageSizeMultiplier;
                TextChanged += TextInputView_TextChanged;
                IsPassword = textField.IsPassword;

                // A maximum length of zero or less means no limit, so the entry's default is kept.
                if (textField.MaxLength > 0)
                    this.MaxLength = textField.MaxLength;

                Margin = new Thickness(0);
                IsSpellCheckEnabled = false;
                IsTextPredictionEnabled = false;
                VerticalTextAlignment = textField.IsMultiLine ? TextAlignment.Start : TextAlignment.Center;
                var tapGesture = new Microsoft.Maui.Controls.TapGestureRecognizer();
                // Tapping shows the keyboard directly, including when the entry already has focus
                // and no new focus event is raised.
                tapGesture.Tapped += (object? s, TappedEventArgs e) =>
                {
                    ShowKeyboard();
                };
                this.GestureRecognizers.Add(tapGesture);
                Unfocused += TextField_Unfocused;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Handles the event when the text of the text input view changes.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="TextChangedEventArgs"/> containing the event data.</param>
        private void TextInputView_TextChanged(object? sender, TextChangedEventArgs e)
        {
            if (textField != null)
            {
                textField.IntermediateText = e.NewTextValue;
            }
        }

        /// <summary>
        /// Handles the Unfocused event of the text field, hiding the keyboard.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event data.</param>
        private void TextField_Unfocused(object? sender, FocusEventArgs e)
        {
            HideKeyboard();
        }

        /// <summary>
        /// Shows the keyboard for interacting with the input control.
        /// </summary>
        internal void ShowKeyboard()
        {
            if (this.Handler != null)
            {
#if ANDROID
                if (this.Handler is EntryHandler entryHandler
                    && entryHandler.PlatformView is Android.Widget.TextView view)
                {
                    ShowKeyboard(view);
                }
#else
                this.Focus();
#endif
            }
        }

        /// <summary>
        /// Hides the keyboard of the input control.
        /// </summary>
        internal void HideKeyboard()
        {
            if (this.Handler != null)
            {
#if ANDROID
                if (this.Handler is EntryHandler entryHandler
                    && entryHandler.PlatformView is Android.Widget.TextView view)
                {
                    HideKeyboard(view);
                }
#else
                this.Unfocus();
#endif
            }
        }

#if ANDROID
        /// <summary>
        /// Shows the keyboard for the specified input view.
        /// </summary>
        /// <param name="inputView">The input view for which to show the keyboard.</param>
        private void ShowKeyboard(Android.Widget.TextView inputView)
        {
            if (inputView.Context == null)
                return;
            using (var inputMethodManager = (InputMethodManager?)inputView.Context.GetSystemService(Context.InputMethodService))
            {
                // Forced shows the keyboard even when the system would not show it on its own.
                inputMethodManager?.ShowSoftInput(inputView, ShowFlags.Forced);
            }
        }
#endif

#if ANDROID
        /// <summary>
        /// Hides the keyboard for the specified input view.
        /// </summary>
        /// <param name="inputView">The input view for which to hide the keyboard.</param>
        private void HideKeyboard(Android.Views.View inputView)
        {
            if (inputView.Context == null)
                return;

            using (var inputMethodManager = (InputMethodManager?)inputView.Context.GetSystemService(Context.InputMethodService))
            {
                if (inputMethodManager != null)
                {
                    // The token comes from whichever view currently has focus in the activity,
                    // which may not be this entry.
                    var windowToken = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.CurrentFocus?.WindowToken;
                    inputMethodManager.HideSoftInputFromWindow(windowToken, HideSoftInputFlags.None);
                    Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.Window?.DecorView.ClearFocus();
                }
            }
        }
#endif

        /// <summary>
        /// Handles the change of the handler for the text input view.
        /// </summary>
        protected override void OnHandlerChanged()
        {
            base.OnHandlerChanged();
            if (this.Handler != null)
            {
#if ANDROID
                if (this.Handler is EntryHandler handler)
                {
                    // Resource id zero clears the native background, which removes the underline.
                    handler.PlatformView.SetBackgroundResource(0); // to remove underline color

                    if (textField != null)
                    {
                        if (textField.IsMultiLine)
                        {
                            handler.PlatformView.SetSingleLine(false);
                            // Vertical padding of a fifth of the font size on each side, so 3 for
                            // a 15 point font.
                            handler.PlatformView.SetPadding(0, (int)(this.FontSize * 0.2), 0, (int)(this.FontSize * 0.2)); // This is set to align to center
                            // The listener returns false, so the default editor action handling
                            // still runs.
                            handler.PlatformView.SetOnEditorActionListener(new CusotmOnEditorActionListiner());
                        }
                        else if (textFieldWidget != null)
                            handler.PlatformView.SetPadding(0, (int)(((textFieldWidget.Bounds.Height) - (this.FontSize)) * AnnotationConstants.PageSizeMultiplier / 2), 0, 0);
                    }

                    Android.Widget.EditText? textView = handler.PlatformView;
                    if (textView != null && textFieldWidget != null)
                    {
                        Activity? activity = handler.PlatformView.Context as Activity;
                        if (activity != null)
                        {
                            LayoutListener layoutListener = new LayoutListener(textView, textFieldWidget);
                            // The listener watches the whole window so keyboard changes are
                            // detected from layout changes.
                            activity?.Window?.DecorView?.ViewTreeObserver?.AddOnGlobalLayoutListener(layoutListener);
                            this._layoutListener = layoutListener;
                        }
                        if (OperatingSystem.IsAndroidVersionAtLeast(29))
                        {
                            // Clearing the cursor drawable requires API 29 or later.
                            textView.TextCursorDrawable = null;
                        }
                        textView?.SetTextSize(Android.Util.ComplexUnitType.Dip, (float)this.FontSize);
                    }
                }
#endif
                // Cleared after first use, so a later handler change skips padding and does not
                // register another layout listener.
                textFieldWidget = null;
                if (textField != null)
                    Text = textField.Text;
            }
        }

#if ANDROID
        /// <summary>
        /// Clears the listeners attached to the text input view.
        /// </summary>
        private void ClearListeners()
        {
            if (this._layoutListener != null
                && this.Handler is EntryHandler nativeEntry)
            {
                Activity? activity = nativeEntry.PlatformView.Context as Activity;
                if (activity != null)
                {
                    // Removed through the activity's window, which is where it was added, so
                    // nothing keeps reporting to a disposed entry.
                    activity?.Window?.DecorView?.ViewTreeObserver?.RemoveOnGlobalLayoutListener(this._layoutListener);
                }
                this._layoutListener = null;
            }
        }
#else
        private void ClearListeners()
        {
            // Layout listeners are only registered on Android.
        }
#endif

        /// <summary>
        /// Dispose the Text Input View
        /// </summary>
        internal void Dispose()
        {
            textFieldWidget = null;
            textField = null;
            this.TextChanged -= TextInputView_TextChanged;
            Unfocused -= TextField_Unfocused;
            ClearListeners();
        }
        #endregion
    }
}
