// Stand-in for Syncfusion.Maui.Sliders: SfSlider (a value between Minimum and Maximum, snapped to Interval) drawn by a
// MAUI Slider; ValueChanged follows every change, ValueChangeEnd fires when the user lets go.
namespace Syncfusion.Maui.Sliders
{
    public enum SliderTooltipPosition { Before, After }

    public class SliderTrackStyle
    {
        public Brush ActiveFill { get; set; }
        public Brush InactiveFill { get; set; }
        public double ActiveSize { get; set; } = 6;
        public double InactiveSize { get; set; } = 4;
    }

    public class SliderThumbStyle
    {
        public Brush Fill { get; set; }
        public double Radius { get; set; } = 10;
    }

    public class SliderThumbOverlayStyle
    {
        public Brush Fill { get; set; }
        public double Radius { get; set; } = 24;
    }

    public class SliderTooltip
    {
        public bool ShowAlways { get; set; }
        public SliderTooltipPosition Position { get; set; }
        public double FontSize { get; set; } = 14;
        public string NumberFormat { get; set; } = "0.##";
        public Brush Fill { get; set; }
        public Color TextColor { get; set; }
    }

    public class SliderValueChangedEventArgs : EventArgs
    {
        public SliderValueChangedEventArgs(double oldValue, double newValue) { OldValue = oldValue; NewValue = newValue; }
        public double OldValue { get; }
        public double NewValue { get; }
    }

    /// <summary>A range control: Minimum, Maximum and the step between values.</summary>
    public abstract class RangeView<T> : ContentView
    {
        protected readonly Slider slider = new Slider { Minimum = 0, Maximum = 1 };
        private SliderTrackStyle trackStyle = new();
        private SliderThumbStyle thumbStyle = new();

        protected RangeView()
        {
            Content = slider;
            slider.DragCompleted += (s, e) => ValueChangeEnd?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<EventArgs> ValueChangeEnd;

        public double Minimum
        {
            get => slider.Minimum;
            set
            {
                if (value > slider.Maximum)
                    slider.Maximum = value;
                slider.Minimum = value;
            }
        }

        public double Maximum
        {
            get => slider.Maximum;
            set
            {
                if (value < slider.Minimum)
                    slider.Minimum = value;
                slider.Maximum = value;
            }
        }

        /// <summary>
        /// Here Interval also snaps Value to steps from Minimum. In Syncfusion, Interval spaces the
        /// labels and ticks, and StepSize sets the steps.
        /// </summary>
        public double Interval { get; set; }

        /// <summary>
        /// Only SolidColorBrush colors reach the MAUI slider, and ActiveSize and InactiveSize are
        /// never applied; Syncfusion draws the track at those heights.
        /// </summary>
        public SliderTrackStyle TrackStyle
        {
            get => trackStyle;
            set
            {
                trackStyle = value ?? new();
                if (trackStyle.ActiveFill is SolidColorBrush active) slider.MinimumTrackColor = active.Color;
                if (trackStyle.InactiveFill is SolidColorBrush inactive) slider.MaximumTrackColor = inactive.Color;
            }
        }

        public SliderThumbStyle ThumbStyle
        {
            get => thumbStyle;
            set
            {
                thumbStyle = value ?? new();
                if (thumbStyle.Fill is SolidColorBrush fill) slider.ThumbColor = fill.Color;
            }
        }

        /// <summary>
        /// ThumbOverlayStyle and Tooltip are stored but never drawn; in Syncfusion, setting Tooltip
        /// shows the value in a tooltip by the thumb.
        /// </summary>
        public SliderThumbOverlayStyle ThumbOverlayStyle { get; set; } = new();

        public SliderTooltip Tooltip { get; set; } = new();

        /// <summary>Releases the slider: its handlers and the platform slider.</summary>
        public void Clear()
        {
            ValueChangeEnd = null;
            Content = null;
        }

        /// <summary>Raises ValueChangeEnd (the platform slider raises it when a drag ends).</summary>
        internal void RaiseValueChangeEnd() => ValueChangeEnd?.Invoke(this, EventArgs.Empty);

        protected double Snap(double value)
        {
            value = Math.Clamp(value, Minimum, Maximum);
            return Interval > 0 ? Math.Clamp(Minimum + Math.Round((value - Minimum) / Interval) * Interval, Minimum, Maximum) : value;
        }
    }

    public abstract class SliderBase<T> : RangeView<T>
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(SliderBase<T>), 0d, BindingMode.TwoWay,
            coerceValue: (b, v) => ((SliderBase<T>)b).Snap((double)v),
            propertyChanged: (b, o, n) => ((SliderBase<T>)b).OnValueChanged((double)o, (double)n));

        protected SliderBase()
        {
            slider.ValueChanged += (s, e) => Value = e.NewValue;
        }

        public event EventHandler<SliderValueChangedEventArgs> ValueChanged;

        public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }

        private void OnValueChanged(double oldValue, double newValue)
        {
            slider.Value = newValue;
            ValueChanged?.Invoke(this, new SliderValueChangedEventArgs(oldValue, newValue));
        }
    }

    public class SfSlider : SliderBase<double>
    {
    }
}
