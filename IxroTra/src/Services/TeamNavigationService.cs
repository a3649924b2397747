/*
 * Wraps Prism navigation for the app's pages and mirrors each move in a static stack of
 * NavigationStackItem entries, so the current page path can be saved as a URL and rebuilt on the
 * next start. Push methods build parameters, often an entity identifier followed by caller extras,
 * push an entry and then call NavigateAsync. Pop and relative-back methods remove entries before
 * calling GoBackAsync or following a ".." route. Root-level methods such as the landing, new work
 * order, timekeeping and about pages clear the stack and navigate to an absolute URL, while
 * document previews and a few other pages navigate without recording anything.
 * SaveCurrentNavigationStack writes the stack to IStateRestoreService, and
 * StartFieldNavigationStack parses that URL back into entries at startup, falling back to the
 * landing page; because the stack is static, every instance shares it.
 */
using IxroTra.Commons;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Exceptions;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.Models.Enums;
using Syncfusion.Maui.DataSource.Extensions;
using Brimeto.Firebase;
using Viewpoint.Mobile.MAUI.Storage;
using IFileSystem = Viewpoint.Mobile.MAUI.Storage.IFileSystem;
using IxroTra.Commons.Extensions;

namespace IxroTra.Services;

/// <summary>
/// Keeps no per-instance navigation record: the record lives in static fields. The injected
/// services are exposed as settable properties, so a caller can replace PrismNavigationService
/// after construction.
/// </summary>
public class TeamNavigationService : ITeamNavigationService
{
    /// <summary>
    /// Mirror of the pages Prism has shown, newest on top; static, so it lasts for the life of the
    /// process across instances. Entries may be null, since environment and region selection push
    /// null, so readers must allow for that; GenerateUrlFromNavigationStack filters those entries
    /// out.
    /// </summary>
    protected readonly static Stack<NavigationStackItem> _navigationStack = new Stack<NavigationStackItem>();

    /// <summary>
    /// Dictionary to store the current page of each tab
    /// </summary>
    private static Dictionary<ModuleGrouping, string> _tabStates = new Dictionary<ModuleGrouping, string>();
    /// <summary>
    /// Tab which the user is currently on
    /// </summary>
    private static ModuleGrouping _currentTab;

    private readonly CancellationToken _ct;
    protected readonly IEventAggregator _eventAggregator;
    /// <summary>
    /// Shared builder used by the root-level methods to make absolute URLs;
    /// GenerateUrlFromNavigationStack and StartFieldNavigationStack create their own builders.
    /// </summary>
    protected readonly NavigationUriBuilder _uriBuilder = new NavigationUriBuilder();

    /// <summary>
    /// Nullable and settable, yet most methods call it without a null check, so it must be set
    /// before any navigation method runs.
    /// </summary>
    public INavigationService? PrismNavigationService { get; set; }
    public IAppSettingService AppSettingService { get; set; }
    public IStateRestoreService StateRestoreService { get; set; }
    public ILogger Logger { get; set; }
    protected IRuntimePlatformService RuntimePlatformService { get; set; }
    public IFileSystem FileSystem { get; set; }

    /// <summary>
    /// Only stores the injected services; no navigation or stack change happens here, so the static
    /// stack keeps whatever earlier instances left in it.
    /// </summary>
    public TeamNavigationService(IAppSettingService appSettingService, IStateRestoreService stateRestoreService, ILogger logger, IEventAggregator eventAggregator,
        IRuntimePlatformService runtimePlatformService,
        INavigationService prismNavigationService,
        IFileSystem fileSystem)
    {
        AppSettingService = appSettingService;
        StateRestoreService = stateRestoreService;
        Logger = logger;
        _eventAggregator = eventAggregator;
        RuntimePlatformService = runtimePlatformService;
        PrismNavigationService = prismNavigationService;
        FileSystem = fileSystem;
    }

    /// <summary>
    /// Turns the stack into an absolute URL of its non-null entries, root first. Stack enumeration
    /// yields the top item first, hence the Reverse: after pushing NavigationMenuFlyout and then
    /// AssignmentLandingPage, enumeration gives [AssignmentLandingPage, NavigationMenuFlyout] and
    /// Reverse gives [NavigationMenuFlyout, AssignmentLandingPage]. Each segment is the item's
    /// ToString, which StartFieldNavigationStack later splits on '/' and '?'.
    /// </summary>
    private string GenerateUrlFromNavigationStack()
    {
        var uriBuilder = new NavigationUriBuilder();

        // Null entries are dropped here, so the null placeholders pushed for environment and
        // region selection do not reach the saved URL.
        string[] validViewNames = _navigationStack.Where(x => x != null).Select(x => x.ToString())
            .Reverse()
            .ToArray();

        var url = uriBuilder.BuildWithResetPrefix(validViewNames);

        return url;
    }

    /// <summary>
    /// True when nothing has been pushed since the last Clear, for example right after
    /// ResetToIntroScreen. Null placeholders count as entries, so a stack holding only a
    /// placeholder reads as non-empty.
    /// </summary>
    public bool IsNavigationStackEmpty()
    {
        return _navigationStack == null || _navigationStack.Count == 0;
    }

    /// <summary>
    /// Stores the current stack as the URL that StartFieldNavigationStack reads on the next start.
    /// For an empty stack this is the bare reset prefix, which StartFieldNavigationStack strips to
    /// an empty string and treats as nothing to restore.
    /// </summary>
    public void SaveCurrentNavigationStack()
    {
        StateRestoreService.LastStateRestoreUrl = GenerateUrlFromNavigationStack();
    }

