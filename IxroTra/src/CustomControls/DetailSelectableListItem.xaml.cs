/*
 * Sets up a list-item view's visibility bindings in code: the secondary text shows or hides based
 * on its own text, and the bottom border follows the ShowBottomBorder property.
 */
using IxroTra.Commons.Constants;
using IxroTra.Converters;

namespace IxroTra.CustomControls;

public partial class DetailSelectableListItem : ContentView
{
    /// <summary>
    /// Defaults to true, so the border shows unless a consumer sets it false.
    /// </summary>
    public static readonly BindableProperty ShowBottomBorderProperty =
        BindableProperty.Create("ShowBottomBorder", typeof(bool), typeof(DetailSelectableListItem), true);

    public bool ShowBottomBorder
    {
        get => (bool)GetValue(ShowBottomBorderProperty);
        set => SetValue(ShowBottomBorderProperty, value);
    }

    public DetailSelectableListItem()
    {
        // Must run first, because it creates SecondaryText and BottomBorder, which the bindings
        // below use.
        InitializeComponent();

        SecondaryText.SetBinding(
            IsVisibleProperty,
            new Binding(
                "Text",
                BindingMode.Default,
                new StringNullOrEmptyToBooleanConverter(),
                null,
                null,
                SecondaryText));

        // Uses this control as the source rather than the BindingContext, so the border follows
        // ShowBottomBorder whatever data the item holds.
        BottomBorder.SetBinding(IsVisibleProperty, new Binding("ShowBottomBorder", BindingMode.Default, null, null, null, this));
    }
}
