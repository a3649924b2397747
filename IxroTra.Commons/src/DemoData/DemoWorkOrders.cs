/*
 * Builds fixed demo data for one technician's work orders and everything attached to them: the
 * orders, labor, material, notes, documents, other charges, purchase orders, tasks, custom fields,
 * a payment, form templates and pay periods. Every data set is a property, so each read builds
 * fresh objects with dates computed from DateTime.Today and DateTime.UtcNow at that moment. Most
 * child records point at their work order through a DemoIds constant and take their id from
 * DemoIds.Child, which receives the parent id, a number per kind (1 for assignments through 9 for
 * payments) and a running number. Labor finds its work order code through DemoWorkOrder.CodeOf,
 * which searches the current and history work order lists. The pay period helpers parse a
 * "start~end" id and filter labor and time-off cards to that range.
 */
using EvveRelDTO;

namespace IxroTra.DemoData;

/// <summary>
/// The demo technician's ten work orders: eight time-and-material service calls and two flat-rate
/// ones (one on a site, one on a job), spread from yesterday to three days ahead.
/// </summary>
public static class DemoWorkOrder
{
    /// <summary>
    /// A new Technician is built on every read, so each work order's assignment gets its own
    /// instance. It carries status "A" and a phone, which the technicians on labor records built by
    /// DemoLabor.Build leave unset.
    /// </summary>
    private static Technician AssignedTechnician => new Technician
    {
        CompanyCode = DemoIds.CompanyCode, TechnicianCode = DemoIds.TechnicianCode, TechnicianName = DemoIds.TechnicianName, TechnicianStatus = "A", Phone = "555-0100"
    };

    /// <summary>
    /// Builds one work order with a single assignment. dayOffset counts days from today, with
    /// negative values in the past, and hour is the local clock hour of the visit. projectedHours
    /// goes on both the work order and its assignment. priceType "F" sets FixedPriceType, and any
    /// other value leaves it false. jobWorkOrder attaches the riverside expansion job and the first
    /// entry of its phase list; otherwise Job and Phase stay null.
    /// </summary>
    internal static WorkOrder Build(Guid id, string code, Status status, Site site, Customer customer, string summary, string type,
        string priority, int dayOffset, int hour, decimal projectedHours, string priceType = "T", bool jobWorkOrder = false)
    {
        // Only "1" and "2" have their own description and color. Every other code, including "3"
        // and null, falls through to Low, so WorkOrder2, which passes "3", shows as Low.
        var (priorityDescription, priorityColor) = priority switch
        {
            "1" => ("High", "#D32F2F"),
            "2" => ("Medium", "#F9A825"),
            _ => ("Low", "#388E3C")
        };
        // Takes midnight today, shifts it by dayOffset days plus hour hours, and wraps it with the
        // machine's local offset. For WorkOrder7 (-1, 14) this gives 14:00 yesterday.
        // EffectiveDate below takes the same moment without its offset.
        var scheduled = new DateTimeOffset(DateTime.Today.AddDays(dayOffset).AddHours(hour));
        // Done and Complete become true only when the status flag is exactly "Finished". The
        // customer PO number is "PO-" plus the last four characters of code, so "1001" gives
        // "PO-1001"; a code shorter than four characters makes Substring throw.
        return new WorkOrder
        {
            Id = id,
            LastModified = DateTime.UtcNow.AddDays(-1),
            CompanyCode = DemoIds.CompanyCode,
            WorkOrderCode = code,
            CostCenter = "100",
            Status = status,
            StatusFlag = status.StatusFlag,
            JobSiteId = site.SiteCode,
            AssignedToWorkOrder = true,
            Customer = customer,
            Site = site,
            Job = jobWorkOrder ? DemoJobPhases.RiversideExpansion : null,
            Phase = jobWorkOrder ? DemoJobPhases.JobPhaseList[DemoIds.JobRiversideExpansion].First() : null,
            JobWorkOrder = jobWorkOrder,
            FixedPriceType = priceType == "F",
            PriorityCode = priority,
            PriorityDescription = priorityDescription,
            PriorityColor = priorityColor,
            ContactName = customer.CustomerName,
            ContactPhone = customer.Phone,
            SummaryNote = summary,
            PriceType = priceType,
            Assignments = new List<Assignment>
            {
                new Assignment
                {
                    // The assignment id comes from DemoIds.Child with kind 1 and number 1. The
                    // other child kinds below pass 2 to 9 in the same position.
                    Id = DemoIds.Child(id, 1, 1), ScheduledDateTime = scheduled, Done = status.StatusFlag == "Finished",
                    Technician = AssignedTechnician, ProjectedHours = projectedHours
                }
            },
            ProjectedHours = projectedHours,
            Complete = status.StatusFlag == "Finished",
            TypeCode = type,
            CustomerPONumber = "PO-" + code.Substring(code.Length - 4),
            MaterialMarkupCode = "STD",
            EffectiveDate = scheduled.DateTime
        };
    }

