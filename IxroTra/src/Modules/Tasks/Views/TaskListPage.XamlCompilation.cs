using IxroTra.MVVM.Views.Base;
namespace IxroTra.Modules.Tasks.Views;


[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TaskListPage : BasePage
{
}
