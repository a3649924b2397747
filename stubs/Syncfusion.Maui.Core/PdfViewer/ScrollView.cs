// Stand-in for Syncfusion.Maui.Core.Internals' SfInteractiveScrollView: a viewport over one content view that it
// scrolls (ScrollX/ScrollY) and zooms (ZoomFactor, between MinZoomFactor and MaxZoomFactor) by transforming the
// content; pans, pinches and taps on the content reach its listeners.
namespace Syncfusion.Maui.Core.Internals
{
    /// <summary>Pan and zoom options of an interactive scroll view.</summary>
    public class PanZoomListener
    {
        public PanMode PanMode { get; set; } = PanMode.Both;
        /// <summary>
        /// Stored only: this stub has no double-tap zoom, while Syncfusion's scroll view zooms on a
        /// double tap when this is true.
        /// </summary>
        public bool AllowDoubleTapZoom { get; set; } = true;
        public event EventHandler<PanEventArgs> PanUpdated;
        internal void RaisePan(PanEventArgs e) => PanUpdated?.Invoke(this, e);
    }

    /// <summary>The presenter that hosts the scroll view's content and reports taps on it.</summary>
    public class ScrollViewPresenter : ContentView
    {
        public ScrollViewPresenter()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => Tapped?.Invoke(this, new TapEventArgs(e.GetPosition(this) ?? Point.Zero, 1));
            GestureRecognizers.Add(tap);
        }

        public event EventHandler<TapEventArgs> Tapped;

