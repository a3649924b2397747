/*
 * Checks the demo data source from two sides. The first test makes a batch pull of one work
 * order's materials through DemoApiService and requires a non-empty answer that holds only that
 * work order's rows. The second test gathers work order ids, site codes and customer codes into
 * sets. It then checks that every child record, every site equipment entry and every document
 * points at one of them, and that each document can be downloaded.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Commons.Services;
using IxroTra.DemoData;

namespace IxroTra.Tests.Commons;

public class DemoApiServiceTests
{
    [Fact]
    public async Task Work_order_child_pull_answers_only_the_requested_work_orders_records()
    {
        // The settings fake has no handlers, so every setting the service reads comes back as the
        // default of its type.
        var service = new DemoApiService(Fake<IAppSettingService>.Create().Instance);
        var identifier = new EntityItemIdentifier { ItemType = EntityItemType.Material, ParentItemType = EntityItemType.WorkOrder };

        var response = await service.GetBatchMobileResponse<IEnumerable<EvveRelDTO.Material>>(identifier,
            new List<string> { DemoIds.WorkOrder7.ToString() });

        // NotEmpty is needed because the Assert.All below passes on an empty result.
        Assert.NotEmpty(response.Result);
        Assert.All(response.Result, material => Assert.Equal(DemoIds.WorkOrder7, material.WorkOrderId));
    }

    [Fact]
    public void Demo_records_belong_to_the_demo_work_orders_sites_and_customers()
    {
        // History work orders are included so that child rows pointing at either list count as
        // valid parents.
        var workOrderIds = DemoWorkOrder.WorkOrderList.Concat(DemoHistoryWorkOrder.HistoryWorkOrderList).Select(w => w.Id).ToHashSet();
        var siteCodes = DemoSite.SiteList.Select(s => s.SiteCode).ToHashSet();
        var customerCodes = DemoCustomer.CustomerList.Select(c => c.CustomerCode).ToHashSet();

        Assert.All(DemoWorkOrder.WorkOrderList.Concat(DemoHistoryWorkOrder.HistoryWorkOrderList), w =>
        {
            Assert.Contains(w.JobSiteId, siteCodes);
            Assert.Contains(w.Customer.CustomerCode, customerCodes);
        });
        // Every child list that carries a WorkOrderId is merged into one sequence, so a single
        // assertion covers them all.
        var childWorkOrderIds = DemoLabor.LaborList.Select(l => l.WorkOrderId)
            .Concat(DemoMaterial.MaterialList.Select(m => m.WorkOrderId))
            .Concat(DemoNote.Total_WorkOrderNotes.Select(n => n.WorkOrderId))
            .Concat(DemoDocument.DocumentsList.Select(d => d.WorkOrderId))
            .Concat(DemoOtherCharges.OtherChargesList.Select(o => o.WorkOrderId))
            .Concat(DemoPurchaseOrder.PurchaseOrderList.Select(p => p.WorkOrderId))
            .Concat(DemoWorkOrderTask.TaskList.Select(t => t.WorkOrderId))
            .Concat(DemoCustomItem.CustomItemList.Select(c => c.WorkOrderId))
            .Concat(DemoHistoryLabors.HistoryLaborList.Select(l => l.WorkOrderId));
        Assert.All(childWorkOrderIds, id => Assert.Contains(id, workOrderIds));
        Assert.All(DemoSiteEquipment.SiteEquipmentList, e => Assert.Contains(e.SiteCode, siteCodes));
        // DownloadFile is looked up by the document Id in string form, so each demo document must
        // have matching file content.
        Assert.All(DemoDocument.DocumentsList, d => Assert.NotNull(DemoDocument.DownloadFile(d.Id.ToString())));
    }
}
