/*
 * Supplies each reference list as a static getter. Nearly all of them build new objects on every
 * read, so a caller can alter what it gets without touching later reads; EnterpriseList is the
 * only one built once and shared. Records are joined by the codes and ids in DemoIds, except where
 * a getter embeds another getter's fresh copy, as with the technician inside the profile or the
 * equipment types and contract inside site equipment. Dates are computed from today at the moment
 * of the read.
 */
using EvveRelDTO;
using IxroTra.Strings;
using Type = EvveRelDTO.Type;

namespace IxroTra.DemoData;

// The demo enterprise that DemoApiService serves in demo mode: one company with two customers,
// three sites, one job, a warehouse and the reference lists the screens pick from. The records
// are the mobile API's DTOs, so demo mode runs the same merge code as a real pull.

/// <summary>
/// Fixed ids and codes that tie the demo records together.
/// </summary>
public static class DemoIds
{
    /// <summary>
    /// This company code is stamped on most records, and Profile.DefaultCompany and the Authorities
    /// key use it too.
    /// </summary>
    public const string CompanyCode = "DEMO";
    public const int EnterpriseId = 1;
    /// <summary>
    /// These codes are the join keys. Sites carry a customer code, and equipment, contacts, the
    /// contract and the job carry a site code.
    /// </summary>
    public const string CustomerHarborView = "C1000";
    public const string CustomerRiverside = "C2000";
    public const string SiteHarborViewA = "S-100";
    public const string SiteHarborViewClubhouse = "S-200";
    public const string SiteRiversideClinic = "S-300";
    public const string JobRiversideExpansion = "J-500";
    public const string WarehouseCode = "W-01";
    public const string VendorCode = "V-100";

    /// <summary>
    /// These two are read from the localized strings on each access, instead of being fixed like
    /// the codes above.
    /// </summary>
    public static string TechnicianCode => IxroTraLocalization.DemoTechnicianCode;
    public static string TechnicianName => IxroTraLocalization.DemoUserName;

    /// <summary>
    /// All demo work order ids share one prefix and differ only in their final bytes. Child leaves
    /// those bytes in place, so the child ids of different orders stay distinct.
    /// </summary>
    public static readonly Guid WorkOrder1 = new("6f1d2a10-0000-4000-8000-000000000001");
    public static readonly Guid WorkOrder2 = new("6f1d2a10-0000-4000-8000-000000000002");
    public static readonly Guid WorkOrder3 = new("6f1d2a10-0000-4000-8000-000000000003");
    public static readonly Guid WorkOrder4 = new("6f1d2a10-0000-4000-8000-000000000004");
    public static readonly Guid WorkOrder5 = new("6f1d2a10-0000-4000-8000-000000000005");
    public static readonly Guid WorkOrder6 = new("6f1d2a10-0000-4000-8000-000000000006");
    public static readonly Guid WorkOrder7 = new("6f1d2a10-0000-4000-8000-000000000007");
    public static readonly Guid WorkOrder8 = new("6f1d2a10-0000-4000-8000-000000000008");
    public static readonly Guid SiteFlatRateWorkOrder = new("6f1d2a10-0000-4000-8000-000000000009");
    public static readonly Guid JobFlatRateWorkOrder = new("6f1d2a10-0000-4000-8000-00000000000a");
    public static readonly Guid HistoryWorkOrder1 = new("6f1d2a10-0000-4000-8000-0000000000a1");
    public static readonly Guid HistoryWorkOrder2 = new("6f1d2a10-0000-4000-8000-0000000000a2");
    public static readonly Guid HistoryWorkOrder3 = new("6f1d2a10-0000-4000-8000-0000000000a3");

    /// <summary>
    /// A stable id derived from a work order id and a number, for the children of that work order.
    /// </summary>
    public static Guid Child(Guid workOrderId, int kind, int number)
    {
        // ToByteArray gives the layout that the Guid(byte[]) constructor reads back, and bytes 10
        // and 11 are the first two of the last hyphen group. For example, HistoryWorkOrder1 with
        // kind 4 and number 1 becomes 6f1d2a10-0000-4000-8000-0401000000a1.
        var bytes = workOrderId.ToByteArray();
        // The casts keep only the low 8 bits, so kind and number give distinct ids only within 0
        // to 255. A number of 256 gives the same id as 0.
        bytes[10] = (byte)kind;
        bytes[11] = (byte)number;
        return new Guid(bytes);
    }
}

