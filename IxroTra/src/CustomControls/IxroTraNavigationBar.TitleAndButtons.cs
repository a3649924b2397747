using System.Windows.Input;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Handlers;
using IxroTra.Commons.Enums;
using IxroTra.Helpers;

namespace IxroTra.CustomControls;

public partial class IxroTraNavigationBar : ContentView, IDisposable
{
    /// <summary>
    /// Content display mode property.
    /// </summary>
    public static readonly BindableProperty ContentDisplayModeProperty =
        BindableProperty.Create(nameof(ContentDisplayMode), typeof(ContentDisplayMode), typeof(IxroTraNavigationBar),
            ContentDisplayMode.Default,
            propertyChanged: OnContentDisplayModePropertyChanged);

    /// <summary>
    /// Page mode property.
    /// </summary>
    public static readonly BindableProperty PageModeProperty =
        BindableProperty.Create(nameof(PageMode), typeof(PageMode), typeof(IxroTraNavigationBar),
            PageMode.Default,
            propertyChanged: OnPageModePropertyChanged);

    /// <summary>
    /// Page title property.
    /// </summary>
    public static readonly BindableProperty PageTitleProperty =
        BindableProperty.Create(nameof(PageTitle), typeof(string), typeof(IxroTraNavigationBar), string.Empty,
            propertyChanged: OnPageTitleChanged);

    /// <summary>
    /// Visibility of the right button.
    /// </summary>
    public static readonly BindableProperty IsRightButtonVisibleProperty =
        BindableProperty.Create(nameof(IsRightButtonVisible), typeof(bool), typeof(IxroTraNavigationBar), false,
            propertyChanged: RightButtonVisibilityChanged);

    /// <summary>
    /// Visibility of the right button image.
    /// </summary>
    public static readonly BindableProperty IsRightButtonImageVisibleProperty =
        BindableProperty.Create(nameof(IsRightButtonImageVisible), typeof(bool), typeof(IxroTraNavigationBar), false,
            propertyChanged: RightButtonImageVisibilityChanged);

    /// <summary>
    /// Enabled state of the right button.
    /// </summary>
    public static readonly BindableProperty IsRightButtonEnabledProperty =
        BindableProperty.Create(nameof(IsRightButtonEnabled), typeof(bool), typeof(IxroTraNavigationBar), true,
            propertyChanged: OnRightButtonEnabledChanged);

    /// <summary>
    /// Enabled state of the right button image.
    /// </summary>
    public static readonly BindableProperty IsRightButtonImageEnabledProperty =
        BindableProperty.Create(nameof(IsRightButtonImageEnabled), typeof(bool), typeof(IxroTraNavigationBar), true,
            propertyChanged: OnRightButtonImageEnabledChanged);

    /// <summary>
    /// Image source of the right button.
    /// </summary>
    public static readonly BindableProperty RightButtonImageSourceProperty =
        BindableProperty.Create(nameof(RightButtonImageSource), typeof(string), typeof(IxroTraNavigationBar), default,
            propertyChanged: OnRightButtonImageChanged);

    /// <summary>
    /// Text of the right button.
    /// </summary>
    public static readonly BindableProperty RightButtonTextProperty =
        BindableProperty.Create(nameof(RightButtonText), typeof(string), typeof(IxroTraNavigationBar), default,
            propertyChanged: OnRightButtonTextChanged);

    /// <summary>
    /// Command to be executed when the right button is tapped/clicked.
    /// </summary>
    public static readonly BindableProperty RightButtonCommandProperty = BindableProperty.Create(
        nameof(RightButtonCommand), typeof(ICommand), typeof(IxroTraNavigationBar));

    /// <summary>
    /// Bindable Property for Syncing ProgressBar.
    /// </summary>
    public static readonly BindableProperty IsSyncingProperty = BindableProperty.Create(
        nameof(IsSyncing), typeof(bool), typeof(IxroTraNavigationBar), default(bool),
        propertyChanged: OnIsSyncingPropertyChanged);

