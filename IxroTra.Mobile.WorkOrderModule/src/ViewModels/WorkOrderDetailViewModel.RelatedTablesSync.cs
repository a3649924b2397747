/*
 * Queues background refreshes of a work order and the records around it (its site, the site's
 * equipment and contacts, and the work order's child records) through the shared SyncManager. One
 * async method builds an EntityItemIdentifier per record kind, each naming a parent type, parent
 * key and item type, and hands it to SyncManager with the caller's userRequested flag. Site-level
 * pulls always run, but child pulls wait until the loaded WorkOrder carries a code. Keys come from
 * the view model's WorkOrderId and SiteCode, so these must be set before the call.
 */
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.Common.Views;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Mobile.WorkOrderModule.Views;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Viewpoint.Mobile.Telemetry;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public partial class WorkOrderDetailViewModel : DetailPageBaseViewModel<IWorkOrderNavigationService>, IDisposable
    {

        /// <summary>
        /// Awaits nothing itself: each SyncManager call is made in sequence and the method returns
        /// once the last has been issued, whatever those calls do afterwards.
        /// </summary>
        public async Task SynchronizeRelatedTables(Guid workOrderClientId, Guid currentAssignmentId, CancellationToken token, bool forceWorkOrderPull = false, bool doSync = true, bool userRequested = false)
        {
            // The detail identifier has no parent, using an empty ParentId and
            // EntityItemType.None, since the work order itself is the root of this sync.
            var workOrderDetailIdentifer = new EntityItemIdentifier
            {
                ParentId = string.Empty,
                ParentItemType = EntityItemType.None,
                ItemType = EntityItemType.WorkOrderDetail
            };

            // The token is checked only here, so cancellation requested after this point does not
            // stop the remaining pulls from being started.
            if (token.IsCancellationRequested)
                return;

           // The force flag is true if either flag is set; for example forceWorkOrderPull false
           // with userRequested true still forces the work order pull.
           SyncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(workOrderDetailIdentifer, forceWorkOrderPull || userRequested,false);

            // Holds the single code that scopes the work-order child pulls below, the string form
            // of WorkOrderId.
            var lstCodes = new List<string>
                {
                    WorkOrderId.ToString()
                };
            // Site equipment is keyed by SiteCode both as parent and as the only code in the list.
            SyncManager.StartBackgroundPull<SiteEquipment>(userRequested, new EntityItemIdentifier
            {
                ParentId = SiteCode,
                ParentItemType = EntityItemType.Site,
                ItemType = EntityItemType.SiteEquipment
            },
                false,
                new List<string> { SiteCode });
            // The site pull names only the item type, with no parent or code list, and passes true
            // where the other pulls pass false.
            SyncManager.StartBackgroundPull<Site>(userRequested, new EntityItemIdentifier
            {
                ItemType = EntityItemType.Site
            },
                true);
            // Contacts follow the same SiteCode keying as the site equipment pull above.
            SyncManager.StartBackgroundPull<SiteContacts>(userRequested, new EntityItemIdentifier
            {
                ParentId = SiteCode,
                ParentItemType = EntityItemType.Site,
                ItemType = EntityItemType.SiteContact
            },
                false,
                new List<string> { SiteCode });

                // A null WorkOrder or an empty WorkOrderCode skips every pull in this block,
                // though the pulls inside key on WorkOrderId, not on the code.
                if (!string.IsNullOrEmpty(WorkOrder?.WorkOrderCode))
                {
                    // Each work-order child pull uses WorkOrderId as its parent with
                    // EntityItemType.WorkOrder and lstCodes as its code list.
                    SyncManager.StartBackgroundPull<Labor>(userRequested, new EntityItemIdentifier
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.WorkOrderLabor
                    }, false, lstCodes);
                    SyncManager.StartBackgroundPull<Document>(userRequested, new EntityItemIdentifier
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.WorkOrderDocument
                    }, false, lstCodes);
                    SyncManager.StartBackgroundPull<Note>(userRequested, new EntityItemIdentifier
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.WorkOrderNote
                    }, false, lstCodes);
                    SyncManager.StartBackgroundPull<Material>(userRequested, new EntityItemIdentifier
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.WorkOrderMaterial
                    }, false, lstCodes);
                    SyncManager.StartBackgroundPull<PurchaseOrder>(userRequested, new EntityItemIdentifier
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.WorkOrderPurchaseOrder
                    }, false, lstCodes);
                    SyncManager.StartBackgroundPull<OtherCharge>(userRequested, new EntityItemIdentifier
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.WorkOrderCharge
                    }, false, lstCodes);
                    // Here site equipment keeps SiteCode as its parent but takes lstCodes, the
                    // work order id, as its code list instead of SiteCode.
                    SyncManager.StartBackgroundPull<SiteEquipment>(userRequested, new EntityItemIdentifier
                    {
                        ParentId = SiteCode.ToString(),
                        ParentItemType = EntityItemType.Site,
                        ItemType = EntityItemType.SiteEquipment
                    }, false, lstCodes);
                    SyncManager.StartBackgroundPull<Labor>(userRequested, new EntityItemIdentifier
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.WorkOrderLabor
                    }, false, lstCodes);

                    // Service history goes through StartHistoryBackgroundPull, with the site as
                    // parent and the work order id as its code.
                    SyncManager.StartHistoryBackgroundPull<WorkOrder>(userRequested, new EntityItemIdentifier
                    {
                        ParentId = SiteCode,
                        ParentItemType = EntityItemType.Site,
                        ItemType = EntityItemType.WorkOrderServiceHistory
                    }, false, lstCodes);

                    // Tasks and custom attributes close the block, keyed the same way as the other
                    // work-order children.
                    SyncManager.StartBackgroundPull<WorkOrderTask>(userRequested, new EntityItemIdentifier
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.Task
                    }, false, lstCodes);
                    SyncManager.StartBackgroundPull<CustomItem>(userRequested, new EntityItemIdentifier
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.WorkOrderCustomAttribute
                    }, false, lstCodes);
                }
            }
        }
}
