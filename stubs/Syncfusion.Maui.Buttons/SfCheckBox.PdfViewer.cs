// Stand-in for Syncfusion.Maui.Buttons' SfCheckBox (added for the PDF viewer's search bars): a MAUI CheckBox with
// optional caption text; IsChecked is bindable and StateChanged follows it.
namespace Syncfusion.Maui.Buttons;

public partial class SfCheckBox : ContentView
{
    public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool?), typeof(SfCheckBox), false, BindingMode.TwoWay,
        propertyChanged: (b, o, n) => ((SfCheckBox)b).OnIsCheckedChanged((bool?)o, (bool?)n));

    private readonly CheckBox checkBox = new();
    private readonly Label caption = new() { VerticalTextAlignment = TextAlignment.Center };

    public SfCheckBox()
    {
        checkBox.CheckedChanged += (s, e) => IsChecked = e.Value;
        Content = new HorizontalStackLayout { Children = { checkBox, caption } };
    }

    public event EventHandler<EventArgs> StateChanged;

    public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }

    public string Text { get => caption.Text; set => caption.Text = value; }

    public Color CheckedColor { get => checkBox.Color; set => checkBox.Color = value; }

    /// <summary>Colour of the box while unchecked (the platform box keeps one colour; it shows while unchecked).</summary>
    public Color UncheckedColor
    {
        get => uncheckedColor;
        set
        {
            uncheckedColor = value;
            if (IsChecked != true && value != null)
                checkBox.Color = value;
        }
    }

    private Color uncheckedColor;

    private void OnIsCheckedChanged(bool? oldValue, bool? newValue)
    {
        checkBox.IsChecked = newValue == true;
        StateChanged?.Invoke(this, EventArgs.Empty);
    }
}