public static class DemoEnterprise
{
    /// <summary>
    /// This is an initialized property, so unlike the other lists it is created once and every
    /// caller gets the same instance.
    /// </summary>
    public static IEnumerable<Enterprise> EnterpriseList { get; } = new List<Enterprise>
    {
        new Enterprise { Id = DemoIds.EnterpriseId, Name = "Demo Mechanical Services", Region = string.Empty, Azure = false }
    };
}

public static class DemoTechnician
{
    /// <summary>
    /// A new technician is built on each read, and the profile and TechnicianList each embed their
    /// own copy. REG comes from DemoBillingCode, and the warehouse is the demo warehouse.
    /// </summary>
    public static TechnicianDetail Technician => new TechnicianDetail
    {
        CompanyCode = DemoIds.CompanyCode,
        TechnicianCode = DemoIds.TechnicianCode,
        TechnicianName = DemoIds.TechnicianName,
        TechnicianStatus = "A",
        Phone = "555-0100",
        WarehouseCode = DemoIds.WarehouseCode,
        AllWarehouseFlag = false,
        DefaultLaborBillCode = "REG"
    };

    /// <summary>
    /// The demo user comes first, followed by a second technician in the same warehouse.
    /// </summary>
    public static IEnumerable<TechnicianDetail> TechnicianList => new List<TechnicianDetail>
    {
        Technician,
        new TechnicianDetail { CompanyCode = DemoIds.CompanyCode, TechnicianCode = "T-200", TechnicianName = "Sam Rivera", TechnicianStatus = "A", Phone = "555-0101", WarehouseCode = DemoIds.WarehouseCode, DefaultLaborBillCode = "REG" }
    };
}

public static class DemoProfile
{
    /// <summary>
    /// Every permission the app checks, granted, so demo mode shows every module.
    /// </summary>
    private static readonly string[] Permissions =
    {
        "CanAddImages", "CanAddPO", "CanAddTech", "CanAddWorkOrder", "CanEditCustomer", "CanEditOtherTechs", "CanEditTaskPrice",
        "CanViewAndEditLaborBillCode", "CanViewCustomItems", "CanViewEquipment", "CanViewForms", "CanViewHistory", "CanViewImages",
        "CanViewLabor", "CanViewMaterial", "CanViewNotes", "CanViewOtherCharges", "CanViewPO", "CanViewPONotesForSignature",
        "CanViewPricing", "CanViewTasks", "CanViewTimekeeping"
    };

    /// <summary>
    /// The single profile grants every listed permission. ToDictionary maps each name to true and
    /// throws if a name repeats, so Permissions must hold each name once.
    /// </summary>
    public static IEnumerable<Profile> Profiles => new List<Profile>
    {
        new Profile
        {
            // The Authorities key equals this company code. SVC is a demo work order type,
            // CostCenters matches the customers' 100, DefaultNewWOStatus O is the Open status
            // code, the L and M cost types are those of the job phases, and STD names the demo
            // markup.
            DefaultCompany = DemoIds.CompanyCode,
            ValidatedWOTypeCode = "SVC",
            Technician = DemoTechnician.Technician,
            CostCenters = new[] { "100" },
            Authorities = new Dictionary<string, Authorities>
            {
                [DemoIds.CompanyCode] = new Authorities
                {
                    CompanyName = IxroTraLocalization.DemoCompanyName,
                    DefaultLaborCostType = "L",
                    DefaultMaterialCostType = "M",
                    DefaultNewWOStatus = "O",
                    DefaultWOPriceType = "T",
                    DefaultMaterialMarkupCode = "STD",
                    RollUpHours = 0,
                    AuthorityList = Permissions.ToDictionary(p => p, p => true)
                }
            }
        }
    };
}

