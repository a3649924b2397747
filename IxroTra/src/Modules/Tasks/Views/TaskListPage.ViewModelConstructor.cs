/*
 * Builds the task list page from its XAML and binds it to the injected view model.
 */
using IxroTra.Extensions;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.ProgressBar;
using Syncfusion.Maui.PullToRefresh;

namespace IxroTra.Modules.Tasks.Views;

public partial class TaskListPage : BasePage
{
    public TaskListPage(TaskListPageViewModel viewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent, so the child elements created from the XAML already exist
        // and inherit this context.
        BindingContext = viewModel;
    }
}
