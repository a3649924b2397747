using IxroTra.Commons.Interface;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Host;
using IxroTra.Models;
using IxroTra.Modules.CompanyEquipment.ViewModels;
using IxroTra.Modules.CompanyEquipment.Views;
using IxroTra.Modules.CustomItems.ViewModels;
using IxroTra.Modules.CustomItems.Views;
using IxroTra.Modules.Materials.ViewModels;
using IxroTra.Modules.Materials.Views.CustomControl;
using IxroTra.Modules.Materials.Views;
using IxroTra.Modules.Notes.ViewModels;
using IxroTra.Modules.Notes.Views.CustomControl;
using IxroTra.Modules.Notes.Views;
using IxroTra.Modules.OtherCharges.ViewModels;
using IxroTra.Modules.OtherCharges.Views;
using IxroTra.Modules.PurchaseOrders.ViewModels;
using IxroTra.Modules.PurchaseOrders.Views;
using IxroTra.Modules.SiteEquipments.ViewModels;
using IxroTra.Modules.SiteEquipments.Views;
using IxroTra.Modules.Tasks.ViewModels;
using IxroTra.Modules.Tasks.Views;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;
using Prism.Events;
using Prism.Ioc;
using Prism.Navigation;

namespace IxroTra.Tests.Server;

/// <summary>
/// Records added on the work order's module pages, signed in on the localhost data centre, reach
/// the server stand-in with the next push.
/// </summary>
[Collection("AppStartCollection")]
public class WorkOrderItemsServerTests : ServerAppTests
{
    public WorkOrderItemsServerTests(StandInServer server) : base(server) { }

    /// <summary>Each test (and each run of it again) starts from the stand-in's seed data.</summary>
    public override Task InitializeAsync() => _server.Admin(HttpMethod.Post, "reset");

    private async Task<(HeadlessApp App, WorkOrderDetailViewModel Detail)> OpenAsync(string code)
    {
        _session = await ServerApp.SignInAsync(_server, _dataDirectory);
        return (_session.App, await _session.OpenWorkOrderAsync(code));
    }

    private async Task<T> PageAsync<T>(HeadlessApp app) where T : Page
    {
        var page = await app.WaitForPageAsync<T>(ServerApp.Wait);
        Assert.True(page is not null, "The page stack is " + app.DescribeStack());
        // Also waits on the page stack with a 300 ms span before handing the page back.
        await app.WaitForStackAsync(ServerApp.Wait, TimeSpan.FromMilliseconds(300));
        return page;
    }

    /// <summary>
    /// Taps a tile once the first download has ended (until then the page refuses the tap with a
    /// "please wait" toast).
    /// </summary>
    private static async Task<T> TapAsync<T>(HeadlessApp app, WorkOrderDetailViewModel detail, string viewName) where T : Page
    {
        var settings = app.Container.Resolve<IAppSettingService>();
        // Waits for both the first download to end and the detail page to allow navigation, or the
        // tap gets the "please wait" toast instead.
        await ServerApp.WaitForAsync(() => Task.FromResult(!settings.IsInitialSyncInProgress && detail.CanNavigate), c => c);
        return await UserSteps.TapTileAsync<T>(app, detail, viewName);
    }

    /// <summary>Waits for the row the user taps; a row that never shows fails the test, not the app.</summary>
    private static async Task<T> RowAsync<T>(Func<IEnumerable<T>> rows, Func<T, bool> match) where T : class
    {
        T Read()
        {
            try { return rows()?.ToList().FirstOrDefault(match); }
            catch (ArgumentException) { return null; } // the list changed under the copy
        }

        // Read returns null both before the row shows and when the copy fails, so either case just
        // keeps waiting.
        var row = await ServerApp.WaitForAsync(() => Task.FromResult(Read()), r => r is not null);
        Assert.True(row is not null, typeof(T).Name + " not listed");
        return row;
    }

