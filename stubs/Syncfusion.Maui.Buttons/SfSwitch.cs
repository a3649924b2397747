// Stand-in for Syncfusion.Maui.Buttons' SfSwitch (the package is not served): a MAUI Switch whose state
// is IsOn (true, false, or null for the indeterminate state when AllowIndeterminateState is set); a
// change raises StateChanged.
namespace Syncfusion.Maui.Buttons;

public partial class SwitchStateChangedEventArgs : EventArgs
{
    public SwitchStateChangedEventArgs(bool? newValue, bool? oldValue)
    {
        NewValue = newValue;
        OldValue = oldValue;
    }

    public bool? NewValue { get; }
    public bool? OldValue { get; }
}

public partial class SfSwitch : ContentView
{
    public static readonly BindableProperty IsOnProperty =
        BindableProperty.Create(nameof(IsOn), typeof(bool?), typeof(SfSwitch), false, BindingMode.TwoWay,
            coerceValue: (b, v) => v == null && !((SfSwitch)b).AllowIndeterminateState ? false : v,
            propertyChanged: (b, o, n) => ((SfSwitch)b).OnIsOnChanged((bool?)o, (bool?)n));

    public static readonly BindableProperty AllowIndeterminateStateProperty =
        BindableProperty.Create(nameof(AllowIndeterminateState), typeof(bool), typeof(SfSwitch), false, propertyChanged: (b, _, n) =>
        {
            var control = (SfSwitch)b;
            if (!(bool)n && control.IsOn == null)
                control.IsOn = false;
        });

    private readonly Switch _switch = new();
    private bool _syncing;

    public SfSwitch()
    {
        _switch.Toggled += OnToggled;
        Content = _switch;
    }

    public bool? IsOn { get => (bool?)GetValue(IsOnProperty); set => SetValue(IsOnProperty, value); }
    public bool AllowIndeterminateState { get => (bool)GetValue(AllowIndeterminateStateProperty); set => SetValue(AllowIndeterminateStateProperty, value); }

    /// <summary>
    /// This stub raises only StateChanged, after the change. Syncfusion's SfSwitch also raises a
    /// StateChanging event before the change, and a handler can cancel the change there.
    /// </summary>
    public event EventHandler<SwitchStateChangedEventArgs> StateChanged;

    private void OnToggled(object sender, ToggledEventArgs e)
    {
        if (_syncing)
            return;
        var oldValue = IsOn;
        // A user toggle goes on to the next state: off, on, then indeterminate where allowed.
        bool? next = oldValue switch
        {
            false => true,
            true => AllowIndeterminateState ? null : false,
            null => false,
        };
        IsOn = next;
    }

    private void OnIsOnChanged(bool? oldValue, bool? newValue)
    {
        ShowState(newValue);
        StateChanged?.Invoke(this, new SwitchStateChangedEventArgs(newValue, oldValue));
    }

    private void ShowState(bool? value)
    {
        _syncing = true;
        try
        {
            _switch.IsToggled = value == true;
            _switch.Opacity = value == null ? 0.5 : 1;
        }
        finally
        {
            _syncing = false;
        }
    }
}
