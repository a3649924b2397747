namespace IxroTra.Commons.Enums;

/// <summary>
/// Identifies which selection list to show.
/// </summary>
public enum SelectionListType
{
    None = 0,
    DocumentType = 1,
    StatusCode = 2,
    BillingCode = 3,
    Customer = 4,
    PayType = 5,
    SpecSection = 6,
    ToContact = 7,
    FromContact = 8,
    Participant = 9,
    DailyLogActivityType = 10,
    OrganizationOrContact = 11,
    Equipment = 12,
    NoteType = 13,
    Drawing = 14,
    LaborWorkDate = 15,
    Technician = 16,
    CostType = 17,
    PhaseCode = 18,
    Vendor = 19,
    TaskItem = 20,
    CustomItemOption = 21,
    Model = 22,
    SiteServiceContract = 23,
    Make = 24,
    /// <summary>
    /// This is the highest value, so the next new type takes 26.
    /// </summary>
    SiteEquipmentType = 25
}
