/*
 * Builds the mobile search bar's "Match Case" strip: a checkbox and a localized label laid out
 * side by side on a themed background. The checkbox's checked state is two-way bound to
 * IsMatchCase on the viewer's SearchToolbarViewMobile, which becomes this layout's BindingContext.
 * Four colour bindable properties carry default colours, and OnControlThemeChanged links them to
 * theme resource keys. Each time the label is resized, the viewer's MatchCaseToolbarLayoutMobile
 * left margin is moved by the strip's measured width. That lets the surrounding container make
 * room for the strip.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
using Syncfusion.Maui.Themes;
using Syncfusion.Maui.Buttons;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a custom horizontal stack layout containing a match case checkbox and label.
    /// </summary>
    internal class MatchCaseToolbar : StackLayout, IThemeElement
    {
        #region Field

        /// <summary>
        /// Falls back to the English text when the resource lookup returns null.
        /// </summary>
        private string matchcaseText = SfPdfViewerResources.GetLocalizedString("MatchCase") ?? "Match Case";

        #endregion

        #region BindableProperty

        /// <summary>
        /// Identifies the <see cref="MatchcaseLabelTextColor"/> bindable property.
        /// </summary>
        private static readonly BindableProperty MatchcaseLabelTextColorProperty =
            BindableProperty.Create(nameof(MatchcaseLabelTextColor), typeof(Color), typeof(StampListView), Color.FromArgb("#49454F"), BindingMode.OneWay);

        /// <summary>
        /// The label reads this colour once, in the constructor, so later changes to the property
        /// do not recolour an existing label.
        /// </summary>
        internal Color MatchcaseLabelTextColor
        {
            get => (Color)GetValue(MatchcaseLabelTextColorProperty);
            set => SetValue(MatchcaseLabelTextColorProperty, value);
        }

        /// <summary>
        /// Identifies the <see cref="MatchcaseToolbarBackgroundColor"/> bindable property.
        /// </summary>
        private static readonly BindableProperty MatchcaseToolbarBackgroundColorProperty =
            BindableProperty.Create(nameof(MatchcaseToolbarBackgroundColor), typeof(Color), typeof(StampListView), Color.FromArgb("#EEE8F4"), BindingMode.OneWay);

        /// <summary>
        /// Read once in the constructor to set Background, so later changes do not repaint an
        /// existing strip.
        /// </summary>
        internal Color MatchcaseToolbarBackgroundColor
        {
            get => (Color)GetValue(MatchcaseToolbarBackgroundColorProperty);
            set => SetValue(MatchcaseToolbarBackgroundColorProperty, value);
        }

        /// <summary>
        /// Identifies the <see cref="MatchcaseLabelCheckBoxNormalColor"/> bindable property.
        /// </summary>
        private static readonly BindableProperty MatchcaseLabelCheckBoxNormalColorProperty =
            BindableProperty.Create(nameof(MatchcaseLabelCheckBoxNormalColor), typeof(Color), typeof(StampListView), Color.FromArgb("#302D38"), BindingMode.OneWay);

        internal Color MatchcaseLabelCheckBoxNormalColor
        {
            get => (Color)GetValue(MatchcaseLabelCheckBoxNormalColorProperty);
            set => SetValue(MatchcaseLabelCheckBoxNormalColorProperty, value);
        }

        /// <summary>
        /// Identifies the <see cref="MatchcaseLabelCheckboxIsCheckedColor"/> bindable property.
        /// </summary>
        private static readonly BindableProperty MatchcaseLabelCheckboxIsCheckedColorProperty =
            BindableProperty.Create(nameof(MatchcaseLabelCheckboxIsCheckedColor), typeof(Color), typeof(StampListView), Color.FromArgb("#302D38"), BindingMode.OneWay);

        internal Color MatchcaseLabelCheckboxIsCheckedColor
        {
            get => (Color)GetValue(MatchcaseLabelCheckboxIsCheckedColorProperty);
            set => SetValue(MatchcaseLabelCheckboxIsCheckedColorProperty, value);
        }

        #endregion

        #region Theme Methods

        /// <summary>
        /// Applies the dynamic styles for the MatchCaseToolbar.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            // Runs first in the constructor, so any theme resources it sets up are in place before
            // the colour properties are read further down.
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        /// <summary>
        /// Applies theme changes for the MatchCaseToolbar.
        /// </summary>
        /// <param name="oldTheme">The old theme name.</param>
        /// <param name="newTheme">The new theme name.</param>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Each colour property is linked to a theme resource key by SetDynamicResource, so it
            // follows that resource instead of keeping a fixed value.
            SetDynamicResource(MatchcaseLabelTextColorProperty, "SfPdfViewerMatchcaseLabelTextColor");
            SetDynamicResource(MatchcaseToolbarBackgroundColorProperty, "SfPdfViewerMatchcaseToolbarBackgroundColor");
            SetDynamicResource(MatchcaseLabelCheckBoxNormalColorProperty, "SfPdfViewerMatchcaseLabelCheckBoxNormalColor");
            SetDynamicResource(MatchcaseLabelCheckboxIsCheckedColorProperty, "SfPdfViewerMatchcaseLabelCheckboxIsCheckedColor");
        }

        /// <summary>
        /// Applies common theme changes for the MatchCaseToolbar.
        /// </summary>
        /// <param name="oldTheme">The old theme name.</param>
        /// <param name="newTheme">The new theme name.</param>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MatchCaseToolbar"/> class.
        /// </summary>
        /// <param name="pdfviewer">The PdfViewer instance.</param>
        public MatchCaseToolbar(SfPdfViewer pdfviewer)
        {
            // Theme setup has to come before the colour properties are read for the label and the
            // background.
            ApplyDynamicStyles();
            // The binding path "IsMatchCase" set on the checkbox below is resolved against this
            // object.
            BindingContext = pdfviewer.SearchToolbarViewMobile;

            SfCheckBox matchCaseCheckBox = new SfCheckBox()
            {
                HeightRequest = 40,
                WidthRequest = 40,
                VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Center,
                Margin = new Microsoft.Maui.Thickness(8, 8, 4, 8)
            };
            // Two-way, so tapping the checkbox writes IsMatchCase back to the search view, and
            // changes made there update the checkbox.
            matchCaseCheckBox.SetBinding(SfCheckBox.IsCheckedProperty, "IsMatchCase", BindingMode.TwoWay);

            // Long localized text is cut at the end at 312 units instead of wrapping inside the
            // fixed 25-unit height.
            Label matchCaseLabel = new Label()
            {
                Text = matchcaseText,
                FontAutoScalingEnabled = false,
                Margin = new Microsoft.Maui.Thickness(0, 16, 16, 15),
                VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Center,
                VerticalTextAlignment = Microsoft.Maui.TextAlignment.Center,
                HeightRequest = 25,
                FontSize = 16,
                FontFamily = "Roboto",
                MaximumWidthRequest = 312,
                LineBreakMode = LineBreakMode.TailTruncation,
                TextColor = MatchcaseLabelTextColor
            };

            // Remembers the width subtracted from the outer margin on the last resize, so that
            // shift can be undone before the next one is applied.
            double appliedWidth = 0;

            matchCaseLabel.SizeChanged += (sender, e) =>
            {
                // The sum covers both controls and their horizontal margins. For example, a label
                // 80 wide gives 80 + 0 + 16 + 40 + 8 + 4 = 148 when the checkbox is laid out at
                // its requested 40.
                double totalWidth = matchCaseLabel.Width +
                                    matchCaseLabel.Margin.Left +
                                    matchCaseLabel.Margin.Right +
                                    matchCaseCheckBox.Width +
                                    matchCaseCheckBox.Margin.Left +
                                    matchCaseCheckBox.Margin.Right;

                // Until the viewer has created its match-case container, no shift is applied and
                // appliedWidth stays unchanged.
                if (pdfviewer.MatchCaseToolbarLayoutMobile != null)
                {
                    // Trace: with a starting left margin of 0, a first total of 148 makes it -148.
                    // A later total of 160 gives -148 + 148 - 160 = -160, so the net shift always
                    // equals the latest width.
                    var margin = pdfviewer.MatchCaseToolbarLayoutMobile.Margin;
                    // Restores the width shifted last time before subtracting the current width,
                    // so repeated size changes do not accumulate.
                    pdfviewer.MatchCaseToolbarLayoutMobile.Margin = new Microsoft.Maui.Thickness(
                        margin.Left + appliedWidth - totalWidth,
                        margin.Top,
                        margin.Right,
                        margin.Bottom
                    );
                    // Stored only after a shift has been applied, so the next resize undoes
                    // exactly this amount.
                    appliedWidth = totalWidth;
                }
            };

            // Fixed height of 56 for the strip; the checkbox's vertical margins plus its 40 height
            // add up to 56.
            HeightRequest = 56;
            Background = MatchcaseToolbarBackgroundColor;
            Orientation = StackOrientation.Horizontal;

            // The checkbox is added first, so in a horizontal stack it sits before the label.
            Children.Add(matchCaseCheckBox);
            Children.Add(matchCaseLabel);
        }

        #endregion
    }
}