public static class DemoWorkOrderStatus
{
    /// <summary>
    /// Each status has its own DispatchStatusCode character. Finished is the status the history
    /// orders are built with.
    /// </summary>
    public static Status Open => new Status { CompanyCode = DemoIds.CompanyCode, DispatchStatusCode = 'O', StatusFlag = "Open", StatusDescription = "Open", Selectable = true };
    public static Status Assigned => new Status { CompanyCode = DemoIds.CompanyCode, DispatchStatusCode = 'A', StatusFlag = "Assigned", StatusDescription = "Assigned", Selectable = true };
    public static Status Arrived => new Status { CompanyCode = DemoIds.CompanyCode, DispatchStatusCode = 'R', StatusFlag = "Arrived", StatusDescription = "Arrived", Selectable = true };
    public static Status Hold => new Status { CompanyCode = DemoIds.CompanyCode, DispatchStatusCode = 'H', StatusFlag = "Hold", StatusDescription = "On Hold", Selectable = true };
    public static Status Finished => new Status { CompanyCode = DemoIds.CompanyCode, DispatchStatusCode = 'F', StatusFlag = "Finished", StatusDescription = "Finished", Selectable = true };

    /// <summary>
    /// The list runs in the order Open, Assigned, Arrived, Hold, Finished.
    /// </summary>
    public static IEnumerable<Status> StatusList => new List<Status> { Open, Assigned, Arrived, Hold, Finished };
}

public static class DemoCustomer
{
    /// <summary>
    /// Both customers set AllCostCenterFlag and list cost center 100. Their Ids are fixed, so every
    /// read gives the same identity.
    /// </summary>
    public static CustomerCostCenter HarborView => new CustomerCostCenter
    {
        Id = new Guid("6f1d2a10-0000-4000-8000-0000000000c1"), CompanyCode = DemoIds.CompanyCode, CustomerCode = DemoIds.CustomerHarborView,
        CustomerName = "Harbor View Apartments", Address1 = "100 Harbor Way", City = "Portland", State = "OR", ZipCode = "97201",
        Phone = "555-0110", CustomerEmail = "facilities@harborview.example", AllCostCenterFlag = true, CostCenters = new[] { "100" }
    };

    public static CustomerCostCenter Riverside => new CustomerCostCenter
    {
        Id = new Guid("6f1d2a10-0000-4000-8000-0000000000c2"), CompanyCode = DemoIds.CompanyCode, CustomerCode = DemoIds.CustomerRiverside,
        CustomerName = "Riverside Medical Clinic", Address1 = "42 River Road", City = "Portland", State = "OR", ZipCode = "97209",
        Phone = "555-0120", CustomerEmail = "ap@riverside.example", AllCostCenterFlag = true, CostCenters = new[] { "100" }
    };

    public static IEnumerable<CustomerCostCenter> CustomerList => new List<CustomerCostCenter> { HarborView, Riverside };
}

public static class DemoSite
{
    /// <summary>
    /// Through CustomerCode, Building A and the Clubhouse belong to Harbor View and the clinic
    /// belongs to Riverside. Only this site has an alert note with display turned on.
    /// </summary>
    public static Site HarborViewA => new Site
    {
        Id = new Guid("6f1d2a10-0000-4000-8000-0000000000d1"), SiteCode = DemoIds.SiteHarborViewA, CompanyCode = DemoIds.CompanyCode,
        CustomerCode = DemoIds.CustomerHarborView, SiteName = "Harbor View - Building A", Address1 = "100 Harbor Way", City = "Portland",
        State = "OR", ZipCode = "97201", Phone = "555-0111", Latitude = 45.5152m, Longitude = -122.6784m, Status = "A",
        AlertNote = "Check in with the front desk; roof access key is in the lockbox.", DisplaySiteAlertNote = true
    };

    public static Site HarborViewClubhouse => new Site
    {
        Id = new Guid("6f1d2a10-0000-4000-8000-0000000000d2"), SiteCode = DemoIds.SiteHarborViewClubhouse, CompanyCode = DemoIds.CompanyCode,
        CustomerCode = DemoIds.CustomerHarborView, SiteName = "Harbor View - Clubhouse", Address1 = "120 Harbor Way", City = "Portland",
        State = "OR", ZipCode = "97201", Phone = "555-0112", Latitude = 45.5160m, Longitude = -122.6790m, Status = "A"
    };

