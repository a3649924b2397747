/*
 * Registers the bindable properties of a navigation bar control, so pages and view models can set
 * its title, left button style, commands, two right-hand buttons and sync state through
 * Xamarin.Forms bindings. Each property is a static BindableProperty tied to this control type,
 * and each instance stores its own values. Xamarin.Forms calls a property's propertyChanged
 * delegate after its value changes, while properties without one take effect only when something
 * reads or binds them.
 */
using System.Windows.Input;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Strings;
using IxroTra.Strings.Controls;
using Syncfusion.XForms.ProgressBar;
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Controls {
    public partial class TeamNavigationBar : ContentView {
        /// <summary>
        /// Selects which single control occupies the left slot; LeftButtonStyle holds one of these
        /// values.
        /// </summary>
        public enum LeftButtonType {
            None,   // no button is show (usually only done on the leftmost sidebar)
            Menu,   // hamburger menu to open a side menu (main menu navigation for app)
            Close,
            Back,   // backwards arrow
            Cancel  // "Cancel" text
        }

        #region BindableProperty creation

        /// <summary>
        /// No default is given, so the value is null until a view model is set or bound. The string
        /// is the name reported in property change notifications.
        /// </summary>
        public static readonly BindableProperty NavigationMenuViewModelProperty = BindableProperty.Create( "NavigationMenuViewModel", typeof( INavigationMenuViewModel ), typeof( TeamNavigationBar ) );

        /// <summary>
        /// OnModelTitleChanged runs only when the new value differs from the old one, so assigning
        /// the same title twice invokes it once.
        /// </summary>
        public static readonly BindableProperty ModalTitleProperty = BindableProperty.Create( "ModalTitle", typeof( string ), typeof( TeamNavigationBar ), propertyChanged: OnModelTitleChanged );

        public static readonly BindableProperty ModalSubtitleProperty = BindableProperty.Create( "ModalSubtitle", typeof( string ), typeof( TeamNavigationBar ));

        /// <summary>
        /// With the Menu default, a bar with no explicit style shows the hamburger button. The
        /// default does not count as a change, so OnLeftButtonStyleSet first runs when a different
        /// value is set.
        /// </summary>
        public static readonly BindableProperty LeftButtonStyleProperty = BindableProperty.Create( "LeftButtonStyle", typeof( LeftButtonType ), typeof( TeamNavigationBar ), defaultValue: LeftButtonType.Menu, propertyChanged: OnLeftButtonStyleSet );

        public static readonly BindableProperty MenuCommandProperty = BindableProperty.Create( "MenuCommand", typeof( ICommand ), typeof( TeamNavigationBar ) );

        public static readonly BindableProperty ChangeTitleDropdownCommandProperty = BindableProperty.Create( "ChangeTitleDropdownCommand", typeof( ICommand ), typeof( TeamNavigationBar ) );

        public static readonly BindableProperty CloseCommandProperty = BindableProperty.Create( "CloseCommand", typeof( ICommand ), typeof( TeamNavigationBar ) );

        public static readonly BindableProperty RightButtonCommandProperty = BindableProperty.Create( "RightButtonCommand", typeof( ICommand ), typeof( TeamNavigationBar ) );

        public static readonly BindableProperty RightButtonTextProperty = BindableProperty.Create( "RightButtonText", typeof( string ), typeof( TeamNavigationBar ), propertyChanged: OnRightButtonTextChanged );

        public static readonly BindableProperty RightButtonImageSourceProperty = BindableProperty.Create( "RightButtonImageSource", typeof( string ), typeof( TeamNavigationBar ), propertyChanged: OnRightButtonImageChanged );

        /// <summary>
        /// Hidden by default but enabled by default, so setting IsRightButtonVisible to true is
        /// enough for a tappable button. Its text, image and command stay null until set.
        /// </summary>
        public static readonly BindableProperty IsRightButtonVisibleProperty = BindableProperty.Create( "IsRightButtonVisible", typeof( bool ), typeof( TeamNavigationBar ), defaultValue: false );

        public static readonly BindableProperty IsRightButtonEnabledProperty = BindableProperty.Create( "IsRightButtonEnabled", typeof( bool ), typeof( TeamNavigationBar ), defaultValue: true, propertyChanged: OnRightButtonEnabledChanged );

        public static readonly BindableProperty SecondaryRightButtonCommandProperty = BindableProperty.Create( "SecondaryRightButtonCommand", typeof( ICommand ), typeof( TeamNavigationBar ) );

        public static readonly BindableProperty SecondaryRightButtonTextProperty = BindableProperty.Create( "SecondaryRightButtonText", typeof( string ), typeof( TeamNavigationBar ), propertyChanged: OnSecondaryRightButtonTextChanged );

        public static readonly BindableProperty SecondaryRightButtonImageSourceProperty = BindableProperty.Create( "SecondaryRightButtonImageSource", typeof( string ), typeof( TeamNavigationBar ), propertyChanged: OnSecondaryRightButtonImageChanged );

        public static readonly BindableProperty IsSecondaryRightButtonVisibleProperty = BindableProperty.Create( "IsSecondaryRightButtonVisible", typeof( bool ), typeof( TeamNavigationBar ), defaultValue: false );

        /// <summary>
        /// Unlike IsRightButtonEnabled, this flag registers no change handler.
        /// </summary>
        public static readonly BindableProperty IsSecondaryRightButtonEnabledProperty = BindableProperty.Create( "IsSecondaryRightButtonEnabled", typeof( bool ), typeof( TeamNavigationBar ), defaultValue: true );

        /// <summary>
        /// Starts false, and OnIsSyncingPropertyChanged runs on each switch between true and false,
        /// not when the same value is assigned again.
        /// </summary>
        public static readonly BindableProperty IsSyncingProperty = BindableProperty.Create( "IsSyncing", typeof( bool ), typeof( TeamNavigationBar ), defaultValue: false, propertyChanged: OnIsSyncingPropertyChanged );

        /// <summary>
        /// Defaults to false, so the title dropdown must be turned on explicitly.
        /// ChangeTitleDropdownCommand is a separate property and stays null unless bound.
        /// </summary>
        public static readonly BindableProperty ShowTitleChangeDropdownProperty = BindableProperty.Create( "ShowTitleChangeDropdown", typeof( bool ), typeof( TeamNavigationBar ), defaultValue: false, propertyChanged: OnShowTitleDropdownPropertyChanged );
        #endregion
    }
}
