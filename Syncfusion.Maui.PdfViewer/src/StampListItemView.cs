/*
 * Builds one row of the stamp list: a Grid that lays the caller's view and a delete button in the
 * same single cell, so the button sits over the right end of the row. The button starts hidden and
 * is shown only while a pointer is over the row. Its click is raised again as DeleteClicked with
 * the row itself as sender. Theme colors are held in bindable properties that get their values
 * from theme resource keys.
 */
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    internal class StampListItemView : Grid, IThemeElement
    {
        #region BindableProperties

        /// <summary>
        /// Read only once, in the constructor, to set the delete button's text color.
        /// </summary>
        private static readonly BindableProperty StampListViewDeleteButtonTextColorProperty =
            BindableProperty.Create(nameof(StampListViewDeleteButtonTextColor), typeof(Color), typeof(StampListView), Color.FromArgb("#49454F"));

        private static readonly BindableProperty StampListViewItemHoverColorProperty =
           BindableProperty.Create(nameof(StampListViewItemHoverColor), typeof(Color), typeof(StampListView), Color.FromArgb("#49454F"));

        private static readonly BindableProperty StampListViewItemPressedColorProperty =
            BindableProperty.Create(nameof(StampListViewItemPressedColor), typeof(Color), typeof(StampListView), Color.FromArgb("#1C1B1E"));
        private static readonly BindableProperty StampListViewBackgroundColorProperty =
            BindableProperty.Create(nameof(StampListViewBackgroundColor), typeof(Color), typeof(StampListView), Color.FromArgb("#EEE8F4"));

        #endregion
        #region Private variables
        private Button deleteButton = null!;
        #endregion

        #region Constructors
        /// <summary>
        /// The grid has no row or column definitions, so both children share one cell. The delete
        /// button is added second, which draws it on top of selectionBorder, and End alignment pins
        /// it to the right edge.
        /// </summary>
        internal StampListItemView(View selectionBorder)
        {
            // Runs before the button is built, because the button's TextColor reads the themed
            // property.
            ApplyDynamicStyles();
            this.Children.Add(selectionBorder);

            // A right margin of 10 and a fixed width of 20 keep the icon inside the row. IsVisible
            // false keeps it hidden until a pointer enters the grid.
            deleteButton = new Button
            {
                BackgroundColor = Colors.Transparent,
                CornerRadius = 0,
                BorderWidth = 0,
                FontFamily = "MauiMaterialAssets",
                FontSize = 16,
                FontAutoScalingEnabled = false,
                TextColor = StampListViewDeleteButtonTextColor,
                Text = "\ue70f",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 10, 0),
                Padding = 0,
                WidthRequest = 20,
                IsVisible = false
            };

            deleteButton.Clicked += DeleteButton_Clicked;
            this.Children.Add(deleteButton);

            // Attached to the whole grid rather than the button, so hovering anywhere on the row
            // shows the icon and leaving the row hides it again.
            var pointerGestureRecognizer = new PointerGestureRecognizer();

            pointerGestureRecognizer.PointerEntered += (s, e) => deleteButton.IsVisible = true;
            pointerGestureRecognizer.PointerExited += (s, e) => deleteButton.IsVisible = false;

            this.GestureRecognizers.Add(pointerGestureRecognizer);

        }
        #endregion
        #region Event handler

        /// <summary>
        /// Raised with this grid as sender, not the button, so a handler can read the grid's
        /// BindingContext to find which bound item the row shows.
        /// </summary>
        internal event EventHandler DeleteClicked;

        private void DeleteButton_Clicked(object? sender, EventArgs e)
        {
            DeleteClicked?.Invoke(this, e);
        }

        #endregion
        #region Properties
        internal Color StampListViewDeleteButtonTextColor
        {
            get => (Color)GetValue(StampListViewDeleteButtonTextColorProperty);
            set => SetValue(StampListViewDeleteButtonTextColorProperty, value);
        }

        internal Color StampListViewItemHoverColor
        {
            get => (Color)GetValue(StampListViewItemHoverColorProperty);
            set => SetValue(StampListViewItemHoverColorProperty, value);
        }

        internal Color StampListViewItemPressedColor
        {
            get => (Color)GetValue(StampListViewItemPressedColorProperty);
            set => SetValue(StampListViewItemPressedColorProperty, value);
        }

        internal Color StampListViewBackgroundColor
        {
            get => (Color)GetValue(StampListViewBackgroundColorProperty);
            set => SetValue(StampListViewBackgroundColorProperty, value);
        }
        #endregion
        #region Theming
        //Method to apply theming to the dynamic view.
        private void ApplyDynamicStyles()
        {
            ThemeElement.InitializeThemeResources(this,"SfPdfViewerTheme");
        }
        /// <summary>
        /// Maps each color property to its theme resource key. Because these are dynamic resources,
        /// the values follow later changes to the resource.
        /// </summary>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            SetDynamicResource(StampListViewDeleteButtonTextColorProperty, "SfPdfViewerStampListDeleteButtonColor");
            SetDynamicResource(StampListViewItemHoverColorProperty, "SfPdfViewerStampListItemMouseHoverColor");
            SetDynamicResource(StampListViewItemPressedColorProperty, "SfPdfViewerStampListItemPressedColor");
            SetDynamicResource(StampListViewBackgroundColorProperty, "SfPdfViewerStampListViewBackgroundColor");

        }

        /// <summary>
        /// No shared theme values are used by this row, so there is nothing to update here.
        /// </summary>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
            // Intentionally left blank
        }
        #endregion
    }
}