    /// <summary>Pushes, then reads the record from the stand-in once <paramref name="done"/> holds.</summary>
    private async Task<System.Text.Json.Nodes.JsonNode> PushedAsync(string list, Guid id, Func<System.Text.Json.Nodes.JsonNode, bool> done)
    {
        // The push runs in the background, so the record is polled until done holds. A record
        // still holding the old values keeps the wait going.
        _session.Push();
        var record = await ServerApp.WaitForAsync(() => _server.AdminGet($"data/{list}/{id}"), r => r is not null && done(r));
        Assert.True(record is not null && done(record), $"{list}/{id} on the stand-in: {record?.ToJsonString() ?? "none"}");
        return record;
    }

    [RetryFact]
    public async Task Labor_and_company_equipment_hours_added_on_their_pages_reach_the_server()
    {
        var (app, detail) = await OpenAsync("1001");
        var landing = (LaborLandingViewModel)(await TapAsync<LaborLandingPage>(app, detail, "LaborLandingPage")).BindingContext;
        landing.OpenDetailsCommand.Execute(await RowAsync(() => landing.ItemList, c => c.IsLaborExists));
        var single = (SingleTechLaborViewModel)(await PageAsync<SingleTechLaborPage>(app)).BindingContext;
        // The add command is used only once the labor rows are loaded and the page allows
        // navigation.
        await ServerApp.WaitForAsync(() => Task.FromResult(single.ItemList?.Count > 0 && single.CanNavigate), c => c);
        await single.AddLaborCommand.ExecuteAsync(null);
        var edit = (EditLaborViewModel)(await PageAsync<EditLaborPage>(app)).BindingContext;
        await ServerApp.WaitForAsync(() => Task.FromResult(edit.Labor), l => l is not null);
        // 2.25 hours worked, 2 billed; the pushed record must carry both.
        edit.HoursWorked = 2.25;
        edit.BillingHours = 2;
        await edit.SaveCommand.ExecuteAsync(null);
        await PageAsync<SingleTechLaborPage>(app);
        var labors = app.Container.Resolve<ILaborRepository>();
        // Hours is a double, so the new row is matched within 0.001 of 2.25.
        var added = (await labors.GetAllLaborsAsync(detail.WorkOrderData.Id)).Single(l => Math.Abs(l.Hours - 2.25) < 0.001);

        var labor = await PushedAsync("labors", added.Id, r => (double?)r["hours"] == 2.25);
        Assert.Equal((2.0, "T100", detail.WorkOrderData.Id.ToString()), ((double)labor["hoursBilled"], (string)labor["technician"]?["technicianCode"], (string)labor["workOrderId"]));

        // Company equipment: back to the work order, its tile, the lift at 2.5 hours.
        await app.Container.Resolve<INavigationService>().GoBackAsync();
        await PageAsync<LaborLandingPage>(app);
        await app.Container.Resolve<INavigationService>().GoBackAsync();
        await PageAsync<WorkOrderDetailPage>(app);
        var equipment = (CompanyEquipmentLandingViewModel)(await TapAsync<CompanyEquipmentLandingPage>(app, detail, "CompanyEquipmentLandingPage")).BindingContext;
        await ServerApp.WaitForAsync(() => Task.FromResult(equipment.CanNavigate && equipment.CanAddCompanyEquipment), c => c);
        equipment.AddCompanyEquipmentCommand.Execute();
        var add = (AddCompanyEquipmentViewModel)(await PageAsync<AddCompanyEquipmentPage>(app)).BindingContext;
        add.SelectEquipmentItemCommand.Execute(await RowAsync(() => add.ItemList, i => i.CompanyEquipmentItemCode == "LIFT"));
        await ServerApp.WaitForAsync(() => Task.FromResult(add.CanAdd), c => c);
        // Hours are turned on before HoursUsed is set.
        add.AddHrsCommand.Execute(null);
        add.HoursUsed = 2.5m;
        add.SaveCommand.Execute(null);
        await PageAsync<CompanyEquipmentLandingPage>(app);
        var used = await ServerApp.WaitForAsync(() => labors.GetWorkOrderCompanyEquipments(detail.WorkOrderData.Id), l => l.Count == 1);
        // The server keeps company equipment hours on a labor record, so the labors route is the
        // one read.
        var pushed = await PushedAsync("labors", Assert.Single(used).Id, r => (decimal?)r["companyEquipmentHours"] == 2.5m);
        Assert.Equal("LIFT", (string)pushed["companyEquipmentItemCode"]);
    }

