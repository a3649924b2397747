// Stand-in for Syncfusion.Maui.Core's SfView: a layout whose children all share its bounds (each placed by its own
// options and margin, or by AbsoluteLayout bounds when set), drawn over or under them through OnDraw, with
// semantics nodes for accessibility.
using Microsoft.Maui.Layouts;
using Syncfusion.Maui.Core.Internals;

namespace Syncfusion.Maui.Core
{
    /// <summary>Where a view's own drawing (OnDraw) goes relative to its children.</summary>
    public enum DrawingOrder
    {
        NoDraw,
        AboveContent,
        AboveContentWithTouch,
        BelowContent,
    }

    public abstract partial class SfView : Layout, IDrawable
    {
        private DrawingOrder drawingOrder = DrawingOrder.NoDraw;

        protected SfView()
        {
        }

        /// <summary>Where <see cref="OnDraw"/> paints relative to the children; setting it asks for a redraw.</summary>
        public DrawingOrder DrawingOrder
        {
            get => drawingOrder;
            set
            {
                drawingOrder = value;
                InvalidateDrawable();
            }
        }

        /// <summary>Whether children are clipped to this view's bounds.</summary>
        public bool ClipToBounds
        {
            get => IsClippedToBounds;
            set => IsClippedToBounds = value;
        }

        /// <summary>Number of times a redraw was asked for.</summary>
        internal int DrawRequests { get; private set; }

        protected override ILayoutManager CreateLayoutManager() => new SfViewLayoutManager(this);

        /// <summary>Runs the action on the view's dispatcher (at once when already on it or when there is none).</summary>
        public void Dispatch(Action action)
        {
            var dispatcher = Dispatcher;
            if (dispatcher == null || !dispatcher.IsDispatchRequired)
                action();
            else
                dispatcher.Dispatch(action);
        }

        /// <summary>Asks the platform view to redraw (it calls <see cref="OnDraw"/> again).</summary>
        public void InvalidateDrawable()
        {
            DrawRequests++;
            Handler?.Invoke(nameof(IGraphicsView.Invalidate));
        }

        void IDrawable.Draw(ICanvas canvas, RectF dirtyRect)
        {
            if (DrawingOrder != DrawingOrder.NoDraw)
                OnDraw(canvas, dirtyRect);
        }

        /// <summary>Draws this view's own content.</summary>
        protected virtual void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
        }

        /// <summary>Measures the children; the default is the largest child, bounded by the constraints.</summary>
        protected virtual Size MeasureContent(double widthConstraint, double heightConstraint)
            => ((SfViewLayoutManager)LayoutManagerOrDefault).MeasureDefault(widthConstraint, heightConstraint);

        /// <summary>Arranges the children over the given size.</summary>
        protected virtual Size ArrangeContent(Rect bounds)
            => ((SfViewLayoutManager)LayoutManagerOrDefault).ArrangeDefault(bounds);

        private ILayoutManager layoutManager;

        private ILayoutManager LayoutManagerOrDefault => layoutManager ??= new SfViewLayoutManager(this);

        /// <summary>Accessibility nodes of the view; the default has none.</summary>
        protected virtual List<SemanticsNode> GetSemanticsNodesCore(double width, double height) => new List<SemanticsNode>();

        internal List<SemanticsNode> GetSemanticsNodes(double width, double height) => GetSemanticsNodesCore(width, height);

        /// <summary>Asks for the semantics nodes to be read again.</summary>
        protected void InvalidateSemantics()
        {
            InvalidateMeasure();
        }

        private sealed class SfViewLayoutManager : ILayoutManager
        {
            private readonly SfView view;

            internal SfViewLayoutManager(SfView view) => this.view = view;

            public Size Measure(double widthConstraint, double heightConstraint) => view.MeasureContent(widthConstraint, heightConstraint);

            public Size ArrangeChildren(Rect bounds) => view.ArrangeContent(bounds);

            internal Size MeasureDefault(double widthConstraint, double heightConstraint)
            {
                double width = 0, height = 0;
                foreach (IView child in view.Children)
                {
                    if (child.Visibility == Visibility.Collapsed)
                        continue;
                    Size size = child.Measure(widthConstraint, heightConstraint);
                    width = Math.Max(width, size.Width);
                    height = Math.Max(height, size.Height);
                }

                width = double.IsInfinity(widthConstraint) ? width : Math.Max(width, view.WidthRequest >= 0 ? view.WidthRequest : widthConstraint);
                height = double.IsInfinity(heightConstraint) ? height : Math.Max(height, view.HeightRequest >= 0 ? view.HeightRequest : heightConstraint);
                return new Size(width, height);
            }

            internal Size ArrangeDefault(Rect bounds)
            {
                foreach (IView child in view.Children)
                {
                    if (child.Visibility == Visibility.Collapsed)
                        continue;
                    if (child is BindableObject bindable && bindable.IsSet(AbsoluteLayout.LayoutBoundsProperty))
                    {
                        // An auto-sized child fills the rest of the view from its position.
                        Rect rect = AbsoluteLayout.GetLayoutBounds(bindable);
                        double w = rect.Width < 0 ? Math.Max(child.DesiredSize.Width, bounds.Width - rect.X) : rect.Width;
                        double h = rect.Height < 0 ? Math.Max(child.DesiredSize.Height, bounds.Height - rect.Y) : rect.Height;
                        child.Arrange(new Rect(bounds.X + rect.X, bounds.Y + rect.Y, w, h));
                    }
                    else
                    {
                        child.Arrange(bounds);
                    }
                }

                return bounds.Size;
            }
        }
    }

    /// <summary>A node exposed to accessibility services: its bounds and spoken text.</summary>
    public class SemanticsNode
    {
        public int Id { get; set; }
        public Rect Bounds { get; set; }
        public string Text { get; set; }
        public bool IsTouchEnabled { get; set; }
        public Action<SemanticsNode> OnClick { get; set; }
    }
}
