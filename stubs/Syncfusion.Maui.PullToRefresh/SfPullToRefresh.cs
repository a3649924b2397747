// Stand-in for Syncfusion.Maui.PullToRefresh's SfPullToRefresh (the package is not served): a MAUI
// RefreshView around PullableContent. A pull raises Pulling, then Refreshing and RefreshCommand, and
// IsRefreshing stays true until the app sets it back.
using System.Windows.Input;

namespace Syncfusion.Maui.PullToRefresh;

/// <summary>How the refresh indicator comes in (the app's XAML also names PullToRefresh).</summary>
public enum PullToRefreshTransitionType
{
    SlideOnTop,
    Push,
    PullToRefresh,
}

/// <summary>Whether a pull on the content refreshes (Pull) or does nothing (None).</summary>
public enum PullToRefreshInteractionMode
{
    Pull,
    None,
}

public partial class PullingEventArgs : EventArgs
{
    public PullingEventArgs(double progress)
    {
        Progress = progress;
    }

    /// <summary>How far the pull has gone, in percent of PullingThreshold.</summary>
    public double Progress { get; }

    /// <summary>Set to stop this pull from refreshing.</summary>
    public bool Cancel { get; set; }
}

[ContentProperty(nameof(PullableContent))]
public partial class SfPullToRefresh : ContentView
{
    public static readonly BindableProperty PullableContentProperty =
        BindableProperty.Create(nameof(PullableContent), typeof(View), typeof(SfPullToRefresh), propertyChanged: (b, _, n) => ((SfPullToRefresh)b)._refreshView.Content = (View)n);

