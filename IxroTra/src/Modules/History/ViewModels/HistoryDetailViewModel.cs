/*
 * Backs a read-only history detail page for one work order. Navigation parameters supply the ids,
 * and a background load then fetches the work order, its technicians, its notes and the count of
 * each section. Permission flags combined with those counts decide which child sections are shown.
 * Initialize handles the first arrival and OnNavigatedTo reloads on back navigation; both
 * subscribe to the deleted-work-order event, which OnNavigatedFrom drops. Sync events for the same
 * job site refresh only the section named by the sync key, and the shared CanNavigate flag stops a
 * second tap while a push or dial is running.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Devices;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;
using System.Windows.Input;
using WorkOrder = IxroTra.Models.WorkOrder;

namespace IxroTra.Modules.History.ViewModels;

public partial class HistoryDetailViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
  private DelegateCommand<string>? _openDialerCommand;
  /// <summary>
  /// Private to this view model and never cancelled in it; its token goes to the service calls and
  /// the background pull, and Dispose releases it.
  /// </summary>
  private readonly CancellationTokenSource _cts = new();
  /// <summary>
  /// Created lazily on first access and reused afterwards; the string parameter is the number
  /// handed to the phone dialer.
  /// </summary>
  public DelegateCommand<string> OpenDialerCommand => _openDialerCommand ??= new DelegateCommand<string>(DoOpenDialer);
  private DelegateCommand<string>? _navigateRecordDetailsCommand;

  /// <summary>
  /// The command parameter is the view name of the child page to push; NavigateToDetails logs its
  /// own exceptions, so the lambda needs no try block.
  /// </summary>
  public ICommand NavigateRecordDetailsCommand => _navigateRecordDetailsCommand ??= new DelegateCommand<string>(async (viewName) => await NavigateToDetails(viewName));

  [ObservableProperty]
  public string workOrderCode;

  [ObservableProperty]
  public Guid workOrderId;

  [ObservableProperty]
  public Guid parentWorkOrderId;

  /// <summary>
  /// Set to true only during a new navigation on Android or iOS; on any other platform it keeps its
  /// default of false.
  /// </summary>
  [ObservableProperty]
  public bool canCall;

  [ObservableProperty]
  public bool isLoggedInTechHasAssignments;

  [ObservableProperty]
  public WorkOrder workOrder;

  [ObservableProperty]
  public List<Technician> techList;

  [ObservableProperty]
  public List<Note> notesList;

  [ObservableProperty]
  public bool isNoteExists;

  [ObservableProperty]
  public string summaryNote;

  /// <summary>
  /// Sum of HoursWorked over labor rows whose PayType is not "EU"; it is 0 when the work order or
  /// its Labors list is null.
  /// </summary>
  [ObservableProperty]
  public double laborHours;

  /// <summary>
  /// Sum of CompanyEquipmentHours over labor rows whose PayType matches none of the four rate codes
  /// below.
  /// </summary>
  [ObservableProperty]
  public decimal companyEquipmentHours;

  [ObservableProperty]
  public int laborCount;

  [ObservableProperty]
  public int notesCount;

  [ObservableProperty]
  public int otherChargesCount;

  [ObservableProperty]
  public int imagesCount;

  [ObservableProperty]
  public int purchaseOrdersCount;

  [ObservableProperty]
  public int materialsCount;

  [ObservableProperty]
  public int companyEquipmentsCount;

  [ObservableProperty]
  public int tasksCount;

  [ObservableProperty]
  public int customItemsCount;

  [ObservableProperty]
  public bool canViewLabors;

  [ObservableProperty]
  public bool canViewMaterials;

  [ObservableProperty]
  public bool canViewPurchaseOrders;

  [ObservableProperty]
  public bool canViewOtherCharges;

  [ObservableProperty]
  public bool canViewDocuments;

  [ObservableProperty]
  public bool canViewTasks;

  [ObservableProperty]
  public bool canViewNotes;

  [ObservableProperty]
  public bool canViewCompanyEquipment;

  [ObservableProperty]
  public bool canViewCustomItems;

  [ObservableProperty]
  public string jobSiteCode;

  public IConnectionService ConnectionService { get; set; }

  public IWorkOrderService WorkOrderService { get; set; }

  public IAssignmentService AssignmentService { get; set; }

  /// <summary>
  /// Pay-type codes for the four labor rates; any labor row matching none of them is treated as
  /// company equipment when the hours and counts are computed.
  /// </summary>
  public string Regular = "R";
  public string OverTime = "O";
  public string DoubleTime = "D";
  public string SpecialRate = "SR";

  public HistoryDetailViewModel(ISyncManager syncManager,
                                INetworkConnectivityService networkConnectivityService,
                                IConnectionService connectionService,
                                IAppSettingService appSettingService,
                                IWorkOrderService workOrderService,
                                IAssignmentService assignmentService,
                                INavigationService navigationService,
                                ITeamNavigationService teamNavigationService,
                                IEventAggregator eventAggregator,
                                INavigationMenuViewModel navigationMenuViewModel,
                                ILogger logger,
                                IAlertPopupService alertPopupService) : base(navigationService,
                                                          teamNavigationService,
                                                          eventAggregator,
                                                          navigationMenuViewModel, 
                                                          logger,
                                                          appSettingService,
                                                          alertPopupService,
                                                          syncManager)
  {
    // The services are kept on settable properties so that Dispose can null them.
    NetworkConnectivityService = networkConnectivityService;
    ConnectionService = connectionService;
    WorkOrderService = workOrderService;
    AssignmentService = assignmentService;
  }

  public override async void Initialize(INavigationParameters parameters)
  {
    base.Initialize(parameters);
    CanNavigate = true;
    // The filter passes only when the deleted work order's Id equals ParentWorkOrderId and
    // CanRaisePopup is true; the handler runs on the UI thread and is held strongly until
    // OnNavigatedFrom unsubscribes it.
    EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder => deletedWorkOrder?.Id == ParentWorkOrderId && CanRaisePopup);
    try
    {
      // The load runs off the UI thread; if NavigationToken is already cancelled, the awaited task
      // throws TaskCanceledException, which the catch below logs.
      await Task.Run(async () =>
      {
        // Only a new navigation reads the parameters; any other arrival keeps the ids already set
        // and just reloads.
        if (IsNewNavigation(parameters))
        {
          WorkOrderId = parameters.GetParameter<Guid>("WorkOrderId");
          ParentWorkOrderId = parameters.GetParameter<Guid>("ParentItemId");
          WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");

          switch (DeviceInfo.Platform)
          {
            case DevicePlatform when DevicePlatform.Android.Equals(DeviceInfo.Platform) || DevicePlatform.iOS.Equals(DeviceInfo.Platform):
              CanCall = true;
              break;
          }

          // Checks whether the logged-in technician's code has an assignment on this work order.
          IsLoggedInTechHasAssignments = AssignmentService.IsTechnicianHasAssignment(AppSettingService.LoggedInTechnicianCode, WorkOrderId);
        }
        await InitializeRecord(_cts.Token);
      }, NavigationToken.Token);
    }
    catch (TaskCanceledException e)
    {
      Logger.Log($"Task cancelled on {nameof(HistoryDetailViewModel)} - {nameof(Initialize)} - {e.Message}");
    };
  }

  public override async void OnNavigatedTo(INavigationParameters parameters)
  {
    base.OnNavigatedTo(parameters);
    // Only back navigation reloads here, because the forward arrival is handled by Initialize.
    if (parameters != null && IsBackNavigation(parameters))
    {
      // Resets the flag that NavigateToDetails leaves false after pushing a child page, so the
      // sections can be opened again.
      CanNavigate = true;
      EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder => deletedWorkOrder?.Id == ParentWorkOrderId && CanRaisePopup);
      try
      {
        await Task.Run(async () =>
        {
          await InitializeRecord(_cts.Token);
        }, NavigationToken.Token);
      }
      catch (TaskCanceledException e)
      {
        Logger.Log($"Task cancelled on {nameof(HistoryDetailViewModel)} - {nameof(OnNavigatedTo)} - {e.Message}");
      }
    }
  }

  public override void OnNavigatedFrom(INavigationParameters parameters)
  {
    base.OnNavigatedFrom(parameters);
    // Drops the deletion handler so no popup is raised for this page while it is not the current
    // one.
    EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
  }

  protected override void AddEventSubscriptions(IEventSubscriber subscriber)
  {
    base.AddEventSubscriptions(subscriber);
    // Every history sync success reaches TryUpdateFromSyncChange, which then ignores payloads for
    // other job sites.
    subscriber.Subscribe<HistorySyncSuccessfulEvent, SiteSyncPayload>(async syncPayload => await TryUpdateFromSyncChange(syncPayload));
  }

  private async Task InitializeRecord(CancellationToken token)
  {
    try
    {
      // The work order may be null; the null-conditional reads below then give a null JobSiteCode,
      // the placeholder summary and zero hours instead of throwing.
      WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId).ConfigureAwait(false);
      JobSiteCode = WorkOrder?.JobSiteId;

      var techList = await AssignmentService.GetAllTechniciansWithAssignmentAsync(WorkOrderId);
      // Keeps the first row per technician code, puts the logged-in technician first, then sorts
      // by name: for Ann (T2), Bob (T1, logged in) and Cal (T3) the order is Bob, Ann, Cal.
      TechList = techList.DistinctBy(u => u.TechnicianCode).OrderBy(t => t.TechnicianCode == AppSettingService.LoggedInTechnicianCode ? 0 : 1).ThenBy(t => t.TechnicianName).ToList();

      var notesList = await WorkOrderService.GetNotesAsync(WorkOrderId, token);
      // Select rewrites NoteRichText on the returned note objects themselves; notes whose parsed
      // text is empty are dropped, and the rest are sorted by category, ignoring case.
      NotesList =
        notesList.Select(n =>
        {
          n.NoteRichText = HtmlAgilityHelper.ParseWorkOrderNotesUsingHtmlAgility(n.NoteRichText);
          return n;
        })
          .Where(n => !string.IsNullOrEmpty(n.NoteRichText)).OrderBy(notes => notes.NoteCategory, StringComparer.OrdinalIgnoreCase).ToList();

      IsNoteExists = NotesList.Count > 0;

      SummaryNote = string.IsNullOrEmpty(WorkOrder?.SummaryNote)
                              ? WorkOrderLocalization.NoSummaryPlaceHolder
                              : WorkOrder?.SummaryNote;

      // Example: rows R 4h, O 2h and EU 3h give 6, because the EU row is excluded.
      LaborHours = WorkOrder?.Labors?.Where(l => l.PayType != "EU").Sum(l => l.HoursWorked) ?? 0;

      LaborCount = NotesCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderLaborsCount(WorkOrderId, token).ConfigureAwait(false));
      // Each section count comes from its own service call and is converted with Convert.ToInt32;
      // any exception jumps to the catch, so later counts and the view flags keep their earlier
      // values.
      NotesCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderNotesCount(WorkOrderId, token).ConfigureAwait(false));
      ImagesCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderDocumentsCount(WorkOrderId, token).ConfigureAwait(false));
      MaterialsCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderMaterialsCount(WorkOrderId, token).ConfigureAwait(false));
      PurchaseOrdersCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderPurchaseOrdersCount(WorkOrderId, token).ConfigureAwait(false));
      OtherChargesCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderOtherChargesCount(WorkOrderId, token).ConfigureAwait(false));

      // Example: for rows R, O and EU, where the EU row has 3 equipment hours, only the EU row is
      // kept, giving CompanyEquipmentHours 3 and CompanyEquipmentsCount 1.
      var labors = WorkOrder?.Labors?.Where(l => l.PayType != Regular && l.PayType != OverTime && l.PayType != DoubleTime && l.PayType != SpecialRate).ToList();
      CompanyEquipmentHours = labors != null ? labors.Sum(c => c.CompanyEquipmentHours) : 0;
      CompanyEquipmentsCount = labors != null ? labors.Count : 0;

      TasksCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderTasksCount(WorkOrderId, token).ConfigureAwait(false));
      CustomItemsCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderCustomItemsCount(WorkOrderId, _cts.Token).ConfigureAwait(false));

      // Must run after all the counts are set, since each flag except notes depends on its count.
      UpdateViewChildModules();

      // Fire-and-forget pull scoped to this work order's id under its job site; it is not awaited,
      // so the page shows local data at once, and its exceptions are not observed here.
      _ = Task.Run(() => SyncManager.StartHistoryBackgroundPull<WorkOrder>(false,
                                                                           new EntityItemIdentifier
                                                                           {
                                                                             ParentId = JobSiteCode,
                                                                             ParentItemType = EntityItemType.JobSite,
                                                                             ItemType = EntityItemType.WorkOrderHistory
                                                                           },
                                                                           false,
                                                                           new List<string> { WorkOrderId.ToString() }), token);
    }
    catch (Exception e)
    {
      // Errors are only logged, and whatever properties were already set stay visible.
      Logger.Log($"Exception in {nameof(HistoryDetailViewModel)} - {nameof(InitializeRecord)} - {e.Message}");
    }
  }

  private void UpdateViewChildModules()
  {
    // Notes need only the permission; every other section also needs a count above zero, and
    // company equipment is gated by the labor permission.
    CanViewNotes = UserPermission.CanViewNotes;
    CanViewLabors = UserPermission.CanViewLabor && LaborCount > 0;
    CanViewMaterials = UserPermission.CanViewMaterial && MaterialsCount > 0;
    CanViewOtherCharges = UserPermission.CanViewOtherCharges && OtherChargesCount > 0;
    CanViewPurchaseOrders = UserPermission.CanViewPO && PurchaseOrdersCount > 0;
    CanViewDocuments = UserPermission.CanViewImages && ImagesCount > 0;
    CanViewCompanyEquipment = UserPermission.CanViewLabor && CompanyEquipmentsCount > 0;
    CanViewTasks = UserPermission.CanViewTasks && TasksCount > 0;
    CanViewCustomItems = UserPermission.CanViewCustomItems && CustomItemsCount > 0;
  }

  private async Task TryUpdateFromSyncChange(SiteSyncPayload syncPayload)
  {
    try
    {
      // A payload with an empty Id never matches, and payloads for other job sites are ignored.
      if (!string.IsNullOrEmpty(syncPayload.Id) && syncPayload.Id == JobSiteCode)
      {
        // Each key refreshes only its own count and view flag; keys not listed here do nothing.
        switch (syncPayload.SyncKey)
        {
          case SiteSyncKey.WorkOrders:
            WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId, _cts.Token).ConfigureAwait(false);
            // LaborHours is recomputed only when the reload returns a work order; on null it keeps
            // its previous value.
            if (WorkOrder != null)
              LaborHours = WorkOrder.Labors?.Where(l => l.PayType != "EU").Sum(l => l.HoursWorked) ?? 0.0;

            LaborCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderLaborsCount(WorkOrderId, _cts.Token).ConfigureAwait(false));
            CanViewLabors = UserPermission.CanViewLabor && LaborCount > 0;

            // Same split as in InitializeRecord: rows with none of the four rate codes count as
            // company equipment.
            var labors = WorkOrder?.Labors?.Where(l => l.PayType != Regular && l.PayType != OverTime && l.PayType != DoubleTime && l.PayType != SpecialRate).ToList();
            CompanyEquipmentHours = labors != null ? labors.Sum(c => c.CompanyEquipmentHours) : 0;
            CompanyEquipmentsCount = labors != null ? labors.Count : 0;
            CanViewCompanyEquipment = UserPermission.CanViewLabor && CompanyEquipmentsCount > 0;
            break;
          case SiteSyncKey.Documents:
            ImagesCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderDocumentsCount(WorkOrderId, _cts.Token).ConfigureAwait(false));
            CanViewDocuments = UserPermission.CanViewImages && ImagesCount > 0;
            break;
          case SiteSyncKey.OtherCharges:
            OtherChargesCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderOtherChargesCount(WorkOrderId, _cts.Token).ConfigureAwait(false));
            CanViewOtherCharges = UserPermission.CanViewOtherCharges && OtherChargesCount > 0;
            break;
          case SiteSyncKey.Notes:
            var notes = await WorkOrderService.GetNotesAsync(WorkOrderId, _cts.Token);
            // Notes are parsed and filtered as in InitializeRecord, but this refresh keeps the
            // order returned by GetNotesAsync.
            NotesList =
              notes.Select(n =>
                           {
                             n.NoteRichText = HtmlAgilityHelper.ParseWorkOrderNotesUsingHtmlAgility(n.NoteRichText);
                             return n;
                           })
                   .Where(n => !string.IsNullOrEmpty(n.NoteRichText))
                   .ToList();
            IsNoteExists = NotesList.Count > 0;
            break;
          case SiteSyncKey.Materials:
            MaterialsCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderMaterialsCount(WorkOrderId, _cts.Token).ConfigureAwait(false));
            CanViewMaterials = UserPermission.CanViewMaterial && MaterialsCount > 0;
            break;
          case SiteSyncKey.PurchaseOrders:
            PurchaseOrdersCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderPurchaseOrdersCount(WorkOrderId, _cts.Token).ConfigureAwait(false));
            CanViewPurchaseOrders = UserPermission.CanViewPO && PurchaseOrdersCount > 0;
            break;
          case SiteSyncKey.Tasks:
            TasksCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderTasksCount(WorkOrderId, _cts.Token).ConfigureAwait(false));
            CanViewTasks = UserPermission.CanViewTasks && TasksCount > 0;
            break;
          case SiteSyncKey.CustomItems:
            CustomItemsCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderCustomItemsCount(WorkOrderId, _cts.Token).ConfigureAwait(false));
            CanViewCustomItems = UserPermission.CanViewCustomItems && CustomItemsCount > 0;
            break;
        }
      }
    }
    catch (Exception e)
    {
      Logger.Log($"Exception in {nameof(HistoryDetailViewModel)} - {nameof(TryUpdateFromSyncChange)} - {e.Message}");
    }
  }

  private async Task NavigateToDetails(string viewName)
  {
    try
    {
      // The flag blocks repeated taps; after a push it stays false until a back navigation in
      // OnNavigatedTo sets it to true again.
      if (CanNavigate)
      {
        CanNavigate = false;

        // The child page receives the work order id as the identifier, plus the code and a
        // HistoryNavigation flag as parameters.
        var workOrderIdentifier = new EntityItemIdentifier
        {
          ItemId = WorkOrderId.ToString(),
          ItemType = EntityItemType.WorkOrder
        };
        INavigationParameters navParams = new NavigationParameters
        {
          { "WorkOrderCode", WorkOrderCode },
          { "HistoryNavigation", true }
        };

        await TeamNavigationService.PushHistoryModuleDetailPage(viewName, workOrderIdentifier, navParams);
      }
    }
    catch (Exception e)
    {
      Logger.Log($"Exception in {nameof(HistoryDetailViewModel)} - {nameof(NavigateToDetails)} - {e.Message}");
    }
  }

  private void DoOpenDialer(string contactNumber)
  {
    // Shares the same guard as navigation; it is set to true again after the dial attempt, whether
    // or not dialing succeeded.
    if (CanNavigate)
    {
      CanNavigate = false;

      switch (DeviceInfo.Platform)
      {
        // On platforms other than Android and iOS, no dialer is opened and the flag is simply
        // restored.
        case DevicePlatform when DevicePlatform.Android.Equals(DeviceInfo.Platform) || DevicePlatform.iOS.Equals(DeviceInfo.Platform):
          try
          {
            // PhoneDialer.Open throws ArgumentNullException for a null or empty number; every
            // failure is logged rather than shown.
            PhoneDialer.Open(contactNumber);
          }
          catch (ArgumentNullException anEx)
          {
            Logger.Log("Failed to call: " + anEx.Message);
          }
          catch (FeatureNotSupportedException ex)
          {
            // Phone Dialer is not supported on this device.
            Logger.Log("Failed to call: " + ex.Message);
          }
          catch (Exception ex)
          {
            // Other error has occurred.
            Logger.Log("Failed to call: " + ex.Message);
          }
          break;
      }

      CanNavigate = true;
    }
  }

  public override void Dispose()
  {
    base.Dispose();
    // Releases the token source and clears references to data and services.
    _cts.Dispose();
    WorkOrder = null!;
    TechList = null!;
    NotesList = null!;
    NetworkConnectivityService = null!;
    ConnectionService = null!;
    WorkOrderService = null!;
    AssignmentService = null!;
  }
}
