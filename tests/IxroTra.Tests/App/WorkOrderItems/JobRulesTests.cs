using IxroTra.Models;
using IxroTra.Modules.Materials.ViewModels;
using IxroTra.Tests.App.JobHelpers;
using Prism.Ioc;

namespace IxroTra.Tests.App.WorkOrderItems;

/// <summary>The rules the labor, materials and tasks jobs rest on.</summary>
public class LaborHoursRulesTests
{
    private static Labor Clocked(DateTime timeIn, DateTime? timeOut, double hours = 0, double billed = 0, string priceType = "T", bool isJob = false, string billCustomer = "Y") => new()
    {
        DateTimeIn = timeIn, DateTimeOut = timeOut, Hours = hours, HoursBilled = billed, PriceType = priceType, IsJob = isJob,
        BillCustomer = billCustomer, TimeInEmpty = false, TimeOutEmpty = timeOut is null
    };

    [Fact]
    public void Hours_run_from_time_in_to_time_out_rounded_to_two_places_and_a_span_under_a_minute_is_none()
    {
        var morning = new DateTime(2026, 3, 2, 8, 0, 0);
        Assert.Equal(2.5, Clocked(morning, null).CalculateHours(morning.AddHours(2.5)));
        Assert.Equal(0.33, Clocked(morning, null).CalculateHours(morning.AddMinutes(20)));
        Assert.Equal(0, Clocked(morning, null).CalculateHours(morning.AddSeconds(50)));
        // Past midnight the full span counts.
        Assert.Equal(3, Clocked(morning.AddHours(14), null).CalculateHours(morning.AddHours(17)));
    }

    [Fact]
    public void Billed_hours_are_the_stored_ones_except_on_flat_rate_work_orders()
    {
        var morning = new DateTime(2026, 3, 2, 8, 0, 0);
        Assert.Equal(1.75, Clocked(morning, morning.AddHours(2), hours: 2, billed: 1.75).CalculatedBilledHours);
        // Flat rate at a site: billed after clock-out unless the customer is not billed.
        Assert.Equal(1.75, Clocked(morning, morning.AddHours(2), 2, 1.75, priceType: "F").CalculatedBilledHours);
        Assert.Equal(0, Clocked(morning, morning.AddHours(2), 2, 1.75, priceType: "F", billCustomer: "N").CalculatedBilledHours);
        Assert.Equal(0, Clocked(morning, null, priceType: "F").CalculatedBilledHours);
        // Flat rate on a job: never billed by the hour.
        Assert.Equal(0, Clocked(morning, morning.AddHours(2), 2, 1.75, priceType: "F", isJob: true).CalculatedBilledHours);
    }
}

/// <summary>The material price from cost and the work order's markup table (the demo's "STD":
/// 35 % up to 100, 25 % up to 1000, 15 % above), on the view model the add/edit page uses.</summary>
[Collection(nameof(AppStartCollection))]
public class MaterialMarkupRulesTests : IDisposable
{
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-workorderitems-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [Fact]
    public async Task The_price_takes_the_markup_tier_of_the_unit_cost_per_hundred_and_thousand_units_and_only_in_the_tables_dates()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var viewModel = session.App.Container.Resolve<AddOrEditMaterialItemViewModel>();
        viewModel.WorkOrder = new WorkOrder { EffectiveDate = DateTime.Today };
        viewModel.MaterialMarkup = new MaterialMarkup
        {
            MarkupType = "P", StartDate = DateTime.Today.AddDays(-1), EndDate = DateTime.Today.AddDays(1),
            MaximumCostLevel1 = 100m, MarkupValue1 = 35m, MaximumCostLevel2 = 1000m, MarkupValue2 = 25m, MaximumCostLevel3 = 999999m, MarkupValue3 = 15m
        };

        decimal Price(decimal cost, string unit = "EA")
        {
            viewModel.UnitOfMeasure = unit;
            viewModel.UnitCost = cost;
            viewModel.UpdateUnitCost();
            return viewModel.UnitPrice;
        }

        Assert.Equal(67.50m, Price(50m));
        Assert.Equal(625m, Price(500m));
        Assert.Equal(2300m, Price(2000m));
        // Per hundred: 250 per hundred is 2.50 a unit, 3.375 with 35 %, 337.50 per hundred.
        Assert.Equal(337.50m, Price(250m, "c"));
        Assert.Equal(0m, Price(0m));
        viewModel.MaterialMarkup.MarkupType = "A";
        Assert.Equal(85m, Price(50m));
        viewModel.WorkOrder.EffectiveDate = DateTime.Today.AddDays(5);
        Assert.Equal(0m, Price(50m));
    }
}
