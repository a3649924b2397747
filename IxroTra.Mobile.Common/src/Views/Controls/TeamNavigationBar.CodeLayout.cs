/*
 * Builds a custom navigation bar entirely in code and keeps its child views in step with a set of
 * bindable properties. InitializeComponent creates the grid and every child view first. After
 * that, each property change is routed through a static handler that casts the bindable to
 * TeamNavigationBar and then either sets visibility, enabled state, text or image on a child view,
 * or copies a Command into a private backing field. The handlers dereference child views such as
 * BackButton and CloseButton, so InitializeComponent must have run before any of these properties
 * changes on an instance. Menu mode and close mode are also copied into static fields shared by
 * all bars, so the order in which those two properties are set affects which left button appears.
 */
using System;
using System.ComponentModel;
using Plugin.Settings.Abstractions;
using Prism.Events;
using IxroTra.Mobile.Common.Interfaces;
using IxroTra.Mobile.Common.Logic;
using IxroTra.Strings;
using IxroTra.Strings.Controls;
using IxroTra.Strings.XamlMarkupExtensions;
using IxroTra.Mobile.Common.ViewModels;
using Viewpoint.Mobile.Common.Messages;
using Viewpoint.Mobile.Common.Resources.Strings;
using Viewpoint.Mobile.Common.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.XForms.ProgressBar;
using System.Runtime.CompilerServices;
using Viewpoint.Mobile.Common.TeamTrack.Interfaces;

