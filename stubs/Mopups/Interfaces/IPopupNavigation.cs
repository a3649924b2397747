// Stand-in for Mopups' IPopupNavigation and IPopupAnimation (the package is not served).
using Mopups.Pages;

namespace Mopups.Interfaces;

public partial interface IPopupNavigation
{
    /// <summary>The popups shown, the last one on top.</summary>
    IReadOnlyList<PopupPage> PopupStack { get; }

    Task PushAsync(PopupPage page, bool animate = true);
    Task PopAsync(bool animate = true);
    Task PopAllAsync(bool animate = true);
    Task RemovePageAsync(PopupPage page, bool animate = true);
}

public partial interface IPopupAnimation
{
    void Preparing(View content, PopupPage page);
    void Disposing(View content, PopupPage page);
    Task Appearing(View content, PopupPage page);
    Task Disappearing(View content, PopupPage page);
}
