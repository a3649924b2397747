/*
 * Shows a selected pay period as one row per calendar day, each with that day's pay types and
 * hours, plus hours per pay type and a grand total for the period. Initialize, and OnNavigatedTo
 * when coming back, start background push and pull jobs without waiting for them and then call
 * LoadPayPeriod. LoadPayPeriod rebuilds the period list, settles the selection and the title, then
 * calls UpdateListAsync. UpdateListAsync loads that period's labor and pre-time cards into
 * LaborsInSelectedPayPeriod and PreTimeCards before the base refresh runs, and GetCurrentItems
 * builds the day rows from those two collections. Sync-success events re-run either the whole load
 * or only the list refresh.
 */
using IxroTra.Modules.Timekeeping.Models;
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Extensions;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;
using Command = Microsoft.Maui.Controls.Command;
using ILogger = IxroTra.Commons.Interface.Logger.ILogger;

namespace IxroTra.Modules.Timekeeping.ViewModels;

public partial class PayrollListViewModel : ItemListViewModelBase<Commons.Models.Timekeeping, PayrollListItemCellViewModel, ITeamNavigationService>
{
    /// <summary>
    /// Replaced with a new collection on every LoadPayPeriod that finds periods;
    /// HandleOpenPayrollDetail also searches it for the "OtherPayPeriod" parameter.
    /// </summary>
    [ObservableProperty]
    public ObservableCollection<PayPeriod> payPeriodCollection;

    /// <summary>
    /// Sum of the per-pay-type rows in PayTypesDetailList, so labor hours and pre-time-card hours
    /// are both counted.
    /// </summary>
    [ObservableProperty]
    public double totalHrsInSelectedPayPeriod;

