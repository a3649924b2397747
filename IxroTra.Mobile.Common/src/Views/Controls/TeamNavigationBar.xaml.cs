/*
 * Implements a navigation bar view with a left slot showing at most one of menu, back, close or
 * cancel, a primary and a secondary right button that each show either an image or text, a
 * title-change dropdown, and a sync progress strip. The constructor binds each child element's
 * visibility, text or enabled state to properties of the control itself, so setting those
 * properties is what changes the layout. Static change callbacks turn one public value (left
 * style, right image or text, sync state) into several of those flags. The dropdown and sync
 * callbacks do their UI work on the main thread.
 */
using System;
using System.Windows.Input;
using IxroTra.Mobile.Common.ViewModels;
using SlideOverKit;
using Syncfusion.XForms.ProgressBar;
using Xamarin.Forms;
using IxroTra.Strings.Controls;
using IxroTra.Mobile.Common.Converters;

namespace IxroTra.Mobile.Common.Views.Controls
{
    public partial class TeamNavigationBar : ContentView
    {
        /// <summary>
        /// Plain CLR flags, unlike the GetValue-backed properties below; their setters raise
        /// PropertyChanged so the constructor's self-sourced bindings see changes. Right image and
        /// text both start visible until a right-button callback picks one.
        /// </summary>
        private bool showRightButton = true;
        private bool showRightText = true;
        private bool showTitleChangeDropdown;
        private bool showSecondaryRightButton = true;
        private bool showSecondaryRightText = true;
        private bool isMenuButtonVisible;
        private bool isBackButtonVisible;
        private bool isCancelButtonVisible;
        /// <summary>
        /// Owner of the slide-out menu; the menu tap acts only through its ShowMenuAction, so while
        /// this is null the tap does nothing.
        /// </summary>
        private IMenuContainerPage _menuContainer;

        public TeamNavigationBar()
        {
            // Must run first, because it creates the named child elements that every following
            // line touches.
            InitializeComponent();
            // Both sync strips start hidden; OnIsSyncingPropertyChanged is what later shows one or
            // the other.
            syncingBar.IsVisible = false;
            greenBar.IsVisible = false;
            if (Constants.PhoneModel.IsSmallFormFactor)
            {
                // Adds 16 units of top padding, only on phones flagged as small form factor.
                Padding = new Thickness(0, 16, 0, 0);
            }

            // Every binding names this control as source, so it resolves against the control's own
            // properties rather than the inherited BindingContext; a page drives these elements
            // only by setting the control's properties.
            MenuButtonImage.SetBinding(IsVisibleProperty, new Binding("IsMenuButtonVisible", source: this));
            MenuButton.SetBinding(IsVisibleProperty, new Binding("IsMenuButtonVisible", source: this));
            CloseButtonImage.SetBinding(IsVisibleProperty, new Binding("IsCloseButtonVisible", source: this));
            CloseButton.SetBinding(IsVisibleProperty, new Binding("IsCloseButtonVisible", source: this));
            BackButtonImage.SetBinding(IsVisibleProperty, new Binding("IsBackButtonVisible", source: this));
            BackButton.SetBinding(IsVisibleProperty, new Binding("IsBackButtonVisible", source: this));
            ModalTitleLabel.SetBinding(Label.TextProperty, new Binding("ModalTitle", source: this));
            ModalSubtitleLabel.SetBinding(Label.TextProperty, new Binding("ModalSubtitle", source: this));
            // Visibility follows the subtitle string through StringNullOrEmptyToBooleanConverter,
            // while the text binding above shows the same string.
            ModalSubtitleLabel.SetBinding(IsVisibleProperty,
                new Binding("ModalSubtitle", source: this, converter: new StringNullOrEmptyToBooleanConverter()));
            // Image and label of each right button have separate visibility flags; the
            // right-button callbacks keep each pair opposite so only one of the two shows.
            RightButtonImage.SetBinding(IsVisibleProperty, new Binding("ShowRightButton", source: this));
            RightButtonLabel.SetBinding(IsVisibleProperty, new Binding("ShowRightText", source: this));
            SecondaryRightButtonImage.SetBinding(IsVisibleProperty,
                new Binding("ShowSecondaryRightButton", source: this));
            SecondaryRightButtonLabel.SetBinding(IsVisibleProperty,
                new Binding("ShowSecondaryRightText", source: this));
            // The whole right layout has its own flag, so IsRightButtonVisible false hides image
            // and label regardless of ShowRightButton and ShowRightText.
            RightButtonLayout.SetBinding(IsVisibleProperty, new Binding("IsRightButtonVisible", source: this));
            RightButtonLabel.SetBinding(Button.TextProperty, new Binding("RightButtonText", source: this));
            RightButtonLabel.SetBinding(IsEnabledProperty, new Binding("IsRightButtonEnabled", source: this));
            SecondaryRightButtonLayout.SetBinding(IsVisibleProperty,
                new Binding("IsSecondaryRightButtonVisible", source: this));
            TitleChangeDropdown.SetBinding(IsVisibleProperty, new Binding("ShowTitleChangeDropdown", source: this));
            // Applies the current LeftButtonStyle by hand once, because Xamarin.Forms raises no
            // change callback for a property's default value; without this the left-slot flags
            // would keep their field defaults until the style changed.
            OnLeftButtonStyleSet(this, null, LeftButtonStyle);
        }

