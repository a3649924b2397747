// Stand-in for Syncfusion.Maui.ProgressBar's SfLinearProgressBar (the package is not served; the app uses
// it as an indeterminate bar): a track in TrackFill along which, while IsIndeterminate, an indicator in
// ProgressFill of IndeterminateIndicatorWidthFactor of the width runs for as long as the bar is shown.
namespace Syncfusion.Maui.ProgressBar;

public enum ProgressBarAnimationEasing
{
    Linear,
    SinIn,
    SinOut,
    SinInOut,
    CubicIn,
    CubicOut,
    CubicInOut,
}

public partial class SfLinearProgressBar : ContentView
{
    public static readonly BindableProperty IsIndeterminateProperty =
        BindableProperty.Create(nameof(IsIndeterminate), typeof(bool), typeof(SfLinearProgressBar), false, propertyChanged: (b, _, _) => ((SfLinearProgressBar)b).UpdateAnimation());

    public static readonly BindableProperty ProgressFillProperty =
        BindableProperty.Create(nameof(ProgressFill), typeof(Brush), typeof(SfLinearProgressBar), new SolidColorBrush(Color.FromArgb("#6750A4")), propertyChanged: (b, _, n) => ((SfLinearProgressBar)b)._bar.Background = (Brush)n);

    public static readonly BindableProperty TrackFillProperty =
        BindableProperty.Create(nameof(TrackFill), typeof(Brush), typeof(SfLinearProgressBar), new SolidColorBrush(Color.FromArgb("#E7E0EC")), propertyChanged: (b, _, n) => ((SfLinearProgressBar)b)._track.Background = (Brush)n);

    public static readonly BindableProperty TrackHeightProperty =
        BindableProperty.Create(nameof(TrackHeight), typeof(double), typeof(SfLinearProgressBar), 4d, propertyChanged: (b, _, _) => ((SfLinearProgressBar)b).UpdateBar());

    public static readonly BindableProperty ProgressCornerRadiusProperty =
        BindableProperty.Create(nameof(ProgressCornerRadius), typeof(CornerRadius), typeof(SfLinearProgressBar), default(CornerRadius), propertyChanged: (b, _, n) =>
        {
            var bar = (SfLinearProgressBar)b;
            // Here ProgressCornerRadius rounds the track as well as the indicator; Syncfusion
            // rounds the track by its own TrackCornerRadius.
            bar._bar.CornerRadius = bar._track.CornerRadius = (CornerRadius)n;
        });

    public static readonly BindableProperty AnimationEasingProperty =
        BindableProperty.Create(nameof(AnimationEasing), typeof(ProgressBarAnimationEasing), typeof(SfLinearProgressBar), ProgressBarAnimationEasing.Linear);

    public static readonly BindableProperty IndeterminateAnimationDurationProperty =
        BindableProperty.Create(nameof(IndeterminateAnimationDuration), typeof(double), typeof(SfLinearProgressBar), 3000d, propertyChanged: (b, _, _) => ((SfLinearProgressBar)b).UpdateAnimation());

    public static readonly BindableProperty IndeterminateIndicatorWidthFactorProperty =
        BindableProperty.Create(nameof(IndeterminateIndicatorWidthFactor), typeof(double), typeof(SfLinearProgressBar), 0.25d, propertyChanged: (b, _, _) => ((SfLinearProgressBar)b).UpdateBar());

    private const string AnimationName = "SfLinearProgressBarIndeterminate";
    private readonly BoxView _track = new() { HorizontalOptions = LayoutOptions.Fill };
    private readonly BoxView _bar = new() { HorizontalOptions = LayoutOptions.Start };

    public SfLinearProgressBar()
    {
        _track.Background = TrackFill;
        _bar.Background = ProgressFill;
        var grid = new Grid { VerticalOptions = LayoutOptions.Center, IsClippedToBounds = true };
        grid.Children.Add(_track);
        grid.Children.Add(_bar);
        Content = grid;
        SizeChanged += (_, _) => UpdateBar();
        PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(IsVisible) || e.PropertyName == "Window")
                UpdateAnimation();
        };
        UpdateBar();
    }

    public bool IsIndeterminate { get => (bool)GetValue(IsIndeterminateProperty); set => SetValue(IsIndeterminateProperty, value); }
    public Brush ProgressFill { get => (Brush)GetValue(ProgressFillProperty); set => SetValue(ProgressFillProperty, value); }
    public Brush TrackFill { get => (Brush)GetValue(TrackFillProperty); set => SetValue(TrackFillProperty, value); }
    public double TrackHeight { get => (double)GetValue(TrackHeightProperty); set => SetValue(TrackHeightProperty, value); }
    public CornerRadius ProgressCornerRadius { get => (CornerRadius)GetValue(ProgressCornerRadiusProperty); set => SetValue(ProgressCornerRadiusProperty, value); }
    public ProgressBarAnimationEasing AnimationEasing { get => (ProgressBarAnimationEasing)GetValue(AnimationEasingProperty); set => SetValue(AnimationEasingProperty, value); }
    public double IndeterminateAnimationDuration { get => (double)GetValue(IndeterminateAnimationDurationProperty); set => SetValue(IndeterminateAnimationDurationProperty, value); }
    public double IndeterminateIndicatorWidthFactor { get => (double)GetValue(IndeterminateIndicatorWidthFactorProperty); set => SetValue(IndeterminateIndicatorWidthFactorProperty, value); }

    private void UpdateBar()
    {
        // The indicator always takes TrackHeight here; Syncfusion sizes it by its own
        // ProgressHeight.
        _track.HeightRequest = _bar.HeightRequest = TrackHeight;
        var width = Width > 0 ? Width : 0;
        // The app's bars are all indeterminate: the indicator shows only while IsIndeterminate.
        _bar.IsVisible = IsIndeterminate;
        _bar.WidthRequest = width * Math.Clamp(IndeterminateIndicatorWidthFactor, 0, 1);
    }

    private void UpdateAnimation()
    {
        this.AbortAnimation(AnimationName);
        UpdateBar();
        if (!IsIndeterminate || !IsVisible || Handler == null)
            return;
        var easing = AnimationEasing switch
        {
            ProgressBarAnimationEasing.SinIn => Easing.SinIn,
            ProgressBarAnimationEasing.SinOut => Easing.SinOut,
            ProgressBarAnimationEasing.SinInOut => Easing.SinInOut,
            ProgressBarAnimationEasing.CubicIn => Easing.CubicIn,
            ProgressBarAnimationEasing.CubicOut => Easing.CubicOut,
            ProgressBarAnimationEasing.CubicInOut => Easing.CubicInOut,
            _ => Easing.Linear,
        };
        // The indicator runs from just left of the track to just past its right end, again and again.
        var animation = new Animation(v => _bar.TranslationX = v * (Width + _bar.Width) - _bar.Width, 0, 1, easing);
        animation.Commit(this, AnimationName, length: (uint)Math.Max(IndeterminateAnimationDuration, 1), repeat: () => IsIndeterminate && IsVisible);
    }

    protected override void OnHandlerChanged()
    {
        base.OnHandlerChanged();
        UpdateAnimation();
    }
}
