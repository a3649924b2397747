/*
 * Shows the timekeeping entries for one payroll date: labor records for the logged-in technician
 * plus pre-time cards, each wrapped as a TimeKeepingCard, along with hour totals per pay type.
 * PayPeriodDate, SelectedPayPeriod and OtherPayPeriod come from navigation parameters on first
 * entry. On a return from a child page carrying a labor, the date moves to that labor's work date,
 * and the two periods swap when the labor falls in OtherPayPeriod. Initialize and OnNavigatedTo
 * share the same load path: start a background pull for SelectedPayPeriod, then fetch the list
 * only once PayPeriodDate is set. CanShowTopBanner is recomputed from the loading state and
 * CanEditLabor after each change to either.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Modules.Timekeeping.Models;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Interfaces;

namespace IxroTra.Modules.Timekeeping.ViewModels;

public partial class PayrollDetailListViewModel : ItemListViewModelBase<TimeKeepingCard, PayrollDetailItemCellViewModel, ITeamNavigationService>
{
	/// <summary>
	/// DateTime.MinValue means no date is set; in that case the list is never fetched and the title
	/// stays empty.
	/// </summary>
	[ObservableProperty]
	private DateTime payPeriodDate;

	/// <summary>
	/// Holds the period containing PayPeriodDate; GoBack hands it to the previous page.
	/// </summary>
	[ObservableProperty]
	private PayPeriod selectedPayPeriod;

	/// <summary>
	/// Kept so a returning labor dated in this period can swap it into SelectedPayPeriod.
	/// </summary>
	[ObservableProperty]
	private PayPeriod otherPayPeriod;

	[ObservableProperty]
	public string navigationTitle;

	/// <summary>
	/// Replaced as a whole on each fetch in GetCurrentItems, never edited in place.
	/// </summary>
	[ObservableProperty]
	public ObservableCollection<PayTypeDetail> payTypesDetailList;

	[ObservableProperty]
	public bool canEditLabor;

	[ObservableProperty]
	public bool canShowTopBanner;

	/// <summary>
	/// True when the last fetch produced no pay-type totals.
	/// </summary>
	[ObservableProperty]
	public bool canViewDefaultPayTypeDetail;

	public IWorkOrderService WorkOrderService { get; set; }

	public ILaborService LaborService { get; set; }

	public IPayPeriodService PayPeriodService { get; set; }

	public ISystemDateTimeService SystemDateTimeService { get; set; }

	/// <summary>
	/// Falls back to the 24-hour format when no date-time service is present.
	/// </summary>
	private string TimeFormat => (SystemDateTimeService?.CheckIsTwelveTimeFormat() ?? false) ? WorkOrderLocalization.TwelveHour_TimeFormat : WorkOrderLocalization.TwentyFourHour_TimeFormat;

	public bool CanViewAndEditLaborBillCode => UserPermission?.CanViewAndEditLaborBillCode ?? false;

	public PayrollDetailListViewModel(IWorkOrderService workOrderService, ILaborService laborService, IPayPeriodService payPeriodService, INavigationService navigationService, ITeamNavigationService teamNavigationService, ISystemDateTimeService systemDateTimeService, IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger, IAppSettingService appSettingService, IAlertPopupService alertPopupService, ISyncManager syncManager)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
	{
		WorkOrderService = workOrderService;
		LaborService = laborService;
		PayPeriodService = payPeriodService;
		SystemDateTimeService = systemDateTimeService;
		PayTypesDetailList = new ObservableCollection<PayTypeDetail>();
		// PayPeriodDate is still MinValue here, so the title starts as an empty string.
		UpdateNavigationTitle();
	}

	partial void OnPayPeriodDateChanged(DateTime value)
	{
		UpdateNavigationTitle();
	}

	private void UpdateNavigationTitle()
	{
		NavigationTitle = ((PayPeriodDate != DateTime.MinValue) ? PayPeriodDate.ToString(WorkOrderLocalization.DateFormatWithDay) : string.Empty);
	}

	public override async void OnNavigatedTo(INavigationParameters parameters)
	{
		base.OnNavigatedTo(parameters);
		// Only back navigation is handled here; first entry is handled by Initialize.
		if (parameters == null || !IsBackNavigation(parameters))
		{
			return;
		}
		base.PropertyChanged += PayrollDetailListViewModel_PropertyChanged;
		try
		{
			// The body runs off the calling thread; cancelling NavigationToken surfaces as the
			// TaskCanceledException that is logged below.
			await Task.Run(async delegate
			{
				CanNavigate = true;
				CanEditLabor = UserPermission?.CanViewTimekeeping ?? false;
				if (parameters != null)
				{
					parameters.TryGetValue<SelectionListParameters>("ListParameter", out var paging);
					if (paging?.SelectedListItemsForBack != null)
					{
						Labor labor = paging.SelectedListItemsForBack as Labor;
						DateTime selectedLaborDate = labor.WorkDate.Value.Date;
						// Both sides are cut to .Date and the range is inclusive, so a labor at
						// 17:00 on a period's last day still matches.
						if (SelectedPayPeriod?.StartPayPeriodDateTime.Date <= selectedLaborDate && SelectedPayPeriod?.EndPayPeriodDateTime.Date >= selectedLaborDate)
	                    {
							// Stores the full value with its time; the title shows only the date
							// part.
							PayPeriodDate = labor.WorkDate.Value;
	                    }
						else if (OtherPayPeriod?.StartPayPeriodDateTime.Date <= selectedLaborDate && OtherPayPeriod?.EndPayPeriodDateTime.Date >= selectedLaborDate)
						{
							PayPeriodDate = labor.WorkDate.Value;
							// Swaps the two periods through a temporary so neither is lost.
							var selectedPayPeriod = SelectedPayPeriod;
							SelectedPayPeriod = OtherPayPeriod;
							OtherPayPeriod = selectedPayPeriod;
						}
					}
				}

				if (SelectedPayPeriod != null)
				{
					// The pull is scoped to the selected period only, not to OtherPayPeriod.
					SyncManager.StartBackgroundPull<Labor, PayPeriod>(SelectedPayPeriod);
				}
				if (PayPeriodDate != DateTime.MinValue)
				{
					// Skipped while no date is known, which avoids a fetch that would return an
					// empty list.
					await UpdateListAsync("Initial Fetch", typeof(Labor), Cts.Token);
				}
			}, NavigationToken.Token);
		}
		catch (TaskCanceledException ex)
		{
			Logger.Log($"Task cancelled on {nameof(PayrollDetailListViewModel)} - {nameof(OnNavigatedTo)} - {ex.Message}");
		}
	}

	public override async void Initialize(INavigationParameters parameters)
	{
		// Keeps CanShowTopBanner in step whenever CanEditLabor changes.
		base.PropertyChanged += PayrollDetailListViewModel_PropertyChanged;
		base.Initialize(parameters);
		try
		{
			await Task.Run(async delegate
			{
				CanNavigate = true;
				CanEditLabor = UserPermission?.CanViewTimekeeping ?? false;
				if (parameters != null)
				{
					// Each key is read only if it is present; a missing key leaves the current
					// value unchanged.
					if (IsNewNavigation(parameters))
					{
						if (parameters.Any((KeyValuePair<string, object> p) => p.Key == "PayPeriodDate") && parameters.TryGetValue<DateTime>("PayPeriodDate", out var payPeriodDate))
						{
							PayPeriodDate = payPeriodDate;
						}
						if (parameters.Any((KeyValuePair<string, object> p) => p.Key == "SelectedPayPeriod") && parameters.TryGetValue<PayPeriod>("SelectedPayPeriod", out var selectedPayPeriod))
						{
							SelectedPayPeriod = selectedPayPeriod;
						}
						if (parameters.Any((KeyValuePair<string, object> p) => p.Key == "OtherPayPeriod") && parameters.TryGetValue<PayPeriod>("OtherPayPeriod", out var otherPayPeriod))
						{
							OtherPayPeriod = otherPayPeriod;
						}
					}
					else
					{
						// Same back-navigation handling as OnNavigatedTo: move to the labor's date
						// and swap periods if the labor falls in OtherPayPeriod.
						parameters.TryGetValue<SelectionListParameters>("ListParameter", out var paging);
						if (paging?.SelectedListItemsForBack != null)
						{
							Labor labor = paging.SelectedListItemsForBack as Labor;
							DateTime dt = labor.WorkDate.Value;
							DateTime selectedLaborDate = dt.Date;
							if (SelectedPayPeriod?.StartPayPeriodDateTime.Date <= selectedLaborDate && SelectedPayPeriod?.EndPayPeriodDateTime.Date >= selectedLaborDate)
							{
								PayPeriodDate = labor.WorkDate.Value;
							}
							else if (OtherPayPeriod?.StartPayPeriodDateTime.Date <= selectedLaborDate && OtherPayPeriod?.EndPayPeriodDateTime.Date >= selectedLaborDate)
							{
								PayPeriodDate = labor.WorkDate.Value;
								var selectedPayPeriod = SelectedPayPeriod;
								SelectedPayPeriod = OtherPayPeriod;
								OtherPayPeriod = selectedPayPeriod;
							}
						}
					}
				}

				if (SelectedPayPeriod != null)
				{
					SyncManager.StartBackgroundPull<Labor, PayPeriod>(SelectedPayPeriod);
				}
				if (PayPeriodDate != DateTime.MinValue)
				{
					await UpdateListAsync("Initial Fetch", typeof(Labor), Cts.Token);
				}
			}, NavigationToken.Token);
		}
		catch (TaskCanceledException ex)
		{
			Logger.Log($"Task cancelled on {nameof(PayrollDetailListViewModel)} - {nameof(Initialize)} - {ex.Message}");
		}
	}

	private void PayrollDetailListViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		// Reacts only to CanEditLabor; loading-state changes are handled in the Notify overrides.
		// The banner shows once the skeleton is hidden and either labor is editable or content is
		// visible.
		if (e.PropertyName == "CanEditLabor")
		{
			CanShowTopBanner = !LoadingState.IsSkeletonVisible && (CanEditLabor || LoadingState.IsContentVisible);
		}
	}

	public override void OnNavigatedFrom(INavigationParameters parameters)
	{
		// Detaches the handler added on entry.
		base.PropertyChanged -= PayrollDetailListViewModel_PropertyChanged;
		EventAggregator.GetEvent<TimekeepingSyncSuccessfulEvent>().Unsubscribe(async delegate
		{
			await UpdateListAsync("Timekeeping sync finished", typeof(Labor), Cts.Token);
		});
		base.OnNavigatedFrom(parameters);
	}

	protected override Type SyncingContentType => typeof(Labor);

	/// <summary>
	/// Each card becomes exactly one cell.
	/// </summary>
	protected override PayrollDetailItemCellViewModel CreateItemViewModel(TimeKeepingCard item)
	{
		return new PayrollDetailItemCellViewModel(item);
	}

	protected override async Task OnProfileSyncCompleted(SyncKey syncKey)
	{
		// Other sync keys are ignored entirely, including the base handling.
		if (syncKey == SyncKey.Profile)
		{
			await base.OnProfileSyncCompleted(syncKey);
			CanEditLabor = UserPermission?.CanViewTimekeeping ?? false;
			if (PayPeriodDate != DateTime.MinValue)
			{
				// Refreshes because CanEditLabor may have changed, which changes each card's
				// editable flag.
				await UpdateListAsync("Profile sync finished", typeof(Profile), Cts.Token);
			}
		}
	}

	protected override async Task<List<TimeKeepingCard>> GetCurrentItems(CancellationToken ct)
	{
		List<TimeKeepingCard> list = new List<TimeKeepingCard>();
		// When no date is set, an empty list is returned and PayTypesDetailList keeps its previous
		// contents.
		if (PayPeriodDate != DateTime.MinValue)
		{
			List<Labor> payPeriodDateLabors = await LaborService.GetLaborsForPayrollDate(PayPeriodDate, AppSettingService.LoggedInTechnicianCode, ct);
			IEnumerable<PreTimeCard> enumerable = await PayPeriodService.GetPreTimesCardsForPayrollDateAsync(PayPeriodDate, ct);
			payPeriodDateLabors.ForEach(delegate(Labor labor)
			{
				// The status lookup uses a default token, so it is not cancelled by ct.
				string statusByWorkOrderId = WorkOrderService.GetStatusByWorkOrderId(labor.WorkOrderId, default(CancellationToken));
				// A card is editable only when the user can edit labor and the labor itself is not
				// read-only.
				list.Add(new TimeKeepingCard(labor, statusByWorkOrderId, TimeFormat, CanEditLabor && !labor.ReadOnly, CanViewAndEditLaborBillCode));
			});
			if (enumerable.Any())
			{
                // Pre-time cards are appended after all labor cards, in OrderForDisplay order.
                list.AddRange(enumerable.OrderForDisplay().Select((PreTimeCard ptc) => new TimeKeepingCard(ptc)));
			}
			// Groups by pay-type description, falling back to PayType, and sums the hours. For
			// example, two "Regular" cards of 3 and 4.5 hours become one entry of 7.5.
			IOrderedEnumerable<PayTypeDetail> source = (from g in list.GroupBy((TimeKeepingCard t) => t.PayTypeDetail?.PayTypeDescription ?? t.PayType)
														select new PayTypeDetail(g.Key, g.Sum((TimeKeepingCard t) => t.HoursWorked))).OrderForPayTypeDisplay();
			PayTypesDetailList = new ObservableCollection<PayTypeDetail>(source);
			CanViewDefaultPayTypeDetail = PayTypesDetailList.Count == 0;
		}
		return list;
	}

	protected override bool IsEntityEqualToEntityViewModel(PayrollDetailItemCellViewModel vmItem, TimeKeepingCard entity)
	{
		// Labor cells match by Labor.Id and non-work-order cells by PreTimeCard.SystemId. A type
		// mismatch or any null returns false.
		if (vmItem?.TimekeepingCard != null && entity != null && ((vmItem.Type == TimekeepingType.Labor && vmItem.TimekeepingCard.Labor != null && entity.Labor != null && vmItem.TimekeepingCard.Labor.Id == entity.Labor.Id) || (vmItem.Type == TimekeepingType.NonWorkOrderTime && vmItem.TimekeepingCard.PreTimeCard != null && entity.PreTimeCard != null && vmItem.TimekeepingCard.PreTimeCard.SystemId == entity.PreTimeCard.SystemId)))
		{
			return true;
		}
		return false;
	}

	protected override async Task<TimeKeepingCard> NavigateToDetailAsync(PayrollDetailItemCellViewModel itemDetail)
	{
		// Non-work-order time has no detail page, so nothing is pushed and null is returned.
		if (itemDetail == null || itemDetail.TimekeepingCard == null || itemDetail.Type == TimekeepingType.NonWorkOrderTime)
		{
			return null;
		}
		Labor labor = itemDetail.TimekeepingCard.Labor;
		EntityItemIdentifier item = new EntityItemIdentifier(labor);
		NavigationParameters obj = new NavigationParameters();
		// Tells the labor detail page it was opened from timekeeping.
		obj.Add("IsLaborFromTimeKeeping", true);
		NavigationParameters parameters = obj;
		await TeamNavigationService.PushLaborDetail(item, parameters);
		return itemDetail.TimekeepingCard;
	}

	protected override async Task NotifyLoadingStateOfSyncChange(SyncStateChanged syncStateChange)
	{
		if (syncStateChange.IsBusy)
		{
			await LoadingState?.NetworkStarted();
		}
		else
		{
			await LoadingState?.NetworkFinished();
		}
		// Recomputed after the loading state is updated and before base handling runs.
		CanShowTopBanner = !LoadingState.IsSkeletonVisible && (CanEditLabor || LoadingState.IsContentVisible);
		await base.NotifyLoadingStateOfSyncChange(syncStateChange);
	}

	protected override async Task NotifyLoadingStateOfDiskFinished<T>(IEnumerable<T> content)
	{
		await base.NotifyLoadingStateOfDiskFinished(content);
		// Runs after the base call so the banner reads the updated loading state.
		CanShowTopBanner = !LoadingState.IsSkeletonVisible && (CanEditLabor || LoadingState.IsContentVisible);
	}

	[RelayCommand]
	private async Task Add()
	{
		// Guards against a double tap. CanNavigate is set back to true on Initialize and on back
		// navigation.
		if (CanNavigate)
		{
			CanNavigate = false;
			NavigationParameters obj = new NavigationParameters();
			// The create page receives the date being viewed.
			obj.Add("PayPeriodDate", PayPeriodDate);
			NavigationParameters parameters = obj;
			await TeamNavigationService.PushCreateNewTimeRecordPage(parameters);
		}
	}

	protected override async Task GoBack()
	{
		NavigationParameters obj = new NavigationParameters();
		// Returns SelectedPayPeriod to the caller, which after a swap may differ from the period
		// passed in.
		obj.Add("SelectedPayPeriod", SelectedPayPeriod);
		NavigationParameters parameters = obj;
		await TeamNavigationService.Pop(parameters, true);
	}

	protected override void AddEventSubscriptions(IEventSubscriber subscriber)
	{
		base.AddEventSubscriptions(subscriber);
		// The event payload is ignored; every successful timekeeping sync refreshes the whole
		// list.
		subscriber.Subscribe<TimekeepingSyncSuccessfulEvent, PayPeriod>(async delegate
		{
			await UpdateListAsync("Timekeeping sync finished", typeof(Labor), Cts.Token);
		});
	}
}
