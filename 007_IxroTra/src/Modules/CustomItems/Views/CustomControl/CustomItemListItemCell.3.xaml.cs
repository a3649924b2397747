using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using IxroTra.Modules.CustomItems.ViewModels;

namespace IxroTra.Modules.CustomItems.Views.CustomControl;

public partial class CustomItemListItemCell : ContentView
{
    /// <summary>
    /// Initializes a new instance of <see cref="CustomItemListItemCell"/>.
    /// </summary>
    public CustomItemListItemCell()
    {
        // Loads the XAML-defined layout so named child elements exist before anything uses them.
        InitializeComponent();
    }

    public RelayCommand<CustomItemListItemCellViewModel> EditCommand { get; set; }
    /// <summary>
    /// Registered under the EditCommand name for binding by the hosting page; with no default value
    /// given, the property starts as null.
    /// </summary>
    public static readonly BindableProperty EditCommandProperty = BindableProperty.Create(
        nameof(EditCommand),
        typeof(RelayCommand<CustomItemListItemCellViewModel>),
        typeof(CustomItemListItemCell));
}
