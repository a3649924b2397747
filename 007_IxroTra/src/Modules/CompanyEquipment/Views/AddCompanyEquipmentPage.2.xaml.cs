using IxroTra.Commons.Enums;
using IxroTra.Modules.CompanyEquipment.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.ViewModels;

namespace IxroTra.Modules.CompanyEquipment.Views;
public partial class AddCompanyEquipmentPage : BasePage
{
    /// <summary>
    /// Code-behind only builds the XAML tree; screen logic belongs to the view model.
    /// </summary>
    public AddCompanyEquipmentPage()
    {
        // Must run first so named XAML elements exist before use.
        InitializeComponent();
    }
}