    public static readonly BindableProperty IsRefreshingProperty =
        BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(SfPullToRefresh), false, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((SfPullToRefresh)b).OnIsRefreshingChanged((bool)n));

    public static readonly BindableProperty RefreshCommandProperty =
        BindableProperty.Create(nameof(RefreshCommand), typeof(ICommand), typeof(SfPullToRefresh));

    public static readonly BindableProperty ProgressColorProperty =
        BindableProperty.Create(nameof(ProgressColor), typeof(Color), typeof(SfPullToRefresh), null, propertyChanged: (b, _, n) => ((SfPullToRefresh)b)._refreshView.RefreshColor = (Color)n);

    public static readonly BindableProperty RefreshViewHeightProperty =
        BindableProperty.Create(nameof(RefreshViewHeight), typeof(double), typeof(SfPullToRefresh), 48d);

    public static readonly BindableProperty RefreshViewWidthProperty =
        BindableProperty.Create(nameof(RefreshViewWidth), typeof(double), typeof(SfPullToRefresh), 48d);

    public static readonly BindableProperty RefreshContentProperty =
        BindableProperty.Create(nameof(RefreshContent), typeof(View), typeof(SfPullToRefresh));

    /// <summary>
    /// TransitionMode is stored but never read, so SlideOnTop and Push look the same here; in
    /// Syncfusion, Push moves the content down along with the indicator.
    /// </summary>
    public static readonly BindableProperty TransitionModeProperty =
        BindableProperty.Create(nameof(TransitionMode), typeof(PullToRefreshTransitionType), typeof(SfPullToRefresh), PullToRefreshTransitionType.SlideOnTop);

    public static readonly BindableProperty InteractionModeProperty =
        BindableProperty.Create(nameof(InteractionMode), typeof(PullToRefreshInteractionMode), typeof(SfPullToRefresh), PullToRefreshInteractionMode.Pull, propertyChanged: (b, _, _) => ((SfPullToRefresh)b).UpdateEnabled());

    /// <summary>
    /// PullingThreshold is stored but never read, and RefreshView decides how far a pull must go;
    /// in Syncfusion a pull refreshes only once it reaches this distance.
    /// </summary>
    public static readonly BindableProperty PullingThresholdProperty =
        BindableProperty.Create(nameof(PullingThreshold), typeof(double), typeof(SfPullToRefresh), 120d);

    public static readonly BindableProperty SecondPullingThresholdProperty =
        BindableProperty.Create(nameof(SecondPullingThreshold), typeof(double), typeof(SfPullToRefresh), 0d);

    public static readonly BindableProperty RetractAnimationDurationProperty =
        BindableProperty.Create(nameof(RetractAnimationDuration), typeof(int), typeof(SfPullToRefresh), 250);

    public static readonly BindableProperty ShowProgressBarProperty =
        BindableProperty.Create(nameof(ShowProgressBar), typeof(bool), typeof(SfPullToRefresh), true);

    private readonly RefreshView _refreshView = new();
    private bool _syncing;

    public SfPullToRefresh()
    {
        _refreshView.Refreshing += OnRefreshViewRefreshing;
        PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(IsEnabled))
                UpdateEnabled();
        };
        Content = _refreshView;
    }

    public View PullableContent { get => (View)GetValue(PullableContentProperty); set => SetValue(PullableContentProperty, value); }
    public bool IsRefreshing { get => (bool)GetValue(IsRefreshingProperty); set => SetValue(IsRefreshingProperty, value); }
    public ICommand RefreshCommand { get => (ICommand)GetValue(RefreshCommandProperty); set => SetValue(RefreshCommandProperty, value); }
    public Color ProgressColor { get => (Color)GetValue(ProgressColorProperty); set => SetValue(ProgressColorProperty, value); }
    public double RefreshViewHeight { get => (double)GetValue(RefreshViewHeightProperty); set => SetValue(RefreshViewHeightProperty, value); }
    public double RefreshViewWidth { get => (double)GetValue(RefreshViewWidthProperty); set => SetValue(RefreshViewWidthProperty, value); }
    public View RefreshContent { get => (View)GetValue(RefreshContentProperty); set => SetValue(RefreshContentProperty, value); }
    public PullToRefreshTransitionType TransitionMode { get => (PullToRefreshTransitionType)GetValue(TransitionModeProperty); set => SetValue(TransitionModeProperty, value); }
    public PullToRefreshInteractionMode InteractionMode { get => (PullToRefreshInteractionMode)GetValue(InteractionModeProperty); set => SetValue(InteractionModeProperty, value); }
    public double PullingThreshold { get => (double)GetValue(PullingThresholdProperty); set => SetValue(PullingThresholdProperty, value); }
    public double SecondPullingThreshold { get => (double)GetValue(SecondPullingThresholdProperty); set => SetValue(SecondPullingThresholdProperty, value); }
    public int RetractAnimationDuration { get => (int)GetValue(RetractAnimationDurationProperty); set => SetValue(RetractAnimationDurationProperty, value); }
    public bool ShowProgressBar { get => (bool)GetValue(ShowProgressBarProperty); set => SetValue(ShowProgressBarProperty, value); }

    /// <summary>Raised while the content is pulled; setting Cancel stops the refresh.</summary>
    public event EventHandler<PullingEventArgs> Pulling;

    /// <summary>Raised when a pull starts a refresh.</summary>
    public event EventHandler Refreshing;

    /// <summary>Pulling refreshes only while the control is enabled and its InteractionMode is Pull.</summary>
    private void UpdateEnabled()
    {
        _refreshView.IsEnabled = IsEnabled && InteractionMode == PullToRefreshInteractionMode.Pull;
    }

    private void OnRefreshViewRefreshing(object sender, EventArgs e)
    {
        if (_syncing)
            return;
        // Pulling is raised once, with Progress fixed at 100, and only after RefreshView has
        // already started refreshing. Syncfusion raises it again and again while the pull moves,
        // with Progress growing as the pull goes on.
        var pulling = new PullingEventArgs(100);
        Pulling?.Invoke(this, pulling);
        if (pulling.Cancel)
        {
            SetRefreshViewState(false);
            return;
        }
        _syncing = true;
        try
        {
            IsRefreshing = true;
        }
        finally
        {
            _syncing = false;
        }
        Refreshing?.Invoke(this, EventArgs.Empty);
        if (RefreshCommand?.CanExecute(null) == true)
            RefreshCommand.Execute(null);
    }

    private void OnIsRefreshingChanged(bool newValue)
    {
        if (!_syncing)
            SetRefreshViewState(newValue);
    }

    private void SetRefreshViewState(bool refreshing)
    {
        _syncing = true;
        try
        {
            _refreshView.IsRefreshing = refreshing;
        }
        finally
        {
            _syncing = false;
        }
    }
}
