/*
 * Builds a typed address for a synced record and, where one applies, its parent, then flattens it
 * into a path-like sync key. Each typed constructor rejects null input with ArgumentNullException
 * and stores the record's id as a string in ItemId. Most record types set the work order as
 * parent, while site equipment and form templates use the site code. GetSyncKey reads only the
 * four properties, so they can also be filled by hand after the parameterless constructor.
 */
using IxroTra.Commons.Enums;
using IxroTra.Models;

namespace IxroTra.Commons.Models;
public class EntityItemIdentifier
{
    /// <summary>
    /// ItemType and ItemId name the record itself; every constructor fills ItemId through
    /// ToString(), so ids of any key type share one string form.
    /// </summary>
    public EntityItemType ItemType { get; set; }
    public string ItemId { get; set; }

    public EntityItemType ParentItemType { get; set; }
    public string ParentId { get; set; }

    public EntityItemIdentifier()
    {
    }

    /// <summary>
    /// The parent is the assignment's work order, as for labor and the other work order records.
    /// </summary>
    public EntityItemIdentifier(Assignment assignment)
    {
        if (assignment is null)
        {
            throw new ArgumentNullException("assignment", "Assignemnt cannot be null when construction EntityItemIdentifier");
        }
        ItemId = assignment.Id.ToString();
        ItemType = EntityItemType.Assignment;
        ParentId = assignment.WorkOrderId.ToString();
        ParentItemType = EntityItemType.WorkOrder;
    }

    /// <summary>
    /// A work order gets no parent here: ParentId stays null and ParentItemType keeps the enum's
    /// default value, so GetSyncKey emits only the item segment when that default is None.
    /// </summary>
    public EntityItemIdentifier(WorkOrder workOrder)
    {
        if (workOrder is null)
        {
            throw new ArgumentNullException("workOrder", "WorkOrder cannot be null when construction EntityItemIdentifier");
        }
        ItemId = workOrder.Id.ToString();
        ItemType = EntityItemType.WorkOrder;
    }

    public EntityItemIdentifier(Labor labor)
    {
        if (labor is null)
        {
            throw new ArgumentNullException("labor", "Labor cannot be null when construction EntityItemIdentifier");
        }
        ItemId = labor.Id.ToString();
        ItemType = EntityItemType.Labor;
        ParentId = labor.WorkOrderId.ToString();
        ParentItemType = EntityItemType.WorkOrder;
    }

    public EntityItemIdentifier(Note noteCategoryNote)
    {
        if (noteCategoryNote is null)
        {
            throw new ArgumentNullException("noteCategoryNote", "Note cannot be null when construction EntityItemIdentifier");
        }
        ItemId = noteCategoryNote.NoteId.ToString();
        ItemType = EntityItemType.Note;
        ParentId = noteCategoryNote.WorkOrderId.ToString();
        ParentItemType = EntityItemType.WorkOrder;

    }

    public EntityItemIdentifier(Document document)
    {
        if (document is null)
        {
            throw new ArgumentNullException("document", "Document cannot be null when construction EntityItemIdentifier");
        }
        ItemId = document.Id.ToString();
        ItemType = EntityItemType.Document;
        ParentId = document.WorkOrderId.ToString();
        ParentItemType = EntityItemType.WorkOrder;
    }

    public EntityItemIdentifier(PurchaseOrder purchaseOrder)
    {
        if (purchaseOrder is null)
        {
            throw new ArgumentNullException("purchaseOrder", "PurchaseOrder cannot be null when construction EntityItemIdentifier");
        }
        ItemId = purchaseOrder.Id.ToString();
        ItemType = EntityItemType.PurchaseOrder;
        ParentId = purchaseOrder.WorkOrderId.ToString();
        ParentItemType = EntityItemType.WorkOrder;
    }

    /// <summary>
    /// Site-level records point at their site through SiteCode rather than at a work order.
    /// </summary>
    public EntityItemIdentifier(SiteEquipment siteEquipment)
    {
        if (siteEquipment is null)
        {
            throw new ArgumentNullException("siteEquipment", "SiteEquipment cannot be null when construction EntityItemIdentifier");
        }
        ItemId = siteEquipment.Id.ToString();
        ItemType = EntityItemType.SiteEquipment;
        ParentId = siteEquipment.SiteCode.ToString();
        ParentItemType = EntityItemType.Site;
    }

    public EntityItemIdentifier(FormTemplate formTemplate)
    {
        if (formTemplate is null)
        {
            throw new ArgumentNullException("formTemplate", "FormTemplate cannot be null when construction EntityItemIdentifier");
        }

        ItemId = formTemplate.Id.ToString();
        ItemType = EntityItemType.FormTemplate;
        ParentId = formTemplate.SiteCode.ToString();
        ParentItemType = EntityItemType.Site;
    }

    public EntityItemIdentifier(OtherCharge otherCharge)
    {
        if (otherCharge is null)
        {
            throw new ArgumentNullException("otherCharge", "OtherCharge cannot be null when construction EntityItemIdentifier");
        }
        ItemId = otherCharge.Id.ToString();
        // Other charges map to the plural OtherCharges member, and that name is what appears in
        // the sync key.
        ItemType = EntityItemType.OtherCharges;
        ParentId = otherCharge.WorkOrderId.ToString();
        ParentItemType = EntityItemType.WorkOrder;
    }

    public EntityItemIdentifier(Material material)
    {
        if (material is null)
        {
            throw new ArgumentNullException("material", "Material cannot be null when construction EntityItemIdentifier");
        }
        ItemId = material.Id.ToString();
        ItemType = EntityItemType.Material;
        ParentId = material.WorkOrderId.ToString();
        ParentItemType = EntityItemType.WorkOrder;
    }

    /// <summary>
    /// Appends /ParentType and /ParentId, then /ItemType and /ItemId, skipping a type that is None
    /// and any empty id. For a labor record whose Id prints as 7 on a work order whose id prints as
    /// 42, the key is /WorkOrder/42/Labor/7. When both types are None, the result is an empty
    /// string.
    /// </summary>
    public string GetSyncKey()
    {
        var syncKey = string.Empty;

        if (ParentItemType != EntityItemType.None)
        {
            syncKey = $"/{ParentItemType}";
            // An empty ParentId still leaves the parent type segment, e.g. /Site/SiteEquipment/5
            // when SiteCode prints as empty.
            if (!string.IsNullOrEmpty(ParentId))
            {
                syncKey += $"/{ParentId}";
            }
        }

        if (ItemType != EntityItemType.None)
        {
            // Using += keeps this segment after any parent part; with no parent, the key starts
            // here with a leading slash.
            syncKey += $"/{ItemType}";
            if (!string.IsNullOrEmpty(ItemId))
            {
                syncKey += $"/{ItemId}";
            }
        }

        return syncKey;
    }
}
