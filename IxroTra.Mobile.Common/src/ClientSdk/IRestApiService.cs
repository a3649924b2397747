/*
 * Names every kind of record the client SDK exchanges with the backend, and declares the
 * asynchronous REST contract for reading and writing them. Each call takes an EntityItemIdentifier
 * for the target, an optional endpoint string and a BaseUriType that defaults to MobileApi. Each
 * call returns its payload inside a MobileResponse envelope of the requested type. Reads come as a
 * single request, a batch with a list of string keys as the body, a paginated request, or a file
 * stream. Writes go through Post, Patch or Put.
 */
using System;

namespace IxroTra.Mobile.Common.ClientSdk
{
    /// <summary>
    /// Values are implicit and sequential from None at 0, so default(EntityItemType) is None.
    /// Inserting a member anywhere but the end renumbers every member after it, which would change
    /// any stored or transmitted numeric value.
    /// </summary>
    public enum EntityItemType
    {
        None,
        Enterprise,
        WorkOrder,
        Technician,
        Labor,
        Phase,
        Assignment,
        Status,
        Customer,
        Note,
        Profile,
        PayType,
        Document,
        BillingCode,
        PayPeriod,
        WorkOrderTimekeeping,
        NonWorkOrderTimekeeping,
        Version,
        SignatureBilling,
        Signature,
        Material,
        Warehouse,
        WarehouseItem,
        Site,
        PurchaseOrder,
        Vendor,
        WorkOrderType,
        OtherCharges,
        OtherChargeItems,
        SiteEquipment,
        History,
        HistoryLabor,
        HistoryMaterial,
        HistoryPurchaseOrders,
        HistoryOtherCharges,
        HistoryDocuments,
        HistoryNotes,
        CompanyEquipmentItem,
        CustomItem,
        HistoryTasks,
        Tasks,
        TaskItems,
        HistoryCustomItems,
        CustomItemTemplate,
        SiteContacts,
    }
}

namespace IxroTra.Mobile.Common.ClientSdk.Interfaces
{
    public interface IRestApiService
    {
        System.Threading.Tasks.Task<EvveRelDTO.MobileResponse<TModel>> GetMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier, System.Threading.CancellationToken cancellationToken = default, string endpoint = null, bool appendLastModifiedParam = false, DateTimeOffset? lastModified = null, IxroTra.Mobile.Common.Services.BaseUriType baseUriType = IxroTra.Mobile.Common.Services.BaseUriType.MobileApi);
        /// <summary>
        /// requestBody is a list of strings and defaults to null. Here appendLastModifiedParam sits
        /// before cancellationToken, unlike in GetMobileResponse, so positional callers must follow
        /// each signature separately.
        /// </summary>
        System.Threading.Tasks.Task<EvveRelDTO.MobileResponse<TModel>> GetBatchMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier, System.Collections.Generic.List<string> requestBody = null, bool appendLastModifiedParam = false, System.Threading.CancellationToken cancellationToken = default, string endpoint = null, DateTimeOffset? lastModified = null, IxroTra.Mobile.Common.Services.BaseUriType baseUriType = IxroTra.Mobile.Common.Services.BaseUriType.MobileApi);
        /// <summary>
        /// Post, Patch and Put share one shape: TRequestType is the body sent and TResponseType the
        /// model carried back in the envelope, so the two need not match.
        /// </summary>
        System.Threading.Tasks.Task<EvveRelDTO.MobileResponse<TResponseType>> Post<TRequestType, TResponseType>(EntityItemIdentifier entityItemIdentifier, TRequestType requestBody, System.Threading.CancellationToken cancellationToken = default, string endpoint = null, IxroTra.Mobile.Common.Services.BaseUriType baseUriType = IxroTra.Mobile.Common.Services.BaseUriType.MobileApi);
        System.Threading.Tasks.Task<EvveRelDTO.MobileResponse<TResponseType>> Patch<TRequestType, TResponseType>(EntityItemIdentifier entityItemIdentifier, TRequestType requestBody, System.Threading.CancellationToken cancellationToken = default, string endpoint = null, IxroTra.Mobile.Common.Services.BaseUriType baseUriType = IxroTra.Mobile.Common.Services.BaseUriType.MobileApi);
        System.Threading.Tasks.Task<EvveRelDTO.MobileResponse<TResponseType>> Put<TRequestType, TResponseType>(EntityItemIdentifier entityItemIdentifier, TRequestType requestBody, System.Threading.CancellationToken cancellationToken = default, string endpoint = null, IxroTra.Mobile.Common.Services.BaseUriType baseUriType = IxroTra.Mobile.Common.Services.BaseUriType.MobileApi);
        System.Threading.Tasks.Task<EvveRelDTO.MobileResponse<System.IO.Stream>> GetFile(EntityItemIdentifier entityItemIdentifier, System.Threading.CancellationToken cancellationToken = default, string endpoint = null, IxroTra.Mobile.Common.Services.BaseUriType baseUriType = IxroTra.Mobile.Common.Services.BaseUriType.MobileApi);
        /// <summary>
        /// This contract sets no range for pageNumber or pageSize, nor whether pages count from
        /// zero or one.
        /// </summary>
        System.Threading.Tasks.Task<EvveRelDTO.MobileResponse<TModel>> GetPaginatedMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier, int pageNumber, int pageSize, System.Threading.CancellationToken cancellationToken = default, string endpoint = null, IxroTra.Mobile.Common.Services.BaseUriType baseUriType = IxroTra.Mobile.Common.Services.BaseUriType.MobileApi);
        System.Threading.Tasks.Task<EvveRelDTO.MobileResponse<TModel>> GetPaginatedBatchMobileResponse<TModel>(ClientSdk.EntityItemIdentifier entityItemIdentifier, int pageNumber, int pageSize, System.Collections.Generic.List<string> requestBody = null, System.Threading.CancellationToken cancellationToken = default, string endpoint = null, IxroTra.Mobile.Common.Services.BaseUriType baseUriType = IxroTra.Mobile.Common.Services.BaseUriType.MobileApi);
    }
}