    public static Site RiversideClinic => new Site
    {
        Id = new Guid("6f1d2a10-0000-4000-8000-0000000000d3"), SiteCode = DemoIds.SiteRiversideClinic, CompanyCode = DemoIds.CompanyCode,
        CustomerCode = DemoIds.CustomerRiverside, SiteName = "Riverside Clinic", Address1 = "42 River Road", City = "Portland",
        State = "OR", ZipCode = "97209", Phone = "555-0121", Latitude = 45.5310m, Longitude = -122.6990m, Status = "A"
    };

    public static IEnumerable<Site> SiteList => new List<Site> { HarborViewA, HarborViewClubhouse, RiversideClinic };
}

public static class DemoJobPhases
{
    /// <summary>
    /// This is the only job, and its SiteCode points at the clinic. It sets no Latitude or
    /// Longitude, so both stay 0.
    /// </summary>
    public static Job RiversideExpansion => new Job
    {
        JobCode = DemoIds.JobRiversideExpansion, JobDescription = "Riverside Clinic Expansion", Address1 = "42 River Road", City = "Portland",
        State = "OR", ZipCode = "97209", SiteCode = DemoIds.SiteRiversideClinic, PhaseMask = "##-###"
    };

    /// <summary>
    /// Every phase this helper makes has Status A.
    /// </summary>
    private static Phase Phase(string code, string description, string costType, string costTypeDescription) =>
        new Phase { PhaseCode = code, Description = description, CostTypeCode = costType, CostTypeDescription = costTypeDescription, Status = "A" };

    /// <summary>
    /// The phases and cost types of each demo job, by job code.
    /// </summary>
    public static Dictionary<string, IEnumerable<Phase>> JobPhaseList => new Dictionary<string, IEnumerable<Phase>>
    {
        [DemoIds.JobRiversideExpansion] = new List<Phase>
        {
            Phase("01-100", "Rough-in", "L", "Labor"),
            Phase("01-100", "Rough-in", "M", "Material"),
            Phase("02-200", "Trim and finish", "L", "Labor"),
            Phase("02-200", "Trim and finish", "M", "Material")
        }
    };
}

public static class DemoWorkOrderType
{
    /// <summary>
    /// SVC is the type the profile validates and the type the history orders are built with. Both
    /// types are approved and show prices.
    /// </summary>
    public static IEnumerable<Type> WorkOrderTypeList => new List<Type>
    {
        new Type { TypeCode = "SVC", Description = "Service call", WOTypeApproved = true, PriceVisibility = true },
        new Type { TypeCode = "PM", Description = "Preventive maintenance", WOTypeApproved = true, PriceVisibility = true }
    };
}

public static class DemoBillingCode
{
    /// <summary>
    /// REG is the technician's default labor bill code.
    /// </summary>
    public static IEnumerable<BillingCode> BillingCodes => new List<BillingCode>
    {
        new BillingCode { CompanyCode = DemoIds.CompanyCode, RateCode = "REG", RateDescription = "Regular time" },
        new BillingCode { CompanyCode = DemoIds.CompanyCode, RateCode = "OT", RateDescription = "Overtime" }
    };
}

public static class DemoPayType
{
    /// <summary>
    /// The two flags differ by type. Regular is selectable for both kinds of time, Overtime only
    /// for work order time, and Training only for non-work-order time.
    /// </summary>
    public static IEnumerable<PayType> PayTypeList => new List<PayType>
    {
        new PayType { CompanyCode = DemoIds.CompanyCode, PayTypeCode = "R", PayTypeDescription = "Regular", WoTimeSelectable = true, NonWoTimeSelectable = true },
        new PayType { CompanyCode = DemoIds.CompanyCode, PayTypeCode = "O", PayTypeDescription = "Overtime", WoTimeSelectable = true, NonWoTimeSelectable = false },
        new PayType { CompanyCode = DemoIds.CompanyCode, PayTypeCode = "S", PayTypeDescription = "Training", WoTimeSelectable = false, NonWoTimeSelectable = true }
    };
}

public static class DemoWarehouse
{
    public static IEnumerable<Warehouse> WarehouseList => new List<Warehouse>
    {
        new Warehouse { CompanyCode = DemoIds.CompanyCode, WarehouseCode = DemoIds.WarehouseCode, Description = "Main warehouse" }
    };

