/*
 * Checks the timekeeping pay period screens against the demo labor data. The first test reaches
 * the pay period through the side menu's command. It checks today's and yesterday's hours and the
 * total shown, then adds a time record from a day and reads it back from ILaborRepository. The
 * second test opens the flyout and taps its Timekeeping item. It checks one day's hours label and
 * the Training pay type row, which counts the time off work orders. All dates are relative to
 * DateTime.Today, so the expected rows move with the day of the run.
 */
using System.Globalization;
using IxroTra.Commons.Interface;
using IxroTra.Converters;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Modules.Timekeeping.Models;
using IxroTra.Modules.Timekeeping.ViewModels;
using IxroTra.Modules.Timekeeping.Views;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.ListView;

namespace IxroTra.Tests.App.WorkOrderItems;

[Collection(nameof(AppStartCollection))]
public class TimekeepingJobTests : IDisposable
{
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-workorderitems-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task The_pay_period_shows_every_demo_days_hours_and_a_time_record_is_added_from_a_day()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        ((NavigationMenuViewModel)session.Resolve<INavigationMenuViewModel>()).NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_Timekeeping);
        var payrollPage = await session.WaitForPageAsync<PayrollLandingPage>();
        var payroll = (PayrollListViewModel)payrollPage.BindingContext;
        // Today's row is awaited because the day list fills asynchronously.
        var today = await WorkOrderSession.WaitForAsync(() => payroll.ItemList?.FirstOrDefault(d => d.TimekeepingDate == DateTime.Today), d => d is not null);
        Assert.NotNull(today);
        // The demo's labor today: 1.5 h on 1001 and 1 h on 1003.
        Assert.Equal(2.5, today.HoursWorked, 3);
        // Yesterday's 2 h on the finished 1007 count too, and the total shown is every day's sum.
        var yesterday = await WorkOrderSession.WaitForAsync(() => payroll.ItemList?.FirstOrDefault(d => d.TimekeepingDate == DateTime.Today.AddDays(-1)), d => d is { HoursWorked: 2 });
        // A missing row gives 0, so the assertion fails on a number instead of a null reference.
        Assert.Equal(2.0, yesterday?.HoursWorked ?? 0, 3);
        // The total is formatted with the same converter and format string the page uses, so the
        // expected text follows the current culture's decimal sign.
        var total = new TimekeepingHoursWorkedConverter().Convert(payroll.ItemList.Sum(d => d.HoursWorked), typeof(string),
            TimekeepingLocalization.TimeFormat_Decimal, CultureInfo.CurrentCulture);
        // Only a label that is shown and enabled counts as a match.
        Assert.Contains(payrollPage.Descendants().OfType<Label>(), l => l.Text == (string)total && l.IsShownAndEnabled());

        payroll.NavigateToPayrollDetailsCommand.Execute(today);
        var day = (PayrollDetailListViewModel)(await session.WaitForPageAsync<PayrollDetailListPage>()).BindingContext;
        // The demo's two entries (an app started earlier in this test process may have added to them).
        var before = await WorkOrderSession.WaitForAsync(() => day.ItemList?.Count ?? 0, c => c >= 2);
        Assert.True(before >= 2);

        // A new time record: the work order list, a work order, the hours, save.
        await WorkOrderSession.WaitForAsync(() => day.CanNavigate, c => c);
        await day.AddCommand.ExecuteAsync(null);
        var create = (CreateNewTimeRecordViewModel)(await session.WaitForPageAsync<CreateNewTimeRecordPage>()).BindingContext;
        // The check after saving expects exactly one timekeeping labor on this order: the one
        // added here.
        var order = await WorkOrderSession.WaitForAsync(() => create.ItemList?.FirstOrDefault(w => w.WorkOrder.WorkOrderCode == "1002"), w => w is not null);
        Assert.NotNull(order);
        create.AddLaborCommand.Execute(order);
        var edit = (EditLaborViewModel)(await session.WaitForPageAsync<EditLaborPage>()).BindingContext;
        await WorkOrderSession.WaitForAsync(() => edit.Labor, l => l is not null);
        // Hours worked and billing hours are both set to 3; only the stored Hours is checked
        // below.
        edit.HoursWorked = 3;
        edit.BillingHours = 3;
        await edit.SaveCommand.ExecuteAsync(null);
        await session.WaitForPageAsync<PayrollDetailListPage>();
        // The day must gain exactly one entry over its starting count, whatever was there before.
        await WorkOrderSession.WaitForAsync(() => day.ItemList?.Count, c => c == before + 1);
        Assert.Equal(before + 1, day.ItemList.Count);

        var labors = await session.Resolve<ILaborRepository>().GetAllLaborsAsync(order.WorkOrder.Id);
        var added = Assert.Single(labors, l => l.IsTimekeeping);
        // WorkDate is compared by date only, and a missing date gives default, which fails the
        // check.
        Assert.Equal((3.0, DateTime.Today), (added.Hours, added.WorkDate?.Date ?? default));
        Assert.True(added.IsPendingSend || added.IsSynced);
    }

    [RetryFact]
    public async Task The_demo_pay_period_and_day_count_the_time_off_work_orders()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        // Opening the flyout and tapping its item covers the menu's own tap handling, instead of
        // the command used in the first test.
        var flyout = session.App.PageStack.OfType<FlyoutPage>().First();
        flyout.IsPresented = true;
        flyout.Flyout.Find<NavigationMenuItem>(m => m.MenuName == IxroTraLocalization.HamburgerMenu_Timekeeping).Tap();
        var payrollPage = await session.WaitForPageAsync<PayrollLandingPage>();
        var payroll = (PayrollListViewModel)payrollPage.BindingContext;
        // Two days ago: 4 h of labor on the job work order and the 2 h training time off work order.
        var day = await WorkOrderSession.WaitForAsync(() => payroll.ItemList?.FirstOrDefault(d => d.TimekeepingDate == DateTime.Today.AddDays(-2)), d => d?.HoursWorked == 6);
        Assert.Equal(6.0, day?.HoursWorked ?? 0, 3);
        // The day's row is found in the CollectionView inside the list view bound to ItemList, and
        // its label shows the whole hours as 6 HRS.
        var dayRow = payrollPage.Find<SfListView>(l => l.ItemsSource == payroll.ItemList).Find<CollectionView>().Row(day);
        Assert.Contains(dayRow.Descendants().OfType<Label>(), l => l.Text == "6 HRS");

        // The period's Training is its time off work orders (the shop meeting nine days ago when the period reaches back that far).
        var training = 2.0 + (DateTime.Today.AddDays(-9) >= payroll.SelectedPayPeriod.StartPayPeriodDateTime ? 1 : 0);
        var payType = payroll.PayTypesDetailList.Single(p => p.PayType == "Training");
        var payTypeRow = payrollPage.Find<CollectionView>(c => c.ItemsSource == payroll.PayTypesDetailList).Row(payType);
        // The expected text uses the page's own decimal format string.
        Assert.Contains(payTypeRow.Descendants().OfType<Label>(), l => l.Text == string.Format(TimekeepingLocalization.TimeFormat_Decimal, training));
    }
}
