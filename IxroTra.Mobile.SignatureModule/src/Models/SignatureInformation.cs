/*
 * Carries what the signature page shows for one work order: customer and site contacts, the
 * work-completed note, and lists of unbilled labor, equipment, materials, other charges, tasks and
 * purchase orders.
 */
using IxroTra.Models;
using System;
using System.Collections.Generic;

namespace IxroTra.Mobile.SignatureModule.Models
{
    public class SignatureInformation
    {
        public Guid WorkOrderId { get; set; }

        public string ContactName { get; set; }

        public string CustomerEmail { get; set; }

        public string PrimarySiteContact { get; set; }

        public string PrimarySiteContactEmail { get; set; }

        public Note WorkCompletedNote { get; set; }

        /// <summary>
        /// Lists start empty, but SignatureService assigns null here when the work order's labor
        /// list is null.
        /// </summary>
        public List<Labor> UnbilledLabors { get; set; } = new List<Labor>();

        public List<Material> UnbilledMaterials { get; set; } = new List<Material>();

        public List<PurchaseOrder> PurchaseOrders { get; set; } = new List<PurchaseOrder>();

        public List<OtherCharge> UnbilledOtherCharges { get; set; } = new List<OtherCharge>();

        /// <summary>
        /// Holds Labor entries, not a separate type; equipment is told apart from other labor by
        /// pay-type code.
        /// </summary>
        public List<Labor> UnbilledCompanyEquipments { get; set; } = new List<Labor>();

        public List<WorkOrderTask> UnbilledTasks { get; set; } = new List<WorkOrderTask>();

        public List<SiteContacts> SiteContacts { get; set; } = new List<SiteContacts>();
    }
}
