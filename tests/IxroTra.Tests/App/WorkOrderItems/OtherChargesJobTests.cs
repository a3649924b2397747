/*
 * Works the other charges pages of three demo work orders. On 1003 a charge is added from the
 * charge items and another is deleted. On job work order 1010 a cost type and phase must be chosen
 * before saving. On 1001 the add page is closed from the signature flow and the unsaved charge is
 * saved. Each test taps a row or control, waits for the next page and checks the other charges
 * repository, with answers to prompts given through session.Answer, which receives the prompt's
 * buttons.
 */
using IxroTra.Commons.Interface;
using IxroTra.Models;
using IxroTra.Modules.OtherCharges.ViewModels;
using IxroTra.Modules.OtherCharges.Views;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.Modules.Signatures.Views;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using IxroTra.Strings;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.ListView;

namespace IxroTra.Tests.App.WorkOrderItems;

/// <summary>
/// The xUnit collection keeps these tests from running in parallel with the other app tests.
/// </summary>
[Collection(nameof(AppStartCollection))]
public class OtherChargesJobTests : IDisposable
{
    /// <summary>
    /// Each test instance gets a new folder, which is deleted afterwards.
    /// </summary>
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-workorderitems-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        // A missing folder throws DirectoryNotFoundException, which is an IOException, and is
        // ignored.
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task Other_charges_are_added_from_the_charge_items_and_one_is_deleted()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1003");
        var landingPage = await session.TapTileAsync<OtherChargesLandingPage>("OtherChargesLandingPage");
        var landing = (OtherChargesLandingViewModel)landingPage.BindingContext;
        // Work order 1003 starts with the trip charge alone.
        await WorkOrderSession.WaitForAsync(() => landing.ItemList?.Count, c => c == 1);
        Assert.Equal("TRIP", landing.ItemList.Single().ItemCode);
        var workOrderId = session.Detail.WorkOrderData.Id;
        var repository = session.Resolve<IOtherChargesRepository>();

        await WorkOrderSession.WaitForAsync(() => landing.CanNavigate, c => c);
        await landing.AddOtherChargeCommand.ExecuteAsync(null);
        var addPage = await session.WaitForPageAsync<AddNewOtherChargePage>();
        var add = (AddNewOtherChargeViewModel)addPage.BindingContext;
        // Two charge items are offered, and saving stays off until one is picked.
        await WorkOrderSession.WaitForAsync(() => add.ItemList?.Count, c => c == 2);
        Assert.False(add.CanSave);
        var disposalRow = add.ItemList.Single(i => i.OtherCostItemCode == "DISP");
        addPage.Find<SfListView>().Find<CollectionView>().Row(disposalRow).TapCommand(add.SelectNewChargeCommand, disposalRow, matchParameter: true);
        await WorkOrderSession.WaitForAsync(() => add.CanSave, c => c);
        addPage.TapCommand(add.RightButtonCommand);
        await session.WaitForPageAsync<OtherChargesLandingPage>();
        // The new charge joins the trip, making two in all.
        await WorkOrderSession.WaitForAsync(() => landing.ItemList?.Count, c => c == 2);

        var charges = await repository.GetWorkOrderOtherCharges(workOrderId);
        var disposal = charges.Single(c => c.OtherCostItemCode == "DISP");
        // The new charge is either queued to send or already synced.
        Assert.True(disposal.IsPendingSend || disposal.IsSynced);

