/*
 * Gives a MAUI Button a separate look for each state. Pointer enter and exit, Pressed and Released
 * update two flags, and a change of IsEnabled triggers a refresh; each of these calls ApplyState.
 * ApplyState picks the look of the highest-priority state (disabled, then pressed, then hovered,
 * then normal) and writes it to TextColor, BackgroundColor, BorderColor and BorderWidth. Every
 * per-state property setter also calls ApplyState, so a change shows at once. The file also holds
 * a dimming overlay view and a bottom panel that slides in and out.
 */
using Microsoft.Maui.Controls.Shapes;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// A button with a look per state (normal, hovered, pressed, disabled): text, background and border colours,
    /// border thickness, corner radius and font size.
    /// </summary>
    internal class MaterialButton : Button
    {
        /// <summary>
        /// Set only by the pointer gesture recognizer; pressed takes priority over hovered in
        /// ApplyState.
        /// </summary>
        private bool isHovered;
        private bool isPressed;

        internal MaterialButton()
        {
            var pointer = new PointerGestureRecognizer();
            pointer.PointerEntered += (s, e) => { isHovered = true; ApplyState(); };
            // Leaving the button also clears the pressed flag, so dragging off while held drops
            // the pressed look.
            pointer.PointerExited += (s, e) => { isHovered = false; isPressed = false; ApplyState(); };
            GestureRecognizers.Add(pointer);
            Pressed += (s, e) => { isPressed = true; ApplyState(); };
            Released += (s, e) => { isPressed = false; ApplyState(); };
            // IsEnabled changes do not pass through the pointer or press events, so they are
            // caught through PropertyChanged.
            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(IsEnabled))
                    ApplyState();
            };
        }

        /// <summary>
        /// Each setter stores the value and reapplies the current state at once.
        /// </summary>
        internal Color NormalTextColor { get => normalTextColor; set { normalTextColor = value; ApplyState(); } }
        internal Color HoverTextColor { get => hoverTextColor; set { hoverTextColor = value; ApplyState(); } }
        internal Color PressedTextColor { get => pressedTextColor; set { pressedTextColor = value; ApplyState(); } }
        internal Color DisabledTextColor { get => disabledTextColor; set { disabledTextColor = value; ApplyState(); } }
        internal Color NormalBackgroundColor { get => normalBackgroundColor; set { normalBackgroundColor = value; ApplyState(); } }
        internal Color HoverBackgroundColor { get => hoverBackgroundColor; set { hoverBackgroundColor = value; ApplyState(); } }
        internal Color PressedBackgroundColor { get => pressedBackgroundColor; set { pressedBackgroundColor = value; ApplyState(); } }
        internal Color DisabledBackgroundColor { get => disabledBackgroundColor; set { disabledBackgroundColor = value; ApplyState(); } }
        internal Color NormalBorderColor { get => normalBorderColor; set { normalBorderColor = value; ApplyState(); } }
        internal Color HoverBorderColor { get => hoverBorderColor; set { hoverBorderColor = value; ApplyState(); } }
        internal Color PressedBorderColor { get => pressedBorderColor; set { pressedBorderColor = value; ApplyState(); } }
        internal Color DisabledBorderColor { get => disabledBorderColor; set { disabledBorderColor = value; ApplyState(); } }
        internal double NormalBorderThickness { get => normalBorderThickness; set { normalBorderThickness = value; ApplyState(); } }
        internal double HoverBorderThickness { get => hoverBorderThickness; set { hoverBorderThickness = value; ApplyState(); } }
        internal double PressedBorderThickness { get => pressedBorderThickness; set { pressedBorderThickness = value; ApplyState(); } }
        internal double DisabledBorderThickness { get => disabledBorderThickness; set { disabledBorderThickness = value; ApplyState(); } }
        /// <summary>
        /// CornerRadius is an int, so the value is rounded with Math.Round's default to-even rule:
        /// 4.5 becomes 4 and 5.5 becomes 6. Corner radius and font size are not styled per state
        /// and do not call ApplyState.
        /// </summary>
        internal double NormalCornerRadius { get => CornerRadius; set => CornerRadius = (int)Math.Round(value); }
        internal double NormalFontSize { get => FontSize; set => FontSize = value; }

        private Color normalTextColor, hoverTextColor, pressedTextColor, disabledTextColor;
        private Color normalBackgroundColor, hoverBackgroundColor, pressedBackgroundColor, disabledBackgroundColor;
        private Color normalBorderColor, hoverBorderColor, pressedBorderColor, disabledBorderColor;
        /// <summary>
        /// -1 marks a state thickness as unset, so ApplyState uses the normal thickness instead;
        /// the normal thickness starts at 0.
        /// </summary>
        private double normalBorderThickness, hoverBorderThickness = -1, pressedBorderThickness = -1, disabledBorderThickness = -1;

        /// <summary>Drops the hovered and pressed look (the button is leaving the screen).</summary>
        internal void ResetStyleOnDisappearing()
        {
            isHovered = false;
            isPressed = false;
            ApplyState();
        }

        private void ApplyState()
        {
            // Starts from the normal look; each state overrides only the values it has set.
            // Example: a disabled button with no DisabledTextColor keeps the normal text colour
            // but takes DisabledBackgroundColor if that is set. Disabled wins even while the
            // button is pressed.
            Color text = normalTextColor, background = normalBackgroundColor, border = normalBorderColor;
            double thickness = normalBorderThickness;
            if (!IsEnabled)
            {
                text = disabledTextColor ?? text;
                background = disabledBackgroundColor ?? background;
                border = disabledBorderColor ?? border;
                thickness = disabledBorderThickness >= 0 ? disabledBorderThickness : thickness;
            }
            else if (isPressed)
            {
                text = pressedTextColor ?? text;
                background = pressedBackgroundColor ?? background;
                border = pressedBorderColor ?? border;
                thickness = pressedBorderThickness >= 0 ? pressedBorderThickness : thickness;
            }
            else if (isHovered)
            {
                text = hoverTextColor ?? text;
                background = hoverBackgroundColor ?? background;
                border = hoverBorderColor ?? border;
                thickness = hoverBorderThickness >= 0 ? hoverBorderThickness : thickness;
            }
            // Null colours are not written, so when neither the state nor the normal colour is set
            // the Button keeps the last colour written to it; BorderWidth is always written.
            if (text != null) TextColor = text;
            if (background != null) BackgroundColor = background;
            if (border != null) BorderColor = border;
            BorderWidth = thickness;
        }
    }

    /// <summary>A full-size view with a dimmed, semi-transparent background; dialogs and panels sit on it.</summary>
    internal class SemiTransparentBackgroundView : ContentView
    {
        internal SemiTransparentBackgroundView()
        {
            // Black at 0.32 alpha dims whatever lies beneath while leaving it visible.
            BackgroundColor = Color.FromRgba(0, 0, 0, 0.32);
        }
    }

    /// <summary>A panel that slides up from the bottom of the viewer and holds one content view.</summary>
    internal class SwipeUpView : Grid
    {
        internal SwipeUpView()
        {
            // Pins the panel to the bottom edge of its parent.
            VerticalOptions = LayoutOptions.End;
        }

        /// <summary>
        /// Flag for callers; nothing in this class reads or sets it.
        /// </summary>
        internal bool IsAddedInView { get; set; }

        /// <summary>Shows <paramref name="content"/> in the panel, bound to <paramref name="bindingContext"/>.</summary>
        internal void AddContent(View content, object bindingContext)
        {
            // Clearing first keeps exactly one content view in the panel, and the binding context
            // is set before the content is added.
            Children.Clear();
            BindingContext = bindingContext;
            Children.Add(content);
        }

        /// <summary>Slides the panel in from below.</summary>
        internal async Task ShowAsync()
        {
            IsVisible = true;
            // Starts one panel height below its place, or 300 units below before the panel has
            // been measured, then moves up to 0 over 150 ms.
            TranslationY = Height > 0 ? Height : 300;
            await this.TranslateToAsync(0, 0, 150);
        }

        /// <summary>Slides the panel out and hides it.</summary>
        internal async Task HideAsync()
        {
            // Hidden only after the slide-out animation has finished, so the animation is seen.
            await this.TranslateToAsync(0, Height > 0 ? Height : 300, 150);
            IsVisible = false;
        }
    }
}