    /// <summary>
    /// Rewrites the query of the top entry so the saved URL carries the page's latest parameters.
    /// Nothing happens on an empty stack or a null top entry, and pages below the top are left
    /// unchanged.
    /// </summary>
    public void UpdateCurrentPageNavParams(INavigationParameters navParams)
    {
        if (_navigationStack.Any())
        {
            var currentViewItem = _navigationStack.Peek();
            if (currentViewItem != null)
            {
                currentViewItem.QueryParams = navParams.ToString();
            }
        }
    }

    /// <summary>
    /// Returns null for null input; otherwise it returns a new collection holding every key except
    /// the navigation-mode one, so the caller's parameters object is left untouched.
    /// </summary>
    private INavigationParameters? UpdateBackNavigationParams(INavigationParameters? parameters)
    {
        if (parameters == null)
        {
            return parameters;
        }

        var navParams = new NavigationParameters();

        /// Remove the "__NavigationMode" param which we no longer need, as it makes the url appear complex
        foreach (var key in parameters)
        {
            if (key.Key != "__NavigationMode")
            {
                navParams.Add(key.Key, key.Value);
            }
        }

        return navParams;
    }

    /// <summary>
    /// Pops the current page using Prism and also updates the iOS navigation stack.
    /// </summary>
    public async Task Pop(INavigationParameters? parameters = null, bool animate = true)
    {
        // The entry is removed only when one exists, but GoBackAsync runs either way, so going
        // back from a page that was never recorded still works and an empty stack stays empty.
        if (_navigationStack.Any())
        {
            _navigationStack.Pop();
        }

        await PrismNavigationService.GoBackAsync(UpdateBackNavigationParams(parameters));
    }

    /// <summary>
    /// Goes back through Prism without touching _navigationStack, so the recorded entries stay as
    /// they were.
    /// </summary>
    public async Task PopFromMasterDetailPage()
    {
        await PrismNavigationService.GoBackAsync();
    }

    /// <summary>
    /// Rebuilds the page stack at startup from the URL saved by SaveCurrentNavigationStack.
    /// Restoring happens only when StateRestoreService.ShouldRestoreState is set and the saved URL,
    /// with the reset prefix and outer slashes removed, is non-empty; otherwise, including when the
    /// URL is null, the landing page opens with open assignments loading.
    /// </summary>
    public async Task StartFieldNavigationStack()
    {
        string url = StateRestoreService.LastStateRestoreUrl;

        var uriBuilder = new NavigationUriBuilder();
        var uriPrefix = uriBuilder.BuildWithResetPrefix(); // to pop out the "/" added at the beginning by prism
        // Example: the reset prefix followed by PageA/PageB?x=1 becomes PageA/PageB?x=1 once the
        // prefix and any leading or trailing '/' are removed. The ?. keeps a null URL null instead
        // of throwing, which then fails the IsNullOrEmpty test.
        var parsableUrl = url?.Replace(uriPrefix, "").Trim('/');

        if (StateRestoreService.ShouldRestoreState && !string.IsNullOrEmpty(parsableUrl))
        {
            // The stack is cleared only once restoring has been chosen, then refilled in URL
            // order, so the first segment ends up at the bottom and the last on top.
            _navigationStack.Clear();
            var viewNames = parsableUrl.Split('/');

            foreach (var viewName in viewNames)
            {
                // Each segment is split at '?': PageB?x=1 gives PageB as the view name and x=1
                // parsed into parameters, while a segment without '?' gets empty parameters.
                var viewNameAndParams = viewName.Split('?');
                var navParams = viewNameAndParams.Length > 1 ? new NavigationParameters(viewNameAndParams[1]) : new NavigationParameters();
                // Every restored entry gets ShouldRestoreState set to true on top of its saved
                // parameters.
                navParams.Add("ShouldRestoreState", true);
                // The master-detail flag is a plain substring test: any view name containing
                // MasterDetail is flagged.
                var isMasterDetailPage = viewNameAndParams[0].Contains("MasterDetail") ? true : false;
                _navigationStack.Push(new NavigationStackItem(viewNameAndParams[0], navParams, isMasterDetailPage));
            }

            try
            {
                // newUrl is built while each entry still holds ShouldRestoreState;
                // RemoveStateRestoreParam runs on the entries only after this string exists, so
                // the removal cannot change newUrl.
                var newUrl = GenerateUrlFromNavigationStack();
                _navigationStack.ForEach(x => { x.RemoveStateRestoreParam(); });
                var result = await PrismNavigationService.NavigateAsync(newUrl);
                // Prism reports a failed navigation in its result and does not throw, so the
                // failure is thrown here to reach the fallback below.
                if (!result.Success) throw result.Exception ?? new InvalidOperationException($"Navigation to {newUrl} failed");
            }
            catch (Exception e)
            {
                // Any failure while rebuilding, thrown or reported by Prism, falls back to the
                // landing page. That call clears the stack again, so the partly restored entries
                // are discarded.
                Logger.Log($"Exception while restoring last URL: {e}");
                await PushLandingPage(true);
            }
        }
        else
        {
            await PushLandingPage(true);
        }
    }

    /// <summary>
    /// Opens LoginPage with the modal-navigation parameters and adds IsAuthenticated to that same
    /// object only when it is true, so a false value is absent rather than stored as false. The
    /// stack is not changed.
    /// </summary>
    public async Task PushLoginModal(bool isAuthenticated = false)
    {
        INavigationParameters parameters = NavParamHelper.UseModalNavigation;
        if (isAuthenticated)
        {
            parameters.Add("IsAuthenticated", isAuthenticated);
        }

        await PrismNavigationService.NavigateAsync("LoginPage", parameters);
    }

