/*
 * Keys for the parameters passed between pages during navigation, grouped by the pages that read
 * them, plus one app-wide flag for small phones. Every key is produced by nameof, so its text
 * equals its identifier, and renaming a member changes the key that sender and receiver must agree
 * on. The structs serve only as containers for static members; an instance carries no data.
 */
namespace IxroTra.Commons.Constants
{
    /// <summary>
    /// Document is a compile-time const while the rest are static readonly: only the const can
    /// appear in a switch case label or an attribute, and its value is copied into callers when
    /// they compile.
    /// </summary>
    public struct DocumentNavParams
    {
        public const string Document = nameof(Document);
        public static readonly string Properties = nameof(Properties);
        public static readonly string NativeViewer = nameof(NativeViewer);
        public static readonly string WebViewer = nameof(WebViewer);
        public static readonly string IsPreviewable = nameof(IsPreviewable);
        public static readonly string LastVisitedFolder = nameof(LastVisitedFolder);
        public static readonly string LastVisitedDocument = nameof(LastVisitedDocument);
        public static readonly string NewDocuments = nameof(NewDocuments);
        public static readonly string MediaFiles = nameof(MediaFiles);
        public static readonly string MediaFile = nameof(MediaFile);
        public static readonly string AddFile = nameof(AddFile);
        public static readonly string IsCameraImage = nameof(IsCameraImage);
    }

    /// <summary>
    /// A settable static flag shared by the whole app, false until something assigns it.
    /// </summary>
    public static class PhoneModel
    {
        public static bool IsSmallFormFactor { get; set; } = false;
    }

    /// <summary>
    /// Keys for the selection-list page, covering the list type, initial and primary selections,
    /// multi-select, and the codes and ids passed along with the list.
    /// </summary>
    public struct SelectionListNavParams
    {
        public const string ListType = nameof(ListType);
        public const string InitialSelectedItems = nameof(InitialSelectedItems);
        public const string IsMultiSelect = nameof(IsMultiSelect);
        /// <summary>
        /// The key is isNewRecordForSelectionList exactly, lower-case first letter included.
        /// </summary>
        public const string isNewRecordForSelectionList = nameof(isNewRecordForSelectionList);
        public const string ListParameter = nameof(ListParameter);
        public const string AvailableListItems = nameof(AvailableListItems);
        public const string CompanyCode = nameof(CompanyCode);
        public const string WOCostCenterCode = nameof(WOCostCenterCode);
        public const string ListNavigationParameters = nameof(ListNavigationParameters);
        public const string ExistingTechs = nameof(ExistingTechs);
        public const string JobCode = nameof(JobCode);
        public const string CostType = nameof(CostType);
        /// <summary>
        /// The key text keeps this identifier's spelling exactly, since it comes from nameof.
        /// </summary>
        public const string InitalPrimarySelectedItem = nameof(InitalPrimarySelectedItem);
        public const string WorkOrderId = nameof(WorkOrderId);
        public const string WorkOrderCode = nameof(WorkOrderCode);
        public const string LaborId = nameof(LaborId);
        public const string PrimarySelectionListType = nameof(PrimarySelectionListType);
        public const string IsUserRequested = nameof(IsUserRequested);
        public const string SiteId = nameof(SiteId);
        public const string UserDefinedNumber = nameof(UserDefinedNumber);
        public const string AlphaValue = nameof(AlphaValue);
        public const string AlphaDescription = nameof(AlphaDescription);
        public const string DefaultCostType = nameof(DefaultCostType);
        public const string Make = nameof(Make);
        public const string IsNonMandatorySelectionList = nameof(IsNonMandatorySelectionList);
        public const string PrimarySelectedItemForNonMandatorySelectionList = nameof(PrimarySelectedItemForNonMandatorySelectionList);
    }

    /// <summary>
    /// Keys for create and edit pages: a mode flag, the value chosen in each picker, and change or
    /// delete markers such as RfiChanged, RfiDeleted and IssueDeleted.
    /// </summary>
    public struct CreateEditNavParams
    {
        public const string EditMode = nameof(EditMode);
        public const string DraftMode = nameof(DraftMode);
        public const string SelectedToContact = nameof(SelectedToContact);
        public const string SelectedFromContact = nameof(SelectedFromContact);
        public const string SelectedDocumentType = nameof(SelectedDocumentType);
        public const string SelectedStatusCode = nameof(SelectedStatusCode);
        public const string SelectedCustomerCode = nameof(SelectedCustomerCode);
        public const string SelectedPayTypeCode = nameof(SelectedPayTypeCode);
        public const string SelectedBillingCode = nameof(SelectedBillingCode);
        public const string SelectedSpecSection = nameof(SelectedSpecSection);
        public const string SelectedParticipants = nameof(SelectedParticipants);
        public const string SelectedOrganizationOrContact = nameof(SelectedOrganizationOrContact);
        public const string SelectedEquipment = nameof(SelectedEquipment);
        public const string SelectedLaborDate = nameof(SelectedLaborDate);
        public const string RfiChanged = nameof(RfiChanged);
        public const string RfiDeleted = nameof(RfiDeleted);
        public const string CreateEditMode = nameof(CreateEditMode);
        public const string IssueDeleted = nameof(IssueDeleted);
        /// <summary>
        /// SelectedAlphaDescription here and AlphaDescription in SelectionListNavParams are
        /// distinct keys with distinct text.
        /// </summary>
        public const string SelectedAlphaDescription = nameof(SelectedAlphaDescription);
    }
}
