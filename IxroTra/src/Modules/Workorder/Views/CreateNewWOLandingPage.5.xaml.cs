using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Workorder.Views;

public partial class CreateNewWOLandingPage : BasePage
{
}
