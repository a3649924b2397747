using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Workorder.ViewModels;

namespace IxroTra.Modules.Workorder.Views;

public partial class LaborLandingPage : BasePage
{
}
