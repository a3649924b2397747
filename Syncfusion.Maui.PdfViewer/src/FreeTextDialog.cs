/*
 * Builds the panel where a free text annotation's text is typed or changed, and reports the result
 * through two events. The constructor sets up theme resources first, then builds a two-row Grid: a
 * 60-unit header holding a close button and an OK button, and a star-sized body holding a text
 * editor. Many bindable properties carry colors, border settings and font sizes.
 * OnControlThemeChanged binds them to theme resource keys, while CreateHeader and
 * CreateFreeTextBox copy their current values into the controls once, when the controls are built.
 * OK stores the editor text in Text and raises OkClicked. Close raises CancelClicked and then puts
 * the annotation's own text back into the editor.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui;
using Syncfusion.Maui.Core;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Themes;
namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Derives from DialogBase, whose Content receives the root grid. It implements IThemeElement,
    /// whose two callbacks are OnControlThemeChanged and OnCommonThemeChanged at the end of the
    /// class.
    /// </summary>
    internal class FreeTextDialog : DialogBase, IThemeElement
    {
        /// <summary>
        /// The annotation being edited. It is set once in the constructor, and OnCancelClicked
        /// reads its Text to throw away unsaved edits.
        /// </summary>
        FreeTextAnnotation freeTextAnnotation;
        /// <summary>
        /// The input layout that wraps FreeTextEditor. CreateFreeTextBox assigns it and also
        /// returns it, and the returned instance is what goes into the body row.
        /// </summary>
        SfTextInputLayout? freeTextBox;
        /// <summary>
        /// The root grid, with row 0 as the header and row 1 as the body. It is null only until
        /// CreateDialog runs inside the constructor.
        /// </summary>
        Grid? dialog;
        /// <summary>
        /// Set only by OnOkClicked, so it holds the text from the most recent OK. Until the first
        /// OK it keeps its default value.
        /// </summary>
        internal string Text { get; private set; }
        /// <summary>
        /// Replaced with a new editor each time CreateFreeTextBox runs. Both click handlers do
        /// nothing while it is null.
        /// </summary>
        internal CustomizedEditor? FreeTextEditor { get; set; }
        /// <summary>
        /// Each themed value follows the same pattern: a static BindableProperty with a fallback
        /// default, plus an internal wrapper over GetValue and SetValue. The default applies until
        /// OnControlThemeChanged points the property at a dynamic resource key. This one fills the
        /// header grid in CreateHeader and defaults to #F3EDF7.
        /// </summary>
        static readonly BindableProperty DialogAnnotationTextEditTopPanelBackgroundColorProperty = BindableProperty.Create("DialogTopPanelBackgroundColor", typeof(Color), typeof(StickyNoteDialog), Color.FromArgb("#F3EDF7"), BindingMode.OneWay);
        internal Color DialogAnnotationTextEditTopPanelBackgroundColor
        {
            get { return (Color)GetValue(DialogAnnotationTextEditTopPanelBackgroundColorProperty); }
            set { SetValue(DialogAnnotationTextEditTopPanelBackgroundColorProperty, value); }
        }
        /// <summary>
        /// Background of the root grid, read once in CreateDialog. The body row shows it behind the
        /// transparent input layout.
        /// </summary>
        static readonly BindableProperty DialogAnnotationTextEditBackgroundColorProperty = BindableProperty.Create("DialogAnnotationTextEditBackgroundColor", typeof(Color), typeof(StickyNoteDialog), Color.FromArgb("#FFFBFE"), BindingMode.OneWay);
        internal Color DialogAnnotationTextEditBackgroundColor
        {
            get { return (Color)GetValue(DialogAnnotationTextEditBackgroundColorProperty); }
            set { SetValue(DialogAnnotationTextEditBackgroundColorProperty, value); }
        }
        /// <summary>
        /// Copied once into the editor's TextColor in CreateFreeTextBox. Changing it later does not
        /// recolor an editor that already exists.
        /// </summary>
        static readonly BindableProperty DialogAnnotationTextEditTextColorProperty = BindableProperty.Create("DialogAnnotationTextEditTextColor", typeof(Color), typeof(StickyNoteDialog), Color.FromArgb("#000000"), BindingMode.OneWay);
        internal Color DialogAnnotationTextEditTextColor
        {
            get { return (Color)GetValue(DialogAnnotationTextEditTextColorProperty); }
            set { SetValue(DialogAnnotationTextEditTextColorProperty, value); }
        }
        /// <summary>
        /// Copied once into the editor's PlaceholderColor. The placeholder is visible only while
        /// the editor has no text.
        /// </summary>
        static readonly BindableProperty DialogAnnotationTextEditPlaceHolderColorProperty = BindableProperty.Create("DialogAnnotationTextEditPlaceHolderColor", typeof(Color), typeof(StickyNoteDialog), Color.FromArgb("#49454F"), BindingMode.OneWay);
        internal Color DialogAnnotationTextEditPlaceHolderColor
        {
            get { return (Color)GetValue(DialogAnnotationTextEditPlaceHolderColorProperty); }
            set { SetValue(DialogAnnotationTextEditPlaceHolderColorProperty, value); }
        }
        /// <summary>
        /// Normal text color of the OK button. By default the normal, hover and pressed text colors
        /// are all RGB 103, 80, 164, so state changes show through the background rather than the
        /// text.
        /// </summary>
        static readonly BindableProperty SaveButtonTextColorProperty = BindableProperty.Create(nameof(SaveButtonTextColor), typeof(Color), typeof(FreeTextDialog), Color.FromRgb(103, 80, 164), BindingMode.OneWay);
        internal Color SaveButtonTextColor
        {
            get { return (Color)GetValue(SaveButtonTextColorProperty); }
            set { SetValue(SaveButtonTextColorProperty, value); }
        }
        static readonly BindableProperty SaveButtonHoverTextColorProperty = BindableProperty.Create(nameof(SaveButtonHoverTextColor), typeof(Color), typeof(FreeTextDialog), Color.FromRgb(103, 80, 164), BindingMode.OneWay);
        internal Color SaveButtonHoverTextColor
        {
            get { return (Color)GetValue(SaveButtonHoverTextColorProperty); }
            set { SetValue(SaveButtonHoverTextColorProperty, value); }
        }
        static readonly BindableProperty SaveButtonPressedTextColorProperty = BindableProperty.Create(nameof(SaveButtonPressedTextColor), typeof(Color), typeof(FreeTextDialog), Color.FromRgb(103, 80, 164), BindingMode.OneWay);
        internal Color SaveButtonPressedTextColor
        {
            get { return (Color)GetValue(SaveButtonPressedTextColorProperty); }
            set { SetValue(SaveButtonPressedTextColorProperty, value); }
        }
        static readonly BindableProperty SaveButtonDisabledTextColorProperty = BindableProperty.Create(nameof(SaveButtonDisabledTextColor), typeof(Color), typeof(FreeTextDialog), Color.FromRgb(103, 80, 164), BindingMode.OneWay);
        internal Color SaveButtonDisabledTextColor
        {
            get { return (Color)GetValue(SaveButtonDisabledTextColorProperty); }
            set { SetValue(SaveButtonDisabledTextColorProperty, value); }
        }
        /// <summary>
        /// Border colors for the OK button default to Transparent, and the matching thicknesses
        /// default to 0. With both defaults, the button shows no border in any state.
        /// </summary>
        static readonly BindableProperty SaveButtonBorderColorProperty = BindableProperty.Create(nameof(SaveButtonBorderColor), typeof(Color), typeof(FreeTextDialog), Colors.Transparent, BindingMode.OneWay);
        internal Color SaveButtonBorderColor
        {
            get { return (Color)GetValue(SaveButtonBorderColorProperty); }
            set { SetValue(SaveButtonBorderColorProperty, value); }
        }
        static readonly BindableProperty SaveButtonHoverBorderColorProperty = BindableProperty.Create("SaveButtonHoverBorder", typeof(Color), typeof(FreeTextDialog), Colors.Transparent, BindingMode.OneWay);
        internal Color SaveButtonHoverBorderColor
        {
            get { return (Color)GetValue(SaveButtonHoverBorderColorProperty); }
            set { SetValue(SaveButtonHoverBorderColorProperty, value); }
        }
        static readonly BindableProperty SaveButtonPressedBorderColorProperty = BindableProperty.Create(nameof(SaveButtonPressedBorderColor), typeof(Color), typeof(FreeTextDialog), Colors.Transparent, BindingMode.OneWay);
        internal Color SaveButtonPressedBorderColor
        {
            get { return (Color)GetValue(SaveButtonPressedBorderColorProperty); }
            set { SetValue(SaveButtonPressedBorderColorProperty, value); }
        }
        static readonly BindableProperty SaveButtonDisabledBorderColorProperty = BindableProperty.Create(nameof(SaveButtonDisabledBorderColor), typeof(Color), typeof(FreeTextDialog), Colors.Transparent, BindingMode.OneWay);
        internal Color SaveButtonDisabledBorderColor
        {
            get { return (Color)GetValue(SaveButtonDisabledBorderColorProperty); }
            set { SetValue(SaveButtonDisabledBorderColorProperty, value); }
        }
        /// <summary>
        /// Copied into NormalBorderThickness in CreateHeader. The hover and pressed variants below
        /// go to their own state slots.
        /// </summary>
        static readonly BindableProperty SaveButtonBorderThicknessProperty = BindableProperty.Create(nameof(SaveButtonBorderThickness), typeof(double), typeof(FreeTextDialog), 0d, BindingMode.OneWay);
        internal double SaveButtonBorderThickness
        {
            get { return (double)GetValue(SaveButtonBorderThicknessProperty); }
            set { SetValue(SaveButtonBorderThicknessProperty, value); }
        }
        static readonly BindableProperty SaveButtonHoverBorderThicknessProperty = BindableProperty.Create(nameof(SaveButtonHoverBorderThickness), typeof(double), typeof(FreeTextDialog), 0d, BindingMode.OneWay);
        internal double SaveButtonHoverBorderThickness
        {
            get { return (double)GetValue(SaveButtonHoverBorderThicknessProperty); }
            set { SetValue(SaveButtonHoverBorderThicknessProperty, value); }
        }
        static readonly BindableProperty SaveButtonPressedBorderThicknessProperty = BindableProperty.Create(nameof(SaveButtonPressedBorderThickness), typeof(double), typeof(FreeTextDialog), 0d, BindingMode.OneWay);
        internal double SaveButtonPressedBorderThickness
        {
            get { return (double)GetValue(SaveButtonPressedBorderThicknessProperty); }
            set { SetValue(SaveButtonPressedBorderThicknessProperty, value); }
        }
        static readonly BindableProperty SaveButtonDisabledBorderThicknessProperty = BindableProperty.Create(nameof(SaveButtonDisabledBorderThickness), typeof(double), typeof(FreeTextDialog), 0d, BindingMode.OneWay);
        internal double SaveButtonDisabledBorderThickness
        {
            get { return (double)GetValue(SaveButtonDisabledBorderThicknessProperty); }
            set { SetValue(SaveButtonDisabledBorderThicknessProperty, value); }
        }
        /// <summary>
        /// Normal OK background defaults to Transparent, so at rest the button shows only its text
        /// over the header color.
        /// </summary>
        static readonly BindableProperty SaveButtonBackgroundColorProperty = BindableProperty.Create(nameof(SaveButtonBackgroundColor), typeof(Color), typeof(FreeTextDialog), Colors.Transparent, BindingMode.OneWay);
        internal Color SaveButtonBackgroundColor
        {
            get { return (Color)GetValue(SaveButtonBackgroundColorProperty); }
            set { SetValue(SaveButtonBackgroundColorProperty, value); }
        }
        /// <summary>
        /// FromRgba with integer arguments uses 0 to 255 channels. Alpha 20 is about 8% opacity of
        /// RGB 73, 69, 79 on hover, and the pressed default of 31 is about 12%, so pressing looks
        /// darker than hovering.
        /// </summary>
        static readonly BindableProperty SaveButtonHoverBackgroundColorProperty = BindableProperty.Create(nameof(SaveButtonHoverBackgroundColor), typeof(Color), typeof(FreeTextDialog), Color.FromRgba(73, 69, 79, 20), BindingMode.OneWay);
        internal Color SaveButtonHoverBackgroundColor
        {
            get { return (Color)GetValue(SaveButtonHoverBackgroundColorProperty); }
            set { SetValue(SaveButtonHoverBackgroundColorProperty, value); }
        }
        static readonly BindableProperty SaveButtonPressedBackgroundColorProperty = BindableProperty.Create(nameof(SaveButtonPressedBackgroundColor), typeof(Color), typeof(FreeTextDialog), Color.FromRgba(73, 69, 79, 31), BindingMode.OneWay);
        internal Color SaveButtonPressedBackgroundColor
        {
            get { return (Color)GetValue(SaveButtonPressedBackgroundColorProperty); }
            set { SetValue(SaveButtonPressedBackgroundColorProperty, value); }
        }
        static readonly BindableProperty SaveButtonDisabledBackgroundColorProperty = BindableProperty.Create(nameof(SaveButtonDisabledBackgroundColor), typeof(Color), typeof(FreeTextDialog), Colors.Transparent, BindingMode.OneWay);
        internal Color SaveButtonDisabledBackgroundColor
        {
            get { return (Color)GetValue(SaveButtonDisabledBackgroundColorProperty); }
            set { SetValue(SaveButtonDisabledBackgroundColorProperty, value); }
        }
        /// <summary>
        /// Copied into the OK button's NormalFontSize. FontAutoScalingEnabled is turned off on that
        /// button, so 14 is used as given.
        /// </summary>
        static readonly BindableProperty SaveButtonFontSizeProperty = BindableProperty.Create(nameof(SaveButtonFontSize), typeof(double), typeof(FreeTextDialog), 14d, BindingMode.OneWay);
        internal double SaveButtonFontSize
        {
            get { return (double)GetValue(SaveButtonFontSizeProperty); }
            set { SetValue(SaveButtonFontSizeProperty, value); }
        }
        static readonly BindableProperty SaveButtonCornerRadiusProperty = BindableProperty.Create(nameof(SaveButtonCornerRadius), typeof(double), typeof(FreeTextDialog), 20d, BindingMode.OneWay);
        internal double SaveButtonCornerRadius
        {
            get { return (double)GetValue(SaveButtonCornerRadiusProperty); }
            set { SetValue(SaveButtonCornerRadiusProperty, value); }
        }
        /// <summary>
        /// Close button border settings mirror the OK button's: a transparent color and zero
        /// thickness by default, copied into the normal, hover and pressed slots in CreateHeader.
        /// </summary>
        static readonly BindableProperty CloseButtonIconBorderColorProperty = BindableProperty.Create(nameof(CloseButtonIconBorderColor), typeof(Color), typeof(FreeTextDialog), Colors.Transparent, BindingMode.OneWay);
        internal Color CloseButtonIconBorderColor
        {
            get { return (Color)GetValue(CloseButtonIconBorderColorProperty); }
            set { SetValue(CloseButtonIconBorderColorProperty, value); }
        }
        static readonly BindableProperty CloseButtonHoverIconBorderColorProperty = BindableProperty.Create("CloseButtonHoverIconBorder", typeof(Color), typeof(FreeTextDialog), Colors.Transparent, BindingMode.OneWay);
        internal Color CloseButtonHoverIconBorderColor
        {
            get { return (Color)GetValue(CloseButtonHoverIconBorderColorProperty); }
            set { SetValue(CloseButtonHoverIconBorderColorProperty, value); }
        }
        static readonly BindableProperty CloseButtonPressedIconBorderColorProperty = BindableProperty.Create(nameof(CloseButtonPressedIconBorderColor), typeof(Color), typeof(FreeTextDialog), Colors.Transparent, BindingMode.OneWay);
        internal Color CloseButtonPressedIconBorderColor
        {
            get { return (Color)GetValue(CloseButtonPressedIconBorderColorProperty); }
            set { SetValue(CloseButtonPressedIconBorderColorProperty, value); }
        }
        static readonly BindableProperty CloseButtonIconBorderThicknessProperty = BindableProperty.Create(nameof(CloseButtonIconBorderThickness), typeof(double), typeof(FreeTextDialog), 0d, BindingMode.OneWay);
        internal double CloseButtonIconBorderThickness
        {
            get { return (double)GetValue(CloseButtonIconBorderThicknessProperty); }
            set { SetValue(CloseButtonIconBorderThicknessProperty, value); }
        }
        static readonly BindableProperty CloseButtonHoverIconBorderThicknessProperty = BindableProperty.Create(nameof(CloseButtonHoverIconBorderThickness), typeof(double), typeof(FreeTextDialog), 0d, BindingMode.OneWay);
        internal double CloseButtonHoverIconBorderThickness
        {
            get { return (double)GetValue(CloseButtonHoverIconBorderThicknessProperty); }
            set { SetValue(CloseButtonHoverIconBorderThicknessProperty, value); }
        }
        static readonly BindableProperty CloseButtonPressedIconBorderThicknessProperty = BindableProperty.Create(nameof(CloseButtonPressedIconBorderThickness), typeof(double), typeof(FreeTextDialog), 0d, BindingMode.OneWay);
        internal double CloseButtonPressedIconBorderThickness
        {
            get { return (double)GetValue(CloseButtonPressedIconBorderThicknessProperty); }
            set { SetValue(CloseButtonPressedIconBorderThicknessProperty, value); }
        }
        /// <summary>
        /// The close button's background defaults match the OK button's: transparent at rest, then
        /// alpha 20 on hover and 31 when pressed, over the same base color.
        /// </summary>
        static readonly BindableProperty CloseButtonBackgroundColorProperty = BindableProperty.Create(nameof(CloseButtonBackgroundColor), typeof(Color), typeof(FreeTextDialog), Colors.Transparent, BindingMode.OneWay);
        internal Color CloseButtonBackgroundColor
        {
            get { return (Color)GetValue(CloseButtonBackgroundColorProperty); }
            set { SetValue(CloseButtonBackgroundColorProperty, value); }
        }
        static readonly BindableProperty CloseButtonHoverBackgroundColorProperty = BindableProperty.Create(nameof(CloseButtonHoverBackgroundColor), typeof(Color), typeof(FreeTextDialog), Color.FromRgba(73, 69, 79, 20), BindingMode.OneWay);
        internal Color CloseButtonHoverBackgroundColor
        {
            get { return (Color)GetValue(CloseButtonHoverBackgroundColorProperty); }
            set { SetValue(CloseButtonHoverBackgroundColorProperty, value); }
        }
        static readonly BindableProperty CloseButtonPressedBackgroundColorProperty = BindableProperty.Create(nameof(CloseButtonPressedBackgroundColor), typeof(Color), typeof(FreeTextDialog), Color.FromRgba(73, 69, 79, 31), BindingMode.OneWay);
        internal Color CloseButtonPressedBackgroundColor
        {
            get { return (Color)GetValue(CloseButtonPressedBackgroundColorProperty); }
            set { SetValue(CloseButtonPressedBackgroundColorProperty, value); }
        }
        /// <summary>
        /// Copied into the close button's NormalFontSize, with a default of 24. CreateCloseButton
        /// separately sets FontSize to 20 when it constructs the button.
        /// </summary>
        static readonly BindableProperty CloseButtonFontSizeProperty = BindableProperty.Create(nameof(CloseButtonFontSize), typeof(double), typeof(FreeTextDialog), 24d, BindingMode.OneWay);
        internal double CloseButtonFontSize
        {
            get { return (double)GetValue(CloseButtonFontSizeProperty); }
            set { SetValue(CloseButtonFontSizeProperty, value); }
        }
        /// <summary>
        /// The default #49454F is the same value CreateCloseButton hard-codes as the button's
        /// TextColor. Hover and pressed also default to it, so the icon color stays the same across
        /// states unless the theme changes it.
        /// </summary>
        static readonly BindableProperty CloseButtonIconForegroundColorProperty = BindableProperty.Create(nameof(CloseButtonIconForegroundColor), typeof(Color), typeof(FreeTextDialog), Color.FromArgb("#49454F"), BindingMode.OneWay);
        internal Color CloseButtonIconForegroundColor
        {
            get { return (Color)GetValue(CloseButtonIconForegroundColorProperty); }
            set { SetValue(CloseButtonIconForegroundColorProperty, value); }
        }
        static readonly BindableProperty CloseButtonHoverIconForegroundColorProperty = BindableProperty.Create(nameof(CloseButtonHoverIconForegroundColor), typeof(Color), typeof(FreeTextDialog), Color.FromArgb("#49454F"), BindingMode.OneWay);
        internal Color CloseButtonHoverIconForegroundColor
        {
            get { return (Color)GetValue(CloseButtonHoverIconForegroundColorProperty); }
            set { SetValue(CloseButtonHoverIconForegroundColorProperty, value); }
        }
        static readonly BindableProperty CloseButtonPressedIconForegroundColorProperty = BindableProperty.Create(nameof(CloseButtonPressedIconForegroundColor), typeof(Color), typeof(FreeTextDialog), Color.FromArgb("#49454F"), BindingMode.OneWay);
        internal Color CloseButtonPressedIconForegroundColor
        {
            get { return (Color)GetValue(CloseButtonPressedIconForegroundColorProperty); }
            set { SetValue(CloseButtonPressedIconForegroundColorProperty, value); }
        }
        /// <summary>
        /// Raised by OnOkClicked. The string argument is the editor's text at the moment of the
        /// click, which is the same value just stored in Text.
        /// </summary>
        internal event EventHandler<string>? OkClicked;
        /// <summary>
        /// Raised by OnCancelClicked before the editor text is reset, so handlers still see the
        /// edited text in FreeTextEditor.
        /// </summary>
        internal event EventHandler? CancelClicked;
        /// <summary>
        /// The order matters: theme resources are set up before InitializeComponents reads the
        /// bindable properties, so the controls pick up whatever values are in place by then. The
        /// constructor does not copy the annotation's text into the editor; only cancel does that.
        /// </summary>
        internal FreeTextDialog(FreeTextAnnotation freeText)
        {
            ApplyDynamicStyles();
            freeTextAnnotation = freeText;
            InitializeComponents();
        }
        /// <summary>
        /// Builds the grid with the header in row 0, adds the star-sized body row, makes the grid
        /// the dialog's Content, and places the editor in row 1.
        /// </summary>
        private void InitializeComponents()
        {
            CreateDialog();
            // Row 1 gets GridLength.Star, so the body takes all the height left after the 60-unit
            // header.
            dialog?.AddRowDefinition(new RowDefinition() { Height = GridLength.Star });
            // Content is assigned before the body is added. This is fine because AddBody adds to
            // the same grid instance.
            this.Content = dialog;
            SfTextInputLayout? freeTextInputLayout = CreateFreeTextBox();
            AddBody(freeTextInputLayout);
        }
        /// <summary>
        /// Creates a new editor and wraps it in an input layout that is visually plain. The colors
        /// are read from the bindable properties at this point.
        /// </summary>
        SfTextInputLayout CreateFreeTextBox()
        {
            FreeTextEditor = new CustomizedEditor();
            FreeTextEditor.VerticalTextAlignment = TextAlignment.Start;
            // The placeholder comes from the localized resource key FreeTextEditorPlaceHolder
            // rather than a literal string.
            FreeTextEditor.Placeholder = SfPdfViewerResources.GetLocalizedString("FreeTextEditorPlaceHolder");
            FreeTextEditor.PlaceholderColor = DialogAnnotationTextEditPlaceHolderColor;
            FreeTextEditor.TextColor = DialogAnnotationTextEditTextColor;
            // Text prediction is turned off for this editor, so the platform keyboard does not
            // offer suggestions.
            FreeTextEditor.IsTextPredictionEnabled = false;
            // ContainerType None, zero stroke thickness when focused or unfocused, and ShowHint
            // false remove the outline and floating label. What remains is the editor with 8 units
            // of padding on the left and right.
            freeTextBox = new SfTextInputLayout()
            {
                Padding = new Thickness(8, 0, 8, 0),
                ContainerType = ContainerType.None,
                Stroke = Colors.Transparent,
                FocusedStrokeThickness = 0,
                UnfocusedStrokeThickness = 0,
                Content = FreeTextEditor,
                ContainerBackground = Colors.Transparent,
                ShowHint = false
            };
            return freeTextBox;
        }
        /// <summary>
        /// Places a view in the body row, replacing whatever was there. A null view or a grid that
        /// has not been built yet leaves the dialog unchanged.
        /// </summary>
        private void AddBody(View view)
        {
            if (view != null)
            {
                if (dialog != null)
                {
                    // Clearing row 1 first means that calling AddBody again swaps the body instead
                    // of stacking two views in the same cell.
                    RemoveChildAtRow(1);
                    // Fill makes the body stretch over the whole star-sized row instead of sizing
                    // to its content.
                    view.VerticalOptions = LayoutOptions.Fill;
                    Grid.SetRow(view, 1);
                    dialog.Children.Add(view);
                }
            }
        }
        /// <summary>
        /// Removes the first child whose attached Grid.Row equals rowIndex. Children without an
        /// explicit row count as row 0.
        /// </summary>
        void RemoveChildAtRow(int rowIndex)
        {
            if (dialog != null)
            {
                foreach (View view in dialog.Children)
                {
                    if (Grid.GetRow(view) == rowIndex)
                    {
                        dialog.Remove(view);
                        // The loop stops right after the removal because the collection being
                        // enumerated has just changed. As a result, only one matching child is
                        // removed per call.
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Creates the root grid with its background color and a fixed 60-unit first row, then puts
        /// the header into that row.
        /// </summary>
        void CreateDialog()
        {
            dialog = new Grid();
            dialog.BackgroundColor = DialogAnnotationTextEditBackgroundColor;
            dialog?.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(60) });
            Grid headerView = CreateHeader();
            Grid.SetRow(headerView, 0);
            dialog?.Children.Add(headerView);
        }
        /// <summary>
        /// Runs when the dialog is attached to or detached from a parent. Focus is requested only
        /// on attach, which brings up the keyboard for the editor.
        /// </summary>
        protected async override void OnParentChanged()
        {
            base.OnParentChanged();
            if (Parent != null)
            {
                // The 50 ms await moves the Focus call to after the parent change has finished,
                // instead of running it inside the same call.
                await Task.Delay(50);
                FreeTextEditor?.Focus();
            }
        }
        /// <summary>
        /// The header grid defines no columns or rows, so both buttons share one cell. Their
        /// placement comes from HorizontalOptions and Margin: the close button sits at the left
        /// edge with a 10-unit left margin, and OK sits at the right edge with a 10-unit right
        /// margin.
        /// </summary>
        internal Grid CreateHeader()
        {
            Grid header = new Grid();
            header.BackgroundColor = DialogAnnotationTextEditTopPanelBackgroundColor;
            header.HeightRequest = 60;
            Microsoft.Maui.Controls.Button closeButton = CreateCloseButton();
            closeButton.Margin = new Thickness(10, 0, 0, 0);
            closeButton.VerticalOptions = LayoutOptions.Center;
            // This overrides the End option set in CreateCloseButton, which moves the close button
            // to the left side.
            closeButton.HorizontalOptions = LayoutOptions.Start;
            // Both buttons are wired here, once per header build. The header is built once per
            // dialog, so each handler is attached once.
            closeButton.Clicked += OnCancelClicked;
            // Turning off font auto scaling keeps the icon at the configured size when the system
            // text size setting changes.
            closeButton.FontAutoScalingEnabled = false;
            // CreateCloseButton constructs a MaterialIconButton, so this branch runs and copies
            // the normal, hover and pressed styles. These are plain assignments, so later changes
            // to the bindable properties do not reach this button through this code.
            if (closeButton is MaterialIconButton materialCloseButton)
            {
                materialCloseButton.NormalBackgroundColor = CloseButtonBackgroundColor;
                materialCloseButton.HoverBackgroundColor = CloseButtonHoverBackgroundColor;
                materialCloseButton.PressedBackgroundColor = CloseButtonPressedBackgroundColor;
                materialCloseButton.NormalBorderColor = CloseButtonIconBorderColor;
                materialCloseButton.HoverBorderColor = CloseButtonHoverIconBorderColor;
                materialCloseButton.PressedBorderColor = CloseButtonPressedIconBorderColor;
                materialCloseButton.NormalBorderThickness = CloseButtonIconBorderThickness;
                materialCloseButton.HoverBorderThickness = CloseButtonHoverIconBorderThickness;
                materialCloseButton.PressedBorderThickness = CloseButtonPressedIconBorderThickness;
                materialCloseButton.NormalTextColor = CloseButtonIconForegroundColor;
                materialCloseButton.HoverTextColor = CloseButtonHoverIconForegroundColor;
                materialCloseButton.PressedTextColor = CloseButtonPressedIconForegroundColor;
                materialCloseButton.NormalFontSize = CloseButtonFontSize;
            }
            header.Children.Add(closeButton);
            Microsoft.Maui.Controls.Button okButton = CreateSaveButton();
            // OK's alignment is End, set in CreateSaveButton. Only the margin and vertical
            // centering are added here.
            okButton.Clicked += OnOkClicked;
            okButton.Margin = new Thickness(0, 0, 10, 0);
            okButton.VerticalOptions = LayoutOptions.Center;
            okButton.FontAutoScalingEnabled = false;
            // CreateSaveButton constructs a MaterialTextButton, so the state styles are copied
            // here in the same one-time way as for the close button.
            if (okButton is MaterialTextButton materialSaveButton)
            {
                materialSaveButton.NormalBackgroundColor = SaveButtonBackgroundColor;
                materialSaveButton.HoverBackgroundColor = SaveButtonHoverBackgroundColor;
                materialSaveButton.PressedBackgroundColor = SaveButtonPressedBackgroundColor;
                materialSaveButton.NormalBorderColor = SaveButtonBorderColor;
                materialSaveButton.HoverBorderColor = SaveButtonHoverBorderColor;
                materialSaveButton.PressedBorderColor = SaveButtonPressedBorderColor;
                materialSaveButton.NormalBorderThickness = SaveButtonBorderThickness;
                materialSaveButton.HoverBorderThickness = SaveButtonHoverBorderThickness;
                materialSaveButton.PressedBorderThickness = SaveButtonPressedBorderThickness;
                materialSaveButton.NormalTextColor = SaveButtonTextColor;
                materialSaveButton.HoverTextColor = SaveButtonHoverTextColor;
                materialSaveButton.PressedTextColor = SaveButtonPressedTextColor;
                materialSaveButton.NormalFontSize = SaveButtonFontSize;
            }
            header.Children.Add(okButton);
            return header;
        }
        /// <summary>
        /// Returns an icon button whose text is a single glyph character. HorizontalOptions End is
        /// later replaced with Start by CreateHeader.
        /// </summary>
        Microsoft.Maui.Controls.Button CreateCloseButton()
        {
            Microsoft.Maui.Controls.Button closeButton = new MaterialIconButton()
            {
                Text = "\ue70b",
                HorizontalOptions = LayoutOptions.End,
                FontSize = 20,
                TextColor = Color.FromArgb("#49454F"),
            };
            return closeButton;
        }
        /// <summary>
        /// The button label comes from the localized resource key Ok.
        /// </summary>
        Microsoft.Maui.Controls.Button CreateSaveButton()
        {
            Microsoft.Maui.Controls.Button okButton = new MaterialTextButton()
            {
                Text = SfPdfViewerResources.GetLocalizedString("Ok"),
                HorizontalOptions = LayoutOptions.End,
            };
            return okButton;
        }
        /// <summary>
        /// Discards the edits. It hides the keyboard, tells listeners, and then writes the
        /// annotation's current Text back into the editor. The Text property of this dialog is left
        /// unchanged.
        /// </summary>
        private void OnCancelClicked(object? sender, EventArgs e)
        {
            // If either the editor or the annotation is null, the click does nothing and
            // CancelClicked is not raised.
            if (FreeTextEditor != null && freeTextAnnotation != null)
            {
                FreeTextEditor.HideKeyboard();
                CancelClicked?.Invoke(this, EventArgs.Empty);
                // The reset comes after the event, so a handler that reads FreeTextEditor.Text
                // still sees the discarded input. After this line, a reopened dialog shows the
                // saved annotation text.
                FreeTextEditor.Text = freeTextAnnotation.Text;
            }
        }
        /// <summary>
        /// Accepts the edits. It hides the keyboard, stores the editor text in Text, and raises
        /// OkClicked with that same text. A handler can therefore read either the event argument or
        /// the Text property.
        /// </summary>
        void OnOkClicked(object? sender, EventArgs e)
        {
            if (FreeTextEditor != null)
            {
                FreeTextEditor.HideKeyboard();
                Text = FreeTextEditor.Text;
                OkClicked?.Invoke(this, FreeTextEditor.Text);
            }
        }
        /// <summary>
        /// Uses the resource key SfPdfViewerTheme to tie this element to the viewer's theme
        /// dictionary.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }
        /// <summary>
        /// Binds every themed property to its resource key with SetDynamicResource, using Normal,
        /// Hover, Pressed and Disabled keys per button state. The oldTheme and newTheme arguments
        /// are not used, and each call binds the same keys again. Controls that are already built
        /// keep the values they copied at build time.
        /// </summary>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            this.SetDynamicResource(SaveButtonTextColorProperty, "SfPdfViewerNormalDialogSaveButtonTextColor");
            this.SetDynamicResource(SaveButtonHoverTextColorProperty, "SfPdfViewerHoverDialogSaveButtonTextColor");
            this.SetDynamicResource(SaveButtonPressedTextColorProperty, "SfPdfViewerPressedDialogSaveButtonTextColor");
            this.SetDynamicResource(SaveButtonDisabledTextColorProperty, "SfPdfViewerDisabledDialogSaveButtonTextColor");

            this.SetDynamicResource(SaveButtonBackgroundColorProperty, "SfPdfViewerNormalDialogSaveButtonBackgroundColor");
            this.SetDynamicResource(SaveButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogSaveButtonBackgroundColor");
            this.SetDynamicResource(SaveButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogSaveButtonBackgroundColor");
            this.SetDynamicResource(SaveButtonDisabledBackgroundColorProperty, "SfPdfViewerDisabledDialogSaveButtonBackgroundColor");

            this.SetDynamicResource(SaveButtonBorderColorProperty, "SfPdfViewerNormalDialogSaveButtonBorderColor");
            this.SetDynamicResource(SaveButtonHoverBorderColorProperty, "SfPdfViewerHoverDialogSaveButtonBorderColor");
            this.SetDynamicResource(SaveButtonPressedBorderColorProperty, "SfPdfViewerPressedDialogSaveButtonBorderColor");
            this.SetDynamicResource(SaveButtonDisabledBorderColorProperty, "SfPdfViewerDisabledDialogSaveButtonBorderColor");

            this.SetDynamicResource(SaveButtonBorderThicknessProperty, "SfPdfViewerNormalDialogSaveButtonBorderThickness");
            this.SetDynamicResource(SaveButtonHoverBorderThicknessProperty, "SfPdfViewerHoverDialogSaveButtonBorderThickness");
            this.SetDynamicResource(SaveButtonPressedBorderThicknessProperty, "SfPdfViewerPressedDialogSaveButtonBorderThickness");
            this.SetDynamicResource(SaveButtonDisabledBorderThicknessProperty, "SfPdfViewerDisabledDialogSaveButtonBorderThickness");

            // Font size and corner radius are each bound to a single Normal key, because no
            // per-state variants are defined for them.
            this.SetDynamicResource(SaveButtonFontSizeProperty, "SfPdfViewerNormalDialogSaveButtonFontSize");

            this.SetDynamicResource(SaveButtonCornerRadiusProperty, "SfPdfViewerNormalDialogSaveButtonCornerRadius");

            this.SetDynamicResource(CloseButtonBackgroundColorProperty, "SfPdfViewerNormalDialogCloseButtonBackgroundColor");
            this.SetDynamicResource(CloseButtonHoverBackgroundColorProperty, "SfPdfViewerHoverDialogCloseButtonBackgroundColor");
            this.SetDynamicResource(CloseButtonPressedBackgroundColorProperty, "SfPdfViewerPressedDialogCloseButtonBackgroundColor");

            this.SetDynamicResource(CloseButtonIconBorderColorProperty, "SfPdfViewerNormalDialogCloseButtonIconBorderColor");
            this.SetDynamicResource(CloseButtonHoverIconBorderColorProperty, "SfPdfViewerHoverDialogCloseButtonIconBorderColor");
            this.SetDynamicResource(CloseButtonPressedIconBorderColorProperty, "SfPdfViewerPressedDialogCloseButtonIconBorderColor");

            this.SetDynamicResource(CloseButtonIconBorderThicknessProperty, "SfPdfViewerNormalDialogCloseButtonIconBorderThickness");
            this.SetDynamicResource(CloseButtonHoverIconBorderThicknessProperty, "SfPdfViewerHoverDialogCloseButtonIconBorderThickness");
            this.SetDynamicResource(CloseButtonPressedIconBorderThicknessProperty, "SfPdfViewerPressedDialogCloseButtonIconBorderThickness");

            this.SetDynamicResource(CloseButtonFontSizeProperty, "SfPdfViewerNormalDialogCloseButtonFontSize");

            this.SetDynamicResource(CloseButtonIconForegroundColorProperty, "SfPdfViewerNormalDialogCloseButtonIconForegroundColor");
            this.SetDynamicResource(CloseButtonHoverIconForegroundColorProperty, "SfPdfViewerHoverDialogCloseButtonIconForegroundColor");
            this.SetDynamicResource(CloseButtonPressedIconForegroundColorProperty, "SfPdfViewerPressedDialogCloseButtonIconForegroundColor");

            // These four keys cover the header background, the body background, the editor text
            // color and the placeholder color that CreateDialog, CreateHeader and
            // CreateFreeTextBox read.
            this.SetDynamicResource(DialogAnnotationTextEditTopPanelBackgroundColorProperty, "SfPdfViewerNormalDialogAnnotationTextEditTopPanelBackgroundColor");
            this.SetDynamicResource(DialogAnnotationTextEditBackgroundColorProperty, "SfPdfViewerNormalDialogAnnotationTextEditBackgroundColor");
            this.SetDynamicResource(DialogAnnotationTextEditTextColorProperty, "SfPdfViewerNormalDialogAnnotationTextEditTextColor");
            this.SetDynamicResource(DialogAnnotationTextEditPlaceHolderColorProperty, "SfPdfViewerNormalDialogAnnotationTextEditPlaceHolderColor");
        }
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {

        }
    }
}
