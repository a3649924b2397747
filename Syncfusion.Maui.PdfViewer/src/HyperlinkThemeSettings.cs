using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a class that defines the styles used in the hyperlink dialog,
    /// including colors, sizes, fonts, and other visual properties.
    /// </summary>
    internal class HyperlinkThemeSettings : HyperlinkDialog, IThemeElement
    {
        #region Bindable Properties

        /// <summary>
        /// Defines the color of the 'Open Hyperlink' button text.
        /// </summary>
        private static readonly BindableProperty OpenButtonTextColorProperty = BindableProperty.Create(nameof(OpenButtonTextColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromRgb(103, 80, 164));

        /// <summary>
        /// Defines the color of the 'Open Hyperlink' button text used on hovering.
        /// </summary>
        private static readonly BindableProperty OpenButtonHoverTextColorProperty = BindableProperty.Create(nameof(OpenButtonHoverTextColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromRgb(103, 80, 164));

        /// <summary>
        /// Defines the color of the 'Open Hyperlink' button text used on pressing.
        /// </summary>
        private static readonly BindableProperty OpenButtonPressedTextColorProperty = BindableProperty.Create(nameof(OpenButtonPressedTextColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromRgb(103, 80, 164));

        /// <summary>
        /// Defines the color of the 'Open Hyperlink' button text when disabled.
        /// </summary>
        private static readonly BindableProperty OpenButtonDisabledTextColorProperty = BindableProperty.Create(nameof(OpenButtonDisabledTextColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromRgba(28, 27, 31, 97));

        /// <summary>
        /// Defines the border color of the 'Open Hyperlink' button.
        /// </summary>
        private static readonly BindableProperty OpenButtonBorderColorProperty = BindableProperty.Create(nameof(OpenButtonBorderColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the border color of the 'Open Hyperlink' button when hovering.
        /// </summary>
        private static readonly BindableProperty OpenButtonHoverBorderColorProperty = BindableProperty.Create(nameof(OpenButtonHoverBorderColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the border color of the 'Open Hyperlink' button when pressed.
        /// </summary>
        private static readonly BindableProperty OpenButtonPressedBorderColorProperty = BindableProperty.Create(nameof(OpenButtonPressedBorderColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the border color of the 'Open Hyperlink' button when disabled.
        /// </summary>
        private static readonly BindableProperty OpenButtonDisabledBorderColorProperty = BindableProperty.Create(nameof(OpenButtonDisabledBorderColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the border thickness of the 'Open Hyperlink' button.
        /// </summary>
        private static readonly BindableProperty OpenButtonBorderThicknessProperty = BindableProperty.Create(nameof(OpenButtonBorderThickness), typeof(double), typeof(HyperlinkThemeSettings), 0d);

        /// <summary>
        /// Defines the border thickness of the 'Open Hyperlink' button used on hovering.
        /// </summary>
        private static readonly BindableProperty OpenButtonHoverBorderThicknessProperty = BindableProperty.Create(nameof(OpenButtonHoverBorderThickness), typeof(double), typeof(HyperlinkThemeSettings), 0d);

        /// <summary>
        /// Defines the border thickness of the 'Open Hyperlink' button used on pressing.
        /// </summary>
        private static readonly BindableProperty OpenButtonPressedBorderThicknessProperty = BindableProperty.Create(nameof(OpenButtonPressedBorderThickness), typeof(double), typeof(HyperlinkThemeSettings), 0d);

        /// <summary>
        /// Defines the border thickness of the 'Open Hyperlink' button used when disabled.
        /// </summary>
        private static readonly BindableProperty OpenButtonDisabledBorderThicknessProperty = BindableProperty.Create(nameof(OpenButtonDisabledBorderThickness), typeof(double), typeof(HyperlinkThemeSettings), 0d);

        /// <summary>
        /// Defines the background color of the 'Open Hyperlink' button.
        /// </summary>
        private static readonly BindableProperty OpenButtonBackgroundColorProperty = BindableProperty.Create(nameof(OpenButtonBackgroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the background color of the 'Open Hyperlink' button when hovering.
        /// </summary>
        private static readonly BindableProperty OpenButtonHoverBackgroundColorProperty = BindableProperty.Create(nameof(OpenButtonHoverBackgroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromRgba(103, 80, 164, 20));

        /// <summary>
        /// Defines the background color of the 'Open Hyperlink' button when pressed.
        /// </summary>
        private static readonly BindableProperty OpenButtonPressedBackgroundColorProperty = BindableProperty.Create(nameof(OpenButtonPressedBackgroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromRgba(103, 80, 164, 31));

        /// <summary>
        /// Defines the background color of the 'Open Hyperlink' button when disabled.
        /// </summary>
        private static readonly BindableProperty OpenButtonDisabledBackgroundColorProperty = BindableProperty.Create(nameof(OpenButtonDisabledBackgroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the font size of the 'Open Hyperlink' button.
        /// </summary>
        private static readonly BindableProperty OpenButtonFontSizeProperty = BindableProperty.Create(nameof(OpenButtonFontSize), typeof(double), typeof(HyperlinkThemeSettings), 14d);

        /// <summary>
        /// Defines the corner radius applied to the 'Open Hyperlink' button.
        /// </summary>
        private static readonly BindableProperty OpenButtonCornerRadiusProperty = BindableProperty.Create(nameof(OpenButtonCornerRadius), typeof(double), typeof(HyperlinkThemeSettings), 20d);

        /// <summary>
        /// Defines the text color of the 'Cancel Hyperlink' button.
        /// </summary>
        private static readonly BindableProperty CancelButtonTextColorProperty = BindableProperty.Create(nameof(CancelButtonTextColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromRgb(103, 80, 164));

        /// <summary>
        /// Defines the color of the 'Cancel Hyperlink' button text used on hovering.
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverTextColorProperty = BindableProperty.Create(nameof(CancelButtonHoverTextColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromRgb(103, 80, 164));

        /// <summary>
        /// Defines the text color of the 'Cancel Hyperlink' button when pressed.
        /// </summary>
        private static readonly BindableProperty CancelButtonPressedTextColorProperty = BindableProperty.Create(nameof(CancelButtonPressedTextColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromRgb(103, 80, 164));

        /// <summary>
        /// Defines the text color of the 'Cancel Hyperlink' button when disabled.
        /// </summary>
        private static readonly BindableProperty CancelButtonDisabledTextColorProperty = BindableProperty.Create(nameof(CancelButtonDisabledTextColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromRgba(28, 27, 31, 97));

        /// <summary>
        /// Defines the border color of the 'Cancel Hyperlink' button.
        /// </summary>
        private static readonly BindableProperty CancelButtonBorderColorProperty = BindableProperty.Create(nameof(CancelButtonBorderColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the border color of the 'Cancel Hyperlink' button when hovering.
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverBorderColorProperty = BindableProperty.Create("CancelButtonHoverBorder", typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the property of  border color of the 'Cancel Hyperlink' button when pressed.
        /// </summary>
        private static readonly BindableProperty CancelButtonPressedBorderColorProperty = BindableProperty.Create(nameof(CancelButtonPressedBorderColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the border color of the 'Cancel Hyperlink' button when disabled.
        /// </summary>
        private static readonly BindableProperty CancelButtonDisabledBorderColorProperty = BindableProperty.Create(nameof(CancelButtonDisabledBorderColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the border thickness of the 'Cancel Hyperlink' button.
        /// </summary>
        private static readonly BindableProperty CancelButtonBorderThicknessProperty = BindableProperty.Create(nameof(CancelButtonBorderThickness), typeof(double), typeof(HyperlinkThemeSettings), 0d);

        /// <summary>
        /// Defines the border thickness of the 'Cancel Hyperlink' button used on hovering.
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverBorderThicknessProperty = BindableProperty.Create(nameof(CancelButtonHoverBorderThickness), typeof(double), typeof(HyperlinkThemeSettings), 0d);

        /// <summary>
        /// Defines the border thickness of the 'Cancel Hyperlink' button used on pressing.
        /// </summary>
        private static readonly BindableProperty CancelButtonPressedBorderThicknessProperty = BindableProperty.Create(nameof(CancelButtonPressedBorderThickness), typeof(double), typeof(HyperlinkThemeSettings), 0d);

        /// <summary>
        /// Defines the border thickness of the 'Cancel Hyperlink' button when disabled.
        /// </summary>
        private static readonly BindableProperty CancelButtonDisabledBorderThicknessProperty = BindableProperty.Create(nameof(CancelButtonDisabledBorderThickness), typeof(double), typeof(HyperlinkThemeSettings), 0d);

        /// <summary>
        /// Defines the background color of the 'Cancel Hyperlink' button.
        /// </summary>
        private static readonly BindableProperty CancelButtonBackgroundColorProperty = BindableProperty.Create(nameof(CancelButtonBackgroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the background color of the 'Cancel Hyperlink' button used on hovering.
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverBackgroundColorProperty = BindableProperty.Create(nameof(CancelButtonHoverBackgroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromRgba(103, 80, 164, 20));

        /// <summary>
        /// Defines the background color of the 'Cancel Hyperlink' button when pressed.
        /// </summary>
        private static readonly BindableProperty CancelButtonPressedBackgroundColorProperty = BindableProperty.Create(nameof(CancelButtonPressedBackgroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromRgba(103, 80, 164, 31));

        /// <summary>
        /// Defines the background color of the 'Cancel Hyperlink' button when disabled.
        /// </summary>
        private static readonly BindableProperty CancelButtonDisabledBackgroundColorProperty = BindableProperty.Create(nameof(CancelButtonDisabledBackgroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the font size of the 'Cancel Hyperlink' button.
        /// </summary>
        private static readonly BindableProperty CancelButtonFontSizeProperty = BindableProperty.Create(nameof(CancelButtonFontSize), typeof(double), typeof(HyperlinkThemeSettings), 14d);

        /// <summary>
        /// Defines the corner radius applied to the 'Cancel Hyperlink' button.
        /// </summary>
        private static readonly BindableProperty CancelButtonCornerRadiusProperty = BindableProperty.Create(nameof(CancelButtonCornerRadius), typeof(double), typeof(HyperlinkThemeSettings), 20d);

        /// <summary>
        /// Defines the border color of the 'Close Hyperlink' button icon.
        /// </summary>
        private static readonly BindableProperty CloseButtonIconBorderColorProperty = BindableProperty.Create(nameof(CloseButtonIconBorderColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the border color of the 'Close Hyperlink' button icon used on hovering.
        /// </summary>
        private static readonly BindableProperty CloseButtonHoverIconBorderColorProperty = BindableProperty.Create("CloseButtonHoverIconBorder", typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the border color of the 'Close Hyperlink' button icon when pressed.
        /// </summary>
        private static readonly BindableProperty CloseButtonPressedIconBorderColorProperty = BindableProperty.Create(nameof(CloseButtonPressedIconBorderColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the border thickness of the 'Close Hyperlink' button icon.
        /// </summary>
        private static readonly BindableProperty CloseButtonIconBorderThicknessProperty = BindableProperty.Create(nameof(CloseButtonIconBorderThickness), typeof(double), typeof(HyperlinkThemeSettings), 0d);

        /// <summary>
        /// Defines the border thickness of the 'Close Hyperlink' button icon used on hovering.
        /// </summary>
        private static readonly BindableProperty CloseButtonHoverIconBorderThicknessProperty = BindableProperty.Create(nameof(CloseButtonHoverIconBorderThickness), typeof(double), typeof(HyperlinkThemeSettings), 0d);

        /// <summary>
        /// Defines the border thickness of the 'Close Hyperlink' button icon used on pressing.
        /// </summary>
        private static readonly BindableProperty CloseButtonPressedIconBorderThicknessProperty = BindableProperty.Create(nameof(CloseButtonPressedIconBorderThickness), typeof(double), typeof(HyperlinkThemeSettings), 0d);

        /// <summary>
        /// Defines the background color of the 'Close Hyperlink' button.
        /// </summary>
        private static readonly BindableProperty CloseButtonBackgroundColorProperty = BindableProperty.Create(nameof(CloseButtonBackgroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the background color of the 'Close Hyperlink' button used on hovering.
        /// </summary>
        private static readonly BindableProperty CloseButtonHoverBackgroundColorProperty = BindableProperty.Create(nameof(CloseButtonHoverBackgroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromRgba(73, 69, 79, 20));

        /// <summary>
        /// Defines the background color of the 'Close Hyperlink' button when pressed.
        /// </summary>
        private static readonly BindableProperty CloseButtonPressedBackgroundColorProperty = BindableProperty.Create(nameof(CloseButtonPressedBackgroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromRgba(73, 69, 79, 31));

        /// <summary>
        /// Defines the font size of the 'Close Hyperlink' button.
        /// </summary>
        private static readonly BindableProperty CloseButtonFontSizeProperty = BindableProperty.Create(nameof(CloseButtonFontSize), typeof(double), typeof(HyperlinkThemeSettings), 24d);

        /// <summary>
        /// Defines the icon foreground color of the 'Close Hyperlink' button.
        /// </summary>
        private static readonly BindableProperty CloseButtonIconForegroundColorProperty = BindableProperty.Create(nameof(CloseButtonIconForegroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromArgb("#49454F"));

        /// <summary>
        /// Defines the icon foreground color of the 'Close Hyperlink' button used on hovering.
        /// </summary>
        private static readonly BindableProperty CloseButtonHoverIconForegroundColorProperty = BindableProperty.Create(nameof(CloseButtonHoverIconForegroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromArgb("#49454F"));

        /// <summary>
        /// Defines the icon foreground color of the 'Close Hyperlink' button used when pressed.
        /// </summary>
        private static readonly BindableProperty CloseButtonPressedIconForegroundColorProperty = BindableProperty.Create(nameof(CloseButtonPressedIconForegroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromArgb("#49454F"));

        /// <summary>
        /// Defines the font size of the 'Hyperlink' dialog title.
        /// </summary>
        private static readonly BindableProperty DialogTitleFontSizeProperty = BindableProperty.Create(nameof(DialogTitleFontSize), typeof(double), typeof(HyperlinkThemeSettings), 18d);

        /// <summary>
        /// Defines the text color of the 'Hyperlink' dialog title.
        /// </summary>
        private static readonly BindableProperty DialogTitleTextColorProperty = BindableProperty.Create(nameof(DialogTitleTextColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromArgb("#1C1B1F"));

        /// <summary>
        /// Defines the font size of the 'Hyperlink' dialog description.
        /// </summary>
        private static readonly BindableProperty DialogDescriptionFontSizeProperty = BindableProperty.Create(nameof(DialogDescriptionFontSize), typeof(double), typeof(HyperlinkThemeSettings), 14d);

        /// <summary>
        /// Defines the text color of the 'Hyperlink' dialog description.
        /// </summary>
        private static readonly BindableProperty DialogDescriptionTextColorProperty = BindableProperty.Create(nameof(DialogDescriptionTextColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromArgb("#49454F"));

        /// <summary>
        /// Defines the corner radius of the 'Hyperlink' dialog.
        /// </summary>
        private static readonly BindableProperty DialogCornerRadiusProperty = BindableProperty.Create(nameof(DialogCornerRadius), typeof(double), typeof(HyperlinkThemeSettings), 28d);

        /// <summary>
        /// Defines the background color of the 'Hyperlink' dialog.
        /// </summary>
        private static readonly BindableProperty DialogBackgroundColorProperty = BindableProperty.Create(nameof(DialogBackgroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromArgb("#F3EDF7"));

        /// <summary>
        /// Defines the border color of the 'Hyperlink' dialog.
        /// </summary>
        private static readonly BindableProperty DialogBorderColorProperty = BindableProperty.Create(nameof(DialogBorderColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent);

        /// <summary>
        /// Defines the border thickness of the 'Hyperlink' dialog.
        /// </summary>
        private static readonly BindableProperty DialogBorderThicknessProperty = BindableProperty.Create(nameof(DialogBorderThickness), typeof(double), typeof(HyperlinkThemeSettings), 0d);

        #endregion

        #region Internal Properties

        #region Open Button Colors

        /// <summary>
        /// Gets or sets the Open Button text color used in the Hyperlink dialog.
        /// </summary>
        internal Color OpenButtonTextColor
        {
            // Returns whatever is currently stored, whether that is the theme resource or the
            // registration default. The cast requires a Color instance, so a null or non-Color
            // resource value is not converted here.
            get => (Color)GetValue(OpenButtonTextColorProperty);
            set => SetValue(OpenButtonTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the Open Button text color when hovered in the Hyperlink dialog.
        /// </summary>
        internal Color OpenButtonHoverTextColor
        {
            get => (Color)GetValue(OpenButtonHoverTextColorProperty);
            set => SetValue(OpenButtonHoverTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the Open Button text color when pressed in the Hyperlink dialog.
        /// </summary>
        internal Color OpenButtonPressedTextColor
        {
            get => (Color)GetValue(OpenButtonPressedTextColorProperty);
            set => SetValue(OpenButtonPressedTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the Open Button text color when disabled in the Hyperlink dialog.
        /// </summary>
        internal Color OpenButtonDisabledTextColor
        {
            // Shared pattern for every getter in this class: an unboxing cast of the stored
            // object. The stored type must match the type passed to BindableProperty.Create.
            get => (Color)GetValue(OpenButtonDisabledTextColorProperty);
            set => SetValue(OpenButtonDisabledTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the Open Button border color used in the Hyperlink dialog.
        /// </summary>
        internal Color OpenButtonBorderColor
        {
            get
            {
                // The default is transparent, so with thickness 0 nothing is drawn until a theme
                // sets both values.
                return (Color)GetValue(OpenButtonBorderColorProperty);
            }

            set
            {
                SetValue(OpenButtonBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color of the Open Button used on hovering in the Hyperlink dialog.
        /// </summary>
        internal Color OpenButtonHoverBorderColor
        {
            get
            {
                return (Color)GetValue(OpenButtonHoverBorderColorProperty);
            }

            set
            {
                SetValue(OpenButtonHoverBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color of the Open Button pressed in the Hyperlink dialog.
        /// </summary>
        internal Color OpenButtonPressedBorderColor
        {
            get
            {
                return (Color)GetValue(OpenButtonPressedBorderColorProperty);
            }

            set
            {
                SetValue(OpenButtonPressedBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color of the disabled Open Button in the Hyperlink dialog.
        /// </summary>
        internal Color OpenButtonDisabledBorderColor
        {
            get
            {
                return (Color)GetValue(OpenButtonDisabledBorderColorProperty);
            }

            set
            {
                SetValue(OpenButtonDisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness of the Open Button used in the Hyperlink dialog.
        /// </summary>
        internal double OpenButtonBorderThickness
        {
            get
            {
                // The default is 0. Negative values are not rejected here; the property passes
                // through whatever it is given.
                return (double)GetValue(OpenButtonBorderThicknessProperty);
            }
            set
            {
                SetValue(OpenButtonBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness of the Open Button on mouse hover in the Hyperlink dialog.
        /// </summary>
        internal double OpenButtonHoverBorderThickness
        {
            get
            {
                return (double)GetValue(OpenButtonHoverBorderThicknessProperty);
            }
            set
            {
                SetValue(OpenButtonHoverBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness of the Open Button on pressed in the Hyperlink dialog.
        /// </summary>
        internal double OpenButtonPressedBorderThickness
        {
            get
            {
                return (double)GetValue(OpenButtonPressedBorderThicknessProperty);
            }
            set
            {
                SetValue(OpenButtonPressedBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness of the disabled Open Button in the Hyperlink dialog.
        /// </summary>
        internal double OpenButtonDisabledBorderThickness
        {
            get
            {
                return (double)GetValue(OpenButtonDisabledBorderThicknessProperty);
            }
            set
            {
                SetValue(OpenButtonDisabledBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the Open Button used in the Hyperlink dialog.
        /// </summary>
        internal Color OpenButtonBackgroundColor
        {
            get
            {
                // The normal background defaults to transparent. Only the hover and pressed
                // defaults add a tint.
                return (Color)GetValue(OpenButtonBackgroundColorProperty);
            }
            set
            {
                SetValue(OpenButtonBackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the Open Button used on hovering in the Hyperlink dialog.
        /// </summary>
        internal Color OpenButtonHoverBackgroundColor
        {
            get
            {
                // The default is the text color at alpha 20/255, about 8% opacity.
                return (Color)GetValue(OpenButtonHoverBackgroundColorProperty);
            }
            set
            {
                SetValue(OpenButtonHoverBackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the Open Button used on pressed in the Hyperlink dialog.
        /// </summary>
        internal Color OpenButtonPressedBackgroundColor
        {
            get
            {
                // The default is the text color at alpha 31/255, about 12% opacity.
                return (Color)GetValue(OpenButtonPressedBackgroundColorProperty);
            }
            set
            {
                SetValue(OpenButtonPressedBackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the disabled Open Button in the Hyperlink dialog.
        /// </summary>
        internal Color OpenButtonDisabledBackgroundColor
        {
            get
            {
                // The disabled background defaults to transparent. The disabled state is conveyed
                // by the reduced-alpha text color instead.
                return (Color)GetValue(OpenButtonDisabledBackgroundColorProperty);
            }
            set
            {
                SetValue(OpenButtonDisabledBackgroundColorProperty, value);
            }
        }

        #endregion

        #region Open Button Size and Other properties

        /// <summary>
        /// Gets or sets the font size of the Open Button used in the Hyperlink dialog.
        /// </summary>
        internal double OpenButtonFontSize
        {
            get
            {
                // Setting this in code is overwritten whenever OnControlThemeChanged rebinds the
                // dynamic resource.
                return (double)GetValue(OpenButtonFontSizeProperty);
            }
            set
            {
                SetValue(OpenButtonFontSizeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the corner radius of the Open Button used in the Hyperlink dialog.
        /// </summary>
        internal double OpenButtonCornerRadius
        {
            get
            {
                // The default radius is 20. Nothing here limits it relative to the button's size.
                return (double)GetValue(OpenButtonCornerRadiusProperty);
            }
            set
            {
                SetValue(OpenButtonCornerRadiusProperty, value);
            }
        }

        #endregion

        #region Cancel Button color

        /// <summary>
        /// Gets or sets the Cancel Button text color used in the Hyperlink dialog.
        /// </summary>
        internal Color CancelButtonTextColor
        {
            // The default matches the open button's text color. Both buttons start with identical
            // styling.
            get => (Color)GetValue(CancelButtonTextColorProperty);
            set => SetValue(CancelButtonTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the Cancel Button text color when hovered in the Hyperlink dialog.
        /// </summary>
        internal Color CancelButtonHoverTextColor
        {
            get => (Color)GetValue(CancelButtonHoverTextColorProperty);
            set => SetValue(CancelButtonHoverTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the Cancel Button text color when pressed in the Hyperlink dialog.
        /// </summary>
        internal Color CancelButtonPressedTextColor
        {
            get => (Color)GetValue(CancelButtonPressedTextColorProperty);
            set => SetValue(CancelButtonPressedTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the Cancel Button text color when disabled in the Hyperlink dialog.
        /// </summary>
        internal Color CancelButtonDisabledTextColor
        {
            // The default uses alpha 97/255, about 0.38 opacity, the same as the open button's
            // disabled text.
            get => (Color)GetValue(CancelButtonDisabledTextColorProperty);
            set => SetValue(CancelButtonDisabledTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the Cancel Button border color of the Hyperlink dialog.
        /// </summary>
        internal Color CancelButtonBorderColor
        {
            get
            {
                return (Color)GetValue(CancelButtonBorderColorProperty);
            }
            set
            {
                SetValue(CancelButtonBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color of the Cancel Button on hover in the Hyperlink dialog.
        /// </summary>
        internal Color CancelButtonHoverBorderColor
        {
            get
            {
                // This reads through the field, so the nonstandard registration name of that
                // property does not affect get or set.
                return (Color)GetValue(CancelButtonHoverBorderColorProperty);
            }
            set
            {
                SetValue(CancelButtonHoverBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color of the Cancel Button pressed in the Hyperlink dialog.
        /// </summary>
        internal Color CancelButtonPressedBorderColor
        {
            get
            {
                return (Color)GetValue(CancelButtonPressedBorderColorProperty);
            }
            set
            {
                SetValue(CancelButtonPressedBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color of the disabled Cancel Button in the Hyperlink dialog.
        /// </summary>
        internal Color CancelButtonDisabledBorderColor
        {
            get
            {
                return (Color)GetValue(CancelButtonDisabledBorderColorProperty);
            }
            set
            {
                SetValue(CancelButtonDisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness of the Cancel Button in the Hyperlink dialog.
        /// </summary>
        internal double CancelButtonBorderThickness
        {
            get
            {
                return (double)GetValue(CancelButtonBorderThicknessProperty);
            }
            set
            {
                SetValue(CancelButtonBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness of the Cancel Button for hover in the Hyperlink dialog.
        /// </summary>
        internal double CancelButtonHoverBorderThickness
        {
            get
            {
                return (double)GetValue(CancelButtonHoverBorderThicknessProperty);
            }
            set
            {
                SetValue(CancelButtonHoverBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness of the Cancel Button for pressed in the Hyperlink dialog.
        /// </summary>
        internal double CancelButtonPressedBorderThickness
        {
            get
            {
                return (double)GetValue(CancelButtonPressedBorderThicknessProperty);
            }
            set
            {
                SetValue(CancelButtonPressedBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness of the disabled Cancel Button in the Hyperlink dialog.
        /// </summary>
        internal double CancelButtonDisabledBorderThickness
        {
            get
            {
                return (double)GetValue(CancelButtonDisabledBorderThicknessProperty);
            }
            set
            {
                SetValue(CancelButtonDisabledBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the Cancel Button in the Hyperlink dialog.
        /// </summary>
        internal Color CancelButtonBackgroundColor
        {
            get
            {
                return (Color)GetValue(CancelButtonBackgroundColorProperty);
            }
            set
            {
                SetValue(CancelButtonBackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the Cancel Button for hover in the Hyperlink dialog.
        /// </summary>
        internal Color CancelButtonHoverBackgroundColor
        {
            get
            {
                // The hover tint is alpha 20/255, the same as the open button's hover tint.
                return (Color)GetValue(CancelButtonHoverBackgroundColorProperty);
            }
            set
            {
                SetValue(CancelButtonHoverBackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the Cancel Button pressed in the Hyperlink dialog.
        /// </summary>
        internal Color CancelButtonPressedBackgroundColor
        {
            get
            {
                // The pressed tint is alpha 31/255, the same as the open button's pressed tint.
                return (Color)GetValue(CancelButtonPressedBackgroundColorProperty);
            }
            set
            {
                SetValue(CancelButtonPressedBackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the disabled Cancel Button in the Hyperlink dialog.
        /// </summary>
        internal Color CancelButtonDisabledBackgroundColor
        {
            get
            {
                return (Color)GetValue(CancelButtonDisabledBackgroundColorProperty);
            }
            set
            {
                SetValue(CancelButtonDisabledBackgroundColorProperty, value);
            }
        }
        #endregion

        #region Cancel Button Variable's

        /// <summary>
        /// Gets or sets the font size of the Cancel Button in the Hyperlink dialog.
        /// </summary>
        internal double CancelButtonFontSize
        {
            get
            {
                return (double)GetValue(CancelButtonFontSizeProperty);
            }
            set
            {
                SetValue(CancelButtonFontSizeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the corner radius of the Cancel Button in the Hyperlink dialog.
        /// </summary>
        internal double CancelButtonCornerRadius
        {
            get
            {
                // The default radius is 20, the same as the open button.
                return (double)GetValue(CancelButtonCornerRadiusProperty);
            }
            set
            {
                SetValue(CancelButtonCornerRadiusProperty, value);
            }
        }

        #endregion

        #region Close Button Color Variable's

        /// <summary>
        /// Gets or sets the border color of the Close Button icon in the Hyperlink dialog.
        /// </summary>
        internal Color CloseButtonIconBorderColor
        {
            get
            {
                return (Color)GetValue(CloseButtonIconBorderColorProperty);
            }
            set
            {
                SetValue(CloseButtonIconBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color of the Close Button icon hover in the Hyperlink dialog.
        /// </summary>
        internal Color CloseButtonHoverIconBorderColor
        {
            get
            {
                // This reads through the field; the property's registration name differs from the
                // member name, but get and set go through the same BindableProperty instance.
                return (Color)GetValue(CloseButtonHoverIconBorderColorProperty);
            }
            set
            {
                SetValue(CloseButtonHoverIconBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color of the Close Button icon pressed in the Hyperlink dialog.
        /// </summary>
        internal Color CloseButtonPressedIconBorderColor
        {
            get
            {
                return (Color)GetValue(CloseButtonPressedIconBorderColorProperty);
            }
            set
            {
                SetValue(CloseButtonPressedIconBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness of the Close Button icon in the Hyperlink dialog.
        /// </summary>
        internal double CloseButtonIconBorderThickness
        {
            get
            {
                return (double)GetValue(CloseButtonIconBorderThicknessProperty);
            }
            set
            {
                SetValue(CloseButtonIconBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness of the Close Button icon hover in the Hyperlink dialog.
        /// </summary>
        internal double CloseButtonHoverIconBorderThickness
        {
            get
            {
                return (double)GetValue(CloseButtonHoverIconBorderThicknessProperty);
            }
            set
            {
                SetValue(CloseButtonHoverIconBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness of the Close Button icon pressed in the Hyperlink dialog.
        /// </summary>
        internal double CloseButtonPressedIconBorderThickness
        {
            get
            {
                return (double)GetValue(CloseButtonPressedIconBorderThicknessProperty);
            }
            set
            {
                SetValue(CloseButtonPressedIconBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the Close Button in the Hyperlink dialog.
        /// </summary>
        internal Color CloseButtonBackgroundColor
        {
            get
            {
                return (Color)GetValue(CloseButtonBackgroundColorProperty);
            }
            set
            {
                SetValue(CloseButtonBackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the Close Button hover in the Hyperlink dialog.
        /// </summary>
        internal Color CloseButtonHoverBackgroundColor
        {
            get
            {
                // The default is alpha 20/255, about 8% opacity over the dialog background.
                return (Color)GetValue(CloseButtonHoverBackgroundColorProperty);
            }
            set
            {
                SetValue(CloseButtonHoverBackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the Close Button pressed in the Hyperlink dialog.
        /// </summary>
        internal Color CloseButtonPressedBackgroundColor
        {
            get
            {
                // The default is alpha 31/255, about 12% opacity.
                return (Color)GetValue(CloseButtonPressedBackgroundColorProperty);
            }
            set
            {
                SetValue(CloseButtonPressedBackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the font size of the Close Button in the Hyperlink dialog.
        /// </summary>
        internal double CloseButtonFontSize
        {
            get
            {
                // The default is 24. It sizes the close icon glyph rather than a text label.
                return (double)GetValue(CloseButtonFontSizeProperty);
            }
            set
            {
                SetValue(CloseButtonFontSizeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the icon foreground color of the Close Button in the Hyperlink dialog.
        /// </summary>
        internal Color CloseButtonIconForegroundColor
        {
            // The default is given as a hex string. A theme value for this key must be a Color,
            // not a string, because the getter casts directly.
            get => (Color)GetValue(CloseButtonIconForegroundColorProperty);
            set => SetValue(CloseButtonIconForegroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the icon foreground color of the Close Button hover in the Hyperlink dialog.
        /// </summary>
        internal Color CloseButtonHoverIconForegroundColor
        {
            get => (Color)GetValue(CloseButtonHoverIconForegroundColorProperty);
            set => SetValue(CloseButtonHoverIconForegroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the icon foreground color of the Close Button pressed in the Hyperlink dialog.
        /// </summary>
        internal Color CloseButtonPressedIconForegroundColor
        {
            get => (Color)GetValue(CloseButtonPressedIconForegroundColorProperty);
            set => SetValue(CloseButtonPressedIconForegroundColorProperty, value);
        }

        #endregion

        #region Dialog Color

        /// <summary>
        /// Gets or sets the font size of the Hyperlink dialog title.
        /// </summary>
        internal double DialogTitleFontSize
        {
            get
            {
                // The default is 18, larger than the description's 14, to keep the title distinct.
                return (double)GetValue(DialogTitleFontSizeProperty);
            }
            set
            {
                SetValue(DialogTitleFontSizeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the text color of the Hyperlink dialog title.
        /// </summary>
        internal Color DialogTitleTextColor
        {
            get => (Color)GetValue(DialogTitleTextColorProperty);
            set => SetValue(DialogTitleTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the font size of the description text in the Hyperlink dialog.
        /// </summary>
        internal double DialogDescriptionFontSize
        {
            get
            {
                return (double)GetValue(DialogDescriptionFontSizeProperty);
            }
            set
            {
                SetValue(DialogDescriptionFontSizeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the text color of the description in the Hyperlink dialog.
        /// </summary>
        internal Color DialogDescriptionTextColor
        {
            get => (Color)GetValue(DialogDescriptionTextColorProperty);
            set => SetValue(DialogDescriptionTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the corner radius of the Hyperlink dialog.
        /// </summary>
        internal double DialogCornerRadius
        {
            get
            {
                // The default is 28. A direct assignment is replaced when the theme rebinds this
                // property.
                return (double)GetValue(DialogCornerRadiusProperty);
            }
            set
            {
                SetValue(DialogCornerRadiusProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the Hyperlink dialog.
        /// </summary>
        internal Color DialogBackgroundColor
        {
            get
            {
                // The default is an opaque hex color. A theme may supply a translucent one; this
                // class does not check alpha.
                return (Color)GetValue(DialogBackgroundColorProperty);
            }
            set
            {
                SetValue(DialogBackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color of the Hyperlink dialog.
        /// </summary>
        internal Color DialogBorderColor
        {
            get
            {
                return (Color)GetValue(DialogBorderColorProperty);
            }
            set
            {
                SetValue(DialogBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness of the Hyperlink dialog.
        /// </summary>
        internal double DialogBorderThickness
        {
            get
            {
                // The default is 0. Any value, including a negative one, is stored as given.
                return (double)GetValue(DialogBorderThicknessProperty);
            }
            set
            {
                SetValue(DialogBorderThicknessProperty, value);
            }
        }

        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// Initialize an instance of <see cref="HyperlinkThemeSettings" />.
        /// </summary>
        public HyperlinkThemeSettings()
        {
            // Registers this element with the theme system under the "SfPdfViewerTheme" key. The
            // resource keys bound in OnControlThemeChanged are looked up against that theme. Until
            // they are bound, every property reports the default given in its
            // BindableProperty.Create call.
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Called when the common theme is changed.
        /// </summary>
        /// <param name="oldTheme">The previous common theme.</param>
        /// <param name="newTheme">The new common theme.</param>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {

        }

        /// <summary>
        /// Called when the control theme is changed.
        /// </summary>
        /// <param name="oldTheme">The previous control theme.</param>
        /// <param name="newTheme">The new control theme.</param>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            //// Open button color
            SetDynamicResource(OpenButtonTextColorProperty, "SfPdfViewerNormalDialogOpenButtonTextColor");
            // Each call binds one property to one resource key by exact string match. If a key is
            // renamed in the theme dictionary but not here, or the reverse, that property silently
            // keeps its previous or default value. The order of these calls carries no meaning,
            // because no property here reads another.
            SetDynamicResource(OpenButtonHoverTextColorProperty, "SfPdfViewerHoverDialogOpenButtonTextColor");
            SetDynamicResource(OpenButtonPressedTextColorProperty, "SfPdfViewerPressedDialogOpenButtonTextColor");
            // The default for this key is FromRgba(28, 27, 31, 97). The int overload scales alpha
            // by 255, so 97 gives about 0.38 opacity. A theme resource should keep the text
            // visibly dimmer than the normal state.
            SetDynamicResource(OpenButtonDisabledTextColorProperty, "SfPdfViewerDisabledDialogOpenButtonTextColor");
            SetDynamicResource(OpenButtonBackgroundColorProperty, "SfPdfViewerNormalDialogOpenButtonBackgroundColor");
            // The hover and pressed defaults share one base color and differ only in alpha: 20/255
            // is about 0.08 and 31/255 is about 0.12. That keeps pressed slightly stronger than
            // hover. A theme that swaps these would invert the feedback.
            SetDynamicResource(OpenButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogOpenButtonBackgroundColor");
            SetDynamicResource(OpenButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogOpenButtonBackgroundColor");
            SetDynamicResource(OpenButtonDisabledBackgroundColorProperty, "SfPdfViewerDisabledDialogOpenButtonBackgroundColor");
            SetDynamicResource(OpenButtonBorderColorProperty, "SfPdfViewerNormalDialogOpenButtonBorderColor");
            SetDynamicResource(OpenButtonHoverBorderColorProperty, "SfPdfViewerHoverDialogOpenButtonBorderColor");
            SetDynamicResource(OpenButtonPressedBorderColorProperty, "SfPdfViewerPressedDialogOpenButtonBorderColor");
            SetDynamicResource(OpenButtonDisabledBorderColorProperty, "SfPdfViewerDisabledDialogOpenButtonBorderColor");

            // The value bound here is read back through a (double) cast in the getter. The
            // resource for this key must therefore be a double, not an int or a Thickness, or
            // reading the property fails.
            SetDynamicResource(OpenButtonBorderThicknessProperty, "SfPdfViewerNormalDialogOpenButtonBorderThickness");
            SetDynamicResource(OpenButtonHoverBorderThicknessProperty, "SfPdfViewerHoverDialogOpenButtonBorderThickness");
            SetDynamicResource(OpenButtonPressedBorderThicknessProperty, "SfPdfViewerPressedDialogOpenButtonBorderThickness");
            SetDynamicResource(OpenButtonDisabledBorderThicknessProperty, "SfPdfViewerDisabledDialogOpenButtonBorderThickness");
            // Font sizes are doubles in device-independent units. The default is 14 for both
            // dialog buttons and 24 for the close icon glyph.
            SetDynamicResource(OpenButtonFontSizeProperty, "SfPdfViewerNormalDialogOpenButtonFontSize");
            // The default corner radius is 20, for a 14-size label. A theme radius larger than
            // half the button height gives the same pill shape and is not clamped here.
            SetDynamicResource(OpenButtonCornerRadiusProperty, "SfPdfViewerNormalDialogOpenButtonCornerRadius");

            //// Cancel button color
            SetDynamicResource(CancelButtonTextColorProperty, "SfPdfViewerNormalDialogCancelButtonTextColor");
            SetDynamicResource(CancelButtonHoverTextColorProperty, "SfPdfViewerHoverDialogCancelButtonTextColor");
            SetDynamicResource(CancelButtonPressedTextColorProperty, "SfPdfViewerPressedDialogCancelButtonTextColor");

            // The cancel button mirrors the open button's defaults exactly, so a theme usually
            // supplies matching values for both keys.
            SetDynamicResource(CancelButtonDisabledTextColorProperty, "SfPdfViewerDisabledDialogCancelButtonTextColor");
            SetDynamicResource(CancelButtonBackgroundColorProperty, "SfPdfViewerNormalDialogCancelButtonBackgroundColor");
            SetDynamicResource(CancelButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogCancelButtonBackgroundColor");
            SetDynamicResource(CancelButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogCancelButtonBackgroundColor");
            SetDynamicResource(CancelButtonDisabledBackgroundColorProperty, "SfPdfViewerDisabledDialogCancelButtonBackgroundColor");
            SetDynamicResource(CancelButtonBorderColorProperty, "SfPdfViewerNormalDialogCancelButtonBorderColor");
            // This binds through the field, not through its registered name. The string given to
            // BindableProperty.Create for this field does not follow the nameof pattern used
            // elsewhere, but resource binding still works because it goes through the
            // BindableProperty instance.
            SetDynamicResource(CancelButtonHoverBorderColorProperty, "SfPdfViewerHoverDialogCancelButtonBorderColor");
            SetDynamicResource(CancelButtonPressedBorderColorProperty, "SfPdfViewerPressedDialogCancelButtonBorderColor");
            SetDynamicResource(CancelButtonDisabledBorderColorProperty, "SfPdfViewerDisabledDialogCancelButtonBorderColor");

            // Like the open button, the cancel button's thickness resources must resolve to double
            // values, since the getters cast directly.
            SetDynamicResource(CancelButtonBorderThicknessProperty, "SfPdfViewerNormalDialogCancelButtonBorderThickness");
            SetDynamicResource(CancelButtonHoverBorderThicknessProperty, "SfPdfViewerHoverDialogCancelButtonBorderThickness");
            SetDynamicResource(CancelButtonPressedBorderThicknessProperty, "SfPdfViewerPressedDialogCancelButtonBorderThickness");
            SetDynamicResource(CancelButtonDisabledBorderThicknessProperty, "SfPdfViewerDisabledDialogCancelButtonBorderThickness");
            SetDynamicResource(CancelButtonFontSizeProperty, "SfPdfViewerNormalDialogCancelButtonFontSize");
            SetDynamicResource(CancelButtonCornerRadiusProperty, "SfPdfViewerNormalDialogCancelButtonCornerRadius");

            //// Dialog close button
            SetDynamicResource(CloseButtonBackgroundColorProperty, "SfPdfViewerNormalDialogCloseButtonBackgroundColor");
            // The default hover and pressed backgrounds use the close icon's foreground base color
            // at alpha 20 and 31 out of 255, about 0.08 and 0.12 opacity.
            SetDynamicResource(CloseButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogCloseButtonBackgroundColor");
            SetDynamicResource(CloseButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogCloseButtonBackgroundColor");
            SetDynamicResource(CloseButtonIconBorderColorProperty, "SfPdfViewerNormalDialogCloseButtonIconBorderColor");
            SetDynamicResource(CloseButtonHoverIconBorderColorProperty, "SfPdfViewerHoverDialogCloseButtonIconBorderColor");
            SetDynamicResource(CloseButtonPressedIconBorderColorProperty, "SfPdfViewerPressedDialogCloseButtonIconBorderColor");
            // Icon border thickness defaults to 0 and border color to transparent. A theme must
            // set both a non-zero thickness and a visible color before any border shows.
            SetDynamicResource(CloseButtonIconBorderThicknessProperty, "SfPdfViewerNormalDialogCloseButtonIconBorderThickness");
            SetDynamicResource(CloseButtonHoverIconBorderThicknessProperty, "SfPdfViewerHoverDialogCloseButtonIconBorderThickness");
            SetDynamicResource(CloseButtonPressedIconBorderThicknessProperty, "SfPdfViewerPressedDialogCloseButtonIconBorderThickness");
            SetDynamicResource(CloseButtonFontSizeProperty, "SfPdfViewerNormalDialogCloseButtonFontSize");
            // The normal, hover and pressed foreground defaults are all the same color. Any
            // visible state change for the icon comes from the background keys unless a theme
            // supplies different values.
            SetDynamicResource(CloseButtonIconForegroundColorProperty, "SfPdfViewerNormalDialogCloseButtonIconForegroundColor");
            SetDynamicResource(CloseButtonHoverIconForegroundColorProperty, "SfPdfViewerHoverDialogCloseButtonIconForegroundColor");
            SetDynamicResource(CloseButtonPressedIconForegroundColorProperty, "SfPdfViewerPressedDialogCloseButtonIconForegroundColor");

            //// Dialog color
            SetDynamicResource(DialogTitleFontSizeProperty, "SfPdfViewerNormalDialogTitleFontSize");
            SetDynamicResource(DialogTitleTextColorProperty, "SfPdfViewerNormalDialogTitleTextColor");
            SetDynamicResource(DialogDescriptionFontSizeProperty, "SfPdfViewerNormalDialogDescriptionFontSize");
            SetDynamicResource(DialogDescriptionTextColorProperty, "SfPdfViewerNormalDialogDescriptionTextColor");
            // The dialog corner radius defaults to 28, larger than the button radius of 20, so the
            // buttons sit inside a rounder container.
            SetDynamicResource(DialogCornerRadiusProperty, "SfPdfViewerNormalDialogCornerRadius");
            SetDynamicResource(DialogBackgroundColorProperty, "SfPdfViewerNormalDialogBackgroundColor");
            SetDynamicResource(DialogBorderColorProperty, "SfPdfViewerNormalDialogBorderColor");
            // Border thickness defaults to 0 with a transparent color, so the dialog shows no
            // outline unless both resources are provided.
            SetDynamicResource(DialogBorderThicknessProperty, "SfPdfViewerNormalDialogBorderThickness");
        }
        #endregion

    }
}
