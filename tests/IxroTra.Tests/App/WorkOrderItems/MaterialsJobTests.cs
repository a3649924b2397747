/*
 * Adds materials to demo work order 1001, one from a warehouse and one as a non-stock item, then
 * edits an existing material, checking the material repository along the way. Both adds start at
 * the list page's add command through OpenWarehousesAsync, which returns the warehouse list's view
 * model. From there, a stock warehouse leads to its items page, while the non-stock entry leads to
 * the add or edit page where the item is typed in.
 */
using IxroTra.Commons.Interface;
using IxroTra.Models;
using IxroTra.Modules.Materials.ViewModels;
using IxroTra.Modules.Materials.Views;
using IxroTra.Modules.Materials.Views.CustomControl;
using IxroTra.Tests.App.JobHelpers;

namespace IxroTra.Tests.App.WorkOrderItems;

/// <summary>
/// The xUnit collection keeps this test from running next to the other app tests.
/// </summary>
[Collection(nameof(AppStartCollection))]
public class MaterialsJobTests : IDisposable
{
    /// <summary>
    /// A GUID for each instance keeps this folder apart from other tests' folders.
    /// </summary>
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-workorderitems-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task Materials_are_added_from_a_warehouse_and_as_non_stock_with_markup_and_edited()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var listPage = await session.TapTileAsync<MaterialListPage>("MaterialListPage");
        var list = (MaterialListViewModel)listPage.BindingContext;
        // The demo work order starts with two materials.
        await WorkOrderSession.WaitForAsync(() => list.ItemList?.Count, c => c == 2);
        Assert.Equal(new[] { "CAP-4505", "REF-410A" }, list.ItemList.Select(i => i.ItemCode).OrderBy(c => c));
        var workOrderId = session.Detail.WorkOrderData.Id;
        var repository = session.Resolve<IMaterialRepository>();

        // A warehouse item: the warehouse list, the main warehouse, an item, its quantity, add.
        var warehouses = await OpenWarehousesAsync(session, list);
        var main = await WorkOrderSession.WaitForAsync(() => warehouses.ItemList?.FirstOrDefault(w => !w.IsNonStock), w => w is not null);
        // The message names the case where no stock warehouse was listed.
        Assert.True(main is not null, "no warehouse listed");
        warehouses.OpenDetailsCommand.Execute(main);
        var items = (WarehouseItemsViewModel)(await session.WaitForPageAsync<WarehouseItemsPage>()).BindingContext;
        var belt = await WorkOrderSession.WaitForAsync(() => items.ItemList?.FirstOrDefault(i => i.ItemCode == "BLT-A38"), i => i is not null);
        Assert.NotNull(belt);
        items.OpenDetailsCommand.Execute(belt);
        // The quantity is set after the item is opened and before the add command runs.
        items.ItemQuantity = 3;
        await items.AddMaterialCommand.ExecuteAsync(null);
        await session.WaitForPageAsync<MaterialListPage>();

        // A non-stock item: cost 50 under the demo's 35 % markup gives a price of 67.50.
        warehouses = await OpenWarehousesAsync(session, list);
        var nonStock = await WorkOrderSession.WaitForAsync(() => warehouses.ItemList?.FirstOrDefault(w => w.IsNonStock), w => w is not null);
        warehouses.OpenDetailsCommand.Execute(nonStock);
        var add = (AddOrEditMaterialItemViewModel)(await session.WaitForPageAsync<AddOrEditMaterialItemPage>()).BindingContext;
        await WorkOrderSession.WaitForAsync(() => add.Material, m => m is not null);
        // The typed code is stored with a leading "!" and the unit is stored upper-cased, as the
        // assertions below check.
        add.ItemCode = "GSK-1";
        add.ItemDescription = "Door gasket";
        add.UnitOfMeasure = "ea";
        // A cost of 50 at 35 % gives 50 × 1.35 = 67.50.
        add.UnitCost = 50m;
        // One increase raises the quantity to 2.
        add.IncreaseQuantityCommand.Execute(null);
        await add.RightButtonCommand.ExecuteAsync(null);
        await session.WaitForPageAsync<MaterialListPage>();

        // The repository is polled until four rows exist: the two from the demo and the two added.
        var saved = await WorkOrderSession.WaitForAsync(() => repository.GetWorkOrderMaterials(workOrderId).Result, m => m.Count == 4);
        var added = saved.Single(m => m.ItemCode == "BLT-A38");
        Assert.Equal(3m, added.Quantity);
        var gasket = saved.Single(m => m.ItemCode == "!GSK-1");
        Assert.Equal((2m, 50m, 67.50m, "EA"), (gasket.Quantity, gasket.UnitCost, gasket.UnitPrice, gasket.UnitOfMeasure));
        Assert.All(new[] { added, gasket }, m => Assert.True(m.IsPendingSend || m.IsSynced));
        await WorkOrderSession.WaitForAsync(() => list.ItemList?.Count, c => c == 4);

        // Edit: one more capacitor.
        list.OpenDetailsCommand.Execute(list.ItemList.Single(i => i.ItemCode == "CAP-4505"));
        var edit = (AddOrEditMaterialItemViewModel)(await session.WaitForPageAsync<AddOrEditMaterialItemPage>()).BindingContext;
        // The capacitor starts at a quantity of 1, and one increase makes it 2.
        await WorkOrderSession.WaitForAsync(() => edit.Quantity, q => q == 1m);
        edit.IncreaseQuantityCommand.Execute(null);
        await edit.RightButtonCommand.ExecuteAsync(null);
        await session.WaitForPageAsync<MaterialListPage>();
        Assert.Equal(2m, (await repository.GetWorkOrderMaterials(workOrderId)).Single(m => m.ItemCode == "CAP-4505").Quantity);
    }

    /// <summary>
    /// Waits until the list allows navigation, runs its add command and returns the warehouse
    /// list's view model, so it serves both adds.
    /// </summary>
    private static async Task<WarehouseListViewModel> OpenWarehousesAsync(WorkOrderSession session, MaterialListViewModel list)
    {
        await WorkOrderSession.WaitForAsync(() => list.CanNavigate, c => c);
        await list.AddMaterialCommand.ExecuteAsync(null);
        return (WarehouseListViewModel)(await session.WaitForPageAsync<WarehouseListPage>()).BindingContext;
    }
}
