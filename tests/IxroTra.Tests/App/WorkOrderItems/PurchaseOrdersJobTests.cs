/*
 * Drives the purchase order screens of a demo work order through their view models and checks the
 * results against the purchase order repository. Each test opens a work order with
 * WorkOrderSession, taps a tile to reach the landing page, executes commands and then waits for
 * the next page or property before it goes on, because loading and navigation run asynchronously.
 * Each instance gets its own temp data folder, which Dispose deletes; an IOException there is
 * swallowed so that a folder still held open does not fail the test.
 */
using IxroTra.Commons.Interface;
using IxroTra.Models;
using IxroTra.Modules.PurchaseOrders.ViewModels;
using IxroTra.Modules.PurchaseOrders.Views;
using IxroTra.Modules.PurchaseOrders.Views.CustomControl;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using IxroTra.Tests.App.JobHelpers;

namespace IxroTra.Tests.App.WorkOrderItems;

/// <summary>
/// Tests in the AppStartCollection collection do not run in parallel with each other.
/// </summary>
[Collection(nameof(AppStartCollection))]
public class PurchaseOrdersJobTests : IDisposable
{
    /// <summary>
    /// The GUID in N format (32 hex digits, no hyphens) gives each test instance its own folder.
    /// </summary>
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-workorderitems-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task Purchase_orders_are_added_for_vendors_and_one_note_is_edited()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var landingPage = await session.TapTileAsync<PurchaseOrderLandingPage>("PurchaseOrderLandingPage");
        var landing = (PurchaseOrderLandingViewModel)landingPage.BindingContext;
        var workOrderId = session.Detail.WorkOrderData.Id;
        var repository = session.Resolve<IPurchaseOrderRepository>();

        // Two new purchase orders: the vendor list, a vendor, a note, save.
        foreach (var note in new[] { "Two filters\nfor the unit", "A capacitor" })
        {
            // The page's title shows the work order once Initialize has read it, which the add page needs.
            await WorkOrderSession.WaitForAsync(() => landing.CanNavigate && landing.WorkOrderNumber != null, c => c);
            landing.AddPurchaseOrderCommand.Execute(null);
            var vendors = (SelectionListViewModel)(await session.WaitForPageAsync<SelectionListPage>()).BindingContext;
            // ItemSource may be null or hold other entries while it loads, so the first Vendor
            // entry is polled until one appears.
            var vendor = await WorkOrderSession.WaitForAsync(() => vendors.ItemSource?.FirstOrDefault(v => v.Item is Vendor), v => v is not null);
            Assert.NotNull(vendor);
            vendors.ItemSelectedCommand.Execute(vendor);
            var add = (AddPurchaseOrderViewModel)(await session.WaitForPageAsync<AddPurchaseOrderPage>()).BindingContext;
            // Choosing the vendor carries its code onto the add page.
            Assert.Equal(((Vendor)vendor.Item).VendorCode, add.VendorCode);
            add.PurchaseOrderNote = note;
            await add.RightButtonCommand.ExecuteAsync(null);
            // The landing page must be back on top before the next loop pass executes the add
            // command on it.
            await session.WaitForPageAsync<PurchaseOrderLandingPage>();
        }

        // The list fills asynchronously, so the count is polled until both new orders are shown.
        await WorkOrderSession.WaitForAsync(() => landing.ItemList?.Count, c => c == 2);
        var saved = await repository.GetWorkOrderPurchaseOrders(workOrderId);
        // The message lists each stored order's id, note, vendor and time, so a wrong count shows
        // what was saved.
        Assert.True(landing.ItemList.Count == 2, string.Join(" | ", saved.Select(p => $"{p.Id} {p.Notes} {p.VendorCode} {p.LastModified:o}")));
        // The newline typed in the first note is stored as <br>, so the order is found by that
        // stored form.
        var first = saved.Single(p => p.Notes == "Two filters<br>for the unit");
        // Each saved order must be queued to send or already synced, and must carry a vendor code.
        Assert.All(saved, p => Assert.True((p.IsPendingSend || p.IsSynced) && p.VendorCode != null));

        // A note edited.
        landing.OpenDetailsCommand.Execute(landing.ItemList.Single(p => p.PurchaseOrderId == first.Id));
        var edit = (EditPurchaseOrderDetailsViewModel)(await session.WaitForPageAsync<EditPurchaseOrderDetailsPage>()).BindingContext;
        // The new note is set only after the loaded note appears, so the typed value is the one
        // saved.
        await WorkOrderSession.WaitForAsync(() => edit.PurchaseOrderNote, n => n is not null);
        edit.PurchaseOrderNote = "Three filters";
        await edit.RightButtonCommand.ExecuteAsync(null);
        await session.WaitForPageAsync<PurchaseOrderLandingPage>();
        // The store is read again and the same order is picked by id, so the check is on the
        // edited order and not a new one.
        Assert.Equal("Three filters", (await repository.GetWorkOrderPurchaseOrders(workOrderId)).Single(p => p.Id == first.Id).Notes);
    }

    [RetryFact]
    public async Task A_purchase_orders_items_are_listed_and_an_items_details_shown()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1008", daysAhead: 3);
        var landing = (PurchaseOrderLandingViewModel)(await session.TapTileAsync<PurchaseOrderLandingPage>("PurchaseOrderLandingPage")).BindingContext;
        var po = await WorkOrderSession.WaitForAsync(() => landing.ItemList?.FirstOrDefault(), p => p is not null);
        // A tuple checks the code and the item count in one assertion, and a missing order gives
        // (null, 0) instead of a null reference.
        Assert.Equal(("PO-2002", 2), (po?.PurchaseOrderCode, po?.Items.Count ?? 0));

        landing.OpenItemDetailsCommand.Execute(po.Items.Single(i => i.ItemCode == "LS-25"));
        var item = (ViewPurchaseOrderItemDetailsViewModel)(await session.WaitForPageAsync<ViewPurchaseOrderItemDetailsPage>()).BindingContext;
        await WorkOrderSession.WaitForAsync(() => item.ItemDescription, d => d is not null);
        // The quantities are decimals: one line set ordered and none received.
        Assert.Equal(("Line set 25 ft", 1m, 0m), (item.ItemDescription, item.QuantityOrdered, item.QuantityReceived));
    }
}
