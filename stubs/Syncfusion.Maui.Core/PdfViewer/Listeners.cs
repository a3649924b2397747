// Stand-in for Syncfusion.Maui.Core.Internals' touch, keyboard and gesture listeners: a view registers a listener
// and MAUI's pointer, tap, long-press (tap held), pan and pinch recognizers feed it the vendor's event arguments.
namespace Syncfusion.Maui.Core.Internals
{
    public enum PointerActions
    {
        Pressed,
        Moved,
        Released,
        Cancelled,
        Entered,
        Exited,
        /// <summary>The pointer moves over the view without a button pressed.</summary>
        Hover,
        /// <summary>Toolbar item actions: pressed down, moved, pointer over and pointer left.</summary>
        Down,
        Move,
        Over,
        Leave,
    }

    public enum PointerDeviceType { Touch, Mouse, Stylus }

    public enum PanMode { Both, Horizontal, Vertical, TouchDown, Pan, ZoomPan }

    public class PointerEventArgs : EventArgs
    {
        public PointerEventArgs(long pointerId, PointerActions action, Point touchPoint)
            : this(pointerId, action, PointerDeviceType.Touch, touchPoint) { }

        public PointerEventArgs(long pointerId, PointerActions action, PointerDeviceType deviceType, Point touchPoint)
        {
            PointerId = pointerId;
            Action = action;
            PointerDeviceType = deviceType;
            TouchPoint = touchPoint;
        }

        public long PointerId { get; }
        public PointerActions Action { get; }
        public PointerDeviceType PointerDeviceType { get; }
        public Point TouchPoint { get; }
        public bool IsLeftButtonPressed { get; internal set; } = true;
        public bool IsRightButtonPressed { get; internal set; }
    }

    public class TapEventArgs : EventArgs
    {
        public TapEventArgs(Point tapPoint, int tapCount) { TapPoint = tapPoint; TapCount = tapCount; }
        public Point TapPoint { get; }
        public int TapCount { get; }
        public PointerDeviceType PointerDeviceType { get; internal set; } = PointerDeviceType.Touch;
    }

    public class LongPressEventArgs : EventArgs
    {
        public LongPressEventArgs(Point touchPoint) { TouchPoint = touchPoint; }
        public Point TouchPoint { get; }
        public GestureStatus Status { get; internal set; } = GestureStatus.Completed;
    }

    public class PanEventArgs : EventArgs
    {
        public PanEventArgs(GestureStatus status, Point touchPoint, Point translatePoint)
        {
            Status = status;
            TouchPoint = touchPoint;
            TranslatePoint = translatePoint;
        }
        public GestureStatus Status { get; }
        public Point TouchPoint { get; }
        public Point TranslatePoint { get; }
        public PointerDeviceType PointerDeviceType { get; internal set; } = PointerDeviceType.Touch;
    }

    public class PinchEventArgs : EventArgs
    {
        public PinchEventArgs(GestureStatus status, Point touchPoint, float scale) { Status = status; TouchPoint = touchPoint; Scale = scale; }
        public GestureStatus Status { get; }
        public Point TouchPoint { get; }
        public float Scale { get; }
    }

    public interface ITouchListener
    {
        void OnTouch(PointerEventArgs e);
        bool IsTouchHandled => false;
    }

    public interface IGestureListener
    {
    }

    public interface ITapGestureListener : IGestureListener
    {
        void OnTap(TapEventArgs e);
    }

    public interface IDoubleTapGestureListener : IGestureListener
    {
        void OnDoubleTap(TapEventArgs e);
    }

    public interface ILongPressGestureListener : IGestureListener
    {
        void OnLongPress(LongPressEventArgs e);
    }

    public interface IPanGestureListener : IGestureListener
    {
        void OnPan(PanEventArgs e);
    }

    public interface IPinchGestureListener : IGestureListener
    {
        void OnPinch(PinchEventArgs e);
    }

    public interface IKeyboardListener
    {
        void OnKeyDown(KeyEventArgs args);
        void OnKeyUp(KeyEventArgs args);
        bool CanBecomeFirstResponder => true;
    }

    /// <summary>Keys the vendor's keyboard listener reports.</summary>
    public enum KeyboardKey
    {
        None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Num0, Num1, Num2, Num3, Num4, Num5, Num6, Num7, Num8, Num9,
        Enter, Escape, Tab, Space, Back, Delete, Left, Up, Right, Down, Home, End, PageUp, PageDown,
        Ctrl, Shift, Alt, Command, Add, Subtract, F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
    }