    /// <summary>
    /// The arguments after the summary are type, priority, day offset, start hour and projected
    /// hours. Here that is "SVC", High, today at 08:00, for 2 hours.
    /// </summary>
    public static WorkOrder WorkOrder1 => Build(DemoIds.WorkOrder1, "1001", DemoWorkOrderStatus.Assigned, DemoSite.HarborViewA, DemoCustomer.HarborView,
        "No cooling in unit 4B; tenant reports warm air from the vents.", "SVC", "1", 0, 8, 2m);
    public static WorkOrder WorkOrder2 => Build(DemoIds.WorkOrder2, "1002", DemoWorkOrderStatus.Open, DemoSite.HarborViewA, DemoCustomer.HarborView,
        "Quarterly maintenance of RTU-1 under contract SC-100.", "PM", "3", 0, 10, 3m);
    public static WorkOrder WorkOrder3 => Build(DemoIds.WorkOrder3, "1003", DemoWorkOrderStatus.Arrived, DemoSite.HarborViewClubhouse, DemoCustomer.HarborView,
        "Clubhouse boiler short-cycling; check the flame sensor.", "SVC", "2", 0, 13, 2m);
    public static WorkOrder WorkOrder4 => Build(DemoIds.WorkOrder4, "1004", DemoWorkOrderStatus.Assigned, DemoSite.HarborViewClubhouse, DemoCustomer.HarborView,
        "Replace the pool pump run capacitor.", "SVC", "3", 1, 9, 1m);
    public static WorkOrder WorkOrder5 => Build(DemoIds.WorkOrder5, "1005", DemoWorkOrderStatus.Assigned, DemoSite.RiversideClinic, DemoCustomer.Riverside,
        "Calibrate the thermostats in exam rooms 1-6.", "SVC", "2", 1, 13, 2.5m);
    public static WorkOrder WorkOrder6 => Build(DemoIds.WorkOrder6, "1006", DemoWorkOrderStatus.Hold, DemoSite.RiversideClinic, DemoCustomer.Riverside,
        "Exhaust fan noise in the lab; waiting for the replacement bearing.", "SVC", "3", 2, 8, 1.5m);
    /// <summary>
    /// This is the only order dated in the past, at 14:00 yesterday. Its id carries two labor
    /// entries, a belt and the payment in the lists below.
    /// </summary>
    public static WorkOrder WorkOrder7 => Build(DemoIds.WorkOrder7, "1007", DemoWorkOrderStatus.Finished, DemoSite.HarborViewA, DemoCustomer.HarborView,
        "Water heater leak at the relief valve; valve replaced.", "SVC", "1", -1, 14, 2m);
    public static WorkOrder WorkOrder8 => Build(DemoIds.WorkOrder8, "1008", DemoWorkOrderStatus.Open, DemoSite.HarborViewClubhouse, DemoCustomer.HarborView,
        "Install a ductless mini-split in the fitness room.", "SVC", "3", 3, 8, 6m);
    /// <summary>
    /// Flat rate on a site: only priceType changes, so Job and Phase stay null. This order also
    /// gets the task without equipment in DemoWorkOrderTask.
    /// </summary>
    public static WorkOrder SiteWorkOrderWithPricingAsFlatRate => Build(DemoIds.SiteFlatRateWorkOrder, "1009", DemoWorkOrderStatus.Assigned, DemoSite.HarborViewA, DemoCustomer.HarborView,
        "Filter replacement, flat rate.", "PM", "3", 2, 13, 1m, priceType: "F");
    /// <summary>
    /// Flat rate on a job: jobWorkOrder true attaches the job and its first phase. Its labor entry
    /// in DemoLabor passes the same flag.
    /// </summary>
    public static WorkOrder JobWorkOrderWithPricingAsFlatRate => Build(DemoIds.JobFlatRateWorkOrder, "1010", DemoWorkOrderStatus.Assigned, DemoSite.RiversideClinic, DemoCustomer.Riverside,
        "Rough-in of the new exam room ductwork (job J-500), flat rate.", "SVC", "2", 1, 8, 8m, priceType: "F", jobWorkOrder: true);

