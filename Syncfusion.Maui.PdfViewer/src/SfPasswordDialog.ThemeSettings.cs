using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Themes;
using System.ComponentModel;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
	/// Password dialog theme settings
	/// </summary>
    internal class PasswordDialogThemeSettings : PasswordDialog, IThemeElement
    {
        #region BindableProperty

        /// <summary>
        /// Identifies the <see cref="OkButtonTextColor"/> dependency property and get or set the OkButton text color in password dialog.
        /// </summary>
        internal Color OkButtonTextColor
        {
            // The OK button text colour defaults to RGB 103, 80, 164. That equals the hex colour
            // #6750A4 used as the default entry stroke, because 0x67 = 103, 0x50 = 80 and 0xA4 =
            // 164.
            get { return (Color)GetValue(OkButtonTextColorProperty); }
            set { SetValue(OkButtonTextColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonHoverTextColor"/> dependency property and get or set the OkButton text color while hover in password dialog.
        /// </summary>
        internal Color OkButtonHoverTextColor
        {
            // The hover text colour has the same default as the normal text colour. Hovering shows
            // no text change unless the theme gives the two keys different values.
            get { return (Color)GetValue(OkButtonHoverTextColorProperty); }
            set { SetValue(OkButtonHoverTextColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonPressedTextColor"/> dependency property and get or set the OkButton text color while press in password dialog.
        /// </summary>
        internal Color OkButtonPressedTextColor
        {
            get { return (Color)GetValue(OkButtonPressedTextColorProperty); }
            set { SetValue(OkButtonPressedTextColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonDisabledTextColor"/> dependency property and get or set the OkButton text color while disable in password dialog.
        /// </summary>
        internal Color OkButtonDisabledTextColor
        {
            // The disabled text default is built with Color.FromRgba(28, 27, 31, 97), using bytes
            // from 0 to 255. The alpha of 97 works out to 97 / 255 ≈ 0.38 opacity, so the disabled
            // text shows faded.
            get { return (Color)GetValue(OkButtonDisabledTextColorProperty); }
            set { SetValue(OkButtonDisabledTextColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonBorderColor"/> dependency property and get or set the OkButton border color in password dialog.
        /// </summary>
        internal Color OkButtonBorderColor
        {
            // All four OK button border colours default to Colors.Transparent. Their thickness
            // defaults are 0.0, so no border shows until a theme sets both a colour and a
            // thickness.
            get { return (Color)GetValue(OkButtonBorderColorProperty); }
            set { SetValue(OkButtonBorderColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonHoverBorderColor"/> dependency property and get or set the OkButton border color while hover in password dialog.
        /// </summary>
        internal Color OkButtonHoverBorderColor
        {
            get { return (Color)GetValue(OkButtonHoverBorderColorProperty); }
            set { SetValue(OkButtonHoverBorderColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonPressedBorderColor"/> dependency property and get or set the OkButton border color while press in password dialog.
        /// </summary>
        internal Color OkButtonPressedBorderColor
        {
            get { return (Color)GetValue(OkButtonPressedBorderColorProperty); }
            set { SetValue(OkButtonPressedBorderColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonDisabledBorderColor"/> dependency property and get or set the OkButton border color while disable in password dialog.
        /// </summary>
        internal Color OkButtonDisabledBorderColor
        {
            get { return (Color)GetValue(OkButtonDisabledBorderColorProperty); }
            set { SetValue(OkButtonDisabledBorderColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonBorderThickness"/> dependency property and get or set the OkButton border thickness in password dialog.
        /// </summary>
        internal double OkButtonBorderThickness
        {
            // The default 0.0 is written as a double literal. The getter unboxes with (double),
            // and a boxed int default would throw InvalidCastException on that cast.
            get { return (double)GetValue(OkButtonBorderThicknessProperty); }
            set { SetValue(OkButtonBorderThicknessProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonHoverBorderThickness"/> dependency property and get or set the OkButton border thickness while hover in password dialog.
        /// </summary>
        internal double OkButtonHoverBorderThickness
        {
            get { return (double)GetValue(OkButtonHoverBorderThicknessProperty); }
            set { SetValue(OkButtonHoverBorderThicknessProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonPressedBorderThickness"/> dependency property and get or set the OkButton border thickness while press in password dialog.
        /// </summary>
        internal double OkButtonPressedBorderThickness
        {
            get { return (double)GetValue(OkButtonPressedBorderThicknessProperty); }
            set { SetValue(OkButtonPressedBorderThicknessProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonDisabledBorderThickness"/> dependency property and get or set the OkButton border thickness while disable in password dialog.
        /// </summary>
        internal double OkButtonDisabledBorderThickness
        {
            get { return (double)GetValue(OkButtonDisabledBorderThicknessProperty); }
            set { SetValue(OkButtonDisabledBorderThicknessProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonBackgroundColor"/> dependency property and get or set the OkButton background color in password dialog.
        /// </summary>
        internal Color OkButtonBackgroundColor
        {
            // The normal and disabled backgrounds default to transparent. Only the hover and
            // pressed states get a tint by default.
            get { return (Color)GetValue(OkButtonBackgroundColorProperty); }
            set { SetValue(OkButtonBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonHoverBackgroundColor"/> dependency property and get or set the OkButton background color while hover in password dialog.
        /// </summary>
        internal Color OkButtonHoverBackgroundColor
        {
            // The hover background default has alpha 20, which is 20 / 255 ≈ 0.078 opacity over
            // the text colour's RGB of 103, 80, 164.
            get { return (Color)GetValue(OkButtonHoverBackgroundColorProperty); }
            set { SetValue(OkButtonHoverBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonPressedBackgroundColor"/> dependency property and get or set the OkButton background color while press in password dialog.
        /// </summary>
        internal Color OkButtonPressedBackgroundColor
        {
            // The pressed background default has alpha 31, which is 31 / 255 ≈ 0.12 opacity. That
            // makes the pressed tint stronger than the hover tint at 20.
            get { return (Color)GetValue(OkButtonPressedBackgroundColorProperty); }
            set { SetValue(OkButtonPressedBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonDisabledBackgroundColor"/> dependency property and get or set the OkButton background color while disable in password dialog.
        /// </summary>
        internal Color OkButtonDisabledBackgroundColor
        {
            get { return (Color)GetValue(OkButtonDisabledBackgroundColorProperty); }
            set { SetValue(OkButtonDisabledBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonFontSize"/> dependency property and get or set the OkButton font size in password dialog.
        /// </summary>
        internal double OkButtonFontSize
        {
            // The font size defaults to 14.0, which matches the Cancel button and the dialog
            // description defaults.
            get { return (double)GetValue(OkButtonFontSizeProperty); }
            set { SetValue(OkButtonFontSizeProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="OkButtonCornerRadius"/> dependency property and get or set the OkButton corner radius in password dialog.
        /// </summary>
        internal double OkButtonCornerRadius
        {
            // The corner radius defaults to 20.0 and is stored as a single double. Every corner of
            // the button gets the same radius.
            get { return (double)GetValue(OkButtonCornerRadiusProperty); }
            set { SetValue(OkButtonCornerRadiusProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonTextColor"/> dependency property and get or set the CancelButton text color in password dialog.
        /// </summary>
        internal Color CancelButtonTextColor
        {
            // The Cancel button defaults mirror the OK button defaults value for value. Changing
            // one button's defaults does not change the other's.
            get { return (Color)GetValue(CancelButtonTextColorProperty); }
            set { SetValue(CancelButtonTextColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonHoverTextColor"/> dependency property and get or set the CancelButton text color while hover in password dialog.
        /// </summary>
        internal Color CancelButtonHoverTextColor
        {
            get { return (Color)GetValue(CancelButtonHoverTextColorProperty); }
            set { SetValue(CancelButtonHoverTextColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonPressedTextColor"/> dependency property and get or set the CancelButton text color while press in password dialog.
        /// </summary>
        internal Color CancelButtonPressedTextColor
        {
            get { return (Color)GetValue(CancelButtonPressedTextColorProperty); }
            set { SetValue(CancelButtonPressedTextColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonDisabledTextColor"/> dependency property and get or set the CancelButton text color while disable in password dialog.
        /// </summary>
        internal Color CancelButtonDisabledTextColor
        {
            // The alpha of 97 gives 97 / 255 ≈ 0.38 opacity, the same as the OK button's disabled
            // text.
            get { return (Color)GetValue(CancelButtonDisabledTextColorProperty); }
            set { SetValue(CancelButtonDisabledTextColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonBorderColor"/> dependency property and get or set the Cancel border color in password dialog.
        /// </summary>
        internal Color CancelButtonBorderColor
        {
            get { return (Color)GetValue(CancelButtonBorderColorProperty); }
            set { SetValue(CancelButtonBorderColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonHoverBorderColor"/> dependency property and get or set the CancelButton border color while hover in password dialog.
        /// </summary>
        internal Color CancelButtonHoverBorderColor
        {
            get { return (Color)GetValue(CancelButtonHoverBorderColorProperty); }
            set { SetValue(CancelButtonHoverBorderColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonPressedBorderColor"/> dependency property and get or set the Cancel border color while press in password dialog.
        /// </summary>
        internal Color CancelButtonPressedBorderColor
        {
            get { return (Color)GetValue(CancelButtonPressedBorderColorProperty); }
            set { SetValue(CancelButtonPressedBorderColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonDisabledBorderColor"/> dependency property and get or set the Cancel border color while disable in password dialog.
        /// </summary>
        internal Color CancelButtonDisabledBorderColor
        {
            get { return (Color)GetValue(CancelButtonDisabledBorderColorProperty); }
            set { SetValue(CancelButtonDisabledBorderColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonBorderThickness"/> dependency property and get or set the Cancel border thickness in password dialog.
        /// </summary>
        internal double CancelButtonBorderThickness
        {
            get { return (double)GetValue(CancelButtonBorderThicknessProperty); }
            set { SetValue(CancelButtonBorderThicknessProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonHoverBorderThickness"/> dependency property and get or set the CancelButton border thickness while hover in password dialog.
        /// </summary>
        internal double CancelButtonHoverBorderThickness
        {
            get { return (double)GetValue(CancelButtonHoverBorderThicknessProperty); }
            set { SetValue(CancelButtonHoverBorderThicknessProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonPressedBorderThickness"/> dependency property and get or set the Cancel border thickness while press in password dialog.
        /// </summary>
        internal double CancelButtonPressedBorderThickness
        {
            get { return (double)GetValue(CancelButtonPressedBorderThicknessProperty); }
            set { SetValue(CancelButtonPressedBorderThicknessProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonDisabledBorderThickness"/> dependency property and get or set the Cancel border thickness while disable in password dialog.
        /// </summary>
        internal double CancelButtonDisabledBorderThickness
        {
            get { return (double)GetValue(CancelButtonDisabledBorderThicknessProperty); }
            set { SetValue(CancelButtonDisabledBorderThicknessProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonBackgroundColor"/> dependency property and get or set the CancelButton background color in password dialog.
        /// </summary>
        internal Color CancelButtonBackgroundColor
        {
            get { return (Color)GetValue(CancelButtonBackgroundColorProperty); }
            set { SetValue(CancelButtonBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonHoverBackgroundColor"/> dependency property and get or set the CancelButton background color while hover in password dialog.
        /// </summary>
        internal Color CancelButtonHoverBackgroundColor
        {
            // This uses the same tint as the OK button hover: RGB 103, 80, 164 at an alpha of 20,
            // about 0.078 opacity.
            get { return (Color)GetValue(CancelButtonHoverBackgroundColorProperty); }
            set { SetValue(CancelButtonHoverBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonPressedBackgroundColor"/> dependency property and get or set the CancelButton background color while press in password dialog.
        /// </summary>
        internal Color CancelButtonPressedBackgroundColor
        {
            // This uses the same tint as the OK button press: RGB 103, 80, 164 at an alpha of 31,
            // about 0.12 opacity.
            get { return (Color)GetValue(CancelButtonPressedBackgroundColorProperty); }
            set { SetValue(CancelButtonPressedBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonDisabledBackgroundColor"/> dependency property and get or set the CancelButton background color while disable in password dialog.
        /// </summary>
        internal Color CancelButtonDisabledBackgroundColor
        {
            get { return (Color)GetValue(CancelButtonDisabledBackgroundColorProperty); }
            set { SetValue(CancelButtonDisabledBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonFontSize"/> dependency property and get or set the CancelButton font size in password dialog.
        /// </summary>
        internal double CancelButtonFontSize
        {
            get { return (double)GetValue(CancelButtonFontSizeProperty); }
            set { SetValue(CancelButtonFontSizeProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="CancelButtonCornerRadius"/> dependency property and get or set the CancelButton corner radius in password dialog.
        /// </summary>
        internal double CancelButtonCornerRadius
        {
            get { return (double)GetValue(CancelButtonCornerRadiusProperty); }
            set { SetValue(CancelButtonCornerRadiusProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="CloseButtonIconBorderColor"/> dependency property and get or set the Close border color in password dialog.
        /// </summary>
        internal Color CloseButtonIconBorderColor
        {
            // The close button icon border colours default to transparent, and their thickness
            // defaults are 0.0. The icon therefore shows no border until a theme sets both.
            get { return (Color)GetValue(CloseButtonIconBorderColorProperty); }
            set { SetValue(CloseButtonIconBorderColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CloseButtonHoverIconBorderColor"/> dependency property and get or set the CloseButton border color while hover in password dialog.
        /// </summary>
        internal Color CloseButtonHoverIconBorderColor
        {
            get { return (Color)GetValue(CloseButtonHoverIconBorderColorProperty); }
            set { SetValue(CloseButtonHoverIconBorderColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CloseButtonPressedIconBorderColor"/> dependency property and get or set the Close border color while press in password dialog.
        /// </summary>
        internal Color CloseButtonPressedIconBorderColor
        {
            get { return (Color)GetValue(CloseButtonPressedIconBorderColorProperty); }
            set { SetValue(CloseButtonPressedIconBorderColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CloseButtonIconBorderThickness"/> dependency property and get or set the Close border thickness in password dialog.
        /// </summary>
        internal double CloseButtonIconBorderThickness
        {
            get { return (double)GetValue(CloseButtonIconBorderThicknessProperty); }
            set { SetValue(CloseButtonIconBorderThicknessProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="CloseButtonHoverIconBorderThickness"/> dependency property and get or set the CloseButton border thickness while hover in password dialog.
        /// </summary>
        internal double CloseButtonHoverIconBorderThickness
        {
            get { return (double)GetValue(CloseButtonHoverIconBorderThicknessProperty); }
            set { SetValue(CloseButtonHoverIconBorderThicknessProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="CloseButtonPressedIconBorderThickness"/> dependency property and get or set the Close border thickness while press in password dialog.
        /// </summary>
        internal double CloseButtonPressedIconBorderThickness
        {
            get { return (double)GetValue(CloseButtonPressedIconBorderThicknessProperty); }
            set { SetValue(CloseButtonPressedIconBorderThicknessProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="CloseButtonBackgroundColor"/> dependency property and get or set the CloseButton background color in password dialog.
        /// </summary>
        internal Color CloseButtonBackgroundColor
        {
            get { return (Color)GetValue(CloseButtonBackgroundColorProperty); }
            set { SetValue(CloseButtonBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CloseButtonHoverBackgroundColor"/> dependency property and get or set the CloseButton background color while hover in password dialog.
        /// </summary>
        internal Color CloseButtonHoverBackgroundColor
        {
            // The hover tint default is RGB 73, 69, 79 at an alpha of 20, about 0.078 opacity.
            // That RGB equals #49454F, the icon foreground default, since 0x49 = 73, 0x45 = 69 and
            // 0x4F = 79.
            get { return (Color)GetValue(CloseButtonHoverBackgroundColorProperty); }
            set { SetValue(CloseButtonHoverBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CloseButtonPressedBackgroundColor"/> dependency property and get or set the CloseButton background color while press in password dialog.
        /// </summary>
        internal Color CloseButtonPressedBackgroundColor
        {
            // The pressed tint default is the same RGB 73, 69, 79 at an alpha of 31, about 0.12
            // opacity.
            get { return (Color)GetValue(CloseButtonPressedBackgroundColorProperty); }
            set { SetValue(CloseButtonPressedBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CloseButtonFontSize"/> dependency property and get or set the CloseButton font size in password dialog.
        /// </summary>
        internal double CloseButtonFontSize
        {
            // The font size defaults to 24.0, larger than the 14.0 used for the button text.
            get { return (double)GetValue(CloseButtonFontSizeProperty); }
            set { SetValue(CloseButtonFontSizeProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="CloseButtonIconForegroundColor"/> dependency property and get or set the CloseButton foreground color in its icon of password dialog.
        /// </summary>
        internal Color CloseButtonIconForegroundColor
        {
            // The normal, hover and pressed icon colours all default to #49454F. The icon colour
            // does not change between states unless the theme's keys differ.
            get { return (Color)GetValue(CloseButtonIconForegroundColorProperty); }
            set { SetValue(CloseButtonIconForegroundColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CloseButtonHoverIconForegroundColor"/> dependency property and get or set the CloseButton foreground color while hover in its icon of password dialog.
        /// </summary>
        internal Color CloseButtonHoverIconForegroundColor
        {
            get { return (Color)GetValue(CloseButtonHoverIconForegroundColorProperty); }
            set { SetValue(CloseButtonHoverIconForegroundColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CloseButtonPressedIconForegroundColor"/> dependency property and get or set the CloseButton foreground color while press in its icon of password dialog.
        /// </summary>
        internal Color CloseButtonPressedIconForegroundColor
        {
            get { return (Color)GetValue(CloseButtonPressedIconForegroundColorProperty); }
            set { SetValue(CloseButtonPressedIconForegroundColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="DialogTitleTextColor"/> dependency property and get or set the Password dialog title text color.
        /// </summary>
        internal Color DialogTitleTextColor
        {
            // The title text colour defaults to #1C1B1F. That is RGB 28, 27, 31, the same RGB as
            // the disabled button text, but here at full opacity.
            get { return (Color)GetValue(DialogTitleTextColorProperty); }
            set { SetValue(DialogTitleTextColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="DialogTitleFontSize"/> dependency property and get or set the DialogTitleFontSize in password dialog.
        /// </summary>
        internal double DialogTitleFontSize
        {
            // The title font size defaults to 18.0, larger than the 14.0 description default.
            get { return (double)GetValue(DialogTitleFontSizeProperty); }
            set { SetValue(DialogTitleFontSizeProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="DialogDescriptionTextColor"/> dependency property and get or set the Password dialog description text color.
        /// </summary>
        internal Color DialogDescriptionTextColor
        {
            get { return (Color)GetValue(DialogDescriptionTextColorProperty); }
            set { SetValue(DialogDescriptionTextColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="DialogDescriptionFontSize"/> dependency property and get or set the DialogDescriptionFontSize in password dialog.
        /// </summary>
        internal double DialogDescriptionFontSize
        {
            get { return (double)GetValue(DialogDescriptionFontSizeProperty); }
            set { SetValue(DialogDescriptionFontSizeProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="DialogCornerRadius"/> dependency property and get or set the DialogCornerRadius in password dialog.
        /// </summary>
        internal double DialogCornerRadius
        {
            // The dialog corner radius defaults to 28.0, larger than the buttons' 20.0 and the
            // entry outline's 4.0.
            get { return (double)GetValue(DialogCornerRadiusProperty); }
            set { SetValue(DialogCornerRadiusProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="DialogBackgroundColor"/> dependency property and get or set the Password dialog background color.
        /// </summary>
        internal Color DialogBackgroundColor
        {
            // The dialog background defaults to #F3EDF7, with the border transparent at a
            // thickness of 0 by default.
            get { return (Color)GetValue(DialogBackgroundColorProperty); }
            set { SetValue(DialogBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="DialogBorderColor"/> dependency property and get or set the Password dialog border color.
        /// </summary>
        internal Color DialogBorderColor
        {
            get { return (Color)GetValue(DialogBorderColorProperty); }
            set { SetValue(DialogBorderColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="DialogBorderThickness"/> dependency property and get or set the DialogBorderThickness in password dialog.
        /// </summary>
        internal double DialogBorderThickness
        {
            // The default is 0d, a double literal, which the (double) unboxing cast in this getter
            // requires.
            get { return (double)GetValue(DialogBorderThicknessProperty); }
            set { SetValue(DialogBorderThicknessProperty, value);}
        }

        /// <summary>
        /// Identifies the <see cref="PasswordEntryContainerBackground"/> dependency property and
        /// get or set the Password entry container background.
        /// </summary>
        internal Brush PasswordEntryContainerBackground
        {
            // The default SolidColorBrush is created once, as the BindableProperty default. Every
            // instance that has not set this property reads that same brush object.
            get { return (Brush)GetValue(PasswordEntryContainerBackgroundProperty); }
            set { SetValue(PasswordEntryContainerBackgroundProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="PasswordEntryErrorTextFontSize"/> dependency property and get or set the password entry error text font size.
        /// </summary>
        internal double PasswordEntryErrorTextFontSize
        {
            // The error text font size defaults to 12.0, the smallest text size among these
            // defaults.
            get { return (double)GetValue(PasswordEntryErrorTextFontSizeProperty); }
            set { SetValue(PasswordEntryErrorTextFontSizeProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="PasswordEntryErrorTextColor"/> dependency property and get or set the password entry error text color in password dialog.
        /// </summary>
        internal Color PasswordEntryErrorTextColor
        {
            // The error text colour defaults to #B3261E. It is the only red-hued default here.
            get { return (Color)GetValue(PasswordEntryErrorTextColorProperty); }
            set { SetValue(PasswordEntryErrorTextColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="PasswordEntryFocusedStrokeThickness"/> dependency property and get or set the password entry stroke thickness when password entry is focused.
        /// </summary>
        internal double PasswordEntryFocusedStrokeThickness
        {
            // A focused entry uses a 2.0 stroke by default, against 1.0 when unfocused. The
            // outline therefore thickens when the entry gets focus.
            get { return (double)GetValue(PasswordEntryFocusedStrokeThicknessProperty); }
            set { SetValue(PasswordEntryFocusedStrokeThicknessProperty, value); }
        }
        /// <summary>
        /// Identifies the <see cref="PasswordEntryUnFocusedStrokeThickness"/> dependency property and get or set the password entry stroke thickness when password entry is unfocused.
        /// </summary>
        internal double PasswordEntryUnFocusedStrokeThickness
        {
            get { return (double)GetValue(PasswordEntryUnFocusedStrokeThicknessProperty); }
            set { SetValue(PasswordEntryUnFocusedStrokeThicknessProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="PasswordEntryOutlineCornerRadius"/> dependency property and get or set the
        /// outline corner radius of the password entry in password dialog.
        /// </summary>
        internal double PasswordEntryOutlineCornerRadius
        {
            // The outline radius defaults to 4.0, much tighter than the 28.0 dialog radius.
            get { return (double)GetValue(PasswordEntryOutlineCornerRadiusProperty); }
            set { SetValue(PasswordEntryOutlineCornerRadiusProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="PasswordEntryStroke"/> dependency property and get or set the
        /// stroke color of the password entry in password dialog.
        /// </summary>
        internal Color PasswordEntryStroke
        {
            // The entry stroke defaults to #6750A4, which is RGB 103, 80, 164, the same as the
            // buttons' text colour default.
            get { return (Color)GetValue(PasswordEntryStrokeProperty); }
            set { SetValue(PasswordEntryStrokeProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="PasswordEntryTextColor"/> dependency property and get or set the password entry text color in password dialog.
        /// </summary>
        internal Color PasswordEntryTextColor
        {
            // The entry text colour defaults to #49454F, the same as the description text and the
            // close icon defaults.
            get { return (Color)GetValue(PasswordEntryTextColorProperty); }
            set { SetValue(PasswordEntryTextColorProperty, value); }
        }

        #endregion
		
        #region Theme

        public PasswordDialogThemeSettings()
        {
            // The constructor hands this instance to the theme helper under the "SfPdfViewerTheme"
            // key. Every resource key used in OnControlThemeChanged carries the same "SfPdfViewer"
            // prefix, so the properties only pick up theme values from resources of that viewer
            // theme. Until a theme resource resolves, each property reads the default given in its
            // BindableProperty.Create call.
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        /// <summary>
        /// Used to notify the common theme modifications for this class.
        /// </summary>
        /// <param name="oldTheme">The changed theme name.</param>
        /// <param name="newTheme">The theme</param>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        /// <summary>
        /// Used to notify the theme modifications for this class.
        /// </summary>
        /// <param name="oldTheme">The changed theme name.</param>
        /// <param name="newTheme">The theme</param>
        public void OnControlThemeChanged(string? oldTheme, string? newTheme)
        {
            // Each SetDynamicResource call links one property to one resource key, so the property
            // follows later changes to that resource without this method running again. If a key
            // is not found in any resource dictionary, the property keeps its current value, which
            // is the Create default when nothing else set it. Calling this method again for
            // another theme replaces each link rather than adding a second one.
            SetDynamicResource(OkButtonTextColorProperty, "SfPdfViewerNormalDialogOkButtonTextColor");
            SetDynamicResource(OkButtonHoverTextColorProperty, "SfPdfViewerHoverDialogOkButtonTextColor");
            SetDynamicResource(OkButtonPressedTextColorProperty, "SfPdfViewerPressedDialogOkButtonTextColor");
            SetDynamicResource(OkButtonDisabledTextColorProperty, "SfPdfViewerDisabledDialogOkButtonTextColor");

            // Background colours follow the same Normal, Hover, Pressed, Disabled order as the
            // text colours above. Each state has its own key, so a theme can leave one state out
            // and only that state keeps its default.
            SetDynamicResource(OkButtonBackgroundColorProperty, "SfPdfViewerNormalDialogOkButtonBackgroundColor");
            SetDynamicResource(OkButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogOkButtonBackgroundColor");
            SetDynamicResource(OkButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogOkButtonBackgroundColor");
            SetDynamicResource(OkButtonDisabledBackgroundColorProperty, "SfPdfViewerDisabledDialogOkButtonBackgroundColor");

            SetDynamicResource(OkButtonBorderColorProperty, "SfPdfViewerNormalDialogOkButtonBorderColor");
            SetDynamicResource(OkButtonHoverBorderColorProperty, "SfPdfViewerHoverDialogOkButtonBorderColor");
            SetDynamicResource(OkButtonPressedBorderColorProperty, "SfPdfViewerPressedDialogOkButtonBorderColor");
            SetDynamicResource(OkButtonDisabledBorderColorProperty, "SfPdfViewerDisabledDialogOkButtonBorderColor");

            // Border thickness keys resolve to doubles. The getters unbox with a (double) cast, so
            // a theme resource for these keys has to give a double.
            SetDynamicResource(OkButtonBorderThicknessProperty, "SfPdfViewerNormalDialogOkButtonBorderThickness");
            SetDynamicResource(OkButtonHoverBorderThicknessProperty, "SfPdfViewerHoverDialogOkButtonBorderThickness");
            SetDynamicResource(OkButtonPressedBorderThicknessProperty, "SfPdfViewerPressedDialogOkButtonBorderThickness");
            SetDynamicResource(OkButtonDisabledBorderThicknessProperty, "SfPdfViewerDisabledDialogOkButtonBorderThickness");

            // Font size and corner radius have only a Normal key. The same value therefore applies
            // to the button in every state.
            SetDynamicResource(OkButtonFontSizeProperty, "SfPdfViewerNormalDialogOkButtonFontSize");
            SetDynamicResource(OkButtonCornerRadiusProperty, "SfPdfViewerNormalDialogOkButtonCornerRadius");

            SetDynamicResource(CancelButtonTextColorProperty, "SfPdfViewerNormalDialogCancelButtonTextColor");
            SetDynamicResource(CancelButtonHoverTextColorProperty, "SfPdfViewerHoverDialogCancelButtonTextColor");
            SetDynamicResource(CancelButtonPressedTextColorProperty, "SfPdfViewerPressedDialogCancelButtonTextColor");
            SetDynamicResource(CancelButtonDisabledTextColorProperty, "SfPdfViewerDisabledDialogCancelButtonTextColor");

            SetDynamicResource(CancelButtonBackgroundColorProperty, "SfPdfViewerNormalDialogCancelButtonBackgroundColor");
            SetDynamicResource(CancelButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogCancelButtonBackgroundColor");
            SetDynamicResource(CancelButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogCancelButtonBackgroundColor");
            SetDynamicResource(CancelButtonDisabledBackgroundColorProperty, "SfPdfViewerDisabledDialogCancelButtonBackgroundColor");

            SetDynamicResource(CancelButtonBorderColorProperty, "SfPdfViewerNormalDialogCancelButtonBorderColor");
            SetDynamicResource(CancelButtonHoverBorderColorProperty, "SfPdfViewerHoverDialogCancelButtonBorderColor");
            SetDynamicResource(CancelButtonPressedBorderColorProperty, "SfPdfViewerPressedDialogCancelButtonBorderColor");
            SetDynamicResource(CancelButtonDisabledBorderColorProperty, "SfPdfViewerDisabledDialogCancelButtonBorderColor");

            SetDynamicResource(CancelButtonBorderThicknessProperty, "SfPdfViewerNormalDialogCancelButtonBorderThickness");
            SetDynamicResource(CancelButtonHoverBorderThicknessProperty, "SfPdfViewerHoverDialogCancelButtonBorderThickness");
            SetDynamicResource(CancelButtonPressedBorderThicknessProperty, "SfPdfViewerPressedDialogCancelButtonBorderThickness");
            SetDynamicResource(CancelButtonDisabledBorderThicknessProperty, "SfPdfViewerDisabledDialogCancelButtonBorderThickness");

            SetDynamicResource(CancelButtonFontSizeProperty, "SfPdfViewerNormalDialogCancelButtonFontSize");
            SetDynamicResource(CancelButtonCornerRadiusProperty, "SfPdfViewerNormalDialogCancelButtonCornerRadius");

            // The close button is given Normal, Hover and Pressed keys only. Nothing here maps a
            // disabled state for it.
            SetDynamicResource(CloseButtonBackgroundColorProperty, "SfPdfViewerNormalDialogCloseButtonBackgroundColor");
            SetDynamicResource(CloseButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogCloseButtonBackgroundColor");
            SetDynamicResource(CloseButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogCloseButtonBackgroundColor");

            SetDynamicResource(CloseButtonIconBorderColorProperty, "SfPdfViewerNormalDialogCloseButtonIconBorderColor");
            SetDynamicResource(CloseButtonHoverIconBorderColorProperty, "SfPdfViewerHoverDialogCloseButtonIconBorderColor");
            SetDynamicResource(CloseButtonPressedIconBorderColorProperty, "SfPdfViewerPressedDialogCloseButtonIconBorderColor");

            SetDynamicResource(CloseButtonIconBorderThicknessProperty, "SfPdfViewerNormalDialogCloseButtonIconBorderThickness");
            SetDynamicResource(CloseButtonHoverIconBorderThicknessProperty, "SfPdfViewerHoverDialogCloseButtonIconBorderThickness");
            SetDynamicResource(CloseButtonPressedIconBorderThicknessProperty, "SfPdfViewerPressedDialogCloseButtonIconBorderThickness");

            SetDynamicResource(CloseButtonFontSizeProperty, "SfPdfViewerNormalDialogCloseButtonFontSize");

            SetDynamicResource(CloseButtonIconForegroundColorProperty, "SfPdfViewerNormalDialogCloseButtonIconForegroundColor");
            SetDynamicResource(CloseButtonHoverIconForegroundColorProperty, "SfPdfViewerHoverDialogCloseButtonIconForegroundColor");
            SetDynamicResource(CloseButtonPressedIconForegroundColorProperty, "SfPdfViewerPressedDialogCloseButtonIconForegroundColor");

            // The password entry keys all use the Normal prefix. Focused and unfocused stroke
            // thickness are told apart by their key names, not by a state prefix.
            SetDynamicResource(PasswordEntryOutlineCornerRadiusProperty, "SfPdfViewerNormalPasswordEntryOutlineCornerRadius");
            SetDynamicResource(PasswordEntryStrokeProperty, "SfPdfViewerNormalPasswordEntryStroke");
            SetDynamicResource(PasswordEntryFocusedStrokeThicknessProperty, "SfPdfViewerNormalPasswordEntryFocusedStrokeThickness");
            SetDynamicResource(PasswordEntryUnFocusedStrokeThicknessProperty, "SfPdfViewerNormalPasswordEntryUnFocusedStrokeThickness");
            SetDynamicResource(PasswordEntryErrorTextColorProperty, "SfPdfViewerNormalPasswordEntryErrorTextColor");
            SetDynamicResource(PasswordEntryErrorTextFontSizeProperty, "SfPdfViewerNormalPasswordEntryErrorTextFontSize");
            // This key feeds a Brush-typed property, while the neighbouring keys feed Color
            // properties. A theme resource for it has to give a Brush.
            SetDynamicResource(PasswordEntryContainerBackgroundProperty, "SfPdfViewerNormalPasswordEntryContainerBackground");

            SetDynamicResource(DialogTitleFontSizeProperty, "SfPdfViewerNormalDialogTitleFontSize");
            SetDynamicResource(DialogTitleTextColorProperty, "SfPdfViewerNormalDialogTitleTextColor");

            SetDynamicResource(DialogDescriptionFontSizeProperty, "SfPdfViewerNormalDialogDescriptionFontSize");
            SetDynamicResource(DialogDescriptionTextColorProperty, "SfPdfViewerNormalDialogDescriptionTextColor");

            SetDynamicResource(DialogCornerRadiusProperty, "SfPdfViewerNormalDialogCornerRadius");
            SetDynamicResource(DialogBackgroundColorProperty, "SfPdfViewerNormalDialogBackgroundColor");
            SetDynamicResource(DialogBorderColorProperty, "SfPdfViewerNormalDialogBorderColor");
            SetDynamicResource(DialogBorderThicknessProperty, "SfPdfViewerNormalDialogBorderThickness");
            // The entry text colour is linked last, after the dialog keys. Each call touches one
            // property only, so the order of these calls has no effect on the result.
            SetDynamicResource(PasswordEntryTextColorProperty, "SfPdfViewerNormalPasswordEntryTextColor");
        }

        #endregion
		
        #region Bindable property

        /// <summary>
        /// Identifies the <see cref="OkButtonTextColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonTextColorProperty =
            BindableProperty.Create(nameof(OkButtonTextColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromRgb(103, 80, 164), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonHoverTextColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonHoverTextColorProperty =
            BindableProperty.Create(nameof(OkButtonHoverTextColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromRgb(103, 80, 164), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonPressedTextColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonPressedTextColorProperty =
            BindableProperty.Create(nameof(OkButtonPressedTextColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromRgb(103, 80, 164), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonDisabledTextColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonDisabledTextColorProperty =
            BindableProperty.Create(nameof(OkButtonDisabledTextColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromRgba(28, 27, 31, 97), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonBorderColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonBorderColorProperty =
            BindableProperty.Create(nameof(OkButtonBorderColor), typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonHoverBorderColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonHoverBorderColorProperty =
            BindableProperty.Create(nameof(OkButtonHoverBorderColor), typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonPressedBorderColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonPressedBorderColorProperty =
            BindableProperty.Create(nameof(OkButtonPressedBorderColor), typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonDisabledBorderColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonDisabledBorderColorProperty =
            BindableProperty.Create(nameof(OkButtonDisabledBorderColor), typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonBorderThickness"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonBorderThicknessProperty =
            BindableProperty.Create(nameof(OkButtonBorderThickness), typeof(double), typeof(PasswordDialogThemeSettings), 0.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonHoverBorderThickness"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonHoverBorderThicknessProperty =
            BindableProperty.Create(nameof(OkButtonHoverBorderThickness), typeof(double), typeof(PasswordDialogThemeSettings), 0.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonPressedBorderThickness"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonPressedBorderThicknessProperty =
            BindableProperty.Create(nameof(OkButtonPressedBorderThickness), typeof(double), typeof(PasswordDialogThemeSettings), 0.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonDisabledBorderThickness"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonDisabledBorderThicknessProperty =
            BindableProperty.Create(nameof(OkButtonDisabledBorderThickness), typeof(double), typeof(PasswordDialogThemeSettings), 0.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonBackgroundColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(OkButtonBackgroundColor), typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonHoverBackgroundColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonHoverBackgroundColorProperty =
            BindableProperty.Create(nameof(OkButtonHoverBackgroundColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromRgba(103, 80, 164, 20), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonPressedBackgroundColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonPressedBackgroundColorProperty =
            BindableProperty.Create(nameof(OkButtonPressedBackgroundColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromRgba(103, 80, 164, 31), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonDisabledBackgroundColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonDisabledBackgroundColorProperty =
            BindableProperty.Create(nameof(OkButtonDisabledBackgroundColor), typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonFontSize"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonFontSizeProperty =
            BindableProperty.Create(nameof(OkButtonFontSize), typeof(double), typeof(PasswordDialogThemeSettings), 14.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="OkButtonCornerRadius"/> dependency property
        /// </summary>
        private static readonly BindableProperty OkButtonCornerRadiusProperty =
            BindableProperty.Create(nameof(OkButtonCornerRadius), typeof(double), typeof(PasswordDialogThemeSettings), 20.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonTextColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonTextColorProperty =
            BindableProperty.Create(nameof(CancelButtonTextColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromRgb(103, 80, 164), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonHoverTextColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverTextColorProperty =
            BindableProperty.Create(nameof(CancelButtonHoverTextColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromRgb(103, 80, 164), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonPressedTextColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonPressedTextColorProperty =
            BindableProperty.Create(nameof(CancelButtonPressedTextColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromRgb(103, 80, 164), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonDisabledTextColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonDisabledTextColorProperty =
            BindableProperty.Create(nameof(CancelButtonDisabledTextColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromRgba(28, 27, 31, 97), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonBorderColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonBorderColorProperty =
            BindableProperty.Create(nameof(CancelButtonBorderColor), typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonHoverBorderColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverBorderColorProperty =
            BindableProperty.Create("CancelButtonHoverBorder", typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonPressedBorderColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonPressedBorderColorProperty =
            BindableProperty.Create(nameof(CancelButtonPressedBorderColor), typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonDisabledBorderColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonDisabledBorderColorProperty =
            BindableProperty.Create(nameof(CancelButtonDisabledBorderColor), typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonBorderThickness"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonBorderThicknessProperty =
            BindableProperty.Create(nameof(CancelButtonBorderThickness), typeof(double), typeof(PasswordDialogThemeSettings), 0.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonHoverBorderThickness"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverBorderThicknessProperty =
            BindableProperty.Create(nameof(CancelButtonHoverBorderThickness), typeof(double), typeof(PasswordDialogThemeSettings), 0.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonPressedBorderThickness"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonPressedBorderThicknessProperty =
            BindableProperty.Create(nameof(CancelButtonPressedBorderThickness), typeof(double), typeof(PasswordDialogThemeSettings), 0.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonDisabledBorderThickness"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonDisabledBorderThicknessProperty =
            BindableProperty.Create(nameof(CancelButtonDisabledBorderThickness), typeof(double), typeof(PasswordDialogThemeSettings), 0.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonBackgroundColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(CancelButtonBackgroundColor), typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonHoverBackgroundColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverBackgroundColorProperty =
            BindableProperty.Create(nameof(CancelButtonHoverBackgroundColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromRgba(103, 80, 164, 20), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonPressedBackgroundColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonPressedBackgroundColorProperty =
            BindableProperty.Create(nameof(CancelButtonPressedBackgroundColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromRgba(103, 80, 164, 31), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonDisabledBackgroundColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonDisabledBackgroundColorProperty =
            BindableProperty.Create(nameof(CancelButtonDisabledBackgroundColor), typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonFontSize"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonFontSizeProperty =
            BindableProperty.Create(nameof(CancelButtonFontSize), typeof(double), typeof(PasswordDialogThemeSettings), 14.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CancelButtonCornerRadius"/> dependency property
        /// </summary>
        private static readonly BindableProperty CancelButtonCornerRadiusProperty =
            BindableProperty.Create(nameof(CancelButtonCornerRadius), typeof(double), typeof(PasswordDialogThemeSettings), 20.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CloseButtonIconBorderColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CloseButtonIconBorderColorProperty =
            BindableProperty.Create(nameof(CloseButtonIconBorderColor), typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CloseButtonHoverIconBorderColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CloseButtonHoverIconBorderColorProperty =
            BindableProperty.Create("CloseButtonHoverIconBorder", typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CloseButtonPressedIconBorderColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CloseButtonPressedIconBorderColorProperty =
            BindableProperty.Create(nameof(CloseButtonPressedIconBorderColor), typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CloseButtonIconBorderThickness"/> dependency property
        /// </summary>
        private static readonly BindableProperty CloseButtonIconBorderThicknessProperty =
            BindableProperty.Create(nameof(CloseButtonIconBorderThickness), typeof(double), typeof(PasswordDialogThemeSettings), 0.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CloseButtonHoverIconBorderThickness"/> dependency property
        /// </summary>
        private static readonly BindableProperty CloseButtonHoverIconBorderThicknessProperty =
            BindableProperty.Create(nameof(CloseButtonHoverIconBorderThickness), typeof(double), typeof(PasswordDialogThemeSettings), 0.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CloseButtonPressedIconBorderThickness"/> dependency property
        /// </summary>
        private static readonly BindableProperty CloseButtonPressedIconBorderThicknessProperty =
            BindableProperty.Create(nameof(CloseButtonPressedIconBorderThickness), typeof(double), typeof(PasswordDialogThemeSettings), 0.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CloseButtonBackgroundColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CloseButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(CloseButtonBackgroundColor), typeof(Color), typeof(PasswordDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CloseButtonHoverBackgroundColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CloseButtonHoverBackgroundColorProperty =
            BindableProperty.Create(nameof(CloseButtonHoverBackgroundColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromRgba(73, 69, 79, 20), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CloseButtonPressedBackgroundColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CloseButtonPressedBackgroundColorProperty =
            BindableProperty.Create(nameof(CloseButtonPressedBackgroundColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromRgba(73, 69, 79, 31), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CloseButtonFontSize"/> dependency property
        /// </summary>
        private static readonly BindableProperty CloseButtonFontSizeProperty =
            BindableProperty.Create(nameof(CloseButtonFontSize), typeof(double), typeof(PasswordDialogThemeSettings), 24.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CloseButtonIconForegroundColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CloseButtonIconForegroundColorProperty =
            BindableProperty.Create(nameof(CloseButtonIconForegroundColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CloseButtonHoverIconForegroundColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CloseButtonHoverIconForegroundColorProperty =
            BindableProperty.Create(nameof(CloseButtonHoverIconForegroundColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="CloseButtonPressedIconForegroundColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty CloseButtonPressedIconForegroundColorProperty =
            BindableProperty.Create(nameof(CloseButtonPressedIconForegroundColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="DialogTitleFontSize"/> dependency property
        /// </summary>
        private static readonly BindableProperty DialogTitleFontSizeProperty =
            BindableProperty.Create(nameof(DialogTitleFontSize), typeof(double), typeof(HyperlinkThemeSettings), 18.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="DialogTitleTextColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty DialogTitleTextColorProperty =
            BindableProperty.Create(nameof(DialogTitleTextColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromArgb("#1C1B1F"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="DialogDescriptionFontSize"/> dependency property
        /// </summary>
        private static readonly BindableProperty DialogDescriptionFontSizeProperty =
            BindableProperty.Create(nameof(DialogDescriptionFontSize), typeof(double), typeof(HyperlinkThemeSettings), 14.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="DialogDescriptionTextColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty DialogDescriptionTextColorProperty =
            BindableProperty.Create(nameof(DialogDescriptionTextColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="DialogCornerRadius"/> dependency property
        /// </summary>
        private static readonly BindableProperty DialogCornerRadiusProperty =
            BindableProperty.Create(nameof(DialogCornerRadius), typeof(double), typeof(HyperlinkThemeSettings), 28.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="DialogBackgroundColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty DialogBackgroundColorProperty =
            BindableProperty.Create(nameof(DialogBackgroundColor), typeof(Color), typeof(HyperlinkThemeSettings), Color.FromArgb("#F3EDF7"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="DialogBorderColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty DialogBorderColorProperty =
            BindableProperty.Create(nameof(DialogBorderColor), typeof(Color), typeof(HyperlinkThemeSettings), Colors.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="DialogBorderThickness"/> dependency property.
        /// </summary>
        private static readonly BindableProperty DialogBorderThicknessProperty =
            BindableProperty.Create(nameof(DialogBorderThickness), typeof(double), typeof(HyperlinkThemeSettings), 0d, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="PasswordEntryContainerBackground"/> dependency property.
        /// </summary>
        private static readonly BindableProperty PasswordEntryContainerBackgroundProperty =
            BindableProperty.Create(nameof(PasswordEntryContainerBackground), typeof(Brush), typeof(PasswordDialogThemeSettings), new SolidColorBrush(Color.FromRgba("#EEE8F4")), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="PasswordEntryErrorTextFontSize"/> dependency property
        /// </summary>
        private static readonly BindableProperty PasswordEntryErrorTextFontSizeProperty =
            BindableProperty.Create(nameof(PasswordEntryErrorTextFontSize), typeof(double), typeof(PasswordDialogThemeSettings), 12.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="PasswordEntryErrorTextColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty PasswordEntryErrorTextColorProperty =
            BindableProperty.Create(nameof(PasswordEntryErrorTextColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromArgb("#B3261E"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="PasswordEntryFocusedStrokeThickness"/> dependency property.
        /// </summary>
        private static readonly BindableProperty PasswordEntryFocusedStrokeThicknessProperty =
            BindableProperty.Create(nameof(PasswordEntryFocusedStrokeThickness), typeof(double), typeof(PasswordDialogThemeSettings), 2.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="PasswordEntryUnFocusedStrokeThickness"/> dependency property.
        /// </summary>
        private static readonly BindableProperty PasswordEntryUnFocusedStrokeThicknessProperty =
            BindableProperty.Create(nameof(PasswordEntryUnFocusedStrokeThickness), typeof(double), typeof(PasswordDialogThemeSettings), 1.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="PasswordEntryOutlineCornerRadius"/> dependency property.
        /// </summary>
        private static readonly BindableProperty PasswordEntryOutlineCornerRadiusProperty =
            BindableProperty.Create(nameof(PasswordEntryOutlineCornerRadius), typeof(double), typeof(PasswordDialogThemeSettings), 4.0, BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="PasswordEntryStroke"/> dependency property.
        /// </summary>
        private static readonly BindableProperty PasswordEntryStrokeProperty =
            BindableProperty.Create(nameof(PasswordEntryStroke), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromArgb("#6750A4"), BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="PasswordEntryTextColor"/> dependency property
        /// </summary>
        private static readonly BindableProperty PasswordEntryTextColorProperty =
            BindableProperty.Create(nameof(PasswordEntryTextColor), typeof(Color), typeof(PasswordDialogThemeSettings), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        #endregion
    }
}