    /// <summary>
    /// These items are private and reached only through GetWarehouseItems. Every item is in W-01
    /// with V-100 as primary vendor, so any other warehouse code, or null, yields an empty list.
    /// </summary>
    private static IEnumerable<Item> Items => new List<Item>
    {
        new Item { CompanyCode = DemoIds.CompanyCode, WarehouseCode = DemoIds.WarehouseCode, ItemCode = "FLT-2020", ItemCategory = "Filters", ItemDescription = "Pleated filter 20x20x2", UnitOfMeasure = "EA", PrimaryVendor = DemoIds.VendorCode, VendorPartNumber = "PF-20202" },
        new Item { CompanyCode = DemoIds.CompanyCode, WarehouseCode = DemoIds.WarehouseCode, ItemCode = "BLT-A38", ItemCategory = "Belts", ItemDescription = "V-belt A38", UnitOfMeasure = "EA", PrimaryVendor = DemoIds.VendorCode, VendorPartNumber = "VB-A38" },
        new Item { CompanyCode = DemoIds.CompanyCode, WarehouseCode = DemoIds.WarehouseCode, ItemCode = "CAP-4505", ItemCategory = "Electrical", ItemDescription = "Run capacitor 45/5 MFD", UnitOfMeasure = "EA", PrimaryVendor = DemoIds.VendorCode, VendorPartNumber = "RC-4505" },
        new Item { CompanyCode = DemoIds.CompanyCode, WarehouseCode = DemoIds.WarehouseCode, ItemCode = "REF-410A", ItemCategory = "Refrigerant", ItemDescription = "R-410A refrigerant", UnitOfMeasure = "LB", PrimaryVendor = DemoIds.VendorCode, VendorPartNumber = "R410A-25" }
    };

    /// <summary>
    /// The items stocked in the given warehouse; an unknown code gives an empty list.
    /// </summary>
    public static IEnumerable<Item> GetWarehouseItems(string warehouseCode) =>
        Items.Where(i => string.Equals(i.WarehouseCode, warehouseCode, StringComparison.OrdinalIgnoreCase)).ToList();
}

public static class DemoVendor
{
    /// <summary>
    /// V-100 is also the vendor on the history purchase order.
    /// </summary>
    public static IEnumerable<Vendor> VendorList => new List<Vendor>
    {
        new Vendor { CompanyCode = DemoIds.CompanyCode, VendorCode = DemoIds.VendorCode, VendorName = "Pacific HVAC Supply", AllCostCenterFlag = true },
        new Vendor { CompanyCode = DemoIds.CompanyCode, VendorCode = "V-200", VendorName = "Cascade Electric", AllCostCenterFlag = true }
    };
}

public static class DemoOtherChargeItem
{
    /// <summary>
    /// DemoBillingHeader prices TRIP at 75 and DISP at 40, and any other code falls back to its
    /// default of 50.
    /// </summary>
    public static OtherChargeItem TripCharge => new OtherChargeItem { CompanyCode = DemoIds.CompanyCode, OtherCostItemCode = "TRIP", Description = "Trip charge" };
    public static OtherChargeItem Disposal => new OtherChargeItem { CompanyCode = DemoIds.CompanyCode, OtherCostItemCode = "DISP", Description = "Refrigerant disposal" };

    public static IEnumerable<OtherChargeItem> OtherChargeItemList => new List<OtherChargeItem> { TripCharge, Disposal };
}

public static class DemoTaskItem
{
    /// <summary>
    /// Both tasks are flat rate. The FilterChange notes ask for the filter size that the FilterSize
    /// custom field records.
    /// </summary>
    public static TaskItem FilterChange => new TaskItem { Id = new Guid("6f1d2a10-0000-4000-8000-0000000000e1"), CompanyCode = DemoIds.CompanyCode, TaskCode = "PM-FLT", TaskDescription = "Replace filters", TaskNotes = "Record the filter sizes.", TaskPrice = 45m, IsFlatRate = true };
    public static TaskItem CoilCleaning => new TaskItem { Id = new Guid("6f1d2a10-0000-4000-8000-0000000000e2"), CompanyCode = DemoIds.CompanyCode, TaskCode = "PM-COIL", TaskDescription = "Clean condenser coil", TaskNotes = string.Empty, TaskPrice = 120m, IsFlatRate = true };

    public static IEnumerable<TaskItem> TaskList => new List<TaskItem> { FilterChange, CoilCleaning };
}

