// Stand-in for Syncfusion.Maui.Inputs' SfNumericEntry (the package is not served): a MAUI Entry whose
// text is a number read and written in Culture; Value follows the text the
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
            propertyChanged: (b, o, n) => ((SfNumericEntry)b).OnValueChanged((double?)o, (double?)n));

    private CultureInfo _culture = CultureInfo.CurrentCulture;
    private bool _typing;

    public SfNumericEntry()
    {
        Keyboard = Keyboard.Numeric;
        TextChanged += OnTextChanged;
        Unfocused += (_, _) => ShowValue();
    }

    public double? Value { get => (double?)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }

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