    /// <summary>
    /// Each read rebuilds all ten work orders, so it yields new objects with freshly computed
    /// dates.
    /// </summary>
    public static IEnumerable<WorkOrder> WorkOrderList => new List<WorkOrder>
    {
        WorkOrder1, WorkOrder2, WorkOrder3, WorkOrder4, WorkOrder5, WorkOrder6, WorkOrder7, WorkOrder8,
        SiteWorkOrderWithPricingAsFlatRate, JobWorkOrderWithPricingAsFlatRate
    };

    /// <summary>
    /// Looks the id up among the ten current orders first, then among the history orders, and
    /// returns the code of the first match. An id found in neither list gives null. Each call
    /// rebuilds both lists.
    /// </summary>
    internal static string CodeOf(Guid workOrderId) =>
        WorkOrderList.Concat(DemoHistoryWorkOrder.HistoryWorkOrderList).FirstOrDefault(w => w.Id == workOrderId)?.WorkOrderCode;
}

/// <summary>
/// Builds labor entries. The work order code is looked up from the id, so an entry gets a code only
/// when its work order is in DemoWorkOrder's lists.
/// </summary>
public static class DemoLabor
{
    /// <summary>
    /// number is the entry's position within its work order and feeds the id. timekeeping defaults
    /// to true, which is the flag GetTimekeepingLaborList filters on.
    /// </summary>
    internal static Labor Build(Guid workOrderId, int number, int dayOffset, int startHour, decimal hours, bool timekeeping = true,
        string phaseCode = null, bool jobWorkOrder = false)
    {
        // WorkDate stays at midnight, and the pay period filter compares against it; the start
        // time is kept separately in DateTimeIn.
        var workDate = DateTime.Today.AddDays(dayOffset);
        var timeIn = workDate.AddHours(startHour);
        // The end time adds hours to the start: WorkOrder7's second entry starts at 16:00
        // yesterday and, with 0.5 hours, ends at 16:30. Billed hours equal worked hours. The job
        // code is set only on job entries, and any phase code brings the description "Rough-in".
        // Job entries are priced "F" and all others "T".
        return new Labor
        {
            Id = DemoIds.Child(workOrderId, 2, number),
            LastModified = DateTime.UtcNow.AddDays(-1),
            CompanyCode = DemoIds.CompanyCode,
            WorkOrderId = workOrderId,
            WorkOrderCode = DemoWorkOrder.CodeOf(workOrderId),
            Technician = new Technician { CompanyCode = DemoIds.CompanyCode, TechnicianCode = DemoIds.TechnicianCode, TechnicianName = DemoIds.TechnicianName },
            WorkDate = workDate,
            DateTimeIn = timeIn,
            DateTimeOut = timeIn.AddHours((double)hours),
            Hours = hours,
            HoursBilled = hours,
            PayType = "R",
            LaborBillingCode = "REG",
            BillCustomer = "Y",
            CostTypeCode = "L",
            JobWorkOrder = jobWorkOrder,
            JobCode = jobWorkOrder ? DemoIds.JobRiversideExpansion : null,
            PhaseCode = phaseCode,
            PhaseDescription = phaseCode == null ? null : "Rough-in",
            Timekeeping = timekeeping,
            PriceType = jobWorkOrder ? "F" : "T"
        };
    }

    /// <summary>
    /// All of the demo technician's labor, the finished work order's and the site history's too:
    /// the first download stores it, and later demo pulls merge only labor already stored.
    /// </summary>
    public static IEnumerable<Labor> LaborList => new List<Labor>
    {
        Build(DemoIds.WorkOrder1, 1, 0, 8, 1.5m),
        Build(DemoIds.WorkOrder3, 1, 0, 13, 1m),
        Build(DemoIds.WorkOrder7, 1, -1, 14, 1.5m),
        Build(DemoIds.WorkOrder7, 2, -1, 16, 0.5m),
        Build(DemoIds.JobFlatRateWorkOrder, 1, -2, 8, 4m, phaseCode: "01-100", jobWorkOrder: true)
    }.Concat(DemoHistoryLabors.HistoryLaborList).ToList();
}

