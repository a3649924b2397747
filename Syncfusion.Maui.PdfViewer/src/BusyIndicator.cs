using Microsoft.Maui.Controls;
using Syncfusion.Pdf.Parsing;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a busy indicator control that implements the IThemedElement interface.
    /// </summary>
    internal class BusyIndicator : ActivityIndicator, Themes.IThemeElement
    {
        #region Fields

        /// <summary>
        /// Identifies the <see cref="LoadingIndicatorColorProperty"/>color for the PDF viewer.
        /// </summary>
        static readonly BindableProperty LoadingIndicatorColorProperty =
            BindableProperty.Create(
                nameof(LoadingIndicatorColor),
                typeof(Microsoft.Maui.Graphics.Color),
                typeof(BusyIndicator),
                Microsoft.Maui.Graphics.Color.FromArgb("#6750A4"));
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the color of the busy indicator
        /// </summary>
        internal Microsoft.Maui.Graphics.Color LoadingIndicatorColor
        {
            get => (Microsoft.Maui.Graphics.Color)GetValue(LoadingIndicatorColorProperty);
            set => SetValue(LoadingIndicatorColorProperty, value);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BusyIndicator"/> class.
        /// </summary>
        internal BusyIndicator()
        {
            // Theme resources are initialized before anything else in the constructor.
            ApplyDynamicStyles();
            this.HorizontalOptions = LayoutOptions.Center;
            this.VerticalOptions = LayoutOptions.Center;

        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows or hides the busy indicator.
        /// </summary>
        /// <param name="value">A boolean value indicating whether to show or hide the busy indicator.</param>
        internal void CanShowBusy(bool value)
        {
            // The update runs inside DispatcherUtils.Dispatch for this element instead of directly
            // on the caller's thread.
            DispatcherUtils.Dispatch(this, () =>
            {
                // The color is filled in only while unset. An explicitly set Color wins, and a
                // later theme color does not repaint a spinner that was already shown once.
                if (this.Color == null)
                    this.Color = this.LoadingIndicatorColor;

                // Visibility and animation are always switched together, so a hidden indicator
                // never keeps running.
                this.IsVisible = this.IsRunning = value;
            });
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads and applies dynamic resources from the themes.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            // The key must match the theme dictionary name, or none of the theme resources are
            // found.
            Themes.ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        /// <summary>
        /// Applies theme-specific styles to the busy indicator based on the current theme.
        /// </summary>
        /// <param name="oldTheme">The previous theme.</param>
        /// <param name="newTheme">The new theme.</param>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // A dynamic resource follows later updates to the resource. Until this runs,
            // LoadingIndicatorColor keeps its default of #6750A4.
            SetDynamicResource(LoadingIndicatorColorProperty, "SfPdfViewerLoadingIndicatorColor");
        }

        /// <summary>
        /// Handles changes in common themes; nothing needs to be done here.
        /// </summary>
        /// <param name="oldTheme">The previous theme.</param>
        /// <param name="newTheme">The new theme.</param>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {

        }
        #endregion


    }
}
