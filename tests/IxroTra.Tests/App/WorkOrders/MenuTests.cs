/*
 * Runs the side menu's NavigateCommand with each localized entry name in turn and checks the page
 * that results: the other and open assignment lists, timekeeping, and about. The two assignment
 * lists share one view model type and are told apart by IsLoadingOpenAssignments. Each list must
 * show its own work order, 1006 or 1002, and not the other's.
 */
using IxroTra.Modules.About.Views;
using IxroTra.Modules.Timekeeping.Views;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using IxroTra.Strings;

namespace IxroTra.Tests.App.WorkOrders;

/// <summary>The side menu's entries go where its view model sends them.</summary>
[Collection(nameof(AppStartCollection))]
public class MenuTests
{
    [RetryFact]
    public async Task Menu_entries_open_other_and_open_assignments_timekeeping_and_about()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            jobs.Menu.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_OtherAssignments);
            // The wait's result is not asserted here; the IsType check below fails the test if the
            // page never switched.
            await DemoApp.WaitAsync(() => jobs.App.CurrentPage?.BindingContext is AssignmentLandingViewModel { IsLoadingOpenAssignments: false });
            var other = Assert.IsType<AssignmentLandingViewModel>(jobs.App.CurrentPage.BindingContext);
            Assert.True(await DemoApp.WaitAsync(() => other.ItemList.Any(i => i.Assignment.WorkOrder.WorkOrderCode == "1006")));
            Assert.DoesNotContain(other.ItemList, i => i.Assignment.WorkOrder.WorkOrderCode == "1002");
            // The menu keeps the entry it navigated to as SelectedMenu.
            Assert.Equal(IxroTraLocalization.HamburgerMenu_OtherAssignments, jobs.Menu.SelectedMenu);

            jobs.Menu.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_Timekeeping);
            await jobs.PageAsync<PayrollLandingPage>();

            jobs.Menu.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_About);
            await jobs.PageAsync<AboutPage>();

            jobs.Menu.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_OpenAssignments);
            // Unlike the earlier wait, this one needs the flag on, which marks the open
            // assignments list.
            await DemoApp.WaitAsync(() => jobs.App.CurrentPage?.BindingContext is AssignmentLandingViewModel { IsLoadingOpenAssignments: true });
            var open = Assert.IsType<AssignmentLandingViewModel>(jobs.App.CurrentPage.BindingContext);
            Assert.True(await DemoApp.WaitAsync(() => open.ItemList.Any(i => i.Assignment.WorkOrder.WorkOrderCode == "1002")));
            Assert.DoesNotContain(open.ItemList, i => i.Assignment.WorkOrder.WorkOrderCode == "1006");
            // After visiting four entries the stack holds only the flyout and one list page, so
            // menu navigation did not pile pages on top of each other.
            Assert.Equal("NavigationMenuFlyout > AssignmentLandingPage", jobs.App.DescribeStack());
        }
        finally
        {
            jobs.Close();
        }
    }
}
