/*
 * Declares a navigation contract that exposes Prism's INavigationService next to a long set of
 * named navigation methods, one per destination. Most destination methods take an
 * EntityItemIdentifier for the record in focus and an optional INavigationParameters bag for extra
 * values. The Prism service and a state-restore service are settable properties, so an
 * implementation can be handed both after it is created. Two methods are void (saving the stack
 * and updating the current page's parameters) and one returns a bool (whether the stack is empty).
 * All the others return a Task for the caller to await.
 */
using Prism.Navigation;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using System.Threading.Tasks;

namespace IxroTra.Interfaces;

public interface ITeamNavigationService
{
    /// <summary>
    /// Settable rather than constructor-only, so the Prism navigation service can be supplied or
    /// replaced after the implementing object exists.
    /// </summary>
    INavigationService PrismNavigationService { get; set; }
    IStateRestoreService StateRestoreService { get; set; }

    void SaveCurrentNavigationStack();

    /// <summary>
    /// Takes the new parameters for the page currently on top and returns void, so there is nothing
    /// to await and the call finishes before the caller continues.
    /// </summary>
    void UpdateCurrentPageNavParams(INavigationParameters navParams);

    /// <summary>
    /// Both arguments are optional, and a bare call passes null parameters with animation on.
    /// Callers that must skip the animation or send values back to the previous page have to say so
    /// explicitly.
    /// </summary>
    Task Pop(INavigationParameters navParams = null, bool animate = true);

    Task PopFromMasterDetailPage();

    Task StartFieldNavigationStack();

    /// <summary>
    /// isAuthenticated defaults to false, so a caller whose user is already signed in has to pass
    /// true explicitly.
    /// </summary>
    Task PushLoginModal(bool isAuthenticated = false);

    Task PushToEnvironmentSelection();

    Task ResetToIntroScreen();

    bool IsNavigationStackEmpty();

    /// <summary>
    /// isLoadingOpenAssignments defaults to true, so passing false is the only way to ask for the
    /// opposite.
    /// </summary>
    Task PushLandingPage(bool isLoadingOpenAssignments = true);

    Task PushProjectList();

    Task PushAboutPage();

    Task PushThirdPartyLicensesPage();

    Task PushDebugPage();

    Task PushRegionSelectionPage();

    Task PushCurrentlySyncingList();

    /// <summary>
    /// Every argument is optional and both flags default to false, so a bare call requests neither
    /// modal navigation nor animation.
    /// </summary>
    Task PushSelectionListModal(INavigationParameters listParameter = null, bool useModalNavigation = false, bool animated = false);

    /// <summary>
    /// Unlike most methods here, parameters has no default, so every call must supply a parameter
    /// bag; navigateToParentPage defaults to false.
    /// </summary>
    Task PopCreateEditListModal(INavigationParameters parameters, bool navigateToParentPage = false);

    /// <summary>
    /// Takes a document model, named in full as IxroTra.Models.Document, plus an optional
    /// DocsMediaFile that defaults to null, rather than a parameter bag.
    /// </summary>
    Task PushDocumentViewModal(EntityItemIdentifier entityItemIdentifier, IxroTra.Models.Document document, DocsMediaFile mediaFile = null);

    Task PushTimkeepingPage();

    Task PushLaborDetail(EntityItemIdentifier laborIdentifier, INavigationParameters additionalParameters = null);

    /// <summary>
    /// Takes a relative path string instead of a typed destination; both flags default to false,
    /// matching PushSelectionListModal.
    /// </summary>
    Task RelativeBackNavigate(string path, INavigationParameters parameters = null, bool useModalNavigation = false, bool animated = false);

    Task PushSingleTechLaborPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushAddOrEditMaterialItemPage(INavigationParameters navigationParameters = null);
    Task PushViewAndEditOtherChargePage(INavigationParameters navigationParameters = null);

    Task PushMaterialLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushOtherChargesLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushNewWorkOrderPage();

