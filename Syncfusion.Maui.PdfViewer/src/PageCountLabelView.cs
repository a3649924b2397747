using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Custom control for displaying page number and page count information within the PDF viewer.
    /// </summary>
    internal class PageCountLabelView : Border, IThemeElement
    {
        /// <summary>
        /// Grid layout to arrange page number and page count content.
        /// </summary>
        private Grid pageDialogGrid;

        /// <summary>
        /// Label displaying the current page number.
        /// </summary>
        private Label pageNumberLabel;

        /// <summary>
        /// Label displaying the total page count.
        /// </summary>
        private Label pageCountLabel;

        /// <summary>
        /// Initializes a new instance of the <see cref="PageCountLabelView"/> class with styling and content setup.
        /// </summary>
        internal PageCountLabelView()
        {
            // Theme resources are loaded before the labels are built, because the labels copy the
            // colour values once at creation.
            this.ApplyDynamicStyles();
            this.InitializeComponent();
            this.Content = this.pageDialogGrid;
            // The 64 by 70 size matches the grid inside, whose rows of 30, 5 and 20 plus 3 padding
            // on each side give 61.
            this.HeightRequest = 64;
            this.WidthRequest = 70;
            this.HorizontalOptions = LayoutOptions.Center;
            this.VerticalOptions = LayoutOptions.Center;
            // The background is read once here, so a later theme change only reaches this control
            // through the bound property.
            this.BackgroundColor = this.PageCountLabelBackgroundColor;
            this.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(4) };
        }

        /// <summary>
        /// Initializes the internal label layout and structure of the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            pageDialogGrid = new Grid
            {
                Padding = new Thickness(3),
                HeightRequest = 64,
                WidthRequest = 70,
                RowDefinitions = { new RowDefinition { Height = new GridLength(30) }, new RowDefinition { Height = new GridLength(5) }, new RowDefinition { Height = new GridLength(20) } },
            };

            this.pageNumberLabel = new Label
            {
                TextColor = this.PageCountLabelTextColor,
                FontSize = 20,
                FontAutoScalingEnabled = false,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            };
            pageDialogGrid.Add(pageNumberLabel, 0, 0);
            pageDialogGrid.Add(new BoxView() { BackgroundColor = this.PageCountLabelTextColor, HeightRequest = 1, WidthRequest = 38, HorizontalOptions = LayoutOptions.FillAndExpand }, 0, 1);
            this.pageCountLabel = new Label { FontSize = 16, FontAutoScalingEnabled = false, TextColor = this.PageCountLabelTextColor, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
            pageDialogGrid.Add(pageCountLabel, 0, 2);
        }

        /// <summary>
        /// Sets the page number to be displayed in the label.
        /// </summary>
        /// <param name="pageNumber">The current page number.</param>
        public void SetPageNumberLabelText(int pageNumber)
        {
            // The null check covers calls that arrive before the labels exist.
            if (pageNumberLabel != null)
                pageNumberLabel.Text = Convert.ToString(pageNumber);
        }

        /// <summary>
        /// Sets the total page count to be displayed in the label.
        /// </summary>
        /// <param name="pageCount">The total number of pages in the document.</param>
        public void SetPageCountLabelText(int pageCount)
        {
            if (this.pageCountLabel != null)
                this.pageCountLabel.Text = SfPdfViewerResources.GetLocalizedString("of") + " " + Convert.ToString(pageCount);
        }

        /// <summary>
        /// Gets or sets the page count label background color.
        /// </summary>
        internal Color PageCountLabelBackgroundColor
        {
            get => (Color)this.GetValue(PageCountLabelBackgroundColorProperty);
            set => this.SetValue(PageCountLabelBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the PageCountLabelTextColor.
        /// </summary>
        internal Color PageCountLabelTextColor
        {
            get => (Color)this.GetValue(PageCountLabelTextColorProperty);
            set => this.SetValue(PageCountLabelTextColorProperty, value);
        }

        /// <summary>
        /// Returns the bindable property representing the background color for the page count label.
        /// </summary>
        private static readonly BindableProperty PageCountLabelBackgroundColorProperty = BindableProperty.Create(nameof(PageCountLabelBackgroundColor), typeof(Color), typeof(PageCountLabelView), defaultValue: Color.FromArgb("#393D47"), defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Returns the bindable property representing the text color for the page count label.
        /// </summary>
        private static readonly BindableProperty PageCountLabelTextColorProperty = BindableProperty.Create(nameof(PageCountLabelTextColor), typeof(Color), typeof(PageCountLabelView), defaultValue: Color.FromArgb("#F4EFF4"), defaultBindingMode: BindingMode.TwoWay);

        #region Theme Implementation

        private void ApplyDynamicStyles()
        {
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Dynamic resources tie both colours to theme keys, so later theme switches update the
            // properties without rebuilding the view.
            SetDynamicResource(PageCountLabelBackgroundColorProperty, "SfPdfViewerPageCountLabelBackgroundColor");
            SetDynamicResource(PageCountLabelTextColorProperty, "SfPdfViewerPageCountLabelTextColor");
        }

        /// <summary>
        /// Only control-level theme keys are used, so common theme changes need no handling.
        /// </summary>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        #endregion
    }
}