namespace IxroTra.Mobile.Common.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TeamNavigationBar : ContentView
    {
        #region BindableProperties

        #region IsCloseButtonVisibleProperty

        /// <summary>
        /// Each change is applied to CloseButton and CloseButtonImage together. The menu-mode and
        /// close-mode handlers write the same two views, so whichever of those properties changed
        /// last decides whether the close pair shows.
        /// </summary>
        public static readonly BindableProperty IsCloseButtonVisibleProperty = BindableProperty.Create(
            nameof(IsCloseButtonVisible),
            typeof(bool),
            typeof(TeamNavigationBar),
            false,
            propertyChanged: OnIsCloseButtonVisibleChanged);

        #endregion

        #region IsBackButtonVisibleProperty

        /// <summary>
        /// Column 0 also holds the menu and close pairs. If more than one pair is visible, the
        /// transparent buttons overlap, and the tap goes to the one drawn on top: close, then back,
        /// then menu, following the order they were added to the grid.
        /// </summary>
        public static readonly BindableProperty IsBackButtonVisibleProperty = BindableProperty.Create(
            nameof(IsBackButtonVisible),
            typeof(bool),
            typeof(TeamNavigationBar),
            false,
            propertyChanged: OnIsBackButtonVisibleChanged);

        public bool IsBackButtonVisible
        {
            get => (bool)GetValue(IsBackButtonVisibleProperty);
            set => SetValue(IsBackButtonVisibleProperty, value);
        }

        #endregion

        #region IsBackButtonEnabledProperty

        /// <summary>
        /// Xamarin.Forms calls propertyChanged only when the value actually changes, so the default
        /// false is never pushed onto BackButton. That button keeps its own initial enabled state
        /// until this property is set to true.
        /// </summary>
        public static readonly BindableProperty IsBackButtonEnabledProperty = BindableProperty.Create(
            nameof(IsBackButtonEnabled),
            typeof(bool),
            typeof(TeamNavigationBar),
            false,
            propertyChanged: OnIsBackButtonEnabledChanged);
        
        public bool IsBackButtonEnabled
        {
            get => (bool)GetValue(IsBackButtonEnabledProperty);
            set => SetValue(IsBackButtonEnabledProperty, value);
        }

        #endregion

        #region IsCloseButtonEnabledProperty

        public static readonly BindableProperty IsCloseButtonEnabledProperty = BindableProperty.Create(
            nameof(IsCloseButtonEnabled),
            typeof(bool),
            typeof(TeamNavigationBar),
            false,
            propertyChanged: OnIsCloseButtonEnabledChanged);

        public bool IsCloseButtonEnabled
        {
            get => (bool)GetValue(IsCloseButtonEnabledProperty);
            set => SetValue(IsCloseButtonEnabledProperty, value);
        }

        #endregion

        #region IsMenuButtonEnabledProperty

        /// <summary>
        /// Only MenuButton is switched by this flag. MenuButtonImage keeps its own IsEnabled, which
        /// InitializeComponent sets to true.
        /// </summary>
        public static readonly BindableProperty IsMenuButtonEnabledProperty = BindableProperty.Create(
            nameof(IsMenuButtonEnabled),
            typeof(bool),
            typeof(TeamNavigationBar),
            false,
            propertyChanged: OnIsMenuButtonEnabledChanged);

        public bool IsMenuButtonEnabled
        {
            get => (bool)GetValue(property: IsMenuButtonEnabledProperty);
            set => SetValue(IsMenuButtonEnabledProperty, value);
        }


        #endregion

        // Show pulling down arrow to select the task, it only turns on/off
        #region IsChangeTaskVisibleProperty

        public static readonly BindableProperty IsChangeTaskVisibleProperty = BindableProperty.Create(
            nameof(IsChangeTaskVisible),
            typeof(bool),
            typeof(TeamNavigationBar),
            false,
            propertyChanged: OnIsChangeTaskModalVisibleChanged);

        public bool IsChangeTaskVisible
        {
            get => (bool)GetValue(IsChangeTaskVisibleProperty);
            set => SetValue(IsChangeTaskVisibleProperty, value);
        }

        #endregion

        #region IsChangeTaskEnabledProperty

        /// <summary>
        /// Defaults to false like the other flags. The same rule applies: the handler runs only
        /// when a different value is set.
        /// </summary>
        public static readonly BindableProperty IsChangeTaskEnabledProperty = BindableProperty.Create(
            propertyName: nameof(IsChangeTaskEnabled),
            returnType: typeof(bool),
            declaringType: typeof(TeamNavigationBar),
            defaultValue: default(bool),
            propertyChanged: OnIsChangeTaskEnabledPropertyChanged);

        public bool IsChangeTaskEnabled
        {
            get => (bool)GetValue(IsChangeTaskEnabledProperty);
            set => SetValue(IsChangeTaskEnabledProperty, value);
        }
        #endregion

        #region  HamburgerMenuCommandProperty

        /// <summary>
        /// Every change, including a null, is copied into mHamburgerMenuCommand, the instance field
        /// that keeps the menu command.
        /// </summary>
        public static readonly BindableProperty HamburgerMenuCommandProperty = BindableProperty.Create(
            propertyName: nameof(HamburgerMenuCommand),
            returnType: typeof(Command),
            declaringType: typeof(TeamNavigationBar),
            defaultValue: default(Command),
            propertyChanged: OnHamburgerMenuCommandPropertyChanged);

        public Command HamburgerMenuCommand
        {
            get => (Command)GetValue(HamburgerMenuCommandProperty);
            set => SetValue(HamburgerMenuCommandProperty, value);
        }

        #endregion

        #region BackCommandProperty

        /// <summary>
        /// The value is copied into mBackCommand. BackButton separately binds the path BackCommand
        /// with no source, so that binding resolves against the button's inherited BindingContext
        /// rather than this property, unless that context is this bar.
        /// </summary>
        public static readonly BindableProperty BackCommandProperty = BindableProperty.Create(
            nameof(BackCommand),
            typeof(Command),
            typeof(TeamNavigationBar),
            default(Command),
            propertyChanged: OnBackCommandPropertyChanged);

        public Command BackCommand
        {
            get => (Command)GetValue(BackCommandProperty);
            set => SetValue(BackCommandProperty, value);
        }

        #endregion

        #region ShowMenuPageCommandProperty

        /// <summary>
        /// The handler for this property writes mRightButtonCommand, not a field of its own. Any
        /// non-null command set here therefore replaces a right-button command stored earlier.
        /// </summary>
        public static readonly BindableProperty ShowMenuPageCommandProperty = BindableProperty.Create(
            nameof(ShowMenuPageCommand),
            typeof(Command),
            typeof(TeamNavigationBar),
            default(Command),
            propertyChanged: OnMenuPageCommandPropertyChanged);

        public Command ShowMenuPageCommand
        {
            get => (Command)GetValue(ShowMenuPageCommandProperty);
            set => SetValue(ShowMenuPageCommandProperty, value);
        }

        #endregion

        #region NavigationBarInCloseModeProperty

        /// <summary>
        /// Read directly by RightButton_Clicked to decide whether the right button runs the close
        /// command.
        /// </summary>
        public static readonly BindableProperty NavigationBarInCloseModeProperty = BindableProperty.Create(
            nameof(NavigationBarInCloseMode),
            typeof(bool),
            typeof(TeamNavigationBar),
            false,
            propertyChanged: OnNavigationBarInCloseModeChanged);

        public bool NavigationBarInCloseMode
        {
            get => (bool)GetValue(NavigationBarInCloseModeProperty);
            set => SetValue(NavigationBarInCloseModeProperty, value);
        }

        #endregion

        #region NavigationBarInMenuModeProperty

        /// <summary>
        /// The value is copied into a static field, but that field is read only inside the same
        /// handler call. Close mode is the flag whose stored value affects later changes on other
        /// bars.
        /// </summary>
        public static readonly BindableProperty NavigationBarInMenuModeProperty = BindableProperty.Create(
            nameof(NavigationBarInMenuMode),
            typeof(bool),
            typeof(TeamNavigationBar),
            false,
            propertyChanged: OnNavigationBarInMenuModeChanged);

        public bool NavigationBarInMenuMode
        {
            get => (bool)GetValue(NavigationBarInMenuModeProperty);
            set => SetValue(NavigationBarInMenuModeProperty, value);
        }

        #endregion

        #region TitleTextProperty

        /// <summary>
        /// Defaults to an empty string, not null, so readers of TitleText get "" until a value is
        /// set.
        /// </summary>
        public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(
            nameof(TitleText),
            typeof(string),
            typeof(TeamNavigationBar),
            string.Empty,
            propertyChanged: OnTitleTextPropertyChanged);

        public string TitleText
        {
            get => (string)GetValue(TitleTextProperty);
            set => SetValue(TitleTextProperty, value);
        }

        #endregion

        #region SubtitleTextProperty

        public static readonly BindableProperty SubtitleTextProperty = BindableProperty.Create(
            nameof(SubtitleText),
            typeof(string),
            typeof(TeamNavigationBar),
            string.Empty,
            propertyChanged: OnSubtitleTextPropertyChanged);

        public string SubtitleText
        {
            get => (string)GetValue(SubtitleTextProperty);
            set => SetValue(SubtitleTextProperty, value);
        }

        #endregion

        #endregion


        #region Controls

        /// <summary>
        /// Holds this same instance. InitializeComponent uses it as the explicit binding source for
        /// CloseButton's command, so that binding ignores the BindingContext.
        /// </summary>
        private TeamNavigationBar CustomNav;

        /// <summary>
        /// The root grid, assigned to Content at the end of InitializeComponent. Its
        /// PropertyChanged event is subscribed to NavBar_PropertyChanged.
        /// </summary>
        private Grid NavBar;

        /// <summary>
        /// Each left-side icon is added to the grid before its Button, so the transparent button
        /// sits above the icon in the same cell and takes the touches.
        /// </summary>
        private SvgIcon MenuButtonImage;

        /// <summary>
        /// Its Clicked, Pressed and Released events go to handlers on this class rather than to a
        /// bound command.
        /// </summary>
        private Button MenuButton;

        private SvgIcon BackButtonImage;

        private Button BackButton;

        private SvgIcon CloseButtonImage;

        /// <summary>
        /// Bound to this bar's own CloseCommand property through CustomNav, so it runs that command
        /// directly without reading mCloseCommand.
        /// </summary>
        private Button CloseButton;

        private Label ModalSubtitleLabel;

        private Label ModalTitleLabel;

        /// <summary>
        /// The caret beside the title. Its visibility follows IsChangeTaskVisible and its enabled
        /// state follows IsChangeTaskEnabled.
        /// </summary>
        private SvgIcon TitleChangeDropdown;

        private StackLayout SecondaryRightButtonLayout;

        /// <summary>
        /// A Button that shows an image, paired with the text-style SecondaryRightButtonLabel. Both
        /// share the same automation id and raise SecondaryRightButton_Clicked.
        /// </summary>
        private Button SecondaryRightButtonImage;

        private Button SecondaryRightButtonLabel;

        private StackLayout RightButtonLayout;

        /// <summary>
        /// Image-style right button, 40 by 40. Both it and RightButtonLabel raise
        /// RightButton_Clicked, so either one triggers the same handling.
        /// </summary>
        private Button RightButtonImage;

        /// <summary>
        /// The only right-side view given visual states: in the Disabled state its opacity drops to
        /// 0.5, while the image button keeps full opacity.
        /// </summary>
        private Button RightButtonLabel;

        /// <summary>
        /// Sits in the 4-unit second row and spans all four columns. The left, title and secondary
        /// views span or stay in row 0, so this strip runs under them.
        /// </summary>
        private StackLayout syncingBar;

        /// <summary>
        /// Created as indeterminate, so it animates continuously without needing a progress value.
        /// </summary>
        private SfLinearProgressBar sfSyncBar;

        /// <summary>
        /// Starts hidden and shares the row-1 cell with syncingBar. It is added after syncingBar,
        /// so when shown it is drawn over the progress bar.
        /// </summary>
        private StackLayout greenBar;

        #endregion


        #region Private Variables

        /// <summary>
        /// Per-instance backing copies of the command properties, written by the command handlers
        /// below. Only the two mode flags further down are static.
        /// </summary>
        private Command mHamburgerMenuCommand { get; set; }

        private Command mBackCommand { get; set; }

        private Command mCloseCommand { get; set; }

        private Command mRightButtonCommand { get; set; }

        private Command mSecondaryRightButtonCommand { get; set; }

        /// <summary>
        /// Static, so shared by every TeamNavigationBar rather than kept per instance; the mode
        /// handlers read and write it across instances.
        /// </summary>
        private static bool mNavigationBarInMenuMode { get; set; }

        /// <summary>
        /// Static and shared like mNavigationBarInMenuMode; OnNavigationBarInMenuModeChanged falls
        /// back to this value when menu mode is switched off.
        /// </summary>
        private static bool mNavigationBarInCloseMode { get; set; }

        #endregion

        #region Private Methods


        #region InitializeComponent

        /// <summary>
        /// Builds the whole bar in code: a 4-column grid (72 fixed, star title, auto secondary
        /// button, 72 fixed right button) over two rows, a 51-unit bar row and a 4-unit strip row
        /// for sync progress. The menu, back and close buttons all share column 0 and span both
        /// rows, so their visibility flags decide which one shows and receives taps. Each button is
        /// a transparent 55-unit Button layered over its SvgIcon so the touch target is larger than
        /// the 18- or 21-unit icon.
        /// </summary>
        private void InitializeComponent()
        {
            CustomNav = this;
            BackgroundColor = GetResource<Color>("BritetecBlue");

            NavBar = new Grid();
            NavBar.PropertyChanged += NavBar_PropertyChanged;
            NavBar.ColumnSpacing = 0;
            NavBar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(72) });
            NavBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            NavBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            NavBar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(72) });
            NavBar.RowDefinitions.Add(new RowDefinition { Height = new GridLength(51) });
            NavBar.RowDefinitions.Add(new RowDefinition { Height = new GridLength(4) });

            var leftIconMargin = OnPlatformValue(new Thickness(10, 0, 0, 0), new Thickness(15, 0, 0, 0), new Thickness(10, 0, 0, 0));

            // Menu
            MenuButtonImage = new SvgIcon
            {
                IsEnabled = true,
                AutomationId = GetAutomationId("HamburgerMenu_ButtonImage"),
                HeightRequest = 18,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                IconColor = GetResource<Color>("BritetecWhite"),
                IconFilePath = "SvgFiles.Hamburger.svg",
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 18,
                Margin = leftIconMargin
            };
            Grid.SetRow(MenuButtonImage, 0);
            Grid.SetRowSpan(MenuButtonImage, 2);
            Grid.SetColumn(MenuButtonImage, 0);
            NavBar.Children.Add(MenuButtonImage);

            MenuButton = new Button
            {
                AutomationId = GetAutomationId("HamburgerMenu_Button"),
                BackgroundColor = Color.Transparent,
                HeightRequest = 55,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 55
            };
            Grid.SetRow(MenuButton, 0);
            Grid.SetRowSpan(MenuButton, 2);
            Grid.SetColumn(MenuButton, 0);
            MenuButton.Clicked += MenuButtonTapRecognizer_OnTapped;
            MenuButton.Pressed += OnMenuButtonPressed;
            MenuButton.Released += OnMenuButtonReleased;
            NavBar.Children.Add(MenuButton);

            // Back
            BackButtonImage = new SvgIcon
            {
                AutomationId = GetAutomationId("CustomNavBar_BackButtonImage"),
                HeightRequest = 21,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                IconColor = GetResource<Color>("BritetecWhite"),
                IconFilePath = "SvgFiles.Back.svg",
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 21,
                Margin = leftIconMargin
            };
            Grid.SetRow(BackButtonImage, 0);
            Grid.SetRowSpan(BackButtonImage, 2);
            Grid.SetColumn(BackButtonImage, 0);
            NavBar.Children.Add(BackButtonImage);

            BackButton = new Button
            {
                AutomationId = GetAutomationId("CustomNavBar_BackButton"),
                BackgroundColor = Color.Transparent,
                HeightRequest = 55,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 55
            };
            Grid.SetRow(BackButton, 0);
            Grid.SetRowSpan(BackButton, 2);
            Grid.SetColumn(BackButton, 0);
            BackButton.SetBinding(Button.CommandProperty, new Binding("BackCommand"));
            BackButton.Pressed += OnBackButtonPressed;
            BackButton.Released += OnBackButtonReleased;
            NavBar.Children.Add(BackButton);

            // Close
            CloseButtonImage = new SvgIcon
            {
                AutomationId = GetAutomationId("CustomNavBar_CloseButtonImage"),
                HeightRequest = 18,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                IconColor = GetResource<Color>("BritetecWhite"),
                IconFilePath = "SvgFiles.close.svg",
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 18,
                Margin = leftIconMargin
            };
            Grid.SetRow(CloseButtonImage, 0);
            Grid.SetColumn(CloseButtonImage, 0);
            Grid.SetRowSpan(CloseButtonImage, 2);
            NavBar.Children.Add(CloseButtonImage);

            CloseButton = new Button
            {
                AutomationId = GetAutomationId("CustomNavBar_CloseButton"),
                BackgroundColor = Color.Transparent,
                HeightRequest = 55,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 55
            };
            Grid.SetRow(CloseButton, 0);
            Grid.SetColumn(CloseButton, 0);
            Grid.SetRowSpan(CloseButton, 2);
            CloseButton.SetBinding(Button.CommandProperty, new Binding("CloseCommand", source: CustomNav));
            CloseButton.Pressed += OnCloseButtonPressed;
            CloseButton.Released += OnCloseButtonReleased;
            NavBar.Children.Add(CloseButton);

            // Title
            var titleLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(titleLayout, 0);
            Grid.SetRowSpan(titleLayout, 2);
            Grid.SetColumn(titleLayout, 1);

            ModalSubtitleLabel = new Label
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                AutomationId = GetAutomationId("Modal_SubTitleLabel"),
                FontFamily = GetResource<string>("FiraSansRegular"),
                FontSize = 14,
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.TailTruncation,
                TextColor = GetResource<Color>("BritetecWhite"),
                HorizontalOptions = OnPlatformValue(LayoutOptions.Center, LayoutOptions.Center, LayoutOptions.Center),
                Margin = OnPlatformValue(new Thickness(0), default(Thickness), new Thickness(0, 5, 0, 0))
            };
            titleLayout.Children.Add(ModalSubtitleLabel);

            var titleDropdownLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Padding = new Thickness(0, 5, 0, 5),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            var titleDropdownTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            titleDropdownTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ChangeTitleDropdownCommand"));
            titleDropdownLayout.GestureRecognizers.Add(titleDropdownTap);

            ModalTitleLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                AutomationId = GetAutomationId("Modal_TitleLabel"),
                FontFamily = GetResource<string>("FiraSansMedium"),
                FontSize = 17,
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.NoWrap,
                TextColor = GetResource<Color>("BritetecWhite"),
                HorizontalOptions = OnPlatformValue(LayoutOptions.Center, LayoutOptions.Center, LayoutOptions.Center),
                Margin = new Thickness(0)
            };
            titleDropdownLayout.Children.Add(ModalTitleLabel);

            TitleChangeDropdown = new SvgIcon
            {
                AutomationId = GetAutomationId("Modal_TitleChangeDropdownIcon"),
                HeightRequest = 18,
                HorizontalOptions = LayoutOptions.Center,
                IconColor = GetResource<Color>("BritetecWhite"),
                IconFilePath = "SvgFiles.caret-down.svg",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 18,
                Margin = OnPlatformValue(new Thickness(0, 3, 0, 0), new Thickness(0, 3, 0, 0), new Thickness(0, 2, 0, 0))
            };
            titleDropdownLayout.Children.Add(TitleChangeDropdown);

            titleLayout.Children.Add(titleDropdownLayout);
            NavBar.Children.Add(titleLayout);

            // Secondary right button
            SecondaryRightButtonLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.End,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0
            };
            Grid.SetColumn(SecondaryRightButtonLayout, 2);

            SecondaryRightButtonImage = new Button
            {
                AutomationId = GetAutomationId("CustomNavBar_SecondaryRightButton"),
                BackgroundColor = Color.Transparent,
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 40
            };
            SecondaryRightButtonImage.Clicked += SecondaryRightButton_Clicked;
            SecondaryRightButtonLayout.Children.Add(SecondaryRightButtonImage);

            SecondaryRightButtonLabel = new Button
            {
                AutomationId = GetAutomationId("CustomNavBar_SecondaryRightButton"),
                BackgroundColor = Color.Transparent,
                FontFamily = GetResource<string>("FiraSansMedium"),
                FontSize = 16,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TextColor = GetResource<Color>("BritetecWhite"),
                VerticalOptions = LayoutOptions.Center
            };
            SecondaryRightButtonLabel.Clicked += SecondaryRightButton_Clicked;
            SecondaryRightButtonLabel.SetBinding(IsEnabledProperty, new Binding("IsRightButtonEnabled"));
            SecondaryRightButtonLayout.Children.Add(SecondaryRightButtonLabel);

            NavBar.Children.Add(SecondaryRightButtonLayout);

            // Right button
            RightButtonLayout = new StackLayout
            {
                Margin = new Thickness(0, 8, 16, 0),
                HorizontalOptions = LayoutOptions.End,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0
            };
            Grid.SetColumn(RightButtonLayout, 3);

            RightButtonImage = new Button
            {
                AutomationId = GetAutomationId("CustomNavBar_RightButton"),
                BackgroundColor = Color.Transparent,
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 40
            };
            RightButtonImage.Clicked += RightButton_Clicked;
            RightButtonLayout.Children.Add(RightButtonImage);

            RightButtonLabel = new Button
            {
                AutomationId = GetAutomationId("CustomNavBar_RightButton"),
                BackgroundColor = Color.Transparent,
                FontFamily = GetResource<string>("FiraSansMedium"),
                FontSize = 16,
                Padding = new Thickness(0, 5, 0, 0),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TextColor = GetResource<Color>("BritetecWhite"),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            RightButtonLabel.Clicked += RightButton_Clicked;
            RightButtonLabel.SetBinding(IsEnabledProperty, new Binding("IsRightButtonEnabled"));

            var commonStates = new VisualStateGroup { Name = "CommonStates" };
            var normalState = new VisualState { Name = "Normal" };
            normalState.Setters.Add(new Setter { Property = OpacityProperty, Value = 1d });
            commonStates.States.Add(normalState);
            var disabledState = new VisualState { Name = "Disabled" };
            disabledState.Setters.Add(new Setter { Property = OpacityProperty, Value = 0.5 });
            commonStates.States.Add(disabledState);
            VisualStateManager.GetVisualStateGroups(RightButtonLabel).Add(commonStates);

            RightButtonLayout.Children.Add(RightButtonLabel);
            NavBar.Children.Add(RightButtonLayout);

            // Sync progress
            syncingBar = new StackLayout
            {
                Spacing = 0
            };
            Grid.SetRow(syncingBar, 1);
            Grid.SetColumnSpan(syncingBar, 4);

            sfSyncBar = new SfLinearProgressBar
            {
                AutomationId = GetAutomationId("SyncProgressBar"),
                CornerRadius = 4,
                EasingEffect = EasingEffects.CubicOut,
                HeightRequest = 5,
                IndeterminateAnimationDuration = 4500,
                IndeterminateIndicatorWidth = 0.5,
                IsIndeterminate = true,
                ProgressColor = GetResource<Color>("BritetecBlueLight"),
                TrackColor = GetResource<Color>("BritetecAluminum"),
                TrackHeight = 5,
                VerticalOptions = LayoutOptions.End
            };
            syncingBar.Children.Add(sfSyncBar);
            NavBar.Children.Add(syncingBar);

            greenBar = new StackLayout
            {
                BackgroundColor = GetResource<Color>("BritetecGreen700"),
                IsVisible = false
            };
            Grid.SetRow(greenBar, 1);
            Grid.SetColumnSpan(greenBar, 4);
            NavBar.Children.Add(greenBar);

            Content = NavBar;
        }

        /// <summary>
        /// Throws if the key is missing from the application resources, and the cast throws if the
        /// stored value has a different type.
        /// </summary>
        private static T GetResource<T>(string key)
        {
            // Requires Application.Current to be set and its resources loaded, so the bar can only
            // be built after the application object exists.
            return (T)Application.Current.Resources[key];
        }

        /// <summary>
        /// Resolves automation ids through the same markup extension used in XAML, passing no
        /// service provider.
        /// </summary>
        private static string GetAutomationId(string key)
        {
            // A new extension is created for each lookup, with Text holding the key to resolve.
            var extension = new IxroTraAutomationIdsExtension { Text = key };
            // Calling through IMarkupExtension reaches ProvideValue however it is implemented.
            // Passing a null service provider means the extension must not need one, and the
            // string cast throws if it returns anything else.
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }

        /// <summary>
        /// Picks the value for the running platform; on any platform other than Android, UWP or iOS
        /// it returns default(T), such as a zero Thickness or a null reference.
        /// </summary>
        private static T OnPlatformValue<T>(T android, T uwp, T ios)
        {
            // Device.RuntimePlatform is compared with the Device.Android, Device.UWP and
            // Device.iOS constants. Example: leftIconMargin passes (10,0,0,0), (15,0,0,0) and
            // (10,0,0,0), so UWP gets a 15-unit left inset and Android and iOS get 10.
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    return android;
                case Device.UWP:
                    return uwp;
                case Device.iOS:
                    return ios;
                default:
                    return default(T);
            }
        }

        #endregion


        #region OnIsRightButtonEnabledChanged

        /// <summary>
        /// Applies to both the image and the label versions of the right button so they stay in
        /// step.
        /// </summary>
        private static void OnIsRightButtonEnabledChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            // The pattern match skips any bindable that is not a bar. The bool cast assumes the
            // property is registered with a bool type, and unboxing a null would throw.
            if (bindable is TeamNavigationBar bar)
            {
                var isRightButtonEnabled = (bool)newvalue;

                bar.RightButtonImage.IsEnabled = isRightButtonEnabled;
                bar.RightButtonLabel.IsEnabled = isRightButtonEnabled;
            }
        }

        #endregion

        #region OnIsSecondaryRightButtonEnabled

        /// <summary>
        /// Keeps the secondary image and label buttons enabled or disabled together.
        /// </summary>
        private static void OnIsSecondaryRightButtonEnabledChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TeamNavigationBar bar)
            {
                var isSecondaryRightButtonEnabled = (bool) newValue;

                bar.SecondaryRightButtonImage.IsEnabled = isSecondaryRightButtonEnabled;
                bar.SecondaryRightButtonLabel.IsEnabled = isSecondaryRightButtonEnabled;
            }

        }

        #endregion

        #region Command Binding Handlers

        #region OnHamburgerMenuCommandPropertyChanged

        /// <summary>
        /// Unlike the right-button handlers, a null here does clear the stored command.
        /// </summary>
        private static void OnHamburgerMenuCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TeamNavigationBar bar)
            {
                bar.mHamburgerMenuCommand = (Command)newValue;
            }
        }

        #endregion

        #region OnBackCommandPropertyChanged

        private static void OnBackCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TeamNavigationBar bar)
            {
                // There is no null check, so clearing BackCommand also clears mBackCommand, unlike
                // the right-button handlers.
                bar.mBackCommand = (Command)newValue;
            }
        }

        #endregion

        #region OnCloseCommandPropertyChanged

        private static void OnCloseCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TeamNavigationBar bar)
            {
                // Follows CloseCommand, including null. CloseButton itself binds CloseCommand on
                // this bar, so tapping it does not depend on this copy.
                bar.mCloseCommand = (Command)newValue;
            }
        }

        #endregion

        #region OnMenuPageCommandPropertyChanged

        /// <summary>
        /// Stores ShowMenuPageCommand into mRightButtonCommand. A null value is ignored, so
        /// clearing the binding leaves the previous command in place.
        /// </summary>
        private static void OnMenuPageCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is TeamNavigationBar bar))
            {
                return;
            }

            if (newValue == null)
            {
                return;
            }

            // The cast assumes a Command. A value of another type would throw here rather than
            // being skipped like a null.
            bar.mRightButtonCommand = (Command)newValue;
        }

        #endregion

        #region OnRightButtonCommandPropertyChanged

        /// <summary>
        /// A null value is ignored, so the last non-null command stays stored; this field is
        /// shared with ShowMenuPageCommand.
        /// </summary>
        private static void OnRightButtonCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is TeamNavigationBar bar))
            {
                return;
            }

            // Example: RightButtonCommand is set to A, then ShowMenuPageCommand to B, then
            // RightButtonCommand to null. The field ends up holding B, because the null is dropped
            // and B was the last non-null write.
            if (newValue == null)
            {
                return;
            }

            bar.mRightButtonCommand = (Command) newValue;
        }

        #endregion

        #region OnSecondaryRightButtonCommandPropertyChanged

        /// <summary>
        /// A null value is ignored, so clearing the binding leaves the previous command stored.
        /// </summary>
        private static void OnSecondaryRightButtonCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is TeamNavigationBar bar))
            {
                return;
            }

            if (newValue == null)
            {
                return;
            }

            // The stored command is instance state, so each bar keeps its own secondary command.
            bar.mSecondaryRightButtonCommand = (Command) newValue;
        }

        #endregion

        #endregion

        #region Bindable Property Value Changed Handlers

        #region OnIsBackButtonVisibleChanged

        /// <summary>
        /// Shows or hides the back button together with its icon, since they are separate views
        /// stacked in the same cell.
        /// </summary>
        private static void OnIsBackButtonVisibleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TeamNavigationBar bar)
            {
                bar.BackButton.IsVisible = (bool) newValue;
                bar.BackButtonImage.IsVisible = (bool) newValue;
            }
        }

        #endregion

        #region OnIsCloseButtonVisibleChanged

        /// <summary>
        /// Visibility set here can be overridden later by the menu-mode and close-mode handlers,
        /// which write the same two views.
        /// </summary>
        private static void OnIsCloseButtonVisibleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TeamNavigationBar bar)
            {
                bar.CloseButton.IsVisible = (bool)newValue;
                bar.CloseButtonImage.IsVisible = (bool)newValue;
            }
        }

        #endregion

        #region OnSecondaryRightButtonImageSourcePropertyChanged

        private static void OnSecondaryRightButtonImageSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is TeamNavigationBar bar))
            {
                return;
            }

            // The string goes through ImageSource's implicit conversion. That conversion produces
            // a file source, or a URI source for an absolute non-file URI.
            bar.SecondaryRightButtonImage.ImageSource = (string)newValue;
        }

        #endregion

        #region OnSecondaryRightButtonTextPropertyChanged

        private static void OnSecondaryRightButtonTextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is TeamNavigationBar bar))
            {
                return;
            }

            // Text goes only to the label-style button. With both text and image set, the two
            // buttons sit side by side in the horizontal layout.
            bar.SecondaryRightButtonLabel.Text = (string)newValue;
        }

        #endregion

        #region OnRightButtonImageSourcePropertyChanged

        private static void OnRightButtonImageSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is TeamNavigationBar bar))
            {
                return;
            }

            // Uses the same string-to-ImageSource conversion as the secondary image button.
            bar.RightButtonImage.ImageSource = (string)newValue;
        }

        #endregion

        #region OnRightButtonTextPropertyChanged

        private static void OnRightButtonTextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is TeamNavigationBar bar))
            {
                return;
            }

            // Only RightButtonLabel receives text. RightButtonImage keeps its image, so setting
            // both shows both.
            bar.RightButtonLabel.Text = (string)newValue;
        }

        #endregion

        #region OnIsChangeTaskEnabledPropertyChanged

        /// <summary>
        /// Disables only the caret icon; the tap recognizer on the title layout is unaffected.
        /// </summary>
        private static void OnIsChangeTaskEnabledPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TeamNavigationBar bar)
            {
                bar.TitleChangeDropdown.IsEnabled = (bool)newValue;
            }
        }

        #endregion

        /// <summary>
        /// Only the touch button is disabled; the icon under it keeps its look.
        /// </summary>
        private static void OnIsBackButtonEnabledChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TeamNavigationBar bar)
            {
                bar.BackButton.IsEnabled = (bool)newValue;
            }
        }

        private static void OnIsCloseButtonEnabledChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TeamNavigationBar bar)
            {
                // Only CloseButton is touched. Because it has a bound command, its effective
                // enabled state can also be pulled down by that command's CanExecute.
                bar.CloseButton.IsEnabled = (bool)newValue;
            }
        }

        private static void OnIsMenuButtonEnabledChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TeamNavigationBar bar)
            {
                // MenuButton has no bound command, so this flag alone decides whether its Clicked
                // event can fire.
                bar.MenuButton.IsEnabled = (bool)newValue;
            }
        }

        #region OnIsRightButtonVisiblePropertyChanged

        /// <summary>
        /// The layout itself stays in the grid; only its two buttons are hidden, so the fixed
        /// 72-unit column keeps its width.
        /// </summary>
        private static void OnIsRightButtonVisiblePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is TeamNavigationBar bar))
            {
                return;
            }

            // Both buttons take the same value, so the image and text variants always show or hide
            // together.
            bar.RightButtonImage.IsVisible = (bool)newValue;
            bar.RightButtonLabel.IsVisible = (bool)newValue;
        }

        #endregion

        #region OnIsSecondaryRightButtonVisible

        /// <summary>
        /// Hides both secondary buttons; column 2 is auto-sized, so it can collapse when both are
        /// hidden.
        /// </summary>
        private static void OnIsSecondaryRightButtonVisiblePropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (!(bindable is TeamNavigationBar bar))
            {
                return;
            }

            // The same flag goes to both secondary buttons, matching how the enabled handler
            // treats them.
            var isSecondaryRightButtonVisible = (bool)newvalue;
            bar.SecondaryRightButtonImage.IsVisible = isSecondaryRightButtonVisible;
            bar.SecondaryRightButtonLabel.IsVisible = isSecondaryRightButtonVisible;

        }

        #endregion

        #region OnIsChangeTaskVisible

        /// <summary>
        /// Only toggles the caret icon; the tap recognizer sits on the surrounding title layout, so
        /// the title can still be tapped while the caret is hidden.
        /// </summary>
        private static void OnIsChangeTaskModalVisibleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TeamNavigationBar bar)
            {
                bar.TitleChangeDropdown.IsVisible = (bool)newValue;
            }
        }

        #endregion

        #region OnNavigationBarInMenuModeChanged

        /// <summary>
        /// Mirrors the value into the static mNavigationBarInMenuMode. Turning menu mode on hides
        /// the menu button and shows the close button; turning it off shows the menu button again
        /// and lets the close button follow the last stored close-mode value rather than simply
        /// hiding it. Because the stored fields are static, a change on one bar instance is seen by
        /// every other instance.
        /// </summary>
        private static void OnNavigationBarInMenuModeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is TeamNavigationBar bar))
            {
                return;
            }

            // The new value is written before the branch, so both branches read it. The static
            // write does not change other bars' views until their own handlers run.
            mNavigationBarInMenuMode = (bool)newValue;

            if (mNavigationBarInMenuMode)
            {
                // In this branch the flag is true, so negating it hides the menu pair, and the
                // direct value shows the close pair.
                bar.MenuButton.IsVisible = !mNavigationBarInMenuMode;
                bar.MenuButtonImage.IsVisible = !mNavigationBarInMenuMode;

                bar.CloseButton.IsVisible = mNavigationBarInMenuMode;
                bar.CloseButtonImage.IsVisible = mNavigationBarInMenuMode;
            }
            else
            {
                // Here the flag is false, so the negation makes the menu pair visible again.
                bar.MenuButton.IsVisible = !mNavigationBarInMenuMode;
                bar.MenuButtonImage.IsVisible = !mNavigationBarInMenuMode;

                // Example: close mode is set to true on any bar, then menu mode goes true and then
                // false on this bar. At the false step both the menu pair and the close pair are
                // visible, because the shared close-mode value is still true.
                bar.CloseButton.IsVisible = mNavigationBarInCloseMode;
                bar.CloseButtonImage.IsVisible = mNavigationBarInCloseMode;
            }
        }

        #endregion

        #region OnNavigationBarInCloseModeChanged

        /// <summary>
        /// Mirrors the value into the static mNavigationBarInCloseMode, which
        /// OnNavigationBarInMenuModeChanged reads when menu mode turns off, so close mode must be
        /// set before menu mode is cleared for the close button to come back in the right state.
        /// Turning close mode on hides the menu button and icon and shows the close button and
        /// icon; turning it off reverses both.
        /// </summary>
        private static void OnNavigationBarInCloseModeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is TeamNavigationBar bar))
            {
                return;
            }

            // The static write outlives this instance and is what any bar's later menu-mode-off
            // step reads.
            mNavigationBarInCloseMode = (bool)newValue;

            // Only the menu and close pairs change here. If IsBackButtonVisible is also true, the
            // back pair remains visible in the same column 0 cell.
            bar.MenuButton.IsVisible = !mNavigationBarInCloseMode;
            bar.MenuButtonImage.IsVisible = !mNavigationBarInCloseMode;

            bar.CloseButton.IsVisible = mNavigationBarInCloseMode;
            bar.CloseButtonImage.IsVisible = mNavigationBarInCloseMode;
        }

        #endregion

        #region OnTitleTextPropertyChanged

        private static void OnTitleTextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is TeamNavigationBar bar))
            {
                return;
            }
        }

        #endregion

        #region OnSubtitleTextPropertyChanged

        private static void OnSubtitleTextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is TeamNavigationBar bar))
            {
                return;
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