        /// <summary>
        /// Hides the dropdown when the new title is null or an empty string.
        /// </summary>
        static void OnModelTitleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as TeamNavigationBar;

            // A non-null value that is not a string leaves the dropdown untouched, and a non-empty
            // title never shows it here.
            if (control != null && (newValue == null || (newValue is string title && string.IsNullOrEmpty(title))))
            {
                control.TitleChangeDropdown.IsVisible = false;
            }
        }

        public bool ShowRightButton
        {
            get { return showRightButton; }
            set
            {
                // The equality guard skips the notification when the value is unchanged, so bound
                // elements aren't re-evaluated; every setter below repeats this pattern.
                if (showRightButton == value)
                {
                    return;
                }

                showRightButton = value;
                OnPropertyChanged(nameof(ShowRightButton));
            }
        }

        public bool ShowRightText
        {
            get { return showRightText; }
            set
            {
                if (showRightText == value)
                {
                    return;
                }

                showRightText = value;
                OnPropertyChanged(nameof(ShowRightText));
            }
        }

        public bool ShowTitleChangeDropdown
        {
            get { return showTitleChangeDropdown; }
            set
            {
                if (showTitleChangeDropdown == value)
                {
                    return;
                }

                showTitleChangeDropdown = value;
                OnPropertyChanged(nameof(ShowTitleChangeDropdown));
            }
        }

        public bool ShowSecondaryRightButton
        {
            get { return showSecondaryRightButton; }
            set
            {
                if (showSecondaryRightButton == value)
                {
                    return;
                }

                showSecondaryRightButton = value;
                OnPropertyChanged(nameof(ShowSecondaryRightButton));
            }
        }

        public bool ShowSecondaryRightText
        {
            get { return showSecondaryRightText; }
            set
            {
                if (showSecondaryRightText == value)
                {
                    return;
                }

                showSecondaryRightText = value;
                OnPropertyChanged(nameof(ShowSecondaryRightText));
            }
        }

        public bool IsMenuButtonVisible
        {
            get { return isMenuButtonVisible; }
            set
            {
                if (isMenuButtonVisible == value)
                    return;

                isMenuButtonVisible = value;
                OnPropertyChanged(nameof(IsMenuButtonVisible));
            }
        }

        public bool IsCancelButtonVisible
        {
            get { return isCancelButtonVisible; }
            set
            {
                if (isCancelButtonVisible == value)
                    return;

                isCancelButtonVisible = value;
                OnPropertyChanged(nameof(IsCancelButtonVisible));
            }
        }

        /// <summary>
        /// Bindings and XAML set bindable properties through SetValue directly and skip this
        /// wrapper, so the extra SlideMenu notification only happens when code assigns this CLR
        /// property.
        /// </summary>
        public INavigationMenuViewModel NavigationMenuViewModel
        {
            get { return (INavigationMenuViewModel)GetValue(NavigationMenuViewModelProperty); }
            set
            {
                if (Equals(NavigationMenuViewModel, value))
                    return;

                SetValue(NavigationMenuViewModelProperty, value);
                // SlideMenu is computed from this view model, so its change is raised too and
                // listeners re-read it to get a menu built from the new value.
                OnPropertyChanged(nameof(SlideMenu));
                OnPropertyChanged(nameof(NavigationMenuViewModel));
            }
        }