    [RetryFact]
    public async Task Materials_a_purchase_order_and_an_other_charge_added_on_their_pages_reach_the_server()
    {
        var (app, detail) = await OpenAsync("1001");
        var workOrderId = detail.WorkOrderData.Id;
        var list = (MaterialListViewModel)(await TapAsync<MaterialListPage>(app, detail, "MaterialListPage")).BindingContext;

        // A warehouse item (its list reads what the download after sign-in stored), then a non-stock item at cost 50.
        await ServerApp.WaitForAsync(async () => await app.Container.Resolve<IWarehouseService>().GetWarehouseItems("EC1", "WH1"), i => i?.Any(x => x.ItemCode == "TSTAT-PRO") == true);
        await ServerApp.WaitForAsync(() => Task.FromResult(list.ItemList?.Count), c => c > 0);
        // Opens the warehouse list; it is opened again for the second item after the first is
        // added.
        var warehouses = await WarehousesAsync(app, list);
        warehouses.OpenDetailsCommand.Execute(await RowAsync(() => warehouses.ItemList, w => w.WarehouseCode == "WH1"));
        var items = (WarehouseItemsViewModel)(await PageAsync<WarehouseItemsPage>(app)).BindingContext;
        items.OpenDetailsCommand.Execute(await RowAsync(() => items.ItemList, i => i.ItemCode == "TSTAT-PRO"));
        items.ItemQuantity = 3;
        await items.AddMaterialCommand.ExecuteAsync(null);
        await PageAsync<MaterialListPage>(app);
        warehouses = await WarehousesAsync(app, list);
        warehouses.OpenDetailsCommand.Execute(await RowAsync(() => warehouses.ItemList, w => w.IsNonStock));
        var add = (AddOrEditMaterialItemViewModel)(await PageAsync<AddOrEditMaterialItemPage>(app)).BindingContext;
        await ServerApp.WaitForAsync(() => Task.FromResult(add.Material), m => m is not null);
        (add.ItemCode, add.ItemDescription, add.UnitOfMeasure, add.UnitCost) = ("GSK-1", "Door gasket", "ea", 50m);
        await add.RightButtonCommand.ExecuteAsync(null);
        await PageAsync<MaterialListPage>(app);
        // Three materials: the one the order already had plus the two added here.
        var materials = await ServerApp.WaitForAsync(() => app.Container.Resolve<IMaterialRepository>().GetWorkOrderMaterials(workOrderId), m => m.Count == 3);
        var thermostat = await PushedAsync("materials", materials.Single(m => m.ItemCode == "TSTAT-PRO").Id, r => (decimal?)r["quantity"] == 3m);
        Assert.Equal("WH1", (string)thermostat["warehouseCode"]);
        // The non-stock item entered as "GSK-1" is stored with the code "!GSK-1".
        var gasket = await PushedAsync("materials", materials.Single(m => m.ItemCode == "!GSK-1").Id, r => r["unitCost"] is not null);
        Assert.Equal((50m, true), ((decimal)gasket["unitCost"], (bool)gasket["nonStock"]));

        // A purchase order for a vendor, with a note.
        await app.Container.Resolve<INavigationService>().GoBackAsync();
        await PageAsync<WorkOrderDetailPage>(app);
        var orders = (PurchaseOrderLandingViewModel)(await TapAsync<PurchaseOrderLandingPage>(app, detail, "PurchaseOrderLandingPage")).BindingContext;
        await ServerApp.WaitForAsync(() => Task.FromResult(orders.CanNavigate && orders.ItemList?.Count > 0), c => c);
        orders.AddPurchaseOrderCommand.Execute(null);
        var vendors = (SelectionListViewModel)(await PageAsync<SelectionListPage>(app)).BindingContext;
        vendors.ItemSelectedCommand.Execute(await RowAsync(() => vendors.ItemSource, v => (v.Item as Vendor)?.VendorCode == "V100"));
        var order = (AddPurchaseOrderViewModel)(await PageAsync<AddPurchaseOrderPage>(app)).BindingContext;
        order.PurchaseOrderNote = "Two thermostats";
        await order.RightButtonCommand.ExecuteAsync(null);
        await PageAsync<PurchaseOrderLandingPage>(app);
        var saved = await ServerApp.WaitForAsync(() => app.Container.Resolve<IPurchaseOrderRepository>().GetWorkOrderPurchaseOrders(workOrderId), p => p.Any(x => x.Notes == "Two thermostats"));
        // Waits until the server record has a vendor code before reading its fields.
        var pushedOrder = await PushedAsync("purchaseOrders", saved.Single(p => p.Notes == "Two thermostats").Id, r => r["vendorCode"] is not null);
        Assert.Equal(("V100", "Two thermostats"), ((string)pushedOrder["vendorCode"], (string)pushedOrder["notes"]));

        // The disposal charge.
        await app.Container.Resolve<INavigationService>().GoBackAsync();
        await PageAsync<WorkOrderDetailPage>(app);
        var charges = (OtherChargesLandingViewModel)(await TapAsync<OtherChargesLandingPage>(app, detail, "OtherChargesLandingPage")).BindingContext;
        await ServerApp.WaitForAsync(() => Task.FromResult(charges.CanNavigate && charges.ItemList?.Count > 0), c => c);
        await charges.AddOtherChargeCommand.ExecuteAsync(null);
        var charge = (AddNewOtherChargeViewModel)(await PageAsync<AddNewOtherChargePage>(app)).BindingContext;
        charge.SelectNewChargeCommand.Execute(await RowAsync(() => charge.ItemList, i => i.OtherCostItemCode == "DISP"));
        await ServerApp.WaitForAsync(() => Task.FromResult(charge.CanSave), c => c);
        charge.SaveCommand.Execute(null);
        await PageAsync<OtherChargesLandingPage>(app);
        var disposal = (await ServerApp.WaitForAsync(() => app.Container.Resolve<IOtherChargesRepository>().GetWorkOrderOtherCharges(workOrderId), c => c.Any(x => x.OtherCostItemCode == "DISP"))).Single(c => c.OtherCostItemCode == "DISP");
        await PushedAsync("otherCharges", disposal.Id, r => (string)r["otherChargeItem"]?["otherCostItemCode"] == "DISP");
    }

