/*
 * A reusable banner view that holds an icon, an info text, an alert text and two optional action
 * buttons, all set through bindable properties. Three of these properties have change callbacks
 * that copy the new value onto named child elements created by InitializeComponent, and they do so
 * on the main thread. The other properties have no callback, so this class itself never pushes
 * them onto a child element. The two tap handlers forward taps to whichever commands are bound.
 */
using CommunityToolkit.Maui.Converters;
using IxroTra.Helpers;
using IxroTra.Strings.XamlMarkupExtension;
using System.Windows.Input;

namespace IxroTra.CustomControls;

public partial class InfoBannerView : ContentView
{
    public static readonly BindableProperty InfoIconFilePathProperty =
                BindableProperty.Create(
                    nameof(InfoIconFilePath),
                    typeof(string),
                    typeof(InfoBannerView),
                    string.Empty);

    /// <summary>
    /// The default color comes from ColorsHelper. There is no change callback, unlike IconHeight,
    /// so this file never applies this value to a child element itself.
    /// </summary>
    public static readonly BindableProperty IconColorProperty =
        BindableProperty.Create(
            nameof(IconColor),
            typeof(Color),
            typeof(InfoBannerView),
            ColorsHelper.BritetecRed500);

    /// <summary>
    /// The default of 31 is not pushed by the callback, because a callback runs only when the value
    /// actually changes. The icon keeps its own initial size until a different value, such as 40,
    /// is set.
    /// </summary>
    public static readonly BindableProperty IconHeightProperty =
        BindableProperty.Create(
            nameof(IconHeight),
            typeof(double),
            typeof(InfoBannerView),
            defaultValue: 31d,
            propertyChanged: OnIconHeightChanged);

    public static readonly BindableProperty IconWidthProperty =
        BindableProperty.Create(
            nameof(IconWidth),
            typeof(double),
            typeof(InfoBannerView),
            defaultValue: 31d,
            propertyChanged: OnIconWidthChanged);

    /// <summary>
    /// Because the default binding mode is TwoWay, a plain binding on InfoText also writes changes
    /// made on the control back to the bound source.
    /// </summary>
    public static readonly BindableProperty InfoTextProperty =
        BindableProperty.Create(
            nameof(InfoText),
            typeof(string),
            typeof(InfoBannerView),
            propertyChanged: null,
            defaultBindingMode: BindingMode.TwoWay,
            defaultValue: string.Empty);

    /// <summary>
    /// Changes reach InfoBannerInfoText through OnInfoTextColorChanged. The initial BritetecBlack
    /// default does not, since no change has taken place.
    /// </summary>
    public static readonly BindableProperty InfoTextColorProperty =
        BindableProperty.Create(
            nameof(InfoTextColor),
            typeof(Color),
            typeof(InfoBannerView),
            ColorsHelper.BritetecBlack,
            propertyChanged: OnInfoTextColorChanged);

    /// <summary>
    /// This property uses the same TwoWay default as InfoText, so a binding writes control-side
    /// changes back to its source.
    /// </summary>
    public static readonly BindableProperty AlertInfoTextProperty =
        BindableProperty.Create(
            nameof(AlertInfoText),
            typeof(string),
            typeof(InfoBannerView),
            propertyChanged: null,
            defaultBindingMode: BindingMode.TwoWay,
            defaultValue: string.Empty);

    public static readonly BindableProperty ActionButtonTextProperty =
        BindableProperty.Create(
            nameof(ActionButtonText),
            typeof(string),
            typeof(InfoBannerView),
            string.Empty);

    /// <summary>
    /// The default is null. ActionButtonTapped checks for null, so a banner with no bound command
    /// ignores taps.
    /// </summary>
    public static readonly BindableProperty ActionButtonCommandProperty =
        BindableProperty.Create(
            nameof(ActionButtonCommand),
            typeof(ICommand),
            typeof(InfoBannerView),
            null);

    public static readonly BindableProperty SecondaryActionButtonTextProperty =
    BindableProperty.Create(
        nameof(SecondaryActionButtonText),
        typeof(string),
        typeof(InfoBannerView),
        string.Empty);

