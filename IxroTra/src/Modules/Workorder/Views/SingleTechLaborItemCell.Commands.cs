using Prism.Commands;
using IxroTra.Modules.Workorder.ViewModels;

namespace IxroTra.Modules.Workorder.Views;

public partial class SingleTechLaborItemCell : ViewCell
{
    /// <summary>
    /// Gets or sets the OpenDetailsCommand property.
    /// </summary>
    public DelegateCommand<SingleTechLaborItemViewModel> OpenDetailsCommand { get; set; }

    /// <summary>
    /// The open details command identifier.
    /// </summary>
    public static readonly BindableProperty OpenDetailsCommandProperty = BindableProperty.Create(nameof(OpenDetailsCommand), typeof(DelegateCommand<SingleTechLaborItemViewModel>), typeof(SingleTechLaborItemCell));
}