        internal void RaiseTapped(Point point) => Tapped?.Invoke(this, new TapEventArgs(point, 1));
    }

    public partial class SfInteractiveScrollView : SfView
    {
        public static readonly BindableProperty ScrollXProperty = BindableProperty.Create(nameof(ScrollX), typeof(double), typeof(SfInteractiveScrollView), 0d, BindingMode.OneWayToSource);
        public static readonly BindableProperty ScrollYProperty = BindableProperty.Create(nameof(ScrollY), typeof(double), typeof(SfInteractiveScrollView), 0d, BindingMode.OneWayToSource);
        public static readonly BindableProperty ZoomFactorProperty = BindableProperty.Create(nameof(ZoomFactor), typeof(double), typeof(SfInteractiveScrollView), 1d,
            coerceValue: (b, v) => ((SfInteractiveScrollView)b).CoerceZoom((double)v), propertyChanged: (b, o, n) => ((SfInteractiveScrollView)b).OnZoomFactorChanged((double)o, (double)n));

        private View content;
        private Size? contentSize;
        private double minZoomFactor = 0.25;
        private double maxZoomFactor = 4;

        public SfInteractiveScrollView()
        {
            PresentedContent = new ScrollViewPresenter { AnchorX = 0, AnchorY = 0 };
            Children.Add(PresentedContent);
            IsClippedToBounds = true;
            var pan = new PanGestureRecognizer();
            double startX = 0, startY = 0;
            pan.PanUpdated += (s, e) =>
            {
                if (e.StatusType == GestureStatus.Started)
                {
                    startX = ScrollX;
                    startY = ScrollY;
                }
                var args = new PanEventArgs(e.StatusType, new Point(startX + e.TotalX, startY + e.TotalY), new Point(e.TotalX, e.TotalY));
                m_panZoomListener.RaisePan(args);
                OnPan?.Invoke(this, args);
                if (e.StatusType == GestureStatus.Running && m_panZoomListener.PanMode != PanMode.TouchDown)
                    ScrollTo(startX - e.TotalX, startY - e.TotalY);
            };
            GestureRecognizers.Add(pan);
            var pinch = new PinchGestureRecognizer();
            pinch.PinchUpdated += (s, e) =>
            {
                if (!AllowZoom)
                    return;
                if (e.Status == GestureStatus.Running)
                    ZoomTo(ZoomFactor * e.Scale, new Point(ScrollX, ScrollY));
                else if (e.Status == GestureStatus.Completed)
                    ZoomChangingCompleted?.Invoke(this, EventArgs.Empty);
            };
            GestureRecognizers.Add(pinch);
            SizeChanged += (s, e) =>
            {
                ClampAndApply();
                OnPropertyChanged(nameof(ViewportWidth));
                OnPropertyChanged(nameof(ViewportHeight));
            };
        }

        internal PanZoomListener m_panZoomListener = new PanZoomListener();

        public event EventHandler<PanEventArgs> OnPan;
        public event EventHandler<EventArgs> ZoomChangingCompleted;
        public event EventHandler<EventArgs> ZoomChanging;

        public ScrollViewPresenter PresentedContent { get; }

        public View Content
        {
            get => content;
            set
            {
                content = value;
                PresentedContent.Content = value;
            }
        }

        public bool AllowZoom { get; set; } = true;

        /// <summary>
        /// Stored only: this stub draws no scroll bars, unlike Syncfusion's view, which shows or
        /// hides them by these settings.
        /// </summary>
        public ScrollBarVisibility HorizontalScrollBarVisibility { get; set; } = ScrollBarVisibility.Default;

        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; } = ScrollBarVisibility.Default;

        public double ScrollX { get => (double)GetValue(ScrollXProperty); private set => SetValue(ScrollXProperty, value); }

        public double ScrollY { get => (double)GetValue(ScrollYProperty); private set => SetValue(ScrollYProperty, value); }

        public double ZoomFactor { get => (double)GetValue(ZoomFactorProperty); set => SetValue(ZoomFactorProperty, value); }

        public double MinZoomFactor
        {
            get => minZoomFactor;
            set
            {
                minZoomFactor = value;
                ZoomFactor = CoerceZoom(ZoomFactor);
            }
        }

        public double MaxZoomFactor
        {
            get => maxZoomFactor;
            set
            {
                maxZoomFactor = value;
                ZoomFactor = CoerceZoom(ZoomFactor);
            }
        }

        /// <summary>Unzoomed size of the content; null until it is known.</summary>
        public Size? ContentSize
        {
            get => contentSize;
            set
            {
                contentSize = value;
                OnPropertyChanged(nameof(ExtentSize));
                ClampAndApply();
            }
        }

        /// <summary>The scrollable size: the content size times the zoom factor.</summary>
        public Size? ExtentSize => contentSize.HasValue ? new Size(contentSize.Value.Width * ZoomFactor, contentSize.Value.Height * ZoomFactor) : null;

        public double ViewportWidth => Width > 0 ? Width : 0;

        public double ViewportHeight => Height > 0 ? Height : 0;

        /// <summary>Scrolls to the given offsets (clamped to the extent).</summary>
        public Task ScrollToAsync(double x, double y, bool animated)
        {
            // The animated flag is ignored and the offsets change at once, while Syncfusion's view
            // animates the scroll when it is true.
            ScrollTo(x, y);
            return Task.CompletedTask;
        }

        /// <summary>Zooms to the factor, keeping <paramref name="origin"/> (in extent coordinates) in place.</summary>
        public void ZoomTo(double zoomFactor, Point origin)
        {
            double old = ZoomFactor;
            double target = CoerceZoom(zoomFactor);
            if (target == old)
                return;
            double ratio = target / old;
            ZoomFactor = target;
            ScrollTo(origin.X * ratio, origin.Y * ratio);
        }

        public void ZoomTo(double zoomFactor) => ZoomTo(zoomFactor, new Point(ScrollX, ScrollY));

        protected virtual void OnScrollOffsetChanged(double scrollX, double scrollY)
        {
        }

        protected virtual void OnZoomFactorChanged(double oldValue, double newValue)
        {
            ZoomChanging?.Invoke(this, EventArgs.Empty);
            OnPropertyChanged(nameof(ExtentSize));
            ClampAndApply();
        }

        private double CoerceZoom(double value) => Math.Clamp(value, Math.Min(minZoomFactor, maxZoomFactor), Math.Max(minZoomFactor, maxZoomFactor));

        private void ScrollTo(double x, double y)
        {
            Size extent = ExtentSize ?? Size.Zero;
            double maxX = Math.Max(0, extent.Width - ViewportWidth);
            double maxY = Math.Max(0, extent.Height - ViewportHeight);
            double newX = double.IsNaN(x) ? 0 : Math.Clamp(x, 0, maxX);
            double newY = double.IsNaN(y) ? 0 : Math.Clamp(y, 0, maxY);
            bool changed = newX != ScrollX || newY != ScrollY;
            ScrollX = newX;
            ScrollY = newY;
            Apply();
            if (changed)
                OnScrollOffsetChanged(newX, newY);
        }

        private void ClampAndApply() => ScrollTo(ScrollX, ScrollY);

        private void Apply()
        {
            PresentedContent.Scale = ZoomFactor;
            PresentedContent.TranslationX = -ScrollX;
            PresentedContent.TranslationY = -ScrollY;
            if (contentSize.HasValue)
            {
                PresentedContent.WidthRequest = contentSize.Value.Width;
                PresentedContent.HeightRequest = contentSize.Value.Height;
            }
        }

        protected override Size ArrangeContent(Rect bounds)
        {
            Size size = contentSize ?? bounds.Size;
            ((IView)PresentedContent).Arrange(new Rect(0, 0, size.Width, size.Height));
            foreach (IView child in Children.Where(c => c != PresentedContent))
                child.Arrange(bounds);
            return bounds.Size;
        }
    }
}

namespace Syncfusion.Maui.Core.Internals
{
    /// <summary>Raised when a zoom gesture ends, with the resulting zoom factor.</summary>
    public class ZoomEventArgs : EventArgs
    {
        public ZoomEventArgs(double zoomFactor, Point zoomOrigin) { ZoomFactor = zoomFactor; ZoomOrigin = zoomOrigin; }
        public double ZoomFactor { get; }
        public Point ZoomOrigin { get; }
    }
}
