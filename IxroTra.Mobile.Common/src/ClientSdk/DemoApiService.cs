/*
 * Answers the client SDK's REST calls from in-memory demo lists, with no network call. Every read
 * goes through GetListDemomData, which picks a source list from TModel and, for some types, from
 * the identifier's ItemType, ParentId or ItemId. The public read methods then narrow some of those
 * lists further by ParentId. Writes hand the request body back as the result, and GetFile chooses
 * between two demo document stores. Filtered results are lazy LINQ sequences over the static demo
 * lists, evaluated only when the caller enumerates them, and the class keeps no state of its own.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using EvveRelDTO;
using System.IO;
using IxroTra.Mobile.DemoData;
using IxroTra.Mobile.Common.Services;
using System.Linq;
using IxroTra.Mobile.Common.ClientSdk.Interfaces;
using System.Net;

namespace IxroTra.Mobile.Common.ClientSdk
{
    /// <summary>
    /// Serves every request from the static demo lists in IxroTra.Mobile.DemoData instead of
    /// the network. Every response reports HTTP 200 and stamps SyncDate with the current UTC time.
    /// </summary>
    public class DemoApiService : IRestApiService
    {
        /// <summary>
        /// Builds the response from the demo list chosen for TModel. When ParentId is a non-empty
        /// GUID, it keeps only the child rows of that parent, for five item types. There are no
        /// awaits, so the returned task has already completed. Only entityItemIdentifier and TModel
        /// affect the result.
        /// </summary>
        public async Task<MobileResponse<TModel>> GetMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier, CancellationToken cancellationToken, string endpoint, bool appendLastModifiedParam = false, DateTimeOffset? lastModified = null, BaseUriType baseUriType = BaseUriType.MobileApi)
        {
            // This list may already be narrowed by ItemType or ParentId, for example history rows
            // by site or notes by work order. The filters below apply on top of that narrowing,
            // whatever the ItemType.
            TModel model = GetListDemomData<TModel>(entityItemIdentifier);

            // TryParse guards the filter: a null, empty, non-GUID or all-zero ParentId leaves the
            // list unfiltered. Matching below is by exact string, so ParentId must be written
            // exactly as each row's id renders through ToString().
            if (!string.IsNullOrEmpty(entityItemIdentifier.ParentId) && Guid.TryParse(entityItemIdentifier.ParentId, out Guid parentId) && parentId != Guid.Empty)
            {
                // The is-pattern tests the runtime list. The cast back to TModel works only when
                // TModel is an interface the Where result implements, such as IEnumerable<Labor>.
                // With a concrete list type such as List<Labor>, the cast throws
                // InvalidCastException.
                if (model is IEnumerable<Labor> itemsLabor)
                {
                    itemsLabor = itemsLabor.Where(c => c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);

                    model = (TModel)(object)itemsLabor;
                }
                else if (model is IEnumerable<Document> itemsDocument)
                {
                    itemsDocument = itemsDocument.Where(c => c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);

                    model = (TModel)(object)itemsDocument;
                }
                else if (model is IEnumerable<OtherCharge> itemsOtherCharge)
                {
                    itemsOtherCharge = itemsOtherCharge.Where(c => c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);

                    model = (TModel)(object)itemsOtherCharge;
                }
                else if (model is IEnumerable<SiteEquipment> itemsSiteEquipment)
                {
                    // Site equipment is keyed by SiteCode rather than by a work order. A row is
                    // kept only when its SiteCode text equals ParentId, and since ParentId has
                    // passed the GUID check above, only SiteCode values that render as GUID text
                    // can match.
                    itemsSiteEquipment = itemsSiteEquipment.Where(c => c.SiteCode.ToString() == entityItemIdentifier.ParentId);

                    model = (TModel)(object)itemsSiteEquipment;
                }
                else if (model is IEnumerable<CustomItem> itemsCustomItem)
                {
                    itemsCustomItem = itemsCustomItem.Where(c => c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);

                    model = (TModel)(object)itemsCustomItem;
                }
            }

            // The Where closures read entityItemIdentifier.ParentId only when the caller
            // enumerates Result, not at this point.
            return new MobileResponse<TModel> { HttpStatusCode = HttpStatusCode.OK, Result = model, SyncDate = DateTimeOffset.UtcNow };

        }

        /// <summary>
        /// Follows the same flow as GetMobileResponse, but filtering is chosen by ItemType rather
        /// than by list type alone, and each branch has its own guard. requestBody takes no part in
        /// the result. The branches are exclusive: once a SiteEquipment list is recognised, none of
        /// the ItemType branches run.
        /// </summary>
        public async Task<MobileResponse<TModel>> GetBatchMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier, List<string> requestBody = null, bool appendLastModifiedParam = false, CancellationToken cancellationToken = default, string endpoint = null, DateTimeOffset? lastModified = null, BaseUriType baseUriType = BaseUriType.MobileApi)
        {
            TModel model = GetListDemomData<TModel>(entityItemIdentifier);

            //Needed to return the site equipment in order to get a decent listing on the Equipment page
            if (model is IEnumerable<SiteEquipment> itemsSiteEquipment)
            {
                // Unlike the other branches, any non-empty ParentId triggers the filter here, with
                // no GUID check.
                if (!string.IsNullOrEmpty(entityItemIdentifier.ParentId))
                {
                    itemsSiteEquipment = itemsSiteEquipment.Where(c => c.SiteCode.ToString() == entityItemIdentifier.ParentId);

                    model = (TModel)(object)itemsSiteEquipment;
                }
            }
            
            else if (entityItemIdentifier.ItemType == EntityItemType.Labor && !string.IsNullOrEmpty(entityItemIdentifier.ParentId) && Guid.Parse(entityItemIdentifier.ParentId) != Guid.Empty)
            {

                // This branch is reached only for ItemType Labor with a non-empty ParentId.
                // Guid.Parse in its condition throws FormatException for a ParentId that is not a
                // GUID, where GetMobileResponse's TryParse would simply skip the filter. If the
                // list does not hold Labor rows, the model is returned unchanged.
                if (model is IEnumerable<Labor> itemsLabor)
                {
                    itemsLabor = itemsLabor.Where(c => c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);

                    model = (TModel)(object)itemsLabor;
                }
            }
            else if (entityItemIdentifier.ItemType == EntityItemType.Document && !string.IsNullOrEmpty(entityItemIdentifier.ParentId) && Guid.Parse(entityItemIdentifier.ParentId) != Guid.Empty)
            {

                if (model is IEnumerable<Document> itemsDocument)
                {
                    itemsDocument = itemsDocument.Where(c => c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);

                    model = (TModel)(object)itemsDocument;
                }
            }

            else if (entityItemIdentifier.ItemType == EntityItemType.OtherCharges && !string.IsNullOrEmpty(entityItemIdentifier.ParentId) && Guid.Parse(entityItemIdentifier.ParentId) != Guid.Empty)
            {
                if (model is IEnumerable<OtherCharge> itemsOtherCharge)
                {
                    itemsOtherCharge = itemsOtherCharge.Where(c => c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);

                    model = (TModel)(object)itemsOtherCharge;
                }
            }

            else if (entityItemIdentifier.ItemType == EntityItemType.Tasks && !string.IsNullOrEmpty(entityItemIdentifier.ParentId) && Guid.Parse(entityItemIdentifier.ParentId) != Guid.Empty)
            {
                // Tasks are narrowed by work order only here. GetMobileResponse returns the whole
                // task list for a WorkOrderTask request.
                if (model is IEnumerable<WorkOrderTask> itemsSiteTasks)
                {
                    itemsSiteTasks = itemsSiteTasks.Where(c => c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);

                    model = (TModel)(object)itemsSiteTasks;
                }
            }

            else if (entityItemIdentifier.ItemType == EntityItemType.History && !string.IsNullOrEmpty(entityItemIdentifier.ParentId))
            {
                // History holds work orders rather than child rows, so ParentId is compared with
                // JobSiteId directly, as plain text and without a GUID check.
                if (model is IEnumerable<WorkOrder> itemsWorkOrder)
                {
                    itemsWorkOrder = itemsWorkOrder.Where(w => w.JobSiteId == entityItemIdentifier.ParentId);

                    model = (TModel)(object)itemsWorkOrder;
                }
            }
            else if (entityItemIdentifier.ItemType == EntityItemType.CustomItem && !string.IsNullOrEmpty(entityItemIdentifier.ParentId) && Guid.Parse(entityItemIdentifier.ParentId) != Guid.Empty)
            {
                if (model is IEnumerable<CustomItem> itemsCustomItem)
                {
                    itemsCustomItem = itemsCustomItem.Where(c => c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);

                    model = (TModel)(object)itemsCustomItem;
                }
            }

            return new MobileResponse<TModel> { HttpStatusCode = HttpStatusCode.OK, Result = model, SyncDate = DateTimeOffset.UtcNow };
        }
        /// <summary>
        /// pageNumber and pageSize are not applied. The whole list, after any parent filtering,
        /// comes back as a single page.
        /// </summary>
        public Task<MobileResponse<TModel>> GetPaginatedMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier, int pageNumber, int pageSize, CancellationToken cancellationToken = default, string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi)
        {
           
            return GetMobileResponse<TModel>(entityItemIdentifier, cancellationToken, endpoint, false, null, BaseUriType.MobileApi);
        }
        /// <summary>
        /// Delegates to GetBatchMobileResponse, so ItemType-driven filtering applies and paging
        /// does not.
        /// </summary>
        public Task<MobileResponse<TModel>> GetPaginatedBatchMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier, int pageNumber, int pageSize, List<string> requestBody = null, CancellationToken cancellationToken = default, string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi)
        {
            return GetBatchMobileResponse<TModel>(entityItemIdentifier, requestBody, false, cancellationToken, endpoint, null, BaseUriType.MobileApi);
        }
        /// <summary>
        /// Returns the request body as the created item. The cast requires requestBody to be a
        /// TResponseType at runtime, or it throws InvalidCastException. Nothing is added to the
        /// demo lists here.
        /// </summary>
        public async Task<MobileResponse<TResponseType>> Post<TRequestType, TResponseType>(EntityItemIdentifier entityItemIdentifier, TRequestType requestBody, CancellationToken cancellationToken = default, string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi)
        {
            var newItem = (TResponseType)(object)requestBody;

            return new MobileResponse<TResponseType> { HttpStatusCode = HttpStatusCode.OK, Result = newItem, SyncDate = DateTimeOffset.UtcNow };
        }

        /// <summary>
        /// Works like Post: the request object comes back as the updated item, and no demo list
        /// entry is replaced.
        /// </summary>
        public async Task<MobileResponse<TResponseType>> Patch<TRequestType, TResponseType>(EntityItemIdentifier entityItemIdentifier, TRequestType requestBody, CancellationToken cancellationToken = default, string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi)
        {
            var updatedItem = (TResponseType)(object)requestBody;

            return new MobileResponse<TResponseType> { HttpStatusCode = HttpStatusCode.OK, Result = updatedItem, SyncDate = DateTimeOffset.UtcNow };
        }
        /// <summary>
        /// Same body as Patch, so PUT and PATCH behave the same in demo mode.
        /// </summary>
        public async Task<MobileResponse<TResponseType>> Put<TRequestType, TResponseType>(EntityItemIdentifier entityItemIdentifier, TRequestType requestBody, CancellationToken cancellationToken = default, string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi)
        {
            var updatedItem = (TResponseType)(object)requestBody;

            return new MobileResponse<TResponseType> { HttpStatusCode = HttpStatusCode.OK, Result = updatedItem, SyncDate = DateTimeOffset.UtcNow };
        }

        /// <summary>
        /// Picks the file store by ItemType. HistoryDocuments reads from the history document set,
        /// and every other type reads from the current documents. Both are keyed by ItemId, and
        /// ParentId is not consulted.
        /// </summary>
        public async Task<MobileResponse<Stream>> GetFile(EntityItemIdentifier entityItemIdentifier, CancellationToken cancellationToken = default, string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi)
        {
            if (entityItemIdentifier.ItemType == EntityItemType.HistoryDocuments)
            {
                return await Task.FromResult(new MobileResponse<Stream> { HttpStatusCode = HttpStatusCode.OK, Result = DemoHistoryDocuments.DownloadFile(entityItemIdentifier.ItemId), SyncDate = DateTimeOffset.UtcNow });

            }
            return await Task.FromResult(new MobileResponse<Stream> { HttpStatusCode = HttpStatusCode.OK, Result = DemoDocument.DownloadFile(entityItemIdentifier.ItemId), SyncDate = DateTimeOffset.UtcNow });
        }

        /// <summary>
        /// Maps TModel, or the element type of IEnumerable&lt;TModel&gt;, to a static demo list.
        /// For some types, ItemType, ParentId or ItemId chooses a variant. A type with no branch
        /// returns default(TModel), which is null for reference types, so the caller gets a 200
        /// response with a null Result.
        /// </summary>
        private TModel GetListDemomData<TModel>(EntityItemIdentifier entityItemIdentifier)
        {
            var type = typeof(TModel);

            // Phase lists come back as a dictionary whose values are IEnumerable<Phase>. That
            // shape is matched by its generic definitions before the IEnumerable unwrap below. Any
            // other dictionary type matches no branch and returns default.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
			{
                // System.Type is written out because EvveRelDTO also defines a Type, and both
                // namespaces are imported.
                System.Type valueType = type.GetGenericArguments()[1];

                if (valueType.IsGenericType && valueType.GetGenericTypeDefinition() == typeof(IEnumerable<>))
				{
                    System.Type genericType = valueType.GetGenericArguments()[0];

                    if(genericType == typeof(Phase))
                    {
                        return (TModel)(object)DemoJobPhases.JobPhaseList;
                    }
				}
			}

            //Assume IEnumerable is used for list, and we need the underlying type
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>))
            {
                // After this step, IEnumerable<Status> and Status both select the Status branch.
                // The list is then cast to TModel, which succeeds only for the IEnumerable form.
                type = type.GetGenericArguments()[0];
            }

            TModel model = default;

            if (type == typeof(Status))
            {
                model = (TModel)(object)DemoWorkOrderStatus.StatusList;
            }
            else if (type == typeof(WorkOrder))
            {
                // For work orders, ItemType History switches to the history list, which
                // GetBatchMobileResponse then narrows by JobSiteId.
                if (entityItemIdentifier.ItemType == EntityItemType.History)
                {
                    model = (TModel)(object)DemoHistoryWorkOrder.HistoryWorkOrderList;
                }
                else
                {
                    // A usable ItemId selects one work order, returned at once as an
                    // IEnumerable<WorkOrder> of zero or one item. Example: WorkOrder3's id yields
                    // a one-element sequence, while an unknown GUID yields an empty sequence, not
                    // the full list.
                    if (!string.IsNullOrEmpty(entityItemIdentifier.ItemId) && entityItemIdentifier.ItemId != Guid.Empty.ToString() && Guid.TryParse(entityItemIdentifier.ItemId, out Guid itemId))
                    {
                        var listWorkOrder = DemoWorkOrder.WorkOrderList.ToList();
                        return (TModel)(object)listWorkOrder.Where(l => l.Id == itemId);
                    }
                    model = (TModel)(object)DemoWorkOrder.WorkOrderList;
                }
            }
            else if (type == typeof(Labor))
            {
                // Timekeeping labor is keyed by ItemId, not ParentId.
                if (entityItemIdentifier.ItemType == EntityItemType.WorkOrderTimekeeping)
                {
                    model = (TModel)(object)DemoPayPeriod.GetTimekeepingLaborList(entityItemIdentifier.ItemId);
                }
                else if (entityItemIdentifier.ItemType == EntityItemType.HistoryLabor)
                {
                    // History lookups go from site to work orders to child rows. First collect the
                    // ids of history work orders whose JobSiteId equals ParentId, then keep the
                    // child rows whose WorkOrderId is in that set. ToList evaluates the id set
                    // once, so Contains does not rerun the site query for each row. The same
                    // pattern recurs for notes, materials, documents, purchase orders, other
                    // charges, tasks and custom items.
                    var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList.Where(w => w.JobSiteId == entityItemIdentifier.ParentId).Select(w => w.Id).ToList();

                    model = (TModel)(object)DemoHistoryLabors.HistoryLaborList.Where(l => siteWorkOrderIds.Contains(l.WorkOrderId));
                }
                else 
                {
                    model = (TModel)(object)DemoLabor.LaborList;
                }
            }
            else if (type == typeof(Material))
            {
                // A null ParentId is tested before ItemType. A HistoryMaterial request without a
                // parent therefore gets the full current material list, not history rows.
                if (entityItemIdentifier.ParentId == null)
                {
                    model = (TModel)(object)DemoMaterial.MaterialList;

                }
                else if (entityItemIdentifier.ItemType == EntityItemType.HistoryMaterial)
                {
                    var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList.Where(w => w.JobSiteId == entityItemIdentifier.ParentId).Select(w => w.Id).ToList();

                    model = (TModel)(object)DemoHistoryMaterials.HistoryMaterialList.Where(m => siteWorkOrderIds.Contains(m.WorkOrderId));
                }
                else
                {
                    // Any other ParentId narrows current materials by work order. Text that
                    // matches no WorkOrderId gives an empty sequence.
                    model = (TModel)(object)DemoMaterial.MaterialList.Where(d => d.WorkOrderId.ToString() == entityItemIdentifier.ParentId);
                }
            }
            else if (type == typeof(Note))
            {
                // This if stands apart from the chain below, which can overwrite what it sets.
                // With a null ParentId none of the id comparisons match, so the total list
                // survives. The exception is ItemType HistoryNotes, where the list is replaced by
                // history notes for work orders whose JobSiteId is null.
                if (entityItemIdentifier.ParentId == null)
                {
                    model = (TModel)(object)DemoNote.Total_WorkOrderNotes;
                }

                if(entityItemIdentifier.ItemType == EntityItemType.HistoryNotes)
                {
                    var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList.Where(w => w.JobSiteId == entityItemIdentifier.ParentId).Select(w => w.Id).ToList();

                    model = (TModel)(object)DemoHistoryNotes.Total_HistoryWorkOrderNotes.Where(n => siteWorkOrderIds.Contains(n.WorkOrderId));
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder1.Id.ToString())
                {
                    // Each named demo work order has its own note list, matched by the text of its
                    // Id. A ParentId naming any other work order matches no branch and leaves
                    // model as default, which is null rather than an empty list.
                    model = (TModel)(object)DemoNote.WorkOrder1_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder2.Id.ToString())
                {
                    model = (TModel)(object)DemoNote.WorkOrder2_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder3.Id.ToString())
                {
                    model = (TModel)(object)DemoNote.WorkOrder3_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder4.Id.ToString())
                {
                    model = (TModel)(object)DemoNote.WorkOrder4_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder5.Id.ToString())
                {
                    model = (TModel)(object)DemoNote.WorkOrder5_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder6.Id.ToString())
                {
                    model = (TModel)(object)DemoNote.WorkOrder6_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder7.Id.ToString())
                {
                    model = (TModel)(object)DemoNote.WorkOrder7_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder8.Id.ToString())
                {
                    model = (TModel)(object)DemoNote.WorkOrder8_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.SiteWorkOrderWithPricingAsFlatRate.Id.ToString())
                {
                    model = (TModel)(object)DemoNote.SiteFlatRateWorkOrder_NotesList;
                }
                else if(entityItemIdentifier.ParentId == DemoWorkOrder.JobWorkOrderWithPricingAsFlatRate.Id.ToString())
                {
                    model = (TModel)(object)DemoNote.JobFlatRateWorkOrder_NotesList;
                }
            }
            else if (type == typeof(Enterprise))
            {
                model = (TModel)(object)DemoEnterprise.EnterpriseList;
            }
            else if (type == typeof(CustomerCostCenter))
            {
                model = (TModel)(object)DemoCustomer.CustomerList;
            }
            else if (type == typeof(PayType))
            {
                model = (TModel)(object)DemoPayType.PayTypeList;
            }
            else if (type == typeof(BillingCode))
            {
                model = (TModel)(object)DemoBillingCode.BillingCodes;
            }
            else if (typeof(TModel) == typeof(Profile))
            {
                // This test uses TModel itself, not the unwrapped type, so only a request for a
                // single Profile lands here. A request for IEnumerable<Profile> matches no branch
                // and gets default. The first profile is returned, or default if the list is
                // empty.
                if (DemoProfile.Profiles is IEnumerable<TModel> profiles)
                {
                    model = profiles.FirstOrDefault();
                }
            }
            else if (type == typeof(Site))
            {
                model = (TModel)(object)DemoSite.SiteList;
            }
            else if (type == typeof(Document))
            {
                // Uses the same null-first order as materials: a null ParentId returns every
                // current document, whatever the ItemType.
                if (entityItemIdentifier.ParentId == null)
                {
                    model = (TModel)(object)DemoDocument.DocumentsList;
                }
                else if (entityItemIdentifier.ItemType == EntityItemType.HistoryDocuments)
                {
                    var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList.Where(w => w.JobSiteId == entityItemIdentifier.ParentId).Select(w => w.Id).ToList();

                    model = (TModel)(object)DemoHistoryDocuments.HistoryDocumentsList.Where(d => siteWorkOrderIds.Contains(d.WorkOrderId));
                }
                else
                {
                    model = (TModel)(object)DemoDocument.DocumentsList.Where(d => d.WorkOrderId.ToString() == entityItemIdentifier.ParentId);
                }
            }

            else if (type == typeof(PayPeriod))
            {
                model = (TModel)(object)DemoPayPeriod.PayPeriodList;
            }
            else if (type == typeof(TechnicianDetail))
            {
                model = (TModel)(object)DemoTechnician.TechnicianList;
            }

            else if (type == typeof(PreTimeCard))
            {
                // Pre-time cards are looked up by ItemId, like timekeeping labor.
                model = (TModel)(object)DemoPayPeriod.GetTimekeepingPreTimeCards(entityItemIdentifier.ItemId);
            }
            else if (type == typeof(BillingHeader))
            {
                // ParentId must be GUID text here. Guid.Parse throws ArgumentNullException on null
                // and FormatException on any other text.
                model = (TModel)(object)DemoBillingHeader.GetBillingHeaderForDemoRecordDTO(Guid.Parse(entityItemIdentifier.ParentId));
            }

            else if (type == typeof(Warehouse))
            {
                model = (TModel)(object)DemoWarehouse.WarehouseList;
            }

            else if (type == typeof(Item))
            {
                // Warehouse items are fetched by passing ParentId through as a string.
                model = (TModel)(object)DemoWarehouse.GetWarehouseItems(entityItemIdentifier.ParentId);
            }

            else if (type == typeof(PurchaseOrder))
            {
                // The null check comes first, as for materials and documents, so a parentless
                // request gets every current purchase order.
                if(entityItemIdentifier.ParentId == null)
                {
                    model = (TModel)(object)DemoPurchaseOrder.PurchaseOrderList;
                }
                else if (entityItemIdentifier.ItemType == EntityItemType.HistoryPurchaseOrders)
                {
                    var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList.Where(w => w.JobSiteId == entityItemIdentifier.ParentId).Select(w => w.Id).ToList();
                    // A site's purchase order history also includes current orders. It takes those
                    // on current work orders at the site, plus history orders on history work
                    // orders at the same site.
                    var siteNonHistoryWorkOrderIds = DemoWorkOrder.WorkOrderList.Where(w => w.JobSiteId == entityItemIdentifier.ParentId).Select(w => w.Id).ToList();

                    var legacyPO = from p in DemoPurchaseOrder.PurchaseOrderList where siteNonHistoryWorkOrderIds.Contains(p.WorkOrderId) select p;
                    var newPO = from p in DemoHistoryPurchaseOrders.PurchaseOrderList where siteWorkOrderIds.Contains(p.WorkOrderId)  select p;

                    // Concat is lazy and keeps order: current orders first, then history ones.
                    // Example: two current matches and three history matches give five items, with
                    // the current pair first.
                    model = (TModel)(object)legacyPO.Concat(newPO);
                }
                else
                {
                    model = (TModel)(object)DemoPurchaseOrder.PurchaseOrderList.Where(p => p.WorkOrderId.ToString() == entityItemIdentifier.ParentId);
                }
            }

            else if (type == typeof(Vendor))
            {
                model = (TModel)(object)DemoVendor.VendorList;
            }

            else if (type == typeof(EvveRelDTO.Type))
            {
                // EvveRelDTO.Type is qualified for the same reason as System.Type above, since a
                // bare Type would be ambiguous with both namespaces imported.
                model = (TModel)(object)DemoWorkOrderType.WorkOrderTypeList;
            }

            else if (type == typeof(OtherCharge))
            {
                // Only history other charges are filtered here. The current list comes back whole,
                // and GetMobileResponse or GetBatchMobileResponse narrows it by work order.
                if (entityItemIdentifier.ItemType == EntityItemType.HistoryOtherCharges)
                {
                    var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList.Where(w => w.JobSiteId == entityItemIdentifier.ParentId).Select(w => w.Id).ToList();
                    model = (TModel)(object)DemoHistoryOtherCharges.HistoryOtherChargesList.Where(o => siteWorkOrderIds.Contains(o.WorkOrderId));
                }
                else
                {
                    model = (TModel)(object)DemoOtherCharges.OtherChargesList;
                }
            }

            else if (type == typeof(OtherChargeItem))
            {
                model = (TModel)(object)DemoOtherChargeItem.OtherChargeItemList;
            }

            else if (type == typeof(SiteEquipment))
            {
                
                    // Always returns the full list; both public read methods narrow it by
                    // SiteCode.
                    model = (TModel)(object)DemoSiteEquipment.SiteEquipmentList;
            }
            else if (type == typeof(SiteEquipmentType))
            {
                model = (TModel)(object)DemoSiteEquipmentType.SiteEquipmentTypeList;
            }
            else if(type == typeof(HistoryWorkOrder))
            {
                model = (TModel)(object)DemoHistoryWorkOrder.HistoryWorkOrderList;
            }
            else if (type == typeof(CompanyEquipmentItem))
            {
                model = (TModel)(object)DemoCompanyEquipmentItem.CompanyEquipmentItemList;
            }
            else if (type == typeof(WorkOrderTask))
            {
                // Uses the same site-based history lookup. Current tasks are narrowed by work
                // order only in GetBatchMobileResponse, with ItemType Tasks.
                if (entityItemIdentifier.ItemType == EntityItemType.HistoryTasks)
                {
                    var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList.Where(w => w.JobSiteId == entityItemIdentifier.ParentId).Select(w => w.Id).ToList();
                    model = (TModel)(object)DemoHistoryTask.HistoryTaskList.Where(t => siteWorkOrderIds.Contains(t.WorkOrderId));
                }
                else
                {
                    model = (TModel)(object)DemoWorkOrderTask.TaskList;
                }
            }
            else if (type == typeof(TaskItem))
            {
                model = (TModel)(object)DemoTaskItem.TaskList;
            }
            else if (type == typeof(CustomItem))
            {
                // History custom items are filtered by site; otherwise the full current list is
                // returned for the callers to narrow by work order.
                if (entityItemIdentifier.ItemType == EntityItemType.HistoryCustomItems)
                {
                    var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList.Where(w => w.JobSiteId == entityItemIdentifier.ParentId).Select(w => w.Id).ToList();
                    model = (TModel)(object)DemoHistoryCustomItem.HistoryCustomItemList.Where(t => siteWorkOrderIds.Contains(t.WorkOrderId));
                }
                else
                {
                    model = (TModel)(object)DemoCustomItem.CustomItemList;
                }
            }
            else if (type == typeof(CustomItemTemplate))
            {
                model = (TModel)(object)DemoCustomItemTemplate.CustomItemTemplateList;
            }
            else if (type == typeof(SiteContacts))
            {
                model = (TModel)(object)DemoSiteContacts.SiteContactsList;
            }

            // The result is one branch's list, a single Profile, or default(TModel) when no branch
            // matched.
            return model;
        }
    }
}
