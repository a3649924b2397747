// Stand-ins for Syncfusion.Maui.Core pieces the PDF viewer uses: the tooltip drawn by a view, the licence check
// (which never accepts a key: the control shows its licence notice and keeps working), localisation lookups and the
// text input layout that frames an entry.
using System.Globalization;
using System.Resources;
using Microsoft.Maui.Controls.Shapes;

namespace Syncfusion.Maui.Core
{
    public enum TooltipPosition { Auto, Left, Top, Right, Bottom }

    public enum ContainerType { Filled, Outlined, None }

    public class LabelStyle : Element
    {
        public Color TextColor { get; set; }
        public double FontSize { get; set; } = 12;
        public string FontFamily { get; set; }
        public FontAttributes FontAttributes { get; set; }
    }

    /// <summary>Frames an input view (an entry or editor) with a border whose stroke follows focus and errors.</summary>
    public partial class SfTextInputLayout : ContentView
    {
        public static readonly BindableProperty StrokeProperty = BindableProperty.Create(nameof(Stroke), typeof(Color), typeof(SfTextInputLayout), Colors.Gray,
            propertyChanged: (b, o, n) => ((SfTextInputLayout)b).frame.Stroke = (Color)n);

        private readonly Border frame;
        private View inputView;

        public SfTextInputLayout()
        {
            frame = new Border { Stroke = Colors.Gray, StrokeThickness = 1, StrokeShape = new RoundRectangle { CornerRadius = 4 } };
            base.Content = frame;
        }

        public new View Content
        {
            get => inputView;
            set
            {
                if (inputView != null)
                {
                    inputView.Focused -= OnInputFocused;
                    inputView.Unfocused -= OnInputUnfocused;
                }
                inputView = value;
                frame.Content = value;
                if (value != null)
                {
                    value.Focused += OnInputFocused;
                    value.Unfocused += OnInputUnfocused;
                }
            }
        }

        public Color Stroke { get => (Color)GetValue(StrokeProperty); set => SetValue(StrokeProperty, value); }

        public Brush ContainerBackground { get => frame.Background; set => frame.Background = value; }

        public ContainerType ContainerType
        {
            get => containerType;
            set
            {
                containerType = value;
                frame.StrokeThickness = value == ContainerType.None ? 0 : UnfocusedStrokeThickness;
            }
        }

        private ContainerType containerType = ContainerType.Filled;

        public double FocusedStrokeThickness { get; set; } = 2;

        public double UnfocusedStrokeThickness
        {
            get => unfocusedStrokeThickness;
            set
            {
                unfocusedStrokeThickness = value;
                if (inputView == null || !inputView.IsFocused)
                    frame.StrokeThickness = value;
            }
        }

        private double unfocusedStrokeThickness = 1;

        public CornerRadius OutlineCornerRadius
        {
            get => outlineCornerRadius;
            set
            {
                outlineCornerRadius = value;
                frame.StrokeShape = new RoundRectangle { CornerRadius = value };
            }
        }

        private CornerRadius outlineCornerRadius = new CornerRadius(4);

        public Thickness InputViewPadding { get => frame.Padding; set => frame.Padding = value; }

        /// <summary>
        /// ShowHint, Hint, ReserveSpaceForAssistiveLabels, HasError, ErrorText and ErrorLabelStyle
        /// are only stored here and never drawn, so no hint label or error text appears and the
        /// stroke does not change on error, unlike the real control, which shows a floating hint
        /// and error text below the input.
        /// </summary>
        public bool ShowHint { get; set; } = true;

        public string Hint { get; set; }

        public bool ReserveSpaceForAssistiveLabels { get; set; } = true;

        public bool HasError { get; set; }

