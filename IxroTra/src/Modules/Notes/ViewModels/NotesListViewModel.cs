/*
 * Shows the notes of one work order, named by navigation parameters, and keeps the list current.
 * Initialize reads the work order code, id and history flag, starts a background pull of that
 * order's notes and builds the list. The list is built again after back navigation or a note sync
 * event for this order. GetCurrentItems reads the notes from NotesService, sorts them by category
 * and sets the message shown for an empty list. Tapping a row pushes the category page with the
 * work order context.
 */
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Extensions;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;

namespace IxroTra.Modules.Notes.ViewModels;

/// <summary>
/// Lists the note categories of one work order (NotesListPage); tapping one opens it in
/// NoteCategoryDetailPage.
/// </summary>
public partial class NotesListViewModel : ItemListViewModelBase<Note, NoteCategoryItemViewModel, ITeamNavigationService>
{
    /// <summary>
    /// Message shown for an empty list. It is set whenever the list comes back empty and cleared
    /// when notes exist.
    /// </summary>
    [ObservableProperty]
    private string _emptyNotesText;

    [ObservableProperty]
    private string _navigationSubTitle;

    [ObservableProperty]
    private string _workOrderCode;

    /// <summary>
    /// Taken from the "ItemId" parameter. It keys the pull, the service query and the sync-event
    /// filter.
    /// </summary>
    [ObservableProperty]
    private Guid _workOrderId;

    /// <summary>
    /// False unless the parameter is present and true. It is passed on when a category is opened.
    /// </summary>
    [ObservableProperty]
    private bool _historyNavigation;

    public INotesService NotesService { get; }

    public ISyncInfoService SyncInfoService { get; }

    public IConnectionService ConnectionService { get; }

    protected override Type SyncingContentType => typeof(Note);

    public NotesListViewModel(INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAppSettingService appSettingService,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager,
        IConnectionService connectionService,
        INotesService notesService,
        ISyncInfoService syncInfoService)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        NotesService = notesService;
        SyncInfoService = syncInfoService;
        ConnectionService = connectionService;
    }

    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        // Reset so that a row can be opened again.
        CanNavigate = true;
        try
        {
            // The work runs on the thread pool. Cancelling through Cts surfaces as
            // OperationCanceledException, which is logged below.
            await Task.Run(async () =>
            {
                // Parameters are read only on a new navigation; otherwise the previous work order
                // id is kept for the pull and the list.
                if (IsNewNavigation(parameters) && parameters is not null)
                {
                    WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                    // The subtitle is the localized work order label, a colon and the code. It is
                    // left unset when no code was passed.
                    if (WorkOrderCode is not null)
                        NavigationSubTitle = $"{WorkOrderLocalization.WorkOrder}: {WorkOrderCode}";
                    WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                    // Checking ContainsKey first makes a missing key give false.
                    HistoryNavigation = parameters.ContainsKey("HistoryNavigation") && parameters.GetParameter<bool>("HistoryNavigation");
                }

                // The local list is built right after starting the pull. The
                // NoteSyncSuccessfulEvent subscription refreshes it once a sync completes.
                StartPull();
                await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
            });
        }
        catch (OperationCanceledException ex)
        {
            Logger.Log($"Task cancelled on {nameof(NotesListViewModel)} - {nameof(Initialize)} - {ex.Message}");
        }
    }

    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);

        // Coming back from a note category refreshes the list, which may hold an edited note.
        if (parameters is not null && IsBackNavigation(parameters))
        {
            CanNavigate = true;
            try
            {
                await UpdateListAsync("Back navigation", SyncingContentType, Cts.Token);
            }
            catch (OperationCanceledException ex)
            {
                Logger.Log($"Task cancelled on {nameof(NotesListViewModel)} - {nameof(OnNavigatedTo)} - {ex.Message}");
            }
        }
    }

    /// <summary>
    /// Notes are pulled for the work order, with the work order id as the only filter.
    /// </summary>
    private void StartPull()
    {
        // Names notes whose parent is this work order. ParentId is the Guid's string form and is
        // reused as the single filter value.
        var identifier = new EntityItemIdentifier { ParentId = WorkOrderId.ToString(), ParentItemType = EntityItemType.WorkOrder, ItemType = EntityItemType.Note };
        SyncManager.StartBackgroundPull<Note>(false, identifier, true, new List<string> { identifier.ParentId });
    }

    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);

        // Each note sync success event goes through TryUpdateFromSuccessfulSync, which filters it
        // by work order id.
        subscriber.Subscribe<NoteSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
            await TryUpdateFromSuccessfulSync(syncPayload));
    }

    private async Task TryUpdateFromSuccessfulSync(WorkOrderSyncPayload syncPayload)
    {
        // An empty Id covers every work order.
        if (syncPayload.Id == WorkOrderId || syncPayload.Id == Guid.Empty)
            await UpdateListAsync("Notes Sync Completed", SyncingContentType, Cts.Token);
    }

    protected override async Task<List<Note>> GetCurrentItems(CancellationToken ct)
    {
        var notes = await NotesService.GetNotesAsync(WorkOrderId, ct);
        // A null and an empty result are handled the same way.
        if (notes.IsNullOrEmpty())
        {
            var identifier = new EntityItemIdentifier { ItemType = EntityItemType.Note, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
            // A stored last-sync time means this order's notes were pulled at least once.
            var isNoteSynced = await SyncInfoService.GetLastSyncedTimeForEntity(identifier) is not null;
            // Only an offline device that never synced this order's notes is told the data is
            // incomplete.
            EmptyNotesText = ConnectionService.IsOnline() || AppSettingService.AppInDemoMode || isNoteSynced
                ? IxroTraLocalization.NoNoteDataToDownload
                : IxroTraLocalization.IncompleteDataDownload;
            // An empty list is returned rather than null.
            return new List<Note>();
        }

        EmptyNotesText = string.Empty;
        // Case-insensitive ordinal sort. For example, "safety", "General", "labor" become
        // "General", "labor", "safety". Equal categories keep the service's order because OrderBy
        // is stable.
        return notes.OrderBy(n => n.NoteCategory, StringComparer.OrdinalIgnoreCase).ToList();
    }

    protected override NoteCategoryItemViewModel CreateItemViewModel(Note item)
        => new NoteCategoryItemViewModel(item);

    /// <summary>
    /// Rows match entities by note id. A null entity never matches, because a Guid compared with a
    /// null Guid? is false.
    /// </summary>
    protected override bool IsEntityEqualToEntityViewModel(NoteCategoryItemViewModel vmItem, Note entity)
        => vmItem.NoteId == entity?.NoteId;

    protected override async Task<Note> NavigateToDetailAsync(NoteCategoryItemViewModel itemDetail)
    {
        // The note itself is identified by the EntityItemIdentifier built from it; these
        // parameters only carry the work order context.
        var navigationParameters = new NavigationParameters
        {
            { "WorkOrderCode", WorkOrderCode },
            { "WorkOrderId", WorkOrderId },
            { "HistoryNavigation", HistoryNavigation }
        };
        await TeamNavigationService.PushWorkOrderNoteCategory(new EntityItemIdentifier(itemDetail.Note), navigationParameters);
        // The tapped note is returned as given, with no reload.
        return itemDetail.Note;
    }
}
