/*
 * Shows a message dialog with a title, a wrapped description and a single OK button. The
 * constructor builds the description label into the body and the OK button into the footer.
 * Callers fill the text through SetContent before showing, and OnClose blanks it again.
 * ApplyStyleForButtons copies values from MessageDialogSettings onto the close button, the OK
 * button, both labels and the outer frame. That copy happens only at call time, so it must be
 * repeated after the settings change.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Internals;

namespace Syncfusion.Maui.PdfViewer
{
    internal class PageNavigationErrorDialog : DialogBase
    {
        /// <summary>
        /// Assigned in the constructor through CreateDescription before it is handed to AddBody;
        /// later methods still null-check it.
        /// </summary>
        Label DescriptionLabel;

        /// <summary>
        /// Created in CreateOptions; its Clicked handler closes the dialog.
        /// </summary>
        Button okButton;

        /// <summary>
        /// Read only by ApplyStyleForButtons; while null, the controls keep the look they were
        /// built with.
        /// </summary>
        internal MessageDialogThemeSettings MessageDialogSettings { get; set; }

        /// <summary>
        /// Does nothing when MessageDialogSettings is null. Each button block runs only if the
        /// control is of the matching material type, so other button types keep their styling.
        /// </summary>
        internal void ApplyStyleForButtons()
        {
            if(MessageDialogSettings != null)
            {
                if (CloseButton is MaterialIconButton button)
                {
                    button.NormalBackgroundColor = MessageDialogSettings.CloseButtonBackgroundColor;
                    button.HoverBackgroundColor = MessageDialogSettings.CloseButtonHoverBackgroundColor;
                    button.PressedBackgroundColor = MessageDialogSettings.CloseButtonPressedBackgroundColor;
                    button.NormalBorderColor = MessageDialogSettings.CloseButtonIconBorderColor;
                    button.HoverBorderColor = MessageDialogSettings.CloseButtonHoverIconBorderColor;
                    button.PressedBorderColor = MessageDialogSettings.CloseButtonPressedIconBorderColor;
                    button.NormalBorderThickness = MessageDialogSettings.CloseButtonIconBorderThickness;
                    button.HoverBorderThickness = MessageDialogSettings.CloseButtonHoverIconBorderThickness;
                    button.PressedBorderThickness = MessageDialogSettings.CloseButtonPressedIconBorderThickness;
                    button.NormalTextColor = MessageDialogSettings.CloseButtonIconForegroundColor;
                    button.HoverTextColor = MessageDialogSettings.CloseButtonHoverIconForegroundColor;
                    button.PressedTextColor = MessageDialogSettings.CloseButtonPressedIconForegroundColor;
                    button.NormalFontSize = MessageDialogSettings.CloseButtonFontSize;
                }

                // okButton comes from CreateTextButton, so this block runs only when that method
                // returns a MaterialTextButton.
                if (okButton is MaterialTextButton materialTextButton)
                {
                    materialTextButton.NormalTextColor = MessageDialogSettings.OkButtonTextColor;
                    materialTextButton.HoverTextColor = MessageDialogSettings.OkButtonHoverTextColor;
                    materialTextButton.PressedTextColor = MessageDialogSettings.OkButtonPressedTextColor;
                    materialTextButton.DisabledTextColor = MessageDialogSettings.OkButtonDisabledTextColor;
                    materialTextButton.NormalBackgroundColor = MessageDialogSettings.OkButtonBackgroundColor;
                    materialTextButton.HoverBackgroundColor = MessageDialogSettings.OkButtonHoverBackgroundColor;
                    materialTextButton.PressedBackgroundColor = MessageDialogSettings.OkButtonPressedBackgroundColor;
                    materialTextButton.DisabledBackgroundColor = MessageDialogSettings.OkButtonDisabledBackgroundColor;
                    materialTextButton.NormalBorderColor = MessageDialogSettings.OkButtonBorderColor;
                    materialTextButton.HoverBorderColor = MessageDialogSettings.OkButtonHoverBorderColor;
                    materialTextButton.PressedBorderColor = MessageDialogSettings.OkButtonPressedBorderColor;
                    materialTextButton.DisabledBorderColor = MessageDialogSettings.OkButtonDisabledBorderColor;
                    materialTextButton.NormalBorderThickness = MessageDialogSettings.OkButtonBorderThickness;
                    materialTextButton.HoverBorderThickness = MessageDialogSettings.OkButtonHoverBorderThickness;
                    materialTextButton.PressedBorderThickness = MessageDialogSettings.OkButtonPressedBorderThickness;
                    materialTextButton.DisabledBorderThickness = MessageDialogSettings.OkButtonDisabledBorderThickness;
                    materialTextButton.NormalFontSize = MessageDialogSettings.OkButtonFontSize;
                    materialTextButton.NormalCornerRadius = MessageDialogSettings.OkButtonCornerRadius;
                }

                if (TitleLabel != null)
                {
                    TitleLabel.FontSize = MessageDialogSettings.DialogTitleFontSize;
                    TitleLabel.TextColor = MessageDialogSettings.DialogTitleTextColor;
                }

                if (DescriptionLabel != null)
                {
                    DescriptionLabel.FontSize = MessageDialogSettings.DialogDescriptionFontSize;
                    DescriptionLabel.TextColor = MessageDialogSettings.DialogDescriptionTextColor;
                }

                if (Dialog != null)
                    Dialog.BackgroundColor = MessageDialogSettings.DialogBackgroundColor;

                // The corner radius is changed only when the frame's shape is a RoundRectangle;
                // any other shape is left as it is.
                if (BackgroundContent.StrokeShape is RoundRectangle round)
                    round.CornerRadius = MessageDialogSettings.DialogCornerRadius;

                // BackgroundContent wraps the dialog, so its background shows as the dialog's
                // border colour.
                BackgroundContent.BackgroundColor = MessageDialogSettings.DialogBorderColor;

                BackgroundContent.StrokeThickness = MessageDialogSettings.DialogBorderThickness;
            }
        }

        internal PageNavigationErrorDialog()
        {
            // Starts blank; the real title arrives through SetContent.
            this.Title = "";
            if(this.Dialog != null)
                this.Dialog.WidthRequest = 312;
            // Must run before AddBody, which would otherwise receive a null label.
            CreateDescription();
            this.AddBody(DescriptionLabel);
            // The OK button is the only footer option, added with zero padding on every side.
            this.AddFooterOptions(CreateOptions(), new Thickness(0, 0, 0, 0));
        }

        /// <summary>
        /// Sets the title and text shown on the next display; both stay until OnClose clears them.
        /// </summary>
        internal void SetContent(string title, string description)
        {
            Title = title;
            if (DescriptionLabel != null)
            {
                DescriptionLabel.Text = description;
                // Empty name and hint leave the screen reader to read the label's own text.
                DescriptionLabel.SetAccessibility("", "", SemanticHeadingLevel.None);
            }
        }

        void CreateDescription() 
        {
            DescriptionLabel = new Label()
            {
                MaximumWidthRequest = 312,
                LineHeight = 1.25,
                FontAutoScalingEnabled = false,
                LineBreakMode = LineBreakMode.WordWrap,
            };
        }

        private void CloseButton_Clicked(object sender, System.EventArgs e)
        {
            // The sender's button style is reset before closing, so it does not reopen in a hover
            // or pressed look.
            ResetButtonStyleOnClose(sender);
            this.Close();
        }

        private List<Button> CreateOptions()
        {
            okButton = CreateTextButton(SfPdfViewerResources.GetLocalizedString("Ok"));
            okButton.FontAutoScalingEnabled = false;
            // OK uses a Clicked handler and no Command, so there is no enable check; a click
            // simply closes the dialog.
            okButton.Clicked += CloseButton_Clicked;

            List<Button> optionList = new List<Button>()
            {
                okButton,
            };
            return optionList;
        }

        /// <summary>
        /// Title and description are blanked before the base close, so a later showing without
        /// SetContent appears empty rather than repeating the last message.
        /// </summary>
        protected override void OnClose()
        {
            Title = "";
            if (DescriptionLabel != null)
                DescriptionLabel.Text = "";
            base.OnClose();
        }
    }
}