public static class DemoCompanyEquipmentItem
{
    public static IEnumerable<CompanyEquipmentItem> CompanyEquipmentItemList => new List<CompanyEquipmentItem>
    {
        new CompanyEquipmentItem { CompanyCode = DemoIds.CompanyCode, CompanyEquipmentItemCode = "LIFT-01", Description = "Scissor lift" },
        new CompanyEquipmentItem { CompanyCode = DemoIds.CompanyCode, CompanyEquipmentItemCode = "RECOV-01", Description = "Refrigerant recovery unit" }
    };
}

public static class DemoCustomItemTemplate
{
    /// <summary>
    /// This is a validated alpha field, and its options carry the template's own UserDefinedNumber,
    /// 01. The history custom item picks the 20x20 option.
    /// </summary>
    public static CustomItemTemplate FilterSize => new CustomItemTemplate
    {
        Id = new Guid("6f1d2a10-0000-4000-8000-0000000000f1"), UserDefinedNumber = "01", SequenceNumber = "1", Type = "Alpha", Prompt = "Filter size",
        IsValidated = true, StatusFlag = "A",
        CustomFieldValidations = new List<CustomItemOption>
        {
            new CustomItemOption { UserDefinedNumber = "01", FieldValue = "20x20", FieldDescription = "20 x 20 x 2" },
            new CustomItemOption { UserDefinedNumber = "01", FieldValue = "16x25", FieldDescription = "16 x 25 x 2" }
        }
    };

    /// <summary>
    /// This is an unvalidated date field, with an empty options list instead of null.
    /// </summary>
    public static CustomItemTemplate NextVisit => new CustomItemTemplate
    {
        Id = new Guid("6f1d2a10-0000-4000-8000-0000000000f2"), UserDefinedNumber = "02", SequenceNumber = "2", Type = "Date", Prompt = "Next visit",
        IsValidated = false, StatusFlag = "A", CustomFieldValidations = new List<CustomItemOption>()
    };

    public static IEnumerable<CustomItemTemplate> CustomItemTemplateList => new List<CustomItemTemplate> { FilterSize, NextVisit };
}

public static class DemoSiteEquipmentType
{
    /// <summary>
    /// RTU and BLR match the SystemType on the site equipment that embeds these types.
    /// </summary>
    public static SiteEquipmentType RooftopUnit => new SiteEquipmentType { CompanyCode = DemoIds.CompanyCode, SystemType = "RTU", Description = "Rooftop unit" };
    public static SiteEquipmentType Boiler => new SiteEquipmentType { CompanyCode = DemoIds.CompanyCode, SystemType = "BLR", Description = "Boiler" };

    public static IEnumerable<SiteEquipmentType> SiteEquipmentTypeList => new List<SiteEquipmentType> { RooftopUnit, Boiler };
}

public static class DemoSiteEquipmentMake
{
    /// <summary>
    /// Each make and model pair is the one a demo equipment record uses.
    /// </summary>
    public static IEnumerable<SiteEquipmentMake> SiteEquipmentMakeList => new List<SiteEquipmentMake>
    {
        new SiteEquipmentMake { CompanyCode = DemoIds.CompanyCode, Make = "Carrier", Model = "48TC" },
        new SiteEquipmentMake { CompanyCode = DemoIds.CompanyCode, Make = "Trane", Model = "Voyager" },
        new SiteEquipmentMake { CompanyCode = DemoIds.CompanyCode, Make = "Lochinvar", Model = "Knight XL" }
    };
}

public static class DemoServiceContract
{
    /// <summary>
    /// BeginDate and EndDate sit six months on either side of today at the moment of the read, so
    /// the contract covers the current date. SiteCode ties it to Building A.
    /// </summary>
    public static ServiceContract HarborViewMaintenance => new ServiceContract
    {
        ServiceContractCode = "SC-100", ServiceContractDescription = "Harbor View quarterly maintenance", ServiceContractTypeDescription = "Preventive",
        BeginDate = DateTime.Today.AddMonths(-6), EndDate = DateTime.Today.AddMonths(6), SiteCode = DemoIds.SiteHarborViewA
    };

    public static IEnumerable<ServiceContract> ServiceContractList => new List<ServiceContract> { HarborViewMaintenance };
}

