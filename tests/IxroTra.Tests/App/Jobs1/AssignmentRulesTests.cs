using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Models;
using IxroTra.Models.Enums;

namespace IxroTra.Tests.App.Jobs1;

/// <summary>The rules under the assignment list and the clock: scheduled-date filter, sort, clock-out roll-up.</summary>
[Collection(nameof(AppStartCollection))]
public class AssignmentRulesTests
{
    [Fact]
    public async Task Open_list_shows_work_up_to_today_unless_a_date_or_range_is_chosen_and_sorts_by_start_time_then_priority_last_if_none()
    {
        var jobs = await Jobs1App.StartDemoAsync();
        try
        {
            var service = jobs.Resolve<IAssignmentService>();
            async Task<List<string>> Codes(DateFilter date, SortOption sort = SortOption.WorkOrderNumber) =>
                (await service.GetAllAssignmentsAsync(new AssignmentListFilter { ScheduledDate = date }, sort, false, true))
                    .Select(a => a.WorkOrder.WorkOrderCode).ToList();
            var today = DateTime.Today;

            Assert.Equal(new[] { "WO-1001", "WO-1002", "WO-1003" }, await Codes(null));
            Assert.Equal(new[] { "WO-1004", "WO-1005", "WO-1010" },
                await Codes(new DateFilter { FilterType = DateFilterType.Date, FromDate = today.AddDays(1), ToDate = today.AddDays(1) }));
            Assert.Equal(new[] { "WO-1001", "WO-1002", "WO-1003", "WO-1004", "WO-1005", "WO-1009", "WO-1010" },
                await Codes(new DateFilter { FilterType = DateFilterType.Range, FromDate = today, ToDate = today.AddDays(2) }));

            // By start time, earliest first: today 08:00 (WO-1001), 10:00 (WO-1002), 13:00 (WO-1003).
            Assert.Equal(new[] { "WO-1001", "WO-1002", "WO-1003" }, await Codes(null, SortOption.StartDateTime));
        }
        finally
        {
            jobs.Close();
        }
    }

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
