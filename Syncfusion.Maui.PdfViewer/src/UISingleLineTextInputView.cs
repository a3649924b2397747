namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Single-line entry for a text form field whose typed text goes only to the field's
    /// IntermediateText.
    /// </summary>
    internal class UISingleLineTextInputView : Entry
    {
        #region Fields

        /// <summary>
        /// The text form field.
        /// </summary>
        private TextFormField? textField;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="UISingleLineTextInputView"/> class.
        /// </summary>
        /// <param name="fieldItem">The widget item.</param>
        internal UISingleLineTextInputView(Widget fieldItem)
        {
            if (fieldItem.Field is TextFormField textField)
            {
                this.textField = textField;
                this.BindingContext = fieldItem;
                // One-way binding to the widget's foreground color, the same color that
                // FormItem_PropertyChanged also sets.
                this.SetBinding(Entry.TextColorProperty, new Binding("ForegroundColor", source: fieldItem, mode: BindingMode.OneWay));
                HorizontalTextAlignment = TextBoxWidgetView.GetTextAlignment(textField.TextAlignment);
                IsPassword = textField.IsPassword;
                this.Text = textField.Text;
                if (textField.MaxLength > 0)
                    this.MaxLength = textField.MaxLength;
                Margin = new Thickness(0);
                FontSize = textField.FontSize * AnnotationConstants.PageSizeMultiplier;
                IsSpellCheckEnabled = false;
                IsTextPredictionEnabled = false;
                TextChanged += UISingleLineTextInputView_TextChanged;
                VerticalTextAlignment = TextAlignment.Center;
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// The event is raised when form item changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args.</param>
        private void FormItem_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ForegroundColor")
            {
                if (sender is Widget formItem)
                {
                    this.TextColor = formItem.ForegroundColor;
                }
            }
        }

        /// <summary>
        /// Releases the text changed handler and the field reference.
        /// </summary>
        internal void Dispose()
        {
            this.TextChanged -= UISingleLineTextInputView_TextChanged;
            textField = null;
        }
        
        private void UISingleLineTextInputView_TextChanged(object? sender, TextChangedEventArgs e)
        {
            if (textField != null)
            {
                // Only IntermediateText is set here; the field's Text is left as it was.
                textField.IntermediateText = e.NewTextValue;
            }
        }
        #endregion
    }
}
