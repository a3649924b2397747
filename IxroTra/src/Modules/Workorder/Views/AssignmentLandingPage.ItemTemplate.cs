/*
 * Builds the assignment list's item template, whose cells keep their row item as data but send
 * clock-in, clock-out, details, dialer, maps and done-info actions, plus the loading flag, to the
 * page's view model.
 */
using Microsoft.Maui.Controls;
using Prism.Navigation;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.MVVM.Views.Base;
using static Microsoft.Maui.Controls.Internals.Profile;

namespace IxroTra.Modules.Workorder.Views;

public partial class AssignmentLandingPage : BasePage
{
    private DataTemplate CreateAssignmentItemTemplate()
    {
        // The factory runs once for each cell the list creates, so each cell gets its own
        // bindings.
        return new DataTemplate(() =>
        {
            var cell = new AssignmentListItemCell();
            // With the page as source, the path resolves against the page's BindingContext, not
            // the cell's row item, and follows it if the page's view model is replaced.
            cell.SetBinding(AssignmentListItemCell.ClockInCommandProperty, new Binding("BindingContext.ClockInCommand", source: this));
            cell.SetBinding(AssignmentListItemCell.ClockOutCommandProperty, new Binding("BindingContext.ClockOutCommand", source: this));
            cell.SetBinding(AssignmentListItemCell.IsLoadingOpenAssignmentsProperty, new Binding("BindingContext.IsLoadingOpenAssignments", source: this));
            cell.SetBinding(AssignmentListItemCell.OpenDetailsCommandProperty, new Binding("BindingContext.OpenDetailsCommand", source: this));
            cell.SetBinding(AssignmentListItemCell.OpenDialerCommandProperty, new Binding("BindingContext.OpenDialerCommand", source: this));
            cell.SetBinding(AssignmentListItemCell.OpenIsDoneInfoCommandProperty, new Binding("BindingContext.OpenIsDoneInfoCommand", source: this));
            cell.SetBinding(AssignmentListItemCell.OpenMapsCommandProperty, new Binding("BindingContext.OpenMapsCommand", source: this));
            return cell;
        });
    }
}
