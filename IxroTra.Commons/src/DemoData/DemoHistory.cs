/*
 * Builds the past work orders, and the labor, material, notes, documents, charges, purchase
 * orders, tasks and custom items that go with them. Every list is a getter that makes new objects
 * on each read, so callers may change what they get, and the dates move with the time of the read
 * because they count back from today or the UTC clock. Children point at their order through
 * WorkOrderId and take ids from DemoIds.Child, with one kind number per record type: 4 for notes,
 * 5 for documents, 6 for other charges, 7 for purchase orders and 8 for tasks.
 */
using EvveRelDTO;

namespace IxroTra.DemoData;

/// <summary>
/// Finished work orders of past months at two of the demo sites, with their children, as the
/// site history shows them. JobSiteId holds the site code the history pulls filter on.
/// </summary>
public static class DemoHistoryWorkOrder
{
    private static WorkOrder Build(Guid id, string code, Site site, Customer customer, string summary, int daysAgo)
    {
        // The day count is negated for the shared builder, so 60 becomes -60, and the status
        // passed is Finished. AssignedToWorkOrder is cleared after DemoWorkOrder.Build returns,
        // which overrides whatever that builder set.
        var workOrder = DemoWorkOrder.Build(id, code, DemoWorkOrderStatus.Finished, site, customer, summary, "SVC", "3", -daysAgo, 9, 2m);
        workOrder.AssignedToWorkOrder = false;
        return workOrder;
    }

    /// <summary>
    /// There are two orders at Building A and one at the clinic. Codes 0901 and 0902 reappear on
    /// the purchase order and the custom item below.
    /// </summary>
    public static IEnumerable<WorkOrder> HistoryWorkOrderList => new List<WorkOrder>
    {
        Build(DemoIds.HistoryWorkOrder1, "0901", DemoSite.HarborViewA, DemoCustomer.HarborView, "Replaced RTU-1 blower motor.", 60),
        Build(DemoIds.HistoryWorkOrder2, "0902", DemoSite.HarborViewA, DemoCustomer.HarborView, "Spring maintenance of RTU-1.", 120),
        Build(DemoIds.HistoryWorkOrder3, "0903", DemoSite.RiversideClinic, DemoCustomer.Riverside, "Reset and tested the rooftop unit economizer.", 45)
    };
}

public static class DemoHistoryLabors
{
    /// <summary>
    /// Each history order gets one labor line, and the day offsets -60, -120 and -45 repeat the
    /// ages of the matching orders.
    /// </summary>
    public static IEnumerable<Labor> HistoryLaborList => new List<Labor>
    {
        DemoLabor.Build(DemoIds.HistoryWorkOrder1, 1, -60, 9, 3m, timekeeping: false),
        DemoLabor.Build(DemoIds.HistoryWorkOrder2, 1, -120, 9, 2m, timekeeping: false),
        DemoLabor.Build(DemoIds.HistoryWorkOrder3, 1, -45, 9, 1.5m, timekeeping: false)
    };
}

public static class DemoHistoryMaterials
{
    /// <summary>
    /// Only the first two orders have materials. MTR-05 is the same item the purchase order below
    /// receives.
    /// </summary>
    public static IEnumerable<Material> HistoryMaterialList => new List<Material>
    {
        DemoMaterial.Build(DemoIds.HistoryWorkOrder1, 1, "MTR-05", "Blower motor 1/2 HP", 1m, "EA", 180m, 320m, "Motors"),
        DemoMaterial.Build(DemoIds.HistoryWorkOrder2, 1, "FLT-2020", "Pleated filter 20x20x2", 4m, "EA", 6m, 15m, "Filters")
    };
}

public static class DemoHistoryNotes
{
    /// <summary>
    /// Only orders 1 and 3 get a note, and the note text is HTML.
    /// </summary>
    public static IEnumerable<Note> Total_HistoryWorkOrderNotes => new List<Note>
    {
        new Note { Id = DemoIds.Child(DemoIds.HistoryWorkOrder1, 4, 1), WorkOrderId = DemoIds.HistoryWorkOrder1, NoteCategory = "Technician", NoteRichText = "<p>Old motor bearings seized; motor replaced.</p>", LastModified = DateTime.UtcNow.AddDays(-60) },
        new Note { Id = DemoIds.Child(DemoIds.HistoryWorkOrder3, 4, 1), WorkOrderId = DemoIds.HistoryWorkOrder3, NoteCategory = "Technician", NoteRichText = "<p>Economizer actuator was stuck closed.</p>", LastModified = DateTime.UtcNow.AddDays(-45) }
    };
}

