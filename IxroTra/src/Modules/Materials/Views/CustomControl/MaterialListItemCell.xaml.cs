/*
 * A MAUI content view for one material list entry that exposes a bindable command, typed to take a
 * MaterialListItemCellViewModel, which a parent page can set or bind.
 */
using Prism.Commands;
using IxroTra.Modules.Materials.ViewModels;

namespace IxroTra.Modules.Materials.Views.CustomControl;

public partial class MaterialListItemCell : ContentView
{
    public MaterialListItemCell()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Registered two-way with a null default, so the property reads null until a parent binds or
    /// sets it, and a value set on the cell flows back to the bound source.
    /// </summary>
    public static readonly BindableProperty OpenDetailsCommandProperty = BindableProperty.Create(nameof(OpenDetailsCommand),
                                                                                                 typeof(DelegateCommand<MaterialListItemCellViewModel>),
                                                                                                 typeof(MaterialListItemCell),
                                                                                                 null,
                                                                                                 BindingMode.TwoWay);

    public DelegateCommand<MaterialListItemCellViewModel> OpenDetailsCommand
    {
        get => (DelegateCommand<MaterialListItemCellViewModel>)GetValue(OpenDetailsCommandProperty);
        set => SetValue(OpenDetailsCommandProperty, value);
    }
}
