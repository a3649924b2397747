using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Materials.ViewModels;

namespace IxroTra.Modules.Materials.Views;

public partial class AddOrEditMaterialItemPage : BasePage
{

}
