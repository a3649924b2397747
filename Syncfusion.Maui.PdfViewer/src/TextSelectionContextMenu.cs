using System;
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Themes;

#nullable disable

namespace Syncfusion.Maui.PdfViewer
{
    #region ContextMenu

    /// <summary>
    /// Row of up to DisplayItemsCount actions with a toggle that opens a second, vertical list for
    /// the rest. Items are only appended, and the split between row and list is fixed when each
    /// item is added.
    /// </summary>
    internal class TextSelectionContextMenu : ContentView, IThemeElement
    {
        #region Fields

        /// <summary>
        /// Initializes an instance for context menu border background color
        /// </summary>
        private static readonly BindableProperty ContextMenuBackGroundColorProperty =
        BindableProperty.Create(
        nameof(ContextMenuBackGroundColor),
        typeof(Color),
        typeof(TextSelectionContextMenu),
        Color.FromArgb("#FFF7F2FB"),
        BindingMode.TwoWay);

        /// <summary>
        /// Initializes an instance for separator background color
        /// </summary>
        private static readonly BindableProperty SeparatorBackgroundColorProperty =
        BindableProperty.Create(
        "SeparatorBackgroundColorProperty",
        typeof(Color),
        typeof(TextSelectionContextMenu),
        Color.FromArgb("#FFCAC4D0"),
        BindingMode.TwoWay);

        /// <summary>
        /// Initializes an instance for context menu border background color
        /// </summary>
        private static readonly BindableProperty ContextMenuBorderBackgroundColorProperty =
        BindableProperty.Create(
        nameof(ContextMenuBorderBackgroundColor),
        typeof(Color),
        typeof(TextSelectionContextMenu),
        Color.FromArgb("#EEE8F4"),
        BindingMode.TwoWay);

        /// <summary>
        /// Initializes an instance for more options menu border background color
        /// </summary>
        private static readonly BindableProperty MoreOptionsBorderBackgroundColorProperty =
        BindableProperty.Create(
        nameof(MoreOptionsBorderBackgroundColor),
        typeof(Color),
        typeof(TextSelectionContextMenu),
        Color.FromArgb("#26000000"),
        BindingMode.TwoWay);

        /// <summary>
        /// Provides staack layout content  of the element.
        /// </summary>
        private StackLayout stackLayout = new StackLayout();

        /// <summary>
        /// Provides more options content  of the element.
        /// </summary>
        private VerticalStackLayout moreOptionsMenu = new VerticalStackLayout();

        /// <summary>
        /// Provides count of each items.
        /// </summary>
        internal int ItemsCount;

        /// <summary>
        /// Defines the StackOrientation of the ContextMenu
        /// </summary>
        private StackOrientation orientation = StackOrientation.Vertical;

        /// <summary>
        /// Defines the corner radius of the ContextMenu
        /// </summary>
        private double cornerRadius;

        /// <summary>
        /// Provides selected item in context menu.
        /// </summary>
        private GestureLabel selectedItem = null;

        /// <summary>
        /// Provides context menu border
        /// </summary>
        private Border contextMenuborder = new Border()
        {
            Stroke = Colors.Transparent,
            StrokeThickness = 1
        };

        /// <summary>
        /// Provides content of the popup menu.
        /// </summary>
        private Border moreOptionsMenuBorder = new Border()
        {
            Stroke = Color.FromArgb("#26000000"),
            StrokeThickness = 1,
        };
        #endregion

        #region Internal_Properties

        /// <summary>
        /// Provides item count might be displayed in ContextMenu.
        /// </summary>
        internal int DisplayItemsCount = 5;

        /// <summary>
        /// Gets or sets the corner radius of the <see cref="TextSelectionContextMenu"/>.
        /// </summary>
        internal double CornerRadius
        {
            get
            {
                return cornerRadius;
            }

            set
            {
                // The stroke shape is rebuilt on every set, so the radius takes effect
                // immediately; the getter only returns the stored value.
                cornerRadius = value;
                contextMenuborder.StrokeShape = new RoundRectangle() { CornerRadius = new CornerRadius(value) };
            }
        }

        /// <summary>
        /// Gets or sets the items orientation of the <see cref="TextSelectionContextMenu"/> control
        /// </summary>
        internal StackOrientation ItemsOrientation
        {
            get
            {
                return orientation;
            }

            set
            {
                // Kept in step with the stack layout, because AddItem and Separator read
                // ItemsOrientation to pick the toggle glyph and the separator's thin side.
                orientation = value;
                stackLayout.Orientation = value;
            }
        }