        public ICommand ChangeTitleDropdownCommand
        {
            get { return (ICommand)GetValue(ChangeTitleDropdownCommandProperty); }
            set
            {
                if (Equals(ChangeTitleDropdownCommand, value))
                    return;

                SetValue(ChangeTitleDropdownCommandProperty, value);
                OnPropertyChanged(nameof(ChangeTitleDropdownCommand));
            }
        }

        public bool IsCloseButtonVisible
        {
            get
            {
                return (bool)GetValue(IsCloseButtonVisibleProperty);
            }
            set
            {
                if (IsCloseButtonVisible == value)
                    return;

                SetValue(IsCloseButtonVisibleProperty, value);
                OnPropertyChanged(nameof(IsCloseButtonVisible));
            }
        }
        /// <summary>
        /// Ordinal comparison treats null and null as equal and "A" and "a" as different, so a
        /// case-only change still updates the title.
        /// </summary>
        public string ModalTitle
        {
            get
            {
                return (string)GetValue(ModalTitleProperty);
            }
            set
            {
                if (string.Equals(ModalTitle, value, StringComparison.Ordinal))
                    return;

                this.SetValue(ModalTitleProperty, value);
                OnPropertyChanged(nameof(ModalTitle));
            }
        }

        public string ModalSubtitle
        {
            get
            {
                return (string)GetValue(ModalSubtitleProperty);
            }
            set
            {
                if (string.Equals(ModalSubtitle, value, StringComparison.Ordinal))
                    return;

                this.SetValue(ModalSubtitleProperty, value);
                OnPropertyChanged(nameof(ModalSubtitle));
            }
        }

        /// <summary>
        /// The constructor passes this value to OnLeftButtonStyleSet, which rewrites all four
        /// left-slot visibility flags from it.
        /// </summary>
        public LeftButtonType LeftButtonStyle
        {
            get
            {
                return (LeftButtonType)GetValue(LeftButtonStyleProperty);
            }
            set
            {
                if (LeftButtonStyle == value)
                    return;

                this.SetValue(LeftButtonStyleProperty, value);
                OnPropertyChanged(nameof(LeftButtonStyle));
            }
        }

        public ICommand MenuCommand
        {
            get
            {
                return (ICommand)GetValue(MenuCommandProperty);
            }
            set
            {
                if (Equals(MenuCommand, value))
                    return;

                this.SetValue(MenuCommandProperty, value);
                OnPropertyChanged(nameof(MenuCommand));
            }
        }

        public ICommand CloseCommand
        {
            get
            {
                return (ICommand)GetValue(CloseCommandProperty);
            }
            set
            {
                if (Equals(CloseCommand, value))
                    return;

                this.SetValue(CloseCommandProperty, value);
                OnPropertyChanged(nameof(CloseCommand));
            }
        }

        public ICommand RightButtonCommand
        {
            get
            {
                return (ICommand)GetValue(RightButtonCommandProperty);
            }
            set
            {
                if (Equals(RightButtonCommand, value))
                    return;

                this.SetValue(RightButtonCommandProperty, value);
                OnPropertyChanged(nameof(RightButtonCommand));
            }
        }

        public string RightButtonText
        {
            get
            {
                return (string)GetValue(RightButtonTextProperty);
            }
            set
            {
                if (string.Equals(RightButtonText, value, StringComparison.Ordinal))
                    return;

                SetValue(RightButtonTextProperty, value);
                OnPropertyChanged(nameof(RightButtonText));
            }
        }

        /// <summary>
        /// Image and text for the right button are exclusive: each of their callbacks sets both
        /// Show flags, so whichever was set last decides what shows.
        /// </summary>
        public string RightButtonImageSource
        {
            get
            {
                return (string)GetValue(RightButtonImageSourceProperty);
            }
            set
            {
                if (string.Equals(RightButtonImageSource, value, StringComparison.Ordinal))
                    return;

                SetValue(RightButtonImageSourceProperty, value);
                OnPropertyChanged(nameof(RightButtonImageSource));
            }
        }

