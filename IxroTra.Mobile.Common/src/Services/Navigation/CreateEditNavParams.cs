/*
 * Groups string constants under the CreateEditNavParams name, and every value matches its own
 * member name character for character, so CreateEditNavParams.EditMode and the literal "EditMode"
 * are the same string.
 */
namespace IxroTra.Mobile.Common.Services.Navigation
{
    /// <summary>
    /// A struct with only const members carries no instance state. The values are compiled into
    /// each calling assembly, so a changed value reaches other assemblies only after they are
    /// rebuilt.
    /// </summary>
    public struct CreateEditNavParams
    {
        public const string EditMode = "EditMode";
        public const string DraftMode = "DraftMode";
        public const string SelectedToContact = "SelectedToContact";
        public const string SelectedFromContact = "SelectedFromContact";
        public const string SelectedDocumentType = "SelectedDocumentType";
        public const string SelectedStatusCode = "SelectedStatusCode";
        public const string SelectedCustomerCode = "SelectedCustomerCode";
        public const string SelectedPayTypeCode = "SelectedPayTypeCode";
        public const string SelectedBillingCode = "SelectedBillingCode";
        public const string SelectedSpecSection = "SelectedSpecSection";
        public const string SelectedParticipants = "SelectedParticipants";
        public const string SelectedOrganizationOrContact = "SelectedOrganizationOrContact";
        public const string SelectedEquipment = "SelectedEquipment";
        public const string SelectedLaborDate = "SelectedLaborDate";
        public const string RfiChanged = "RfiChanged";
        public const string RfiDeleted = "RfiDeleted";
        public const string CreateEditMode = "CreateEditMode";
        public const string IssueDeleted = "IssueDeleted";
        public const string SelectedAlphaDescription = "SelectedAlphaDescription";

    }
}