        /// <summary>Shows an eye button that toggles an entry's password masking.</summary>
        public bool EnablePasswordVisibilityToggle
        {
            get => enablePasswordVisibilityToggle;
            set
            {
                enablePasswordVisibilityToggle = value;
                if (value && TrailingView == null)
                {
                    var toggle = new Label { Text = "\U0001F441", VerticalTextAlignment = TextAlignment.Center, Padding = new Thickness(8, 0) };
                    var tap = new TapGestureRecognizer();
                    tap.Tapped += (s, e) => { if (inputView is Entry entry) entry.IsPassword = !entry.IsPassword; };
                    toggle.GestureRecognizers.Add(tap);
                    // The eye label is put in TrailingView, which this stub stores but never adds
                    // to the frame, so no toggle is shown, unlike the real control, which places
                    // the trailing view and the eye icon beside the input.
                    TrailingView = toggle;
                }
            }
        }

        private bool enablePasswordVisibilityToggle;

        public string ErrorText { get; set; }

        public LabelStyle ErrorLabelStyle { get; set; } = new LabelStyle();

        public View TrailingView { get; set; }

        public bool IsFocused => inputView?.IsFocused == true;

        private void OnInputFocused(object sender, FocusEventArgs e)
        {
            frame.StrokeThickness = containerType == ContainerType.None ? 0 : FocusedStrokeThickness;
            VisualStateManager.GoToState(this, "Focused");
        }

        private void OnInputUnfocused(object sender, FocusEventArgs e)
        {
            frame.StrokeThickness = containerType == ContainerType.None ? 0 : UnfocusedStrokeThickness;
            VisualStateManager.GoToState(this, "Normal");
        }
    }
}

namespace Syncfusion.Maui.Core.Internals
{
    /// <summary>
    /// Licence check of the vendor's controls. No key is ever accepted here: the first control checked shows the
    /// licence notice (an alert on the current page, or the trace when no page is up) and carries on working.
    /// </summary>
    public static class LicenseHelper
    {
        public const string LicenseMessage = "This application was built using a trial version of Syncfusion Essential Studio. " +
            "To remove the license validation message permanently, a valid license key must be included.";

        private static bool noticeShown;

        /// <summary>True once the licence notice has been shown.</summary>
        public static bool IsNoticeShown => noticeShown;

        /// <summary>Checks the licence for <paramref name="view"/>; returns false (no valid key) and shows the notice once.</summary>
        public static bool ValidateLicense(object view, bool isComponent = false)
        {
            if (!noticeShown)
            {
                noticeShown = true;
                System.Diagnostics.Trace.WriteLine(LicenseMessage);
                Page page = Application.Current?.Windows.FirstOrDefault()?.Page;
                if (page != null)
                    page.Dispatcher.Dispatch(() => _ = page.DisplayAlertAsync("Syncfusion License", LicenseMessage, "OK"));
            }
            return false;
        }
    }

    /// <summary>Draws a tooltip (text in a filled box) next to a target rectangle inside a view's frame.</summary>
    public class TooltipHelper
    {
        private readonly Action invalidate;
        private Rect tooltipRect = Rect.Zero;

        public TooltipHelper(Action invalidate) => this.invalidate = invalidate;

        public Color Background { get; set; } = Colors.Black;
        public Color TextColor { get; set; } = Colors.White;
        public double FontSize { get; set; } = 14;
        public Thickness Padding { get; set; } = new Thickness(4);
        public TooltipPosition Position { get; set; } = TooltipPosition.Auto;
        public string Text { get; set; }
        public bool IsVisible { get; private set; }
        public Rect TooltipRect => tooltipRect;

