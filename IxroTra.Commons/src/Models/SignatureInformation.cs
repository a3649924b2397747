/*
 * Gathers what a work order signature draws on: unbilled labor, materials, other charges, company
 * equipment and tasks, purchase orders, customer and site contact details, and the work-completed
 * note. Every list starts empty, while the strings and the note start null.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Models;

public class SignatureInformation
{
    public Guid WorkOrderId { get; set; }
    public List<Labor> UnbilledLabors { get; set; } = new();
    public List<IxroTra.Models.Material> UnbilledMaterials { get; set; } = new();
    public List<PurchaseOrder> PurchaseOrders { get; set; } = new();
    public List<OtherCharge> UnbilledOtherCharges { get; set; } = new();
    public List<Labor> UnbilledCompanyEquipments { get; set; } = new();
    public List<WorkOrderTask> UnbilledTasks { get; set; } = new();
    public string ContactName { get; set; }
    public string CustomerEmail { get; set; }
    public string PrimarySiteContact { get; set; }
    public string PrimarySiteContactEmail { get; set; }
    public List<SiteContacts> SiteContacts { get; set; } = new();

    public Note WorkCompletedNote { get; set; }

    public SignatureInformation()
    {
    }
}
