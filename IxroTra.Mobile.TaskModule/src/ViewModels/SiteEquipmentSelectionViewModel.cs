/*
 * Shows the site equipment of one site as a selectable list and returns the chosen item to the
 * previous page. On navigation it reads the site code and current selection, starts a background
 * pull scoped to that site, and then asks the base list class to rebuild the list. The rebuild
 * calls GetCurrentItems, which loads from the local service, marks the current selection, sets the
 * empty-state text and sorts the list. A sync-success event for this site, or one with an empty
 * id, rebuilds the list again. Choosing an item clears every selection flag and pops with the
 * item's code and description.
 */
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.TaskModule.Services.Interfaces;
using IxroTra.Models;
using IxroTra.Strings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Unity.Attributes;

namespace IxroTra.Mobile.TaskModule.ViewModels
{
	public class SiteEquipmentSelectionViewModel : ItemListBaseViewModel<SiteEquipment, SiteEquipment, ITaskNavigationService>, INotifyPropertyChanged
	{
		private ISiteEquipmentService _siteEquipmentService;
		private ISyncInfoService _syncInfoService;
		private DelegateCommand<SiteEquipment> _siteEquipmentSelectedCommand;
		private ICommand _refreshCommand;
		private string _siteCode;
		private bool _isSiteEquipmentSynced;
		private bool _isSearchVisible;
		private string _emptySiteEquipmentText;
		private bool _isEmptySearchResults;
		private string _currentSiteEquipmentCode;
		private bool _isRefreshing;

		public SiteEquipmentSelectionViewModel(INavigationService navigationService, ITaskNavigationService teamNavigationService, IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger)
			: base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, false)
		{
		}

		/// <summary>
		/// Both services are filled by Unity property injection after the constructor runs, and
		/// GetCurrentItems dereferences them.
		/// </summary>
		[Dependency]
		public ISiteEquipmentService SiteEquipmentService
		{
			get => _siteEquipmentService;
			set
			{
				if (Equals(_siteEquipmentService, value))
				{
					return;
				}
				_siteEquipmentService = value;
				RaisePropertyChanged(nameof(SiteEquipmentService));
			}
		}

		[Dependency]
		public ISyncInfoService SyncInfoService
		{
			get => _syncInfoService;
			set
			{
				if (Equals(_syncInfoService, value))
				{
					return;
				}
				_syncInfoService = value;
				RaisePropertyChanged(nameof(SyncInfoService));
			}
		}

		/// <summary>
		/// Built on first access and then reused, so every binding shares one command instance.
		/// </summary>
		public DelegateCommand<SiteEquipment> SiteEquipmentSelectedCommand => _siteEquipmentSelectedCommand ??
																				 (_siteEquipmentSelectedCommand = new DelegateCommand<SiteEquipment>(async equipment =>
																				 {
																					 await OnSiteEquipmentSelected(equipment);
																				 }));

		public ICommand RefreshCommand => _refreshCommand ??
		                                  (_refreshCommand = new DelegateCommand(DoRefreshList));

		public string SiteCode
		{
			get => _siteCode;
			set
			{
				// Ordinal comparison, so only an exact change raises PropertyChanged; this same
				// pattern is used by the other setters.
				if (String.Equals(_siteCode, value, StringComparison.Ordinal))
				{
					return;
				}
				_siteCode = value;
				RaisePropertyChanged(nameof(SiteCode));
			}
		}

		public bool IsSiteEquipmentSynced
		{
			get => _isSiteEquipmentSynced;
			set
			{
				if (_isSiteEquipmentSynced == value)
				{
					return;
				}
				_isSiteEquipmentSynced = value;
				RaisePropertyChanged(nameof(IsSiteEquipmentSynced));
			}
		}

		public bool IsSearchVisible
		{
			get => _isSearchVisible;
			set
			{
				if (_isSearchVisible == value)
				{
					return;
				}
				_isSearchVisible = value;
				RaisePropertyChanged(nameof(IsSearchVisible));
			}
		}

