using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using IxroTra.Commons;
using IxroTra.Modules.CompanyEquipment.ViewModels;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.ListView;

namespace IxroTra.Modules.CompanyEquipment.Views;

/// <summary>
/// Represents the AddCompanyEquipmentPage.
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AddCompanyEquipmentPage : BasePage
{
    #region Properties

    /// <summary>
    /// Gets the binded AddCompanyEquipmentPageViewModel.
    /// </summary>
    private AddCompanyEquipmentPageViewModel BindedAddCompanyEquipmentPageViewModel => this.ViewModel as AddCompanyEquipmentPageViewModel;

    #endregion ///Properties
}