    /// <summary>
    /// Chooses a preview page by the document's file type: PDF goes to PdfViewPage, images go to
    /// ImagePreviewPage unless they are 10 MB or larger, and anything else goes to
    /// UnSupportedDocPreviewPage. Every route here is modal, and none is pushed onto
    /// _navigationStack, so previews are not part of the saved URL. A null document only logs an
    /// event and returns.
    /// </summary>
    public async Task PushDocumentViewModal(EntityItemIdentifier entityItemIdentifier, Document document, DocsMediaFile? mediaFile = null)
    {
        if (document == null)
        {
            CrashAnalytics.Instance?.LogEvent($"Rejecting navigation request as it does not contain any valid document");
            return;
        }

        var parameters = new NavigationParameters
                {
                    { "Document", document },
                };

        // if Document contains any media file than add it to the navigation parameters
        if (mediaFile is not null)
        {
            parameters.Add(DocumentNavParams.MediaFile, mediaFile);
        }

        // Example: a Filename of site.jpg gives the extension .jpg, which is passed on as jpg. A
        // name without an extension gives an empty string to FileHelper.
        var fileType = FileHelper.GetFileType(Path.GetExtension(document!.Filename).Replace(".", ""), RuntimePlatformService); // extension returns the file extension in the format like ".pdf", ".jpg ", hence removing the "."
        if (fileType == FileType.Pdf)
        {
            await PrismNavigationService.NavigateAsync("PdfViewPage", NavParamHelper.AddModalNav(parameters));
        }
        else if (fileType == FileType.Image)
        {
            if (mediaFile is not null) // navigate with from MediaFile
            {
                // An available FileResult is opened for reading; otherwise the media file's own
                // stream supplies the length.
                var storage = mediaFile.FileResult is null ? null : await mediaFile.FileResult.OpenReadAsync();

                var stream = storage ?? await mediaFile?.GetFileStream();
                // 10 * 1024 * 1024 is 10,485,760 bytes. The test is >=, so a file of exactly that
                // size already counts as too large. A 12,582,912-byte (12 MB) image goes to
                // UnSupportedDocPreviewPage with IsImageSizeHigherThan10MB set.
                if (stream.Length >= 10 * 1024 * 1024)
                {
                    // The flag joins the same parameters that already hold Document and MediaFile.
                    parameters.Add("IsImageSizeHigherThan10MB", true);
                    await PrismNavigationService.NavigateAsync("UnSupportedDocPreviewPage", NavParamHelper.AddModalNav(parameters));
                }
                else
                {
                    await PrismNavigationService.NavigateAsync("ImagePreviewPage", NavParamHelper.AddModalNav(parameters));
                }
            }
            else // navigate with just the file id
            {
                if (document is not null)
                {
                    // Looks for a cached copy under LocalStorage/DocumentCache/RecentlyUsed, named
                    // by the document Id, a dot and FileHelper.GetFileExtension of the filename.
                    var filePath = Path.Combine(FileSystem.LocalStorage.Path, "DocumentCache", "RecentlyUsed", $"{document!.Id}.{FileHelper.GetFileExtension(document?.Filename)}");

                    if (File.Exists(filePath))
                    {
                        // get file size
                        using var memoryStream = new MemoryStream(File.ReadAllBytes(filePath));
                        // The size comes from reading the whole cached file into memory; the same
                        // 10,485,760-byte limit and >= rule apply as for media files.
                        if (memoryStream.Length >= 10 * 1024 * 1024)
                        {
                            parameters.Add("IsImageSizeHigherThan10MB", true);
                            await PrismNavigationService.NavigateAsync("UnSupportedDocPreviewPage", NavParamHelper.AddModalNav(parameters));
                        }
                        else
                        {
                            await PrismNavigationService.NavigateAsync("ImagePreviewPage", NavParamHelper.AddModalNav(parameters));
                        }
                    }
                    else
                    {
                        // With no cached copy the size cannot be checked here, so the image
                        // preview opens whatever the image's size.
                        await PrismNavigationService.NavigateAsync("ImagePreviewPage", NavParamHelper.AddModalNav(parameters));
                    }
                }
            }
        }
        else
        {
            // Any type other than PDF or image, including an unrecognised extension, ends here.
            await PrismNavigationService.NavigateAsync("UnSupportedDocPreviewPage", NavParamHelper.AddModalNav(parameters));
        }
    }

    /// <summary>
    /// Shows the given form template in the unsupported-preview page as a modal, without a stack
    /// entry.
    /// </summary>
    public async Task PushNonEditableFormTemplatePage(INavigationParameters navigationParameters)
    {
        await PrismNavigationService.NavigateAsync("UnSupportedDocPreviewPage", NavParamHelper.AddModalNav(navigationParameters));
    }

    public async Task PushToEnvironmentSelection()
    {
        // The null placeholder adds one entry for the page Prism pushes, so a later Pop removes
        // this placeholder instead of the page beneath. GenerateUrlFromNavigationStack skips it,
        // so this page is not restored.
        _navigationStack.Push(null);
        await PrismNavigationService.NavigateAsync("EnvironmentSelectionPage", NavParamHelper.UseModalNavigation);
    }

