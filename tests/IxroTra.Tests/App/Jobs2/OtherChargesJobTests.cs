using IxroTra.Commons.Interface;
using IxroTra.Modules.OtherCharges.ViewModels;
using IxroTra.Modules.OtherCharges.Views;
using IxroTra.Tests.App.JobHelpers;

namespace IxroTra.Tests.App.Jobs2;

[Collection(nameof(AppStartCollection))]
public class OtherChargesJobTests : IDisposable
{
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-jobs2-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task Other_charges_are_added_from_the_charge_items_and_one_is_deleted()
    {
        var session = await Jobs2Session.OpenDemoWorkOrderAsync(_dataDirectory, "1003");
        var landingPage = await session.TapTileAsync<OtherChargesLandingPage>("OtherChargesLandingPage");
        var landing = (OtherChargesLandingViewModel)landingPage.BindingContext;
        await Jobs2Session.WaitForAsync(() => landing.ItemList?.Count, c => c == 1);
        Assert.Equal("TRIP", landing.ItemList.Single().ItemCode);
        var workOrderId = session.Detail.WorkOrderData.Id;
        var repository = session.Resolve<IOtherChargesRepository>();

        await Jobs2Session.WaitForAsync(() => landing.CanNavigate, c => c);
        await landing.AddOtherChargeCommand.ExecuteAsync(null);
        var add = (AddNewOtherChargeViewModel)(await session.WaitForPageAsync<AddNewOtherChargePage>()).BindingContext;
        await Jobs2Session.WaitForAsync(() => add.ItemList?.Count, c => c == 2);
        Assert.False(add.CanSave);
        add.SelectNewChargeCommand.Execute(add.ItemList.Single(i => i.OtherCostItemCode == "DISP"));
        await Jobs2Session.WaitForAsync(() => add.CanSave, c => c);
        add.SaveCommand.Execute(null);
        await session.WaitForPageAsync<OtherChargesLandingPage>();
        await Jobs2Session.WaitForAsync(() => landing.ItemList?.Count, c => c == 2);

        var charges = await repository.GetWorkOrderOtherCharges(workOrderId);
        var disposal = charges.Single(c => c.OtherCostItemCode == "DISP");
        Assert.True(disposal.IsPendingSend || disposal.IsSynced);

        // The trip charge is opened and deleted after the confirmation.
        var trip = landing.ItemList.Single(i => i.ItemCode == "TRIP");
        landing.OpenDetailsCommand.Execute(trip);
        var view = (ViewAndEditOtherChargeViewModel)(await session.WaitForPageAsync<ViewAndEditOtherChargePage>()).BindingContext;
        await Jobs2Session.WaitForAsync(() => view.ItemCode, c => c == "TRIP");
        session.Answer = buttons => buttons.First();
        view.DeleteCommand.Execute(null);
        await session.WaitForPageAsync<OtherChargesLandingPage>();
        await Jobs2Session.WaitForAsync(() => landing.ItemList?.Count, c => c == 1);
        Assert.Equal("DISP", landing.ItemList.Single().ItemCode);
        Assert.DoesNotContain(await repository.GetWorkOrderOtherCharges(workOrderId), c => c.Id == trip.OtherChargeId && !c.IsPendingDelete);
    }
}
