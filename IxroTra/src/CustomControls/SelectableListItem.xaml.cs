/*
 * A list row whose secondary label and bottom border show or hide through bindings set in the
 * constructor. The label's visibility is converted from its own text, and the border follows
 * ShowBottomBorder, which defaults to true.
 */
using IxroTra.Converters;

namespace IxroTra.CustomControls;

public partial class SelectableListItem : ContentView
{
    public static readonly BindableProperty ShowBottomBorderProperty = BindableProperty.Create(
            "ShowBottomBorder",
            typeof(bool),
            typeof(SelectableListItem),
            true);

    public bool ShowBottomBorder
    {
        get => (bool)GetValue(ShowBottomBorderProperty);
        set => SetValue(ShowBottomBorderProperty, value);
    }

    public SelectableListItem()
    {
        // This must run first, because it creates the SecondaryText and BottomBorder elements used
        // below.
        InitializeComponent();

        // The label is its own source, so its visibility follows its own Text whatever the
        // BindingContext is.
        SecondaryText.SetBinding(
            IsVisibleProperty,
            new Binding(
                nameof(Label.Text),
                BindingMode.Default,
                new StringNullOrEmptyToBooleanConverter(),
                default,
                default,
                SecondaryText));

        // The source is this control, so the inherited BindingContext is ignored.
        BottomBorder.SetBinding(
            IsVisibleProperty,
            new Binding(
                nameof(ShowBottomBorder),
                BindingMode.Default,
                default,
                default,
                default,
                this));
    }
}