        /// <summary>
        /// Controls the whole right layout, unlike ShowRightButton and ShowRightText, which only
        /// choose image versus label inside it.
        /// </summary>
        public bool IsRightButtonVisible
        {
            get
            {
                return (bool)GetValue(IsRightButtonVisibleProperty);
            }
            set
            {
                if (IsRightButtonVisible == value)
                    return;

                SetValue(IsRightButtonVisibleProperty, value);
                OnPropertyChanged(nameof(IsRightButtonVisible));
            }
        }

        public bool IsRightButtonEnabled
        {
            get
            {
                return (bool)GetValue(IsRightButtonEnabledProperty);
            }
            set
            {
                if (IsRightButtonEnabled == value)
                    return;

                SetValue(IsRightButtonEnabledProperty, value);
                OnPropertyChanged(nameof(IsRightButtonEnabled));
            }
        }

        public ICommand SecondaryRightButtonCommand
        {
            get
            {
                return (ICommand)GetValue(SecondaryRightButtonCommandProperty);
            }
            set
            {
                if (Equals(SecondaryRightButtonCommand, value))
                    return;

                this.SetValue(SecondaryRightButtonCommandProperty, value);
                OnPropertyChanged(nameof(SecondaryRightButtonCommand));
            }
        }

        public string SecondaryRightButtonText
        {
            get
            {
                return (string)GetValue(SecondaryRightButtonTextProperty);
            }
            set
            {
                if (string.Equals(SecondaryRightButtonText, value, StringComparison.Ordinal))
                    return;

                SetValue(SecondaryRightButtonTextProperty, value);
                OnPropertyChanged(nameof(SecondaryRightButtonText));
            }
        }

        public string SecondaryRightButtonImageSource
        {
            get
            {
                return (string)GetValue(SecondaryRightButtonImageSourceProperty);
            }
            set
            {
                if (string.Equals(SecondaryRightButtonImageSource, value, StringComparison.Ordinal))
                    return;

                SetValue(SecondaryRightButtonImageSourceProperty, value);
                OnPropertyChanged(nameof(SecondaryRightButtonImageSource));
            }
        }

        public bool IsSecondaryRightButtonVisible
        {
            get
            {
                return (bool)GetValue(IsSecondaryRightButtonVisibleProperty);
            }
            set
            {
                if (IsSecondaryRightButtonVisible == value)
                    return;

                SetValue(IsSecondaryRightButtonVisibleProperty, value);
                OnPropertyChanged(nameof(IsSecondaryRightButtonVisible));
            }
        }

        public bool IsSecondaryRightButtonEnabled
        {
            get
            {
                return (bool)GetValue(IsSecondaryRightButtonEnabledProperty);
            }
            set
            {
                if (IsSecondaryRightButtonEnabled == value)
                    return;

                SetValue(IsSecondaryRightButtonEnabledProperty, value);
                OnPropertyChanged(nameof(IsSecondaryRightButtonEnabled));
            }
        }

        /// <summary>
        /// True shows the animated progress strip; a change to false plays a fading green strip, as
        /// traced in OnIsSyncingPropertyChanged.
        /// </summary>
        public bool IsSyncing
        {
            get
            {
                return (bool)GetValue(IsSyncingProperty);
            }
            set
            {
                if (IsSyncing == value)
                    return;

                SetValue(IsSyncingProperty, value);
                OnPropertyChanged(nameof(IsSyncing));
            }
        }

        public IMenuContainerPage MenuContainer
        {
            get
            {
                return _menuContainer;
            }
            set
            {
                if (Equals(_menuContainer, value))
                    return;

                _menuContainer = value;
                OnPropertyChanged(nameof(MenuContainer));
            }
        }

        /// <summary>
        /// Builds a new NavigationMenu on every read, so each caller gets its own instance built
        /// from the view model current at that moment.
        /// </summary>
        public SlideMenuView SlideMenu => new NavigationMenu(NavigationMenuViewModel);