/// <summary>
/// Material lines used on the demo work orders, each with a cost, a sell price and a line total.
/// </summary>
public static class DemoMaterial
{
    /// <summary>
    /// Unit "LB" is described as "Pound" and any other unit as "Each". Extension is quantity times
    /// unit price, not cost: the refrigerant line gives 3 × 24.00 = 72.00. The warehouse object is
    /// the first entry of DemoWarehouse.WarehouseList, set alongside the code taken from DemoIds.
    /// </summary>
    internal static Material Build(Guid workOrderId, int number, string itemCode, string description, decimal quantity, string unit,
        decimal unitCost, decimal unitPrice, string category)
    {
        return new Material
        {
            Id = DemoIds.Child(workOrderId, 3, number),
            LastModified = DateTime.UtcNow.AddDays(-1),
            WorkOrderId = workOrderId,
            CompanyCode = DemoIds.CompanyCode,
            ItemCategory = category,
            ItemCode = itemCode,
            ItemDescription = description,
            Quantity = quantity,
            UnitOfMeasure = unit,
            UnitOfMeasureDescription = unit == "LB" ? "Pound" : "Each",
            WarehouseCode = DemoIds.WarehouseCode,
            Warehouse = DemoWarehouse.WarehouseList.First(),
            UnitCost = unitCost,
            UnitPrice = unitPrice,
            Extension = quantity * unitPrice,
            BillCustomer = true,
            Taxable = true,
            Editable = true,
            CostTypeCode = "M",
            PricePerFactor = 1m,
            PrimaryVendor = DemoIds.VendorCode
        };
    }

    /// <summary>
    /// Four lines: two on WorkOrder1, one on WorkOrder2 and one on WorkOrder7. Numbering restarts
    /// at 1 for each work order, since the work order id is also passed to DemoIds.Child.
    /// </summary>
    public static IEnumerable<Material> MaterialList => new List<Material>
    {
        Build(DemoIds.WorkOrder1, 1, "CAP-4505", "Run capacitor 45/5 MFD", 1m, "EA", 12.50m, 38.00m, "Electrical"),
        Build(DemoIds.WorkOrder1, 2, "REF-410A", "R-410A refrigerant", 3m, "LB", 9.00m, 24.00m, "Refrigerant"),
        Build(DemoIds.WorkOrder2, 1, "FLT-2020", "Pleated filter 20x20x2", 4m, "EA", 6.00m, 15.00m, "Filters"),
        Build(DemoIds.WorkOrder7, 1, "BLT-A38", "V-belt A38", 1m, "EA", 7.25m, 19.50m, "Belts")
    };
}

/// <summary>
/// Notes for the ten current work orders, one list per order, with the text stored as HTML.
/// </summary>
public static class DemoNote
{
    /// <summary>
    /// Notes pass kind 4 to DemoIds.Child. The category is a free string such as "Dispatch",
    /// "Technician" or "All work completed".
    /// </summary>
    private static Note Build(Guid workOrderId, int number, string category, string html) => new Note
    {
        Id = DemoIds.Child(workOrderId, 4, number),
        LastModified = DateTime.UtcNow.AddDays(-1),
        WorkOrderId = workOrderId,
        NoteCategory = category,
        NoteRichText = html
    };

