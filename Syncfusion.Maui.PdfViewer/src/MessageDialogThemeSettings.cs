/*
 * Holds the visual settings for the PDF viewer's message dialog as bindable properties, one per
 * button state and per dialog part, each starting from a built-in default. The constructor
 * registers the instance with the theme system under the "SfPdfViewerTheme" key. When the control
 * theme changes, OnControlThemeChanged binds every property to a named theme resource with
 * SetDynamicResource, so themed values replace the defaults and follow later resource changes. The
 * typed internal properties read and write the same shared property store through GetValue and
 * SetValue. The static fields, the accessors and the resource-binding method must all name the
 * same BindableProperty object for a setting to be themed.
 */
using Syncfusion.Maui.Themes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Inherits the dialog behaviour from MessageDialog and adds theme-driven styling through
    /// IThemeElement; it is the class registered in each BindableProperty.Create call below, so
    /// these properties exist only on instances of this type.
    /// </summary>
    internal class MessageDialogThemeSettings : MessageDialog, IThemeElement
    {
        #region Privte property

        /// <summary>
        /// Each field registers one setting with BindableProperty.Create: its name, value type,
        /// owning type, default value and default binding mode. TwoWay means a binding that targets
        /// the property without naming a mode also pushes changes back to its source. The field is
        /// static, so one descriptor is shared by all instances, while every instance keeps its own
        /// value.
        /// </summary>
        private static readonly BindableProperty OkButtonTextColorProperty = BindableProperty.Create("OkButtonTextColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromRgb(103, 80, 164), BindingMode.TwoWay);
        /// <summary>
        /// Hover and pressed text colors start with the same RGB(103, 80, 164) as the normal state,
        /// so the text keeps one color across interaction states unless a theme resource gives a
        /// different value.
        /// </summary>
        private static readonly BindableProperty OkButtonHoverTextColorProperty = BindableProperty.Create("OkButtonHoverTextColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromRgb(103, 80, 164), BindingMode.TwoWay);
        private static readonly BindableProperty OkButtonPressedTextColorProperty = BindableProperty.Create("OkButtonPressedTextColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromRgb(103, 80, 164), BindingMode.TwoWay);
        /// <summary>
        /// Color.FromRgba with integer arguments takes 0 to 255 per channel, so alpha 97 gives an
        /// opacity of about 97 / 255 ≈ 0.38; disabled text is therefore a faded near-black rather
        /// than the accent color used in the other states.
        /// </summary>
        private static readonly BindableProperty OkButtonDisabledTextColorProperty = BindableProperty.Create("OkButtonDisabledTextColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromRgba(28, 27, 31, 97), BindingMode.TwoWay);
        /// <summary>
        /// Every OK-button border color defaults to transparent and every border thickness defaults
        /// to 0, so no border is drawn until a theme supplies both a visible color and a thickness
        /// above zero.
        /// </summary>
        private static readonly BindableProperty OkButtonBorderColorProperty = BindableProperty.Create("OkButtonBorderColor", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        private static readonly BindableProperty OkButtonHoverBorderColorProperty = BindableProperty.Create("OkButtonHoverBorderColor", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        private static readonly BindableProperty OkButtonPressedBorderColorProperty = BindableProperty.Create("OkButtonPressedBorderColor", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        private static readonly BindableProperty OkButtonDisabledBorderColorProperty = BindableProperty.Create("OkButtonDisabledBorderColor", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        /// <summary>
        /// The (double) cast is needed because BindableProperty.Create checks the default value
        /// against the declared return type; a bare int literal 0 would be boxed as int and
        /// rejected when the descriptor is created, which would fail the type's static
        /// initialisation.
        /// </summary>
        private static readonly BindableProperty OkButtonBorderThicknessProperty = BindableProperty.Create("OkButtonBorderThickness", typeof(double), typeof(MessageDialogThemeSettings), (double)0, BindingMode.TwoWay);
        private static readonly BindableProperty OkButtonHoverBorderThicknessProperty = BindableProperty.Create("OkButtonHoverBorderThickness", typeof(double), typeof(MessageDialogThemeSettings), (double)0, BindingMode.TwoWay);
        private static readonly BindableProperty OkButtonPressedBorderThicknessProperty = BindableProperty.Create("OkButtonPressedBorderThickness", typeof(double), typeof(MessageDialogThemeSettings), (double)0, BindingMode.TwoWay);
        private static readonly BindableProperty OkButtonDisabledBorderThicknessProperty = BindableProperty.Create("OkButtonDisabledBorderThickness", typeof(double), typeof(MessageDialogThemeSettings), (double)0, BindingMode.TwoWay);
        /// <summary>
        /// Background defaults build a state overlay from one RGB color: normal is transparent,
        /// hover uses alpha 20 (20 / 255 ≈ 0.08) and pressed uses alpha 31 (31 / 255 ≈ 0.12), so a
        /// pressed button looks a little darker than a hovered one; disabled is transparent again.
        /// </summary>
        private static readonly BindableProperty OkButtonBackgroundColorProperty = BindableProperty.Create("OkButtonBackgroundColor", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        private static readonly BindableProperty OkButtonHoverBackgroundColorProperty = BindableProperty.Create("OkButtonHoverBackgroundColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromRgba(103, 80, 164, 20), BindingMode.TwoWay);
        private static readonly BindableProperty OkButtonPressedBackgroundColorProperty = BindableProperty.Create("OkButtonPressedBackgroundColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromRgba(103, 80, 164, 31), BindingMode.TwoWay);
        private static readonly BindableProperty OkButtonDisabledBackgroundColorProperty = BindableProperty.Create("OkButtonDisabledBackgroundColor", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        /// <summary>
        /// Font size and corner radius have a single value for all states; both are doubles, so
        /// they carry the (double) cast for the same type check as the thickness fields.
        /// </summary>
        private static readonly BindableProperty OkButtonFontSizeProperty = BindableProperty.Create("OkButtonFontSize", typeof(double), typeof(MessageDialogThemeSettings), (double)14, BindingMode.TwoWay);
        private static readonly BindableProperty OkButtonCornerRadiusProperty = BindableProperty.Create("OkButtonCornerRadius", typeof(double), typeof(MessageDialogThemeSettings), (double)20, BindingMode.TwoWay);
        /// <summary>
        /// The Cancel-button fields repeat the OK-button defaults value for value, yet they are
        /// separate descriptors, so a theme or caller can style the two buttons differently and
        /// changing one never affects the other.
        /// </summary>
        private static readonly BindableProperty CancelButtonTextColorProperty = BindableProperty.Create("CancelButtonTextColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromRgb(103, 80, 164), BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonHoverTextColorProperty = BindableProperty.Create("CancelButtonHoverTextColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromRgb(103, 80, 164), BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonPressedTextColorProperty = BindableProperty.Create("CancelButtonPressedTextColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromRgb(103, 80, 164), BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonDisabledTextColorProperty = BindableProperty.Create("CancelButtonDisabledTextColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromRgba(28, 27, 31, 97), BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonBorderColorProperty = BindableProperty.Create("CancelButtonBorderColor", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        /// <summary>
        /// Bindings or lookups by name must use the string registered here,
        /// "CancelButtonHoverBorder", because that string is the PropertyName that
        /// BindableProperty.Create records; code that goes through the field or the
        /// CancelButtonHoverBorderColor accessor is not affected by the name.
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverBorderColorProperty = BindableProperty.Create("CancelButtonHoverBorder", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonPressedBorderColorProperty = BindableProperty.Create("CancelButtonPressedBorderColor", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonDisabledBorderColorProperty = BindableProperty.Create("CancelButtonDisabledBorderColor", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonBorderThicknessProperty = BindableProperty.Create("CancelButtonBorderThickness", typeof(double), typeof(MessageDialogThemeSettings), (double)0, BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonHoverBorderThicknessProperty = BindableProperty.Create("CancelButtonHoverBorderThickness", typeof(double), typeof(MessageDialogThemeSettings), (double)0, BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonPressedBorderThicknessProperty = BindableProperty.Create("CancelButtonPressedBorderThickness", typeof(double), typeof(MessageDialogThemeSettings), (double)0, BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonDisabledBorderThicknessProperty = BindableProperty.Create("CancelButtonDisabledBorderThickness", typeof(double), typeof(MessageDialogThemeSettings), (double)0, BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonBackgroundColorProperty = BindableProperty.Create("CancelButtonBackgroundColor", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonHoverBackgroundColorProperty = BindableProperty.Create("CancelButtonHoverBackgroundColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromRgba(103, 80, 164, 20), BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonPressedBackgroundColorProperty = BindableProperty.Create("CancelButtonPressedBackgroundColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromRgba(103, 80, 164, 31), BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonDisabledBackgroundColorProperty = BindableProperty.Create("CancelButtonDisabledBackgroundColor", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonFontSizeProperty = BindableProperty.Create("CancelButtonFontSize", typeof(double), typeof(MessageDialogThemeSettings), (double)14, BindingMode.TwoWay);
        private static readonly BindableProperty CancelButtonCornerRadiusProperty = BindableProperty.Create("CancelButtonCornerRadius", typeof(double), typeof(MessageDialogThemeSettings), (double)20, BindingMode.TwoWay);
        /// <summary>
        /// The close button has normal, hover and pressed variants only and no disabled variant or
        /// text color; its styling is split between the icon border, the background and the icon
        /// foreground.
        /// </summary>
        private static readonly BindableProperty CloseButtonIconBorderColorProperty = BindableProperty.Create("CloseButtonIconBorderColor", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        /// <summary>
        /// As with the Cancel hover border, the registered name "CloseButtonHoverIconBorder" is the
        /// string that any binding by name has to use, not the field or accessor name.
        /// </summary>
        private static readonly BindableProperty CloseButtonHoverIconBorderColorProperty = BindableProperty.Create("CloseButtonHoverIconBorder", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        private static readonly BindableProperty CloseButtonPressedIconBorderColorProperty = BindableProperty.Create("CloseButtonPressedIconBorderColor", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        private static readonly BindableProperty CloseButtonIconBorderThicknessProperty = BindableProperty.Create("CloseButtonIconBorderThickness", typeof(double), typeof(MessageDialogThemeSettings), (double)0, BindingMode.TwoWay);
        private static readonly BindableProperty CloseButtonHoverIconBorderThicknessProperty = BindableProperty.Create("CloseButtonHoverIconBorderThickness", typeof(double), typeof(MessageDialogThemeSettings), (double)0, BindingMode.TwoWay);
        private static readonly BindableProperty CloseButtonPressedIconBorderThicknessProperty = BindableProperty.Create("CloseButtonPressedIconBorderThickness", typeof(double), typeof(MessageDialogThemeSettings), (double)0, BindingMode.TwoWay);
        /// <summary>
        /// Close-button backgrounds use the same overlay scheme as the other buttons: transparent
        /// when normal, alpha 20 on hover and alpha 31 when pressed, all over RGB(103, 80, 164).
        /// </summary>
        private static readonly BindableProperty CloseButtonBackgroundColorProperty = BindableProperty.Create("CloseButtonBackgroundColor", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        private static readonly BindableProperty CloseButtonHoverBackgroundColorProperty = BindableProperty.Create("CloseButtonHoverBackgroundColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromRgba(103, 80, 164, 20), BindingMode.TwoWay);
        private static readonly BindableProperty CloseButtonPressedBackgroundColorProperty = BindableProperty.Create("CloseButtonPressedBackgroundColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromRgba(103, 80, 164, 31), BindingMode.TwoWay);
        /// <summary>
        /// A font size is kept for the close button even though its other settings describe an
        /// icon; the size is themed through its own resource key in OnControlThemeChanged.
        /// </summary>
        private static readonly BindableProperty CloseButtonFontSizeProperty = BindableProperty.Create("CloseButtonFontSize", typeof(double), typeof(MessageDialogThemeSettings), (double)14, BindingMode.TwoWay);
        /// <summary>
        /// Color.FromArgb parses a "#RRGGBB" string with full opacity; here 0x67 = 103, 0x50 = 80
        /// and 0xA4 = 164, so the close icon starts with the same color as the OK and Cancel text
        /// defaults, only written in hex form.
        /// </summary>
        private static readonly BindableProperty CloseButtonIconForegroundColorProperty = BindableProperty.Create("CloseButtonIconForegroundColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromArgb("#6750A4"), BindingMode.TwoWay);
        private static readonly BindableProperty CloseButtonHoverIconForegroundColorProperty = BindableProperty.Create("CloseButtonHoverIconForegroundColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromArgb("#6750A4"), BindingMode.TwoWay);
        private static readonly BindableProperty CloseButtonPressedIconForegroundColorProperty = BindableProperty.Create("CloseButtonPressedIconForegroundColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromArgb("#6750A4"), BindingMode.TwoWay);
        /// <summary>
        /// Dialog title and description defaults differ in size (18 against 14) and in text color,
        /// which sets the title apart from the body text before any theme applies.
        /// </summary>
        private static readonly BindableProperty DialogTitleFontSizeProperty = BindableProperty.Create("DialogTitleFontSize", typeof(double), typeof(MessageDialogThemeSettings), (double)18, BindingMode.TwoWay);
        private static readonly BindableProperty DialogTitleTextColorProperty = BindableProperty.Create("DialogTitleTextColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromArgb("#1C1B1F"), BindingMode.TwoWay);
        private static readonly BindableProperty DialogDescriptionFontSizeProperty = BindableProperty.Create("DialogDescriptionFontSize", typeof(double), typeof(MessageDialogThemeSettings), (double)14, BindingMode.TwoWay);
        private static readonly BindableProperty DialogDescriptionTextColorProperty = BindableProperty.Create("DialogDescriptionTextColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromArgb("#49454F"), BindingMode.TwoWay);
        /// <summary>
        /// Dialog-level shape and surface: a corner radius of 28, a hex-parsed opaque background
        /// color and a transparent border of thickness 0, so by default the dialog shows no
        /// outline.
        /// </summary>
        private static readonly BindableProperty DialogCornerRadiusProperty = BindableProperty.Create("DialogCornerRadius", typeof(double), typeof(MessageDialogThemeSettings), (double)28, BindingMode.TwoWay);
        private static readonly BindableProperty DialogBackgroundColorProperty = BindableProperty.Create("DialogBackgroundColor", typeof(Color), typeof(MessageDialogThemeSettings), Color.FromArgb("#F3EDF7"), BindingMode.TwoWay);
        private static readonly BindableProperty DialogBorderColorProperty = BindableProperty.Create("DialogBorderColor", typeof(Color), typeof(MessageDialogThemeSettings), Colors.Transparent, BindingMode.TwoWay);
        private static readonly BindableProperty DialogBorderThicknessProperty = BindableProperty.Create("DialogBorderThickness", typeof(double), typeof(MessageDialogThemeSettings), (double)0, BindingMode.TwoWay);

        #endregion

        #region Internal Properties

        /// <summary>
        /// Each accessor reads and writes the value held by this instance for the matching static
        /// descriptor. GetValue returns object, so the getter casts the stored value back to Color;
        /// the result is whatever was last set locally, by a resource, or else the default from the
        /// field.
        /// </summary>
        internal Color OkButtonTextColor
        {
            get { return (Color)GetValue(OkButtonTextColorProperty); }
            set { SetValue(OkButtonTextColorProperty, value); }
        }

        /// <summary>
        /// Hover, pressed and disabled colors live in separate properties rather than being worked
        /// out from the normal color, so each state can be themed or set on its own.
        /// </summary>
        internal Color OkButtonHoverTextColor
        {
            get { return (Color)GetValue(OkButtonHoverTextColorProperty); }
            set { SetValue(OkButtonHoverTextColorProperty, value); }
        }

        internal Color OkButtonPressedTextColor
        {
            get { return (Color)GetValue(OkButtonPressedTextColorProperty); }
            set { SetValue(OkButtonPressedTextColorProperty, value); }
        }

        internal Color OkButtonDisabledTextColor
        {
            get { return (Color)GetValue(OkButtonDisabledTextColorProperty); }
            set { SetValue(OkButtonDisabledTextColorProperty, value); }
        }

        /// <summary>
        /// Border colors follow the same GetValue and SetValue pattern in block-bodied form; the
        /// block layout does not change behaviour.
        /// </summary>
        internal Color OkButtonBorderColor
        {
            get
            {
                return (Color)GetValue(OkButtonBorderColorProperty);
            }

            set
            {
                SetValue(OkButtonBorderColorProperty, value);
            }
        }

        internal Color OkButtonHoverBorderColor
        {
            get
            {
                return (Color)GetValue(OkButtonHoverBorderColorProperty);
            }

            set
            {
                SetValue(OkButtonHoverBorderColorProperty, value);
            }
        }

        internal Color OkButtonPressedBorderColor
        {
            get
            {
                return (Color)GetValue(OkButtonPressedBorderColorProperty);
            }

            set
            {
                SetValue(OkButtonPressedBorderColorProperty, value);
            }
        }

        internal Color OkButtonDisabledBorderColor
        {
            get
            {
                return (Color)GetValue(OkButtonDisabledBorderColorProperty);
            }

            set
            {
                SetValue(OkButtonDisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Thickness getters unbox the stored value as double; this works because the descriptor's
        /// return type is double, so the default and any value accepted by SetValue are held as
        /// doubles.
        /// </summary>
        internal double OkButtonBorderThickness
        {
            get
            {
                return (double)GetValue(OkButtonBorderThicknessProperty);
            }

            set
            {
                SetValue(OkButtonBorderThicknessProperty, value);
            }
        }

        internal double OkButtonHoverBorderThickness
        {
            get
            {
                return (double)GetValue(OkButtonHoverBorderThicknessProperty);
            }

            set
            {
                SetValue(OkButtonHoverBorderThicknessProperty, value);
            }
        }

        internal double OkButtonPressedBorderThickness
        {
            get
            {
                return (double)GetValue(OkButtonPressedBorderThicknessProperty);
            }

            set
            {
                SetValue(OkButtonPressedBorderThicknessProperty, value);
            }
        }

        internal double OkButtonDisabledBorderThickness
        {
            get
            {
                return (double)GetValue(OkButtonDisabledBorderThicknessProperty);
            }

            set
            {
                SetValue(OkButtonDisabledBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// The four background-color accessors map one to one onto the four background descriptors;
        /// a theme change rebinds the descriptors themselves, so values read through these
        /// accessors reflect the new theme with no extra code here.
        /// </summary>
        internal Color OkButtonBackgroundColor
        {
            get
            {
                return (Color)GetValue(OkButtonBackgroundColorProperty);
            }

            set
            {
                SetValue(OkButtonBackgroundColorProperty, value);
            }
        }

        internal Color OkButtonHoverBackgroundColor
        {
            get
            {
                return (Color)GetValue(OkButtonHoverBackgroundColorProperty);
            }

            set
            {
                SetValue(OkButtonHoverBackgroundColorProperty, value);
            }
        }

        internal Color OkButtonPressedBackgroundColor
        {
            get
            {
                return (Color)GetValue(OkButtonPressedBackgroundColorProperty);
            }

            set
            {
                SetValue(OkButtonPressedBackgroundColorProperty, value);
            }
        }

        internal Color OkButtonDisabledBackgroundColor
        {
            get
            {
                return (Color)GetValue(OkButtonDisabledBackgroundColorProperty);
            }

            set
            {
                SetValue(OkButtonDisabledBackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// Font size and corner radius have a single accessor each, matching the single Normal
        /// resource key bound for each in OnControlThemeChanged.
        /// </summary>
        internal double OkButtonFontSize
        {
            get
            {
                return (double)GetValue(OkButtonFontSizeProperty);
            }

            set
            {
                SetValue(OkButtonFontSizeProperty, value);
            }
        }

        internal double OkButtonCornerRadius
        {
            get
            {
                return (double)GetValue(OkButtonCornerRadiusProperty);
            }

            set
            {
                SetValue(OkButtonCornerRadiusProperty, value);
            }
        }

        /// <summary>
        /// Cancel-button accessors mirror the OK-button set member for member, so any new state or
        /// attribute added to one button normally needs a field, an accessor and a resource binding
        /// for the other as well.
        /// </summary>
        internal Color CancelButtonTextColor
        {
            get { return (Color)GetValue(CancelButtonTextColorProperty); }
            set { SetValue(CancelButtonTextColorProperty, value); }
        }

        internal Color CancelButtonHoverTextColor
        {
            get { return (Color)GetValue(CancelButtonHoverTextColorProperty); }
            set { SetValue(CancelButtonHoverTextColorProperty, value); }
        }

        internal Color CancelButtonPressedTextColor
        {
            get { return (Color)GetValue(CancelButtonPressedTextColorProperty); }
            set { SetValue(CancelButtonPressedTextColorProperty, value); }
        }

        internal Color CancelButtonDisabledTextColor
        {
            get { return (Color)GetValue(CancelButtonDisabledTextColorProperty); }
            set { SetValue(CancelButtonDisabledTextColorProperty, value); }
        }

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
        /// This accessor goes through the field rather than the registered name, so it reads and
        /// writes the same value that the theme binds to
        /// "SfPdfViewerHoverDialogCancelButtonBorderColor".
        /// </summary>
        internal Color CancelButtonHoverBorderColor
        {
            get
            {
                return (Color)GetValue(CancelButtonHoverBorderColorProperty);
            }

            set
            {
                SetValue(CancelButtonHoverBorderColorProperty, value);
            }
        }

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
        /// Cancel-button thicknesses default to 0 like the OK-button ones; the cast in each getter
        /// depends on the double return type declared in the matching field.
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

        internal Color CancelButtonHoverBackgroundColor
        {
            get
            {
                return (Color)GetValue(CancelButtonHoverBackgroundColorProperty);
            }

            set
            {
                SetValue(CancelButtonHoverBackgroundColorProperty, value);
            }
        }

        internal Color CancelButtonPressedBackgroundColor
        {
            get
            {
                return (Color)GetValue(CancelButtonPressedBackgroundColorProperty);
            }

            set
            {
                SetValue(CancelButtonPressedBackgroundColorProperty, value);
            }
        }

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

        internal double CancelButtonCornerRadius
        {
            get
            {
                return (double)GetValue(CancelButtonCornerRadiusProperty);
            }

            set
            {
                SetValue(CancelButtonCornerRadiusProperty, value);
            }
        }

        /// <summary>
        /// Close-button icon border accessors cover three states only, matching the three
        /// icon-border resource keys bound for the close button.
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

        internal Color CloseButtonHoverIconBorderColor
        {
            get
            {
                return (Color)GetValue(CloseButtonHoverIconBorderColorProperty);
            }

            set
            {
                SetValue(CloseButtonHoverIconBorderColorProperty, value);
            }
        }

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
        /// Close-button background accessors likewise cover normal, hover and pressed, with no
        /// disabled entry.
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

        internal Color CloseButtonHoverBackgroundColor
        {
            get
            {
                return (Color)GetValue(CloseButtonHoverBackgroundColorProperty);
            }

            set
            {
                SetValue(CloseButtonHoverBackgroundColorProperty, value);
            }
        }

        internal Color CloseButtonPressedBackgroundColor
        {
            get
            {
                return (Color)GetValue(CloseButtonPressedBackgroundColorProperty);
            }

            set
            {
                SetValue(CloseButtonPressedBackgroundColorProperty, value);
            }
        }

        internal double CloseButtonFontSize
        {
            get
            {
                return (double)GetValue(CloseButtonFontSizeProperty);
            }

            set
            {
                SetValue(CloseButtonFontSizeProperty, value);
            }
        }

        /// <summary>
        /// Icon foreground accessors give the close icon's color for each state; they are bound to
        /// their own resource keys, separate from the OK and Cancel text colors, even though they
        /// share a default value.
        /// </summary>
        internal Color CloseButtonIconForegroundColor
        {
            get { return (Color)GetValue(CloseButtonIconForegroundColorProperty); }
            set { SetValue(CloseButtonIconForegroundColorProperty, value); }
        }

        internal Color CloseButtonHoverIconForegroundColor
        {
            get { return (Color)GetValue(CloseButtonHoverIconForegroundColorProperty); }
            set { SetValue(CloseButtonHoverIconForegroundColorProperty, value); }
        }

        internal Color CloseButtonPressedIconForegroundColor
        {
            get { return (Color)GetValue(CloseButtonPressedIconForegroundColorProperty); }
            set { SetValue(CloseButtonPressedIconForegroundColorProperty, value); }
        }

        /// <summary>
        /// Dialog-level accessors cover text sizes and colors for title and description, plus the
        /// dialog's corner radius, background and border.
        /// </summary>
        internal double DialogTitleFontSize
        {
            get
            {
                return (double)GetValue(DialogTitleFontSizeProperty);
            }

            set
            {
                SetValue(DialogTitleFontSizeProperty, value);
            }
        }

        internal Color DialogTitleTextColor
        {
            get { return (Color)GetValue(DialogTitleTextColorProperty); }
            set { SetValue(DialogTitleTextColorProperty, value); }
        }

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

        internal Color DialogDescriptionTextColor
        {
            get { return (Color)GetValue(DialogDescriptionTextColorProperty); }
            set { SetValue(DialogDescriptionTextColorProperty, value); }
        }

        internal double DialogCornerRadius
        {
            get
            {
                return (double)GetValue(DialogCornerRadiusProperty);
            }

            set
            {
                SetValue(DialogCornerRadiusProperty, value);
            }
        }

        internal Color DialogBackgroundColor
        {
            get
            {
                return (Color)GetValue(DialogBackgroundColorProperty);
            }

            set
            {
                SetValue(DialogBackgroundColorProperty, value);
            }
        }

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
        /// Border thickness is a plain double rather than a Thickness, so a themed value applies
        /// equally on every side of the dialog.
        /// </summary>
        internal double DialogBorderThickness
        {
            get
            {
                return (double)GetValue(DialogBorderThicknessProperty);
            }

            set
            {
                SetValue(DialogBorderThicknessProperty, value);
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Creating the dialog settings hands this instance and the control theme key to the theme
        /// system; the resource keys bound later all start with the same "SfPdfViewer" prefix as
        /// that key.
        /// </summary>
        public MessageDialogThemeSettings()
        {
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }
        #endregion

        #region Interface members implementation

        /// <summary>
        /// Part of the IThemeElement contract; it takes no action here, and themed values are kept
        /// current through the dynamic resources set in OnControlThemeChanged.
        /// </summary>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        /// <summary>
        /// Binds each descriptor to a resource key with SetDynamicResource. Unlike SetValue, this
        /// links the property to the key, so the value is looked up in the element's resource
        /// hierarchy and refreshed whenever the resource under that key changes. If no resource
        /// with that key is found, the property keeps the default from its field. Calling this
        /// method again rebinds the same keys, so repeated theme changes do not pile up bindings.
        /// </summary>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Keys follow the pattern "SfPdfViewer" + state (Normal, Hover, Pressed or Disabled) +
            // "Dialog" + part + attribute; for example, the pressed OK text color is bound to
            // "SfPdfViewerPressedDialogOkButtonTextColor". A key string that differs from what the
            // theme defines leaves that property at its default.
            SetDynamicResource(OkButtonTextColorProperty, "SfPdfViewerNormalDialogOkButtonTextColor");
            SetDynamicResource(OkButtonHoverTextColorProperty, "SfPdfViewerHoverDialogOkButtonTextColor");
            SetDynamicResource(OkButtonPressedTextColorProperty, "SfPdfViewerPressedDialogOkButtonTextColor");
            SetDynamicResource(OkButtonDisabledTextColorProperty, "SfPdfViewerDisabledDialogOkButtonTextColor");
            
            // Background keys are bound for all four OK-button states, so a theme can replace the
            // overlay alphas 20 and 31 used by the defaults.
            SetDynamicResource(OkButtonBackgroundColorProperty, "SfPdfViewerNormalDialogOkButtonBackgroundColor");
            SetDynamicResource(OkButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogOkButtonBackgroundColor");
            SetDynamicResource(OkButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogOkButtonBackgroundColor");
            SetDynamicResource(OkButtonDisabledBackgroundColorProperty, "SfPdfViewerDisabledDialogOkButtonBackgroundColor");

            // Border colors and thicknesses are bound as separate keys, so a theme must provide
            // both a visible color and a non-zero thickness before a border shows.
            SetDynamicResource(OkButtonBorderColorProperty, "SfPdfViewerNormalDialogOkButtonBorderColor");
            SetDynamicResource(OkButtonHoverBorderColorProperty, "SfPdfViewerHoverDialogOkButtonBorderColor");
            SetDynamicResource(OkButtonPressedBorderColorProperty, "SfPdfViewerPressedDialogOkButtonBorderColor");
            SetDynamicResource(OkButtonDisabledBorderColorProperty, "SfPdfViewerDisabledDialogOkButtonBorderColor");

            SetDynamicResource(OkButtonBorderThicknessProperty, "SfPdfViewerNormalDialogOkButtonBorderThickness");
            SetDynamicResource(OkButtonHoverBorderThicknessProperty, "SfPdfViewerHoverDialogOkButtonBorderThickness");
            SetDynamicResource(OkButtonPressedBorderThicknessProperty, "SfPdfViewerPressedDialogOkButtonBorderThickness");
            SetDynamicResource(OkButtonDisabledBorderThicknessProperty, "SfPdfViewerDisabledDialogOkButtonBorderThickness");
            
            // Font size and corner radius use only a Normal key, one value for all states, which
            // matches their single descriptors.
            SetDynamicResource(OkButtonFontSizeProperty, "SfPdfViewerNormalDialogOkButtonFontSize");
            SetDynamicResource(OkButtonCornerRadiusProperty, "SfPdfViewerNormalDialogOkButtonCornerRadius");

            // Cancel-button bindings repeat the OK-button sequence with "CancelButton" in each
            // key; the two sets are independent, so a theme can give them different values.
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

            // Cancel-button border thickness keys are bound per state like the OK button's, each
            // feeding its own double descriptor.
            SetDynamicResource(CancelButtonBorderThicknessProperty, "SfPdfViewerNormalDialogCancelButtonBorderThickness");
            SetDynamicResource(CancelButtonHoverBorderThicknessProperty, "SfPdfViewerHoverDialogCancelButtonBorderThickness");
            SetDynamicResource(CancelButtonPressedBorderThicknessProperty, "SfPdfViewerPressedDialogCancelButtonBorderThickness");
            SetDynamicResource(CancelButtonDisabledBorderThicknessProperty, "SfPdfViewerDisabledDialogCancelButtonBorderThickness");

            SetDynamicResource(CancelButtonFontSizeProperty, "SfPdfViewerNormalDialogCancelButtonFontSize");
            SetDynamicResource(CancelButtonCornerRadiusProperty, "SfPdfViewerNormalDialogCancelButtonCornerRadius");
            
            // Close-button bindings stop at three states: there are no Disabled keys because there
            // are no disabled descriptors for this button.
            SetDynamicResource(CloseButtonBackgroundColorProperty, "SfPdfViewerNormalDialogCloseButtonBackgroundColor");
            SetDynamicResource(CloseButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogCloseButtonBackgroundColor");
            SetDynamicResource(CloseButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogCloseButtonBackgroundColor");

            SetDynamicResource(CloseButtonIconBorderColorProperty, "SfPdfViewerNormalDialogCloseButtonIconBorderColor");
            SetDynamicResource(CloseButtonHoverIconBorderColorProperty, "SfPdfViewerHoverDialogCloseButtonIconBorderColor");
            SetDynamicResource(CloseButtonPressedIconBorderColorProperty, "SfPdfViewerPressedDialogCloseButtonIconBorderColor");

            // Icon border thickness keys feed the three thickness descriptors, which default to 0
            // until the theme supplies a value.
            SetDynamicResource(CloseButtonIconBorderThicknessProperty, "SfPdfViewerNormalDialogCloseButtonIconBorderThickness");
            SetDynamicResource(CloseButtonHoverIconBorderThicknessProperty, "SfPdfViewerHoverDialogCloseButtonIconBorderThickness");
            SetDynamicResource(CloseButtonPressedIconBorderThicknessProperty, "SfPdfViewerPressedDialogCloseButtonIconBorderThickness");
            
            // The close button's font size and icon foreground colors come last among the button
            // settings; foreground keys exist for normal, hover and pressed only.
            SetDynamicResource(CloseButtonFontSizeProperty, "SfPdfViewerNormalDialogCloseButtonFontSize");
            SetDynamicResource(CloseButtonIconForegroundColorProperty, "SfPdfViewerNormalDialogCloseButtonIconForegroundColor");
            SetDynamicResource(CloseButtonHoverIconForegroundColorProperty, "SfPdfViewerHoverDialogCloseButtonIconForegroundColor");
            SetDynamicResource(CloseButtonPressedIconForegroundColorProperty, "SfPdfViewerPressedDialogCloseButtonIconForegroundColor");
            
            // Dialog-level keys use only the Normal state, since the dialog surface and its text
            // have no hover, pressed or disabled variants here.
            SetDynamicResource(DialogTitleFontSizeProperty, "SfPdfViewerNormalDialogTitleFontSize");
            SetDynamicResource(DialogTitleTextColorProperty, "SfPdfViewerNormalDialogTitleTextColor");
            
            SetDynamicResource(DialogDescriptionFontSizeProperty, "SfPdfViewerNormalDialogDescriptionFontSize");
            SetDynamicResource(DialogDescriptionTextColorProperty, "SfPdfViewerNormalDialogDescriptionTextColor");
            // Corner radius, background, border color and border thickness of the dialog itself
            // are themed together, so a theme that sets a border color without the thickness key
            // keeps the default thickness of 0.
            SetDynamicResource(DialogCornerRadiusProperty, "SfPdfViewerNormalDialogCornerRadius");
            SetDynamicResource(DialogBackgroundColorProperty, "SfPdfViewerNormalDialogBackgroundColor");
            SetDynamicResource(DialogBorderColorProperty, "SfPdfViewerNormalDialogBorderColor");
            SetDynamicResource(DialogBorderThicknessProperty, "SfPdfViewerNormalDialogBorderThickness");
        }
        #endregion
    }
}