        /// <summary>
        /// Maps a LeftButtonType to the four left-slot flags, with Back, Close, Cancel and Menu
        /// each turning exactly one on and the rest off.
        /// </summary>
        static void OnLeftButtonStyleSet(BindableObject bindable, object oldvalue, object newvalue)
        {
            // Direct casts here and in the other callbacks throw InvalidCastException if the
            // bindable or value has another type.
            var control = (TeamNavigationBar)bindable;
            switch ((LeftButtonType)newvalue)
            {
                case LeftButtonType.Back:
                    control.IsMenuButtonVisible = false;
                    control.IsCloseButtonVisible = false;
                    control.IsBackButtonVisible = true;
                    control.IsCancelButtonVisible = false;
                    break;
                case LeftButtonType.Close:
                    control.IsMenuButtonVisible = false;
                    control.IsCloseButtonVisible = true;
                    control.IsBackButtonVisible = false;
                    control.IsCancelButtonVisible = false;
                    break;
                case LeftButtonType.Cancel:
                    control.IsMenuButtonVisible = false;
                    control.IsCloseButtonVisible = false;
                    control.IsBackButtonVisible = false;
                    control.IsCancelButtonVisible = true;
                    break;
                case LeftButtonType.Menu:
                    control.IsMenuButtonVisible = true;
                    control.IsCloseButtonVisible = false;
                    control.IsBackButtonVisible = false;
                    control.IsCancelButtonVisible = false;
                    break;
                // None hides the whole left slot.
                case LeftButtonType.None:
                    control.IsMenuButtonVisible = false;
                    control.IsCloseButtonVisible = false;
                    control.IsBackButtonVisible = false;
                    control.IsCancelButtonVisible = false;
                    break;
                // Any other enum value leaves the current flags as they are.
                default:
                    break;
            }
        }

