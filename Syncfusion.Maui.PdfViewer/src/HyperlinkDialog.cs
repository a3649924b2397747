/*
 * Shows a confirmation dialog before a link from the PDF is opened. The constructor builds a
 * description label and a Cancel/Open button pair and places them in the body and footer slots
 * that DialogBase provides. Callers set Uri, call SetContent to fill in the title and message, and
 * may assign HyperlinkSettings and then call ApplyStyleForButtons to restyle the buttons, labels
 * and frame. Open starts the system browser for a non-empty Uri, and both buttons close the
 * dialog. Closing clears the title and description text.
 */
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using System;
using System.Collections.Generic;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the dialog used for hyper link navigation.
    /// </summary>
    internal class HyperlinkDialog : DialogBase
    {
        /// <summary>
        /// Gets or sets the hyper link dialog style.
        /// </summary>
        internal HyperlinkThemeSettings HyperlinkSettings { get; set; }

        /// <summary>
        /// Gets or sets the uri link of the hyper link navigation.
        /// </summary>
        internal string Uri { get; set; }

        /// <summary>
        /// Description field contains the primary text to display in the dialog box.
        /// </summary>
        private Label DescriptionLabel;

        /// <summary>
        /// OpenButton that is used to open the hyperlink.
        /// </summary>
        private Microsoft.Maui.Controls.Button openButton;

        /// <summary>
        /// CancelButton used to close the dialog.
        /// </summary>
        private Microsoft.Maui.Controls.Button cancelButton;

        /// <summary>
        /// Initializes a new instance of the <see cref="HyperlinkDialog"/> class.
        /// </summary>
        internal HyperlinkDialog()
        {
            // The label field stays null until CreateDescription runs, so this call must come
            // before AddBody receives it.
            CreateDescription();

            // Add description.
            this.AddBody(DescriptionLabel);

            // Add options
            this.AddFooterOptions(CreateOptions(), new Thickness());
        }

        /// <summary>
        /// Method to apply material style for the dialog bos buttons (Open and Cancel button).
        /// </summary>
        internal void ApplyStyleForButtons()
        {
            // With no settings assigned, the whole method does nothing and the construction-time
            // defaults remain. Assign HyperlinkSettings before calling it, and call it again
            // whenever the settings object is replaced.
            if (this.HyperlinkSettings != null)
            {
                // CreateTextButton is typed to return a plain Button, so the per-state properties
                // are applied only when the instance is actually a MaterialTextButton. Any other
                // button keeps its existing look.
                if (openButton is MaterialTextButton openTextButton)
                {
                    openTextButton.NormalTextColor = this.HyperlinkSettings.OpenButtonTextColor;
                    openTextButton.HoverTextColor = this.HyperlinkSettings.OpenButtonHoverTextColor;
                    openTextButton.PressedTextColor = this.HyperlinkSettings.OpenButtonPressedTextColor;
                    openTextButton.DisabledTextColor = this.HyperlinkSettings.OpenButtonDisabledTextColor;
                    openTextButton.NormalBackgroundColor = this.HyperlinkSettings.OpenButtonBackgroundColor;
                    openTextButton.HoverBackgroundColor = this.HyperlinkSettings.OpenButtonHoverBackgroundColor;
                    openTextButton.PressedBackgroundColor = this.HyperlinkSettings.OpenButtonPressedBackgroundColor;
                    openTextButton.DisabledBackgroundColor = this.HyperlinkSettings.OpenButtonDisabledBackgroundColor;
                    openTextButton.NormalBorderColor = this.HyperlinkSettings.OpenButtonBorderColor;
                    openTextButton.HoverBorderColor = this.HyperlinkSettings.OpenButtonHoverBorderColor;
                    openTextButton.PressedBorderColor = this.HyperlinkSettings.OpenButtonPressedBorderColor;
                    openTextButton.DisabledBorderColor = this.HyperlinkSettings.OpenButtonDisabledBorderColor;
                    openTextButton.NormalBorderThickness = this.HyperlinkSettings.OpenButtonBorderThickness;
                    openTextButton.HoverBorderThickness = this.HyperlinkSettings.OpenButtonHoverBorderThickness;
                    openTextButton.PressedBorderThickness = this.HyperlinkSettings.OpenButtonPressedBorderThickness;
                    openTextButton.DisabledBorderThickness = this.HyperlinkSettings.OpenButtonDisabledBorderThickness;
                    // Only the normal-state font size and corner radius are taken from the
                    // settings; no hover, pressed or disabled variants of these two exist here.
                    openTextButton.NormalFontSize = this.HyperlinkSettings.OpenButtonFontSize;
                    openTextButton.NormalCornerRadius = this.HyperlinkSettings.OpenButtonCornerRadius;
                }

                // Mirrors the Open button block, reading the Cancel-prefixed settings instead.
                if (cancelButton is MaterialTextButton cancelTextButton)
                {
                    cancelTextButton.NormalTextColor = this.HyperlinkSettings.CancelButtonTextColor;
                    cancelTextButton.HoverTextColor = this.HyperlinkSettings.CancelButtonHoverTextColor;
                    cancelTextButton.PressedTextColor = this.HyperlinkSettings.CancelButtonPressedTextColor;
                    cancelTextButton.DisabledTextColor = this.HyperlinkSettings.CancelButtonDisabledTextColor;
                    cancelTextButton.NormalBackgroundColor = this.HyperlinkSettings.CancelButtonBackgroundColor;
                    cancelTextButton.HoverBackgroundColor = this.HyperlinkSettings.CancelButtonHoverBackgroundColor;
                    cancelTextButton.PressedBackgroundColor = this.HyperlinkSettings.CancelButtonPressedBackgroundColor;
                    cancelTextButton.DisabledBackgroundColor = this.HyperlinkSettings.CancelButtonDisabledBackgroundColor;
                    cancelTextButton.NormalBorderColor = this.HyperlinkSettings.CancelButtonBorderColor;
                    cancelTextButton.HoverBorderColor = this.HyperlinkSettings.CancelButtonHoverBorderColor;
                    cancelTextButton.PressedBorderColor = this.HyperlinkSettings.CancelButtonPressedBorderColor;
                    cancelTextButton.DisabledBorderColor = this.HyperlinkSettings.CancelButtonDisabledBorderColor;
                    cancelTextButton.NormalBorderThickness = this.HyperlinkSettings.CancelButtonBorderThickness;
                    cancelTextButton.HoverBorderThickness = this.HyperlinkSettings.CancelButtonHoverBorderThickness;
                    cancelTextButton.PressedBorderThickness = this.HyperlinkSettings.CancelButtonPressedBorderThickness;
                    cancelTextButton.DisabledBorderThickness = this.HyperlinkSettings.CancelButtonDisabledBorderThickness;
                    cancelTextButton.NormalFontSize = this.HyperlinkSettings.CancelButtonFontSize;
                    cancelTextButton.NormalCornerRadius = this.HyperlinkSettings.CancelButtonCornerRadius;
                }

                // CloseButton comes from the base dialog. Unlike Open and Cancel, it receives no
                // disabled-state colours or thickness.
                if (CloseButton is MaterialIconButton closeIconButton)
                {
                    closeIconButton.NormalBackgroundColor = this.HyperlinkSettings.CloseButtonBackgroundColor;
                    closeIconButton.HoverBackgroundColor = this.HyperlinkSettings.CloseButtonHoverBackgroundColor;
                    closeIconButton.PressedBackgroundColor = this.HyperlinkSettings.CloseButtonPressedBackgroundColor;
                    closeIconButton.NormalBorderColor = this.HyperlinkSettings.CloseButtonIconBorderColor;
                    closeIconButton.HoverBorderColor = this.HyperlinkSettings.CloseButtonHoverIconBorderColor;
                    closeIconButton.PressedBorderColor = this.HyperlinkSettings.CloseButtonPressedIconBorderColor;
                    closeIconButton.NormalBorderThickness = this.HyperlinkSettings.CloseButtonIconBorderThickness;
                    closeIconButton.HoverBorderThickness = this.HyperlinkSettings.CloseButtonHoverIconBorderThickness;
                    closeIconButton.PressedBorderThickness = this.HyperlinkSettings.CloseButtonPressedIconBorderThickness;
                    closeIconButton.NormalTextColor = this.HyperlinkSettings.CloseButtonIconForegroundColor;
                    closeIconButton.HoverTextColor = this.HyperlinkSettings.CloseButtonHoverIconForegroundColor;
                    closeIconButton.PressedTextColor = this.HyperlinkSettings.CloseButtonPressedIconForegroundColor;
                    // As with the text buttons, only the normal-state font size is applied to the
                    // close icon.
                    closeIconButton.NormalFontSize = this.HyperlinkSettings.CloseButtonFontSize;
                }

                if (TitleLabel != null)
                {
                    TitleLabel.FontSize = this.HyperlinkSettings.DialogTitleFontSize;
                    TitleLabel.TextColor = this.HyperlinkSettings.DialogTitleTextColor;
                    // The title width is fixed at 200 here and does not come from the settings.
                    TitleLabel.WidthRequest = 200;
                }

                // The description font size and colour from the settings replace the 14 and the
                // colour set in CreateDescription.
                if (DescriptionLabel != null)
                {
                    DescriptionLabel.FontSize = this.HyperlinkSettings.DialogDescriptionFontSize;
                    DescriptionLabel.TextColor = this.HyperlinkSettings.DialogDescriptionTextColor;
                }

                if (this.Dialog != null)
                {
                    this.Dialog.BackgroundColor = this.HyperlinkSettings.DialogBackgroundColor;
                }

                // The corner radius is changed only when the frame's stroke shape is a
                // RoundRectangle. Any other shape keeps its own geometry.
                if (this.BackgroundContent.StrokeShape is RoundRectangle roundRectangle)
                                    {
                                        roundRectangle.CornerRadius = this.HyperlinkSettings.DialogCornerRadius;
                                    }

                // DialogBorderColor goes to the background fill of BackgroundContent, not to its
                // stroke. The inner Dialog separately takes DialogBackgroundColor above.
                this.BackgroundContent.BackgroundColor = this.HyperlinkSettings.DialogBorderColor;
                this.BackgroundContent.StrokeThickness = this.HyperlinkSettings.DialogBorderThickness;
            }
        }

        /// <summary>
        /// Applies the title and description for hyerlink dialog.
        /// </summary>
        /// <param name="title">Title to be set.</param>
        /// <param name="description">Description to be set.</param>
        internal void SetContent(string title, string description)
        {
            // The title is replaced every time, even with null or empty text.
            this.Title = title;
            if (this.DescriptionLabel != null)
            {
                // The description is concatenated straight after the localized prefix with nothing
                // in between. Any space or punctuation between them must come from the resource
                // string or from the description itself.
                this.DescriptionLabel.Text = SfPdfViewerResources.GetLocalizedString("CanOpenWebPage") + description;
            }
        }

        /// <summary>
        /// Creates the description.
        /// </summary>
        private void CreateDescription()
        {
            // The label is created once per dialog instance and reused across openings. OnClose
            // only blanks its text.
            this.DescriptionLabel = new Label();
            // The label can grow from 240 to 312 wide. Longer text wraps onto further lines
            // because of the WordWrap mode set below.
            this.DescriptionLabel.MinimumWidthRequest = 240;
            this.DescriptionLabel.MaximumWidthRequest = 312;
            // LineHeight is a multiplier of the font's line height, so at font size 14 each line
            // takes roughly 17.5 units.
            this.DescriptionLabel.LineHeight = 1.25;
            this.DescriptionLabel.FontSize = 14;
            // With auto scaling off, the system text-size preference does not enlarge the
            // description, which keeps it inside the width limits above.
            this.DescriptionLabel.FontAutoScalingEnabled = false;
            this.DescriptionLabel.TextColor = Color.FromRgba("#49454F");
            this.DescriptionLabel.LineBreakMode = LineBreakMode.WordWrap;
        }

        /// <summary>
        /// Create the buttons for this dialog.
        /// </summary>
        /// <returns>Return the buttons as List</returns>
        private List<Microsoft.Maui.Controls.Button> CreateOptions()
        {
            // Button with Cancel text.
            this.cancelButton = CreateTextButton(SfPdfViewerResources.GetLocalizedString("Cancel"));
            // Both buttons have fixed widths, 114 for Cancel and 91 for Open. A longer localized
            // caption is cut with an ellipsis by TailTruncation instead of widening the footer.
            this.cancelButton.WidthRequest = 114;
            this.cancelButton.LineBreakMode = LineBreakMode.TailTruncation;
            this.cancelButton.FontAutoScalingEnabled = false;
            // The handlers are attached once, from the constructor. Calling CreateOptions again
            // would attach a second handler to a new button and replace the field.
            this.cancelButton.Clicked += CancelButton_Clicked;

            //// Buttons with Open text.
            this.openButton = CreateTextButton(SfPdfViewerResources.GetLocalizedString("Open"));
            this.openButton.WidthRequest = 91;
            this.openButton.LineBreakMode = LineBreakMode.TailTruncation;
            this.openButton.FontAutoScalingEnabled = false;
            // The Open handler reads Uri only at click time, so Uri may be set at any point before
            // the user presses Open.
            this.openButton.Clicked += OpenButton_Clicked;

            // Cancel comes before Open in this list, which is the order AddFooterOptions receives
            // them.
            var buttons = new List<Microsoft.Maui.Controls.Button>() { cancelButton, openButton };
            return buttons;
        }

        /// <summary>
        /// Method to open the uri link in the selected hyperlink.
        /// </summary>
        /// <param name="sender">Represents who raise the events.</param>
        /// <param name="e">Represents the EventArgs.</param>
        private void OpenButton_Clicked(object sender, EventArgs e)
        {
            // A null or empty Uri skips the browser launch, but the dialog still resets the button
            // and closes below.
            if (!string.IsNullOrEmpty(this.Uri))
            {
                // Open the url in the default browser.
                Microsoft.Maui.ApplicationModel.Browser.Default.OpenAsync(this.Uri, BrowserLaunchMode.SystemPreferred);
            }

            // The clicked button is passed on as sender so the base-class reset can act on that
            // control before the dialog closes.
            ResetButtonStyleOnClose(sender);
            this.Close();
        }

        /// <summary>
        /// Cancel the hyperlink dialog and closes the dialog.
        /// </summary>
        /// <param name="sender">Represents who raise the events.</param>
        /// <param name="e">Represents the EventArgs.</param>
        private void CancelButton_Clicked(object sender, EventArgs e)
        {
            // Cancel runs the same reset-then-close sequence as Open, without launching anything.
            ResetButtonStyleOnClose(sender);
            this.Close();
        }

        /// <summary>
        /// OnClose method for <see cref="HyperlinkDialog"/>.
        /// </summary>
        protected override void OnClose()
        {
            // The texts are blanked before the base close logic runs, so the next showing never
            // displays the previous link. SetContent must be called again before the dialog is
            // reopened.
            this.Title = "";
            if (this.DescriptionLabel!=null)
                this.DescriptionLabel.Text = "";
            // The base close behaviour still runs after the local cleanup.
            base.OnClose();
        }
    }
}