        /// <summary>
        /// Gets or sets the back ground color of the <see cref="TextSelectionContextMenu"/> control
        /// </summary>
        /// <value>A <see cref="Color"/> representing the back ground color of the control. The default value is "#FFF7F2FB".</value>
        internal Color ContextMenuBackGroundColor
        {
            get => (Color)GetValue(ContextMenuBackGroundColorProperty);
            set => SetValue(ContextMenuBackGroundColorProperty, value);
        }
        /// <summary>
        /// Gets or sets the separator back ground color of the <see cref="TextSelectionContextMenu"/> control
        /// </summary>
        /// <value>A <see cref="Color"/> representing the separator back ground color of the control. The default value is "#FFCAC4D0".</value>
        internal Color SeparatorBackgroundColor
        {
            get => (Color)GetValue(SeparatorBackgroundColorProperty);
            set => SetValue(SeparatorBackgroundColorProperty, value);
        }
        /// <summary>
        /// Gets or sets the border bGround color of the <see cref="TextSelectionContextMenu"/> control
        /// </summary>
        /// <value>A <see cref="Color"/> representing the border bGround color of the control. The default value is "#EEE8F4".</value>
        internal Color ContextMenuBorderBackgroundColor
        {
            get => (Color)GetValue(ContextMenuBorderBackgroundColorProperty);
            set => SetValue(ContextMenuBorderBackgroundColorProperty, value);
        }
        /// <summary>
        /// Gets or sets the more options border color of the <see cref="TextSelectionContextMenu"/> control
        /// </summary>
        /// <value>A <see cref="Color"/> representing the more options border color of the control. The default value is "#26000000".</value>
        internal Color MoreOptionsBorderBackgroundColor
        {
            get => (Color)GetValue(MoreOptionsBorderBackgroundColorProperty);
            set => SetValue(MoreOptionsBorderBackgroundColorProperty, value);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TextSelectionContextMenu" /> class.
        /// </summary>
        internal TextSelectionContextMenu()
        {

            // Theme resources are set up before any colour property is read below, so the initial
            // colours come from the theme rather than only from the defaults.
            ApplyDynamicStyles();
            HorizontalOptions = LayoutOptions.Center;
            VerticalOptions = LayoutOptions.Center;
            // CreateContent reads the border colour properties, so it must run after
            // ApplyDynamicStyles.
            Content = CreateContent();
            // The background is copied once here; a later theme change updates the property but
            // not this copied value.
            stackLayout.BackgroundColor = moreOptionsMenuBorder.BackgroundColor = ContextMenuBorderBackgroundColor;
            // These settings apply before any items are added. Changing the orientation or
            // DisplayItemsCount afterwards does not move items that are already placed.
            ItemsOrientation = StackOrientation.Horizontal;
            // With 3, the first three items go in the row and the fourth and later go into the
            // more-options list.
            DisplayItemsCount = 3;
            CornerRadius = 20;
            stackLayout.Spacing = 0;
            // The more-options list starts hidden and is shown only by the toggle item in
            // ItemClicked.
            moreOptionsMenuBorder.IsVisible = false;
        }

        #endregion

        #region Private_Methods

        /// <summary>
        /// Support UI in <see cref="Content"/> part also main part
        /// </summary>
        /// <returns>The <see cref="Grid"/> holding the menu and the more options menu.</returns>
        private Grid CreateContent()
        {
            var parent = new Grid();
            parent.RowDefinitions.Add(new RowDefinition());
            parent.RowDefinitions.Add(new RowDefinition());
            // Both rows are sized to their content, so a hidden second row takes no height.
            parent.RowDefinitions[0].Height = new GridLength(1, GridUnitType.Auto);
            parent.RowDefinitions[1].Height = new GridLength(1, GridUnitType.Auto);
            parent.HorizontalOptions = LayoutOptions.Center;
            parent.VerticalOptions = LayoutOptions.Center;
            contextMenuborder.Stroke = ContextMenuBorderBackgroundColor;
            contextMenuborder.Content = stackLayout;
            parent.Children.Add(contextMenuborder);
            Grid.SetRow(contextMenuborder, 0);
            contextMenuborder.Shadow = new Shadow() { Offset = new Point(0, 0), Opacity = (float)0.3, Radius = 4 };
            moreOptionsMenuBorder.Stroke = MoreOptionsBorderBackgroundColor;
            moreOptionsMenuBorder.Content = moreOptionsMenu;
            parent.Children.Add(moreOptionsMenuBorder);
            moreOptionsMenuBorder.StrokeShape = new RoundRectangle() { CornerRadius = new CornerRadius(4) };
            // Aligns the list to the end edge, under the toggle, which is always the last child of
            // the row.
            moreOptionsMenuBorder.HorizontalOptions = LayoutOptions.End;
            Grid.SetRow(moreOptionsMenuBorder, 1);
            return parent;
        }

        /// <summary>
        /// Add items in ContextMenu
        /// </summary>
        /// <param name="items">The item might be displayed in ContextMenu</param>
        internal void AddItems(List<string> items)
        {
            // A null or empty list adds nothing. Repeated calls continue counting from ItemsCount,
            // so later items fill the more-options list.
            if (items != null && items.Count > 0)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    AddItem(items[i]);
                }
            }
        }

