/*
 * A MAUI list row view whose secondary label's visibility tracks its own text and whose bottom
 * border shows according to ShowBottomBorder, which defaults to true.
 */
using Microsoft.Maui.Controls.Xaml;
using IxroTra.Converters;
using IxroTra.Strings.XamlMarkupExtension;
using System.Runtime.CompilerServices;

namespace IxroTra.CustomControls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DetailSelectableNavigationListItem : ContentView
{
    public static readonly BindableProperty ShowBottomBorderProperty = BindableProperty.Create(nameof(ShowBottomBorder), typeof(bool), typeof(DetailSelectableListItem), true);

    public bool ShowBottomBorder
    {
        get => (bool)GetValue(ShowBottomBorderProperty);
        set => SetValue(ShowBottomBorderProperty, value);
    }

    public DetailSelectableNavigationListItem()
    {
        // Must run first, because it creates SecondaryText and BottomBorder, which the bindings
        // below use.
        InitializeComponent();
        // The label's visibility follows its own Text, passed through the converter.
        SecondaryText.SetBinding(IsVisibleProperty, new Binding(nameof(Label.Text), converter: new StringNullOrEmptyToBooleanConverter(), source: SecondaryText));
        // Binding to this view keeps the border's visibility in step with later ShowBottomBorder
        // changes.
        BottomBorder.SetBinding(IsVisibleProperty, new Binding(nameof(ShowBottomBorder), source: this));
    }
}
