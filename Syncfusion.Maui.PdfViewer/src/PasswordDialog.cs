using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.Accessibility;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Syncfusion.Maui.Core;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Asks for a document password. Submission is reported through PasswordSubmitted and the value
    /// is read from Password. A wrong password is reported back through NotifyInvalidPassword.
    /// </summary>
    internal class PasswordDialog : DialogBase
    {
        /// <summary>
        /// This mirrors the entry text and is updated on every keystroke. Reset and OnClose clear
        /// both, so a password does not survive into the next showing.
        /// </summary>
        string m_password = "";

        internal event EventHandler<EventArgs> PasswordSubmitted;

        internal string Password { get { return m_password; } }

        Label description;

        Button okButton;

        Button cancelButton;

        /// <summary>
        /// This is the announced text and also the fallback error label when no localized hint
        /// exists.
        /// </summary>
        const string PasswordErrorText = "Check your password";

        CustomizedEntry PasswordEntry;

        SfTextInputLayout PasswordBox;

        internal PasswordDialogThemeSettings PasswordDialogSettings { get; set; }

        internal Command OKCommand;

        /// <summary>
        /// async void, so callers cannot await it and exceptions are not passed back to them. When
        /// a screen reader is on, the announcement is spoken first. The one-second wait lets it
        /// finish before focus moves to the entry, since that move would otherwise cut the speech
        /// off.
        /// </summary>
        internal async void NotifyInvalidPassword()
        {
#if ANDROID
            if (SystemServicesHelper.IsScreenReaderOn())
            {
                SemanticScreenReader.Default?.Announce(PasswordErrorText);
                await Task.Delay(1000);
            }
#endif
            // The error state and focus are set through the dispatcher, because after the await
            // this may be running off the UI thread.
            DispatcherUtils.Dispatch(this, () =>
            {
                if (this.PasswordBox != null)
                    this.PasswordBox.HasError = true;
                PasswordEntry?.Focus();
            });
        }

        /// <summary>
        /// Copies theme values onto the buttons, entry and labels only when PasswordDialogSettings
        /// is set. The copy is one-time, so call it again after changing the settings.
        /// </summary>
        internal void ApplyStyleForButtons()
        {
            if(PasswordDialogSettings != null)
            {
                if (okButton is MaterialTextButton materialTextButton)
                {
                    materialTextButton.NormalTextColor = PasswordDialogSettings.OkButtonTextColor;
                    materialTextButton.HoverTextColor = PasswordDialogSettings.OkButtonHoverTextColor;
                    materialTextButton.PressedTextColor = PasswordDialogSettings.OkButtonPressedTextColor;
                    materialTextButton.DisabledTextColor = PasswordDialogSettings.OkButtonDisabledTextColor;
                    materialTextButton.NormalBackgroundColor = PasswordDialogSettings.OkButtonBackgroundColor;
                    materialTextButton.HoverBackgroundColor = PasswordDialogSettings.OkButtonHoverBackgroundColor;
                    materialTextButton.PressedBackgroundColor = PasswordDialogSettings.OkButtonPressedBackgroundColor;
                    materialTextButton.DisabledBackgroundColor = PasswordDialogSettings.OkButtonDisabledBackgroundColor;
                    materialTextButton.NormalBorderColor = PasswordDialogSettings.OkButtonBorderColor;
                    materialTextButton.HoverBorderColor = PasswordDialogSettings.OkButtonHoverBorderColor;
                    materialTextButton.PressedBorderColor = PasswordDialogSettings.OkButtonPressedBorderColor;
                    materialTextButton.DisabledBorderColor = PasswordDialogSettings.OkButtonDisabledBorderColor;
                    materialTextButton.NormalBorderThickness = PasswordDialogSettings.OkButtonBorderThickness;
                    materialTextButton.HoverBorderThickness = PasswordDialogSettings.OkButtonHoverBorderThickness;
                    materialTextButton.PressedBorderThickness = PasswordDialogSettings.OkButtonPressedBorderThickness;
                    materialTextButton.DisabledBorderThickness = PasswordDialogSettings.OkButtonDisabledBorderThickness;
                    materialTextButton.NormalFontSize = PasswordDialogSettings.OkButtonFontSize;
                    materialTextButton.NormalCornerRadius = PasswordDialogSettings.OkButtonCornerRadius;
                }

                if (cancelButton is MaterialTextButton materialTextButton2)
                {
                    materialTextButton2.NormalTextColor = PasswordDialogSettings.CancelButtonTextColor;
                    materialTextButton2.HoverTextColor = PasswordDialogSettings.CancelButtonHoverTextColor;
                    materialTextButton2.PressedTextColor = PasswordDialogSettings.CancelButtonPressedTextColor;
                    materialTextButton2.DisabledTextColor = PasswordDialogSettings.CancelButtonDisabledTextColor;
                    materialTextButton2.NormalBackgroundColor = PasswordDialogSettings.CancelButtonBackgroundColor;
                    materialTextButton2.HoverBackgroundColor = PasswordDialogSettings.CancelButtonHoverBackgroundColor;
                    materialTextButton2.PressedBackgroundColor = PasswordDialogSettings.CancelButtonPressedBackgroundColor;
                    materialTextButton2.DisabledBackgroundColor = PasswordDialogSettings.CancelButtonDisabledBackgroundColor;
                    materialTextButton2.NormalBorderColor = PasswordDialogSettings.CancelButtonBorderColor;
                    materialTextButton2.HoverBorderColor = PasswordDialogSettings.CancelButtonHoverBorderColor;
                    materialTextButton2.PressedBorderColor = PasswordDialogSettings.CancelButtonPressedBorderColor;
                    materialTextButton2.DisabledBorderColor = PasswordDialogSettings.CancelButtonDisabledBorderColor;
                    materialTextButton2.NormalBorderThickness = PasswordDialogSettings.CancelButtonBorderThickness;
                    materialTextButton2.HoverBorderThickness = PasswordDialogSettings.CancelButtonHoverBorderThickness;
                    materialTextButton2.PressedBorderThickness = PasswordDialogSettings.CancelButtonPressedBorderThickness;
                    materialTextButton2.DisabledBorderThickness = PasswordDialogSettings.CancelButtonDisabledBorderThickness;
                    materialTextButton2.NormalFontSize = PasswordDialogSettings.CancelButtonFontSize;
                    materialTextButton2.NormalCornerRadius = PasswordDialogSettings.CancelButtonCornerRadius;
                }

                if (CloseButton is MaterialIconButton button)
                {
                    button.NormalBackgroundColor = PasswordDialogSettings.CloseButtonBackgroundColor;
                    button.HoverBackgroundColor = PasswordDialogSettings.CloseButtonHoverBackgroundColor;
                    button.PressedBackgroundColor = PasswordDialogSettings.CloseButtonPressedBackgroundColor;
                    button.NormalBorderColor = PasswordDialogSettings.CloseButtonIconBorderColor;
                    button.HoverBorderColor = PasswordDialogSettings.CloseButtonHoverIconBorderColor;
                    button.PressedBorderColor = PasswordDialogSettings.CloseButtonPressedIconBorderColor;
                    button.NormalBorderThickness = PasswordDialogSettings.CloseButtonIconBorderThickness;
                    button.HoverBorderThickness = PasswordDialogSettings.CloseButtonHoverIconBorderThickness;
                    button.PressedBorderThickness = PasswordDialogSettings.CloseButtonPressedIconBorderThickness;
                    button.NormalTextColor = PasswordDialogSettings.CloseButtonIconForegroundColor;
                    button.HoverTextColor = PasswordDialogSettings.CloseButtonHoverIconForegroundColor;
                    button.PressedTextColor = PasswordDialogSettings.CloseButtonPressedIconForegroundColor;
                    button.NormalFontSize = PasswordDialogSettings.CloseButtonFontSize;
                }

                if(this.PasswordBox != null)
                {
                    this.PasswordBox.OutlineCornerRadius = PasswordDialogSettings.PasswordEntryOutlineCornerRadius;
                    this.PasswordBox.ContainerBackground = PasswordDialogSettings.PasswordEntryContainerBackground;
                    this.PasswordBox.Stroke = PasswordDialogSettings.PasswordEntryStroke;
                    this.PasswordBox.UnfocusedStrokeThickness = PasswordDialogSettings.PasswordEntryUnFocusedStrokeThickness;
                    this.PasswordBox.FocusedStrokeThickness = PasswordDialogSettings.PasswordEntryFocusedStrokeThickness;
                    // A new LabelStyle is created each time, so error text colour and size are
                    // replaced as a pair.
                    this.PasswordBox.ErrorLabelStyle = new LabelStyle() { TextColor = PasswordDialogSettings.PasswordEntryErrorTextColor, FontSize = PasswordDialogSettings.PasswordEntryErrorTextFontSize};
                }
                
                if (this.PasswordEntry != null)
                    this.PasswordEntry.TextColor = PasswordDialogSettings.PasswordEntryTextColor;

                if (TitleLabel != null)
                {
                    TitleLabel.FontSize = PasswordDialogSettings.DialogTitleFontSize;
                    TitleLabel.TextColor = PasswordDialogSettings.DialogTitleTextColor;
                    // Fixed at 272, which leaves room beside the title for the close button within
                    // the 312-wide layout.
                    TitleLabel.WidthRequest = 272;
                }

                if (description != null)
                {
                    description.FontSize = PasswordDialogSettings.DialogDescriptionFontSize;
                    description.TextColor = PasswordDialogSettings.DialogDescriptionTextColor;
                }

                if (Dialog != null)
                    Dialog.BackgroundColor = PasswordDialogSettings.DialogBackgroundColor;

                if (BackgroundContent.StrokeShape is RoundRectangle round)
                    round.CornerRadius = PasswordDialogSettings.DialogCornerRadius;

                // BackgroundContent is the outer border, so its background acts as the dialog's
                // border colour.
                BackgroundContent.BackgroundColor = PasswordDialogSettings.DialogBorderColor;

                BackgroundContent.StrokeThickness = PasswordDialogSettings.DialogBorderThickness;
            }
        }

        internal PasswordDialog()
        {
            this.Title = SfPdfViewerResources.GetLocalizedString("EnterPassword");

            AddBody(CreateBody());

            double topPadding = 0;
            AddFooterOptions(CreateOptions(), new Thickness(0,topPadding, 0, 0));
        }

        VerticalStackLayout CreateBody()
        {
            VerticalStackLayout body = new VerticalStackLayout
            {
                Padding = 0,
                Spacing = 5,
            };

            body.Children.Add(CreateDescription());

            body.Children.Add(CreatePasswordBox());

            return body;
        }

        /// <summary>
        /// Focus is requested only once the dialog is attached, because focusing a control with no
        /// parent has no effect.
        /// </summary>
        protected override void OnParentChanged()
        {
            base.OnParentChanged();

            if (Parent != null)
                PasswordBox?.Focus();
        }

        Label CreateDescription()
        {
            description = new Label
            {
                Text = SfPdfViewerResources.GetLocalizedString("RequestPassword"),
                MaximumWidthRequest = 312,
                LineHeight = 1.25,
                FontSize = 14,
                FontAutoScalingEnabled = false,
                TextColor = Color.FromRgba("#49454F"),
                LineBreakMode = LineBreakMode.WordWrap,
            };
            description.SetAccessibility("", "", SemanticHeadingLevel.None);
            // An empty name and hint let the screen reader read the label's own text.
            return description;
        }

        SfTextInputLayout CreatePasswordBox()
        {
            PasswordEntry = new CustomizedEntry();
            PasswordEntry.TextColor = Color.FromArgb("#49454F");
            PasswordEntry.FontAutoScalingEnabled = false;
           PasswordEntry.IsTextPredictionEnabled = false;
            PasswordEntry.TextChanged += PasswordEntry_TextChanged;
            PasswordEntry.Completed += PasswordEntryCompleted;

            // The localized hint wins when present. Otherwise the fixed English text is used.
            string errorText = PasswordErrorText;

            var hintText = SfPdfViewerResources.GetLocalizedString("PasswordErrorHint");
            if (!string.IsNullOrEmpty(hintText))
            {
                errorText = hintText;
            }

            // The password visibility toggle also hides the typed text. ShowHint is off because
            // the description above already serves as the prompt.
            PasswordBox = new SfTextInputLayout()
            {
                ErrorText = errorText,
                Content = PasswordEntry,
                ContainerType = Core.ContainerType.Outlined,
                WidthRequest = 312,
                FocusedStrokeThickness = 1,
                ShowHint = false,
                EnablePasswordVisibilityToggle = true
            };

            // The stroke colour per state is set through visual states rather than directly. This
            // lets the Error state override the Normal and Focused colours whenever HasError is
            // true. State names must match the names the control switches between.
            VisualStateGroupList group = new VisualStateGroupList();
            
            var groupState = new VisualStateGroup();
            groupState.Name = "CommonStates";
            
            VisualState NormalState = new VisualState { Name = "Normal" };

            Setter NormalStateColor = new Setter { Property = SfTextInputLayout.StrokeProperty, Value = Color.FromArgb("#79747E") };
            NormalState.Setters.Add(NormalStateColor);

            VisualState FocusedActiveState = new VisualState { Name = "Focused" };

            Setter FocusedStateColor = new Setter { Property = SfTextInputLayout.StrokeProperty, Value = Color.FromArgb("#6750A4") };
            FocusedActiveState.Setters.Add(FocusedStateColor);

            VisualState ErrorState = new VisualState { Name = "Error" };

            Setter ErrorStateColor = new Setter { Property = SfTextInputLayout.StrokeProperty, Value = Color.FromArgb("#B3261E") };
            ErrorState.Setters.Add(ErrorStateColor);

            groupState.States.Add(NormalState);
            groupState.States.Add(FocusedActiveState);
            groupState.States.Add(ErrorState);

            group.Add(groupState);

            Setter visualStateGroupsStylSetter = new Setter() { Property = VisualStateManager.VisualStateGroupsProperty, Value = group };
           Style style = new Style(typeof(SfTextInputLayout));
            style.Setters.Add(visualStateGroupsStylSetter);
            // The style is added to Resources as well as assigned to PasswordBox.
            Resources = new ResourceDictionary() { style };
            PasswordBox.Style = style;

            var padding = 16;

            // Only the vertical padding is changed, 16 at top and bottom. The control's own left
            // and right padding are kept.
            var temp = PasswordBox.InputViewPadding;
            PasswordBox.InputViewPadding = new Thickness(temp.Left, padding, temp.Right, padding);

            PasswordEntry.SetAccessibility("", "Enter password here", SemanticHeadingLevel.None);

            return PasswordBox;
        }

        private void PasswordEntryCompleted(object sender, EventArgs e)
        {
            ExecuteOkCommand();
        }

        /// <summary>
        /// Any edit clears the error flag, so the red outline disappears once the user starts
        /// retyping. Re-evaluating the command enables OK only while the text is non-empty.
        /// </summary>
        private void PasswordEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            m_password = e.NewTextValue;

            if (PasswordBox != null && PasswordBox.HasError)
                PasswordBox.HasError = false;

            OKCommand?.ChangeCanExecute();
        }

        List<Button> CreateOptions()
        {
            cancelButton = CreateTextButton(SfPdfViewerResources.GetLocalizedString("Cancel"));
            cancelButton.WidthRequest = 114;
            cancelButton.LineBreakMode = LineBreakMode.TailTruncation;
            cancelButton.FontAutoScalingEnabled = false;
            cancelButton.Clicked += CancelButton_Clicked;

            okButton = CreateTextButton(SfPdfViewerResources.GetLocalizedString("Ok"));
            okButton.FontAutoScalingEnabled = false;
            okButton.WidthRequest = 106;
            okButton.LineBreakMode = LineBreakMode.TailTruncation;
            // OK is disabled while the entry is null or empty. The Completed path bypasses this
            // check, so submitting with the keyboard can still send an empty password.
            OKCommand = new Command(ExecuteOkCommand, () => PasswordEntry != null && PasswordEntry.Text != null && PasswordEntry.Text.Length > 0);
            okButton.Command = OKCommand;
            List<Button> optionList = new List<Button>()
            {
                cancelButton,
                okButton,
            };
            return optionList;
        }

        /// <summary>
        /// The keyboard is hidden before submitting. The dialog stays open here, leaving the
        /// handler to close it or call NotifyInvalidPassword.
        /// </summary>
        private void ExecuteOkCommand()
        {
            PasswordEntry?.HideKeyboard();
            PasswordSubmitted?.Invoke(this, EventArgs.Empty);
        }

        private void CancelButton_Clicked(object sender, EventArgs e)
        {
            ResetButtonStyleOnClose(sender);
            this.Close();
        }

        /// <summary>
        /// Clears the stored password and the entry text. Setting Text raises TextChanged again,
        /// which also clears any error flag.
        /// </summary>
        internal void Reset()
        {
            m_password = "";
            if(PasswordEntry != null)
            {
                PasswordEntry.Text = "";
                PasswordEntry.HideKeyboard();
            }
        }


        /// <summary>
        /// The entry is wiped on every close, so a reopened dialog never shows the last attempt.
        /// </summary>
        protected override void OnClose()
        {
            Reset();
            base.OnClose();
        }
    }
}
