// Stand-in for Syncfusion.Maui.Inputs' SfNumericEntry (the package is not served): a MAUI Entry whose
// text is a number read and written in Culture, kept between Minimum and Maximum; Value follows the text the
// user types, and each change of Value raises ValueChanged.
using System.Globalization;

namespace Syncfusion.Maui.Inputs;

public partial class NumericEntryValueChangedEventArgs : EventArgs
{
    public NumericEntryValueChangedEventArgs(double? newValue, double? oldValue)
    {
        NewValue = newValue;
        OldValue = oldValue;
    }

    public double? NewValue { get; }
    public double? OldValue { get; }
}

public partial class SfNumericEntry : Entry
{
    public static readonly BindableProperty ValueProperty =
        BindableProperty.Create(nameof(Value), typeof(double?), typeof(SfNumericEntry), null, BindingMode.TwoWay,
            coerceValue: (b, v) => ((SfNumericEntry)b).Clamp((double?)v),
            propertyChanged: (b, o, n) => ((SfNumericEntry)b).OnValueChanged((double?)o, (double?)n));

    public static readonly BindableProperty MinimumProperty =
        BindableProperty.Create(nameof(Minimum), typeof(double), typeof(SfNumericEntry), double.MinValue, propertyChanged: (b, _, _) => ((SfNumericEntry)b).CoerceValue(ValueProperty));

    public static readonly BindableProperty MaximumProperty =
        BindableProperty.Create(nameof(Maximum), typeof(double), typeof(SfNumericEntry), double.MaxValue, propertyChanged: (b, _, _) => ((SfNumericEntry)b).CoerceValue(ValueProperty));

    private CultureInfo _culture = CultureInfo.CurrentCulture;
    private bool _typing;

    public SfNumericEntry()
    {
        Keyboard = Keyboard.Numeric;
        TextChanged += OnTextChanged;
        Unfocused += (_, _) => ShowValue();
    }

    public double? Value { get => (double?)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }

    /// <summary>The smallest value; a smaller one is raised to it.</summary>
    public double Minimum { get => (double)GetValue(MinimumProperty); set => SetValue(MinimumProperty, value); }

    /// <summary>The largest value; a larger one is lowered to it.</summary>
    public double Maximum { get => (double)GetValue(MaximumProperty); set => SetValue(MaximumProperty, value); }

    /// <summary>The culture numbers are read and written in.</summary>
    public CultureInfo Culture
    {
        get => _culture;
        set
        {
            _culture = value ?? CultureInfo.CurrentCulture;
            ShowValue();
        }
    }

    public event EventHandler<NumericEntryValueChangedEventArgs> ValueChanged;

    private double? Clamp(double? value) =>
        value == null ? null : Math.Max(Minimum, Math.Min(Maximum, value.Value));

    private void OnTextChanged(object sender, TextChangedEventArgs e)
    {
        if (_typing)
            return;
        _typing = true;
        try
        {
            if (string.IsNullOrWhiteSpace(e.NewTextValue))
                Value = null;
            else if (double.TryParse(e.NewTextValue, NumberStyles.Number, _culture, out var parsed))
                Value = parsed;
        }
        finally
        {
            _typing = false;
        }
    }

    private void OnValueChanged(double? oldValue, double? newValue)
    {
        if (!_typing)
            ShowValue();
        ValueChanged?.Invoke(this, new NumericEntryValueChangedEventArgs(newValue, oldValue));
    }

    private void ShowValue()
    {
        var text = Value?.ToString("G", _culture) ?? string.Empty;
        if (Text == text)
            return;
        _typing = true;
        try
        {
            Text = text;
        }
        finally
        {
            _typing = false;
        }
    }
}
