// Stand-in for Mopups' ScaleAnimation (the package is not served): the popup's content moves in from
// PositionIn (and out to PositionOut) while scaling, over DurationIn / DurationOut milliseconds.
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
    public uint DurationIn { get; set; } = 200;
    public uint DurationOut { get; set; } = 200;
    public MoveAnimationOptions PositionIn { get; set; } = MoveAnimationOptions.Center;
    public MoveAnimationOptions PositionOut { get; set; } = MoveAnimationOptions.Center;
    public double ScaleIn { get; set; } = 0.8;
    public double ScaleOut { get; set; } = 0.8;
    public Easing EasingIn { get; set; } = Easing.SinOut;
    public Easing EasingOut { get; set; } = Easing.SinIn;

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
        content.Scale = ScaleIn;
        content.Opacity = 1;
        await Task.WhenAll(
            content.TranslateToAsync(0, 0, DurationIn, EasingIn),
            content.ScaleToAsync(1, DurationIn, EasingIn));
    }

    public async Task Disappearing(View content, PopupPage page)
    {
        var (x, y) = Offset(PositionOut, page);
        await Task.WhenAll(
            content.TranslateToAsync(x, y, DurationOut, EasingOut),
            content.ScaleToAsync(ScaleOut, DurationOut, EasingOut));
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
