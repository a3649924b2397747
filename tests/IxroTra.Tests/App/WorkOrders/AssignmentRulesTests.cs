/*
 * Tests the assignment list's scheduled-date filter and sort, the handling of a proposed status,
 * and the roll-up of clock-out hours. The first two tests start a demo app and call
 * IAssignmentService or IWorkOrderService directly rather than going through pages. The theory
 * needs no app: it builds a Labor record and calls CalculateHours on it.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Models;
using IxroTra.Models.Enums;

namespace IxroTra.Tests.App.WorkOrders;

/// <summary>The rules under the assignment list and the clock: scheduled-date filter, sort, status and clock-in on proposed work, clock-out roll-up.</summary>
[Collection(nameof(AppStartCollection))]
public class AssignmentRulesTests
{
    [RetryFact]
    public async Task Open_list_shows_work_up_to_today_unless_a_date_or_range_is_chosen_and_sorts_by_start_time()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var service = jobs.Resolve<IAssignmentService>();
            // Local helper: it fetches assignments with the given date filter and sort and keeps
            // only their work order codes; the two flags are passed as false and true for every
            // query.
            async Task<List<string>> Codes(DateFilter date, SortOption sort = SortOption.WorkOrderNumber) =>
                (await service.GetAllAssignmentsAsync(new AssignmentListFilter { ScheduledDate = date }, sort, false, true))
                    .Select(a => a.WorkOrder.WorkOrderCode).ToList();
            var today = DateTime.Today;

            // (1001 is left out of the checks: earlier tests change it, and their apps keep running.)
            var future = new[] { "1004", "1005", "1008", "1009", "1010" };
            // A null date filter gives the default list: work up to today and none of the future
            // orders.
            var upToToday = await Codes(null);
            // Assert.Subset checks that 1002 and 1003 are both in the default list.
            Assert.Subset(upToToday.ToHashSet(), new HashSet<string> { "1002", "1003" });
            Assert.Empty(upToToday.Intersect(future));
            // A single-date filter for tomorrow returns exactly 1004, 1005 and 1010, in work order
            // number order.
            Assert.Equal(new[] { "1004", "1005", "1010" },
                await Codes(new DateFilter { FilterType = DateFilterType.Date, FromDate = today.AddDays(1), ToDate = today.AddDays(1) }));
            // A range from today to two days ahead takes in today's and the next two days' orders,
            // but not 1008.
            var range = await Codes(new DateFilter { FilterType = DateFilterType.Range, FromDate = today, ToDate = today.AddDays(2) });
            Assert.Subset(range.ToHashSet(), new HashSet<string> { "1002", "1003", "1004", "1005", "1009", "1010" });
            Assert.DoesNotContain("1008", range);

            // By start time, earliest first: today 10:00 (1002) before 13:00 (1003).
            var byStart = await Codes(null, SortOption.StartDateTime);
            Assert.True(byStart.IndexOf("1002") < byStart.IndexOf("1003"), string.Join(",", byStart));
        }
        finally
        {
            jobs.Close();
        }
    }

    [RetryFact]
    public async Task A_proposed_work_order_keeps_its_status_and_cannot_be_clocked_into_while_others_can()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var detail = await jobs.OpenWorkOrderAsync("1002");
            Assert.True(detail.CanEditStatus && detail.IsClockInVisible);

            // Status code P, flagged Proposed, is written through the service, and the view model
            // then gets the reloaded work order, so both flags are read from fresh data.
            var proposed = new Status { CompanyCode = detail.WorkOrderData.CompanyCode, StatusCode = 'P', StatusFlag = "Proposed", StatusCodeDescription = "Proposed" };
            await jobs.Resolve<IWorkOrderService>().UpdateWorkOrderStatus(detail.WorkOrderData.Id, proposed);
            detail.WorkOrderData = await jobs.Resolve<IWorkOrderService>().GetWorkOrderAsync(detail.WorkOrderData.Id);

            Assert.False(detail.CanEditStatus);
            Assert.False(detail.IsClockInVisible);
        }
        finally
        {
            jobs.Close();
        }
    }

    /// <summary>
    /// Worked cases: 66 minutes is 1.1 h. Quarter-hour rounding gives 1.25 and half-hour rounding
    /// gives 1.5. Exactly 60 minutes stays 1.0, so a whole step is not pushed up. Without rounding,
    /// 1.1 is kept.
    /// </summary>
    [Theory]
    [InlineData(66, (int)RollupHours.QuarterHour, 1.25)]
    [InlineData(66, (int)RollupHours.HalfHour, 1.5)]
    [InlineData(60, (int)RollupHours.QuarterHour, 1.0)]
    [InlineData(66, (int)RollupHours.DontRoundUp, 1.1)]
    public void Clock_out_hours_roll_up_to_the_companys_quarter_or_half_hour(int minutes, int rollUp, double hours)
    {
        var clockIn = DateTime.Today.AddHours(8);
        var labor = new Labor { DateTimeIn = clockIn, DateTimeOut = clockIn.AddMinutes(minutes), TimeInEmpty = false, TimeOutEmpty = false };

        Assert.Equal(hours, labor.CalculateHours(labor.DateTimeOut, rollUp));
    }
}