    Task PushWarehouseItemsPage(INavigationParameters navigationParameters = null);

    Task PushAddPurchaseOrderPage(INavigationParameters navigationParameters = null);

    Task PushEditPurchaseOrderDetailsPage(INavigationParameters navigationParameters = null);

    Task ViewPurchaseOrderItemDetailsPage(INavigationParameters navigationParameters = null);

    Task PushPurchaseOrderLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushSignaturePurchaseOrderPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushWarehousesListPage(INavigationParameters additionalParameters = null);

    Task PushAddOtherChargePage(INavigationParameters navigationParameters = null);

    Task PushSiteEquipmentLandingPage(EntityItemIdentifier siteIdentifier, INavigationParameters additionalParameters = null);

    Task PushViewSiteEquipmentPage(INavigationParameters navigationParameters = null);

    Task PushHistoryLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushCompanyEquipmentLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushAddCompanyEquipmentPage(INavigationParameters navigationParameters = null);

    Task PushEditCompanyEquipmentPage(INavigationParameters navigationParameters = null);

    Task PushCompanyEquipmentDetailPage(INavigationParameters navigationParameters = null);

    Task PushSignatureCompanyEquipmentLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushTaskListPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushAddOrEditTaskPage(INavigationParameters navigationParameters = null);
    Task PushViewSiteContactsPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);
    Task PushEditFormsPage(INavigationParameters parameters = null);

    Task PushNonEditableFormTemplatePage(INavigationParameters navigationParameters = null);

    Task PushNavigationMenu();

    Task PushHistoryDetailPage(INavigationParameters navigationParameters = null);

    /// <summary>
    /// A string view name travels with the work order identifier, so the destination is chosen by
    /// text rather than by method.
    /// </summary>
    Task PushHistoryModuleDetailPage(string viewName, EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushSiteEquipmentSelectionPage(INavigationParameters navigationParameters = null);

    Task PushAddFilesPage(INavigationParameters parameters = null);

    Task PushWorkOrderNoteCategory(EntityItemIdentifier noteCategoryIdentifier, INavigationParameters additionalParameters = null);

    Task PushSignatureLaborListPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushSignatureLaborLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushSignatureMaterialListPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushSignatureOtherChargesListPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushSignatureTaskListPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushViewAdditionalContactsPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushMakePaymentPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushPaymentStatusPage(INavigationParameters navigationParameters = null);
    Task PushPayrollDetailListPage(INavigationParameters navigationParameters = null);

    Task PushCreateNewTimeRecordPage(INavigationParameters additionalParameters = null);

    Task RemoveCurrentPageAndPushAddLaborPage(EntityItemIdentifier entityItemIdentifier, INavigationParameters parameters = null);

    /// <summary>
    /// Four boolean flags all default to false, so a call with only the identifier sets none of
    /// them. ShowNextPrevious is capitalised unlike the other parameters, and named-argument
    /// callers must spell it that way.
    /// </summary>
    Task PushWorkOrderDetails(EntityItemIdentifier assignmentIdentifier, INavigationParameters additionalParameters = null, bool isFullModal = false, bool isDeepLink = false, bool removeCurrentPage = false, bool ShowNextPrevious = false);

    /// <summary>
    /// navigationParameters is required here, unlike the other Push methods that take a parameter
    /// bag.
    /// </summary>
    Task PushAssignmentFilters(INavigationParameters navigationParameters);

    Task PushWorkOrderModuleDetailPage(string viewName, EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushWorkOrderAssignmentsPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

    Task PushWorkOrderTypeListPage(INavigationParameters navigationParameters = null);

    Task PushSelectNewWOStatusPage(INavigationParameters navigationParameters = null);

    Task PushAddWorkOrderSummaryPage(INavigationParameters navigationParameters = null);

    Task PushSyncStatusDetailPage(INavigationParameters navigationParameters = null);

}
