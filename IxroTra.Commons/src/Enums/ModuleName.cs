/*
 * Names each app module with a fixed int from 1 to 20. None is 0, so it is also the default value
 * of the type.
 */
namespace IxroTra.Commons.Enums;

public enum ModuleName
{
    None = 0,
    Rfi = 1,
    DailyLog = 2,
    DocumentControl = 3,
    Drawings = 4,
    Submittal = 5,
    Issue = 6,
    WorkOrder = 7,
    Labor = 8,
    DocsImages = 9,
    Note = 10,
    Timekeeping = 11,
    Signature = 12,
    Material = 13,
    Site = 14,
    PurchaseOrder = 15,
    OtherCharges = 16,
    SiteEquipment = 17,
    History = 18,
    CustomItem = 19,
    Forms = 20
}
