using System.Globalization;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Models;

namespace IxroTra.Commons.Helpers;

/// <summary>
/// Builds the path of a mobile API request (relative to the data center's base address and Sub)
/// from the item type of the request. Every path starts with "/api/". RestApiService adds the
/// "/sync" and "/history" suffixes of batch pulls and the query strings built here.
/// </summary>
public static class RequestUriBuilder
{
    private const string DateFormat = "yyyy-MM-ddTHH:mm:ss.fffZ";

    /// <summary>
    /// The route of each item type; history types share the route of their current type.
    /// </summary>
    public static string GetRoute(EntityItemType itemType)
    {
        switch (itemType)
        {
            case EntityItemType.Enterprise: return MobileBackend.DetailedEnterprises;
            case EntityItemType.WorkOrder:
            case EntityItemType.Assignment:
            case EntityItemType.History: return WorkOrderBackend.WorkOrders;
            case EntityItemType.Technician: return MobileBackend.Technicians;
            case EntityItemType.Labor:
            case EntityItemType.HistoryLabor:
            case EntityItemType.WorkOrderTimekeeping: return WorkOrderBackend.Labors;
            case EntityItemType.NonWorkOrderTimekeeping: return TimekeepingBackend.PreTimeCards;
            case EntityItemType.Phase: return WorkOrderBackend.PhaseCostType;
            case EntityItemType.Status: return WorkOrderBackend.Status;
            case EntityItemType.Customer: return WorkOrderBackend.Customer;
            case EntityItemType.Note:
            case EntityItemType.HistoryNotes: return WorkOrderBackend.Notes;
            case EntityItemType.Profile: return MobileBackend.Profile;
            case EntityItemType.PayType: return MobileBackend.PayType;
            case EntityItemType.Document:
            case EntityItemType.HistoryDocuments: return WorkOrderBackend.Documents;
            case EntityItemType.BillingCode: return WorkOrderBackend.BillingCode;
            case EntityItemType.PayPeriod: return TimekeepingBackend.PayPeriod;
            case EntityItemType.Version: return MobileBackend.Version;
            case EntityItemType.SignatureBilling:
            case EntityItemType.PaymentBilling: return WorkOrderBackend.SignatureBilling;
            case EntityItemType.Signature: return WorkOrderBackend.Signature;
            case EntityItemType.Material:
            case EntityItemType.HistoryMaterial: return WorkOrderBackend.Materials;
            case EntityItemType.Warehouse: return MobileBackend.Warehouses;
            case EntityItemType.WarehouseItem: return MobileBackend.WarehouseItems;
            case EntityItemType.Site: return WorkOrderBackend.Sites;
            case EntityItemType.PurchaseOrder:
            case EntityItemType.HistoryPurchaseOrders: return WorkOrderBackend.PurchaseOrders;
            case EntityItemType.Vendor: return MobileBackend.Vendors;
            case EntityItemType.WorkOrderType: return $"{WorkOrderBackend.WorkOrders}/{MobileBackend.Types}";
            case EntityItemType.OtherCharges:
            case EntityItemType.HistoryOtherCharges: return WorkOrderBackend.OtherCharges;
            case EntityItemType.OtherChargeItems: return MobileBackend.OtherChargeItems;
            case EntityItemType.SiteEquipment: return WorkOrderBackend.SiteEquipment;
            case EntityItemType.SiteEquipmentType: return $"{WorkOrderBackend.SiteEquipment}/{MobileBackend.SiteEquipmentType}";
            case EntityItemType.SiteEquipmentMake: return $"{WorkOrderBackend.SiteEquipment}/{MobileBackend.SiteEquipmentMakeModel}";
            case EntityItemType.CompanyEquipmentItem: return MobileBackend.CompanyEquipmentItems;
            case EntityItemType.CustomItem:
            case EntityItemType.HistoryCustomItems: return WorkOrderBackend.CustomItems;
            case EntityItemType.Tasks:
            case EntityItemType.HistoryTasks: return WorkOrderBackend.Tasks;
            case EntityItemType.TaskItems: return MobileBackend.TaskItems;
            case EntityItemType.CustomItemTemplate: return MobileBackend.CustomItemTemplates;
            case EntityItemType.SiteContacts: return WorkOrderBackend.SiteContacts;
            case EntityItemType.FormTemplate: return WorkOrderBackend.Forms;
            case EntityItemType.MaterialMarkup: return MobileBackend.MaterialMarkups;
            case EntityItemType.Payment: return WorkOrderBackend.Payments;
            case EntityItemType.StripeAccountStatus: return $"{MobileBackend.Payments}/{MobileBackend.AccountStatus}";
            case EntityItemType.MakePayment: return $"{MobileBackend.Payments}/{MobileBackend.MakePayment}";
            case EntityItemType.StripePaymentStatus: return $"{MobileBackend.Payments}/{MobileBackend.PaymentStatus}";
            case EntityItemType.SiteServiceContract: return MobileBackend.SiteServiceContracts;
            default:
                throw new ArgumentOutOfRangeException(nameof(itemType), itemType, "No route for this item type");
        }
    }