        /// <summary>
        /// Used to add an individual item in ContextMenu.
        /// </summary>
        /// <param name="item">The item might be displayed in ContextMenu</param>
        private void AddItem(string item)
        {
            // This holds exactly once: when the first overflow item arrives, the separator and
            // toggle are added to the row. With 3 shown items this happens on the 4th item. If
            // there are at most DisplayItemsCount items, no toggle ever exists.
            if (ItemsCount == DisplayItemsCount)
            {
                stackLayout.Children.Add(Separator());
                if (ItemsOrientation == StackOrientation.Horizontal)
                    stackLayout.Children.Add(Child("\xE759"));
                else
                    stackLayout.Children.Add(Child("\xE725"));
            }

            // Every item from index DisplayItemsCount onward goes into the vertical list,
            // including the one that triggered the toggle.
            if (ItemsCount >= DisplayItemsCount)
            {
                moreOptionsMenu.Children.Add(Child(item));
            }
            else
            {
                stackLayout.Children.Add(Child(item));
            }
            ItemsCount++;
        }

        /// <summary>
        /// Provides separator for the menu items.
        /// </summary>
        /// <returns>The separator <see cref="Line"/>.</returns>
        private Line Separator()
        {
            var separator = new Line();
            separator.Margin = new Thickness(0, 8, 0, 8);
            separator.BackgroundColor = SeparatorBackgroundColor;
            // Only the thin side is given a size; the other side stretches with the stack. The
            // result is a 1-unit line across the row's direction.
            if (ItemsOrientation == StackOrientation.Vertical)
                separator.HeightRequest = 1;
            else
                separator.WidthRequest = 1;
            return separator;
        }

        /// <summary>
        /// Create a label and assign text for the menu item.
        /// </summary>
        /// <param name="item">The item might be displayed in ContextMenu</param>
        /// <returns>The <see cref="Label"/> of the menu item.</returns>
        private Label Child(string item)
        {
            // Each item's text is drawn in the icon font family, so the glyph strings used for the
            // toggle render as icons.
            var child = new GestureLabel
            {
                FontFamily = "MauiMaterialAssets",
                Text = item,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 14,
                Padding = new Thickness(16, 0, 16, 0),
                HeightRequest = 40,
            };
            // Selection is driven by the press, not a release or tap, so it fires as soon as the
            // pointer goes down.
            child.PointerPressed += ItemClicked;
            return child;
        }

        /// <summary>
        /// Apply the  styleckground of the <see cref="TextSelectionContextMenu" /> control.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            this.InitializeThemeResources("SfPdfViewerTheme");
        }

        /// <summary>
        /// Occurs when item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ItemClicked(object? sender, EventArgs e)
        {
            var label = sender as GestureLabel;

            if(label != null)
            {
                // The label text is the item's identity; it is passed back unchanged in
                // ItemTapped.
                string selectedText = label.Text;
                selectedItem = label;
                // These glyphs mark the toggle item. An ordinary item with the same text would be
                // treated as the toggle and never reported.
                if (selectedText == "\xE759" || selectedText == "\xE725")
                {
                    // When more options is pressed, toggles the more options menu and clears the highlight
                    moreOptionsMenuBorder.IsVisible = !moreOptionsMenuBorder.IsVisible;
                    // The pressed highlight is removed so the toggle does not stay shaded while
                    // the list is open or closed.
                    label.ClearBackground();
                    // Height is set by hand so the view grows to show the list (126) and shrinks
                    // back to the bare row (50).
                    if (moreOptionsMenuBorder.IsVisible)
                        this.HeightRequest = 126;
                    else
                        this.HeightRequest = 50;
                }
                else
                {
                    // The height is reset only when the list is closed. Tapping an item in the
                    // open list leaves both the list and the height as they are.
                    if (!moreOptionsMenuBorder.IsVisible)
                        this.HeightRequest = 50;
                    ItemTapped?.Invoke(this, new ItemTappedEventArgs(selectedText));
                }

            }
        }

        internal event EventHandler<ItemTappedEventArgs>? ItemTapped;

        /// <summary>
        /// Clears the highlights in selected item and hides the more option menu 
        /// </summary>
        internal void Clear()
        {
            // selectedItem is null until the first press, so the null check is needed.
            selectedItem?.ClearBackground();
            // Only visibility is reset here; HeightRequest keeps whatever value ItemClicked last
            // gave it.
            this.CollapseMoreOptions();
        }

        /// <summary>
        /// Hides the more option menu
        /// </summary>
        internal void CollapseMoreOptions() 
        {
            moreOptionsMenuBorder.IsVisible = false;
        }

        #endregion

        #region Interfaces

        /// <summary>
        /// Handle the when the theme change.
        /// </summary>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Dynamic resources rebind the colour properties to the theme keys, so later theme
            // switches update them automatically.
            SetDynamicResource(ContextMenuBackGroundColorProperty, "SfPdfViewerNormalContextMenuBackGroundColor");
            SetDynamicResource(SeparatorBackgroundColorProperty, "SfPdfViewerNormalSeparatorBackgroundColor");
            SetDynamicResource(ContextMenuBorderBackgroundColorProperty, "SfPdfViewerNormalContextMenuBorderBackgroundColor");
            SetDynamicResource(MoreOptionsBorderBackgroundColorProperty, "SfPdfViewerNormalMoreOptionsBorderBackgroundColor");
        }

        /// <summary>
        /// Handle the when the theme change.
        /// </summary>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {

        }
        #endregion
    }

    #endregion
}
