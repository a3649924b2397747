/*
 * A list cell for a company-equipment detail item that exposes a bindable command, letting the
 * hosting view supply the action that opens an item's details.
 */
using IxroTra.Modules.CompanyEquipment.ViewModels;

namespace IxroTra.Modules.CompanyEquipment.Views.CustomControl;

public partial class CompanyEquipmentDetailItemCell : ViewCell
{
    /// <summary>
    /// Defaults to null and binds two-way, so a value set on the cell also flows back to its
    /// binding source.
    /// </summary>
    public static readonly BindableProperty OpenDetailsCommandProperty = BindableProperty.Create(nameof(OpenDetailsCommand),
            typeof(Prism.Commands.DelegateCommand<CompanyEquipmentDetailItemCellViewModel>),
            typeof(CompanyEquipmentDetailItemCell), null, BindingMode.TwoWay);
    public Prism.Commands.DelegateCommand<CompanyEquipmentDetailItemCellViewModel> OpenDetailsCommand
    {
        get { return (Prism.Commands.DelegateCommand<CompanyEquipmentDetailItemCellViewModel>)GetValue(OpenDetailsCommandProperty); }
        set { SetValue(OpenDetailsCommandProperty, value); }
    }



    public CompanyEquipmentDetailItemCell()
    {
        // Builds the cell's content from its XAML markup.
        InitializeComponent();
    }
}
