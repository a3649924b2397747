/*
 * Builds the sticky-note editing popup: a grid with a fixed-height header row holding Close and
 * Save buttons, and a body row holding a scrollable, borderless multi-line editor. The constructor
 * builds the header first, then the body, so the row-1 lookup in AddBody finds the row the
 * constructor just added. Text typed into the editor is mirrored into a private field on every
 * change; Save writes that text into the bound annotation and raises StickNoteTextSubmitted. Close
 * marks the annotation confirmed, clears the editor and raises CloseRequested so the host can
 * remove the dialog. SetAnnotationAndStickyText binds a note and tints the dialog from the note's
 * color.
 */
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using Syncfusion.Maui.Core;
using Application = Microsoft.Maui.Controls.Application;
using Color = Microsoft.Maui.Graphics.Color;
using Colors = Microsoft.Maui.Graphics.Colors;
using FlexAlignItems = Microsoft.Maui.Layouts.FlexAlignItems;
using FlexDirection = Microsoft.Maui.Layouts.FlexDirection;
using FlexLayout = Microsoft.Maui.Controls.FlexLayout;
using FlexWrap = Microsoft.Maui.Layouts.FlexWrap;

namespace Syncfusion.Maui.PdfViewer
{
    internal class StickyNoteDialog : ContentView
    {
        #region Fields
        /// <summary>
        /// Annotation being shown or edited; set by SetAnnotationAndStickyText and left null until
        /// then, in which case Save, Close and the edit-permission checks skip it.
        /// </summary>
        internal StickyNoteAnnotation? StickyAnnotation;
        /// <summary>
        /// Latest editor text, kept current by StickyNoteEntry_TextChanged and by the StickNoteText
        /// setter; ExecuteOkCommand writes this value, not the editor's Text, into the annotation.
        /// </summary>
        string m_stickyNoteText = "";
        /// <summary>
        /// Backing value for StickNoteDateTime, kept even while DateAndTimeLabel is null so the
        /// text is not lost.
        /// </summary>
        string stickNoteDateTime = "";
        /// <summary>
        /// Backing value for StickNoteAuthorName, kept even while AuthorNameLabel is null.
        /// </summary>
        string stickNoteAuthorName = "";

        /// <summary>
        /// Scroll container around StickyNoteBox, so a long note scrolls inside the body row
        /// instead of growing the dialog.
        /// </summary>
        ScrollView? StickyNoteBoxScrollView;

        /// <summary>
        /// Text input layout that wraps the editor; OnParentChanged focuses this wrapper after the
        /// dialog is attached.
        /// </summary>
        SfTextInputLayout? StickyNoteBox;

        /// <summary>
        /// Starting background for the dialog grid; the constructor's CreateDialog reads it, and
        /// SetAnnotationAndStickyText replaces it with a tint of the note's color.
        /// </summary>
        Color m_normalBackgroundColor = Color.FromArgb("#FFEB33");

        Microsoft.Maui.CornerRadius cornerRadius = new Microsoft.Maui.CornerRadius(8);

        /// <summary>
        /// Command bound to the Save button; CreateSaveButton replaces it each time it runs, and
        /// StickyNoteEntry_TextChanged asks it to re-check whether it can run.
        /// </summary>
        internal Command? OKCommand;
        /// <summary>
        /// Root grid of the dialog: row 0 is the 64-unit header, row 1 is the star-sized body that
        /// fills the rest.
        /// </summary>
        Grid? Dialog;

#nullable disable
        /// <summary>
        /// Bindable styling values with their defaults. Each is registered with this class as
        /// owner, so every dialog instance keeps its own value and falls back to the default given
        /// here.
        /// </summary>
        static readonly BindableProperty DialogAnnotationTextEditTopPanelBackgroundColorProperty = BindableProperty.Create("DialogTopPanelBackgroundColor", typeof(Color), typeof(StickyNoteDialog), Color.FromArgb("#F3EDF7"));
        static readonly BindableProperty DialogAnnotationTextEditBackgroundColorProperty = BindableProperty.Create("DialogAnnotationTextEditBackgroundColor", typeof(Color), typeof(StickyNoteDialog), null);
        static readonly BindableProperty DialogAnnotationTextEditTextColorProperty = BindableProperty.Create("DialogAnnotationTextEditTextColor", typeof(Color), typeof(StickyNoteDialog), Color.FromArgb("#000000"));
        static readonly BindableProperty DialogAnnotationTextEditPlaceHolderColorProperty = BindableProperty.Create("DialogAnnotationTextEditPlaceHolderColor", typeof(Color), typeof(StickyNoteDialog), Color.FromArgb("#49454F"));

        /// <summary>
        /// Save button text colors per visual state; CreateHeader copies them onto the button when
        /// it is a MaterialTextButton.
        /// </summary>
        static readonly BindableProperty SaveButtonTextColorProperty = BindableProperty.Create("SaveButtonTextColor", typeof(Color), typeof(StickyNoteDialog), defaultValue: Color.FromArgb("#6750A4"));
        static readonly BindableProperty SaveButtonHoverTextColorProperty = BindableProperty.Create("SaveButtonHoverTextColor", typeof(Color), typeof(StickyNoteDialog), defaultValue: Color.FromArgb("#6750A4"));
        static readonly BindableProperty SaveButtonPressedTextColorProperty = BindableProperty.Create("SaveButtonPressedTextColor", typeof(Color), typeof(StickyNoteDialog), defaultValue: Color.FromArgb("#6750A4"));
        static readonly BindableProperty SaveButtonDisabledTextColorProperty = BindableProperty.Create("SaveButtonDisabledTextColor", typeof(Color), typeof(StickyNoteDialog), defaultValue: Color.FromArgb("#6750A4"));

        /// <summary>
        /// Save button border colors per state; the transparent default together with a zero
        /// thickness below means no visible border.
        /// </summary>
        static readonly BindableProperty SaveButtonBorderColorProperty = BindableProperty.Create("SaveButtonBorderColor", typeof(Color), typeof(StickyNoteDialog), defaultValue: Colors.Transparent);
        static readonly BindableProperty SaveButtonHoverBorderColorProperty = BindableProperty.Create("SaveButtonHoverBorder", typeof(Color), typeof(StickyNoteDialog), defaultValue: Colors.Transparent);
        static readonly BindableProperty SaveButtonPressedBorderColorProperty = BindableProperty.Create("SaveButtonPressedBorderColor", typeof(Color), typeof(StickyNoteDialog), defaultValue: Colors.Transparent);
        static readonly BindableProperty SaveButtonDisabledBorderColorProperty = BindableProperty.Create("SaveButtonDisabledBorderColor", typeof(Color), typeof(StickyNoteDialog), defaultValue: Colors.Transparent);

