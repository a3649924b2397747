using System.ComponentModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Hosts the text entry for a text form field and keeps the entry and the field's text,
    /// read-only and hidden states in sync.
    /// </summary>
    internal class TextBoxWidgetView : FormWidgetView
    {
        #region Fields

        /// <summary>
        /// Text input view.
        /// </summary>
        private InputView? textInputView;

        /// <summary>
        /// Form field input layout.
        /// </summary>
        SfTextInputLayout? layout;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxWidgetView"/> class.
        /// </summary>
        /// <param name="fieldItem">The widget item</param>
        internal TextBoxWidgetView(Widget fieldItem) : base(fieldItem)
        {
            this.Widget.PropertyChanged += Widget_PropertyChanged;
            // Input goes to the child entry, and taps reach the entry through OnTap.
            InputTransparent = true;
        }
        #endregion

        #region Methods

        /// <summary>
        /// The method is called when tap.
        /// </summary>
        /// <param name="tapPoint">The tap point.</param>
        internal override void OnTap(Point tapPoint)
        {
            base.OnTap(tapPoint);
            this.textInputView?.Focus();
        }

        /// <summary>
        /// Widget property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args.</param>
        private void Widget_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            this.BackgroundColor = this.Widget.BackgroundColor;
        }

        /// <summary>
        /// The method is called when the size of the field changes.
        /// </summary>
        /// <param name="width">The new width allocated to the widget control.</param>
        /// <param name="height">The new height allocated to the widget control.</param>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Padding equals the scaled border width so the entry sits inside the border.
            Padding = (float)(this.Widget.BorderWidth * AnnotationConstants.PageSizeMultiplier);
            // The entry is created and added on the first size allocation only.
            if (this.textInputView == null)
                Initialize();
        }

        /// <summary>
        /// The method is called when field properties changes.
        /// </summary>
        /// <param name="propertyName"></param>
        internal override void OnFieldPropertyChanged(string propertyName)
        {
            base.OnFieldPropertyChanged(propertyName);
            if (textInputView != null && this.Widget.Field is TextFormField textField)
            {
                if (propertyName == "Text")
                    DispatcherUtils.Dispatch(this, () => textInputView.Text = textField.Text);
                else if (propertyName == "ReadOnly")
                    DispatcherUtils.Dispatch(this, () => textInputView.IsReadOnly = textField.ReadOnly);
                else if (propertyName == "IsHidden")
                    DispatcherUtils.Dispatch(this, () => textInputView.IsVisible = !textField.IsHidden);  
            }
        }

        /// <summary>
        /// The method is called when form field click to remove focus.
        /// </summary>
        internal void RemoveFocus()
        {
            if (this.textInputView is TextInputView nativeInput)
            {
                // The keyboard is hidden before unfocusing so it does not stay open after focus
                // moves away.
                nativeInput.HideKeyboard();
            }
            this.textInputView?.Unfocus();
        }

        /// <summary>
        /// Initialize the text input view.
        /// </summary>
        private void Initialize()
        {
            this.textInputView = new TextInputView(this.Widget);

            if (this.textInputView != null)
            {
                textInputView.IsReadOnly = this.Widget.Field.ReadOnly;
                this.textInputView.Unfocused += TextInputView_Unfocused;
                this.textInputView.Focused += TextInputView_Focused;
                this.textInputView.ParentChanged += TextInputView_ParentChanged;
                Children.Add(textInputView);
            }
        }

        /// <summary>
        /// Handles layout changes of a text input view by removing it and adding a scrollable container if necessary.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private async void TextInputView_ParentChanged(object? sender, EventArgs e)
        {
            var textInputView = sender as TextInputView;
            // Reacts only when the entry has just been added directly to this view, not when it is
            // placed into the scroll view below.
            if ((textInputView != null) && (textInputView.Parent == this))
            {
                // The delay lets the entry settle into the layout before it is moved.
                await Task.Delay(500);
                if ((this.Widget.Field is TextFormField textField) && textField.IsMultiLine && textField.IsScrollable)
                {
                    // Multi-line scrollable fields are wrapped in a scroll view so text taller
                    // than the widget can be scrolled.
                    this.Children.Remove(textInputView);
                    ScrollView scrollView = new ScrollView();
                    scrollView.VerticalScrollBarVisibility = ScrollBarVisibility.Never;
                    scrollView.Content = textInputView;
                    this.Children.Add(scrollView);
                }
            }
        }

        /// <summary>
        /// Gets MAUI text alignment based on PDF text alignment.
        /// </summary>
        /// <param name="pdfTextAlignment"></param>
        /// <returns> Returns the corresponding MAUI TextAlignment value.</returns>
        internal static Microsoft.Maui.TextAlignment GetTextAlignment(PdfTextAlignment pdfTextAlignment)
        {
            switch (pdfTextAlignment)
            {
                case PdfTextAlignment.Left:
                    return Microsoft.Maui.TextAlignment.Start;
                case PdfTextAlignment.Right:
                    return Microsoft.Maui.TextAlignment.End;
                case PdfTextAlignment.Center:
                    return Microsoft.Maui.TextAlignment.Center;
                // Any other alignment falls back to start, the same as left.
                default:
                    return Microsoft.Maui.TextAlignment.Start;
            }
        }

        /// <summary>
        /// Handles the focused event by updating the form field to indicate focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextInputView_Focused(object? sender, FocusEventArgs e)
        {
            this.Widget.Field.OnFocusChanged(true);
        }

        /// <summary>
        /// Handles unfocused events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextInputView_Unfocused(object? sender, FocusEventArgs e)
        {
            if (this.textInputView != null && this.Widget.Field is TextFormField textField)
                textField.Text = this.textInputView.Text;
            this.Widget.Field.OnFocusChanged(false);
        }

        /// <summary>
        /// Disposes the resources used by the TextBoxWidgetView class.
        /// </summary>
        internal void Dispose()
        {
            this.Widget.PropertyChanged -= Widget_PropertyChanged;
            if (this.textInputView != null)
            {
                this.textInputView.Unfocused -= TextInputView_Unfocused;
                this.textInputView.Focused -= TextInputView_Focused;
                this.textInputView.ParentChanged -= TextInputView_ParentChanged;
            }

            if (layout != null)
            {
                layout = null;
            }
            base.Dispose();

            // The entry is removed by type, because it may sit directly among the children or
            // inside a scroll view.
            for (int i = 0; i < Children.Count; i++)
            {
                if (Children[i] is TextInputView view)
                {
                    base.Children.Remove(view);
                    view.Dispose();
                }
            }
            for (int i = 0; i < Children.Count; i++)
            {
                if (Children[i] is UISingleLineTextInputView view)
                {
                    base.Children.Remove(view);
                    view.Dispose();
                }
            }

            this.textInputView = null;
            this.Children.Clear();
            Clear();
            Handler?.DisconnectHandler();
        }
        #endregion
    }
}
