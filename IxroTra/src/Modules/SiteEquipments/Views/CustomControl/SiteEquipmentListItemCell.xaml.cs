/*
 * A list cell view that exposes a bindable command, typed for its item view model, through which
 * the hosting list supplies the action for opening an item's details.
 */
using CommunityToolkit.Mvvm.Input;
using IxroTra.Modules.SiteEquipments.ViewModels;

namespace IxroTra.Modules.SiteEquipments.Views.CustomControl;

public partial class SiteEquipmentListItemCell : ContentView
{
    /// <summary>
    /// No default value is given, so the command is null until a binding or the setter supplies
    /// one.
    /// </summary>
    public static readonly BindableProperty OpenDetailsCommandProperty = BindableProperty.Create("OpenDetailsCommand", typeof(Prism.Commands.DelegateCommand<SiteEquipmentListItemCellViewModel>), typeof(SiteEquipmentListItemCell));
    public SiteEquipmentListItemCell()
    {
        InitializeComponent();
    }

    public Prism.Commands.DelegateCommand<SiteEquipmentListItemCellViewModel> OpenDetailsCommand
    {
        get => (Prism.Commands.DelegateCommand<SiteEquipmentListItemCellViewModel>)GetValue(OpenDetailsCommandProperty);
        set => SetValue(OpenDetailsCommandProperty, value);
    }
}