    public static IEnumerable<Note> WorkOrder1_NotesList => new List<Note>
    {
        Build(DemoIds.WorkOrder1, 1, "Dispatch", "<p>Tenant in <b>4B</b> works from home; call 15 minutes ahead.</p>"),
        Build(DemoIds.WorkOrder1, 2, "Technician", "<p>Capacitor failed; replaced and topped up refrigerant.</p>")
    };
    public static IEnumerable<Note> WorkOrder2_NotesList => new List<Note>
    {
        Build(DemoIds.WorkOrder2, 1, "Dispatch", "<p>Quarterly PM per contract SC-100. Roof key in the lockbox.</p>")
    };
    public static IEnumerable<Note> WorkOrder3_NotesList => new List<Note>
    {
        Build(DemoIds.WorkOrder3, 1, "Dispatch", "<p>Boiler trips every few minutes since Monday.</p>"),
        Build(DemoIds.WorkOrder3, 2, "All work completed", "<p>Flame sensor cleaned; the boiler holds its flame again.</p>")
    };
    public static IEnumerable<Note> WorkOrder4_NotesList => new List<Note>
    {
        Build(DemoIds.WorkOrder4, 1, "Dispatch", "<p>Pool is closed until the pump runs again.</p>")
    };
    public static IEnumerable<Note> WorkOrder5_NotesList => new List<Note>
    {
        Build(DemoIds.WorkOrder5, 1, "Dispatch", "<p>Exam rooms are free between 12:00 and 14:00.</p>")
    };
    public static IEnumerable<Note> WorkOrder6_NotesList => new List<Note>
    {
        Build(DemoIds.WorkOrder6, 1, "Technician", "<p>Bearing ordered on PO-2001; on hold until it arrives.</p>")
    };
    public static IEnumerable<Note> WorkOrder7_NotesList => new List<Note>
    {
        Build(DemoIds.WorkOrder7, 1, "Technician", "<p>Relief valve replaced; no further leaks after 30 minutes.</p>")
    };
    public static IEnumerable<Note> WorkOrder8_NotesList => new List<Note>
    {
        Build(DemoIds.WorkOrder8, 1, "Dispatch", "<p>Customer approved quote Q-778 for the mini-split.</p>")
    };
    public static IEnumerable<Note> SiteFlatRateWorkOrder_NotesList => new List<Note>
    {
        Build(DemoIds.SiteFlatRateWorkOrder, 1, "Dispatch", "<p>Flat rate covers all filters in Building A.</p>")
    };
    public static IEnumerable<Note> JobFlatRateWorkOrder_NotesList => new List<Note>
    {
        Build(DemoIds.JobFlatRateWorkOrder, 1, "Dispatch", "<p>Follow drawing A-580 for the duct routing.</p>")
    };

    /// <summary>
    /// Chains the ten per-order lists, in the order of WorkOrderList, into one list of twelve
    /// notes. A new per-order list must be added to this chain or it is left out.
    /// </summary>
    public static IEnumerable<Note> Total_WorkOrderNotes => WorkOrder1_NotesList.Concat(WorkOrder2_NotesList).Concat(WorkOrder3_NotesList)
        .Concat(WorkOrder4_NotesList).Concat(WorkOrder5_NotesList).Concat(WorkOrder6_NotesList).Concat(WorkOrder7_NotesList)
        .Concat(WorkOrder8_NotesList).Concat(SiteFlatRateWorkOrder_NotesList).Concat(JobFlatRateWorkOrder_NotesList).ToList();
}

/// <summary>
/// Attachments of the demo work orders and the file behind each one.
/// </summary>
public static class DemoDocument
{
    /// <summary>
    /// Two documents: an image on WorkOrder1 created today at 08:30 (8.5 hours after midnight), and
    /// a PDF on the job flat-rate order created at midnight three days ago. DownloadFile passes
    /// this freshly built list and the id to DemoFiles.OpenFor.
    /// </summary>
    public static IEnumerable<Document> DocumentsList => new List<Document>
    {
        new Document
        {
            Id = DemoIds.Child(DemoIds.WorkOrder1, 5, 1), LastModified = DateTime.UtcNow.AddDays(-1), WorkOrderId = DemoIds.WorkOrder1,
            Filename = DemoFiles.ImageFileName, Description = "Main switchboard before the repair", CreateDateTime = DateTime.Today.AddHours(8.5)
        },
        new Document
        {
            Id = DemoIds.Child(DemoIds.JobFlatRateWorkOrder, 5, 1), LastModified = DateTime.UtcNow.AddDays(-1), WorkOrderId = DemoIds.JobFlatRateWorkOrder,
            Filename = DemoFiles.PdfFileName, Description = "Vertical circulation details", CreateDateTime = DateTime.Today.AddDays(-3)
        }
    };

    /// <summary>
    /// The file of a demo document, chosen by its file type; null for an unknown id.
    /// </summary>
    public static Stream DownloadFile(string documentId) => DemoFiles.OpenFor(DocumentsList, documentId);
}