    /// <summary>
    /// Navigation Bar Background Color.
    /// </summary>
    public static readonly BindableProperty NavBarBackgroundColorProperty = BindableProperty.Create(
        nameof(NavBarBackgroundColor), typeof(Color), typeof(IxroTraNavigationBar), Colors.White,
        propertyChanged: OnNavBarBackgroundColorChanged);

    /// <summary>
    /// Page sub title property.
    /// </summary>
    public static readonly BindableProperty PageSubTitleProperty =
        BindableProperty.Create(nameof(PageSubTitle), typeof(string), typeof(IxroTraNavigationBar), string.Empty,
            propertyChanged: OnPageSubTitleChanged);

    /// <summary>
    /// Show title dropdown property.
    /// </summary>
    public static readonly BindableProperty ShowTitleChangeDropdownProperty =
        BindableProperty.Create(nameof(ShowTitleChangeDropdown), typeof(bool), typeof(IxroTraNavigationBar), false,
            propertyChanged: OnShowTitleDropdownPropertyChanged);

    /// <summary>
    /// Close command for the custom navbar Close Button
    /// </summary>
    public static readonly BindableProperty CloseCommandProperty = BindableProperty.Create(
        nameof(CloseCommand), typeof(ICommand), typeof(IxroTraNavigationBar),
        propertyChanged: OnCloseCommandChanged);

    /// <summary>
    /// Button command for the custom navbar Title Dropdown
    /// </summary>
    public static readonly BindableProperty ChangeTitleDropdownCommandProperty = BindableProperty.Create(
        nameof(ChangeTitleDropdownCommand), typeof(ICommand), typeof(IxroTraNavigationBar));

    public IxroTraNavigationBar()
    {
        InitializeComponent();
        // Applied explicitly because a property-changed callback does not fire for the default
        // value. Without this call the XAML's initial visibilities would be used, with both the
        // menu and back buttons visible.
        SetPageMode(PageMode.Default);
        // These bindings use this control as the source so they keep working when the
        // BindingContext is a page view model. The XAML bindings on these elements resolve against
        // the BindingContext instead.
        RightButtonLabel.SetBinding(IsEnabledProperty, new Binding("IsRightButtonEnabled", source: this));
        TitleChangeDropdown.SetBinding(IsVisibleProperty, new Binding("ShowTitleChangeDropdown", source: this));
        // Native gravity can only be set once a handler exists, so it is deferred to Loaded.
        // Dispose removes this subscription.
        RightButtonLabel.Loaded += RightButtonLabelOnLoaded;
    }

    public ICommand RightButtonCommand
    {
        get => (ICommand)GetValue(RightButtonCommandProperty);
        set => SetValue(RightButtonCommandProperty, value);
    }

    public ContentDisplayMode ContentDisplayMode
    {
        get => (ContentDisplayMode)GetValue(ContentDisplayModeProperty);
        set => SetValue(ContentDisplayModeProperty, value);
    }

    public PageMode PageMode
    {
        get => (PageMode)GetValue(PageModeProperty);
        set => SetValue(PageModeProperty, value);
    }

    public string PageTitle
    {
        get => (string)GetValue(PageTitleProperty);
        set => SetValue(PageTitleProperty, value);
    }

    public bool IsRightButtonVisible
    {
        get => (bool)GetValue(IsRightButtonVisibleProperty);
        set => SetValue(IsRightButtonVisibleProperty, value);
    }

    /// <summary>
    /// Visibility of Image based Right Button.
    /// </summary>
    public bool IsRightButtonImageVisible
    {
        get => (bool)GetValue(IsRightButtonImageVisibleProperty);
        set => SetValue(IsRightButtonImageVisibleProperty, value);
    }