        // The trip charge is opened and deleted after the confirmation.
        var trip = landing.ItemList.Single(i => i.ItemCode == "TRIP");
        landing.OpenDetailsCommand.Execute(trip);
        var view = (ViewAndEditOtherChargeViewModel)(await session.WaitForPageAsync<ViewAndEditOtherChargePage>()).BindingContext;
        await WorkOrderSession.WaitForAsync(() => view.ItemCode, c => c == "TRIP");
        // The first button of the delete confirmation is taken as the answer.
        session.Answer = buttons => buttons.First();
        view.DeleteCommand.Execute(null);
        await session.WaitForPageAsync<OtherChargesLandingPage>();
        await WorkOrderSession.WaitForAsync(() => landing.ItemList?.Count, c => c == 1);
        Assert.Equal("DISP", landing.ItemList.Single().ItemCode);
        // The trip is either gone from the repository or kept there marked for deletion.
        Assert.DoesNotContain(await repository.GetWorkOrderOtherCharges(workOrderId), c => c.Id == trip.OtherChargeId && !c.IsPendingDelete);
    }

    [RetryFact]
    public async Task On_a_job_work_order_the_add_page_asks_for_a_phase_before_it_saves()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1010", daysAhead: 1);
        var landingPage = await session.TapTileAsync<OtherChargesLandingPage>("OtherChargesLandingPage");
        var landing = (OtherChargesLandingViewModel)landingPage.BindingContext;
        // Navigation, the add flag and the hidden skeleton are all awaited together before the
        // tap.
        await WorkOrderSession.WaitForAsync(() => landing.CanNavigate && landing.CanAddOtherCharge && landing.LoadingState?.IsSkeletonVisible == false, c => c);
        landingPage.TapCommand(landing.AddOtherChargeCommand);
        var addPage = await session.WaitForPageAsync<AddNewOtherChargePage>();
        var add = (AddNewOtherChargeViewModel)addPage.BindingContext;
        var disposal = await WorkOrderSession.WaitForAsync(() => add.ItemList?.FirstOrDefault(i => i.OtherCostItemCode == "DISP"), i => i is not null);
        Assert.NotNull(disposal);

        // The charge's row tapped: Save stays off, and the phase and cost type row is shown to choose them.
        addPage.Find<SfListView>().Find<CollectionView>().Row(disposal).TapCommand(add.SelectNewChargeCommand, disposal, matchParameter: true);
        await WorkOrderSession.WaitForAsync(() => disposal.IsSelected, s => s);
        // Save is the one button bound to the right button command, compared by reference.
        var save = addPage.Descendants().OfType<Button>().Single(b => ReferenceEquals(b.Command, add.RightButtonCommand));
        Assert.True(save.IsVisible);
        // Picking the charge shows Save but leaves it off until a phase is chosen.
        Assert.False(save.IsEnabled);
        addPage.TapCommand(add.PhaseCostTypeTappedCommand);
        var costTypesPage = await session.WaitForPageAsync<SelectionListPage>();
        // Nothing is stored before Save.
        Assert.Empty(await session.Resolve<IOtherChargesRepository>().GetWorkOrderOtherCharges(session.Detail.WorkOrderData.Id));

        // The material cost type's row tapped, then its phase's row: the add page is back with Save on.
        var costTypes = (SelectionListViewModel)costTypesPage.BindingContext;
        // The cost type rows wrap Phase objects, and the one with cost type M is picked.
        var material = await WorkOrderSession.WaitForAsync(() => costTypes.ItemSource?.FirstOrDefault(i => (i.Item as Phase)?.CostTypeCode == "M"), i => i is not null);
        Assert.NotNull(material);
        costTypesPage.FindByName<SfListView>("CreateEditListView").Find<CollectionView>().Row(material).Tap();
        var phasesPage = await session.WaitForPageAsync<SelectionListPage>();
        // Picking a cost type opens a second selection page for the phases.
        Assert.NotSame(costTypesPage, phasesPage);
        var phases = (SelectionListViewModel)phasesPage.BindingContext;
        var trim = await WorkOrderSession.WaitForAsync(() => phases.ItemSource?.FirstOrDefault(i => (i.Item as Phase)?.PhaseCode == "02-200"), i => i is not null);
        Assert.NotNull(trim);
        phasesPage.FindByName<SfListView>("CreateEditListView").Find<CollectionView>().Row(trim).Tap();
        // The phase that is picked returns to the same add page instance.
        Assert.Same(addPage, await session.WaitForPageAsync<AddNewOtherChargePage>());
        await WorkOrderSession.WaitForAsync(() => save.IsEnabled, e => e);
        // Both choices land on the add view model.
        Assert.Equal(("M", "02-200"), (add.CostTypeCode, add.PhaseCode));

        addPage.TapCommand(add.RightButtonCommand);
        await session.WaitForPageAsync<OtherChargesLandingPage>();
        // The repository is polled until the disposal charge appears.
        var charges = await WorkOrderSession.WaitForAsync(() => session.Resolve<IOtherChargesRepository>().GetWorkOrderOtherCharges(session.Detail.WorkOrderData.Id).Result,
            l => l.Any(c => c.OtherCostItemCode == "DISP"));
        // It must be the only charge on this work order.
        var stored = Assert.Single(charges);
        Assert.Equal(("DISP", "02-200", "M"), (stored.OtherCostItemCode, stored.PhaseCode, stored.CostTypeCode));
    }

    [RetryFact]
    public async Task A_charge_picked_from_the_signature_page_is_saved_when_closing_asks_and_Save_is_chosen()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var signature = (SignatureLandingViewModel)(await session.TapTileAsync<SignatureLandingPage>("SignatureLandingPage")).BindingContext;
        // Waits until the signature page counts unbilled charges.
        await WorkOrderSession.WaitForAsync(() => signature.UnbilledOtherChargesCount, c => c > 0);
        // The localized Other Charges text is passed as the command's parameter.
        signature.NavigateRecordDetailsCommand.Execute(IxroTraLocalization.OtherCharges);
        var listPage = await session.WaitForPageAsync<SignatureOtherChargesListPage>();
        var list = (SignatureOtherChargesListViewModel)listPage.BindingContext;
        // Adding waits until navigation is allowed and at least one charge is listed.
        await WorkOrderSession.WaitForAsync(() => list.CanNavigate && list.ItemList?.Count > 0, c => c);
        listPage.TapCommand(list.AddOtherChargeCommand);
        var addPage = await session.WaitForPageAsync<AddNewOtherChargePage>();
        var add = (AddNewOtherChargeViewModel)addPage.BindingContext;
        var disposal = await WorkOrderSession.WaitForAsync(() => add.ItemList?.FirstOrDefault(i => i.OtherCostItemCode == "DISP"), i => i is not null);
        Assert.NotNull(disposal);
        addPage.Find<SfListView>().Find<CollectionView>().Row(disposal).TapCommand(add.SelectNewChargeCommand, disposal, matchParameter: true);
        await WorkOrderSession.WaitForAsync(() => add.CanSave, c => c);

        // Close asks about the unsaved charge; Save stores it.
        session.Answer = buttons => IxroTraLocalization.Save;
        addPage.TapCommand(add.CloseImageClickedCommand);
        await session.WaitForPageAsync<SignatureOtherChargesListPage>();
        // The unsaved changes prompt was shown on the way back.
        Assert.Contains(IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, session.Shown);
        // The repository is polled until the disposal charge is stored.
        var charges = await WorkOrderSession.WaitForAsync(() => session.Resolve<IOtherChargesRepository>().GetWorkOrderOtherCharges(session.Detail.WorkOrderData.Id).Result,
            l => l.Any(c => c.OtherCostItemCode == "DISP"));
        Assert.Contains(charges, c => c.OtherCostItemCode == "DISP");
    }
}