public static class DemoOtherCharges
{
    /// <summary>
    /// Other charges reuse the shared items from DemoOtherChargeItem. WorkOrder1 has two, numbered
    /// 1 and 2, and WorkOrder3 has one.
    /// </summary>
    public static IEnumerable<OtherCharge> OtherChargesList => new List<OtherCharge>
    {
        new OtherCharge { Id = DemoIds.Child(DemoIds.WorkOrder1, 6, 1), LastModified = DateTime.UtcNow.AddDays(-1), WorkOrderId = DemoIds.WorkOrder1, CompanyCode = DemoIds.CompanyCode, OtherChargeItem = DemoOtherChargeItem.TripCharge },
        new OtherCharge { Id = DemoIds.Child(DemoIds.WorkOrder1, 6, 2), LastModified = DateTime.UtcNow.AddDays(-1), WorkOrderId = DemoIds.WorkOrder1, CompanyCode = DemoIds.CompanyCode, OtherChargeItem = DemoOtherChargeItem.Disposal },
        new OtherCharge { Id = DemoIds.Child(DemoIds.WorkOrder3, 6, 1), LastModified = DateTime.UtcNow.AddDays(-1), WorkOrderId = DemoIds.WorkOrder3, CompanyCode = DemoIds.CompanyCode, OtherChargeItem = DemoOtherChargeItem.TripCharge }
    };
}

public static class DemoPurchaseOrder
{
    public static IEnumerable<PurchaseOrder> PurchaseOrderList => new List<PurchaseOrder>
    {
        new PurchaseOrder
        {
            // WorkOrderCode is written as a literal rather than looked up through CodeOf, so it
            // must be kept equal to the code given in DemoWorkOrder.
            Id = DemoIds.Child(DemoIds.WorkOrder6, 7, 1), LastModified = DateTime.UtcNow.AddDays(-1), WorkOrderId = DemoIds.WorkOrder6,
            CompanyCode = DemoIds.CompanyCode, WorkOrderCode = "1006", PurchaseOrderCode = "PO-2001", OrderDate = DateTime.Today.AddDays(-1),
            PoStatus = "Open", Notes = "<p>Rush order, deliver to the clinic.</p>", VendorCode = DemoIds.VendorCode, Vendor = "Pacific HVAC Supply",
            Items = new List<PurchaseOrderItem>
            {
                new PurchaseOrderItem { LineNumber = "1", ItemCode = "BRG-6203", ItemDescription = "Fan bearing 6203", UnitOfMeasure = "EA", QuantityOrdered = 2m, QuantityReceived = 0m }
            }
        },
        new PurchaseOrder
        {
            Id = DemoIds.Child(DemoIds.WorkOrder8, 7, 1), LastModified = DateTime.UtcNow.AddDays(-1), WorkOrderId = DemoIds.WorkOrder8,
            CompanyCode = DemoIds.CompanyCode, WorkOrderCode = "1008", PurchaseOrderCode = "PO-2002", OrderDate = DateTime.Today,
            PoStatus = "Open", Notes = string.Empty, VendorCode = DemoIds.VendorCode, Vendor = "Pacific HVAC Supply",
            Items = new List<PurchaseOrderItem>
            {
                new PurchaseOrderItem { LineNumber = "1", ItemCode = "MS-12K", ItemDescription = "Mini-split 12,000 BTU", UnitOfMeasure = "EA", QuantityOrdered = 1m, QuantityReceived = 1m, LastReceiptDate = DateTime.Today },
                new PurchaseOrderItem { LineNumber = "2", ItemCode = "LS-25", ItemDescription = "Line set 25 ft", UnitOfMeasure = "EA", QuantityOrdered = 1m, QuantityReceived = 0m }
            }
        }
    };
}

/// <summary>
/// Tasks priced from a shared task item, optionally tied to site equipment.
/// </summary>
public static class DemoWorkOrderTask
{
    /// <summary>
    /// Any non-null equipment code brings the description "Rooftop unit 1" and the contract
    /// "SC-100"; a null code leaves both null. Quantity is fixed at 1, so sell price and total both
    /// equal the task item's price.
    /// </summary>
    private static WorkOrderTask Build(Guid workOrderId, int number, TaskItem item, string equipmentCode, bool completed) => new WorkOrderTask
    {
        Id = DemoIds.Child(workOrderId, 8, number),
        LastModified = DateTime.UtcNow.AddDays(-1),
        CompanyCode = DemoIds.CompanyCode,
        WorkOrderId = workOrderId,
        TaskItem = item,
        SiteEquipmentCode = equipmentCode,
        SiteEquipmentDescription = equipmentCode == null ? null : "Rooftop unit 1",
        Quantity = 1m,
        SellPrice = item.TaskPrice,
        TotalPrice = item.TaskPrice,
        ContractNumber = equipmentCode == null ? null : "SC-100",
        IsTaskCompleted = completed
    };