        public void Show(Rect frame, Rect targetRect, bool animated)
        {
            if (string.IsNullOrEmpty(Text))
                return;
            double width = Text.Length * FontSize * 0.6 + Padding.HorizontalThickness;
            double height = FontSize * 1.4 + Padding.VerticalThickness;
            double x, y;
            switch (Position)
            {
                case TooltipPosition.Left:
                    x = targetRect.Left - width; y = targetRect.Center.Y - height / 2; break;
                case TooltipPosition.Right:
                    x = targetRect.Right; y = targetRect.Center.Y - height / 2; break;
                case TooltipPosition.Bottom:
                    x = targetRect.Center.X - width / 2; y = targetRect.Bottom; break;
                default:
                    x = targetRect.Center.X - width / 2; y = targetRect.Top - height; break;
            }
            x = Math.Clamp(x, 0, Math.Max(0, frame.Width - width));
            y = Math.Clamp(y, 0, Math.Max(0, frame.Height - height));
            tooltipRect = new Rect(x, y, width, height);
            IsVisible = true;
            invalidate?.Invoke();
        }

        public void Hide()
        {
            IsVisible = false;
            invalidate?.Invoke();
        }

        public void Draw(ICanvas canvas)
        {
            if (!IsVisible || tooltipRect.IsEmpty)
                return;
            canvas.FillColor = Background;
            canvas.FillRoundedRectangle(tooltipRect, 4d);
            canvas.FontColor = TextColor;
            canvas.FontSize = (float)FontSize;
            canvas.DrawString(Text, tooltipRect, HorizontalAlignment.Center, VerticalAlignment.Center);
        }
    }
}

namespace Syncfusion.Maui.Core.Localization
{
    /// <summary>Looks up a control's localised strings from the app's resource manager, in the current UI culture.</summary>
    public class LocalizationResourceAccessor
    {
        public static ResourceManager ResourceManager { get; set; }

        public static CultureInfo Culture { get; set; }

        /// <summary>Uses the app's resource file of this name when the app has one (an assembly resource); else strings fall back to the control's defaults.</summary>
        public static void InitializeDefaultResource(string baseName)
        {
            if (ResourceManager != null)
                return;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                if (assembly.GetManifestResourceNames().Contains(baseName + ".resources"))
                {
                    ResourceManager = new ResourceManager(baseName, assembly);
                    return;
                }
            }
        }

        public static string GetString(string text)
        {
            try
            {
                return ResourceManager?.GetString(text, Culture ?? CultureInfo.CurrentUICulture) ?? string.Empty;
            }
            catch (MissingManifestResourceException)
            {
                return string.Empty;
            }
        }

        public static string GetLocalizedString(string text)
        {
            string value = GetString(text);
            return string.IsNullOrEmpty(value) ? text : value;
        }
    }
}

namespace Syncfusion.Maui.Themes
{
    /// <summary>A control that follows the theme: told when its control theme or the common theme changes.</summary>
    public interface IThemeElement
    {
        void OnControlThemeChanged(string oldTheme, string newTheme);
        void OnCommonThemeChanged(string oldTheme, string newTheme);
    }

    /// <summary>Registers themed controls under their theme key and tells them when the theme changes.</summary>
    public static class ThemeElement
    {
        private static readonly List<(WeakReference<IThemeElement> Element, string Key)> elements = new();
        private static string currentTheme = "Default";

        public static string CurrentTheme => currentTheme;

        public static void InitializeThemeResources(this VisualElement element, string controlKey) => InitializeThemeResources((object)element, controlKey);

        public static void InitializeThemeResources(object element, string controlKey)
        {
            if (element is not IThemeElement themed)
                return;
            lock (elements)
            {
                elements.RemoveAll(e => !e.Element.TryGetTarget(out _));
                elements.Add((new WeakReference<IThemeElement>(themed), controlKey));
            }
        }

        /// <summary>Switches the theme and notifies every live registered control.</summary>
        public static void ChangeTheme(string newTheme)
        {
            string old = currentTheme;
            currentTheme = newTheme;
            List<(WeakReference<IThemeElement> Element, string Key)> snapshot;
            lock (elements)
                snapshot = elements.ToList();
            foreach (var (reference, _) in snapshot)
            {
                if (reference.TryGetTarget(out var target))
                {
                    target.OnControlThemeChanged(old, newTheme);
                    target.OnCommonThemeChanged(old, newTheme);
                }
            }
        }
    }
}
