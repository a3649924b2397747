using IxroTra.Commons.Enums;
using IxroTra.Commons.Models;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;

namespace IxroTra.Modules.Workorder.ViewModels;

// The sync of the open work order and of the records shown on its detail page.
public partial class WorkOrderDetailViewModel
{
    /// <summary>
    /// Pulls the work order itself (pushing local changes first), then each kind of record its
    /// detail page counts and its billing header, all limited to this work order. The results
    /// arrive through the sync success events the page listens to.
    /// </summary>
    private void PerformDetailSync(EntityItemIdentifier workOrderIdentifier, bool forceWorkOrderPull, bool userRequested)
    {
        if (!Guid.TryParse(workOrderIdentifier?.ItemId, out var workOrderId))
        {
            return;
        }

        SyncManager.StartBackgroundPull<WorkOrder, Guid>(workOrderId, userRequested || forceWorkOrderPull);

        var workOrderIds = new List<string> { workOrderId.ToString() };
        EntityItemIdentifier Child(EntityItemType itemType) => new()
        {
            ParentId = workOrderId.ToString(),
            ParentItemType = EntityItemType.WorkOrder,
            ItemType = itemType,
        };

        SyncManager.StartBackgroundPull<Labor>(userRequested, Child(EntityItemType.Labor), false, workOrderIds);
        SyncManager.StartBackgroundPull<Material>(userRequested, Child(EntityItemType.Material), false, workOrderIds);
        SyncManager.StartBackgroundPull<OtherCharge>(userRequested, Child(EntityItemType.OtherCharges), false, workOrderIds);
        SyncManager.StartBackgroundPull<Note>(userRequested, Child(EntityItemType.Note), false, workOrderIds);
        SyncManager.StartBackgroundPull<PurchaseOrder>(userRequested, Child(EntityItemType.PurchaseOrder), false, workOrderIds);
        SyncManager.StartBackgroundPull<WorkOrderTask>(userRequested, Child(EntityItemType.Tasks), false, workOrderIds);
        SyncManager.StartBackgroundPull<Document>(userRequested, Child(EntityItemType.Document), false, workOrderIds);
        // The billing header, as the payments and signature pages pull it: the Payments tile's total.
        SyncManager.StartBackgroundPull<BillingHeader>(userRequested, Child(EntityItemType.BillingHeader));
    }

    /// <summary>
    /// On a return to the page the work order is read again from the device, so what changed on
    /// the pages behind shows before the full reload finishes.
    /// </summary>
    private async Task UpdateWorkOrder()
    {
        var workOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId, CancellationToken.None).ConfigureAwait(false);
        if (workOrder is not null)
        {
            WorkOrderData = workOrder;
        }
    }
}