    /// <summary>
    /// Two tasks on RTU-1 for WorkOrder2's contract maintenance, and one without equipment on the
    /// site flat-rate order. None is completed.
    /// </summary>
    public static IEnumerable<WorkOrderTask> TaskList => new List<WorkOrderTask>
    {
        Build(DemoIds.WorkOrder2, 1, DemoTaskItem.FilterChange, "RTU-1", false),
        Build(DemoIds.WorkOrder2, 2, DemoTaskItem.CoilCleaning, "RTU-1", false),
        Build(DemoIds.SiteFlatRateWorkOrder, 1, DemoTaskItem.FilterChange, null, false)
    };
}

public static class DemoCustomItem
{
    /// <summary>
    /// Two custom field values on WorkOrder2, told apart by UserDefinedNumber "01" and "02". Unlike
    /// the other child records, neither gets an Id. The first fills the text value and the second
    /// the date value, three months from today.
    /// </summary>
    public static IEnumerable<CustomItem> CustomItemList => new List<CustomItem>
    {
        new CustomItem
        {
            // As on the purchase orders, the work order code is a literal that must match
            // DemoWorkOrder.
            WorkOrderId = DemoIds.WorkOrder2, CompanyCode = DemoIds.CompanyCode, WorkOrderCode = "1002", AlphaValue = "20x20",
            AlphaDescription = "20 x 20 x 2", UserDefinedNumber = "01", CustomFieldDefinition = DemoCustomItemTemplate.FilterSize,
            LastModified = DateTime.UtcNow.AddDays(-1)
        },
        new CustomItem
        {
            WorkOrderId = DemoIds.WorkOrder2, CompanyCode = DemoIds.CompanyCode, WorkOrderCode = "1002", DateValue = DateTime.Today.AddMonths(3),
            UserDefinedNumber = "02", CustomFieldDefinition = DemoCustomItemTemplate.NextVisit, LastModified = DateTime.UtcNow.AddDays(-1)
        }
    };
}

public static class DemoPayments
{
    /// <summary>
    /// One payment, on the finished WorkOrder7, still at "PAYMENT_INITIATED" with WoStatusUpdated
    /// "N". NetAmount here is a double, not a decimal.
    /// </summary>
    public static IEnumerable<Payment> PaymentsList => new List<Payment>
    {
        new Payment
        {
            Id = DemoIds.Child(DemoIds.WorkOrder7, 9, 1), LastModified = DateTime.UtcNow.AddDays(-1), CompanyCode = DemoIds.CompanyCode,
            WorkOrderCode = "1007", TransactionId = "plink_demo_1007", TechnicianCode = DemoIds.TechnicianCode, Currency = "usd",
            NetAmount = 331.50, Description = "Water heater relief valve repair", CustomerId = DemoIds.CustomerHarborView,
            PaymentStatus = "PAYMENT_INITIATED", PaymentLink = "https://payments.example/demo/plink_demo_1007", WoStatusUpdated = "N"
        }
    };
}

public static class DemoForms
{
    /// <summary>
    /// Two templates with fixed Guids rather than ids from DemoIds.Child: a site form tied to
    /// DemoIds.SiteHarborViewA and a company form with no site. DownloadFile compares formId with
    /// Guid.ToString(), which produces lowercase hyphenated text, so an id in upper case or wrapped
    /// in braces finds no form. Every matching id gets the same stream from DemoFiles.OpenForm.
    /// </summary>
    public static IEnumerable<FormTemplate> FormTemplateList => new List<FormTemplate>
    {
        new FormTemplate
        {
            Id = new Guid("6f1d2a10-0000-4000-8000-0000000000f5"), TransactionId = new Guid("6f1d2a10-0000-4000-8000-0000000000f6"), DocumentId = "FORM-100",
            CompanyCode = DemoIds.CompanyCode, SiteCode = DemoIds.SiteHarborViewA, Description = "Roof access checklist", FormType = "SITE FORMS",
            LastModified = DateTime.UtcNow.AddDays(-1)
        },
        new FormTemplate
        {
            Id = new Guid("6f1d2a10-0000-4000-8000-0000000000f7"), TransactionId = new Guid("6f1d2a10-0000-4000-8000-0000000000f8"), DocumentId = "FORM-200",
            CompanyCode = DemoIds.CompanyCode, SiteCode = null, Description = "Job safety analysis", FormType = "COMPANY FORMS",
            LastModified = DateTime.UtcNow.AddDays(-1)
        }
    };