public static class DemoHistoryDocuments
{
    public static IEnumerable<Document> HistoryDocumentsList => new List<Document>
    {
        new Document
        {
            // Filename is the demo image, so DownloadFile opens the image, because DemoFiles picks
            // the PDF only for a .pdf extension. CreateDateTime uses local today, while
            // LastModified uses the UTC clock.
            Id = DemoIds.Child(DemoIds.HistoryWorkOrder1, 5, 1), WorkOrderId = DemoIds.HistoryWorkOrder1, Filename = DemoFiles.ImageFileName,
            Description = "Blower compartment after the repair", CreateDateTime = DateTime.Today.AddDays(-60), LastModified = DateTime.UtcNow.AddDays(-60)
        }
    };

    /// <summary>
    /// Each Id.ToString() gives the lowercase hyphenated form, and documentId is compared against
    /// it. An id written in any other form, or an unknown id, returns null.
    /// </summary>
    public static Stream DownloadFile(string documentId) => DemoFiles.OpenFor(HistoryDocumentsList, documentId);
}

public static class DemoHistoryOtherCharges
{
    /// <summary>
    /// Billed is true on this finished order. TRIP is the code that DemoBillingHeader prices at 75.
    /// </summary>
    public static IEnumerable<OtherCharge> HistoryOtherChargesList => new List<OtherCharge>
    {
        new OtherCharge { Id = DemoIds.Child(DemoIds.HistoryWorkOrder1, 6, 1), WorkOrderId = DemoIds.HistoryWorkOrder1, CompanyCode = DemoIds.CompanyCode, Billed = true, OtherChargeItem = DemoOtherChargeItem.TripCharge, LastModified = DateTime.UtcNow.AddDays(-60) }
    };
}

public static class DemoHistoryPurchaseOrders
{
    public static IEnumerable<PurchaseOrder> PurchaseOrderList => new List<PurchaseOrder>
    {
        new PurchaseOrder
        {
            // OrderDate falls one day before the line's LastReceiptDate. The line is fully
            // received (1 of 1), which fits the Closed status.
            Id = DemoIds.Child(DemoIds.HistoryWorkOrder1, 7, 1), WorkOrderId = DemoIds.HistoryWorkOrder1, CompanyCode = DemoIds.CompanyCode,
            WorkOrderCode = "0901", PurchaseOrderCode = "PO-1901", OrderDate = DateTime.Today.AddDays(-61), PoStatus = "Closed",
            Notes = string.Empty, VendorCode = DemoIds.VendorCode, Vendor = "Pacific HVAC Supply", LastModified = DateTime.UtcNow.AddDays(-60),
            Items = new List<PurchaseOrderItem>
            {
                new PurchaseOrderItem { LineNumber = "1", ItemCode = "MTR-05", ItemDescription = "Blower motor 1/2 HP", UnitOfMeasure = "EA", QuantityOrdered = 1m, QuantityReceived = 1m, LastReceiptDate = DateTime.Today.AddDays(-60) }
            }
        }
    };
}

public static class DemoHistoryTask
{
    public static IEnumerable<WorkOrderTask> HistoryTaskList => new List<WorkOrderTask>
    {
        new WorkOrderTask
        {
            // TotalPrice 45 equals SellPrice times Quantity (45 × 1), and it also equals the
            // FilterChange task price.
            Id = DemoIds.Child(DemoIds.HistoryWorkOrder2, 8, 1), WorkOrderId = DemoIds.HistoryWorkOrder2, CompanyCode = DemoIds.CompanyCode,
            TaskItem = DemoTaskItem.FilterChange, SiteEquipmentCode = "RTU-1", SiteEquipmentDescription = "Rooftop unit 1", Quantity = 1m,
            SellPrice = 45m, TotalPrice = 45m, IsBilled = true, IsTaskCompleted = true, LastModified = DateTime.UtcNow.AddDays(-120)
        }
    };
}

public static class DemoHistoryCustomItem
{
    public static IEnumerable<CustomItem> HistoryCustomItemList => new List<CustomItem>
    {
        new CustomItem
        {
            // AlphaValue 20x20 and its description match the first option of the FilterSize
            // template, and UserDefinedNumber 01 is that template's number.
            WorkOrderId = DemoIds.HistoryWorkOrder2, CompanyCode = DemoIds.CompanyCode, WorkOrderCode = "0902", AlphaValue = "20x20",
            AlphaDescription = "20 x 20 x 2", UserDefinedNumber = "01", CustomFieldDefinition = DemoCustomItemTemplate.FilterSize,
            LastModified = DateTime.UtcNow.AddDays(-120)
        }
    };
}
