/*
 * Connects the task list view model's refresh request to a reload of its data, showing the
 * pull-to-refresh spinner while loading.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Syncfusion.Maui.PullToRefresh;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Tasks.Views
{
    public partial class TaskListPage : BasePage
    {

        private void TryHookCommand()
        {
            // Does nothing unless the binding context is already a TaskListViewModel.
            if (BindingContext is ViewModels.TaskListViewModel vm)
            {
                vm.RefreshRequestedAsync = async (sender, e) =>
                {
                    if (sender is SfPullToRefresh pull)
                    {
                        // The finally block clears the spinner even when LoadAsync throws.
                        try { pull.IsRefreshing = true; await vm.LoadAsync(refresh: true); }
                        finally { pull.IsRefreshing = false; }
                    }
                };
            }
        }
    }

}
