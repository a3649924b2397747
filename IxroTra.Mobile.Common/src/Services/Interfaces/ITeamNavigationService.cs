namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Threading.Tasks;
    using IxroTra.Mobile.Common.ClientSdk;
    using IxroTra.Models;
    using Plugin.Media.Abstractions;
    using Prism.Navigation;

    /// <summary>
    /// Defines the interface for navigation services interacting with other users on a site.
    /// </summary>
    public interface ITeamNavigationService
    {
        /// <summary>
        /// Gets or sets the prism navigation service.
        /// </summary>
        INavigationService PrismNavigationService { get; set; }

        /// <summary>
        /// Gets or sets the service interface for restoring state between app launches.
        /// </summary>
        IStateRestoreService StateRestoreService { get; set; }

        /// <summary>
        /// Saves the current nav stack.
        /// </summary>
        void SaveCurrentNavigationStack();

        /// <summary>
        /// Updates the navigation parameters for the current page.
        /// </summary>
        /// <param name="navParams">The nav params to update to.</param>
        void UpdateCurrentPageNavParams(INavigationParameters navParams);

        /// <summary>
        /// Goes back one level on the navigation stack.
        /// </summary>
        /// <param name="navParams">The navigation params to pass on.</param>
        /// <param name="animate">Whether or not the nav should animate.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task Pop(INavigationParameters navParams = null, bool animate = true);

        /// <summary>
        /// Pops the current page from the MasterDetailPage.
        /// </summary>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task PopFromMasterDetailPage();

        /// <summary>
        /// Navigates to the root of the actual field stack.
        /// </summary>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task StartFieldNavigationStack();

        /// <summary>
        /// Pushes the login modal.
        /// </summary>
        /// <param name="isAuthenticated">Is already logged in?.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task PushLoginModal(bool isAuthenticated = false);

        /// <summary>
        /// Pushes the environment selection  modal.
        /// </summary>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task PushToEnvironmentSelection();

        /// <summary>
        /// Resets the stack such that the intro page is now the first page in the stack.
        /// </summary>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task ResetToIntroScreen();

        /// <summary>
        /// Gets whether or not the field navigation stack is empty.
        /// </summary>
        /// <returns>A  a <see cref="bool"/> representing of the field navigation stack is empty.</returns>
        bool IsNavigationStackEmpty();

        /// <summary>
        /// Pushes the landing page. This should be performed on successful login.
        /// </summary>
        /// <param name="isLoadingOpenAssignments">if set to <c>true</c> [is loading open assignments].</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task PushLandingPage(bool isLoadingOpenAssignments = true);

        /// <summary>
        /// Pushes the project list.
        /// </summary>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task PushProjectList();

        /// <summary>
        /// Pushes the about page.
        /// </summary>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task PushAboutPage();

        /// <summary>
        /// Pushes the report problem page.
        /// </summary>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task PushReportProblemPage();

        /// <summary>
        /// Pushes the third party licenses page.
        /// </summary>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task PushThirdPartyLicensesPage();

        /// <summary>
        /// Pushes the debug page.
        /// </summary>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task PushDebugPage();

        /// <summary>
        /// Pushes page for the region selection view.
        /// </summary>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task PushRegionSelectionPage();

        /// <summary>
        /// Pushes the currently syncing page.
        /// </summary>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task PushCurrentlySyncingList();

        /// <summary>
        /// Pushes the list selection modal.
        /// </summary>
        /// <param name="listParameter">Provide parameters needed to build SelectionListPage. If null, will navigate without parameters.</param>
        /// <param name="useModalNavigation">If we are wanting to use a modal navigation page.</param>
        /// <param name="animated">Whether or not we want to animate the push.</param>
        /// <returns>awaitable task.</returns>
        Task PushSelectionListModal(INavigationParameters listParameter = null, bool useModalNavigation = false, bool animated = false);

        /// <summary>
        /// Pops the list selection modal.
        /// </summary>
        /// <param name="parameters">Parameters to pass to list contents.</param>
        /// <param name="navigateToParentPage">Indicates whether or not we should navigate to the parent page.</param>
        /// <returns>awaitable task.</returns>
        Task PopCreateEditListModal(INavigationParameters parameters, bool navigateToParentPage = false);

        /// <summary>
        /// Pushes the document view modal.
        /// </summary>
        /// <param name="entityItemIdentifier"> Parameter for identifying if is file from offline or server.</param>
        /// <param name="document">The document to view.</param>
        /// <param name="mediaFile">Photo file to view (if it is a new photo).</param>
        /// <returns>A <see cref="System.Threading.Tasks.Task"/> representing the result of the asynchronous operation.</returns>
        Task PushDocumentViewModal(EntityItemIdentifier entityItemIdentifier, Document document, MediaFile mediaFile = null);

        /// <summary>
        /// Pushes the Timekeeping page.
        /// </summary>
        /// <returns><see cref="Task"/>.</returns>
        Task PushTimkeepingPage();

        /// <summary>
        /// Pushes the labor detail view for a labor.
        /// </summary>
        /// <param name="laborIdentifier">The labor identifier.</param>
        /// <param name="additionalParameters">Additional parameters to be pushed with this labor.</param>
        /// <returns><see cref="Task"/>.</returns>
        Task PushLaborDetail(EntityItemIdentifier laborIdentifier, INavigationParameters additionalParameters = null);

        /// <summary>
        /// Navigates up to the specified page in the stack, or to the root page if it is not found in the stack.
        /// </summary>
        /// <param name="path">The path to navigate to.</param>
        /// <param name="parameters">Any navigation parameters to pass to the destination page.</param>
        /// <param name="useModalNavigation">Whether or not modal navigation should be used.</param>
        /// <param name="animated">Whether or not the navigation should be animated.</param>
        /// <returns>A <see cref="Task"/> object.</returns>
        Task RelativeBackNavigate(string path, INavigationParameters parameters = null, bool useModalNavigation = false, bool animated = false);

        /// <summary>
        /// Pushes SingleTech Labor Page For Essential Mode
        /// </summary>
        /// <param name="workOrderIdentifier">The item identifier of the workorder to work on.</param>
        /// <param name="additionalParameters">Any additional parameters to bring along.</param>
        /// <returns>awaitable task.</returns>
        Task PushSingleTechLaborPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

        /// <summary>
        /// Navigates to the Add/Edit Material Item page.
        /// </summary>
        /// <param name="navigationParameters">Any navigation parameters to pass to the page.</param>
        /// <returns>awaitable task.</returns>
        Task PushAddOrEditMaterialItemPage(INavigationParameters navigationParameters = null);

        /// <summary>
        /// Navigates to the View and Edit Other Charge page.
        /// </summary>
        /// <param name="navigationParameters">Any navigation parameters to pass to the page.</param>
        /// <returns>awaitable task.</returns>
        Task PushViewAndEditOtherChargePage(INavigationParameters navigationParameters = null);

        /// <summary>
        /// Pushes the materials landing page.
        /// </summary>
        /// <param name="workOrderIdentifier">The item identifier of the workorder to work on.</param>
        /// <param name="additionalParameters">Any additional parameters to bring along.</param>
        /// <returns>awaitable task.</returns>
        Task PushMaterialLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

        /// <summary>
        /// Pushes the other charges landing page.
        /// </summary>
        /// <param name="workOrderIdentifier">The item identifier of the workorder to work on.</param>
        /// <param name="additionalParameters">Any additional parameters to bring along.</param>
        /// <returns>awaitable task.</returns>
        Task PushOtherChargesLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

        /// <summary>
        /// Pushes the create new work order page.
        /// </summary>
        /// <returns>awaitable task.</returns>
        Task PushNewWorkOrderPage();

        /// <summary>
        /// Navigates to the Add Purchase Order page.
        /// </summary>
        /// <param name="navigationParameters">Any navigation parameters to pass to the page.</param>
        /// <returns>awaitable task.</returns>
        Task PushAddPurchaseOrderPage(INavigationParameters navigationParameters = null);

        /// <summary>
        /// Navigates to the Edit Purchase Order Page.
        /// </summary>
        /// <param name="navigationParameters">Any navigation parameters to pass to the page.</param>
        /// <returns>awaitable task.</returns>
        Task PushEditPurchaseOrderDetailsPage(INavigationParameters navigationParameters = null);

        /// <summary>
        /// Navigates to the View Purchase Order Page.
        /// </summary>
        /// <param name="navigationParameters">Any navigation parameters to pass to the page.</param>
        /// <returns>awaitable task.</returns>
        Task ViewPurchaseOrderItemDetailsPage(INavigationParameters navigationParameters = null);

        /// <summary>
        /// Pushes the purchase order landing page.
        /// </summary>
        /// <param name="workOrderIdentifier">The item identifier of the workorder to work on.</param>
        /// <param name="additionalParameters">Any additional parameters to bring along.</param>
        /// <returns>awaitable task.</returns>
        Task PushPurchaseOrderLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

        /// <summary>
        /// Push the Signature purchase order page.
        /// </summary>
        /// <param name="workOrderIdentifier">The item identifier of the work order.</param>
        /// <param name="additionalParameters">Any additional parameters to bring along.</param>
        /// <returns>awaitable task.</returns>
        Task PushSignaturePurchaseOrderPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

        /// <summary>
        /// Pushes the warehouses list page.
        /// </summary>
        /// <param name="additionalParameters">Any additional parameters to bring along.</param>
        /// <returns>awaitable task.</returns>
        Task PushWarehousesListPage(INavigationParameters additionalParameters = null);

        /// <summary>
        /// Push the add other charge page
        /// </summary>
        /// <param name="navigationParameters">Any navigation parameters to pass to the page.</param>
        /// <returns>awaitable task.</returns>
        Task PushAddOtherChargePage(INavigationParameters navigationParameters = null);

        /// <summary>
        /// Pushes the site equipment landing page.
        /// </summary>
        /// <param name="siteIdentifier">The item identifier of the site to work on.</param>
        /// <param name="additionalParameters">Any additional parameters to bring along.</param>
        /// <returns>awaitable task.</returns>
        Task PushSiteEquipmentLandingPage(EntityItemIdentifier siteIdentifier, INavigationParameters additionalParameters = null);

        /// <summary>
        /// Pushes view site eqipment page.
        /// </summary>
        /// <param name="navigationParameters">Any navigation parameters to pass to the page.</param>
        /// <returns>awaitable task.</returns>
        Task PushViewSiteEquipmentPage(INavigationParameters navigationParameters = null);

        /// <summary>
        /// Pushes the History landing page.
        /// </summary>
        /// <param name="workOrderIdentifier">The item identifier of the workorder to work on.</param>
        /// <param name="additionalParameters">Any additional parameters to bring along.</param>
        /// <returns>awaitable task.</returns>
        Task PushHistoryLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

        /// <summary>
        /// Pushes the company equipment landing page.
        /// </summary>
        /// <param name="workOrderIdentifier">The item identifier of the workorder to work on.</param>
        /// <param name="additionalParameters">The additional parameters to bring along.</param>
        /// <returns>awaitable task.</returns>
        Task PushCompanyEquipmentLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

        /// <summary>
        /// Pushes the add company equipment page.
        /// </summary>
        /// <param name="navigationParameters">Any navigation parameters to pass to the page.</param>
        /// <returns>awaitable task.</returns>
        Task PushAddCompanyEquipmentPage(INavigationParameters navigationParameters = null);

        /// <summary>
        /// Navigates to the Edit Company Equipment Page.
        /// </summary>
        /// <param name="navigationParameters">Any navigation parameters to pass to the page.</param>
        /// <returns>awaitable task.</returns>
        Task PushEditCompanyEquipmentPage(INavigationParameters navigationParameters = null);

        /// <summary>
        /// Pushes the Signature company equipment landing page.
        /// </summary>
        /// <param name="workOrderIdentifier">The item identifier of the workorder to work on.</param>
        /// <param name="additionalParameters">Any additional parameters to bring along.</param>
        /// <returns>awaitable task.</returns>
        Task PushSignatureCompanyEquipmentLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

        /// <summary>
        /// Push the task page.
        /// </summary>
        /// <param name="workOrderIdentifier">The item identifier of the workorder to work on.</param>
        /// <param name="additionalParameters">Any additional parameters to bring along.</param>
        /// <returns>awaitable task.</returns>
        Task PushTaskListPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);

        /// <summary>
        /// Navigates to the Add or edit Task page.
        /// </summary>
        /// <param name="navigationParameters">Any navigation parameters to pass to the page.</param>
        /// <returns>awaitable task.</returns>
        Task PushAddOrEditTaskPage(INavigationParameters navigationParameters = null);

        /// <summary>
        /// Pushes the view site contacts page.
        /// </summary>
        /// <param name="workOrderIdentifier">The item identifier of the workorder to work on.</param>
        /// <param name="additionalParameters">Any additional parameters to bring along.</param>
        /// <returns>awaitable task.</returns>
        Task PushViewSiteContactsPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);
    }
}
