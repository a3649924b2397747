/*
 * Code-behind for a page that hands back-button presses to the bound view model's BackCommand.
 */
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Workorder.Views;

public partial class WorkOrderTypePage
{
    public WorkOrderTypePage()
    {
        InitializeComponent();
    }

    public override bool OnBackButtonPressedCallback()
    {
        if (BindingContext is WorkOrderTypeViewModel viewModel)
        {
            viewModel.BackCommand.Execute(null);
        }
        // Returns true even when the binding context is another type and no command ran.
        return true;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
    }
}
