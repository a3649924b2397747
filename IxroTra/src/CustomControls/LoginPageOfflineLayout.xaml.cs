/*
 * Backs a MAUI placeholder control for the login page's offline state with bindable properties for
 * its title, text, image, reload button and retry command. Each public property only wraps
 * GetValue and SetValue on its static BindableProperty, so bindings and code read and write the
 * same stored value. The constructor builds the XAML-declared content.
 */
using System.Windows.Input;

namespace IxroTra.CustomControls;

public partial class LoginPageOfflineLayout
{
    /// <summary>
    /// Defaults to false, so the reload button is hidden unless set. TwoWay means a bound source
    /// also receives values set on the control.
    /// </summary>
    public static readonly BindableProperty IsReloadButtonVisibleProperty = BindableProperty.Create(
        nameof(IsReloadButtonVisible), typeof(bool), typeof(LoginPageOfflineLayout), false, BindingMode.TwoWay);

    /// <summary>
    /// Defaults to true, the opposite of the reload button, so the image shows unless turned off.
    /// </summary>
    public static readonly BindableProperty IsImageVisibleProperty = BindableProperty.Create(
        nameof(IsImageVisible), typeof(bool), typeof(LoginPageOfflineLayout), true, BindingMode.TwoWay);

    public static readonly BindableProperty PlaceholderTextAlignmentProperty = BindableProperty.Create(
        nameof(PlaceholderTextAlignment), typeof(TextAlignment), typeof(LoginPageOfflineLayout),
        TextAlignment.Center, BindingMode.TwoWay);

    /// <summary>
    /// Despite its name, this holds an ImageSource, not a file name, and defaults to null.
    /// </summary>
    public static readonly BindableProperty ImageNameProperty = BindableProperty.Create(
        nameof(ImageName), typeof(ImageSource), typeof(LoginPageOfflineLayout), default(ImageSource),
        BindingMode.OneWay);

    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(LoginPageOfflineLayout), null, BindingMode.OneWay);

    public static readonly BindableProperty TextProperty = BindableProperty.Create(
        nameof(Text), typeof(string), typeof(LoginPageOfflineLayout), null, BindingMode.OneWay);

    public static readonly BindableProperty ReloadTextProperty = BindableProperty.Create(
        nameof(ReloadButtonText), typeof(string), typeof(LoginPageOfflineLayout), null, BindingMode.OneWay);

    /// <summary>
    /// A default of -1.0 matches the value MAUI uses for a size request that is not set. The same
    /// holds for ImageWidthProperty.
    /// </summary>
    public static readonly BindableProperty ImageHeightProperty = BindableProperty.Create(
        nameof(ImageHeight), typeof(double), typeof(LoginPageOfflineLayout), -1.0, BindingMode.OneWay);

    public static readonly BindableProperty ImageWidthProperty = BindableProperty.Create(
        nameof(ImageWidth), typeof(double), typeof(LoginPageOfflineLayout), -1.0, BindingMode.OneWay);

    /// <summary>
    /// No binding mode is given, so BindableProperty.Create uses its default of OneWay.
    /// </summary>
    public static readonly BindableProperty RetryCommandProperty = BindableProperty.Create(
        nameof(RetryCommand), typeof(ICommand), typeof(LoginPageOfflineLayout), null);

    public bool IsReloadButtonVisible
    {
        // The cast only succeeds while the stored value stays a bool, the type given at
        // registration.
        get => (bool)GetValue(IsReloadButtonVisibleProperty);
        set => SetValue(IsReloadButtonVisibleProperty, value);
    }

    public bool IsImageVisible
    {
        get => (bool)GetValue(IsImageVisibleProperty);
        set => SetValue(IsImageVisibleProperty, value);
    }

    public TextAlignment PlaceholderTextAlignment
    {
        get => (TextAlignment)GetValue(PlaceholderTextAlignmentProperty);
        set => SetValue(PlaceholderTextAlignmentProperty, value);
    }

    public ImageSource ImageName
    {
        get => (ImageSource)GetValue(ImageNameProperty);
        set => SetValue(ImageNameProperty, value);
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public string ReloadButtonText
    {
        get => (string)GetValue(ReloadTextProperty);
        set => SetValue(ReloadTextProperty, value);
    }

    public double ImageHeight
    {
        get => (double)GetValue(ImageHeightProperty);
        set => SetValue(ImageHeightProperty, value);
    }

    public double ImageWidth
    {
        get => (double)GetValue(ImageWidthProperty);
        set => SetValue(ImageWidthProperty, value);
    }

    /// <summary>
    /// Null by default, so a caller that runs the retry must check for null first.
    /// </summary>
    public ICommand RetryCommand
    {
        get => (ICommand)GetValue(RetryCommandProperty);
        set => SetValue(RetryCommandProperty, value);
    }

    public LoginPageOfflineLayout()
    {
        // Builds the children declared in the XAML part of this partial class.
        InitializeComponent();
    }
}
