/*
 * Builds a typed address for one synced record and, where it has one, the record it belongs to. It
 * also turns that pair into the string key under which sync times are stored. Each typed
 * constructor rejects null and copies the record's id and its parent's id as text. GetSyncKey then
 * joins whichever type names and ids are present into a slash-separated path.
 */
using System;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.ClientSdk
{
    public class EntityItemIdentifier
    {
        public EntityItemType ItemType { get; set; }
        public string ItemId { get; set; }
        public EntityItemType ParentItemType { get; set; }
        public string ParentId { get; set; }

        /// <summary>
        /// Lets callers fill the properties themselves, for example setting only the two types to
        /// get a key that covers every record of one kind.
        /// </summary>
        public EntityItemIdentifier()
        { }

        /// <summary>
        /// The parent is the assignment's work order, as for labor and the other work order records.
        /// </summary>
        public EntityItemIdentifier(Assignment assignment)
        {
            if (assignment == null)
            {
                throw new ArgumentNullException(nameof(assignment), "Assignemnt cannot be null when construction EntityItemIdentifier");
            }

            ItemId = assignment.Id.ToString();
            ItemType = EntityItemType.Assignment;
            ParentId = assignment.WorkOrderId.ToString();
            ParentItemType = EntityItemType.WorkOrder;
        }

        /// <summary>
        /// A work order is a root record here: the parent fields are left unset, so ParentId stays
        /// null and ParentItemType keeps the enum's default value.
        /// </summary>
        public EntityItemIdentifier(WorkOrder workOrder)
        {
            if (workOrder == null)
            {
                throw new ArgumentNullException(nameof(workOrder), "WorkOrder cannot be null when construction EntityItemIdentifier");
            }

            ItemId = workOrder.Id.ToString();
            ItemType = EntityItemType.WorkOrder;
        }

        public EntityItemIdentifier(Labor labor)
        {
            if (labor == null)
            {
                throw new ArgumentNullException(nameof(labor), "Labor cannot be null when construction EntityItemIdentifier");
            }

            ItemId = labor.Id.ToString();
            ItemType = EntityItemType.Labor;
            ParentId = labor.WorkOrderId.ToString();
            ParentItemType = EntityItemType.WorkOrder;
        }

        public EntityItemIdentifier(Note noteCategoryNote)
        {
            if (noteCategoryNote == null)
            {
                throw new ArgumentNullException(nameof(noteCategoryNote), "Note cannot be null when construction EntityItemIdentifier");
            }

            // The id comes from NoteId rather than an Id property, and the parent is the note's
            // work order.
            ItemId = noteCategoryNote.NoteId.ToString();
            ItemType = EntityItemType.Note;
            ParentId = noteCategoryNote.WorkOrderId.ToString();
            ParentItemType = EntityItemType.WorkOrder;
        }

        public EntityItemIdentifier(Document document)
        {
            if (document == null)
            {
                throw new ArgumentNullException(nameof(document), "Document cannot be null when construction EntityItemIdentifier");
            }

            ItemId = document.Id.ToString();
            ItemType = EntityItemType.Document;
            ParentId = document.WorkOrderId.ToString();
            ParentItemType = EntityItemType.WorkOrder;
        }

        public EntityItemIdentifier(PurchaseOrder purchaseOrder)
        {
            if (purchaseOrder == null)
            {
                throw new ArgumentNullException(nameof(purchaseOrder), "PurchaseOrder cannot be null when construction EntityItemIdentifier");
            }

            ItemId = purchaseOrder.Id.ToString();
            ItemType = EntityItemType.PurchaseOrder;
            ParentId = purchaseOrder.WorkOrderId.ToString();
            ParentItemType = EntityItemType.WorkOrder;
        }

        public EntityItemIdentifier(SiteEquipment siteEquipment)
        {
            if (siteEquipment == null)
            {
                throw new ArgumentNullException(nameof(siteEquipment), "SiteEquipment cannot be null when construction EntityItemIdentifier");
            }

            ItemId = siteEquipment.Id.ToString();
            ItemType = EntityItemType.SiteEquipment;
            // Site equipment is the one case here whose parent is a site, keyed by its SiteCode
            // rather than by a work order id.
            ParentId = siteEquipment.SiteCode.ToString();
            ParentItemType = EntityItemType.Site;
        }

        /// <summary>
        /// The parent segment comes first, then the item segment. A segment is dropped when its
        /// type is None, and an id is dropped when it is null or empty. Labor 7 on work order 42
        /// gives "/WorkOrder/42/Labor/7". With both ids empty, the same types give
        /// "/WorkOrder/Labor". With both types None, the result is an empty string.
        /// </summary>
        public string GetSyncKey()
        {
            string identifier = string.Empty;

            if (ParentItemType != EntityItemType.None)
            {
                identifier = $"/{ParentItemType}";
                if (!string.IsNullOrEmpty(ParentId))
                {
                    identifier += $"/{ParentId}";
                }
            }

            if (ItemType != EntityItemType.None)
            {
                identifier += $"/{ItemType}";

                if (!string.IsNullOrEmpty(ItemId))
                {
                    identifier += $"/{ItemId}";
                }
            }

            return identifier;
        }
    }
}