    /// <summary>
    /// When false, GetCurrentItems leaves out Saturday and Sunday rows. UpdateListAsync recomputes
    /// it from the data on every refresh, and ShowOrHideWeekEnd flips it.
    /// </summary>
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(ShowOrHideWeekEndButtonText))]
    public bool isWeekEndShown;

    /// <summary>
    /// Set to true once any pay period is loaded; nothing in this class sets it back to false.
    /// </summary>
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(PayPeriodCollection))]
    public bool showTitleChangeDropdown;

    private IRelayCommand<PayPeriod> _selectPayPeriodCommand;
    private IRelayCommand<PayrollListItemCellViewModel> _navigateToPayrollDetailCommand;
    private IRelayCommand _resyncCommand;

    private ICommand _showOrHideWeekEndCommand;
    private ICommand _changeTitleDropdownCommand;

    [ObservableProperty]
    public ObservableCollection<PayTypeDetail> payTypesDetailList;

    /// <summary>
    /// Null until LoadPayPeriod finds periods or Initialize receives one through the
    /// "SelectedPayPeriod" parameter.
    /// </summary>
    [ObservableProperty][NotifyPropertyChangedFor(nameof(NavigationBarTitle))]
    public PayPeriod selectedPayPeriod;

    [ObservableProperty]
    public string navigationBarTitle;

    [ObservableProperty]
    public bool isPayPeriodSelectionShown;

    public IPayPeriodService PayPeriodService { get; }

    public ILaborService LaborService { get; }

    public string ShowOrHideWeekEndButtonText => IsWeekEndShown ? TimekeepingLocalization.HideWeekEnd : TimekeepingLocalization.ShowWeekEnd;

    /// <summary>
    /// All commands are created lazily on first access and then reused.
    /// </summary>
    public ICommand ShowOrHideWeekEndCommand =>
        _showOrHideWeekEndCommand ??= new Command(async () => await ShowOrHideWeekEnd());

    public ICommand ChangeTitleDropdownCommand =>
        _changeTitleDropdownCommand ??= new Command(ShowOrHidePayPeriodSelectionList);

    public IRelayCommand<PayPeriod> SelectPayPeriodCommand =>
        _selectPayPeriodCommand ??= new RelayCommand<PayPeriod>(async payPeriod => await SelectPayPeriod(payPeriod));

    public IRelayCommand<PayrollListItemCellViewModel> NavigateToPayrollDetailsCommand =>
        _navigateToPayrollDetailCommand??= new RelayCommand<PayrollListItemCellViewModel>(async viewModel => await HandleOpenPayrollDetail(viewModel));

    public IRelayCommand ResyncCommand => _resyncCommand ?? (_resyncCommand = new RelayCommand(async () => await ReSyncTimekeepingData()));

    /// <summary>
    /// Null until the first UpdateListAsync; GetCurrentItems filters it directly, so it has to be
    /// loaded before a row build.
    /// </summary>
    public IEnumerable<Labor> LaborsInSelectedPayPeriod { get; set; }

    public IEnumerable<PreTimeCard> PreTimeCards { get; set; }

    public PayrollListViewModel(INavigationService navigationService, ITeamNavigationService teamNavigationService, IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger, IPayPeriodService payperiodservice, ILaborService laborservice, IAppSettingService appSettingService, IAlertPopupService alertPopupService, ISyncManager syncManager) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        navigationMenuViewModel.SelectedMenu = IxroTraLocalization.HamburgerMenu_Timekeeping;
        
        PayPeriodService = payperiodservice;
        LaborService = laborservice;
    }

    public override void OnNavigatedFrom(INavigationParameters parameters)
    {
        EventAggregator.GetEvent<PayPeriodSyncSuccessfulEvent>().Unsubscribe(async (syncKey) => await TryUpdateFromSyncChange(syncKey));
        EventAggregator.GetEvent<PayTypeSyncSuccessfulEvent>().Unsubscribe(async (syncKey) => await TryUpdateFromSyncChange(syncKey));
        EventAggregator.GetEvent<TimekeepingSyncSuccessfulEvent>().Unsubscribe(async (payPeriod) => await TryUpdateFromSyncChange(payPeriod));

        base.OnNavigatedFrom(parameters);
    }

    /// <summary>
    /// Only back navigation reloads here; the first arrival is handled by Initialize. CanNavigate
    /// is re-enabled because HandleOpenPayrollDetail disables it before pushing the detail page.
    /// </summary>
    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);
        if (parameters != null && IsBackNavigation(parameters))
        {
            try
            {
                // The work runs off the UI thread under NavigationToken; a cancelled token ends up
                // in the TaskCanceledException handler, which only logs.
                await Task.Run(async () =>
                {
                    CanNavigate = true;
                    // Sync jobs are started without being awaited, so LoadPayPeriod reads whatever
                    // is stored locally right away; the sync-success subscriptions refresh the
                    // page again when those jobs finish.
                    _ = Task.Run(() =>
                    {
                        SyncManager.StartBackgroundPush(true);
                        SyncManager.StartBackgroundPull<PayType>(false, new EntityItemIdentifier { ItemType = EntityItemType.PayType }, false);
                        SyncManager.StartBackgroundPull<PayPeriod>(false, new EntityItemIdentifier { ItemType = EntityItemType.PayPeriod }, false);
                    });

                    await LoadPayPeriod();
                }, 
                    NavigationToken.Token);
            }
            catch (TaskCanceledException ex)
            {
                Logger.Log($"Task cancelled on {nameof(PayrollListViewModel)} - {nameof(OnNavigatedTo)} - {ex.Message}");
            }
        }
    }

    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        try
        {
            await Task.Run(async () =>
            {
              CanNavigate = true;
              if (parameters != null)
              {
                  if (IsNewNavigation(parameters) is true)
                  {
                      IsWeekEndShown = false;
                  }
                  else
                  {
                      // The key matches nameof(SelectedPayPeriod), the key HandleOpenPayrollDetail
                      // puts into the parameters for the detail page.
                      if (parameters.Any(p => p.Key == "SelectedPayPeriod")
                          && parameters.TryGetValue<PayPeriod>("SelectedPayPeriod", out var payPeriod))
                      {
                          SelectedPayPeriod = payPeriod;
                      }
                  }
              }
              _ = Task.Run(() =>
              {
                  SyncManager.StartBackgroundPush(true);
                  SyncManager.StartBackgroundPull<PayType>(false, new EntityItemIdentifier { ItemType = EntityItemType.PayType }, false);
                  SyncManager.StartBackgroundPull<PayPeriod>(false, new EntityItemIdentifier { ItemType = EntityItemType.PayPeriod }, false);
              });
              await LoadPayPeriod();
            }, 
                NavigationToken.Token);
        }
        catch (TaskCanceledException ex)
        {
            Logger.Log($"Task cancelled on {nameof(PayrollListViewModel)} - {nameof(Initialize)} - {ex.Message}");
        }
    }

    private async Task LoadPayPeriod()
    {
        // ConfigureAwait(false) lets the remainder, including the property updates, continue on a
        // thread-pool thread.
        var currentPayPeriod = await PayPeriodService.GetAllPayPeriodsAsync().ConfigureAwait(false);

        // The period list is always rebuilt. A period passed in through navigation parameters is
        // kept and not replaced by the first one.
        if (currentPayPeriod.Any())
        {
            ShowTitleChangeDropdown = true;
            PayPeriodCollection = new ObservableCollection<PayPeriod>(currentPayPeriod);
            foreach(PayPeriod period in PayPeriodCollection){
                // A labor pull is started for every period, not only the selected one, so
                // switching periods later can find labor already stored.
                SyncManager.StartBackgroundPull<Labor, PayPeriod>(period, false);
            }
            // The kept period is swapped for its entry in the new list, so timekeeping syncs for it
            // still match; otherwise the first period returned becomes the default selection.
            SelectedPayPeriod = PayPeriodCollection.FirstOrDefault(p => p.StartPayPeriodDateTime == SelectedPayPeriod?.StartPayPeriodDateTime && p.EndPayPeriodDateTime == SelectedPayPeriod?.EndPayPeriodDateTime) ?? PayPeriodCollection.FirstOrDefault();
        }

        // The "MMM dd" format gives an abbreviated month and a two-digit day; the start and end
        // are joined by " - " and inserted into the localized title. With no selection, an empty
        // string is inserted instead.
        if (SelectedPayPeriod is not null)
        {
            NavigationBarTitle = string.Format(TimekeepingLocalization.PayPeriodTitle, $"{SelectedPayPeriod.StartPayPeriodDateTime:MMM dd} - {SelectedPayPeriod.EndPayPeriodDateTime:MMM dd}");
        }
        else
        {
            NavigationBarTitle = string.Format(TimekeepingLocalization.PayPeriodTitle, string.Empty);
        }

        // Runs even when no periods exist; the list refresh then works with a null selection.
        await UpdateListAsync("Pay Period sync finished", typeof(PayPeriod), Cts.Token);
    }

    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);

        subscriber.Subscribe<PayPeriodSyncSuccessfulEvent, SyncKey>(async syncKey => await TryUpdateFromSyncChange(syncKey));

        subscriber.Subscribe<PayTypeSyncSuccessfulEvent, SyncKey>(async syncKey => await TryUpdateFromSyncChange(syncKey));

        subscriber.Subscribe<TimekeepingSyncSuccessfulEvent, PayPeriod>(async (payPeriod) => await TryUpdateFromSyncChange(payPeriod));
    }

    /// <summary>
    /// A pay period sync reloads everything, because the list of periods may have changed. A pay
    /// type sync only refreshes the rows and totals. Any other key is ignored.
    /// </summary>
    private async Task TryUpdateFromSyncChange(SyncKey syncKey)
    {
        if (syncKey == SyncKey.PayPeriod)
        {
            await LoadPayPeriod();
        }

        if(syncKey == SyncKey.PayType)
        {
            await UpdateListAsync("PayType sync finished", typeof(PayType), Cts.Token);
        }
    }

    /// <summary>
    /// Only a timekeeping sync for the period now shown triggers a refresh; syncs for other periods
    /// started in LoadPayPeriod are ignored.
    /// </summary>
    private async Task TryUpdateFromSyncChange(PayPeriod payPeriod)
    {
        if (payPeriod == SelectedPayPeriod)
        {
            await UpdateListAsync("Timekeeping sync finished",typeof(PayPeriod),Cts.Token);
        }
    }

    protected override void OnSyncChanged(SyncStateChanged syncStateChange)
    {
        base.OnSyncChanged(syncStateChange);
        // Mirrors the sync manager's busy flag so the page can show a loading state while any sync
        // runs.
        IsFetchingData = syncStateChange.IsBusy;
    }

    protected override Type SyncingContentType => typeof(PayPeriod);

    protected override PayrollListItemCellViewModel CreateItemViewModel(Commons.Models.Timekeeping item)
    {
        return new PayrollListItemCellViewModel(item);
    }

    /// <summary>
    /// Both sources are grouped by pay type description when a pay type object is attached, and by
    /// the raw pay type code otherwise. The groups are then merged by that key. Example: labor
    /// Regular 8 and Regular 4, plus pre-time cards Regular 2 and Overtime 1.5, give labor {Regular
    /// 12} and pre-time {Regular 2, Overtime 1.5}. The merge gives {Regular 14, Overtime 1.5} and a
    /// total of 15.5.
    /// </summary>
    protected override async Task UpdateListAsync(string callerMessage,Type syncingContentType = null, CancellationToken token = default, bool willNavigate = false)
    {
        IEnumerable<Labor> laborsInPayPeriod = await LaborService
            .GetLaborsForTimekeepingPeriod(SelectedPayPeriod, AppSettingService.LoggedInTechnicianCode);
        LaborsInSelectedPayPeriod = laborsInPayPeriod;
        IEnumerable<PreTimeCard> preTimeCardsInPayPeriod = await PayPeriodService.GetPreTimesCardsForPayPeriodAsync(SelectedPayPeriod);
        PreTimeCards = preTimeCardsInPayPeriod;
        // Weekends are forced visible when any labor entry or pre-time card falls on a Saturday or
        // Sunday, and hidden otherwise. A manual toggle is therefore overwritten on the next
        // refresh through this method.
        IsWeekEndShown = laborsInPayPeriod.Any(l => l.WorkDate is not null && (l.WorkDate.Value.DayOfWeek is System.DayOfWeek.Saturday || l.WorkDate.Value.DayOfWeek is System.DayOfWeek.Sunday));
        IsWeekEndShown = IsWeekEndShown || preTimeCardsInPayPeriod.Any(ptc => ptc.WorkDate is not null && (ptc.WorkDate.Value.DayOfWeek is System.DayOfWeek.Saturday || ptc.WorkDate.Value.DayOfWeek is System.DayOfWeek.Sunday));
        var laborHrsByPayType = laborsInPayPeriod.GroupBy(l => l.LaborPayType?.PayTypeDescription ?? l.PayType)
            .Select
            (g => new PayTypeDetail(g.Key, g
                    .Sum(l => l.HoursWorked)));

        var preTimeHrsByPayType = preTimeCardsInPayPeriod
            .GroupBy(ptc => ptc.PayTypeDetail?.PayTypeDescription ?? ptc.PayType).Select
            (g => new PayTypeDetail(g.Key, g
                    .Sum(ptc => Convert.ToDouble(ptc.Hours))));

        var projectedAndActualHrsByPayType = laborHrsByPayType.Concat(preTimeHrsByPayType)
            .GroupBy(pt => pt.PayType)
            .Select(g => new PayTypeDetail(g.Key, 
                g.Sum(pt => pt.HoursWorked))).OrderForPayTypeDisplay();
        PayTypesDetailList = new ObservableCollection<PayTypeDetail>(projectedAndActualHrsByPayType);
        TotalHrsInSelectedPayPeriod = PayTypesDetailList.Sum(l => l.HoursWorked);
        // The fields above are assigned first because the base refresh produces the rows, and
        // GetCurrentItems reads these collections and IsWeekEndShown.
        await base.UpdateListAsync(callerMessage, syncingContentType, token, willNavigate);
    }

    /// <summary>
    /// Walks every date from start to end inclusive, comparing only the date part, and emits a row
    /// even for days with no entries (zero hours, empty pay type list). Example: a Monday-to-Sunday
    /// period with weekends hidden yields five rows. With no selection, it returns an empty list.
    /// </summary>
    protected override async Task<List<Commons.Models.Timekeeping>> GetCurrentItems(CancellationToken ct)
    {
        var timekeepings = new List<Commons.Models.Timekeeping>();
        if (SelectedPayPeriod is not null)
        {
            DateTime timekeepingDate = SelectedPayPeriod.StartPayPeriodDateTime.Date;
            while (timekeepingDate <= SelectedPayPeriod.EndPayPeriodDateTime.Date)
            {
                if (IsWeekEndShown is false && 
                        (timekeepingDate.DayOfWeek is System.DayOfWeek.Saturday || 
                         timekeepingDate.DayOfWeek is System.DayOfWeek.Sunday))
                {
                    timekeepingDate = timekeepingDate.AddDays(1);
                    continue;
                }
                List<Labor> submittedHoursOnDate = LaborsInSelectedPayPeriod.Where(l => l.WorkDate.HasValue && l.WorkDate.Value.Date == timekeepingDate).ToList();
                List<PreTimeCard> preTimeCardsOnDate = PreTimeCards.Where(ptc => ptc.WorkDate.HasValue && ptc.WorkDate.Value.Date == timekeepingDate).ToList();

                List<PayType> payTypesOnDate = submittedHoursOnDate
                    .Select(l => l.LaborPayType ?? new PayType { PayTypeCode = l.PayType })
                    .ToList();

                double totalHourOnDate = submittedHoursOnDate.Sum(l => l.HoursWorked);

                if (preTimeCardsOnDate.Any())
                {
                    payTypesOnDate.AddRange(preTimeCardsOnDate.Select(ptc => ptc.PayTypeDetail ?? new PayType { PayTypeCode = ptc.PayType }));
                    totalHourOnDate += preTimeCardsOnDate.Sum(ptc => Convert.ToDouble(ptc.Hours));
                }

                timekeepings.Add(new Commons.Models.Timekeeping(timekeepingDate, payTypesOnDate, totalHourOnDate));
                timekeepingDate = timekeepingDate.AddDays(1);
            }
            // Rows come out in ascending date order.
            return timekeepings.OrderBy(g => g.TimekeepingDate).ToList();

        }
        return timekeepings;
    }

    /// <summary>
    /// Rows are matched to existing cell view models by date alone, since each date appears at most
    /// once.
    /// </summary>
    protected override bool IsEntityEqualToEntityViewModel(PayrollListItemCellViewModel vmItem, Commons.Models.Timekeeping entity)
    {
        return vmItem.TimekeepingDate == entity.TimekeepingDate;
    }

    /// <summary>
    /// Calls the base refresh directly, skipping this class's override. This keeps the flipped flag
    /// instead of recomputing it, and rebuilds the rows from the cached labor and pre-time cards
    /// without reloading them.
    /// </summary>
    private async Task ShowOrHideWeekEnd()
    {
        IsWeekEndShown = !IsWeekEndShown;
        await base.UpdateListAsync("Refresh List For Showing WeekEnd", typeof(PayPeriod), Cts.Token);
    }

    private void ShowOrHidePayPeriodSelectionList()
    {
        IsPayPeriodSelectionShown = !IsPayPeriodSelectionShown;
    }

    /// <summary>
    /// The dropdown closes on every selection; a null or unchanged period does nothing more.
    /// </summary>
    private async Task SelectPayPeriod(PayPeriod payPeriod)
    {
        IsPayPeriodSelectionShown = false;
        if (payPeriod is not null && payPeriod != SelectedPayPeriod)
        {
            SelectedPayPeriod = payPeriod;
            // The labor pull for the new period is not awaited; the list shows local data now, and
            // TimekeepingSyncSuccessfulEvent for this period refreshes it again later.
            SyncManager.StartBackgroundPull<Labor, PayPeriod>(payPeriod, false);
            NavigationBarTitle = string.Format(TimekeepingLocalization.PayPeriodTitle, $"{SelectedPayPeriod.StartPayPeriodDateTime:MMM dd} - {SelectedPayPeriod.EndPayPeriodDateTime:MMM dd}");
            await UpdateListAsync("Pay Period Changed", typeof(PayPeriod), Cts.Token);
        }
    }

    private async Task HandleOpenPayrollDetail(PayrollListItemCellViewModel viewModel)
    {
        if (viewModel is null)
        {
            return;
        }

        // CanNavigate blocks a second push while one is in progress; it is set back to true in
        // Initialize and in OnNavigatedTo on back navigation.
        if (CanNavigate is true)
        {
            CanNavigate = false;
            // "OtherPayPeriod" is the first period whose start and end both differ from the
            // selected one, or null if there is none.
            NavigationParameters parameters = new()
            {
                { "PayPeriodDate", viewModel.TimekeepingDate },
                { nameof(SelectedPayPeriod), SelectedPayPeriod },
                { "OtherPayPeriod", PayPeriodCollection.FirstOrDefault(p => p.StartPayPeriodDateTime != SelectedPayPeriod.StartPayPeriodDateTime && p.EndPayPeriodDateTime != SelectedPayPeriod.EndPayPeriodDateTime) }
            };
            await TeamNavigationService.PushPayrollDetailListPage(parameters);
        }
    }

    private async Task ReSyncTimekeepingData()
    {
        // The busy state is announced before the jobs start, so the page shows loading even though
        // the pulls themselves are not awaited.
        await NotifyLoadingStateOfSyncChange(new SyncStateChanged(true, SyncingContentType, true));
        
        SyncManager.StartBackgroundPush(true);
        SyncManager.StartBackgroundPull<PayType>(false, new EntityItemIdentifier { ItemType = EntityItemType.PayType }, false);
        SyncManager.StartBackgroundPull<PayPeriod>(false, new EntityItemIdentifier { ItemType = EntityItemType.PayPeriod }, false);
        
        // Reloads from local data immediately; the sync-success events refresh again when the
        // pulls finish.
        await LoadPayPeriod();
    }

    /// <summary>
    /// Tapping a day opens its labor entries, as NavigateToPayrollDetailsCommand does.
    /// </summary>
    protected override async Task<Commons.Models.Timekeeping> NavigateToDetailAsync(PayrollListItemCellViewModel itemDetail)
    {
        await HandleOpenPayrollDetail(itemDetail);
        // The returned Timekeeping is rebuilt from the cell's date, pay types and hours rather
        // than fetched from storage.
        return new Commons.Models.Timekeeping(itemDetail.TimekeepingDate, itemDetail.PayTypes, itemDetail.HoursWorked);
    }
}