        /// <summary>
        /// Save button border thickness per state; 0.0 is written as a double literal because a
        /// bindable property's default must match the declared double type.
        /// </summary>
        static readonly BindableProperty SaveButtonBorderThicknessProperty = BindableProperty.Create("SaveButtonBorderThickness", typeof(double), typeof(StickyNoteDialog), defaultValue: 0.0);
        static readonly BindableProperty SaveButtonHoverBorderThicknessProperty = BindableProperty.Create("SaveButtonHoverBorderThickness", typeof(double), typeof(StickyNoteDialog), defaultValue: 0.0);
        static readonly BindableProperty SaveButtonPressedBorderThicknessProperty = BindableProperty.Create("SaveButtonPressedBorderThickness", typeof(double), typeof(StickyNoteDialog), defaultValue: 0.0);
        static readonly BindableProperty SaveButtonDisabledBorderThicknessProperty = BindableProperty.Create("SaveButtonDisabledBorderThickness", typeof(double), typeof(StickyNoteDialog), defaultValue: 0.0);

        /// <summary>
        /// Save button background per state; transparent when idle and disabled.
        /// </summary>
        static readonly BindableProperty SaveButtonBackgroundColorProperty = BindableProperty.Create("SaveButtonBackgroundColor", typeof(Color), typeof(StickyNoteDialog), defaultValue: Colors.Transparent);
        /// <summary>
        /// Color.FromRgba here takes 0-255 integer channels, so hover alpha 20 is about 0.08
        /// opacity and pressed alpha 31 is about 0.12, giving a light overlay that is a little
        /// stronger when pressed.
        /// </summary>
        static readonly BindableProperty SaveButtonHoverBackgroundColorProperty = BindableProperty.Create("SaveButtonHoverBackgroundColor", typeof(Color), typeof(StickyNoteDialog), Color.FromRgba(73, 69, 79, 20));
        static readonly BindableProperty SaveButtonPressedBackgroundColorProperty = BindableProperty.Create("SaveButtonPressedBackgroundColor", typeof(Color), typeof(StickyNoteDialog), Color.FromRgba(73, 69, 79, 31));
        static readonly BindableProperty SaveButtonDisabledBackgroundColorProperty = BindableProperty.Create("SaveButtonDisabledBackgroundColor", typeof(Color), typeof(StickyNoteDialog), Colors.Transparent);

        /// <summary>
        /// Text size copied to the Save button's NormalFontSize in CreateHeader.
        /// </summary>
        static readonly BindableProperty SaveButtonFontSizeProperty = BindableProperty.Create("SaveButtonFontSize", typeof(double), typeof(StickyNoteDialog), 14.0);
        static readonly BindableProperty SaveButtonCornerRadiusProperty = BindableProperty.Create("SaveButtonCornerRadius", typeof(double), typeof(StickyNoteDialog), 20.0);

        /// <summary>
        /// Close button icon border, background, size and foreground values per state, copied in
        /// CreateHeader when the button is a MaterialIconButton.
        /// </summary>
        static readonly BindableProperty CloseButtonIconBorderColorProperty = BindableProperty.Create("CloseButtonIconBorderColor", typeof(Color), typeof(StickyNoteDialog), defaultValue: Colors.Transparent);
        static readonly BindableProperty CloseButtonHoverIconBorderColorProperty = BindableProperty.Create("CloseButtonHoverIconBorder", typeof(Color), typeof(StickyNoteDialog), defaultValue: Colors.Transparent);
        static readonly BindableProperty CloseButtonPressedIconBorderColorProperty = BindableProperty.Create("CloseButtonPressedIconBorderColor", typeof(Color), typeof(StickyNoteDialog), defaultValue: Colors.Transparent);

        static readonly BindableProperty CloseButtonIconBorderThicknessProperty = BindableProperty.Create("CloseButtonIconBorderThickness", typeof(double), typeof(StickyNoteDialog), defaultValue: 0.0);
        static readonly BindableProperty CloseButtonHoverIconBorderThicknessProperty = BindableProperty.Create("CloseButtonHoverIconBorderThickness", typeof(double), typeof(StickyNoteDialog), defaultValue: 0.0);
        static readonly BindableProperty CloseButtonPressedIconBorderThicknessProperty = BindableProperty.Create("CloseButtonPressedIconBorderThickness", typeof(double), typeof(StickyNoteDialog), defaultValue: 0.0);

        static readonly BindableProperty CloseButtonBackgroundColorProperty = BindableProperty.Create("CloseButtonBackgroundColor", typeof(Color), typeof(StickyNoteDialog), defaultValue: Colors.Transparent);
        static readonly BindableProperty CloseButtonHoverBackgroundColorProperty = BindableProperty.Create("CloseButtonHoverBackgroundColor", typeof(Color), typeof(StickyNoteDialog), Color.FromRgba(73, 69, 79, 20));
        static readonly BindableProperty CloseButtonPressedBackgroundColorProperty = BindableProperty.Create("CloseButtonPressedBackgroundColor", typeof(Color), typeof(StickyNoteDialog), Color.FromRgba(73, 69, 79, 31));
        /// <summary>
        /// Icon glyph size of 24 for the Close button; CreateHeader writes it to NormalFontSize,
        /// while CreateCloseButton sets FontSize to 20 on the same button.
        /// </summary>
        static readonly BindableProperty CloseButtonFontSizeProperty = BindableProperty.Create("CloseButtonFontSize", typeof(double), typeof(StickyNoteDialog), 24.0);
        static readonly BindableProperty CloseButtonIconForegroundColorProperty = BindableProperty.Create("CloseButtonIconForegroundColor", typeof(Color), typeof(StickyNoteDialog), Color.FromArgb("#49454F"));
        static readonly BindableProperty CloseButtonHoverIconForegroundColorProperty = BindableProperty.Create("CloseButtonHoverIconForegroundColor", typeof(Color), typeof(StickyNoteDialog), Color.FromArgb("#49454F"));
        static readonly BindableProperty CloseButtonPressedIconForegroundColorProperty = BindableProperty.Create("CloseButtonPressedIconForegroundColor", typeof(Color), typeof(StickyNoteDialog), Color.FromArgb("#49454F"));

