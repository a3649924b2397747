/*
 * A modal message box with a title, one word-wrapped description and a single localized Close
 * button, built on DialogBase. The constructor builds the description label and the footer button,
 * and SetContent fills in the title and text before each showing. ApplyStyleForButtons copies
 * colors, borders, font sizes and the corner radius from MessageDialogSettings onto the close
 * buttons, labels and dialog container, and does nothing until those settings are assigned.
 * Clicking Close resets the button's style and closes the dialog, and OnClose then clears the
 * title and text so a reused dialog starts empty.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Dialog with template for 1 message and 1 button
    /// </summary>
    internal class MessageDialog : DialogBase
    {
        /// <summary>
        /// Property to set the message dialog setting.
        /// </summary>
        internal MessageDialogThemeSettings? MessageDialogSettings { get; set; }

        /// <summary>
        /// Method to apply style by settings to the buttons.
        /// </summary>
        internal void ApplyStyleForButtons()
        {
            // With no settings assigned the method returns without changes. Each property is
            // simply overwritten, so it can be called again after the settings object changes.
            if (this.MessageDialogSettings != null)
            {
               
                // Two close-button members are checked separately: the base's CloseButton only
                // when it is a MaterialIconButton, and this class's closeButton field only when it
                // is a MaterialTextButton. Both get the same normal, hover and pressed colors,
                // borders and text colors, but only the normal-state font size.
                if (this.CloseButton is MaterialIconButton button)
                {
                    button.NormalBackgroundColor = this.MessageDialogSettings.CloseButtonBackgroundColor;
                    button.HoverBackgroundColor = this.MessageDialogSettings.CloseButtonHoverBackgroundColor;
                    button.PressedBackgroundColor = this.MessageDialogSettings.CloseButtonPressedBackgroundColor;
                    button.NormalBorderColor = this.MessageDialogSettings.CloseButtonIconBorderColor;
                    button.HoverBorderColor = this.MessageDialogSettings.CloseButtonHoverIconBorderColor;
                    button.PressedBorderColor = this.MessageDialogSettings.CloseButtonPressedIconBorderColor;
                    button.NormalBorderThickness = this.MessageDialogSettings.CloseButtonIconBorderThickness;
                    button.HoverBorderThickness = this.MessageDialogSettings.CloseButtonHoverIconBorderThickness;
                    button.PressedBorderThickness = this.MessageDialogSettings.CloseButtonPressedIconBorderThickness;
                    button.NormalTextColor = this.MessageDialogSettings.CloseButtonIconForegroundColor;
                    button.HoverTextColor = this.MessageDialogSettings.CloseButtonHoverIconForegroundColor;
                    button.PressedTextColor = this.MessageDialogSettings.CloseButtonPressedIconForegroundColor;
                    button.NormalFontSize = this.MessageDialogSettings.CloseButtonFontSize;
                }
                if (this.closeButton is MaterialTextButton cButton)
                {
                    cButton.NormalBackgroundColor = this.MessageDialogSettings.CloseButtonBackgroundColor;
                    cButton.HoverBackgroundColor = this.MessageDialogSettings.CloseButtonHoverBackgroundColor;
                    cButton.PressedBackgroundColor = this.MessageDialogSettings.CloseButtonPressedBackgroundColor;
                    cButton.NormalBorderColor = this.MessageDialogSettings.CloseButtonIconBorderColor;
                    cButton.HoverBorderColor = this.MessageDialogSettings.CloseButtonHoverIconBorderColor;
                    cButton.PressedBorderColor = this.MessageDialogSettings.CloseButtonPressedIconBorderColor;
                    cButton.NormalBorderThickness = this.MessageDialogSettings.CloseButtonIconBorderThickness;
                    cButton.HoverBorderThickness = this.MessageDialogSettings.CloseButtonHoverIconBorderThickness;
                    cButton.PressedBorderThickness = this.MessageDialogSettings.CloseButtonPressedIconBorderThickness;
                    cButton.NormalTextColor = this.MessageDialogSettings.CloseButtonIconForegroundColor;
                    cButton.HoverTextColor = this.MessageDialogSettings.CloseButtonHoverIconForegroundColor;
                    cButton.PressedTextColor = this.MessageDialogSettings.CloseButtonPressedIconForegroundColor;
                    cButton.NormalFontSize = this.MessageDialogSettings.CloseButtonFontSize;
                }
                // The labels and Dialog are null-checked individually, so any one being absent
                // skips just its own styling.
                if (this.TitleLabel != null)
                {
                    this.TitleLabel.FontSize = this.MessageDialogSettings.DialogTitleFontSize;
                    this.TitleLabel.TextColor = this.MessageDialogSettings.DialogTitleTextColor;
                }
                if (this.DescriptionLabel != null)
                {
                    this.DescriptionLabel.FontSize = this.MessageDialogSettings.DialogDescriptionFontSize;
                    this.DescriptionLabel.TextColor = this.MessageDialogSettings.DialogDescriptionTextColor;
                }
                if (this.Dialog != null)
                    this.Dialog.BackgroundColor = this.MessageDialogSettings.DialogBackgroundColor;
                // The corner radius applies only when the stroke shape is a RoundRectangle. The
                // fill and stroke thickness below are set either way, and the container's fill
                // takes the border color.
                if (this.BackgroundContent.StrokeShape is RoundRectangle roundRectangle)
                    roundRectangle.CornerRadius = this.MessageDialogSettings.DialogCornerRadius;
                this.BackgroundContent.BackgroundColor = this.MessageDialogSettings.DialogBorderColor;
                this.BackgroundContent.StrokeThickness = this.MessageDialogSettings.DialogBorderThickness;
            }
        }

        /// <summary>
        /// Holds the single message text. It is created in the constructor, filled by SetContent
        /// and emptied by OnClose.
        /// </summary>
        Label DescriptionLabel;

        /// <summary>
        /// The order matters: the label must exist before AddBody receives it, and CreateOptions
        /// builds and wires closeButton as the footer is added with a zero Thickness.
        /// </summary>
        internal MessageDialog()
        {
            this.Title = "";
            this.CreateDescription();
            this.AddBody(DescriptionLabel);
            this.AddFooterOptions(CreateOptions(), new Thickness());
        }

        /// <summary>
        /// Method to update the title and description for the message dialog.
        /// </summary>
        internal void SetContent(string title, string description)
        {
            // The title is updated even when the description label is missing.
            this.Title = title;
            if (DescriptionLabel != null)
            {
                DescriptionLabel.Text = description;
                DescriptionLabel.SetAccessibility("", "");
            }
        }

        private void CreateDescription()
        {
            // Widths above 312 are capped so long messages wrap by word onto lines at 1.25
            // spacing. Auto-scaling is off, so the system text-size setting does not enlarge the
            // text.
            DescriptionLabel = new()
            {
                MaximumWidthRequest = 312,
                LineHeight = 1.25,
				FontAutoScalingEnabled = false,
                LineBreakMode = LineBreakMode.WordWrap
            };
        }
        private void CloseButton_Clicked(object? sender, EventArgs e)
        {
            // sender is assumed non-null here because the handler is attached only to
            // closeButton's Clicked event.
            this.ResetButtonStyleOnClose(sender!);
            this.Close();
        }
        /// <summary>
        /// Set once by CreateOptions during construction, and styled by ApplyStyleForButtons when
        /// it is a MaterialTextButton.
        /// </summary>
        Button? closeButton;
        private List<Button> CreateOptions()
        {
            // The caption comes from the localized resource keyed "Close", so it follows the app's
            // current language.
            closeButton = CreateTextButton(SfPdfViewerResources.GetLocalizedString("Close"));
            closeButton.FontAutoScalingEnabled = false;
            // For close dialog
            closeButton.Clicked += CloseButton_Clicked;

            // A one-item list, so the footer shows just this button.
            var option = new List<Button>
            {
                closeButton
            };
            return option;
        }
        /// <summary>
        /// Clearing the title and text before the base close logic runs means a reused dialog shows
        /// no stale message until SetContent is called again.
        /// </summary>
        protected override void OnClose()
        {
            this.Title = "";
            if (DescriptionLabel != null)
                this.DescriptionLabel.Text = "";
            base.OnClose();
        }
    }
}