    /// <summary>
    /// Empties the stack and navigates to STMNavigationPage/IntroPage. Nothing is pushed, so
    /// IsNavigationStackEmpty returns true afterwards until the next push.
    /// </summary>
    public async Task ResetToIntroScreen()
    {
        var url = _uriBuilder.BuildWithResetPrefix("STMNavigationPage", "IntroPage");

        _navigationStack.Clear();
        await PrismNavigationService!.NavigateAsync(url);
    }

    /// <summary>
    /// Resets to the assignment landing page inside the flyout. The URL has three segments but the
    /// stack records two, NavigationMenuFlyout and AssignmentLandingPage, and the landing entry
    /// holds the same parameters passed to NavigateAsync. A later restore therefore rebuilds
    /// NavigationMenuFlyout/AssignmentLandingPage with IsLoadingOpenAssignments.
    /// </summary>
    public async Task PushLandingPage(bool isLoadingOpenAssignments = true)
    {
        var navParams = new NavigationParameters() { { "IsLoadingOpenAssignments", isLoadingOpenAssignments } };

        var url = _uriBuilder.BuildWithResetPrefix("NavigationMenuFlyout", "STMNavigationPage", "AssignmentLandingPage");

        // Clearing before pushing leaves exactly these two entries on the stack, whatever it held
        // before.
        _navigationStack.Clear();
        _navigationStack.Push(new NavigationStackItem("NavigationMenuFlyout"));
        _navigationStack.Push(new NavigationStackItem("AssignmentLandingPage", navParams));

        await PrismNavigationService.NavigateAsync(url, navParams);
    }

    /// <summary>
    /// Same reset pattern as PushLandingPage, for the new work order landing page and without
    /// parameters.
    /// </summary>
    public async Task PushNewWorkOrderPage()
    {
        var url = _uriBuilder.BuildWithResetPrefix("NavigationMenuFlyout", "STMNavigationPage", "CreateNewWOLandingPage");

        _navigationStack.Clear();
        _navigationStack.Push(new NavigationStackItem("NavigationMenuFlyout"));
        _navigationStack.Push(new NavigationStackItem("CreateNewWOLandingPage"));

        await PrismNavigationService.NavigateAsync(url);
    }

    /// <summary>
    /// Same reset pattern, for the payroll landing page.
    /// </summary>
    public async Task PushTimkeepingPage()
    {
        var url = _uriBuilder.BuildWithResetPrefix("NavigationMenuFlyout", "STMNavigationPage", "PayrollLandingPage");

        _navigationStack.Clear();
        _navigationStack.Push(new NavigationStackItem("NavigationMenuFlyout"));
        _navigationStack.Push(new NavigationStackItem("PayrollLandingPage"));

        await PrismNavigationService.NavigateAsync(url);
    }

    /// <summary>
    /// Clears the stack and leaves a single AssignmentLandingPage entry with the modal-navigation
    /// parameters, then returns the matching absolute URL without navigating. The stack changes at
    /// once, before any caller uses the URL.
    /// </summary>
    private string GetLandingPageSplitViewUri()
    {
        _navigationStack.Clear();
        _navigationStack.Push(new NavigationStackItem("AssignmentLandingPage", NavParamHelper.UseModalNavigation));

        return _uriBuilder.BuildWithResetPrefix("AssignmentLandingPage");
    }

    /// <summary>
    /// Counterpart of GetLandingPageSplitViewUri for CreateNewWOLandingPage.
    /// </summary>
    private string GetCreateWOPageSplitViewUri()
    {
        _navigationStack.Clear();
        _navigationStack.Push(new NavigationStackItem("CreateNewWOLandingPage", NavParamHelper.UseModalNavigation));

        return _uriBuilder.BuildWithResetPrefix("CreateNewWOLandingPage");
    }

    /// <summary>
    /// Counterpart of GetLandingPageSplitViewUri for PayrollLandingPage.
    /// </summary>
    private string GetTimekeepingSplitViewUri()
    {
        _navigationStack.Clear();
        _navigationStack.Push(new NavigationStackItem("PayrollLandingPage", NavParamHelper.UseModalNavigation));

        return _uriBuilder.BuildWithResetPrefix("PayrollLandingPage");
    }

    /// <summary>
    /// Adds one page onto the current path: the entry is pushed first, then Prism navigates by the
    /// page name relative to the current page. Most methods below use this same push-then-navigate
    /// order.
    /// </summary>
    public async Task PushProjectList()
    {
        _navigationStack.Push(new NavigationStackItem("Projects"));

        await PrismNavigationService.NavigateAsync("Projects");
    }

    /// <summary>
    /// The entry stores listParameter as passed; the modal flag is added only to the parameters
    /// handed to NavigateAsync. When navigation is not modal, a null listParameter reaches Prism as
    /// null.
    /// </summary>
    public async Task PushSelectionListModal(INavigationParameters? listParameter = null, bool useModalNavigation = false, bool animated = false)
    {
        _navigationStack.Push(new NavigationStackItem("SelectionListPage", listParameter));

        await PrismNavigationService.NavigateAsync("SelectionListPage", useModalNavigation ? NavParamHelper.AddModalNav(listParameter) : listParameter);
    }

    /// <summary>
    /// With navigateToParentPage, the route ../../ removes two pages and RelativeBackNavigate pops
    /// two entries. Otherwise one entry is popped and Prism goes back one page. That branch calls
    /// Stack.Pop without a check, so the stack must not be empty there or InvalidOperationException
    /// is thrown.
    /// </summary>
    public async Task PopCreateEditListModal(INavigationParameters parameters, bool navigateToParentPage = false)
    {
        if (navigateToParentPage)
        {
            await RelativeBackNavigate("../../", parameters, false, false);
        }
        else
        {
            _navigationStack.Pop();
            await PrismNavigationService.GoBackAsync(UpdateBackNavigationParams(parameters));
        }
    }