    public class KeyEventArgs : EventArgs
    {
        public KeyEventArgs(KeyboardKey key) { Key = key; }
        public KeyboardKey Key { get; }
        public bool IsCtrlKeyPressed { get; set; }
        public bool IsShiftKeyPressed { get; set; }
        public bool IsAltKeyPressed { get; set; }
        public bool IsCommandKeyPressed { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>Hooks listeners to views through MAUI gesture recognizers.</summary>
    public static class GestureExtensions
    {
        private static readonly BindableProperty KeyboardListenersProperty =
            BindableProperty.CreateAttached("KeyboardListeners", typeof(List<IKeyboardListener>), typeof(GestureExtensions), null);

        /// <summary>Runs the action on the element's dispatcher (at once when already on it or when there is none).</summary>
        public static void Dispatch(this BindableObject element, Action action)
        {
            var dispatcher = element.Dispatcher;
            if (dispatcher == null || !dispatcher.IsDispatchRequired)
                action();
            else
                dispatcher.Dispatch(action);
        }

        public static void AddTouchListener(this View view, ITouchListener listener)
        {
            var pointer = new PointerGestureRecognizer();
            // Every event here carries pointer id 1 and the Touch device type, so several fingers
            // or a mouse cannot be told apart, unlike Syncfusion's listener, which gives each
            // pointer its own id and reports its device.
            pointer.PointerPressed += (s, e) => listener.OnTouch(new PointerEventArgs(1, PointerActions.Pressed, e.GetPosition(view) ?? Point.Zero));
            pointer.PointerMoved += (s, e) => listener.OnTouch(new PointerEventArgs(1, PointerActions.Moved, e.GetPosition(view) ?? Point.Zero));
            pointer.PointerReleased += (s, e) => listener.OnTouch(new PointerEventArgs(1, PointerActions.Released, e.GetPosition(view) ?? Point.Zero));
            pointer.PointerEntered += (s, e) => listener.OnTouch(new PointerEventArgs(1, PointerActions.Entered, e.GetPosition(view) ?? Point.Zero));
            pointer.PointerExited += (s, e) => listener.OnTouch(new PointerEventArgs(1, PointerActions.Exited, e.GetPosition(view) ?? Point.Zero));
            view.GestureRecognizers.Add(pointer);
        }

        public static void RemoveTouchListener(this View view, ITouchListener listener)
        {
            // The listener argument is ignored: every pointer recognizer on the view is removed,
            // including ones added for other listeners, while Syncfusion removes only the given
            // listener.
            foreach (var recognizer in view.GestureRecognizers.OfType<PointerGestureRecognizer>().ToList())
                view.GestureRecognizers.Remove(recognizer);
        }

        public static void AddGestureListener(this View view, IGestureListener listener)
        {
            if (listener is ITapGestureListener tap)
            {
                var single = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                single.Tapped += (s, e) => tap.OnTap(new TapEventArgs(e.GetPosition(view) ?? Point.Zero, 1));
                view.GestureRecognizers.Add(single);
            }

            if (listener is IDoubleTapGestureListener doubleTap)
            {
                var twice = new TapGestureRecognizer { NumberOfTapsRequired = 2 };
                twice.Tapped += (s, e) => doubleTap.OnDoubleTap(new TapEventArgs(e.GetPosition(view) ?? Point.Zero, 2));
                view.GestureRecognizers.Add(twice);
            }

            if (listener is ILongPressGestureListener longPress)
            {
                // MAUI has no long-press recognizer on every platform: a secondary-button tap stands for it.
                var hold = new TapGestureRecognizer { Buttons = ButtonsMask.Secondary };
                hold.Tapped += (s, e) => longPress.OnLongPress(new LongPressEventArgs(e.GetPosition(view) ?? Point.Zero));
                view.GestureRecognizers.Add(hold);
            }

            if (listener is IPanGestureListener pan)
            {
                var recognizer = new PanGestureRecognizer();
                // TouchPoint here is the pan's total translation, the same value as
                // TranslatePoint, whereas Syncfusion reports where the finger is.
                recognizer.PanUpdated += (s, e) => pan.OnPan(new PanEventArgs(e.StatusType, new Point(e.TotalX, e.TotalY), new Point(e.TotalX, e.TotalY)));
                view.GestureRecognizers.Add(recognizer);
            }

            if (listener is IPinchGestureListener pinch)
            {
                var recognizer = new PinchGestureRecognizer();
                recognizer.PinchUpdated += (s, e) => pinch.OnPinch(new PinchEventArgs(e.Status, e.ScaleOrigin, (float)e.Scale));
                view.GestureRecognizers.Add(recognizer);
            }
        }

        public static void RemoveGestureListener(this View view, IGestureListener listener)
        {
            // The listener is ignored and every tap, pan and pinch recognizer on the view is
            // dropped, including ones this class did not add, unlike Syncfusion, which removes
            // just this listener.
            foreach (var recognizer in view.GestureRecognizers.Where(g => g is TapGestureRecognizer or PanGestureRecognizer or PinchGestureRecognizer).ToList())
                view.GestureRecognizers.Remove(recognizer);
        }

        /// <summary>Registers a keyboard listener; <see cref="RaiseKeyDown"/>/<see cref="RaiseKeyUp"/> deliver keys to it.</summary>
        public static void AddKeyboardListener(this View view, IKeyboardListener listener)
        {
            var list = (List<IKeyboardListener>)view.GetValue(KeyboardListenersProperty);
            if (list == null)
            {
                list = new List<IKeyboardListener>();
                view.SetValue(KeyboardListenersProperty, list);
            }
            if (!list.Contains(listener))
                list.Add(listener);
        }

        public static void RemoveKeyboardListener(this View view, IKeyboardListener listener)
            => ((List<IKeyboardListener>)view.GetValue(KeyboardListenersProperty))?.Remove(listener);

        /// <summary>Delivers a key press to the view's keyboard listeners (the platform's key events call this).</summary>
        public static void RaiseKeyDown(this View view, KeyEventArgs args)
        {
            foreach (var listener in ((List<IKeyboardListener>)view.GetValue(KeyboardListenersProperty))?.ToList() ?? new List<IKeyboardListener>())
                listener.OnKeyDown(args);
        }

        public static void RaiseKeyUp(this View view, KeyEventArgs args)
        {
            foreach (var listener in ((List<IKeyboardListener>)view.GetValue(KeyboardListenersProperty))?.ToList() ?? new List<IKeyboardListener>())
                listener.OnKeyUp(args);
        }
    }
}
