/*
 * Page code-behind that routes the back-button callback to the bound view model's close-image
 * command.
 */
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Workorder.ViewModels;

namespace IxroTra.Modules.Workorder.Views;

public partial class WorkOrderAssignmentsPage : BasePage
{
    public WorkOrderAssignmentsPage()
    {
        InitializeComponent();
    }

    public override bool OnBackButtonPressedCallback()
    {
        // With a null or differently typed binding context nothing executes, yet the method still
        // returns true.
        if (BindingContext is WorkOrderAssignmentsViewModel viewModel)
        {
            viewModel.CloseImageClickedCommand.Execute(null);
        }
        return true;
    }
}