    /// <summary>
    /// Enabled state of the text based Right Button.
    /// </summary>
    public bool IsRightButtonEnabled
    {
        get => (bool)GetValue(IsRightButtonEnabledProperty);
        set => SetValue(IsRightButtonEnabledProperty, value);
    }

    /// <summary>
    /// Enabled state of the image based Right Button.
    /// </summary>
    public bool IsRightButtonImageEnabled
    {
        get => (bool)GetValue(IsRightButtonImageEnabledProperty);
        set => SetValue(IsRightButtonImageEnabledProperty, value);
    }

    public string RightButtonImageSource
    {
        get => (string)GetValue(RightButtonImageSourceProperty);
        set => SetValue(RightButtonImageSourceProperty, value);
    }

    public string RightButtonText
    {
        get => (string)GetValue(RightButtonTextProperty);
        set => SetValue(RightButtonTextProperty, value);
    }

    public bool IsSyncing
    {
        get => (bool)GetValue(IsSyncingProperty);
        set => SetValue(IsSyncingProperty, value);
    }

    public Color NavBarBackgroundColor
    {
        get => (Color)GetValue(NavBarBackgroundColorProperty);
        set => SetValue(NavBarBackgroundColorProperty, value);
    }

    /// <summary>
    /// Page sub title.
    /// </summary>
    public string PageSubTitle
    {
        get => (string)GetValue(PageSubTitleProperty);
        set => SetValue(PageSubTitleProperty, value);
    }

    /// <summary>
    /// Toggle to show or hide the title dropdown.
    /// </summary>
    public bool ShowTitleChangeDropdown
    {
        get => (bool)GetValue(ShowTitleChangeDropdownProperty);
        set => SetValue(ShowTitleChangeDropdownProperty, value);
    }

    /// <summary>
    /// Exposing Button Command to the user.
    /// </summary>
    public ICommand CloseCommand
    {
        get => (ICommand)GetValue(CloseCommandProperty);
        set => SetValue(CloseCommandProperty, value);
    }

    /// <summary>
    /// Exposing Button Command to the user.
    /// </summary>
    public ICommand ChangeTitleDropdownCommand
    {
        get => (ICommand)GetValue(ChangeTitleDropdownCommandProperty);
        set => SetValue(ChangeTitleDropdownCommandProperty, value);
    }

    /// <summary>
    /// Invoked whenever the content display mode changes.
    /// </summary>
    /// <param name="bindableObject">The object that is binded to this control.</param>
    /// <param name="oldValue">Old value of the property.</param>
    /// <param name="newValue">New value of the property.</param>
    private static void OnContentDisplayModePropertyChanged(BindableObject bindableObject, object oldValue,
        object newValue)
    {
        //No Code.
    }

