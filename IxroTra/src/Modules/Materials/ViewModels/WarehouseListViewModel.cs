/*
 * Shows the warehouses a work order can draw materials from, with a non-stock entry first and the
 * default warehouse second. On a new navigation, Initialize reads the work order code and id from
 * the navigation parameters. It then starts a background warehouse pull and loads the list. A
 * WarehouseSyncSuccessfulEvent carrying SyncKey.Warehouse reloads the list, and RefreshingCommand
 * starts another pull. Choosing an entry opens either the non-stock material editor or the
 * warehouse's item page, and passes the work order code and id along.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Extensions;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using System.Linq;
using IxroTra.Strings;

namespace IxroTra.Modules.Materials.ViewModels
{
	public class WarehouseListViewModel : ItemListViewModelBase<Warehouse, Warehouse, ITeamNavigationService>
	{
		private IWarehouseService _warehouseService;
		private ISyncInfoService _syncInfoService;
		private Guid _workOrderId;
		private string _workOrderCode;
		private string _workOrderNumber;
		private bool _isWarehouseSynced;
		private string _emptyWarehousesText;
		private DelegateCommand _refreshingCommand;
		private bool _isRefreshing;

		public IWarehouseService WarehouseService
		{
			get { return _warehouseService; }
			set
			{
				if (Equals(_warehouseService, value))
				{
					return;
				}
				_warehouseService = value;
				RaisePropertyChanged(nameof(WarehouseService));
			}
		}
		public ISyncInfoService SyncInfoService
		{
			get { return _syncInfoService; }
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
		/// Passed as the content type to every UpdateListAsync call in this class.
		/// </summary>
		protected override Type SyncingContentType => typeof(Warehouse);

		public Guid WorkOrderId
		{
			get { return _workOrderId; }
			set
			{
				if (_workOrderId == value)
				{
					return;
				}
				_workOrderId = value;
				RaisePropertyChanged(nameof(WorkOrderId));
			}
		}

		public string WorkOrderCode
		{
			get { return _workOrderCode; }
			set
			{
				if (string.Equals(_workOrderCode, value, StringComparison.Ordinal))
				{
					return;
				}
				_workOrderCode = value;
				RaisePropertyChanged(nameof(WorkOrderCode));
			}
		}

		public string WorkOrderNumber
		{
			get { return _workOrderNumber; }
			set
			{
				if (string.Equals(_workOrderNumber, value, StringComparison.Ordinal))
				{
					return;
				}
				_workOrderNumber = value;
				RaisePropertyChanged(nameof(WorkOrderNumber));
			}
		}

		public bool IsWarehouseSynced
		{
			get { return _isWarehouseSynced; }
			set
			{
				if (_isWarehouseSynced == value)
				{
					return;
				}
				_isWarehouseSynced = value;
				RaisePropertyChanged(nameof(IsWarehouseSynced));
			}
		}

		public string EmptyWarehousesText
		{
			get { return _emptyWarehousesText; }
			set
			{
				if (string.Equals(_emptyWarehousesText, value, StringComparison.Ordinal))
				{
					return;
				}

				_emptyWarehousesText = value;
				RaisePropertyChanged(nameof(EmptyWarehousesText));
			}
		}

		/// <summary>
		/// Created on first access and reused after that.
		/// </summary>
		public DelegateCommand RefreshingCommand => _refreshingCommand ?? (_refreshingCommand = new DelegateCommand(() => DoRefreshList()));

		public bool IsRefreshing
		{
			get { return _isRefreshing; }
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

		public WarehouseListViewModel(
			INavigationService navigationService,
			ITeamNavigationService teamNavigationService,
			IEventAggregator eventAggregator,
			INavigationMenuViewModel navigationMenuViewModel,
			ILogger logger,
			IAppSettingService appSettingService,
			IAlertPopupService alertPopupService,
			ISyncManager syncManager,
			IWarehouseService warehouseService,
			ISyncInfoService syncInfoService)
			: base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
		{
			WarehouseService = warehouseService;
			SyncInfoService = syncInfoService;
		}
		protected override void AddEventSubscriptions(IEventSubscriber subscriber)
		{
			base.AddEventSubscriptions(subscriber);
			// The event carries a SyncKey, so the handler filters on it rather than reloading for
			// every sync.
			subscriber.Subscribe<WarehouseSyncSuccessfulEvent, SyncKey>(
				async (syncKey) => await TryUpdateFromSyncSuccess(syncKey));
		}

		private async Task TryUpdateFromSyncSuccess(SyncKey syncKey)
		{
			if (syncKey == SyncKey.Warehouse)
			{
				await UpdateListAsync("Warehouses Sync Completed", SyncingContentType, Cts.Token);
			}
		}
		public override async void Initialize(INavigationParameters parameters)
		{
			base.Initialize(parameters);
			CanNavigate = true;
			try
			{
				// The whole load runs off the calling thread under NavigationToken. Only
				// TaskCanceledException is caught here.
				await Task.Run(async () =>
				{
					// Parameters are read only on a new navigation, so returning to the page keeps
					// the earlier work order values.
					if (IsNewNavigation(parameters) && parameters != null)
					{
						var prefix = WorkOrderLocalization.Workorder_NavigationBar_Title;
						WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");

						// For a code "A12" the title becomes the localized prefix, a space, then
						// "A12". A null code leaves WorkOrderNumber as it was.
						if (WorkOrderCode != null)
						{
							WorkOrderNumber = string.Format("{0} {1}", prefix, WorkOrderCode);
						}

						WorkOrderId = parameters.GetParameter<Guid>("WorkOrderId");
					}
					var pullParameter = new EntityItemIdentifier
					{
						ItemType = EntityItemType.Warehouse
					};
					// The pull is started without being awaited, so the list loads at once from
					// what the service already returns. It passes false here, while the manual
					// refresh passes true.
					Task.Run(() => SyncManager.StartBackgroundPull<Warehouse>(false, pullParameter));
					await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token).ConfigureAwait(false);
				}, NavigationToken.Token);
			}

			catch (TaskCanceledException e)
			{
				Logger.Log($"Task cancelled on WarehouseListViewModel - Initialize - {e.Message}");
			}
		}
		public override void OnNavigatedFrom(INavigationParameters parameters)
		{
			base.OnNavigatedFrom(parameters);
		}
		protected override async Task<Warehouse> NavigateToDetailAsync(Warehouse itemDetail)
		{
			var parameters = new NavigationParameters
			{
				{ "WorkOrderCode", WorkOrderCode },
				{ "WorkOrderId", WorkOrderId }
			};
			// The synthetic non-stock entry leads to the add/edit material page with
			// NewNonStockItem set. A real warehouse leads to its items page, with its code and
			// description as name.
			if (itemDetail.IsNonStock)
			{
				parameters.Add("NewNonStockItem", true);
				await TeamNavigationService.PushAddOrEditMaterialItemPage(parameters);
			}
			else
			{
				parameters.Add("SelectedWarehouseCode", itemDetail.WarehouseCode);
				parameters.Add("SelectedWarehouseName", itemDetail.Description);
				await TeamNavigationService.PushWarehouseItemsPage(parameters);
			}
			
			// The selected item is returned unchanged.
			return itemDetail;		
		}
		protected override async Task<List<Warehouse>> GetCurrentItems(CancellationToken ct)
		{
			// Example: the service returns [A, B, D] and the default warehouse code is D.
			// Inserting the non-stock entry gives [NonStock, A, B, D]. Moving D to index 1 gives
			// [NonStock, D, A, B].
			var warehouses = (await WarehouseService.GetWarehouses(AppSettingService.CurrentCompanyCode, ct)).ToList();
			warehouses.Insert(0, new Warehouse()
			{
				CompanyCode = AppSettingService.CurrentCompanyCode,
				WarehouseCode = "NonStock",
				Description = "Non-Stock Item",
				IsNonStock = true
			});
			var defaultWarehouse = warehouses.FirstOrDefault(w => w.WarehouseCode == AppSettingService.DefaultWarehouseCode);
			// If no warehouse matches the default code, the service order is kept after the
			// non-stock entry.
			if (defaultWarehouse != null)
			{
				warehouses.Remove(defaultWarehouse);
				warehouses.Insert(1, defaultWarehouse);
			}
			return warehouses.ToList();
		}
		/// <summary>
		/// Warehouse entities are shown directly, so no wrapper is built.
		/// </summary>
		protected override Warehouse CreateItemViewModel(Warehouse item)
		{
			return item;
		}
		protected override bool IsEntityEqualToEntityViewModel(Warehouse vmItem, Warehouse entity)
		{
			// Items match on company and warehouse code only, so a changed description still
			// counts as the same entry.
			return vmItem.CompanyCode == entity.CompanyCode && vmItem.WarehouseCode == entity.WarehouseCode;
		}
		private void DoRefreshList()
		{
			// IsRefreshing is cleared as soon as StartBackgroundPull returns, which ends the
			// refresh indicator without waiting for the pulled data.
			IsRefreshing = true;
			var pullParameter = new EntityItemIdentifier
			{
				ItemType = EntityItemType.Warehouse
			};
			SyncManager.StartBackgroundPull<Warehouse>(true, pullParameter);
			IsRefreshing = false;
		}
	}
}
