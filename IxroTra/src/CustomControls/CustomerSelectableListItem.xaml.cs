/*
 * A list-item view that, in its constructor, ties its secondary label's visibility to that label's
 * own text and its bottom border's visibility to ShowBottomBorder.
 */
namespace IxroTra.CustomControls;

using Microsoft.Maui.Controls;
using IxroTra.Strings.XamlMarkupExtension;
using IxroTra.Converters;

public partial class CustomerSelectableListItem : ContentView
{
    /// <summary>
    /// Defaults to true, so the bottom border shows unless a consumer sets this to false.
    /// </summary>
    public static readonly BindableProperty ShowBottomBorderProperty = BindableProperty.Create(nameof(ShowBottomBorder), typeof(bool), typeof(SelectableListItem), true, BindingMode.OneWay);

    public bool ShowBottomBorder
    {
        get => (bool)GetValue(ShowBottomBorderProperty);
        set => SetValue(ShowBottomBorderProperty, value);
    }

    public CustomerSelectableListItem()
    {
        // The bindings below need the named XAML elements, which exist only after this call.
        InitializeComponent();

        // The label is its own binding source, so its visibility is recomputed through the
        // converter whenever its text changes.
        SecondaryText.SetBinding(IsVisibleProperty, new Binding(nameof(Label.Text), converter: new StringNullOrEmptyToBooleanConverter(), source: SecondaryText));

        // Using this view as the source makes the border follow ShowBottomBorder at runtime.
        BottomBorder.SetBinding(IsVisibleProperty, new Binding(nameof(ShowBottomBorder), source: this));
    }
    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {

    }
}