    /// <summary>
    /// Invoked whenever the page mode changes to active/inactive.
    /// </summary>
    /// <param name="bindable"></param>
    /// <param name="oldValue">Old value of the property.</param>
    /// <param name="newValue">New value of the property.</param>
    private static void OnPageModePropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not null)
        {
            var currentStatusControl = bindable as IxroTraNavigationBar;
            currentStatusControl?.SetPageMode((PageMode)newValue);
        }
    }

    /// <summary>
    /// Invokes whenever the binded property changes.
    /// </summary>
    /// <param name="bindable">The observable object.</param>
    /// <param name="oldValue">Old value of the property.</param>
    /// <param name="newValue">New value of the property.</param>
    private static void OnPageTitleChanged(BindableObject bindable, object? oldValue, object? newValue)
    {
        if (bindable is not null)
        {
            var currentStatusControl = bindable as IxroTraNavigationBar;

            currentStatusControl!.ModalTitleLabel.Text = newValue as string;
            // The title label is always made visible, even for an empty or null title. The
            // subtitle below hides itself when empty.
            currentStatusControl.ModalTitleLabel.IsVisible = true;
        }
    }

    private static void OnCloseCommandChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // The close button runs the page's own close command (its close-with-prompt) where the
        // page gives one; otherwise the view model's CloseImageClickedCommand.
        if (newValue is ICommand command)
        {
            ((IxroTraNavigationBar)bindable).CloseButtonImage.Command = command;
        }
    }

    private static void RightButtonVisibilityChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var reactive = (IxroTraNavigationBar)bindable;
        // This toggles only the layout and the text button. The image button keeps its own
        // visibility, so an earlier image setting can still show inside the layout.
        reactive.RightButtonLayout.IsVisible = (bool)newValue;
        reactive.RightButtonLabel.IsVisible = (bool)newValue;
    }

    private static void RightButtonImageVisibilityChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var reactive = (IxroTraNavigationBar)bindable;
        reactive.RightButtonLayout.IsVisible = (bool)newValue;
        // The image and text variants share RightButtonLayout and are mutually exclusive. Setting
        // this false also hides the layout, which hides the text button even if
        // IsRightButtonVisible is true. The last of the two visibility properties to change wins.
        reactive.RightButtonLabel.IsVisible = !(bool)newValue;
        reactive.RightButtonImage.IsVisible = (bool)newValue;
    }

    private static void OnRightButtonEnabledChanged(BindableObject bindable, object? oldValue, object? newValue)
    {
        var reactive = (IxroTraNavigationBar)bindable;
        
        // The label's IsEnabled is also bound to this property in the constructor. The explicit
        // assignment plus GoToState makes sure the Disabled opacity of 0.5 is applied immediately
        // rather than waiting on the button's own state refresh.
        reactive.RightButtonLabel.IsEnabled = (bool)newValue!;
        
        var state = reactive.RightButtonLabel.IsEnabled ? "Normal" : "Disabled";
        VisualStateManager.GoToState(reactive.RightButtonLabel, state);
    }

    private static void OnRightButtonImageEnabledChanged(BindableObject bindable, object? oldValue, object? newValue)
    {
        var reactive = (IxroTraNavigationBar)bindable;
        
        // The image's opacity is driven by DataTriggers on IsRightButtonImageEnabled. GoToState
        // here only matters if the control defines Normal and Disabled visual states.
        reactive.RightButtonImage.IsEnabled = (bool)newValue!;
        
        var state = reactive.RightButtonImage.IsEnabled ? "Normal" : "Disabled";
        VisualStateManager.GoToState(reactive.RightButtonImage, state);
    }

    private static void OnRightButtonImageChanged(BindableObject bindable, object? oldValue, object? newValue)
    {
        var reactive = (IxroTraNavigationBar)bindable;
        // Setting any image source forces the right layout visible, even when it is null or the
        // visibility properties are false. Set IsRightButtonImageVisible after the source to hide
        // it again.
        reactive.RightButtonLayout.IsVisible = true;
        reactive.RightButtonImage.Source = (string)newValue!;

        reactive.SetButtonColumnWidth();
    }

    private static void OnRightButtonTextChanged(BindableObject bindable, object? oldValue, object? newValue)
    {
        var reactive = (IxroTraNavigationBar)bindable;
        
        reactive.RightButtonLabel.Text = newValue is not null && !string.IsNullOrEmpty((string)newValue)
            ? (string)newValue
            : string.Empty;

        // The image is cleared only when there is text. With an empty text the existing image
        // stays in place, so an icon-style label keeps its icon when the text is reset.
        reactive.RightButtonLabel.ImageSource =
            !string.IsNullOrEmpty(reactive.RightButtonLabel.Text) ? null : reactive.RightButtonLabel.ImageSource;

        // This writes the raw value again over the normalised one above, so a null text ends up as
        // null on the label, not as an empty string.
        reactive.RightButtonLabel.Text = (string)newValue!;
        reactive.SetButtonColumnWidth();
    }

    /// <summary>
    /// Android and iOS both return a bottom margin of 8, while other platforms return 10.
    /// </summary>
    private static Thickness GetPlatformSpecificThickness()
    {
        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            return new Thickness(0, 0, 0, 8);
        }

        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            return new Thickness(0, 0, 0, 8);
        }

        return new Thickness(0, 0, 0, 10);
    }

    /// <summary>
    /// Action to invoked when Syncing Bindable property changes.
    /// </summary>
    /// <param name="bindable">The observable object.</param>
    /// <param name="oldvalue">Old value of the property.</param>
    /// <param name="newvalue">New value of the property.</param>
    private static void OnIsSyncingPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        // Runs on the main thread because FadeTo and IsVisible changes touch native views. The
        // bindable may be set from a sync worker thread. Exceptions raised inside the animation
        // are caught and dropped, so a failed fade leaves the bars in whatever state they had
        // reached.
        MainThreadHelper.BeginInvokeOnMainThread(async () =>
        {
            try
            {
                var control = (IxroTraNavigationBar)bindable;

                // A repeated value would restart the fade and flash the green bar again. Skipping
                // equal values keeps the completion signal to a single play per true-to-false
                // transition.
                if (Equals(oldvalue, newvalue) || control?.syncingBar == null)
                {
                    return;
                }

                if ((bool)newvalue)
                {
                    // The green bar is hidden first so a new sync that starts while the previous
                    // confirmation is still fading replaces it rather than showing both strips in
                    // row 1.
                    control.greenBar.IsVisible = false;
                    control.syncingBar.IsVisible = true;
                    await control.syncingBar.FadeTo(1, 1000);
                }
                else
                {
                    control.syncingBar.IsVisible = false;
                    // Opacity is reset to 1 with a zero-length fade before the bar is shown. The
                    // previous run left it at 0, and without the reset the bar would become
                    // visible but stay transparent.
                    await control.greenBar.FadeTo(1, 0);
                    control.greenBar.IsVisible = true;
                    // The confirmation fades over 3000 ms and is then hidden, so layout and hit
                    // testing no longer see a zero-opacity bar.
                    await control.greenBar.FadeTo(0, 3000);
                    control.greenBar.IsVisible = false;
                }
            }
            catch (Exception)
            {
            }
        });
    }

    private void SetPageMode(PageMode pageMode)
    {
        switch (pageMode)
        {
            // A root page of the side menu opens the menu.
            case PageMode.Menu:
            case PageMode.Root:
            case PageMode.CreateNewWorkOrder:
                this.MenuButtonImage.IsVisible = true;
                this.BackButtonImage.IsVisible = false;
                this.CloseButtonImage.IsVisible = false;
                this.NavBar.Opacity = 1;
                break;
            // A page pushed over another (its list, detail or child page) goes back.
            case PageMode.Back:
            case PageMode.Navigate:
            case PageMode.Detail:
            case PageMode.Child:
            case PageMode.Forms:
            case PageMode.CHOOSE:
            case PageMode.PageWithOnlyTitle:
            case PageMode.BackToSelections:
            case PageMode.Derived:
            case PageMode.DatesList:
            case PageMode.EditNickname:
            case PageMode.SearchList:
            case PageMode.UpdateIsMultiSelectedValues:
                this.MenuButtonImage.IsVisible = false;
                this.BackButtonImage.IsVisible = true;
                this.CloseButtonImage.IsVisible = false;
                this.NavBar.Opacity = 1;
                break;
            // A modal, edit or add page closes (through its close-with-prompt where it has one).
            case PageMode.Close:
            case PageMode.Modal:
            case PageMode.Edit:
            case PageMode.Add:
                this.MenuButtonImage.IsVisible = false;
                this.BackButtonImage.IsVisible = false;
                this.CloseButtonImage.IsVisible = true;
                this.NavBar.Opacity = 1;
                break;
            case PageMode.Default:
                this.MenuButtonImage.IsVisible = false;
                this.BackButtonImage.IsVisible = false;
                this.CloseButtonImage.IsVisible = false;
                this.NavBar.Opacity = 1;
                break;
            case PageMode.InActive:
                this.MenuButtonImage.IsVisible = false;
                this.BackButtonImage.IsVisible = false;
                this.CloseButtonImage.IsVisible = false;
                // The inactive mode also disables the text right button through its bindable
                // property, which propagates to the label binding. Switching back to another mode
                // does not re-enable it, so callers must restore IsRightButtonEnabled themselves.
                IsRightButtonEnabled = false;
                this.NavBar.Opacity = 0.5;
                break;
            // Unlisted modes leave NavBar.Opacity unchanged, so a bar that was at 0.5 from
            // InActive stays dimmed.
            default:
                this.MenuButtonImage.IsVisible = false;
                this.BackButtonImage.IsVisible = false;
                this.CloseButtonImage.IsVisible = false;
                break;
        }
    }

    private void SetButtonColumnWidth()
    {
        _ = this.NavBar.ColumnDefinitions.Count;
    }

    private void RightButtonLabelOnLoaded(object o, EventArgs e)
    {
        // The handler may be absent or of another type. In that case the native alignment is left
        // at its platform default.
#if ANDROID
        if (this.RightButtonLabel.Handler is ButtonHandler handler)
        {
            //Force the Text Alignment of the Label to the right, vertically centered, on the Native Platform.
            handler!.PlatformView!.Gravity = Android.Views.GravityFlags.CenterVertical | Android.Views.GravityFlags.Right;
        }
#endif
    }

    /// <summary>
    /// Page sub title changes.
    /// </summary>
    /// <param name="bindable">The bindable object.</param>
    /// <param name="oldValue">Old value of the property.</param>
    /// <param name="newValue">New value of the property.</param>
    private static void OnPageSubTitleChanged(BindableObject bindable, object? oldValue, object? newValue)
    {
        if (bindable is not null)
        {
            var currentStatusControl = bindable as IxroTraNavigationBar;

            currentStatusControl!.ModalSubtitleLabel.Text = newValue as string;
            // A null or empty subtitle hides the label so its 7 and 3 point margins do not push
            // the title down.
            currentStatusControl.ModalSubtitleLabel.IsVisible = !string.IsNullOrEmpty(newValue as string);
        }
    }

    /// <summary>
    /// Show title dropdown changes.
    /// </summary>
    /// <param name="bindable">The bindable object.</param>
    /// <param name="oldvalue">Old value of the property.</param>
    /// <param name="newvalue">New value of the property.</param>
    private static void OnShowTitleDropdownPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        // The visibility is also bound in the constructor. This dispatch re-applies it on the main
        // thread, and equal values are ignored.
        MainThreadHelper.BeginInvokeOnMainThread(async () =>
        {
            var control = (IxroTraNavigationBar)bindable;

            if (Equals(oldvalue, newvalue) || control == null)
            {
                return;
            }

            control.TitleChangeDropdown.IsVisible = (bool)newvalue;
        });
    }

    /// <summary>
    /// Update background color change.
    /// </summary>
    /// <param name="bindable">The bindable object.</param>
    /// <param name="oldValue">Old value of the property.</param>
    /// <param name="newValue">New value of the property.</param>
    private static void OnNavBarBackgroundColorChanged(BindableObject bindable, object? oldValue, object? newValue)
    {
        if (bindable is not null)
        {
            var control = bindable as IxroTraNavigationBar;

            if (control is not null)
            {
                // Only the inner grid is recolored. The ContentView's own background stays at the
                // XAML static resource, so margins outside the grid keep that color.
                control.NavBar.BackgroundColor = (Color)newValue!;
            }
        }
    }

    public void Dispose()
    {
        RightButtonLabel.Loaded -= RightButtonLabelOnLoaded;
    }
}
