/*
 * Answers every service call from in-memory demo lists, with no network call. Each read goes
 * through GetListDemomData, which picks a demo list from the element type of TModel and from the
 * identifier's ItemType and ParentId. GetMobileResponse and GetBatchMobileResponse then narrow
 * that list to one parent record. Before that, the batch path first trims the list to the
 * requested work orders through OnlyForWorkOrders. The paginated reads delegate to those two
 * methods. Writes echo the request body back, except that a payment request gets a fixed payment
 * record, and file downloads go to one of three demo stores chosen by ItemType. Every response
 * carries HTTP 200 and the current UTC time as SyncDate.
 */
using System.Net;
using Microsoft.Maui.Media;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.DemoData;
using EvveRelDTO;

namespace IxroTra.Commons.Services;

/// <summary>
/// Implements IRestApiService, so it can be used where the network client would be. It keeps no
/// state of its own besides the settings service; every record comes from the static demo classes.
/// </summary>
public class DemoApiService : IRestApiService
{
    /// <summary>
    /// Read only by the FormTemplate filters in GetBatchMobileResponse, which compare template
    /// company codes against CurrentCompanyCode.
    /// </summary>
    public IAppSettingService AppSettingService { get; set; }

    public DemoApiService(IAppSettingService appSettingService)
    {
        AppSettingService = appSettingService;
    }

    public async Task<MobileResponse<TModel>> GetMobileResponse<TModel>(
        EntityItemIdentifier entityItemIdentifier,
        CancellationToken cancellationToken, string endpoint,
        bool appendLastModifiedParam = false,
        DateTimeOffset? lastModified = default,
        BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        // There is no work order trimming on this path. Filtering depends only on ParentId and on
        // the runtime type of the list that comes back. A type with no branch below (Material,
        // Note, PurchaseOrder and others) is returned as GetListDemomData produced it, which for
        // several of those already applied ParentId.
        var result = GetListDemomData<TModel>(entityItemIdentifier);
        // A null or empty ParentId, or one that is not a GUID or equals Guid.Empty, skips all
        // filtering, and the whole list is returned.
        if (!string.IsNullOrEmpty(entityItemIdentifier.ParentId))
        {
            if (Guid.TryParse(entityItemIdentifier.ParentId, out Guid parentid) && parentid != Guid.Empty)
            {
                // Each branch hands back the filtered records as a list, which fits whichever
                // sequence type (IEnumerable<T>, List<T>) the caller asked for.
                if (result is IEnumerable<Labor> dtoLabors)
                {
                    // This is an ordinal string match against Guid.ToString(), which prints
                    // lowercase hyphenated text. A ParentId written in upper case or in braces
                    // passes TryParse above but matches no record, so the result is an empty list.
                    dtoLabors = dtoLabors.Where(c => c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);
                    result = (TModel)(object)dtoLabors.ToList();
                }
                else if (result is IEnumerable<Document> dtoDocuments)
                {
                    dtoDocuments = dtoDocuments.Where(c => c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);
                    result = (TModel)(object)dtoDocuments.ToList();
                }
                else if (result is IEnumerable<OtherCharge> dtoOtherCharges)
                {
                    dtoOtherCharges = dtoOtherCharges.Where(c => c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);
                    result = (TModel)(object)dtoOtherCharges.ToList();
                }
                else if (result is IEnumerable<SiteEquipment> dtoSiteEquipments)
                {
                    // Site equipment is keyed by SiteCode instead of a work order. Because the
                    // outer check requires a GUID ParentId, only equipment whose SiteCode prints
                    // as exactly that GUID text is kept.
                    dtoSiteEquipments = dtoSiteEquipments.Where(c => c.SiteCode.ToString() == entityItemIdentifier.ParentId);
                    result = (TModel)(object)dtoSiteEquipments.ToList();
                }
                else if(result is IEnumerable<CustomItem> dtoCustomItems)
                {
                    dtoCustomItems = dtoCustomItems.Where(c => c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);
                    result = (TModel)(object)dtoCustomItems.ToList();
                }
            }
        }
        // The status is always OK, even when filtering left an empty list, so callers cannot tell
        // "no records" from "unknown parent" by the status code.
        return new MobileResponse<TModel>
        {
            HttpStatusCode = HttpStatusCode.OK,
            Result = result,
            SyncDate = DateTimeOffset.UtcNow
        };
    }