    /// <summary>
    /// Form templates are PDF forms (a text field and a check box); an unknown id gives null.
    /// </summary>
    public static Stream DownloadFile(string formId) =>
        FormTemplateList.Any(f => f.Id.ToString() == formId) ? DemoFiles.OpenForm() : null;
}

/// <summary>
/// Two-week pay periods and the timekeeping pulls that read their ranges.
/// </summary>
public static class DemoPayPeriod
{
    /// <summary>
    /// Both halves of an item id must match this format exactly, including three digits of
    /// milliseconds and the trailing Z.
    /// </summary>
    private const string DateFormat = "yyyy-MM-ddTHH:mm:ss.fffZ";

    /// <summary>
    /// Monday of last week at midnight, recomputed on every read.
    /// </summary>
    private static DateTime CurrentStart
    {
        get
        {
            var today = DateTime.Today;
            // Days since Monday, with Monday as 0. DayOfWeek numbers Sunday 0 through Saturday 6,
            // so adding 6 and taking mod 7 gives Monday 0, Wednesday 2 and Sunday 6.
            int sinceMonday = ((int)today.DayOfWeek + 6) % 7;
            // On a Wednesday this goes back 2 + 7 = 9 days, to last week's Monday.
            return today.AddDays(-sinceMonday - 7);
        }
    }

    /// <summary>
    /// The current period runs 14 days from CurrentStart and ends one tick before the Monday after
    /// next, so it covers last week and this week. The previous period is the 14 days before it,
    /// ending one tick before CurrentStart, so the two do not overlap.
    /// </summary>
    public static IEnumerable<PayPeriod> PayPeriodList => new List<PayPeriod>
    {
        new PayPeriod { StartPayPeriodDateTime = CurrentStart, EndPayPeriodDateTime = CurrentStart.AddDays(14).AddTicks(-1) },
        new PayPeriod { StartPayPeriodDateTime = CurrentStart.AddDays(-14), EndPayPeriodDateTime = CurrentStart.AddTicks(-1) }
    };

    /// <summary>
    /// Reads the "start~end" item id of a timekeeping pull.
    /// </summary>
    private static bool TryParseRange(string itemId, out DateTime start, out DateTime end)
    {
        // Both out values must be assigned here, because the short-circuit in the return can skip
        // one or both parses.
        start = end = default;
        // Null becomes empty text, which splits into a single part and fails the length check
        // instead of throwing.
        var parts = (itemId ?? string.Empty).Split('~');
        // Exactly one "~" is accepted; no tilde or more than one gives false. The end is parsed
        // only after the start has parsed.
        return parts.Length == 2
               && DateTime.TryParseExact(parts[0], DateFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out start)
               && DateTime.TryParseExact(parts[1], DateFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out end);
    }

    /// <summary>
    /// The demo technician's work order labor worked within the pay period.
    /// </summary>
    public static IEnumerable<Labor> GetTimekeepingLaborList(string itemId)
    {
        // An unreadable id gives an empty list, not an exception.
        if (!TryParseRange(itemId, out var start, out var end)) return new List<Labor>();
        // Both bounds are inclusive and are compared against WorkDate, which is midnight of the
        // day worked. This reads the full labor list, history included, and keeps only entries
        // with timekeeping on.
        return DemoLabor.LaborList.Where(l => l.Timekeeping && l.WorkDate >= start && l.WorkDate <= end).ToList();
    }

    /// <summary>
    /// The demo technician's time off work orders (training) within the pay period.
    /// </summary>
    public static IEnumerable<PreTimeCard> GetTimekeepingPreTimeCards(string itemId)
    {
        // Same fallback as for labor: an unreadable id gives an empty list.
        if (!TryParseRange(itemId, out var start, out var end)) return new List<PreTimeCard>();
        // Two fixed cards, two and nine days before today, both with pay type "S".
        var cards = new List<PreTimeCard>
        {
            new PreTimeCard { CompanyCode = DemoIds.CompanyCode, SystemId = "PTC-1", WorkDate = DateTime.Today.AddDays(-2), PayType = "S", Hours = 2m, Memo = "Refrigerant safety training" },
            new PreTimeCard { CompanyCode = DemoIds.CompanyCode, SystemId = "PTC-2", WorkDate = DateTime.Today.AddDays(-9), PayType = "S", Hours = 1m, Memo = "Shop meeting" }
        };
        // Same inclusive filter as for labor, so a card dated exactly at the range's start is
        // kept.
        return cards.Where(c => c.WorkDate >= start && c.WorkDate <= end).ToList();
    }
}
