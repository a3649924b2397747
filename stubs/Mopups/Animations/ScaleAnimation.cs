// Stand-in for Mopups' ScaleAnimation (the package is not served): the popup's content moves in from
// PositionIn (and out to PositionOut) while scaling, over DurationIn milliseconds each way.
using Mopups.Interfaces;
using Mopups.Pages;

namespace Mopups.Animations;

public enum MoveAnimationOptions
{
    Center,
    Left,
    Right,
    Top,
    Bottom,
}

public partial class ScaleAnimation : IPopupAnimation
{
    private const double StartScale = 0.8;

    /// <summary>Milliseconds the popup takes to come in; it goes out in the same time.</summary>
    public uint DurationIn { get; set; } = 200;
    public MoveAnimationOptions PositionIn { get; set; } = MoveAnimationOptions.Center;
    public MoveAnimationOptions PositionOut { get; set; } = MoveAnimationOptions.Center;

    public void Preparing(View content, PopupPage page)
    {
        content.Opacity = 0;
    }

    public void Disposing(View content, PopupPage page)
    {
        content.Opacity = 1;
        content.Scale = 1;
        content.TranslationX = content.TranslationY = 0;
    }

    public async Task Appearing(View content, PopupPage page)
    {
        var (x, y) = Offset(PositionIn, page);
        content.TranslationX = x;
        content.TranslationY = y;
        content.Scale = StartScale;
        content.Opacity = 1;
        await Task.WhenAll(
            content.TranslateToAsync(0, 0, DurationIn, Easing.SinOut),
            content.ScaleToAsync(1, DurationIn, Easing.SinOut));
    }

    public async Task Disappearing(View content, PopupPage page)
    {
        var (x, y) = Offset(PositionOut, page);
        await Task.WhenAll(
            content.TranslateToAsync(x, y, DurationIn, Easing.SinIn),
            content.ScaleToAsync(StartScale, DurationIn, Easing.SinIn));
    }

    private static (double X, double Y) Offset(MoveAnimationOptions position, Page page) => position switch
    {
        MoveAnimationOptions.Left => (-page.Width, 0),
        MoveAnimationOptions.Right => (page.Width, 0),
        MoveAnimationOptions.Top => (0, -page.Height),
        MoveAnimationOptions.Bottom => (0, page.Height),
        _ => (0, 0),
    };
}