    [RetryFact]
    public async Task A_task_a_note_a_custom_item_and_site_equipment_saved_on_their_pages_reach_the_server()
    {
        // The order's next visit date comes from the server with its field number but without the
        // field's definition, which the app has from the templates.
        var seeded = (await _server.AdminGet("data/customItems")).AsArray();
        // A copy of the first seeded item with number 200, no definition, no alpha values and a
        // date value. It is added to the seed before sign-in, so the first download brings it.
        var nextVisit = seeded[0].DeepClone().AsObject();
        nextVisit.Remove("customFieldDefinition");
        nextVisit["userDefinedNumber"] = "200";
        nextVisit["alphaValue"] = nextVisit["alphaDescription"] = null;
        nextVisit["dateValue"] = "2027-01-15T00:00:00.000Z";
        seeded.Add(nextVisit);
        await _server.Admin(HttpMethod.Put, "data/customItems", seeded.ToJsonString());
        var (app, detail) = await OpenAsync("1001");
        var workOrderId = detail.WorkOrderData.Id;
        var navigation = app.Container.Resolve<INavigationService>();

        // A coil cleaning task on the rooftop unit.
        var tasks = (TaskListViewModel)(await TapAsync<TaskListPage>(app, detail, "TaskListPage")).BindingContext;
        // The order has one task before the add and two after.
        await ServerApp.WaitForAsync(() => Task.FromResult(tasks.ItemList?.Count), c => c == 1);
        tasks.AddTaskCommand.Execute();
        var picker = (SelectionListViewModel)(await PageAsync<SelectionListPage>(app)).BindingContext;
        picker.ItemSelectedCommand.Execute(await RowAsync(() => picker.ItemSource, i => (i.Item as TaskItem)?.TaskCode == "COIL"));
        var task = (AddOrEditTaskViewModel)(await PageAsync<AddOrEditTaskPage>(app)).BindingContext;
        await ServerApp.WaitForAsync(() => Task.FromResult(task.WorkOrderTask), t => t is not null);
        task.ChangeSiteEquipmentCommand.Execute(null);
        var units = (SiteEquipmentSelectionViewModel)(await PageAsync<SiteEquipmentSelectionPage>(app)).BindingContext;
        units.SiteEquipmentSelectedCommand.Execute(await RowAsync(() => units.ItemList, e => e.SiteEquipmentCode == "RTU-1"));
        await PageAsync<AddOrEditTaskPage>(app);
        await ServerApp.WaitForAsync(() => Task.FromResult(task.SiteEquipmentCode), c => c == "RTU-1");
        await task.RightButtonCommand.ExecuteAsync(null);
        await PageAsync<TaskListPage>(app);
        var coil = (await ServerApp.WaitForAsync(() => app.Container.Resolve<ITaskRepository>().GetWorkOrderTasks(workOrderId), t => t.Count == 2)).Single(t => t.TaskItem?.TaskCode == "COIL");
        await PushedAsync("tasks", coil.Id, r => (string)r["taskItem"]?["taskCode"] == "COIL" && (string)r["siteEquipmentCode"] == "RTU-1");

        // The general note, a line added.
        await navigation.GoBackAsync();
        await PageAsync<WorkOrderDetailPage>(app);
        var notes = (NotesListViewModel)(await TapAsync<NotesListPage>(app, detail, "NotesListPage")).BindingContext;
        notes.OpenDetailsCommand.Execute(await RowAsync(() => notes.ItemList, n => n.NoteCategory == "General"));
        var note = (NoteCategoryDetailViewModel)(await PageAsync<NoteCategoryDetailPage>(app)).BindingContext;
        await ServerApp.WaitForAsync(() => Task.FromResult(note.CategoryNotes), n => n is not null);
        note.ModifiedCategoryNote += "\nFan motor replaced.";
        note.OnSaveButtonTapped.Execute(null);
        await PageAsync<NotesListPage>(app);
        // The added line reaches the server after a "<br>", not after the newline typed in.
        await PushedAsync("notes", note.CategoryNotes.NoteId, r => ((string)r["noteRichText"])?.EndsWith("<br>Fan motor replaced.") == true);

        // The refrigerant custom item set to its other option.
        await navigation.GoBackAsync();
        await PageAsync<WorkOrderDetailPage>(app);
        // Subscribed before the tap so the custom item sync event is not missed. The wait allows
        // it 15 seconds and then goes on even if it never came.
        var pulled = new TaskCompletionSource();
        app.Container.Resolve<IEventAggregator>().GetEvent<CustomItemSyncSuccessfulEvent>().Subscribe(_ => pulled.TrySetResult(), ThreadOption.PublisherThread, true);
        var custom = (CustomItemLandingViewModel)(await TapAsync<CustomItemLandingPage>(app, detail, "CustomItemLandingPage")).BindingContext;
        await Task.WhenAny(pulled.Task, Task.Delay(TimeSpan.FromSeconds(15)));
        await app.WaitForStackAsync(ServerApp.Wait, TimeSpan.FromMilliseconds(500));
        // Row 200, which came without its definition, must still be listed.
        await RowAsync(() => custom.ItemList, i => i.UserDefinedNumber == "200");
        bool Picked() => custom.CanSave && custom.ItemList?.ToList().FirstOrDefault(i => i.UserDefinedNumber == "100")?.AlphaValue == "R22";
        // A reload of the rows drops a pick made before it; the user picks again.
        for (var attempt = 0; attempt < 3 && !Picked(); attempt++)
        {
            custom.EditCustomItemCommand.Execute(await RowAsync(() => custom.ItemList, i => i.UserDefinedNumber == "100"));
            var options = (SelectionListViewModel)(await PageAsync<SelectionListPage>(app)).BindingContext;
            options.ItemSelectedCommand.Execute(await RowAsync(() => options.ItemSource, o => (o.Item as CustomItemOption)?.FieldValue == "R22"));
            await PageAsync<CustomItemLandingPage>(app);
            await UserSteps.WaitForAsync(Picked, p => p, TimeSpan.FromSeconds(10));
        }

        Assert.True(Picked());
        custom.SaveCommand.Execute(null);
        await PageAsync<WorkOrderDetailPage>(app);
        _session.Push();
        // No id is known here, so the whole list is read until a row of this order has "R22".
        var items = await ServerApp.WaitForAsync(() => _server.AdminGet("data/customItems"), l => l?.AsArray().Any(i => (string)i["workOrderId"] == workOrderId.ToString() && (string)i["alphaValue"] == "R22") == true);
        Assert.Contains(items.AsArray(), i => (string)i["workOrderId"] == workOrderId.ToString() && (string)i["userDefinedNumber"] == "100" && (string)i["alphaValue"] == "R22");

        // An exhaust fan added to the site's equipment.
        var equipment = (SiteEquipmentListViewModel)(await TapAsync<SiteEquipmentListPage>(app, detail, "SiteEquipmentListPage")).BindingContext;
        await ServerApp.WaitForAsync(() => Task.FromResult(equipment.CanNavigate && equipment.ItemList?.Count > 0), c => c);
        await equipment.AddSiteEquipmentCommand.ExecuteAsync(null);
        var fan = (ViewSiteEquipmentViewModel)(await PageAsync<ViewSiteEquipmentPage>(app)).BindingContext;
        await ServerApp.WaitForAsync(() => Task.FromResult(fan.SiteEquipment), e => e is not null);
        (fan.SiteEquipmentCode, fan.Description) = ("EF-1", "Exhaust fan");
        fan.EquipmentTypeTappedCommand.Execute(null);
        var types = (SelectionListViewModel)(await PageAsync<SelectionListPage>(app)).BindingContext;
        types.ItemSelectedCommand.Execute(await RowAsync(() => types.ItemSource, t => (t.Item as SiteEquipmentType)?.SystemType == "AHU"));
        await PageAsync<ViewSiteEquipmentPage>(app);
        await ServerApp.WaitForAsync(() => Task.FromResult(fan.CanSave), c => c);
        await fan.RightButtonCommand.ExecuteAsync(null);
        await PageAsync<SiteEquipmentListPage>(app);
        // The added fan belongs to site S100, and the pushed record must name that site.
        var added = (await ServerApp.WaitForAsync(() => app.Container.Resolve<ISiteEquipmentRepository>().GetSiteEquipmentForSite("S100"), l => l.Any(e => e.SiteEquipmentCode == "EF-1"))).Single(e => e.SiteEquipmentCode == "EF-1");
        var pushed = await PushedAsync("siteEquipment", added.Id, r => (string)r["siteEquipmentCode"] == "EF-1");
        Assert.Equal(("S100", "AHU", "Exhaust fan"), ((string)pushed["siteCode"], (string)pushed["systemType"], (string)pushed["description"]));
    }

    private async Task<WarehouseListViewModel> WarehousesAsync(HeadlessApp app, MaterialListViewModel list)
    {
        // The add command is used only once the list allows navigation.
        await ServerApp.WaitForAsync(() => Task.FromResult(list.CanNavigate), c => c);
        await list.AddMaterialCommand.ExecuteAsync(null);
        return (WarehouseListViewModel)(await PageAsync<WarehouseListPage>(app)).BindingContext;
    }
}