    public static readonly BindableProperty SecondaryActionButtonCommandProperty =
        BindableProperty.Create(
            nameof(SecondaryActionButtonCommand),
            typeof(ICommand),
            typeof(InfoBannerView),
            null);

    public string InfoIconFilePath
    {
        get => (string)GetValue(InfoIconFilePathProperty);
        set => SetValue(InfoIconFilePathProperty, value);
    }

    public Color IconColor
    {
        get => (Color)GetValue(IconColorProperty);
        set => SetValue(IconColorProperty, value);
    }

    public double IconHeight
    {
        get => (double)GetValue(IconHeightProperty);
        set => SetValue(IconHeightProperty, value);
    }

    public double IconWidth
    {
        get => (double)GetValue(IconWidthProperty);
        set => SetValue(IconWidthProperty, value);
    }

    public string InfoText
    {
        get => (string)GetValue(InfoTextProperty);
        set => SetValue(InfoTextProperty, value);
    }

    public Color InfoTextColor
    {
        get => (Color)GetValue(InfoTextColorProperty);
        set => SetValue(InfoTextColorProperty, value);
    }

    public string AlertInfoText
    {
        get => (string)GetValue(AlertInfoTextProperty);
        set => SetValue(AlertInfoTextProperty, value);
    }

    public string ActionButtonText
    {
        get => (string)GetValue(ActionButtonTextProperty);
        set => SetValue(ActionButtonTextProperty, value);
    }

    public ICommand ActionButtonCommand
    {
        get => (ICommand)GetValue(ActionButtonCommandProperty);
        set => SetValue(ActionButtonCommandProperty, value);
    }

    public string SecondaryActionButtonText
    {
        get => (string)GetValue(SecondaryActionButtonTextProperty);
        set => SetValue(SecondaryActionButtonTextProperty, value);
    }

    public ICommand SecondaryActionButtonCommand
    {
        get => (ICommand)GetValue(SecondaryActionButtonCommandProperty);
        set => SetValue(SecondaryActionButtonCommandProperty, value);
    }

    /// <summary>
    /// This is the static callback for IconHeightProperty. It copies the new height onto
    /// InfoBannerIcon.HeightRequest, so the icon resizes whenever IconHeight changes.
    /// </summary>
    private static void OnIconHeightChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        // The pattern match skips any other bindable type. The assignment is queued on the main
        // thread rather than run inline, so it can happen after this callback returns.
        if (bindable is InfoBannerView control)
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                // The cast is valid because the property is declared with type double.
                control.InfoBannerIcon.HeightRequest = (double)newvalue;
            });
    }

    /// <summary>
    /// This mirrors OnIconHeightChanged, but it targets the icon's WidthRequest.
    /// </summary>
    private static void OnIconWidthChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is InfoBannerView control)
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                control.InfoBannerIcon.WidthRequest = (double)newvalue;
            });
    }

    /// <summary>
    /// This copies the new color onto the InfoBannerInfoText child. The assignment is again queued
    /// on the main thread.
    /// </summary>
    private static void OnInfoTextColorChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is InfoBannerView control)
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                control.InfoBannerInfoText.TextColor = (Color)newvalue;
            });
    }

    public InfoBannerView()
    {
        InitializeComponent();
    }


    /// <summary>
    /// The bound command runs with a null parameter. CanExecute is not consulted, so the command
    /// runs even when it reports that it cannot execute.
    /// </summary>
    private void ActionButtonTapped(object sender, EventArgs e)
    {
        if (ActionButtonCommand != null)
        {
            ActionButtonCommand.Execute(null);
        }
    }

    /// <summary>
    /// This behaves like ActionButtonTapped, but it uses SecondaryActionButtonCommand. It passes a
    /// null parameter and skips the call when no command is bound.
    /// </summary>
    private void SecondaryActionButtonTapped(object sender, EventArgs e)
    {
        if (SecondaryActionButtonCommand != null)
        {
            SecondaryActionButtonCommand.Execute(null);
        }
    }
}