    /// <summary>
    /// Batch variant. The first matching branch wins, so the SiteEquipment check, which has no GUID
    /// or ItemType condition, runs before the typed branches. A pull of work order children names
    /// its work orders in requestBody, and only their records are answered.
    /// </summary>
    public async Task<MobileResponse<TModel>> GetBatchMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier,
        List<string> requestBody = null, bool appendLastModifiedParam = false,
        CancellationToken cancellationToken = default, string endpoint = null,
        DateTimeOffset? lastModified = default, BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        // If GetListDemomData does not know TModel, the result is null. A null result passes
        // unchanged through OnlyForWorkOrders (it falls to the discard arm) and through every
        // branch below, because null matches no type pattern.
        var result = GetListDemomData<TModel>(entityItemIdentifier);
        // Work order trimming runs before the parent filters, so both can apply to one result. For
        // example, documents trimmed to work orders A and B, then filtered by ParentId A, leave
        // only A's documents.
        if (entityItemIdentifier.ParentItemType == EntityItemType.WorkOrder && requestBody != null && requestBody.Count > 0)
        {
            result = OnlyForWorkOrders(result, requestBody);
        }
        // Site equipment is filtered by SiteCode whenever ParentId is set, with no GUID
        // requirement. Each typed branch after it calls Guid.Parse on ParentId before its type
        // test, so once its ItemType matches, a ParentId that is not GUID text throws
        // FormatException, even when the result is of another type.
        if (result is IEnumerable<SiteEquipment> dtoSiteEquipments && !string.IsNullOrEmpty(entityItemIdentifier.ParentId))
        {
            dtoSiteEquipments = dtoSiteEquipments.Where(c =>
                c.SiteCode.ToString() == entityItemIdentifier.ParentId);
            result = (TModel)(object)dtoSiteEquipments.ToList();
        }
        else if (entityItemIdentifier.ItemType == EntityItemType.Labor &&
                 !string.IsNullOrEmpty(entityItemIdentifier.ParentId) &&
                 Guid.Parse(entityItemIdentifier.ParentId) != Guid.Empty &&
                 result is IEnumerable<Labor> dtoLabors)
        {
            // The same ordinal match as in GetMobileResponse: ParentId must be in the lowercase
            // hyphenated form that Guid.ToString() prints, or nothing is kept.
            dtoLabors = dtoLabors.Where(c => c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);
            result = (TModel)(object)dtoLabors.ToList();
        }
        else if (entityItemIdentifier.ItemType == EntityItemType.Document &&
                 !string.IsNullOrEmpty(entityItemIdentifier.ParentId) &&
                 Guid.Parse(entityItemIdentifier.ParentId) != Guid.Empty &&
                 result is IEnumerable<Document> dtoDocuments)
        {
            dtoDocuments = dtoDocuments.Where(c =>
                c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);
            result = (TModel)(object)dtoDocuments.ToList();
        }
        else if (entityItemIdentifier.ItemType == EntityItemType.OtherCharges &&
                 !string.IsNullOrEmpty(entityItemIdentifier.ParentId) &&
                 Guid.Parse(entityItemIdentifier.ParentId) != Guid.Empty &&
                 result is IEnumerable<OtherCharge> dtoOtherCharges)
        {
            dtoOtherCharges = dtoOtherCharges.Where(c =>
                c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);
            result = (TModel)(object)dtoOtherCharges.ToList();
        }
        else if (entityItemIdentifier.ItemType == EntityItemType.Tasks &&
                 !string.IsNullOrEmpty(entityItemIdentifier.ParentId) &&
                 Guid.Parse(entityItemIdentifier.ParentId) != Guid.Empty && result is IEnumerable<WorkOrderTask> dtoTasks)
        {
            dtoTasks = dtoTasks.Where(c => c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);
            result = (TModel)(object)dtoTasks.ToList();
        }
        else if (entityItemIdentifier.ItemType == EntityItemType.History &&
                 !string.IsNullOrEmpty(entityItemIdentifier.ParentId) && result is IEnumerable<WorkOrder> dtoHistoryWorkOrders)
        {
            // History work orders are matched on JobSiteId. Here ParentId names a job site rather
            // than a work order, so this branch does not parse it as a GUID.
            dtoHistoryWorkOrders = dtoHistoryWorkOrders.Where(w => w.JobSiteId == entityItemIdentifier.ParentId);
            result = (TModel)(object)dtoHistoryWorkOrders.ToList();
        }else if (entityItemIdentifier.ItemType == EntityItemType.CustomItem &&
                 !string.IsNullOrEmpty(entityItemIdentifier.ParentId) &&
                 Guid.Parse(entityItemIdentifier.ParentId) != Guid.Empty &&
                 result is IEnumerable<CustomItem> dtoCustomItems)
        {
            dtoCustomItems = dtoCustomItems.Where(c =>
                c.WorkOrderId.ToString() == entityItemIdentifier.ParentId);
            result = (TModel)(object)dtoCustomItems.ToList();
        }
        else if (entityItemIdentifier.ItemType == EntityItemType.FormTemplate &&
                 result is IEnumerable<FormTemplate> dtoFormTemplate)
        {
            // There are three cases: a site is given; no site and no requested ids; or no site but
            // requested ids. The last case matches neither inner branch, so the template list
            // stays whole.
            if (!string.IsNullOrEmpty(entityItemIdentifier.ParentId))
            {
                // && binds tighter than ||. A template whose SiteCode equals ParentId is therefore
                // kept whatever its CompanyCode, and a template with an empty SiteCode is kept
                // only when its company is the current one.
                dtoFormTemplate = dtoFormTemplate.Where(f =>
                    f.SiteCode == entityItemIdentifier.ParentId ||
                    string.IsNullOrEmpty(f.SiteCode) && f.CompanyCode == AppSettingService.CurrentCompanyCode);
                result = (TModel)(object)dtoFormTemplate.ToList();
            }
            else if (string.IsNullOrEmpty(entityItemIdentifier.ParentId) && (requestBody == null || requestBody.Count == 0))
            {
                // Only company-wide templates are kept. With current company X, a template with an
                // empty SiteCode and company X stays, and any template tied to a site is dropped.
                dtoFormTemplate = dtoFormTemplate.Where(f =>
                    string.IsNullOrEmpty(f.SiteCode) && f.CompanyCode.ToString() == AppSettingService.CurrentCompanyCode);
                result = (TModel)(object)dtoFormTemplate.ToList();
            }

        }
        return new MobileResponse<TModel>
        {
            HttpStatusCode = HttpStatusCode.OK,
            Result = result,
            SyncDate = DateTimeOffset.UtcNow
        };
    }

    /// <summary>
    /// Delegates to GetMobileResponse. pageNumber, pageSize and baseUriType are not passed on, so
    /// every page request gets the same list that a plain GetMobileResponse call returns.
    /// </summary>
    public Task<MobileResponse<TModel>> GetPaginatedMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier,
        int pageNumber,
        int pageSize, CancellationToken cancellationToken = default, string endpoint = null,
        BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        return GetMobileResponse<TModel>(entityItemIdentifier, cancellationToken, endpoint, false, default(DateTimeOffset?), BaseUriType.MobileApi);
    }

    /// <summary>
    /// Delegates to GetBatchMobileResponse with requestBody passed through. The page arguments are
    /// not used, so each page gets the full trimmed and filtered list.
    /// </summary>
    public Task<MobileResponse<TModel>> GetPaginatedBatchMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier, int pageNumber, int pageSize,
        List<string> requestBody = null,
        CancellationToken cancellationToken = default, string endpoint = null,
        BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        return GetBatchMobileResponse<TModel>(entityItemIdentifier, requestBody, false, cancellationToken, endpoint, new DateTimeOffset?(), BaseUriType.MobileApi);
    }

    /// <summary>
    /// Echoes requestBody back as the result. TResponseType must therefore be a type the request
    /// object can be cast to, otherwise the cast below throws InvalidCastException. MakePayment is
    /// the only item type with its own answer.
    /// </summary>
    public async Task<MobileResponse<TResponseType>> Post<TRequestType, TResponseType>(
        EntityItemIdentifier entityItemIdentifier, TRequestType requestBody,
        CancellationToken cancellationToken = default, string endpoint = null,
        BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        object response = requestBody;
        if (entityItemIdentifier.ItemType == EntityItemType.MakePayment)
        {
            // The as-cast yields null for any other request type. WorkOrderCode then becomes null
            // instead of an exception being thrown here.
            var paymentDetail = requestBody as PaymentDetail;
            string workOrderCode = paymentDetail?.WorkOrderCode;
            // A fixed payment record in the initiated state, carrying the requested work order
            // code, is returned. For MakePayment calls, TResponseType must accept this Payment
            // type for the cast below to succeed.
            response = new IxroTra.Models.Payment
            {
                CompanyCode = "CCD",
                WorkOrderCode = workOrderCode,
                PaymentLink = "https://stripe.com/123098e3w78r08rer",
                TransactionId = "plink_1223",
                PaymentStatus = PaymentStatus.PAYMENT_INITIATED.ToString(),
                WoStatusUpdated = "N"
            };
        }
        return new MobileResponse<TResponseType>
        {
            HttpStatusCode = HttpStatusCode.OK,
            Result = (TResponseType)response,
            SyncDate = DateTimeOffset.UtcNow
        };
    }

    /// <summary>
    /// Echoes the request body back under the same cast rule as Post. Nothing is written to any
    /// demo list.
    /// </summary>
    public async Task<MobileResponse<TResponseType>> Patch<TRequestType, TResponseType>(
        EntityItemIdentifier entityItemIdentifier, TRequestType requestBody,
        CancellationToken cancellationToken = default, string endpoint = null,
        BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        object response = requestBody;
        return new MobileResponse<TResponseType>
        {
            HttpStatusCode = HttpStatusCode.OK,
            Result = (TResponseType)response,
            SyncDate = DateTimeOffset.UtcNow
        };
    }

    /// <summary>
    /// The same echo as Patch. Nothing is written to any demo list, so later reads keep returning
    /// the demo data unchanged.
    /// </summary>
    public async Task<MobileResponse<TResponseType>> Put<TRequestType, TResponseType>(
        EntityItemIdentifier entityItemIdentifier, TRequestType requestBody,
        CancellationToken cancellationToken = default, string endpoint = null,
        BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        object response = requestBody;
        return new MobileResponse<TResponseType>
        {
            HttpStatusCode = HttpStatusCode.OK,
            Result = (TResponseType)response,
            SyncDate = DateTimeOffset.UtcNow
        };
    }

    /// <summary>
    /// Chooses a demo file store by ItemType and downloads ItemId from it. Any item type other than
    /// HistoryDocuments or FormTemplate goes to the work order document store.
    /// </summary>
    public async Task<MobileResponse<Stream>> GetFile(EntityItemIdentifier entityItemIdentifier,
        CancellationToken cancellationToken = default, string endpoint = null,
        BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        if(entityItemIdentifier.ItemType == EntityItemType.HistoryDocuments)
        {
            return new MobileResponse<Stream>
            {
                HttpStatusCode = HttpStatusCode.OK,
                Result = DemoHistoryDocuments.DownloadFile(entityItemIdentifier.ItemId),
                SyncDate = DateTimeOffset.UtcNow
            };
        }
        if (entityItemIdentifier.ItemType == EntityItemType.FormTemplate)
        {
            return new MobileResponse<Stream>
            {
                HttpStatusCode = HttpStatusCode.OK,
                Result = DemoForms.DownloadFile(entityItemIdentifier.ItemId),
                SyncDate = DateTimeOffset.UtcNow
            };
        }

        return new MobileResponse<Stream>
        {
            HttpStatusCode = HttpStatusCode.OK,
            Result = DemoDocument.DownloadFile(entityItemIdentifier.ItemId),
            SyncDate = DateTimeOffset.UtcNow
        };
    }

    /// <summary>
    /// Keeps the records that belong to the given work orders (ids, or codes for payments); other
    /// kinds of result pass unchanged. Labor asked for several work orders (the first download) is
    /// answered whole: it stores all of the technician's labor (finished and history work orders'
    /// too, whose modules it does not pull), and later pulls merge only labor already stored. Labor
    /// asked for one work order is that work order's: one with none stored would otherwise take
    /// in every other work order's labor again.
    /// </summary>
    private static TModel OnlyForWorkOrders<TModel>(TModel result, List<string> workOrderIds)
    {
        // OrdinalIgnoreCase makes the id test ignore letter case and merges duplicates. For
        // example, "abc" and "ABC" count as one id, so labor requested with both is still filtered
        // as a single work order.
        var ids = new HashSet<string>(workOrderIds, StringComparer.OrdinalIgnoreCase);
        // Switch arms are tried in order. Labor with two or more distinct ids fails its when
        // clause; it matches no other arm, so it falls to the discard arm and stays whole. A
        // payment is kept if its code is one of the ids, or if a demo work order with that code
        // has an id in the set.
        object filtered = result switch
        {
            IEnumerable<Labor> labors when ids.Count == 1 => labors.Where(l => ids.Contains(l.WorkOrderId.ToString())).ToList(),
            IEnumerable<Material> materials => materials.Where(m => ids.Contains(m.WorkOrderId.ToString())).ToList(),
            IEnumerable<Note> notes => notes.Where(n => ids.Contains(n.WorkOrderId.ToString())).ToList(),
            IEnumerable<Document> documents => documents.Where(d => ids.Contains(d.WorkOrderId.ToString())).ToList(),
            IEnumerable<OtherCharge> otherCharges => otherCharges.Where(o => ids.Contains(o.WorkOrderId.ToString())).ToList(),
            IEnumerable<PurchaseOrder> purchaseOrders => purchaseOrders.Where(p => ids.Contains(p.WorkOrderId.ToString())).ToList(),
            IEnumerable<WorkOrderTask> tasks => tasks.Where(t => ids.Contains(t.WorkOrderId.ToString())).ToList(),
            IEnumerable<CustomItem> customItems => customItems.Where(c => ids.Contains(c.WorkOrderId.ToString())).ToList(),
            IEnumerable<Payment> payments => payments.Where(p => ids.Contains(p.WorkOrderCode) ||
                DemoWorkOrder.WorkOrderList.Any(w => w.WorkOrderCode == p.WorkOrderCode && ids.Contains(w.Id.ToString()))).ToList(),
            _ => result
        };
        // Each filtered result is a List<T>. This cast therefore works only when TModel is a type
        // a List<T> converts to, such as IEnumerable<T> or List<T>.
        return (TModel)filtered;
    }

    /// <summary>
    /// Maps TModel to a demo list. It unwraps IEnumerable&lt;T&gt; to T and picks a list by T, with
    /// ItemType and ParentId choosing between current, history and per-parent records. A TModel
    /// that no branch handles leaves result at its default, which is null for reference types.
    /// </summary>
    private TModel GetListDemomData<TModel>(EntityItemIdentifier entityItemIdentifier)
    {
        System.Type type = typeof(TModel);

        // Handle Dictionary<, IEnumerable<Phase>>
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
        {
            // Only the value type argument is inspected. Any Dictionary whose values are
            // IEnumerable<Phase> gets the job phase list, whatever its key type.
            System.Type valueType = type.GetGenericArguments()[1];

            if (valueType.IsGenericType && valueType.GetGenericTypeDefinition() == typeof(IEnumerable<>))
            {
                System.Type elementType = valueType.GetGenericArguments()[0];

                if (elementType == typeof(Phase))
                {
                    return (TModel)(object)DemoJobPhases.JobPhaseList;
                }
            }
        }

        // Existing logic for IEnumerable<T>
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>))
        {
            // Only IEnumerable<T> is unwrapped. A TModel of List<T> or T[] stays as itself and
            // matches none of the branches below except Profile, so result stays default.
            type = type.GetGenericArguments()[0];
        }

        TModel result = default;

        if (type == typeof(Status))
        {
            result = (TModel)DemoWorkOrderStatus.StatusList;
        }
        else if (type == typeof(WorkOrder))
        {
            // ItemType History switches the source to the history work orders.
            // GetBatchMobileResponse then narrows them by JobSiteId.
            if (entityItemIdentifier.ItemType == EntityItemType.History)
            {
                result = (TModel)DemoHistoryWorkOrder.HistoryWorkOrderList;
            }
            else
            {
                // A specific work order is requested when ItemId is non-empty, differs from
                // Guid.Empty and parses. It yields a one-item list, or an empty list when no demo
                // work order has that Id.
                if (!string.IsNullOrEmpty(entityItemIdentifier.ItemId) &&
                    entityItemIdentifier.ItemId != Guid.Empty.ToString() &&
                    Guid.TryParse(entityItemIdentifier.ItemId, out Guid itemId))
                {
                    // Returns straight away, skipping the shared return at the end.
                    return (TModel)(object)DemoWorkOrder.WorkOrderList.Where(l => l.Id == itemId).ToList();
                }

                result = (TModel)DemoWorkOrder.WorkOrderList;

            }
        }
        else if (type == typeof(Labor))
        {
            // Timekeeping labor comes from pay period data keyed by ItemId, and history labor from
            // the site's history work orders. Any other request gets the whole labor list, which
            // the callers then narrow.
            if (entityItemIdentifier.ItemType == EntityItemType.WorkOrderTimekeeping)
            {
                result = (TModel)DemoPayPeriod.GetTimekeepingLaborList(entityItemIdentifier.ItemId);
            }
            else if (entityItemIdentifier.ItemType == EntityItemType.HistoryLabor)
            {
                // History children are found in two steps. First, collect the ids of the history
                // work orders whose JobSiteId equals ParentId; then keep the records whose
                // WorkOrderId is in that list. For example, site S with history work orders W1 and
                // W2 yields their labor and no other.
                var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList
                    .Where(w => w.JobSiteId == entityItemIdentifier.ParentId)
                    .Select(w => w.Id)
                    .ToList();

                result = (TModel)(object)DemoHistoryLabors.HistoryLaborList
                    .Where(l => siteWorkOrderIds.Contains(l.WorkOrderId)).ToList();
            }
            else
            {
                result = (TModel)DemoLabor.LaborList;
            }
        }
        else if (type == typeof(Material))
        {
            // A null ParentId returns every material. An empty string is not null, so it goes on
            // to the filters below, where it matches no work order id.
            if (entityItemIdentifier.ParentId == null)
            {
                result = (TModel)DemoMaterial.MaterialList;
            }
            else
            {
                if (entityItemIdentifier.ItemType == EntityItemType.HistoryMaterial)
                {
                    // The same two-step site lookup as history labor: history work orders of the
                    // site, then the materials that belong to them.
                    var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList
                        .Where(w => w.JobSiteId == entityItemIdentifier.ParentId)
                        .Select(w => w.Id)
                        .ToList();

                    result = (TModel)(object)DemoHistoryMaterials.HistoryMaterialList
                        .Where(m => siteWorkOrderIds.Contains(m.WorkOrderId)).ToList();
                }
                else
                {
                    result = (TModel)(object)DemoMaterial.MaterialList
                    .Where(d => d.WorkOrderId.ToString() == entityItemIdentifier.ParentId).ToList();
                }
            }
           
        }
        else if (type == typeof(Note))
        {
            // The if/else below still runs after this check. A null ParentId equals none of the
            // work order ids there, so the full list set here stands unless ItemType is
            // HistoryNotes.
            if (entityItemIdentifier.ParentId == null)
            {
                result = (TModel)DemoNote.Total_WorkOrderNotes;
            }
            if (entityItemIdentifier.ItemType == EntityItemType.HistoryNotes)
            {
                // Site-based history notes, found through the site's history work order ids as for
                // labor.
                var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList
                    .Where(w => w.JobSiteId == entityItemIdentifier.ParentId)
                    .Select(w => w.Id)
                    .ToList();

                result = (TModel)(object)DemoHistoryNotes.Total_HistoryWorkOrderNotes
                    .Where(n => siteWorkOrderIds.Contains(n.WorkOrderId)).ToList();
            }
            else
            {
                // Notes are held per demo work order. A ParentId that matches none of these ten
                // leaves result at the full list when ParentId was null, and at default otherwise.
                if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder1.Id.ToString())
                {
                    result = (TModel)DemoNote.WorkOrder1_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder2.Id.ToString())
                {
                    result = (TModel)DemoNote.WorkOrder2_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder3.Id.ToString())
                {
                    result = (TModel)DemoNote.WorkOrder3_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder4.Id.ToString())
                {
                    result = (TModel)DemoNote.WorkOrder4_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder5.Id.ToString())
                {
                    result = (TModel)DemoNote.WorkOrder5_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder6.Id.ToString())
                {
                    result = (TModel)DemoNote.WorkOrder6_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder7.Id.ToString())
                {
                    result = (TModel)DemoNote.WorkOrder7_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.WorkOrder8.Id.ToString())
                {
                    result = (TModel)DemoNote.WorkOrder8_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.SiteWorkOrderWithPricingAsFlatRate.Id.ToString())
                {
                    result = (TModel)DemoNote.SiteFlatRateWorkOrder_NotesList;
                }
                else if (entityItemIdentifier.ParentId == DemoWorkOrder.JobWorkOrderWithPricingAsFlatRate.Id.ToString())
                {
                    result = (TModel)DemoNote.JobFlatRateWorkOrder_NotesList;
                }
            }
            
        }
        else if (type == typeof(Enterprise))
        {
            result = (TModel)DemoEnterprise.EnterpriseList;
        }
        else if (type == typeof(CustomerCostCenter))
        {
            result = (TModel)DemoCustomer.CustomerList;
        }
        else if (type == typeof(PayType))
        {
            result = (TModel)DemoPayType.PayTypeList;
        }
        else if (type == typeof(BillingCode))
        {
            result = (TModel)DemoBillingCode.BillingCodes;
        }
        else if (typeof(TModel) == typeof(Profile))
        {
            // This branch tests TModel itself, not the unwrapped type, so Profile is served only
            // as a single object: the first demo profile, or default when the list is empty.
            var profileList = DemoProfile.Profiles as IEnumerable<TModel>;
            result = profileList.FirstOrDefault();
        }
        else if (type == typeof(Site))
        {
            result = (TModel)DemoSite.SiteList;
        }
        else if (type == typeof(Document))
        {
            // A null ParentId returns every document. Otherwise ItemType decides between site
            // history documents and one work order's documents.
            if (entityItemIdentifier.ParentId == null)
            {
                result = (TModel)DemoDocument.DocumentsList;
            }
            else
            {
                if (entityItemIdentifier.ItemType == EntityItemType.HistoryDocuments)
                {
                    // The same two-step site lookup, over history documents.
                    var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList
                        .Where(w => w.JobSiteId == entityItemIdentifier.ParentId)
                        .Select(w => w.Id)
                        .ToList();

                    result = (TModel)(object)DemoHistoryDocuments.HistoryDocumentsList
                        .Where(d => siteWorkOrderIds.Contains(d.WorkOrderId)).ToList();
                }
                else
                {
                    result = (TModel)(object)DemoDocument.DocumentsList
                    .Where(d => d.WorkOrderId.ToString() == entityItemIdentifier.ParentId).ToList();
                }
            }
        }
        else if (type == typeof(PayPeriod))
        {
            result = (TModel)DemoPayPeriod.PayPeriodList;
        }
        else if (type == typeof(TechnicianDetail))
        {
            result = (TModel)DemoTechnician.TechnicianList;
        }
        else if (type == typeof(PreTimeCard))
        {
            // Pre time cards come from pay period data selected by ItemId, in the same way as
            // timekeeping labor.
            result = (TModel)DemoPayPeriod.GetTimekeepingPreTimeCards(entityItemIdentifier.ItemId);
        }
        else if (type == typeof(BillingHeader))
        {
            // ParentId must parse as a GUID here. Guid.Parse throws FormatException otherwise, and
            // ArgumentNullException when ParentId is null.
            result = (TModel)(object)DemoBillingHeader.GetBillingHeaderForDemoRecordDTO(Guid.Parse(entityItemIdentifier.ParentId));
        }
        else if (type == typeof(Warehouse))
        {
            result = (TModel)DemoWarehouse.WarehouseList;
        }
        else if (type == typeof(Item))
        {
            // ParentId is passed unchanged to GetWarehouseItems.
            result = (TModel)DemoWarehouse.GetWarehouseItems(entityItemIdentifier.ParentId);
        }
        else if (type == typeof(PurchaseOrder))
        {
            if (entityItemIdentifier.ParentId == null)
            {
                result = (TModel)DemoPurchaseOrder.PurchaseOrderList;
            }
            else
            {
                if (entityItemIdentifier.ItemType == EntityItemType.HistoryPurchaseOrders)
                {
                    var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList
                        .Where(w => w.JobSiteId == entityItemIdentifier.ParentId)
                        .Select(w => w.Id)
                        .ToList();

                    // History purchase orders for a site merge two sources, in this order:
                    // purchase orders of the site's current work orders, then those of its history
                    // work orders.
                    var siteNonHistoryWorkOrderIds = DemoWorkOrder.WorkOrderList
                        .Where(w => w.JobSiteId == entityItemIdentifier.ParentId)
                        .Select(w => w.Id)
                        .ToList();

                    result = (TModel)(object)DemoPurchaseOrder.PurchaseOrderList
                        .Where(p => siteNonHistoryWorkOrderIds.Contains(p.WorkOrderId))
                        .Concat(DemoHistoryPurchaseOrders.PurchaseOrderList
                            .Where(p => siteWorkOrderIds.Contains(p.WorkOrderId))).ToList();
                }
                else
                {
                    // Otherwise only the purchase orders of the work order named by ParentId are
                    // kept, using the same lowercase GUID text match used elsewhere.
                    result = (TModel)(object)DemoPurchaseOrder.PurchaseOrderList
                    .Where(p => p.WorkOrderId.ToString() == entityItemIdentifier.ParentId).ToList();
                }
            }
            
        }
        else if (type == typeof(Vendor))
        {
            result = (TModel)DemoVendor.VendorList;
        }
        else if (type == typeof(EvveRelDTO.Type))
        {
            result = (TModel)DemoWorkOrderType.WorkOrderTypeList;
        }
        else if (type == typeof(OtherCharge))
        {
            if (entityItemIdentifier.ItemType == EntityItemType.HistoryOtherCharges)
            {
                // The same two-step site lookup, over history other charges; any other item type
                // gets the whole list.
                var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList
                    .Where(w => w.JobSiteId == entityItemIdentifier.ParentId)
                    .Select(w => w.Id)
                    .ToList();

                result = (TModel)(object)DemoHistoryOtherCharges.HistoryOtherChargesList
                    .Where(o => siteWorkOrderIds.Contains(o.WorkOrderId)).ToList();
            }
            else
            {
                result = (TModel)DemoOtherCharges.OtherChargesList;
            }
        }
        else if(type == typeof(OtherChargeItem))
        {
            result = (TModel)DemoOtherChargeItem.OtherChargeItemList;
        }
        else if (type == typeof(SiteEquipment))
        {
            result = (TModel)DemoSiteEquipment.SiteEquipmentList;
        }
        else if (type == typeof(SiteEquipmentType))
        {
            result = (TModel)DemoSiteEquipmentType.SiteEquipmentTypeList;
        }
        else if (type == typeof(HistoryWorkOrder))
        {
            result = (TModel)DemoHistoryWorkOrder.HistoryWorkOrderList;
        }
        else if (type == typeof(CompanyEquipmentItem))
        {
            result = (TModel)DemoCompanyEquipmentItem.CompanyEquipmentItemList;
        }
        else if (type == typeof(WorkOrderTask))
        {
            if (entityItemIdentifier.ItemType == EntityItemType.HistoryTasks)
            {
                // The same two-step site lookup, over history tasks. Other requests get every
                // task, and GetBatchMobileResponse narrows them to one work order for ItemType
                // Tasks.
                var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList
                    .Where(w => w.JobSiteId == entityItemIdentifier.ParentId)
                    .Select(w => w.Id)
                    .ToList();

                result = (TModel)(object)DemoHistoryTask.HistoryTaskList
                    .Where(t => siteWorkOrderIds.Contains(t.WorkOrderId)).ToList();
            }
            else
            {
                result = (TModel)DemoWorkOrderTask.TaskList;
            }

        }
        else if (type == typeof(TaskItem))
        {
            result = (TModel)DemoTaskItem.TaskList;
        }
        else if (type == typeof(CustomItem))
        {
            if (entityItemIdentifier.ItemType == EntityItemType.HistoryCustomItems)
            {
                // The same two-step site lookup, over history custom items. Other requests get the
                // whole list for the callers to narrow.
                var siteWorkOrderIds = DemoHistoryWorkOrder.HistoryWorkOrderList
                    .Where(w => w.JobSiteId == entityItemIdentifier.ParentId)
                    .Select(w => w.Id)
                    .ToList();

                result = (TModel)(object)DemoHistoryCustomItem.HistoryCustomItemList
                    .Where(t => siteWorkOrderIds.Contains(t.WorkOrderId)).ToList();
            }
            else
            {
                result = (TModel)DemoCustomItem.CustomItemList;
            }
        }
        else if (type == typeof(CustomItemTemplate))
        {
            result = (TModel)DemoCustomItemTemplate.CustomItemTemplateList;
        }
        else if (type == typeof(SiteContacts))
        {
            result = (TModel)DemoSiteContacts.SiteContactsList;
        }
        else if (type == typeof(FormTemplate))
        {
            // The full template list. Site and company narrowing happens in
            // GetBatchMobileResponse.
            result = (TModel)DemoForms.FormTemplateList;
        }
        else if (type == typeof(MaterialMarkup))
        {
            result = (TModel)DemoMaterialMarkup.MaterialMarkupList;
        }
        else if (type == typeof(SiteEquipmentMake))
        {
            result = (TModel)DemoSiteEquipmentMake.SiteEquipmentMakeList;
        }
        else if (type == typeof(ServiceContract))
        {
            result = (TModel)DemoServiceContract.ServiceContractList;
        }else if (type == typeof(Payment))
        {
            // Payments are returned only for ItemType Payment. Any other item type leaves result
            // at default even though the type matched.
            if (entityItemIdentifier.ItemType == EntityItemType.Payment)
            {
                result = (TModel)DemoPayments.PaymentsList;
            }
        }

        // Every branch ends here except the Phase dictionary and the single work order lookup,
        // which return early.
        return result;
    }
    }