    /// <summary>
    /// Pops one entry for each '..' segment and ignores the other segments when updating the stack,
    /// then hands the whole path to Prism. Example: ../../ splits into '..', '..' and an empty
    /// string, giving two pops; ../EditLaborPage pops one entry and pushes nothing for
    /// EditLaborPage. Further '..' segments are skipped once the stack is empty.
    /// </summary>
    public async Task RelativeBackNavigate(string path, INavigationParameters? parameters = null, bool useModalNavigation = false, bool animated = false)
    {
        var viewNames = path.Split('/');

        foreach (var view in viewNames)
        {
            if (view.Equals("..") && _navigationStack.Any())
            {
                _navigationStack.Pop();
            }
        }

        await PrismNavigationService.NavigateAsync(path, UpdateBackNavigationParams(parameters));
    }

    public async Task PushDebugPage()
    {
        _navigationStack.Push(new NavigationStackItem("DebugPage"));
        await PrismNavigationService.NavigateAsync("DebugPage");
    }

    /// <summary>
    /// Same reset pattern as the landing page, leaving NavigationMenuFlyout and AboutPage on the
    /// stack.
    /// </summary>
    public async Task PushAboutPage()
    {
        var url = _uriBuilder.BuildWithResetPrefix("NavigationMenuFlyout", "STMNavigationPage", "AboutPage");

        _navigationStack.Clear();
        _navigationStack.Push(new NavigationStackItem("NavigationMenuFlyout"));
        _navigationStack.Push(new NavigationStackItem("AboutPage"));

        await PrismNavigationService.NavigateAsync(url);
    }

    /// <summary>
    /// Records the page with no parameters while navigating to it modally.
    /// </summary>
    public async Task PushThirdPartyLicensesPage()
    {
        _navigationStack.Push(new NavigationStackItem("ThirdPartyLicensesPage"));

        await PrismNavigationService.NavigateAsync("ThirdPartyLicensesPage", NavParamHelper.UseModalNavigation);
    }

    public async Task PushRegionSelectionPage()
    {
        // Null placeholder, handled as for environment selection.
        _navigationStack.Push(null);
        await PrismNavigationService!.NavigateAsync("RegionSelection", NavParamHelper.UseModalNavigation);
    }

    public async Task PushCurrentlySyncingList()
    {
        _navigationStack.Push(new NavigationStackItem("CurrentlySyncingListPage"));

        await PrismNavigationService!.NavigateAsync("CurrentlySyncingListPage");
    }

    /// <summary>
    /// A generic method to check if the navigation stack is empty or the user is at the desired page
    /// </summary>
    /// <param name="desiredPages">view names to compare against</param>
    /// <returns></returns>
    private bool IsNavigationStackAtDesiredPage(params string[] desiredPages)
    {
        // Returns false on an empty stack, so a caller gets false both when nothing is recorded
        // and when a different page is on top.
        if (_navigationStack.Count == 0)
        {
            return false;
        }

        // Only the top entry is compared, by exact ViewName. Example: with AssignmentLandingPage
        // on top, ("AssignmentLandingPage", "AboutPage") gives true and ("AboutPage") gives false.
        var stackTop = _navigationStack.Peek();
        return desiredPages.Any(page => stackTop.ViewName == page);
    }

