/*
 * Renders one row of a navigation menu as a MAUI view. Bindable properties hold the label, icon,
 * icon size and two visibility flags, and the view sets itself as its own binding context so its
 * XAML can bind to them. Changing icon visibility rebuilds the grid columns and the label padding,
 * and changing divider visibility shows or hides the divider. On Android, each non-empty size
 * allocation resets the divider margin according to screen orientation.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using IxroTra.CustomControls;

namespace IxroTra.MVVM.Views.Base
{
    public partial class NavigationMenuItem : ContentView
    {
        #region Bindable Properties

        public static readonly BindableProperty MenuNameProperty =
            BindableProperty.Create(
                nameof(MenuName),
                typeof(string),
                typeof(NavigationMenuItem),
                defaultValue: null);

        public static readonly BindableProperty MenuIconProperty =
            BindableProperty.Create(
                nameof(MenuIcon),
                typeof(string),
                typeof(NavigationMenuItem),
                defaultValue: null);

        public static readonly BindableProperty MenuIconSizeProperty =
            BindableProperty.Create(
                nameof(MenuIconSize),
                typeof(double),
                typeof(NavigationMenuItem),
                defaultValue: 25.0);

        /// <summary>
        /// Because the default is true, the change callback only runs once a different value is
        /// set, so the XAML layout applies until then.
        /// </summary>
        public static readonly BindableProperty IsMenuIconVisibleProperty =
            BindableProperty.Create(
                nameof(IsMenuIconVisible),
                typeof(bool),
                typeof(NavigationMenuItem),
                defaultValue: true,
                propertyChanged: MenuIconVisibilityChanged);

        public static readonly BindableProperty IsMenuDividerVisibleProperty =
            BindableProperty.Create(
                nameof(IsMenuDividerVisible),
                typeof(bool),
                typeof(NavigationMenuItem),
                defaultValue: true,
                propertyChanged: MenuDividerVisibilityChanged);

        #endregion Bindable Properties

        #region Properties

        public string MenuName
        {
            get => (string)GetValue(MenuNameProperty);
            set => SetValue(MenuNameProperty, value);
        }

        public string MenuIcon
        {
            get => (string)GetValue(MenuIconProperty);
            set => SetValue(MenuIconProperty, value);
        }

        public double MenuIconSize
        {
            get => (double)GetValue(MenuIconSizeProperty);
            set => SetValue(MenuIconSizeProperty, value);
        }

        public bool IsMenuIconVisible
        {
            get => (bool)GetValue(IsMenuIconVisibleProperty);
            set => SetValue(IsMenuIconVisibleProperty, value);
        }

        public bool IsMenuDividerVisible
        {
            get => (bool)GetValue(IsMenuDividerVisibleProperty);
            set => SetValue(IsMenuDividerVisibleProperty, value);
        }

        #endregion Properties

        #region Ctor

        public NavigationMenuItem()
        {
            InitializeComponent();
            // Elements in the XAML bind against this control's own properties.
            BindingContext = this;
        }

        #endregion Ctor

        #region Events

        private static void MenuIconVisibilityChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is not NavigationMenuItem control) return;

            // When visible, the columns are 1* and 0.9*, so the icon takes about 53% of the width;
            // when hidden, they are 0* and 0.9*, so the label fills the row with 10 units of left
            // padding.
            double iconColumnWidth = (bool)newValue ? 1 : 0;
            double margin = (bool)newValue ? 0 : 10;

            control.Icon.IsVisible = (bool)newValue;

            control.Name.Padding = new Thickness(margin, 0, 0, 0);

            // Replacing the whole collection drops any column widths set before, including those
            // from XAML.
            control.MenuLayout.ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition(new GridLength(iconColumnWidth, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.9, GridUnitType.Star))
            };
        }

        /// <summary>
        /// Only shows or hides the divider; the layout around it is left as it is.
        /// </summary>
        private static void MenuDividerVisibilityChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is NavigationMenuItem control)
            {
                control.Divider.IsVisible = (bool)newValue;
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Sizes of zero or less can arrive before layout has run, so they are skipped.
            if (width <= 0 || height <= 0) return;

            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                // Rotation triggers a new size allocation, so the margin follows orientation: 30
                // on the left in landscape, 10 in portrait. Rows without an icon keep their
                // current margin.
                if (MenuIcon != null)
                    Divider.Margin = DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Landscape
                        ? new Thickness(30, 0, 10, 0)
                        : new Thickness(10, 0, 10, 0);
            }
        }

        #endregion Events
    }
}
