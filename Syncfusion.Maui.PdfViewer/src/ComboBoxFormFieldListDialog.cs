using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a dialog for displaying and selecting items from a combo box form field list.
    /// </summary>
    /// <remarks>
    /// This class is used to display a dialog containing a list of items for form fields that support combo box selection.
    /// Users can select an item from the list to be assigned to the combo box form field.
    /// </remarks>
    /// <seealso cref="SfPdfViewer"/>
    /// <seealso cref="Grid"/>
    internal partial class ComboBoxFormFieldListDialog : Microsoft.Maui.Controls.Grid, IThemeElement
    {
        /// <summary>
        /// The background color of the combo box dialog container in Normal state.
        /// </summary>
        private static readonly BindableProperty ComboBoxDialogContainerBackgroundColorProperty = BindableProperty.Create(
            nameof(ComboBoxDialogContainerBackgroundColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Color.FromArgb("#F3EDF7"));

        /// <summary>
        /// The corner radius of the combo box dialog container.
        /// </summary>
        private static readonly BindableProperty ComboBoxDialogContainerCornerRadiusProperty = BindableProperty.Create(
            nameof(ComboBoxDialogContainerCornerRadius),
            typeof(double),
            typeof(ComboBoxFormFieldListDialog),
            24.0d);

        /// <summary>
        /// The background color of the list items in the combo box dialog in Normal state.
        /// </summary>
        private static readonly BindableProperty ComboBoxDialogListBackgroundNormalColorProperty = BindableProperty.Create(
            nameof(ComboBoxDialogListNormalBackgroundColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Colors.Transparent);

        /// <summary>
        /// The background color of the selected item in the combo box dialog.
        /// </summary>
        private static readonly BindableProperty ComboBoxDialogListBackgroundSelectedColorProperty = BindableProperty.Create(
            "ComboBoxDialogListBackgroundSelectedColor",
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Colors.Transparent);

        /// <summary>
        /// The text color of the list items in the combo box dialog in Normal state.
        /// </summary>
        private static readonly BindableProperty ComboBoxDialogListNormalTextColorProperty = BindableProperty.Create(
            nameof(ComboBoxDialogListNormalTextColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Colors.Black);

        /// <summary>
        /// The text color of the selected item in the combo box dialog.
        /// </summary>
        private static readonly BindableProperty ComboBoxDialogListSelectedTextColorProperty = BindableProperty.Create(
            nameof(ComboBoxDialogListSelectedTextColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Colors.Black);

        /// <summary>
        /// The text color of the OK button in Normal state.
        /// </summary>
        private static readonly BindableProperty OkButtonTextColorProperty = BindableProperty.Create(
            nameof(OkButtonTextColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Color.FromRgb(103, 80, 164));

        /// <summary>
        /// The text color of the OK button when hovered.
        /// </summary>
        private static readonly BindableProperty OkButtonHoverTextColorProperty = BindableProperty.Create(
            nameof(OkButtonHoverTextColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Color.FromRgb(103, 80, 164));

        /// <summary>
        /// The text color of the OK button when pressed.
        /// </summary>
        private static readonly BindableProperty OkButtonPressedTextColorProperty = BindableProperty.Create(
            nameof(OkButtonPressedTextColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Color.FromRgb(103, 80, 164));

        /// <summary>
        /// The text color of the OK button when disabled.
        /// </summary>
        private static readonly BindableProperty OkButtonDisabledTextColorProperty = BindableProperty.Create(
            nameof(OkButtonDisabledTextColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Color.FromRgba(28, 27, 31, 97));

        /// <summary>
        /// The border color of the OK button in Normal state.
        /// </summary>
        private static readonly BindableProperty OkButtonBorderColorProperty = BindableProperty.Create(
            nameof(OkButtonBorderColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Colors.Transparent);

        /// <summary>
        /// The border color of the OK button when hovered.
        /// </summary>
        private static readonly BindableProperty OkButtonHoverBorderColorProperty = BindableProperty.Create(
            nameof(OkButtonHoverBorderColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Colors.Transparent);

        /// <summary>
        /// The border color of the OK button when pressed.
        /// </summary>
        private static readonly BindableProperty OkButtonPressedBorderColorProperty = BindableProperty.Create(
            nameof(OkButtonPressedBorderColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Colors.Transparent);

        /// <summary>
        /// The border color of the OK button when disabled.
        /// </summary>
        private static readonly BindableProperty OkButtonDisabledBorderColorProperty = BindableProperty.Create(
            nameof(OkButtonDisabledBorderColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Colors.Transparent);

        /// <summary>
        /// The border thickness of the OK button in Normal state.
        /// </summary>
        private static readonly BindableProperty OkButtonBorderThicknessProperty = BindableProperty.Create(
            nameof(OkButtonBorderThickness),
            typeof(double),
            typeof(ComboBoxFormFieldListDialog),
            0.0d);

        /// <summary>
        /// The border thickness of the OK button when hovered.
        /// </summary>
        private static readonly BindableProperty OkButtonHoverBorderThicknessProperty = BindableProperty.Create(
            nameof(OkButtonHoverBorderThickness),
            typeof(double),
            typeof(ComboBoxFormFieldListDialog),
            0.0d);

        /// <summary>
        /// The border thickness of the OK button when pressed.
        /// </summary>
        private static readonly BindableProperty OkButtonPressedBorderThicknessProperty = BindableProperty.Create(
            nameof(OkButtonPressedBorderThickness),
            typeof(double),
            typeof(ComboBoxFormFieldListDialog),
            0.0d);

        /// <summary>
        /// The border thickness of the OK button when disabled.
        /// </summary>
        private static readonly BindableProperty OkButtonDisabledBorderThicknessProperty = BindableProperty.Create(
            nameof(OkButtonDisabledBorderThickness),
            typeof(double),
            typeof(ComboBoxFormFieldListDialog),
            0.0d);

        /// <summary>
        /// The background color of the OK button in Normal state.
        /// </summary>
        private static readonly BindableProperty OkButtonBackgroundColorProperty = BindableProperty.Create(
            nameof(OkButtonBackgroundColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Colors.Transparent);

        /// <summary>
        /// The background color of the OK button when hovered.
        /// </summary>
        private static readonly BindableProperty OkButtonHoverBackgroundColorProperty = BindableProperty.Create(
            nameof(OkButtonHoverBackgroundColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Color.FromRgba(103, 80, 164, 20));

        /// <summary>
        /// The background color of the OK button when pressed.
        /// </summary>
        private static readonly BindableProperty OkButtonPressedBackgroundColorProperty = BindableProperty.Create(
            nameof(OkButtonPressedBackgroundColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Color.FromRgba(103, 80, 164, 31));

        /// <summary>
        /// The background color of the OK button when disabled.
        /// </summary>
        private static readonly BindableProperty OkButtonDisabledBackgroundColorProperty = BindableProperty.Create(
            nameof(OkButtonDisabledBackgroundColor),
            typeof(Color),
            typeof(ComboBoxFormFieldListDialog),
            Colors.Transparent);

        /// <summary>
        /// The font size of the OK button text.
        /// </summary>
        private static readonly BindableProperty OkButtonFontSizeProperty = BindableProperty.Create(
            nameof(OkButtonFontSize),
            typeof(double),
            typeof(ComboBoxFormFieldListDialog),
            14.0d);

        /// <summary>
        /// The corner radius of the OK button.
        /// </summary>
        private static readonly BindableProperty OkButtonCornerRadiusProperty = BindableProperty.Create(
            nameof(OkButtonCornerRadius),
            typeof(double),
            typeof(ComboBoxFormFieldListDialog),
            20.0d);

        /// <summary>
        /// The text color of the Cancel button in Normal state.
        /// </summary>
        private static readonly BindableProperty CancelButtonTextColorProperty = BindableProperty.Create(
            nameof(CancelButtonTextColor),
            typeof(Color),
            typeof(PasswordDialogThemeSettings),
            Color.FromRgb(103, 80, 164));

        /// <summary>
        /// The text color of the Cancel button when hovered.
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverTextColorProperty = BindableProperty.Create(
            nameof(CancelButtonHoverTextColor),
            typeof(Color),
            typeof(PasswordDialogThemeSettings),
            Color.FromRgb(103, 80, 164));

        /// <summary>
        /// The text color of the Cancel button when pressed.
        /// </summary>
        private static readonly BindableProperty CancelButtonPressedTextColorProperty = BindableProperty.Create(
            nameof(CancelButtonPressedTextColor),
            typeof(Color),
            typeof(PasswordDialogThemeSettings),
            Color.FromRgb(103, 80, 164));

        /// <summary>
        /// The text color of the Cancel button when disabled.
        /// </summary>
        private static readonly BindableProperty CancelButtonDisabledTextColorProperty = BindableProperty.Create(
            nameof(CancelButtonDisabledTextColor),
            typeof(Color),
            typeof(PasswordDialogThemeSettings),
            Color.FromRgba(28, 27, 31, 97));

        /// <summary>
        /// The border color of the Cancel button in Normal state.
        /// </summary>
        private static readonly BindableProperty CancelButtonBorderColorProperty = BindableProperty.Create(
            nameof(CancelButtonBorderColor),
            typeof(Color),
            typeof(PasswordDialogThemeSettings),
            Colors.Transparent);

        /// <summary>
        /// The border color of the Cancel button when hovered.
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverBorderColorProperty = BindableProperty.Create(
            "CancelButtonHoverBorder",
            typeof(Color),
            typeof(PasswordDialogThemeSettings),
            Colors.Transparent);

        /// <summary>
        /// The border color of the Cancel button when pressed.
        /// </summary>
        private static readonly BindableProperty CancelButtonPressedBorderColorProperty = BindableProperty.Create(
            nameof(CancelButtonPressedBorderColor),
            typeof(Color),
            typeof(PasswordDialogThemeSettings),
            Colors.Transparent);

        /// <summary>
        /// The border color of the Cancel button when disabled.
        /// </summary>
        private static readonly BindableProperty CancelButtonDisabledBorderColorProperty = BindableProperty.Create(
            nameof(CancelButtonDisabledBorderColor),
            typeof(Color),
            typeof(PasswordDialogThemeSettings),
            Colors.Transparent);

        /// <summary>
        /// The border thickness of the Cancel button in Normal state.
        /// </summary>
        private static readonly BindableProperty CancelButtonBorderThicknessProperty = BindableProperty.Create(
            nameof(CancelButtonBorderThickness),
            typeof(double),
            typeof(PasswordDialogThemeSettings),
            0.0d);

        /// <summary>
        /// The border thickness of the Cancel button when hovered.
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverBorderThicknessProperty = BindableProperty.Create(
            nameof(CancelButtonHoverBorderThickness),
            typeof(double),
            typeof(PasswordDialogThemeSettings),
            0.0d);

        /// <summary>
        /// The border thickness of the Cancel button when pressed.
        /// </summary>
        private static readonly BindableProperty CancelButtonPressedBorderThicknessProperty = BindableProperty.Create(
            nameof(CancelButtonPressedBorderThickness),
            typeof(double),
            typeof(PasswordDialogThemeSettings),
            0.0d);

        /// <summary>
        /// The border thickness of the Cancel button when disabled.
        /// </summary>
        private static readonly BindableProperty CancelButtonDisabledBorderThicknessProperty = BindableProperty.Create(
            nameof(CancelButtonDisabledBorderThickness),
            typeof(double),
            typeof(PasswordDialogThemeSettings),
            0.0d);

        /// <summary>
        /// The background color of the Cancel button in Normal state.
        /// </summary>
        private static readonly BindableProperty CancelButtonBackgroundColorProperty = BindableProperty.Create(
            nameof(CancelButtonBackgroundColor),
            typeof(Color),
            typeof(PasswordDialogThemeSettings),
            Colors.Transparent);

        /// <summary>
        /// The background color of the Cancel button when hovered.
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverBackgroundColorProperty = BindableProperty.Create(
            nameof(CancelButtonHoverBackgroundColor),
            typeof(Color),
            typeof(PasswordDialogThemeSettings),
            Color.FromRgba(103, 80, 164, 20));

        /// <summary>
        /// The background color of the Cancel button when pressed.
        /// </summary>
        private static readonly BindableProperty CancelButtonPressedBackgroundColorProperty = BindableProperty.Create(
            nameof(CancelButtonPressedBackgroundColor),
            typeof(Color),
            typeof(PasswordDialogThemeSettings),
            Color.FromRgba(103, 80, 164, 31));

        /// <summary>
        /// The background color of the Cancel button when disabled.
        /// </summary>
        private static readonly BindableProperty CancelButtonDisabledBackgroundColorProperty = BindableProperty.Create(
            nameof(CancelButtonDisabledBackgroundColor),
            typeof(Color),
            typeof(PasswordDialogThemeSettings),
            Colors.Transparent);

        /// <summary>
        /// The font size of the Cancel button text.
        /// </summary>
        private static readonly BindableProperty CancelButtonFontSizeProperty = BindableProperty.Create(
            nameof(CancelButtonFontSize),
            typeof(double),
            typeof(PasswordDialogThemeSettings),
            14.0d);

        /// <summary>
        /// The corner radius of the Cancel button.
        /// </summary>
        private static readonly BindableProperty CancelButtonCornerRadiusProperty = BindableProperty.Create(
            nameof(CancelButtonCornerRadius),
            typeof(double),
            typeof(PasswordDialogThemeSettings),
            20.0d);

        /// <summary>
        /// The background color of the combo box dialog container in Normal state.
        /// </summary>
        internal Color ComboBoxDialogContainerBackgroundColor
        {
            get { return (Color)GetValue(ComboBoxDialogContainerBackgroundColorProperty); }
            set { SetValue(ComboBoxDialogContainerBackgroundColorProperty, value); }
        }

        /// <summary>
        /// The corner radius of the combo box dialog container.
        /// </summary>
        internal double ComboBoxDialogContainerCornerRadius
        {
            get { return (double)GetValue(ComboBoxDialogContainerCornerRadiusProperty); }
            set { SetValue(ComboBoxDialogContainerCornerRadiusProperty, value); }
        }

        /// <summary>
        /// The background color of the list items in the combo box dialog in Normal state.
        /// </summary>
        internal Color ComboBoxDialogListNormalBackgroundColor
        {
            get { return (Color)GetValue(ComboBoxDialogListBackgroundNormalColorProperty); }
            set { SetValue(ComboBoxDialogListBackgroundNormalColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color of the selected item in the combo box dialog.
        /// </summary>
        internal Color ComboBoxDialogListSelectedBackgroundColor
        {
            get { return (Color)GetValue(ComboBoxDialogListBackgroundSelectedColorProperty); }
            set { SetValue(ComboBoxDialogListBackgroundSelectedColorProperty, value); }
        }

        /// <summary>
        /// The text color of the list items in the combo box dialog in Normal state.
        /// </summary>
        internal Color ComboBoxDialogListNormalTextColor
        {
            get { return (Color)GetValue(ComboBoxDialogListNormalTextColorProperty); }
            set { SetValue(ComboBoxDialogListNormalTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color of the selected item in the combo box dialog.
        /// </summary>
        internal Color ComboBoxDialogListSelectedTextColor
        {
            get { return (Color)GetValue(ComboBoxDialogListSelectedTextColorProperty); }
            set { SetValue(ComboBoxDialogListSelectedTextColorProperty, value); }
        }

        /// <summary>
        /// The text color of the OK button in Normal state.
        /// </summary>
        internal Color OkButtonTextColor
        {
            get { return (Color)GetValue(OkButtonTextColorProperty); }
            set { SetValue(OkButtonTextColorProperty, value); }
        }

        /// <summary>
        /// The text color of the OK button when hovered.
        /// </summary>
        internal Color OkButtonHoverTextColor
        {
            get { return (Color)GetValue(OkButtonHoverTextColorProperty); }
            set { SetValue(OkButtonHoverTextColorProperty, value); }
        }

        /// <summary>
        /// The text color of the OK button when pressed.
        /// </summary>
        internal Color OkButtonPressedTextColor
        {
            get { return (Color)GetValue(OkButtonPressedTextColorProperty); }
            set { SetValue(OkButtonPressedTextColorProperty, value); }
        }

        /// <summary>
        /// The text color of the OK button when disabled.
        /// </summary>
        internal Color OkButtonDisabledTextColor
        {
            get { return (Color)GetValue(OkButtonDisabledTextColorProperty); }
            set { SetValue(OkButtonDisabledTextColorProperty, value); }
        }

        /// <summary>
        /// The border color of the OK button in Normal state.
        /// </summary>
        internal Color OkButtonBorderColor
        {
            get { return (Color)GetValue(OkButtonBorderColorProperty); }
            set { SetValue(OkButtonBorderColorProperty, value); }
        }

        /// <summary>
        /// The border color of the OK button when hovered.
        /// </summary>
        internal Color OkButtonHoverBorderColor
        {
            get { return (Color)GetValue(OkButtonHoverBorderColorProperty); }
            set { SetValue(OkButtonHoverBorderColorProperty, value); }
        }

        /// <summary>
        /// The border color of the OK button when pressed.
        /// </summary>
        internal Color OkButtonPressedBorderColor
        {
            get { return (Color)GetValue(OkButtonPressedBorderColorProperty); }
            set { SetValue(OkButtonPressedBorderColorProperty, value); }
        }

        /// <summary>
        /// The border color of the OK button when disabled.
        /// </summary>
        internal Color OkButtonDisabledBorderColor
        {
            get { return (Color)GetValue(OkButtonDisabledBorderColorProperty); }
            set { SetValue(OkButtonDisabledBorderColorProperty, value); }
        }

        /// <summary>
        /// The border thickness of the OK button in Normal state.
        /// </summary>
        internal double OkButtonBorderThickness
        {
            get { return (double)GetValue(OkButtonBorderThicknessProperty); }
            set { SetValue(OkButtonBorderThicknessProperty, value); }
        }

        /// <summary>
        /// The border thickness of the OK button when hovered.
        /// </summary>
        internal double OkButtonHoverBorderThickness
        {
            get { return (double)GetValue(OkButtonHoverBorderThicknessProperty); }
            set { SetValue(OkButtonHoverBorderThicknessProperty, value); }
        }

        /// <summary>
        /// The border thickness of the OK button when pressed.
        /// </summary>
        internal double OkButtonPressedBorderThickness
        {
            get { return (double)GetValue(OkButtonPressedBorderThicknessProperty); }
            set { SetValue(OkButtonPressedBorderThicknessProperty, value); }
        }

        /// <summary>
        /// The border thickness of the OK button when disabled.
        /// </summary>
        internal double OkButtonDisabledBorderThickness
        {
            get { return (double)GetValue(OkButtonDisabledBorderThicknessProperty); }
            set { SetValue(OkButtonDisabledBorderThicknessProperty, value); }
        }

        /// <summary>
        /// The background color of the OK button in Normal state.
        /// </summary>
        internal Color OkButtonBackgroundColor
        {
            get { return (Color)GetValue(OkButtonBackgroundColorProperty); }
            set { SetValue(OkButtonBackgroundColorProperty, value); }
        }

        /// <summary>
        /// The background color of the OK button when hovered.
        /// </summary>
        internal Color OkButtonHoverBackgroundColor
        {
            get { return (Color)GetValue(OkButtonHoverBackgroundColorProperty); }
            set { SetValue(OkButtonHoverBackgroundColorProperty, value); }
        }

        /// <summary>
        /// The background color of the OK button when pressed.
        /// </summary>
        internal Color OkButtonPressedBackgroundColor
        {
            get { return (Color)GetValue(OkButtonPressedBackgroundColorProperty); }
            set { SetValue(OkButtonPressedBackgroundColorProperty, value); }
        }

        /// <summary>
        /// The background color of the OK button when disabled.
        /// </summary>
        internal Color OkButtonDisabledBackgroundColor
        {
            get { return (Color)GetValue(OkButtonDisabledBackgroundColorProperty); }
            set { SetValue(OkButtonDisabledBackgroundColorProperty, value); }
        }

        /// <summary>
        /// The font size of the OK button text.
        /// </summary>
        internal double OkButtonFontSize
        {
            get { return (double)GetValue(OkButtonFontSizeProperty); }
            set { SetValue(OkButtonFontSizeProperty, value); }
        }

        /// <summary>
        /// The corner radius of the OK button.
        /// </summary>
        internal double OkButtonCornerRadius
        {
            get { return (double)GetValue(OkButtonCornerRadiusProperty); }
            set { SetValue(OkButtonCornerRadiusProperty, value); }
        }

        /// <summary>
        /// The text color of the Cancel button in Normal state.
        /// </summary>
        internal Color CancelButtonTextColor
        {
            get { return (Color)GetValue(CancelButtonTextColorProperty); }
            set { SetValue(CancelButtonTextColorProperty, value); }
        }

        /// <summary>
        /// The text color of the Cancel button when hovered.
        /// </summary>
        internal Color CancelButtonHoverTextColor
        {
            get { return (Color)GetValue(CancelButtonHoverTextColorProperty); }
            set { SetValue(CancelButtonHoverTextColorProperty, value); }
        }

        /// <summary>
        /// The text color of the Cancel button when pressed.
        /// </summary>
        internal Color CancelButtonPressedTextColor
        {
            get { return (Color)GetValue(CancelButtonPressedTextColorProperty); }
            set { SetValue(CancelButtonPressedTextColorProperty, value); }
        }

        /// <summary>
        /// The text color of the Cancel button when disabled.
        /// </summary>
        internal Color CancelButtonDisabledTextColor
        {
            get { return (Color)GetValue(CancelButtonDisabledTextColorProperty); }
            set { SetValue(CancelButtonDisabledTextColorProperty, value); }
        }

        /// <summary>
        /// The border color of the Cancel button in Normal state.
        /// </summary>
        internal Color CancelButtonBorderColor
        {
            get { return (Color)GetValue(CancelButtonBorderColorProperty); }
            set { SetValue(CancelButtonBorderColorProperty, value); }
        }

        /// <summary>
        /// The border color of the Cancel button when hovered.
        /// </summary>
        internal Color CancelButtonHoverBorderColor
        {
            get { return (Color)GetValue(CancelButtonHoverBorderColorProperty); }
            set { SetValue(CancelButtonHoverBorderColorProperty, value); }
        }

        /// <summary>
        /// The border color of the Cancel button when pressed.
        /// </summary>
        internal Color CancelButtonPressedBorderColor
        {
            get { return (Color)GetValue(CancelButtonPressedBorderColorProperty); }
            set { SetValue(CancelButtonPressedBorderColorProperty, value); }
        }

        /// <summary>
        /// The border color of the Cancel button when disabled.
        /// </summary>
        internal Color CancelButtonDisabledBorderColor
        {
            get { return (Color)GetValue(CancelButtonDisabledBorderColorProperty); }
            set { SetValue(CancelButtonDisabledBorderColorProperty, value); }
        }

        /// <summary>
        /// The border thickness of the Cancel button in Normal state.
        /// </summary>
        internal double CancelButtonBorderThickness
        {
            get { return (double)GetValue(CancelButtonBorderThicknessProperty); }
            set { SetValue(CancelButtonBorderThicknessProperty, value); }
        }

        /// <summary>
        /// The border thickness of the Cancel button when hovered.
        /// </summary>
        internal double CancelButtonHoverBorderThickness
        {
            get { return (double)GetValue(CancelButtonHoverBorderThicknessProperty); }
            set { SetValue(CancelButtonHoverBorderThicknessProperty, value); }
        }

        /// <summary>
        /// The border thickness of the Cancel button when pressed.
        /// </summary>
        internal double CancelButtonPressedBorderThickness
        {
            get { return (double)GetValue(CancelButtonPressedBorderThicknessProperty); }
            set { SetValue(CancelButtonPressedBorderThicknessProperty, value); }
        }

        /// <summary>
        /// The border thickness of the Cancel button when disabled.
        /// </summary>
        internal double CancelButtonDisabledBorderThickness
        {
            get { return (double)GetValue(CancelButtonDisabledBorderThicknessProperty); }
            set { SetValue(CancelButtonDisabledBorderThicknessProperty, value); }
        }

        /// <summary>
        /// The background color of the Cancel button in Normal state.
        /// </summary>
        internal Color CancelButtonBackgroundColor
        {
            get { return (Color)GetValue(CancelButtonBackgroundColorProperty); }
            set { SetValue(CancelButtonBackgroundColorProperty, value); }
        }

        /// <summary>
        /// The background color of the Cancel button when hovered.
        /// </summary>
        internal Color CancelButtonHoverBackgroundColor
        {
            get { return (Color)GetValue(CancelButtonHoverBackgroundColorProperty); }
            set { SetValue(CancelButtonHoverBackgroundColorProperty, value); }
        }

        /// <summary>
        /// The background color of the Cancel button when pressed.
        /// </summary>
        internal Color CancelButtonPressedBackgroundColor
        {
            get { return (Color)GetValue(CancelButtonPressedBackgroundColorProperty); }
            set { SetValue(CancelButtonPressedBackgroundColorProperty, value); }
        }

        /// <summary>
        /// The background color of the Cancel button when disabled.
        /// </summary>
        internal Color CancelButtonDisabledBackgroundColor
        {
            get { return (Color)GetValue(CancelButtonDisabledBackgroundColorProperty); }
            set { SetValue(CancelButtonDisabledBackgroundColorProperty, value); }
        }

        /// <summary>
        /// The font size of the Cancel button text.
        /// </summary>
        internal double CancelButtonFontSize
        {
            get { return (double)GetValue(CancelButtonFontSizeProperty); }
            set { SetValue(CancelButtonFontSizeProperty, value); }
        }

        /// <summary>
        /// The corner radius of the Cancel button.
        /// </summary>
        internal double CancelButtonCornerRadius
        {
            get { return (double)GetValue(CancelButtonCornerRadiusProperty); }
            set { SetValue(CancelButtonCornerRadiusProperty, value); }
        }
    }
}