public static class DemoSiteEquipment
{
    public static IEnumerable<SiteEquipment> SiteEquipmentList => new List<SiteEquipment>
    {
        new SiteEquipment
        {
            // RTU-1 is the only unit with a service contract, and the other two get empty lists
            // instead of null. Each unit's site, type, make and model match the lists above.
            Id = new Guid("6f1d2a10-0000-4000-8000-0000000000b1"), CompanyCode = DemoIds.CompanyCode, SiteCode = DemoIds.SiteHarborViewA,
            SiteEquipmentCode = "RTU-1", StatusFlag = "A", Description = "Rooftop unit 1", SystemType = "RTU", Make = "Carrier", Model = "48TC",
            Serial = "4821C77310", Location = "Roof, north side", YearInstalled = 2016, EquipmentType = DemoSiteEquipmentType.RooftopUnit,
            ServiceContractList = new List<ServiceContract> { DemoServiceContract.HarborViewMaintenance }
        },
        new SiteEquipment
        {
            Id = new Guid("6f1d2a10-0000-4000-8000-0000000000b2"), CompanyCode = DemoIds.CompanyCode, SiteCode = DemoIds.SiteHarborViewClubhouse,
            SiteEquipmentCode = "BLR-1", StatusFlag = "A", Description = "Clubhouse boiler", SystemType = "BLR", Make = "Lochinvar", Model = "Knight XL",
            Serial = "LK-99120", Location = "Mechanical room", YearInstalled = 2019, EquipmentType = DemoSiteEquipmentType.Boiler,
            ServiceContractList = new List<ServiceContract>()
        },
        new SiteEquipment
        {
            Id = new Guid("6f1d2a10-0000-4000-8000-0000000000b3"), CompanyCode = DemoIds.CompanyCode, SiteCode = DemoIds.SiteRiversideClinic,
            SiteEquipmentCode = "RTU-2", StatusFlag = "A", Description = "Clinic rooftop unit", SystemType = "RTU", Make = "Trane", Model = "Voyager",
            Serial = "TV-10233", Location = "Roof", YearInstalled = 2012, EquipmentType = DemoSiteEquipmentType.RooftopUnit,
            ServiceContractList = new List<ServiceContract>()
        }
    };
}

public static class DemoSiteContacts
{
    /// <summary>
    /// Each site has one contact, marked primary, and ContactId and PhoneId run from 1 to 3.
    /// </summary>
    public static IEnumerable<SiteContacts> SiteContactsList => new List<SiteContacts>
    {
        new SiteContacts { CompanyCode = DemoIds.CompanyCode, ContactId = 1, ContactName = "Dana Brooks", PhoneId = 1, PhoneNumber = "555-0131", SiteCode = DemoIds.SiteHarborViewA, PrimaryContact = true, Email = "dana@harborview.example", Status = "A" },
        new SiteContacts { CompanyCode = DemoIds.CompanyCode, ContactId = 2, ContactName = "Lee Chen", PhoneId = 2, PhoneNumber = "555-0132", SiteCode = DemoIds.SiteHarborViewClubhouse, PrimaryContact = true, Email = "lee@harborview.example", Status = "A" },
        new SiteContacts { CompanyCode = DemoIds.CompanyCode, ContactId = 3, ContactName = "Pat Morgan", PhoneId = 3, PhoneNumber = "555-0133", SiteCode = DemoIds.SiteRiversideClinic, PrimaryContact = true, Email = "pat@riverside.example", Status = "A" }
    };
}

public static class DemoMaterialMarkup
{
    public static IEnumerable<MaterialMarkup> MaterialMarkupList => new List<MaterialMarkup>
    {
        new MaterialMarkup
        {
            // The tiers rise in maximum cost (100, 1000, 999999), while the markup values fall
            // (35, 25, 15). StartDate and EndDate span one year on either side of today.
            CompanyCode = DemoIds.CompanyCode, MarkupCode = "STD", MarkupType = "P", StartDate = DateTime.Today.AddYears(-1), EndDate = DateTime.Today.AddYears(1),
            MaximumCostLevel1 = 100m, MarkupValue1 = 35m, MaximumCostLevel2 = 1000m, MarkupValue2 = 25m, MaximumCostLevel3 = 999999m, MarkupValue3 = 15m
        }
    };
}
