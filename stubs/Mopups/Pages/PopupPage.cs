// Stand-in for Mopups' PopupPage (the package is not served): a page shown over the current page (as a
// modal page) through MopupService.Instance; a background tap (SendBackgroundClick, called by the
// platform's page handler) closes it when CloseWhenBackgroundIsClicked, and its Animation plays (on a shown page,
// which has a handler to animate it) when it appears and disappears.
using Mopups.Interfaces;
using Mopups.Services;

namespace Mopups.Pages;

public partial class PopupPage : ContentPage
{
    public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
        BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

    public static readonly BindableProperty AnimationProperty =
        BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage), null);

    public PopupPage()
    {
        BackgroundColor = Color.FromArgb("#80000000");
    }

    public bool CloseWhenBackgroundIsClicked { get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty); set => SetValue(CloseWhenBackgroundIsClickedProperty, value); }
    public IPopupAnimation Animation { get => (IPopupAnimation)GetValue(AnimationProperty); set => SetValue(AnimationProperty, value); }

    /// <summary>Handles a tap on the background: closes the popup when it should.</summary>
    public async void SendBackgroundClick()
    {
        if (OnBackgroundClicked() && CloseWhenBackgroundIsClicked && MopupService.Instance.PopupStack.Contains(this))
            await MopupService.Instance.RemovePageAsync(this);
    }

    /// <summary>Returns whether a background tap may close the popup.</summary>
    protected virtual bool OnBackgroundClicked() => true;

    protected override bool OnBackButtonPressed()
    {
        if (MopupService.Instance.PopupStack.Contains(this))
        {
            _ = MopupService.Instance.RemovePageAsync(this);
            return true;
        }
        return base.OnBackButtonPressed();
    }

    internal async Task AppearingAnimation()
    {
        if (Animation != null && Content?.Handler != null)
        {
            Animation.Preparing(Content, this);
            await Animation.Appearing(Content, this);
        }
    }

    internal async Task DisappearingAnimation()
    {
        if (Animation != null && Content?.Handler != null)
        {
            await Animation.Disappearing(Content, this);
            Animation.Disposing(Content, this);
        }
    }
}