    /// <summary>
    /// Builds parameters from the entity identifier first, then appends the caller's extras. The
    /// same object goes to both the stack entry and NavigateAsync, so the entry and the page see
    /// identical parameters.
    /// </summary>
    public async Task PushLaborDetail(EntityItemIdentifier laborIdentifier, INavigationParameters? additionalParameters = null)
    {
        var laborParams = new NavigationParameters()
                                .AddEntityItemIdentifierParameters(laborIdentifier);

        // Extras are appended one by one after the identifier parameters; a null collection adds
        // nothing.
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                laborParams.Add(param.Key, param.Value);
            }
        }
        _navigationStack.Push(new NavigationStackItem("EditLaborPage", laborParams));

        await PrismNavigationService.NavigateAsync("EditLaborPage", laborParams);
    }

    public async Task PushSingleTechLaborPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var laborParams = new NavigationParameters()
                                .AddEntityItemIdentifierParameters(workOrderIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                laborParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("SingleTechLaborPage", laborParams));
        await PrismNavigationService.NavigateAsync("SingleTechLaborPage", laborParams);
    }

    /// <summary>
    /// Parameters may be null; the entry then stores null and Prism receives null.
    /// </summary>
    public async Task PushAddOrEditMaterialItemPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("AddOrEditMaterialItemPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("AddOrEditMaterialItemPage", navigationParameters);
    }

    public async Task PushViewAndEditOtherChargePage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("ViewAndEditOtherChargePage", navigationParameters));
        await PrismNavigationService.NavigateAsync("ViewAndEditOtherChargePage", navigationParameters);
    }

    public async Task PushViewSiteEquipmentPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("ViewSiteEquipmentPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("ViewSiteEquipmentPage", navigationParameters);
    }

    /// <summary>
    /// Same identifier-plus-extras pattern as PushLaborDetail, for MaterialListPage.
    /// </summary>
    public async Task PushMaterialLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var materialPageParams = new NavigationParameters()
                                        .AddEntityItemIdentifierParameters(workOrderIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                materialPageParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("MaterialListPage", materialPageParams));
        await PrismNavigationService.NavigateAsync("MaterialListPage", materialPageParams);
    }

    public async Task PushOtherChargesLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var otherChargesPageParams = new NavigationParameters()
                                .AddEntityItemIdentifierParameters(workOrderIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                otherChargesPageParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("OtherChargesLandingPage", otherChargesPageParams));
        await PrismNavigationService.NavigateAsync("OtherChargesLandingPage", otherChargesPageParams);
    }


    public async Task PushViewSiteContactsPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var siteContactParams = new NavigationParameters()
                                .AddEntityItemIdentifierParameters(workOrderIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                siteContactParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("ViewSiteContactsPage", siteContactParams));
        await PrismNavigationService.NavigateAsync("ViewSiteContactsPage", siteContactParams);
    }

    public async Task PushSiteEquipmentLandingPage(EntityItemIdentifier siteIdentifier, INavigationParameters? additionalParameters = null)
    {
        var siteEquipmentPageParams = new NavigationParameters()
                                .AddEntityItemIdentifierParameters(siteIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                siteEquipmentPageParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("SiteEquipmentLandingPage", siteEquipmentPageParams));
        await PrismNavigationService.NavigateAsync("SiteEquipmentLandingPage", siteEquipmentPageParams);
    }

    /// <summary>
    /// Same identifier-plus-extras pattern, for PurchaseOrderLandingPage; the signature pages that
    /// follow repeat it with their own page names.
    /// </summary>
    public async Task PushPurchaseOrderLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var purchaseOrderPageParams = new NavigationParameters()
                                .AddEntityItemIdentifierParameters(workOrderIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                purchaseOrderPageParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("PurchaseOrderLandingPage", purchaseOrderPageParams));
        await PrismNavigationService.NavigateAsync("PurchaseOrderLandingPage", purchaseOrderPageParams);
    }

    public async Task PushSignaturePurchaseOrderPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var signaturePurchaseOrderPageParams = new NavigationParameters()
            .AddEntityItemIdentifierParameters(workOrderIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                signaturePurchaseOrderPageParams.Add(param.Key, param.Value);
            }
        }
        _navigationStack.Push(new NavigationStackItem("SignaturePurchaseOrderPage", signaturePurchaseOrderPageParams));
        await PrismNavigationService.NavigateAsync("SignaturePurchaseOrderPage", signaturePurchaseOrderPageParams);
    }

    public async Task PushSignatureCompanyEquipmentLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var signatureCompanyEquipmentPageParams = new NavigationParameters()
            .AddEntityItemIdentifierParameters(workOrderIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                signatureCompanyEquipmentPageParams.Add(param.Key, param.Value);
            }
        }
        _navigationStack.Push(new NavigationStackItem("SignatureCompanyEquipmentListPage", signatureCompanyEquipmentPageParams));
        await PrismNavigationService.NavigateAsync("SignatureCompanyEquipmentListPage", signatureCompanyEquipmentPageParams);
    }

    /// <summary>
    /// Navigates without pushing a stack entry, so the top entry remains the page beneath and this
    /// page is not part of the saved URL.
    /// </summary>
    public async Task PushAddPurchaseOrderPage(INavigationParameters? navigationParameters = null)
    {
        await PrismNavigationService.NavigateAsync("AddPurchaseOrderPage", navigationParameters);
    }

    /// <summary>
    /// Also untracked on the stack, like PushAddPurchaseOrderPage.
    /// </summary>
    public async Task PushWarehouseItemsPage(INavigationParameters? navigationParameters = null)
    {
        await PrismNavigationService.NavigateAsync("WarehouseItemsPage", navigationParameters);
    }

    public async Task PushEditPurchaseOrderDetailsPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("EditPurchaseOrderDetailsPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("EditPurchaseOrderDetailsPage", navigationParameters);
    }

    public async Task ViewPurchaseOrderItemDetailsPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("ViewPurchaseOrderItemDetailsPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("ViewPurchaseOrderItemDetailsPage", navigationParameters);
    }

    public async Task PushWarehousesListPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("WarehouseListPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("WarehouseListPage", navigationParameters);
    }

    public async Task PushAddOtherChargePage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("AddNewOtherChargePage", navigationParameters));
        await PrismNavigationService.NavigateAsync("AddNewOtherChargePage", navigationParameters);
    }

    public async Task PushAddCompanyEquipmentPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("AddCompanyEquipmentPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("AddCompanyEquipmentPage", navigationParameters);
    }

    public async Task PushEditCompanyEquipmentPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("EditCompanyEquipmentPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("EditCompanyEquipmentPage", navigationParameters);
    }

    public async Task PushPayrollDetailListPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("PayrollDetailListPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("PayrollDetailListPage", navigationParameters);
    }

    public async Task PushCreateNewTimeRecordPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("CreateNewTimeRecordPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("CreateNewTimeRecordPage", navigationParameters);
    }

    /// <summary>
    /// Replaces the current page with EditLaborPage: the top entry is popped if present and the new
    /// one pushed, matching the ../EditLaborPage route. Example: [NavigationMenuFlyout,
    /// LaborLandingPage] becomes [NavigationMenuFlyout, EditLaborPage], and the depth stays at two.
    /// </summary>
    public async Task RemoveCurrentPageAndPushAddLaborPage(EntityItemIdentifier entityItemIdentifier, INavigationParameters? parameters = null)
    {
        var param = new NavigationParameters()
            .AddEntityItemIdentifierParameters(entityItemIdentifier);

        if (parameters != null)
        {
            foreach (var p in parameters)
            {
                param.Add(p.Key, p.Value);
            }
        }

        if (_navigationStack.Any())
        {
            _navigationStack.Pop();
        }
        _navigationStack.Push(new NavigationStackItem("EditLaborPage", param));

        var route = "../EditLaborPage";
        await PrismNavigationService.NavigateAsync(route, param);
    }

    public async Task PushCompanyEquipmentDetailPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("CompanyEquipmentDetailPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("CompanyEquipmentDetailPage", navigationParameters);
    }

    public async Task PushHistoryLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var historyPageParams = new NavigationParameters()
                                .AddEntityItemIdentifierParameters(workOrderIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                historyPageParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("HistoryLandingPage", historyPageParams));
        await PrismNavigationService.NavigateAsync("HistoryLandingPage", historyPageParams);
    }

    public async Task PushCompanyEquipmentLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var companyEquipmentPageParams = new NavigationParameters()
            .AddEntityItemIdentifierParameters(workOrderIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                companyEquipmentPageParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("CompanyEquipmentLandingPage", companyEquipmentPageParams));
        await PrismNavigationService.NavigateAsync("CompanyEquipmentLandingPage", companyEquipmentPageParams);
    }

    public async Task PushTaskListPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var taskPageParams = new NavigationParameters()
                                .AddEntityItemIdentifierParameters(workOrderIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                taskPageParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("TaskListPage", taskPageParams));
        await PrismNavigationService.NavigateAsync("TaskListPage", taskPageParams);
    }

    public async Task PushAddOrEditTaskPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("AddOrEditTaskPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("AddOrEditTaskPage", navigationParameters);
    }

    /// <summary>
    /// Opens EditFormsPage only for a FormsTemplate whose ShowNotYetDownloadedText is false. Null
    /// parameters, a missing template or a template not yet downloaded all lead to the modal
    /// unsupported-preview page, which is not recorded on the stack.
    /// </summary>
    public async Task PushEditFormsPage(INavigationParameters? parameters = null)
    {
        var isDownloaded = false;

        // The key must be FormsTemplate with a FormTemplate value; if TryGetValue fails,
        // isDownloaded stays false.
        if (parameters != null && parameters.TryGetValue("FormsTemplate", out FormTemplate formTemplate))
        {
            isDownloaded = !formTemplate.ShowNotYetDownloadedText;
        }

        if (isDownloaded)
        {
            _navigationStack.Push(new NavigationStackItem("EditFormsPage", parameters));
            await PrismNavigationService.NavigateAsync("EditFormsPage", parameters);
        }
        else
        {
            await PrismNavigationService.NavigateAsync("UnSupportedDocPreviewPage", NavParamHelper.AddModalNav(parameters));
        }
    }

    /// <summary>
    /// Pushes the flyout onto the current stack instead of clearing it as PushLandingPage does.
    /// </summary>
    public async Task PushNavigationMenu()
    {
        _navigationStack.Push(new NavigationStackItem("NavigationMenuFlyout"));
        await PrismNavigationService.NavigateAsync("NavigationMenuFlyout");
    }

    public async Task PushHistoryDetailPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("HistoryDetailPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("HistoryDetailPage", navigationParameters);
    }

    /// <summary>
    /// The caller's viewName serves as both the stack entry's name and the route, so it must name a
    /// page Prism can resolve.
    /// </summary>
    public async Task PushHistoryModuleDetailPage(string viewName, EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var historyModuleDetailParams = new NavigationParameters()
                                .AddEntityItemIdentifierParameters(workOrderIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                historyModuleDetailParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem(viewName, historyModuleDetailParams));
        await PrismNavigationService.NavigateAsync(viewName, historyModuleDetailParams);
    }

    public async Task PushWorkOrderNoteCategory(EntityItemIdentifier noteCategoryIdentifier, INavigationParameters? additionalParameters = null)
    {
        var notePageParams = new NavigationParameters()
                                .AddEntityItemIdentifierParameters(noteCategoryIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                notePageParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("NoteCategoryDetailPage", notePageParams));
        // The entry holds the parameters without the modal flag, which is added only for
        // NavigateAsync.
        await PrismNavigationService.NavigateAsync("NoteCategoryDetailPage", NavParamHelper.AddModalNav(notePageParams));
    }

    public async Task PushPaymentStatusPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("PaymentStatusPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("PaymentStatusPage", navigationParameters);
    }

    public async Task PushSignatureLaborListPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var labourPageParams = new NavigationParameters()
                                        .AddEntityItemIdentifierParameters(workOrderIdentifier);

        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                labourPageParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("SignatureLaborListPage", labourPageParams));
        await PrismNavigationService.NavigateAsync("SignatureLaborListPage", labourPageParams);
    }

    public async Task PushSignatureLaborLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var labourPageParams = new NavigationParameters()
                                        .AddEntityItemIdentifierParameters(workOrderIdentifier);

        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                labourPageParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("LaborLandingPage", labourPageParams));
        await PrismNavigationService.NavigateAsync("LaborLandingPage", labourPageParams);
    }

    public async Task PushSignatureMaterialListPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var materialPageParams = new NavigationParameters()
                                        .AddEntityItemIdentifierParameters(workOrderIdentifier);

        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                materialPageParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("SignatureMaterialListPage", materialPageParams));
        await PrismNavigationService.NavigateAsync("SignatureMaterialListPage", materialPageParams);

    }

    public async Task PushSignatureOtherChargesListPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var otherChargesListPageParams = new NavigationParameters()
            .AddEntityItemIdentifierParameters(workOrderIdentifier);

        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                otherChargesListPageParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("SignatureOtherChargesListPage", otherChargesListPageParams));
        await PrismNavigationService.NavigateAsync("SignatureOtherChargesListPage", otherChargesListPageParams);
    }

    public async Task PushSignatureTaskListPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var taskPageParams = new NavigationParameters()
            .AddEntityItemIdentifierParameters(workOrderIdentifier);

        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                taskPageParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("SignatureTaskListPage", taskPageParams));
        await PrismNavigationService.NavigateAsync("SignatureTaskListPage", taskPageParams);
    }


    public async Task PushViewAdditionalContactsPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var additionalContactParams = new NavigationParameters()
                                .AddEntityItemIdentifierParameters(workOrderIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                additionalContactParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("ViewAdditionalContactsPage", additionalContactParams));
        await PrismNavigationService.NavigateAsync("ViewAdditionalContactsPage", additionalContactParams);
    }

    public async Task PushMakePaymentPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var makePaymentParams = new NavigationParameters()
                                        .AddEntityItemIdentifierParameters(workOrderIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                makePaymentParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("MakePaymentPage", makePaymentParams));
        await PrismNavigationService.NavigateAsync("MakePaymentPage", makePaymentParams);
    }

    /// <summary>
    /// Parameters are required here and go unchanged to both the entry and NavigateAsync.
    /// </summary>
    public async Task PushAssignmentFilters(INavigationParameters navigationParameters)
    {
        _navigationStack.Push(new NavigationStackItem("AssignmentFiltersPage", navigationParameters));

        await PrismNavigationService.NavigateAsync("AssignmentFiltersPage", navigationParameters);
    }

    /// <summary>
    /// Opens WorkOrderDetailPage, optionally in place of the current page and optionally as a full
    /// modal. The stack is updated before navigation starts, and any exception from the navigation
    /// is caught and discarded, so the new entry stays on the stack either way.
    /// </summary>
    public async Task PushWorkOrderDetails(EntityItemIdentifier assignmentIdentifier, INavigationParameters? additionalParameters = null, bool isFullModal = false, bool isDeepLink = false, bool removeCurrentPage = false, bool ShowNextPrevious = false)
    {
        var navigationParameters = new NavigationParameters()
                                        .AddEntityItemIdentifierParameters(assignmentIdentifier);

        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                navigationParameters.Add(param.Key, param.Value);
            }
        }

        // removeCurrentPage drops the current entry too, as the "../" route drops its page.
        if (removeCurrentPage && _navigationStack.Any())
        {
            _navigationStack.Pop();
        }

        _navigationStack.Push(new NavigationStackItem("WorkOrderDetailPage", navigationParameters));

        try
        {
            // The navigation call is run on the main thread through MainThreadHelper.
            await MainThreadHelper.InvokeOnMainThreadAsync(async () =>
            {
                await PrismNavigationService.NavigateAsync(removeCurrentPage ? "../WorkOrderDetailPage" : "WorkOrderDetailPage",
                    isFullModal ? navigationParameters.AddModalNav() : navigationParameters);
            });
        }
        catch (Exception)
        {
        }
    }

    public async Task PushWorkOrderAssignmentsPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var navigationParameters = new NavigationParameters()
                                        .AddEntityItemIdentifierParameters(workOrderIdentifier);

        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                navigationParameters.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem("WorkOrderAssignmentsPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("WorkOrderAssignmentsPage", navigationParameters);
    }

    /// <summary>
    /// As with PushHistoryModuleDetailPage, viewName is both the stack entry and the route.
    /// </summary>
    public async Task PushWorkOrderModuleDetailPage(string viewName, EntityItemIdentifier workOrderIdentifier, INavigationParameters? additionalParameters = null)
    {
        var woModuleDetailParams = new NavigationParameters()
                                .AddEntityItemIdentifierParameters(workOrderIdentifier);
        if (additionalParameters != null)
        {
            foreach (var param in additionalParameters)
            {
                woModuleDetailParams.Add(param.Key, param.Value);
            }
        }

        _navigationStack.Push(new NavigationStackItem(viewName, woModuleDetailParams));
        await PrismNavigationService.NavigateAsync(viewName, woModuleDetailParams);
    }

    public async Task PushWorkOrderTypeListPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("WorkOrderTypePage", navigationParameters));
        await PrismNavigationService.NavigateAsync("WorkOrderTypePage", navigationParameters);
    }

    public async Task PushSelectNewWOStatusPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("SelectNewWOStatusPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("SelectNewWOStatusPage", navigationParameters);
    }

    public async Task PushAddWorkOrderSummaryPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("AddWorkOrderSummaryPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("AddWorkOrderSummaryPage", navigationParameters);
    }

    public async Task PushSyncStatusDetailPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("SyncDownloadStatusDetailPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("SyncDownloadStatusDetailPage", navigationParameters);
    }

    public async Task PushSiteEquipmentSelectionPage(INavigationParameters? navigationParameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("SiteEquipmentSelectionPage", navigationParameters));
        await PrismNavigationService.NavigateAsync("SiteEquipmentSelectionPage", navigationParameters);
    }

    /// <summary>
    /// The entry stores the parameters as given; the modal flag goes only to NavigateAsync.
    /// </summary>
    public async Task PushAddFilesPage(INavigationParameters? parameters = null)
    {
        _navigationStack.Push(new NavigationStackItem("AddFilesListPage", parameters));
        await PrismNavigationService.NavigateAsync("AddFilesListPage", NavParamHelper.AddModalNav(parameters));
    }
}
