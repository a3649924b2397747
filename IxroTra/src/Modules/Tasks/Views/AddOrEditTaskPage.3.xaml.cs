using IxroTra.Modules.Tasks.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Tasks.Views;

public partial class AddOrEditTaskPage : BasePage
{
}