        /// <summary>
        /// Edit button styling values per state, following the same pattern as the Close button
        /// group with the same defaults.
        /// </summary>
        static readonly BindableProperty EditButtonIconBorderColorProperty = BindableProperty.Create("EditButtonIconBorderColor", typeof(Color), typeof(StickyNoteDialog), defaultValue: Colors.Transparent);
        static readonly BindableProperty EditButtonHoverIconBorderColorProperty = BindableProperty.Create("EditButtonHoverIconBorder", typeof(Color), typeof(StickyNoteDialog), defaultValue: Colors.Transparent);
        static readonly BindableProperty EditButtonPressedIconBorderColorProperty = BindableProperty.Create("EditButtonPressedIconBorderColor", typeof(Color), typeof(StickyNoteDialog), defaultValue: Colors.Transparent);

        static readonly BindableProperty EditButtonIconBorderThicknessProperty = BindableProperty.Create("EditButtonIconBorderThickness", typeof(double), typeof(StickyNoteDialog), defaultValue: 0.0);
        static readonly BindableProperty EditButtonHoverIconBorderThicknessProperty = BindableProperty.Create("EditButtonHoverIconBorderThickness", typeof(double), typeof(StickyNoteDialog), defaultValue: 0.0);
        static readonly BindableProperty EditButtonPressedIconBorderThicknessProperty = BindableProperty.Create("EditButtonPressedIconBorderThickness", typeof(double), typeof(StickyNoteDialog), defaultValue: 0.0);

        static readonly BindableProperty EditButtonBackgroundColorProperty = BindableProperty.Create("EditButtonBackgroundColor", typeof(Color), typeof(StickyNoteDialog), defaultValue: Colors.Transparent);
        static readonly BindableProperty EditButtonHoverBackgroundColorProperty = BindableProperty.Create("EditButtonHoverBackgroundColor", typeof(Color), typeof(StickyNoteDialog), Color.FromRgba(73, 69, 79, 20));
        static readonly BindableProperty EditButtonPressedBackgroundColorProperty = BindableProperty.Create("EditButtonPressedBackgroundColor", typeof(Color), typeof(StickyNoteDialog), Color.FromRgba(73, 69, 79, 31));
        static readonly BindableProperty EditButtonFontSizeProperty = BindableProperty.Create("EditButtonFontSize", typeof(double), typeof(StickyNoteDialog), 24.0);
        static readonly BindableProperty EditButtonIconForegroundColorProperty = BindableProperty.Create("EditButtonIconForegroundColor", typeof(Color), typeof(StickyNoteDialog), Color.FromArgb("#49454F"));
        static readonly BindableProperty EditButtonHoverIconForegroundColorProperty = BindableProperty.Create("EditButtonHoverIconForegroundColor", typeof(Color), typeof(StickyNoteDialog), Color.FromArgb("#49454F"));
        static readonly BindableProperty EditButtonPressedIconForegroundColorProperty = BindableProperty.Create("EditButtonPressedIconForegroundColor", typeof(Color), typeof(StickyNoteDialog), Color.FromArgb("#49454F"));
#nullable enable
        /// <summary>
        /// Settings consulted through CanEdit whenever the editor gets focus; it is assigned last
        /// in the constructor, after the editor's Focused handler is attached.
        /// </summary>
        AnnotationSettings _annotationSettings;
        #endregion

        #region Internals
        /// <summary>
        /// Each wrapper below reads and writes its bindable property through GetValue and SetValue,
        /// casting the stored object back to the declared type.
        /// </summary>
        internal Color DialogAnnotationTextEditTopPanelBackgroundColor
        {
            get => (Color)this.GetValue(DialogAnnotationTextEditTopPanelBackgroundColorProperty);
            set => this.SetValue(DialogAnnotationTextEditTopPanelBackgroundColorProperty, value);
        }
        internal Color DialogAnnotationTextEditBackgroundColor
        {
            get => (Color)this.GetValue(DialogAnnotationTextEditBackgroundColorProperty);
            set => this.SetValue(DialogAnnotationTextEditBackgroundColorProperty, value);
        }
        internal Color DialogAnnotationTextEditTextColor
        {
            get => (Color)this.GetValue(DialogAnnotationTextEditTextColorProperty);
            set => this.SetValue(DialogAnnotationTextEditTextColorProperty, value);
        }
        internal Color DialogAnnotationTextEditPlaceHolderColor
        {
            get => (Color)this.GetValue(DialogAnnotationTextEditPlaceHolderColorProperty);
            set => this.SetValue(DialogAnnotationTextEditPlaceHolderColorProperty, value);
        }

        /// <summary>
        /// Save button text colors for the idle, hover, pressed and disabled states.
        /// </summary>
        internal Color SaveButtonTextColor
        {
            get => (Color)this.GetValue(SaveButtonTextColorProperty);
            set => this.SetValue(SaveButtonTextColorProperty, value);
        }

        internal Color SaveButtonHoverTextColor
        {
            get => (Color)this.GetValue(SaveButtonHoverTextColorProperty);
            set => this.SetValue(SaveButtonHoverTextColorProperty, value);
        }

        internal Color SaveButtonPressedTextColor
        {
            get => (Color)this.GetValue(SaveButtonPressedTextColorProperty);
            set => this.SetValue(SaveButtonPressedTextColorProperty, value);
        }

        internal Color SaveButtonDisabledTextColor
        {
            get => (Color)this.GetValue(SaveButtonDisabledTextColorProperty);
            set => this.SetValue(SaveButtonDisabledTextColorProperty, value);
        }

        /// <summary>
        /// Save button border color wrappers; CreateHeader reads the idle, hover and pressed
        /// values.
        /// </summary>
        internal Color SaveButtonBorderColor
        {
            get
            {
                return (Color)this.GetValue(SaveButtonBorderColorProperty);
            }
            set
            {
                this.SetValue(SaveButtonBorderColorProperty, value);
            }
        }