        /// <summary>
        /// Setting an image switches the right button to image mode and passes the path to the
        /// image element.
        /// </summary>
        static void OnRightButtonImageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (TeamNavigationBar)bindable;
            // Only null counts as no image, so "" still gives ShowRightButton true; the text
            // callback also treats "" as empty. Example: image "x.png" gives ShowRightButton true
            // and ShowRightText false.
            control.ShowRightButton = newValue != null;
            control.ShowRightText = !control.ShowRightButton;
            control.RightButtonImage.Image = (string)newValue;
        }

        /// <summary>
        /// Setting text switches the right button to text mode, undoing whatever the image callback
        /// chose.
        /// </summary>
        static void OnRightButtonTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (TeamNavigationBar)bindable;
            // Example: text "Save" gives ShowRightText true and ShowRightButton false; text "" or
            // null gives ShowRightText false and ShowRightButton true, so the image element shows
            // again.
            control.ShowRightText = newValue != null && !string.IsNullOrEmpty((string)newValue);
            control.ShowRightButton = !control.ShowRightText;
            control.RightButtonLabel.Text = (string)newValue;
        }

        /// <summary>
        /// Same image-versus-text switch as the primary button, plus a resize of the secondary
        /// column.
        /// </summary>
        static void OnSecondaryRightButtonImageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (TeamNavigationBar)bindable;
            control.ShowSecondaryRightButton = newValue != null;
            control.ShowSecondaryRightText = !control.ShowSecondaryRightButton;
            control.SecondaryRightButtonImage.Image = (string)newValue;
            // Called after both Show flags are updated, because the width is computed from them.
            control.SetSecondaryButtonColumnWidth();
        }

        /// <summary>
        /// Same text rule as the primary button: null or "" selects image mode, any other string
        /// selects text mode.
        /// </summary>
        static void OnSecondaryRightButtonTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (TeamNavigationBar)bindable;
            control.ShowSecondaryRightText = newValue != null && !string.IsNullOrEmpty((string)newValue);
            control.ShowSecondaryRightButton = !control.ShowSecondaryRightText;
            control.SecondaryRightButtonLabel.Text = (string)newValue;
            control.SetSecondaryButtonColumnWidth();
        }

        /// <summary>
        /// Moves the right label into a visual state that matches its enabled state, so its look
        /// follows IsRightButtonEnabled.
        /// </summary>
        static void OnRightButtonEnabledChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (TeamNavigationBar)bindable;
            // Reads the label's IsEnabled, which is bound to IsRightButtonEnabled, rather than
            // newValue; "Normal" and "Disabled" must match states defined for the label, or
            // GoToState finds no state and the look stays unchanged.
            var state = control.RightButtonLabel.IsEnabled ? "Normal" : "Disabled";
            VisualStateManager.GoToState(control.RightButtonLabel, state);
        }

        /// <summary>
        /// Gives the third NavBar column 75 units when either secondary image or text shows and 0
        /// otherwise; the count check keeps indexing safe when NavBar has two or fewer columns.
        /// </summary>
        void SetSecondaryButtonColumnWidth()
        {
            // Changing the width of the column causes other blank columns to show, hiding any image that isn't in it's column - this if fixes that
            if (NavBar.ColumnDefinitions.Count > 2)
                NavBar.ColumnDefinitions[2].Width = ShowSecondaryRightButton || ShowSecondaryRightText ? 75 : 0;
        }

        /// <summary>
        /// Both null-conditionals make the tap a no-op when no container or no ShowMenuAction is
        /// set.
        /// </summary>
        void MenuButtonTapRecognizer_OnTapped(object sender, EventArgs e)
        {
            MenuContainer?.ShowMenuAction?.Invoke();
        }

        void OnMenuButtonPressed(object sender, EventArgs e)
        {
            // Dims the icon to half opacity while pressed; the matching Released handler restores
            // 1, and the back and close handlers follow the same pair.
            MenuButtonImage.Opacity = 0.5;
        }

        void OnMenuButtonReleased(object sender, EventArgs e)
        {
            MenuButtonImage.Opacity = 1;
        }

        void OnBackButtonPressed(object sender, EventArgs e)
        {
            BackButtonImage.Opacity = 0.5;
        }

        void OnBackButtonReleased(object sender, EventArgs e)
        {
            BackButtonImage.Opacity = 1;
        }

        void OnCloseButtonPressed(object sender, EventArgs e)
        {
            CloseButtonImage.Opacity = 0.5;
        }

        void OnCloseButtonReleased(object sender, EventArgs e)
        {
            CloseButtonImage.Opacity = 1;
        }

        /// <summary>
        /// Sets the dropdown's visibility from the new boolean value on the main thread.
        /// </summary>
        static void OnShowTitleDropdownPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            // Posts the work to the main thread so the callback can fire from any thread; the
            // visibility change happens later, after this method returns.
            Device.BeginInvokeOnMainThread(async () =>
            {
                var control = (TeamNavigationBar)bindable;

                if (oldvalue == newvalue || control == null)
                    return;

                // Writes IsVisible directly, alongside the ShowTitleChangeDropdown binding and
                // OnModelTitleChanged, so whichever writes last decides.
                control.TitleChangeDropdown.IsVisible = (bool)newvalue;
            });
        }

        /// <summary>
        /// Swaps between the progress strip while syncing and a fading green strip when syncing
        /// ends, running the animations on the main thread.
        /// </summary>
        static void OnIsSyncingPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            Device.InvokeOnMainThreadAsync(async () =>
            {
                TeamNavigationBar control = (TeamNavigationBar)bindable;
                if (oldvalue == newvalue || control == null || control.syncingBar == null)
                    return;

                if ((bool)newvalue)
                {
                    // On UWP the strip is shown only once NavBar has a laid-out height above 0; on
                    // every other platform it is shown right away.
                    if (Device.RuntimePlatform != Device.UWP || control.NavBar.Height > 0)
                    {
                        control.greenBar.IsVisible = false;
                        control.syncingBar.IsVisible = true;
                        // Fades the progress bar to full opacity over 1000 ms.
                        await control.sfSyncBar.FadeTo(1, 1000);
                    }
                }
                else
                {
                    control.syncingBar.IsVisible = false;
                    // The zero-length fade sets opacity to 1 at once, because the previous run
                    // left the green strip at 0.
                    await control.greenBar.FadeTo(1, 0);
                    control.greenBar.IsVisible = true;
                    // Fades the green strip to 0 over 3000 ms and then hides it, so a finished
                    // sync shows a brief green flash.
                    await control.greenBar.FadeTo(0, 3000);
                    control.greenBar.IsVisible = false;
                }
            });
        }
    }
}