    /// <summary>
    /// "/api/&lt;route&gt;" for the identifier's item type. GETs of one file or one status add the
    /// item id ("/api/documents/{id}"); warehouse items and billing headers are read below their
    /// parent ("/api/warehouses/{code}/items", "/api/workOrders/{id}/billing"). A given endpoint is
    /// appended last, after a "/" unless it starts with "/" or "?".
    /// </summary>
    public static string BuildEndpoint(EntityItemIdentifier entityItemIdentifier, HttpMethod httpMethod, string endpoint = null)
    {
        if (entityItemIdentifier == null)
        {
            throw new ArgumentNullException(nameof(entityItemIdentifier));
        }

        var itemType = entityItemIdentifier.ItemType;
        string path;
        if (itemType == EntityItemType.Enterprise)
        {
            // The enterprise list is read through the platform's OData query, not the mobile API.
            path = "/" + MobileBackend.DetailedEnterprises;
        }
        else if (itemType == EntityItemType.WarehouseItem || itemType == EntityItemType.SignatureBilling || itemType == EntityItemType.PaymentBilling)
        {
            var parentRoute = itemType == EntityItemType.WarehouseItem ? MobileBackend.Warehouses : WorkOrderBackend.WorkOrders;
            path = $"/{MobileBackend.Api}/{parentRoute}/{Uri.EscapeDataString(entityItemIdentifier.ParentId ?? string.Empty)}/{GetRoute(itemType)}";
        }
        else
        {
            path = $"/{MobileBackend.Api}/{GetRoute(itemType)}";
            if (httpMethod == HttpMethod.Get && !string.IsNullOrEmpty(entityItemIdentifier.ItemId) && IsAddressedById(itemType))
            {
                path += "/" + Uri.EscapeDataString(entityItemIdentifier.ItemId);
            }
        }

        if (!string.IsNullOrEmpty(endpoint))
        {
            path += endpoint.StartsWith("/") || endpoint.StartsWith("?") ? endpoint : "/" + endpoint;
        }

        return path;
    }

    private static bool IsAddressedById(EntityItemType itemType) =>
        itemType == EntityItemType.Document || itemType == EntityItemType.HistoryDocuments ||
        itemType == EntityItemType.FormTemplate || itemType == EntityItemType.StripePaymentStatus;

    /// <summary>
    /// "?lastModified=&lt;UTC time&gt;"; no time (null or MinValue) asks for everything, so nothing is
    /// added.
    /// </summary>
    public static string GetLastModifiedQueryParam(DateTimeOffset? lastModified)
    {
        if (!lastModified.HasValue || lastModified.Value == DateTimeOffset.MinValue)
        {
            return string.Empty;
        }

        var value = lastModified.Value.UtcDateTime.ToString(DateFormat, CultureInfo.InvariantCulture);
        return "?lastModified=" + Uri.EscapeDataString(value);
    }

    /// <summary>
    /// "?pageNumber=N&amp;pageSize=M", with the numbers as the caller gives them.
    /// </summary>
    public static string GetPaginationQueryParam(int pageNumber, int pageSize)
    {
        return $"?pageNumber={pageNumber}&pageSize={pageSize}";
    }
}