        internal Color SaveButtonHoverBorderColor
        {
            get
            {
                return (Color)this.GetValue(SaveButtonHoverBorderColorProperty);
            }
            set
            {
                this.SetValue(SaveButtonHoverBorderColorProperty, value);
            }
        }

        internal Color SaveButtonPressedBorderColor
        {
            get
            {
                return (Color)this.GetValue(SaveButtonPressedBorderColorProperty);
            }
            set
            {

                this.SetValue(SaveButtonPressedBorderColorProperty, value);
            }
        }

        internal Color SaveButtonDisabledBorderColor
        {
            get
            {
                return (Color)this.GetValue(SaveButtonDisabledBorderColorProperty);
            }
            set
            {
                this.SetValue(SaveButtonDisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Save button border thickness wrappers; values are device-independent units.
        /// </summary>
        internal double SaveButtonBorderThickness
        {
            get
            {
                return (double)this.GetValue(SaveButtonBorderThicknessProperty);
            }
            set
            {
                this.SetValue(SaveButtonBorderThicknessProperty, value);
            }
        }

        internal double SaveButtonHoverBorderThickness
        {
            get
            {
                return (double)this.GetValue(SaveButtonHoverBorderThicknessProperty);
            }
            set
            {
                this.SetValue(SaveButtonHoverBorderThicknessProperty, value);
            }
        }

        internal double SaveButtonPressedBorderThickness
        {
            get
            {
                return (double)this.GetValue(SaveButtonPressedBorderThicknessProperty);
            }
            set
            {
                this.SetValue(SaveButtonPressedBorderThicknessProperty, value);
            }
        }

        internal double SaveButtonDisabledBorderThickness
        {

            get
            {
                return (double)this.GetValue(SaveButtonDisabledBorderThicknessProperty);
            }
            set
            {
                this.SetValue(SaveButtonDisabledBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Save button background color wrappers.
        /// </summary>
        internal Color SaveButtonBackgroundColor
        {
            get
            {
                return (Color)this.GetValue(SaveButtonBackgroundColorProperty);
            }
            set
            {
                this.SetValue(SaveButtonBackgroundColorProperty, value);
            }
        }

        internal Color SaveButtonHoverBackgroundColor
        {
            get
            {
                return (Color)this.GetValue(SaveButtonHoverBackgroundColorProperty);
            }
            set
            {
                this.SetValue(SaveButtonHoverBackgroundColorProperty, value);
            }
        }

        internal Color SaveButtonPressedBackgroundColor
        {
            get
            {
                return (Color)this.GetValue(SaveButtonPressedBackgroundColorProperty);
            }
            set
            {
                this.SetValue(SaveButtonPressedBackgroundColorProperty, value);
            }
        }

        internal Color SaveButtonDisabledBackgroundColor
        {
            get
            {
                return (Color)this.GetValue(SaveButtonDisabledBackgroundColorProperty);
            }
            set
            {
                this.SetValue(SaveButtonDisabledBackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// Save button text size and corner radius; the radius default is 20.
        /// </summary>
        internal double SaveButtonFontSize
        {
            get
            {
                return (double)this.GetValue(SaveButtonFontSizeProperty);
            }
            set
            {
                this.SetValue(SaveButtonFontSizeProperty, value);
            }
        }

        internal double SaveButtonCornerRadius
        {
            get
            {
                return (double)this.GetValue(SaveButtonCornerRadiusProperty);
            }
            set
            {
                this.SetValue(SaveButtonCornerRadiusProperty, value);
            }
        }

        /// <summary>
        /// Close button icon border color wrappers, read once per CreateHeader call.
        /// </summary>
        internal Color CloseButtonIconBorderColor
        {
            get
            {
                return (Color)this.GetValue(CloseButtonIconBorderColorProperty);
            }
            set
            {
                this.SetValue(CloseButtonIconBorderColorProperty, value);
            }
        }

        internal Color CloseButtonHoverIconBorderColor
        {
            get
            {
                return (Color)this.GetValue(CloseButtonHoverIconBorderColorProperty);
            }
            set
            {
                this.SetValue(CloseButtonHoverIconBorderColorProperty, value);
            }
        }

        internal Color CloseButtonPressedIconBorderColor
        {
            get
            {
                return (Color)this.GetValue(CloseButtonPressedIconBorderColorProperty);
            }
            set
            {
                this.SetValue(CloseButtonPressedIconBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Close button icon border thickness wrappers.
        /// </summary>
        internal double CloseButtonIconBorderThickness
        {
            get
            {
                return (double)this.GetValue(CloseButtonIconBorderThicknessProperty);
            }
            set
            {
                this.SetValue(CloseButtonIconBorderThicknessProperty, value);
            }
        }

        internal double CloseButtonHoverIconBorderThickness
        {
            get
            {
                return (double)this.GetValue(CloseButtonHoverIconBorderThicknessProperty);
            }
            set
            {
                this.SetValue(CloseButtonHoverIconBorderThicknessProperty, value);
            }
        }

        internal double CloseButtonPressedIconBorderThickness
        {
            get
            {
                return (double)this.GetValue(CloseButtonPressedIconBorderThicknessProperty);
            }
            set
            {
                this.SetValue(CloseButtonPressedIconBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Close button background wrappers; the hover and pressed defaults are the translucent
        /// overlays defined above.
        /// </summary>
        internal Color CloseButtonBackgroundColor
        {
            get
            {
                return (Color)this.GetValue(CloseButtonBackgroundColorProperty);
            }
            set
            {
                this.SetValue(CloseButtonBackgroundColorProperty, value);
            }
        }

        internal Color CloseButtonHoverBackgroundColor
        {
            get
            {
                return (Color)this.GetValue(CloseButtonHoverBackgroundColorProperty);
            }
            set
            {
                this.SetValue(CloseButtonHoverBackgroundColorProperty, value);
            }
        }

        internal Color CloseButtonPressedBackgroundColor
        {
            get
            {
                return (Color)this.GetValue(CloseButtonPressedBackgroundColorProperty);
            }
            set
            {
                this.SetValue(CloseButtonPressedBackgroundColorProperty, value);
            }
        }
        /// <summary>
        /// Close button glyph size, assigned to NormalFontSize in CreateHeader.
        /// </summary>
        internal double CloseButtonFontSize
        {
            get
            {
                return (double)this.GetValue(CloseButtonFontSizeProperty);
            }
            set
            {
                this.SetValue(CloseButtonFontSizeProperty, value);
            }
        }

        /// <summary>
        /// Close button glyph colors for idle, hover and pressed states.
        /// </summary>
        internal Color CloseButtonIconForegroundColor
        {
            get => (Color)this.GetValue(CloseButtonIconForegroundColorProperty);
            set => this.SetValue(CloseButtonIconForegroundColorProperty, value);
        }
        internal Color CloseButtonHoverIconForegroundColor
        {
            get => (Color)this.GetValue(CloseButtonHoverIconForegroundColorProperty);
            set => this.SetValue(CloseButtonHoverIconForegroundColorProperty, value);
        }
        internal Color CloseButtonPressedIconForegroundColor
        {
            get => (Color)this.GetValue(CloseButtonPressedIconForegroundColorProperty);
            set => this.SetValue(CloseButtonPressedIconForegroundColorProperty, value);
        }

        /// <summary>
        /// Edit button icon border color wrappers.
        /// </summary>
        internal Color EditButtonIconBorderColor
        {
            get
            {
                return (Color)this.GetValue(EditButtonIconBorderColorProperty);
            }
            set
            {
                this.SetValue(EditButtonIconBorderColorProperty, value);
            }
        }

        internal Color EditButtonHoverIconBorderColor
        {
            get
            {
                return (Color)this.GetValue(EditButtonHoverIconBorderColorProperty);
            }
            set
            {
                this.SetValue(EditButtonHoverIconBorderColorProperty, value);
            }
        }

        internal Color EditButtonPressedIconBorderColor
        {
            get
            {
                return (Color)this.GetValue(EditButtonPressedIconBorderColorProperty);
            }
            set
            {
                this.SetValue(EditButtonPressedIconBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Edit button icon border thickness wrappers.
        /// </summary>
        internal double EditButtonIconBorderThickness
        {
            get
            {
                return (double)this.GetValue(EditButtonIconBorderThicknessProperty);
            }
            set
            {
                this.SetValue(EditButtonIconBorderThicknessProperty, value);
            }
        }

        internal double EditButtonHoverIconBorderThickness
        {
            get
            {
                return (double)this.GetValue(EditButtonHoverIconBorderThicknessProperty);
            }
            set
            {
                this.SetValue(EditButtonHoverIconBorderThicknessProperty, value);
            }
        }

        internal double EditButtonPressedIconBorderThickness
        {
            get
            {
                return (double)this.GetValue(EditButtonPressedIconBorderThicknessProperty);
            }
            set
            {
                this.SetValue(EditButtonPressedIconBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Edit button background wrappers.
        /// </summary>
        internal Color EditButtonBackgroundColor
        {
            get
            {
                return (Color)this.GetValue(EditButtonBackgroundColorProperty);
            }
            set
            {
                this.SetValue(EditButtonBackgroundColorProperty, value);
            }
        }

        internal Color EditButtonHoverBackgroundColor
        {
            get
            {
                return (Color)this.GetValue(EditButtonHoverBackgroundColorProperty);
            }
            set
            {
                this.SetValue(EditButtonHoverBackgroundColorProperty, value);
            }
        }

        internal Color EditButtonPressedBackgroundColor
        {
            get
            {
                return (Color)this.GetValue(EditButtonPressedBackgroundColorProperty);
            }
            set
            {
                this.SetValue(EditButtonPressedBackgroundColorProperty, value);
            }
        }
        /// <summary>
        /// Edit button glyph size.
        /// </summary>
        internal double EditButtonFontSize
        {
            get
            {
                return (double)this.GetValue(EditButtonFontSizeProperty);
            }
            set
            {
                this.SetValue(EditButtonFontSizeProperty, value);
            }
        }

        /// <summary>
        /// Edit button glyph colors for idle, hover and pressed states.
        /// </summary>
        internal Color EditButtonIconForegroundColor
        {
            get => (Color)this.GetValue(EditButtonIconForegroundColorProperty);
            set => this.SetValue(EditButtonIconForegroundColorProperty, value);
        }
        internal Color EditButtonHoverIconForegroundColor
        {
            get => (Color)this.GetValue(EditButtonHoverIconForegroundColorProperty);
            set => this.SetValue(EditButtonHoverIconForegroundColorProperty, value);
        }
        internal Color EditButtonPressedIconForegroundColor
        {
            get => (Color)this.GetValue(EditButtonPressedIconForegroundColorProperty);
            set => this.SetValue(EditButtonPressedIconForegroundColorProperty, value);
        }

        /// <summary>
        /// The initializer runs before the constructor body, and CreateStickyNoteBox then replaces
        /// this instance with the one that is wired to events and placed in the layout.
        /// </summary>
        internal CustomizedEditor StickyNoteEditor { get; set; } = new CustomizedEditor();

        /// <summary>
        /// Assigned by CreateHeader; its Clicked handler closes the dialog.
        /// </summary>
        internal Button? CloseButton { get; set; }

        /// <summary>
        /// Assigned by CreateHeader; its Command is OKCommand.
        /// </summary>
        internal Button? SaveButton { get; set; }

        /// <summary>
        /// ExecuteEditCommand shows or hides this button based on edit permission, and checks it
        /// for null first.
        /// </summary>
        internal Button? EditButton { get; set; }

        /// <summary>
        /// The StickNoteAuthorName setter writes to this label only when it is not null.
        /// </summary>
        internal Label? AuthorNameLabel { get; set; }

        /// <summary>
        /// The StickNoteDateTime setter writes to this label only when it is not null.
        /// </summary>
        internal Label? DateAndTimeLabel { get; set; }

        /// <summary>
        /// The dialog counts as open while it has a parent, which means while it is placed in a
        /// visual tree; detaching it from its parent makes this false.
        /// </summary>
        internal bool IsOpen
        {
            get
            {
                return Parent != null;
            }
        }

        /// <summary>
        /// Raised by ExecuteOkCommand after the text has been written into StickyAnnotation, so
        /// handlers already see the updated note text.
        /// </summary>
        internal event EventHandler<EventArgs>? StickNoteTextSubmitted;

        #endregion

        #region Events

        /// <summary>
        /// Raised by OnClose after Reset has cleared the editor, so handlers see an empty editor.
        /// </summary>
        internal event EventHandler<EventArgs>? CloseRequested;

        #endregion

        #region Properties

        #region ViewableProperties

        /// <summary>
        /// Setting this also sets the editor's Text, which fires StickyNoteEntry_TextChanged; that
        /// handler writes the same value back into m_stickyNoteText and refreshes the Save command.
        /// </summary>
        internal string StickNoteText
        {
            get
            {
                return m_stickyNoteText;
            }
            set
            {
                m_stickyNoteText = value;
                if (StickyNoteEditor != null)
                    StickyNoteEditor.Text = value;
            }
        }

        /// <summary>
        /// Stores the value and updates DateAndTimeLabel when it exists.
        /// </summary>
        internal string StickNoteDateTime
        {
            get
            {
                return stickNoteDateTime;
            }
            set
            {
                stickNoteDateTime = value;

                if (DateAndTimeLabel != null)
                    DateAndTimeLabel.Text = value;
            }
        }

        /// <summary>
        /// Stores the value and updates AuthorNameLabel when it exists.
        /// </summary>
        internal string StickNoteAuthorName
        {
            get
            {
                return stickNoteAuthorName;
            }
            set
            {
                stickNoteAuthorName = value;

                if (AuthorNameLabel != null)
                    AuthorNameLabel.Text = value;
            }
        }

        /// <summary>
        /// Stores the value and repaints the root grid immediately when it exists; CreateDialog
        /// reads the stored value when it builds the grid.
        /// </summary>
        internal Color NormalBackgroundColor
        {
            get
            {
                return m_normalBackgroundColor;
            }
            set
            {
                m_normalBackgroundColor = value;

                if (Dialog != null)
                    Dialog.BackgroundColor = value;
            }
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Build order matters: CreateDialog creates the grid and header row 0, then the star row
        /// becomes row 1, and only then can AddBody place the editor into row 1.
        /// </summary>
        internal StickyNoteDialog(AnnotationSettings annotationSettings)
        {
            CreateDialog();
            // Added as the second row definition, so it takes index 1 and fills all height left
            // after the 64-unit header.
            Dialog?.AddRowDefinition(new RowDefinition() { Height = GridLength.Star });
            this.Content = Dialog;
            // This local shadows the field of the same name; CreateStickyNoteBox has already
            // stored the same ScrollView in the field.
            ScrollView StickyNoteBoxScrollView = CreateStickyNoteBox();
            AddBody(StickyNoteBoxScrollView);
            this._annotationSettings = annotationSettings;
        }

        /// <summary>
        /// Puts a view into body row 1, first removing the single child already in that row so
        /// repeated calls replace the body instead of stacking views. A null view or a missing grid
        /// leaves the layout unchanged.
        /// </summary>
        void AddBody(View? view)
        {
            if (view != null)
            {
                if (Dialog != null)
                {
                    RemoveChildAtRow(1);
                    Grid.SetRow(view, 1);
                    Dialog.Children.Add(view);
                }
            }
        }

        /// <summary>
        /// Wraps the root grid in a Border with a RoundRectangle stroke shape and the current
        /// NormalBackgroundColor, and returns that Border.
        /// </summary>
        Border CreateBackground()
        {
            Border Background = new Border { BackgroundColor = NormalBackgroundColor, StrokeShape = new RoundRectangle() };
            Background.Content = Dialog;
            return Background;
        }

        /// <summary>
        /// Creates the root grid with the current background color and places the header in row 0;
        /// the 64-unit row height matches the header's HeightRequest.
        /// </summary>
        void CreateDialog()
        {
            Dialog = new Grid { BackgroundColor = NormalBackgroundColor };
            Dialog?.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(64) });
            Grid header = CreateHeader();
            Grid.SetRow(header, 0);
            Dialog?.Children.Add(header);
        }

        /// <summary>
        /// Both buttons share one grid cell and are kept apart by alignment: Close is forced to
        /// Start with a 6-unit left margin, and Save keeps End from CreateSaveButton with a 6-unit
        /// right margin. Styling values are copied from the bindable properties at the moment this
        /// runs.
        /// </summary>
        internal Grid CreateHeader()
        {
            Grid HeaderGrid = new Grid { HeightRequest = 64, VerticalOptions = LayoutOptions.Start };

            // Clicked is attached here rather than in CreateCloseButton, so each header build
            // wires its own button to CloseButton_Clicked.
            CloseButton = CreateCloseButton();
            CloseButton.Margin = new Thickness(6, 0, 0, 0);
            CloseButton.HorizontalOptions = LayoutOptions.Start;
            CloseButton.VerticalOptions = LayoutOptions.Center;
            CloseButton.Clicked += CloseButton_Clicked;
            // Turning off font auto-scaling keeps the glyph at the set size when the system text
            // size changes.
            CloseButton.FontAutoScalingEnabled = false;
            // CreateCloseButton returns a MaterialIconButton, so this branch runs for the button
            // it builds and copies the per-state styling onto it.
            if (CloseButton is MaterialIconButton closeIconButton)
            {
                closeIconButton.NormalBackgroundColor = CloseButtonBackgroundColor;
                closeIconButton.HoverBackgroundColor = CloseButtonHoverBackgroundColor;
                closeIconButton.PressedBackgroundColor = CloseButtonPressedBackgroundColor;

                closeIconButton.NormalBorderColor = CloseButtonIconBorderColor;
                closeIconButton.HoverBorderColor = CloseButtonHoverIconBorderColor;
                closeIconButton.PressedBorderColor = CloseButtonPressedIconBorderColor;

                closeIconButton.NormalBorderThickness = CloseButtonIconBorderThickness;
                closeIconButton.HoverBorderThickness = CloseButtonHoverIconBorderThickness;
                closeIconButton.PressedBorderThickness = CloseButtonPressedIconBorderThickness;

                closeIconButton.NormalTextColor = CloseButtonIconForegroundColor;
                closeIconButton.HoverTextColor = CloseButtonHoverIconForegroundColor;
                closeIconButton.PressedTextColor = CloseButtonPressedIconForegroundColor;

                closeIconButton.NormalFontSize = CloseButtonFontSize;
            }
            // CreateSaveButton also replaces OKCommand with a new command bound to this button.
            SaveButton = CreateSaveButton();
            SaveButton.FontAutoScalingEnabled = false;
            // CreateSaveButton returns a MaterialTextButton, so its per-state colors, borders and
            // size are copied here.
            if (SaveButton is MaterialTextButton saveTextButton)
            {

                saveTextButton.NormalBackgroundColor = SaveButtonBackgroundColor;
                saveTextButton.HoverBackgroundColor = SaveButtonHoverBackgroundColor;
                saveTextButton.PressedBackgroundColor = SaveButtonPressedBackgroundColor;

                saveTextButton.NormalBorderColor = SaveButtonBorderColor;
                saveTextButton.HoverBorderColor = SaveButtonHoverBorderColor;
                saveTextButton.PressedBorderColor = SaveButtonPressedBorderColor;

                saveTextButton.NormalBorderThickness = SaveButtonBorderThickness;
                saveTextButton.HoverBorderThickness = SaveButtonHoverBorderThickness;
                saveTextButton.PressedBorderThickness = SaveButtonPressedBorderThickness;

                saveTextButton.NormalTextColor = SaveButtonTextColor;
                saveTextButton.HoverTextColor = SaveButtonHoverTextColor;
                saveTextButton.PressedTextColor = SaveButtonPressedTextColor;

                saveTextButton.NormalFontSize = SaveButtonFontSize;
            }
            SaveButton.Margin = new Thickness(0, 0, 6, 0);
            SaveButton.VerticalOptions = LayoutOptions.Center;
            // Close is added after Save, so it comes later in the cell's child order.
            HeaderGrid.Children.Add(SaveButton);
            HeaderGrid.Children.Add(CloseButton);
            return HeaderGrid;
        }

        /// <summary>
        /// Creates the Close button with its glyph text, End alignment, size 20 and a fixed
        /// foreground color; CreateHeader overrides the alignment to Start.
        /// </summary>
        private Button CreateCloseButton()
        {
            Button CloseButton = new MaterialIconButton()
            {
                Text = "\ue70b",
                HorizontalOptions = LayoutOptions.End,
                FontSize = 20,
                TextColor = Color.FromArgb("#49454F"),
            };
            // Gives the glyph button the accessible name "Close", since its text is only a glyph.
            SfPdfViewerExtensions.SetAccessibility(CloseButton, "Close", "", SemanticHeadingLevel.None);
            return CloseButton;
        }

        /// <summary>
        /// Creates the Save button with localized text from the "Insert" resource and binds a new
        /// OKCommand to it.
        /// </summary>
        private Button CreateSaveButton()
        {
            Button SaveButton = new MaterialTextButton()
            {
                Text = SfPdfViewerResources.GetLocalizedString("Insert"),
                HorizontalOptions = LayoutOptions.End,
            };
            // The command can run only while the editor exists and its Text is not null;
            // StickyNoteEntry_TextChanged calls ChangeCanExecute so the button state follows each
            // edit.
            OKCommand = new Command(ExecuteOkCommand, () => { return this.StickyNoteEditor != null && this.StickyNoteEditor.Text != null; });
            SaveButton.Command = OKCommand;
            return SaveButton;
        }


        /// <summary>
        /// Runs base first so Parent holds the new value, then, only when the dialog was attached,
        /// waits 250 ms and asks the text input layout for focus. Being async void, the method
        /// returns to the caller before the focus request happens.
        /// </summary>
        protected override async void OnParentChanged()
        {
            base.OnParentChanged();

            if (Parent != null)
            {
                await Task.Delay(250);
                StickyNoteBox?.Focus();
            }
        }

        /// <summary>
        /// Builds the body: a top-aligned editor that grows with its text, wrapped in a text input
        /// layout with no container, stroke or hint, inside a ScrollView. It also wires the
        /// editor's Focused and TextChanged handlers.
        /// </summary>
        ScrollView CreateStickyNoteBox()
        {
            StickyNoteEditor = new CustomizedEditor();

            StickyNoteEditor.VerticalTextAlignment = TextAlignment.Start;
            StickyNoteEditor.Placeholder = SfPdfViewerResources.GetLocalizedString("StickyNoteEditorPlaceholder");
            // Placeholder and text colors are read from the bindable properties at build time.
            StickyNoteEditor.PlaceholderColor = DialogAnnotationTextEditPlaceHolderColor;
            StickyNoteEditor.TextColor = DialogAnnotationTextEditTextColor;
            StickyNoteEditor.FontAutoScalingEnabled = false;
            StickyNoteEditor.IsTextPredictionEnabled = false;
            StickyNoteEditor.Focused += StickyNoteEditor_Focused;
            // With TextChanges auto-sizing the editor grows as lines are added, and the
            // surrounding ScrollView scrolls once it is taller than the body row.
            StickyNoteEditor.AutoSize = EditorAutoSizeOption.TextChanges;
            StickyNoteEditor.TextChanged += StickyNoteEntry_TextChanged;

            // ContainerType None, transparent stroke and ShowHint false keep the input layout from
            // drawing a box or a floating label around the editor.
            StickyNoteBox = new SfTextInputLayout() { Padding = new Thickness(8, 0, 8, 0), ContainerType = ContainerType.None, Stroke = Colors.Transparent, ShowHint = false, Content = StickyNoteEditor };

            StickyNoteBox.ContainerBackground = Colors.Transparent;
            // Zero stroke thickness in both focus states keeps focusing the editor from drawing an
            // outline.
            StickyNoteBox.FocusedStrokeThickness = 0;
            StickyNoteBox.UnfocusedStrokeThickness = 0;
            StickyNoteBoxScrollView = new ScrollView();
            StickyNoteBoxScrollView.Content = StickyNoteBox;
            return StickyNoteBoxScrollView;
        }

        /// <summary>
        /// Re-checks edit permission each time the editor gains focus: read-only when a note is
        /// bound and the settings refuse editing, editable otherwise, including when no note is
        /// bound.
        /// </summary>
        void StickyNoteEditor_Focused(object? sender, FocusEventArgs e)
        {
            if (StickyNoteEditor!= null)
            {
                if (StickyAnnotation != null && !_annotationSettings.CanEdit(StickyAnnotation))
                {
                    StickyNoteEditor.IsReadOnly = true;
                }
                else
                    StickyNoteEditor.IsReadOnly = false;
            }
        }

        /// <summary>
        /// Mirrors the new text into m_stickyNoteText and has the Save command re-check whether it
        /// can run; this fires for user typing and for code that sets Text, such as Reset and the
        /// StickNoteText setter.
        /// </summary>
        void StickyNoteEntry_TextChanged(object? sender, TextChangedEventArgs e)
        {
            m_stickyNoteText = e.NewTextValue;
            OKCommand?.ChangeCanExecute();
        }
        /// <summary>
        /// Hides the keyboard, writes the mirrored text into the bound note when one exists, then
        /// raises StickNoteTextSubmitted. It does not close the dialog itself.
        /// </summary>
        void ExecuteOkCommand()
        {
            StickyNoteEditor?.HideKeyboard();
            StickyAnnotation?.SetText(m_stickyNoteText);
            StickNoteTextSubmitted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Makes Save visible and Edit hidden only when a note is bound and may be edited, then
        /// enables and focuses the editor. The same permission check as the Focused handler decides
        /// read-only.
        /// </summary>
        void ExecuteEditCommand()
        {
            if (SaveButton != null && StickyAnnotation != null && _annotationSettings.CanEdit(StickyAnnotation))
                SaveButton.IsVisible = true;
            if (EditButton != null && StickyAnnotation != null && _annotationSettings.CanEdit(StickyAnnotation))
                EditButton.IsVisible = false;
            if (StickyNoteEditor != null)
            {
                StickyNoteEditor.IsEnabled = true;
                // Focus also fires StickyNoteEditor_Focused, which applies the same read-only rule
                // as the lines below.
                StickyNoteEditor.Focus();
                if (StickyAnnotation != null && !_annotationSettings.CanEdit(StickyAnnotation))
                    StickyNoteEditor.IsReadOnly = true;
                else
                    StickyNoteEditor.IsReadOnly = false;
            }
        }

        /// <summary>
        /// Marks a bound note as confirmed, resets the clicked button's hover or pressed look, then
        /// closes through OnClose.
        /// </summary>
        void CloseButton_Clicked(object? sender, EventArgs e)
        {
            if(StickyAnnotation != null)
            {
                StickyAnnotation.IsConfirmed = true;
            }
            ResetButtonStyleOnClose(sender);
            OnClose();
        }

        /// <summary>
        /// Calls ResetStyleOnDisappearing only when the sender is a MaterialButton; any other
        /// sender, including null, is ignored.
        /// </summary>
        void ResetButtonStyleOnClose(object? button)
        {
            if (button != null && button is MaterialButton materialButton) materialButton.ResetStyleOnDisappearing();
        }

        /// <summary>
        /// Hides the keyboard and empties the editor; the Text change fires
        /// StickyNoteEntry_TextChanged, which sets m_stickyNoteText to "" and refreshes the Save
        /// command. The bound annotation is left in place.
        /// </summary>
        internal void Reset()
        {
            if (StickyNoteEditor != null)
            {
                StickyNoteEditor.HideKeyboard();
                StickyNoteEditor.Text = "";
            }
        }

        /// <summary>
        /// Binds a note: stores it, loads its text through StickNoteText so the editor and mirrored
        /// field match, and tints the dialog from the note's color.
        /// </summary>
        internal void SetAnnotationAndStickyText(StickyNoteAnnotation annotation)
        {
            this.StickyAnnotation = annotation;
            this.StickNoteText = annotation.Text;
            // Factor 0.85 moves each channel 85% of the way to 1: a red of 0.2 becomes (1 - 0.2) *
            // 0.85 + 0.2 = 0.88, giving a pale version of the note color.
            NormalBackgroundColor = GetLightenColor(annotation.Color, 0.85f);
            DialogAnnotationTextEditTopPanelBackgroundColor = GetLightenColor(annotation.Color, 0.85f);
            DialogAnnotationTextEditBackgroundColor = GetLightenColor(annotation.Color, 0.85f);
        }

        /// <summary>
        /// Positive factors blend each RGB channel toward 1 (white) and negative factors scale it
        /// toward 0 (black); alpha is carried over unchanged. The factor is clamped to the range -1
        /// to 1 first.
        /// </summary>
        internal Color GetLightenColor(Color color, float lighteningFactor)
        {
            float newRed = color.Red;
            float newGreen = color.Green;
            float newBlue = color.Blue;

            // Clamping keeps every result channel inside 0 to 1: a factor of 1.5 becomes 1, which
            // turns every channel into 1, and -2 becomes -1, which turns every channel into 0.
            if (lighteningFactor < -1.0)
                lighteningFactor = -1.0f;
            else if (lighteningFactor > 1.0)
                lighteningFactor = 1.0f;

            // For a negative factor the multiplier is 1 + factor: -0.3 gives 0.7, so a channel of
            // 0.6 becomes 0.42.
            if (lighteningFactor < 0)
            {
                lighteningFactor = 1.0f + lighteningFactor;
                newRed *= lighteningFactor;
                newGreen *= lighteningFactor;
                newBlue *= lighteningFactor;
            }
            else
            {
                // Linear blend toward 1: channel + (1 - channel) * factor; a factor of 0 leaves
                // the channel as it was.
                newRed = ((1f - newRed) * lighteningFactor) + newRed;
                newGreen = ((1f - newGreen) * lighteningFactor) + newGreen;
                newBlue = ((1f - newBlue) * lighteningFactor) + newBlue;
            }
            return Color.FromRgba(newRed, newGreen, newBlue, color.Alpha);
        }
        /// <summary>
        /// Removes the first child whose Grid row equals rowIndex; any later children in the same
        /// row stay in place.
        /// </summary>
        void RemoveChildAtRow(int rowIndex)
        {
            if (Dialog != null)
            {
                // Breaking right after Remove stops the loop before it continues over the
                // collection it just changed.
                foreach (View child in Dialog.Children)
                {
                    if (Grid.GetRow(child) == rowIndex)
                    {
                        Dialog.Remove(child);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the editor before raising CloseRequested, so an empty editor is what a later
        /// reopen starts from unless new text is set.
        /// </summary>
        void OnClose()
        {
            Reset();
            CloseRequested?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