		public string EmptySiteEquipmentText
		{
			get => _emptySiteEquipmentText;
			set
			{
				if (String.Equals(_emptySiteEquipmentText, value, StringComparison.Ordinal))
				{
					return;
				}
				_emptySiteEquipmentText = value;
				RaisePropertyChanged(nameof(EmptySiteEquipmentText));
			}
		}

		public bool IsEmptySearchResults
		{
			get => _isEmptySearchResults;
			set
			{
				if (_isEmptySearchResults == value)
				{
					return;
				}
				_isEmptySearchResults = value;
				RaisePropertyChanged(nameof(IsEmptySearchResults));
			}
		}

		public string CurrentSiteEquipmentCode
		{
			get => _currentSiteEquipmentCode;
			set
			{
				if (String.Equals(_currentSiteEquipmentCode, value, StringComparison.Ordinal))
				{
					return;
				}
				_currentSiteEquipmentCode = value;
				RaisePropertyChanged(nameof(CurrentSiteEquipmentCode));
			}
		}

		public bool IsRefreshing
		{
			get => _isRefreshing;
			set
			{
				if (_isRefreshing == value)
				{
					return;
				}
				_isRefreshing = value;
				RaisePropertyChanged(nameof(IsRefreshing));
			}
		}

		/// <summary>
		/// Only OperationCanceledException is caught here, and CanNavigate is reset to true so a
		/// new selection is allowed after returning to this page.
		/// </summary>
		public override async void OnNavigatingTo(INavigationParameters parameters)
		{
			base.OnNavigatingTo(parameters);
			CanNavigate = true;

			try
			{
				// SiteCode and the current selection are read only on a new navigation, so
				// returning to this page keeps the values it already had.
				if (IsNewNavigation(parameters) && parameters != null)
				{
					SiteCode = parameters.GetParameter<string>("SiteCode");
					CurrentSiteEquipmentCode = parameters.GetParameter<string>("SelectedSiteEquipment");
				}

				var syncFilter = new EntityItemIdentifier
				{
					ParentId = SiteCode.ToString(),
					ParentItemType = EntityItemType.Site,
					ItemType = EntityItemType.SiteEquipment
				};

				// The same site code is both the filter's parent id and the single entry of the id
				// list, which limits the pull to this site's equipment.
				SyncManager.StartBackgroundPull<SiteEquipment>(false, syncFilter, true, new List<string> { syncFilter.ParentId });

				// Uses the shared Cts token, so a cancellation ends up in the catch below.
				await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token, false);
			}
			catch (OperationCanceledException e)
			{
				Logger.Log($"Task cancelled on {nameof(SiteEquipmentSelectionViewModel)} - OnNavigatingTo - {e.Message}");
			}
		}

		protected override Type SyncingContentType => typeof(SiteEquipment);

		protected override SiteEquipment CreateItemViewModel(SiteEquipment item)
		{
			return item;
		}
		/// <summary>
		/// Example: with codes "A1" and "B2" loaded and CurrentSiteEquipmentCode "B2", only B2 gets
		/// IsSelected = true before the list is sorted.
		/// </summary>
		protected override async Task<List<SiteEquipment>> GetCurrentItems(CancellationToken ct)
		{
			var siteEquipment = await SiteEquipmentService.GetSiteEquipmentsAsync(SiteCode, ct);

			if (siteEquipment.Count > 0 && siteEquipment.Any(s => s.SiteEquipmentCode == CurrentSiteEquipmentCode))
			{
				siteEquipment.FirstOrDefault(s => s.SiteEquipmentCode == CurrentSiteEquipmentCode).IsSelected = true;
			}

			// The empty-state text depends on whether this site's equipment was ever synced. It
			// shows No_Values when the device is online, in demo mode or synced before, and
			// otherwise shows NoValuesNoNetwork.
			if (siteEquipment.IsNullOrEmpty())
			{
				var filter = new EntityItemIdentifier
				{
					ItemType = EntityItemType.SiteEquipment,
					ParentItemType = EntityItemType.Site,
					ParentId = SiteCode.ToString()
				};

				var lastSiteEquipmentSyncDate = await SyncInfoService.GetLastSyncedTimeForEntity(filter);

				IsSiteEquipmentSynced = lastSiteEquipmentSyncDate.HasValue;
				EmptySiteEquipmentText = ConnectionService.IsOnline() || AppSettingService.AppInDemoMode || IsSiteEquipmentSynced ? WorkOrderLocalization.No_Values : string.Format(IxroTraLocalization.NoValuesNoNetwork, "site equipment");
			}
			// The search box is hidden whenever the site has no equipment.
			IsSearchVisible = siteEquipment.Count > 0;

			// The list is ordered by SiteEquipmentCode using StringsAsNumbersComparer instead of
			// the default string order.
			return siteEquipment.OrderBy(m => m.SiteEquipmentCode, new StringsAsNumbersComparer()).ToList();
		}

		/// <summary>
		/// Two items count as the same when their codes are equal under ordinal string comparison.
		/// </summary>
		protected override bool IsEntityEqualToEntityViewModel(SiteEquipment vmItem, SiteEquipment entity)
		{
			return vmItem.SiteEquipmentCode == entity.SiteEquipmentCode;
		}

		/// <summary>
		/// No detail page is opened; selection is handled entirely by SiteEquipmentSelectedCommand.
		/// </summary>
		protected override async Task<SiteEquipment> NavigateToDetailAsync(SiteEquipment itemDetail)
		{
			return itemDetail;
		}

		protected override void AddEventSubscriptions(IEventSubscriber subscriber)
		{
			base.AddEventSubscriptions(subscriber);

			subscriber.Subscribe<SiteEquipmentSyncSuccessfulEvent, SiteSyncPayload>(async syncPayload =>
			{
				await TryUpdateFromSyncSuccess(syncPayload);
			});
		}

		/// <summary>
		/// Only Detail sync results trigger a reload, and an empty id is treated as covering every
		/// site.
		/// </summary>
		private async Task TryUpdateFromSyncSuccess(SiteSyncPayload syncPayload)
		{
			if (syncPayload.SyncKey == SiteSyncKey.Detail)
			{
				if (syncPayload.Id == SiteCode || syncPayload.Id == string.Empty)
				{
					await UpdateListAsync("SiteEquipment Sync Completed", SyncingContentType, Cts.Token, false);
				}
			}
		}
		/// <summary>
		/// A null item always matches. Otherwise the search is case-insensitive against the code,
		/// the description or the type description; for example, "pump" matches a description of
		/// "Main Pump".
		/// </summary>
		public Func<SiteEquipment, string, bool> SearchPredicate
		{
			get { return (item, search) => item == null || ((item.SiteEquipmentCode != null && item.SiteEquipmentCode.ToLower().Contains(search.ToLower()))
			  || (item.Description != null && item.Description.ToLower().Contains(search.ToLower()))
			  || (item.SiteEquipmentType?.SiteEquipmentDescription != null && item.SiteEquipmentType.SiteEquipmentDescription.ToLower().Contains(search.ToLower())));
			}
		}

		private async Task OnSiteEquipmentSelected(SiteEquipment viewModel)
		{
			// Selection flags are cleared even when navigation is then blocked, so no row stays
			// highlighted.
			ItemList.ToList().ForEach(x => x.IsSelected = false);

			if (CanNavigate && viewModel != null)
			{
				// CanNavigate is cleared before the awaited pop, so a second tap during navigation
				// does not pop twice.
				CanNavigate = false;
				var parameters = new NavigationParameters();
				parameters.Add("SelectedSiteEquipment", viewModel.SiteEquipmentCode);
				parameters.Add("SelectedSiteEquipmentDescription", viewModel.Description);
				await TeamNavigationService.Pop(parameters, true);
			}
		}

		/// <summary>
		/// The pull here has only an item type and no site filter, unlike the one in
		/// OnNavigatingTo.
		/// </summary>
		private void DoRefreshList()
		{
			IsRefreshing = true;
			var syncFilter = new EntityItemIdentifier
			{
				ItemType = EntityItemType.SiteEquipment
			};

			// The call is not awaited, so IsRefreshing goes back to false as soon as it returns,
			// which ends the pull-to-refresh indicator.
			SyncManager.StartBackgroundPull<SiteEquipment>(true, syncFilter, false);

			IsRefreshing = false;
		}
	}
}
