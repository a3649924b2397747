using System.Collections.Generic;

namespace IxroTra.Models
{
    /// <summary>
    /// What the signed-in user may see and do, read from the company's Authorities. Each flag
    /// looks up the authority of its own name; a missing authority, or no authorities at all,
    /// means no.
    /// </summary>
    public class UserPermission
    {
        private readonly Dictionary<string, bool> _authorityList;

        public UserPermission(Authorities authorities)
        {
            _authorityList = authorities?.AuthorityList ?? new Dictionary<string, bool>();
            DefaultNewWOStatus = authorities?.DefaultNewWOStatus;
        }

        /// <summary>
        /// Status code given to a new work order; null or empty leaves the default.
        /// </summary>
        public string DefaultNewWOStatus { get; }

        public bool CanAddImages => HasAuthority(nameof(CanAddImages));
        public bool CanAddPO => HasAuthority(nameof(CanAddPO));
        public bool CanAddTech => HasAuthority(nameof(CanAddTech));
        public bool CanAddWorkOrder => HasAuthority(nameof(CanAddWorkOrder));
        public bool CanEditCustomer => HasAuthority(nameof(CanEditCustomer));
        public bool CanEditOtherTechs => HasAuthority(nameof(CanEditOtherTechs));
        public bool CanEditTaskPrice => HasAuthority(nameof(CanEditTaskPrice));
        public bool CanViewAndEditLaborBillCode => HasAuthority(nameof(CanViewAndEditLaborBillCode));
        public bool CanViewCustomItems => HasAuthority(nameof(CanViewCustomItems));
        public bool CanViewEquipment => HasAuthority(nameof(CanViewEquipment));
        public bool CanViewForms => HasAuthority(nameof(CanViewForms));
        public bool CanViewHistory => HasAuthority(nameof(CanViewHistory));
        public bool CanViewImages => HasAuthority(nameof(CanViewImages));
        public bool CanViewLabor => HasAuthority(nameof(CanViewLabor));
        public bool CanViewMaterial => HasAuthority(nameof(CanViewMaterial));
        public bool CanViewNotes => HasAuthority(nameof(CanViewNotes));
        public bool CanViewOtherCharges => HasAuthority(nameof(CanViewOtherCharges));
        public bool CanViewPO => HasAuthority(nameof(CanViewPO));
        public bool CanViewPONotesForSignature => HasAuthority(nameof(CanViewPONotesForSignature));
        public bool CanViewPricing => HasAuthority(nameof(CanViewPricing));
        public bool CanViewTasks => HasAuthority(nameof(CanViewTasks));
        public bool CanViewTimekeeping => HasAuthority(nameof(CanViewTimekeeping));

        private bool HasAuthority(string authority)
            => _authorityList.TryGetValue(authority, out var allowed) && allowed;
    }
}
