/*
 * Shows the company's equipment items as a selectable list for one work order and turns the
 * selected items into new labor records on that work order. Initialize reads the work order id and
 * code from the navigation parameters and loads the work order to learn whether it is a job order
 * or a flat-rate order. On a return from the phase picker, it instead copies the chosen phase and
 * cost type into the view model. The list is filled through the base class's UpdateListAsync,
 * using GetCurrentItems and CreateItemViewModel, and is reloaded when a matching sync success
 * event arrives. Saving builds one Labor per selected row, stores each through the labor service,
 * starts a background push and pops the page. CanNavigate guards the phase picker, save and exit
 * paths, and the picker and save clear it while they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Extensions;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Models;
using IxroTra.Strings;

namespace IxroTra.Modules.CompanyEquipment.ViewModels
{
	/// <summary>
	/// Lets a technician select company equipment items and save them as equipment-use labor
	/// entries on one work order. Each row wraps its item in an AddCompanyEquipmentItemCellViewModel,
	/// which carries the row's selection.
	/// </summary>
	public class AddCompanyEquipmentViewModel : ItemListViewModelBase<CompanyEquipmentItem, AddCompanyEquipmentItemCellViewModel, ITeamNavigationService>
	{
		private string _costTypeCode;
		private string _PhaseDescription;
		private string _PhaseCode;
		private DelegateCommand _phaseCostTypeTappedCommand;
		private ICompanyEquipmentItemService companyEquipmentItemService;
		private ISyncInfoService syncInfoService;
		private IWorkOrderRepository workOrderRepository;
		private ILaborService laborService;
		private IPhaseCostTypeService phaseCostTypeService;
		/// <summary>
		/// The parameters given to Initialize; AddCompanyEquipment adds the saved-item descriptions
		/// to this same object and passes it back when popping the page.
		/// </summary>
		private INavigationParameters _navigationParameters;
		private Guid workOrderId;
		private string workOrderCode;
		private string workOrderNumber;
		/// <summary>
		/// Set only by GetCurrentItems, and only when the item list comes back empty: true when a
		/// last-sync time exists for company equipment items.
		/// </summary>
		private bool isCompanyEquipmentItemsSynced;
		private bool isSaveEnabled;
		private string emptyCompanyEquipmentItemsText;
		private string _costTypeDescription;
		private ICommand _refreshingCommand;
		private ICommand _selectEquipmentItemCommand;
		private ICommand _addHrsCommand;
		private ICommand _closeCommand;
		private ICommand _saveCommand;
		private bool isRefreshing;
		private bool canAdd;
		private bool isJobWorkOrder;
		private bool isFlatRateSiteWO;
		private string jobSite;
		private bool showSlideMenu;
		private bool isEmptySearchResults;
		/// <summary>
		/// hoursUsed, workDate and extraWork hold the slide menu's inputs; AddHrsCommand resets
		/// them and CreateNewCompanyEquipment copies them onto every new Labor.
		/// </summary>
		private decimal hoursUsed;
		private DateTime workDate;
		private string extraWork;

		/// <summary>
		/// The service setters below skip equal values and raise PropertyChanged; the constructor
		/// assigns through them.
		/// </summary>
		public ICompanyEquipmentItemService CompanyEquipmentItemService
		{
			get => companyEquipmentItemService;
			set
			{
				if (Equals(companyEquipmentItemService, value))
				{
					return;
				}

				companyEquipmentItemService = value;
				RaisePropertyChanged(nameof(CompanyEquipmentItemService));
			}
		}

		public ISyncInfoService SyncInfoService
		{
			get => syncInfoService;
			set
			{
				if (Equals(syncInfoService, value))
				{
					return;
				}

				syncInfoService = value;
				RaisePropertyChanged(nameof(SyncInfoService));
			}
		}

		public IWorkOrderRepository WorkOrderRepository
		{
			get => workOrderRepository;
			set
			{
				if (Equals(workOrderRepository, value))
				{
					return;
				}

				workOrderRepository = value;
				RaisePropertyChanged(nameof(WorkOrderRepository));
			}
		}

		public ILaborService LaborService
		{
			get => laborService;
			set
			{
				if (Equals(laborService, value))
				{
					return;
				}

				laborService = value;
				RaisePropertyChanged(nameof(LaborService));
			}
		}

		public IPhaseCostTypeService PhaseCostTypeService
		{
			get => phaseCostTypeService;
			set
			{
				if (Equals(phaseCostTypeService, value))
				{
					return;
				}

				phaseCostTypeService = value;
				RaisePropertyChanged(nameof(PhaseCostTypeService));
			}
		}

		/// <summary>
		/// Passed to UpdateListAsync on the initial fetch and on each sync-triggered reload.
		/// </summary>
		protected override Type SyncingContentType => typeof(CompanyEquipmentItem);

		public Guid WorkOrderId
		{
			get => workOrderId;
			set
			{
				if (workOrderId == value)
				{
					return;
				}

				workOrderId = value;
				RaisePropertyChanged(nameof(WorkOrderId));
			}
		}

		public string WorkOrderCode
		{
			get => workOrderCode;
			set
			{
				if (string.Equals(workOrderCode, value, StringComparison.Ordinal))
				{
					return;
				}

				workOrderCode = value;
				RaisePropertyChanged(nameof(WorkOrderCode));
			}
		}

		public string WorkOrderNumber
		{
			get => workOrderNumber;
			set
			{
				if (string.Equals(workOrderNumber, value, StringComparison.Ordinal))
				{
					return;
				}

				workOrderNumber = value;
				RaisePropertyChanged(nameof(WorkOrderNumber));
			}
		}

		public bool IsCompanyEquipmentItemsSynced
		{
			get => isCompanyEquipmentItemsSynced;
			set
			{
				if (isCompanyEquipmentItemsSynced == value)
				{
					return;
				}

				isCompanyEquipmentItemsSynced = value;
				RaisePropertyChanged(nameof(IsCompanyEquipmentItemsSynced));
			}
		}

		public bool IsSaveEnabled
		{
			get => isSaveEnabled;
			set
			{
				if (isSaveEnabled == value)
				{
					return;
				}

				isSaveEnabled = value;
				RaisePropertyChanged(nameof(IsSaveEnabled));
			}
		}

		public string EmptyCompanyEquipmentItemsText
		{
			get => emptyCompanyEquipmentItemsText;
			set
			{
				if (string.Equals(emptyCompanyEquipmentItemsText, value, StringComparison.Ordinal))
				{
					return;
				}

				emptyCompanyEquipmentItemsText = value;
				RaisePropertyChanged(nameof(EmptyCompanyEquipmentItemsText));
			}
		}

		/// <summary>
		/// Picks one of four texts in order. With no cost type code it reports nothing selected,
		/// even if a phase is set. With a cost type but no phase code it shows cost type code and
		/// description. With a phase code but no phase description it shows phase code and cost
		/// type code. Otherwise it shows phase code, description and cost type code. For example,
		/// CostTypeCode "L", PhaseCode "100" and an empty description take the third branch.
		/// </summary>
		public string PhaseCostTypeDetail
		{
			get
			{
				string detailString;
				if (string.IsNullOrEmpty(CostTypeCode))
				{
					detailString = IxroTraLocalization.PhaseCostTypeNotSelected;
				}
				else if (string.IsNullOrEmpty(PhaseCode))
				{
					detailString = string.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode, CostTypeDescription);
				}
				else if (string.IsNullOrEmpty(PhaseDescription))
				{
					detailString = string.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format, PhaseCode, CostTypeCode);
				}
				else
				{
					detailString =
						string.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format, PhaseCode, PhaseDescription, CostTypeCode);
				}

				return detailString;
			}
		}

		public string CostTypeCode
		{
			get => _costTypeCode;
			set
			{
				if (string.Equals(_costTypeCode, value, StringComparison.Ordinal))
				{
					return;
				}

				_costTypeCode = value;
				// PhaseCostTypeDetail is computed from this value, so its change is raised here as
				// well; PhaseCode and PhaseDescription do the same.
				RaisePropertyChanged(nameof(PhaseCostTypeDetail));
				RaisePropertyChanged(nameof(CostTypeCode));
			}
		}

		public string CostTypeDescription
		{
			get => _costTypeDescription;
			// Private set: it changes only together with CostTypeCode, from the job's default
			// phase or from the phase picker's result.
			private set
			{
				if (string.Equals(_costTypeDescription, value, StringComparison.Ordinal))
				{
					return;
				}

				_costTypeDescription = value;
				RaisePropertyChanged(nameof(CostTypeDescription));
			}
		}

		public string PhaseCode
		{
			get => _PhaseCode;
			set
			{
				if (string.Equals(_PhaseCode, value, StringComparison.Ordinal))
				{
					return;
				}

				_PhaseCode = value;
				RaisePropertyChanged(nameof(PhaseCostTypeDetail));
				RaisePropertyChanged(nameof(PhaseCode));
			}
		}

		public string PhaseDescription
		{
			get => _PhaseDescription;
			set
			{
				if (string.Equals(_PhaseDescription, value, StringComparison.Ordinal))
				{
					return;
				}

				_PhaseDescription = value;
				RaisePropertyChanged(nameof(PhaseCostTypeDetail));
				RaisePropertyChanged(nameof(PhaseDescription));
			}
		}

		/// <summary>
		/// Commands are created on first read and then reused, so bindings always see the same
		/// instance.
		/// </summary>
		public ICommand RefreshingCommand =>
			_refreshingCommand ?? (_refreshingCommand = new DelegateCommand(() => DoRefreshList()));

		public ICommand SelectEquipmentItemCommand => _selectEquipmentItemCommand ?? (_selectEquipmentItemCommand =
			new DelegateCommand<AddCompanyEquipmentItemCellViewModel>(vm => DoSelectCompanyEquipmentItem(vm)));

		/// <summary>
		/// Each tap opens the slide menu, resets its inputs to today, one hour and extra work "N",
		/// and re-enables Save, which AddCompanyEquipment disables.
		/// </summary>
		public ICommand AddHrsCommand => _addHrsCommand ?? (_addHrsCommand = new DelegateCommand(() =>
		{
			ShowSlideMenu = true;
			WorkDate = DateTime.Today;
			HoursUsed = 1;
			ExtraWork = "N";
			IsSaveEnabled = true;
		}));

		public ICommand CloseCommand => _closeCommand ?? (_closeCommand = new DelegateCommand(async () => await ExitPage()));

		public ICommand SaveCommand => _saveCommand ?? (_saveCommand = new DelegateCommand(async () => await AddCompanyEquipment()));

		public ICommand PhaseCostTypeTappedCommand => _phaseCostTypeTappedCommand ?? (_phaseCostTypeTappedCommand =
			new DelegateCommand(async () => await NavigateToPhaseSelectionList()));

		public bool IsRefreshing
		{
			get => isRefreshing;
			set
			{
				if (isRefreshing == value)
				{
					return;
				}

				isRefreshing = value;
				RaisePropertyChanged(nameof(IsRefreshing));
			}
		}

		public bool CanAdd
		{
			get => canAdd;
			set
			{
				if (canAdd == value)
				{
					return;
				}

				canAdd = value;
				RaisePropertyChanged(nameof(CanAdd));
			}
		}

		public bool IsJobWorkOrder
		{
			get => isJobWorkOrder;
			set
			{
				if (isJobWorkOrder == value)
				{
					return;
				}

				isJobWorkOrder = value;
				RaisePropertyChanged(nameof(IsJobWorkOrder));
			}
		}

		public bool IsFlatRateSiteWO
		{
			get => isFlatRateSiteWO;
			set
			{
				if (isFlatRateSiteWO == value)
				{
					return;
				}

				isFlatRateSiteWO = value;
				RaisePropertyChanged(nameof(IsFlatRateSiteWO));
			}
		}

		public string JobSite
		{
			get => jobSite;
			set
			{
				if (string.Equals(jobSite, value, StringComparison.Ordinal))
				{
					return;
				}

				jobSite = value;
				RaisePropertyChanged(nameof(JobSite));
			}
		}

		public bool ShowSlideMenu
		{
			get => showSlideMenu;
			set
			{
				if (showSlideMenu == value)
				{
					return;
				}

				showSlideMenu = value;
				RaisePropertyChanged(nameof(ShowSlideMenu));
			}
		}

		public bool IsEmptySearchResults
		{
			get => isEmptySearchResults;
			set
			{
				if (isEmptySearchResults == value)
				{
					return;
				}

				isEmptySearchResults = value;
				RaisePropertyChanged(nameof(IsEmptySearchResults));
			}
		}

		/// <summary>
		/// Opens the phase picker as a single-choice modal for the work order's job. The current
		/// phase and cost type are passed as the initial selection. CanNavigate is cleared here and
		/// not restored in this method; Initialize sets it back to true on return, and that is also
		/// where the picker's result is read.
		/// </summary>
		private async Task NavigateToPhaseSelectionList()
		{
			if (CanNavigate)
			{
				CanNavigate = false;
				var navigationParameters = new NavigationParameters();

				var listParameters = new SelectionListParameters
				{
					SelectionListType = SelectionListType.JobBasedPhaseOnly,
					InitialSelectedItems = new List<Phase>
					{
						new Phase
						{
							CostTypeCode = CostTypeCode,
							CostTypeDescription = CostTypeDescription,
							PhaseCode = PhaseCode,
							Description = PhaseDescription,
							JobCode = JobSite
						}
					},
					IsMultiSelect = false
				};

				navigationParameters.Add(SelectionListNavParams.ListParameter, listParameters);
				navigationParameters.Add(SelectionListNavParams.CompanyCode, AppSettingService.CurrentCompanyCode);
				navigationParameters.Add(SelectionListNavParams.JobCode, JobSite);
				navigationParameters.Add(SelectionListNavParams.WorkOrderId, WorkOrderId);

				await TeamNavigationService.PushSelectionListModal(navigationParameters);
			}
		}

		/// <summary>
		/// async void, so the caller continues before loading ends; the body runs on a pool thread
		/// and is cancelled through NavigationToken.
		/// </summary>
		public override async void Initialize(INavigationParameters parameters)
		{
			base.Initialize(parameters);

			_navigationParameters = parameters;

			// Set on every arrival, including the return from the phase picker, which left it
			// false.
			CanNavigate = true;
			try
			{
				await Task.Run(async () =>
				{
					// A new navigation loads the work order; any other arrival is treated as a
					// return from the picker.
					if (IsNewNavigation(parameters))
					{
						if (parameters != null)
						{
							var jobType = WorkOrderLocalization.Workorder_NavigationBar_Title;

							WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");

							if (WorkOrderCode != null)
								WorkOrderNumber = $"{jobType} {WorkOrderCode}";

							WorkOrderId = parameters.GetParameter<Guid>("WorkOrderId");

							// If the read returns null, JobSite and the two order-type flags keep
							// their previous values.
							var workOrder = await WorkOrderRepository.Read(WorkOrderId);

							if (workOrder!=null)
							{
								JobSite = workOrder.JobSiteId;
								IsJobWorkOrder = workOrder.JobWorkOrder;
								// After these two assignments at most one of IsJobWorkOrder and
								// IsFlatRateSiteWO is true, which CreateNewCompanyEquipment relies
								// on when choosing BillCustomer.
								IsFlatRateSiteWO = workOrder.FixedPriceType && !workOrder.JobWorkOrder;
							}

							if (IsJobWorkOrder)
							{
								//pre-populate the default cost type for a job work order
								var defaultPhases = await PhaseCostTypeService.GetPhasesForJob(
									workOrder?.JobCode,
									AppSettingService.CurrentAuthorities.DefaultLaborCostType);

								// Only the first returned phase is used; if none is returned the
								// cost type stays empty and PhaseCostTypeDetail shows the
								// not-selected text.
								var defaultPhase = defaultPhases?.FirstOrDefault();

								if (defaultPhase != null)
								{
									CostTypeCode = defaultPhase.CostTypeCode;
									CostTypeDescription = defaultPhase.CostTypeDescription;
								}
							}
						}
					}
					else
					{
						//we have navigated back from selecting a phase (or it has been cancelled)
						UpdatePhaseAndCostType(parameters);
					}

					// The pull is started without awaiting it, so UpdateListAsync below runs
					// without waiting for it.
					_ = Task.Run(() =>
					{
						var listParameters = new EntityItemIdentifier
						{
							ItemType = EntityItemType.EquipmentCompanyItem
						};
						SyncManager.StartBackgroundPull<CompanyEquipmentItem>(false, listParameters, false, null);
					});

					await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token).ConfigureAwait(false);
				}, NavigationToken.Token);
			}
			catch (System.Threading.Tasks.TaskCanceledException exception)
			{
				Logger.Log($"Task cancelled on AddCompanyEquipmentViewModel - OnNavigatingTo - {exception.Message}");
			}
		}

		/// <summary>
		/// Applies the picker's result only when the ListParameter entry holds a
		/// SelectionListParameters of a phase list type whose SelectedListItemsForBack is a Phase.
		/// Any other case, including a cancelled pick, leaves the four phase and cost type
		/// properties as they were.
		/// </summary>
		private void UpdatePhaseAndCostType(INavigationParameters navParameters)
		{
			if (navParameters != null)
			{
				var listOfKeys = navParameters.Where(p => p.Key == SelectionListNavParams.ListParameter);

				if (listOfKeys.Any())
				{
					// try to get value for ListParameter
					navParameters.TryGetValue(SelectionListNavParams.ListParameter, out SelectionListParameters parameters);

					// eject if the key was there but no value was included (selectedList could potenitally be empty though)
					if (parameters != null)
					{
						if (parameters.SelectedListItemsForBack != null)
						{
							// ManualPhase and JobBasedPhaseOnly results are both accepted, though
							// this page opens the picker only with JobBasedPhaseOnly.
							if ((parameters.SelectionListType == SelectionListType.ManualPhase
							    ||
							    parameters.SelectionListType == SelectionListType.JobBasedPhaseOnly)
							    && parameters.SelectedListItemsForBack is Phase phaseItem)
							{
								// The CostTypeCode, PhaseDescription and PhaseCode setters each
								// raise PhaseCostTypeDetail, so the displayed text refreshes after
								// these assignments.
								CostTypeCode = phaseItem.CostTypeCode;
								CostTypeDescription = phaseItem.CostTypeDescription;
								PhaseDescription = phaseItem.Description;
								PhaseCode = phaseItem.PhaseCode;
							}
						}
					}
				}
			}
		}

		protected override void AddEventSubscriptions(IEventSubscriber subscriber)
		{
			base.AddEventSubscriptions(subscriber);
			// Subscribes to every CompanyEquipmentItemSyncSuccessfulEvent; filtering by key
			// happens in TryUpdateFromSyncSuccess.
			subscriber.Subscribe<CompanyEquipmentItemSyncSuccessfulEvent, SyncKey>(async syncKey =>
				await TryUpdateFromSyncSuccess(syncKey));
		}

		private async Task TryUpdateFromSyncSuccess(SyncKey syncKey)
		{
			// Only FetchEquipmentCompanyItems triggers a reload; other keys of the same event are
			// ignored.
			if (syncKey == SyncKey.FetchEquipmentCompanyItems)
			{
				await UpdateListAsync("Company Equipment Items Sync Completed", SyncingContentType, Cts.Token, false);
			}
		}

		/// <summary>
		/// No detail page is opened; the row's item is returned directly, or null for a null row.
		/// </summary>
		protected override Task<CompanyEquipmentItem> NavigateToDetailAsync(AddCompanyEquipmentItemCellViewModel itemDetail)
		{
			return Task.FromResult(itemDetail?.CompanyEquipmentItem);
		}

		/// <summary>
		/// Rows and items are matched by equipment code alone, so two items sharing a code count as
		/// the same entry.
		/// </summary>
		protected override bool IsEntityEqualToEntityViewModel(AddCompanyEquipmentItemCellViewModel vmItem, CompanyEquipmentItem entity)
		{
			return vmItem.CompanyEquipmentItemCode == entity.CompanyEquipmentItemCode;
		}

		/// <summary>
		/// A reload hands in fresh items, each wrapped in a new row. IsSelected is
		/// copied from the row with the same code so that a sync arriving mid-selection doesn't
		/// clear the technician's picks.
		/// </summary>
		protected override AddCompanyEquipmentItemCellViewModel CreateItemViewModel(CompanyEquipmentItem item)
		{
			// An item with no matching row, as on the first load, starts unselected.
			var existingItem = ItemList.FirstOrDefault(i => i.CompanyEquipmentItemCode == item.CompanyEquipmentItemCode);
			return new AddCompanyEquipmentItemCellViewModel(item, existingItem?.IsSelected ?? false);
		}

		/// <summary>
		/// Reads the current company's items with the caller's token. When the result is null or
		/// empty, it also records whether the item type was ever synced and sets the empty-list
		/// text from connectivity, demo mode and that flag.
		/// </summary>
		protected override async Task<List<CompanyEquipmentItem>> GetCurrentItems(CancellationToken ct)
		{
			var companyEquipmentItems =
				await CompanyEquipmentItemService.GetCompanyEquipmentItemsAsync(AppSettingService.CurrentCompanyCode, ct);
			if (companyEquipmentItems.IsNullOrEmpty())
			{
				var lastSyncedItem = new EntityItemIdentifier
				{
					ItemType = EntityItemType.EquipmentCompanyItem
				};
				var lastSyncTime = await SyncInfoService.GetLastSyncedTimeForEntity(lastSyncedItem);
				IsCompanyEquipmentItemsSynced = lastSyncTime != null;
				// The first text is used only when the device is offline, not in demo mode and
				// never synced; every other combination gets the formatted text with "equipment
				// items".
				EmptyCompanyEquipmentItemsText =
					!ConnectionService.IsOnline() && !AppSettingService.AppInDemoMode && !IsCompanyEquipmentItemsSynced
						? WorkOrderLocalization.No_Values
						: string.Format(IxroTraLocalization.NoValuesNoNetwork, "equipment items");
			}

			return companyEquipmentItems.ToList();
		}

		/// <summary>
		/// The pull's first argument is true here and false in Initialize. ItemList isn't reloaded
		/// in this method; TryUpdateFromSyncSuccess reloads it when the FetchEquipmentCompanyItems
		/// event arrives. IsRefreshing is set back to false as soon as the pull call returns.
		/// </summary>
		private void DoRefreshList()
		{
			IsRefreshing = true;
			var listParameters = new EntityItemIdentifier {ItemType = EntityItemType.EquipmentCompanyItem};
			SyncManager.StartBackgroundPull<CompanyEquipmentItem>(true, listParameters, false, null);
			IsRefreshing = false;
		}

		/// <summary>
		/// ItemList and CanAdd change on the main thread. The row is found by code rather than by
		/// reference, so a tap on a row object replaced by a reload still toggles the current row;
		/// a code not in the list changes nothing, but CanAdd is still recomputed.
		/// </summary>
		private void DoSelectCompanyEquipmentItem(AddCompanyEquipmentItemCellViewModel viewModel)
		{
			IxroTra.Helpers.MainThreadHelper.InvokeOnMainThreadAsync(() =>
			{
				var itemIndex = ItemList.IndexOf(i => i.CompanyEquipmentItemCode == viewModel.CompanyEquipmentItemCode);
				if (itemIndex >= 0)
				{
					ItemList[itemIndex].IsSelected = !ItemList[itemIndex].IsSelected;
				}

				UpdateCanAdd();
			});
		}

		/// <summary>
		/// Does nothing while the picker or save has CanNavigate cleared. With at least one row
		/// selected it asks Save or Discard, and both buttons go through AlertAction. With no row
		/// selected it leaves at once.
		/// </summary>
		private async Task ExitPage()
		{
			if (!CanNavigate) return;

			if (CanAdd)
			{
				var buttons = new List<AlertButton>
				{
					new AlertButton
						{ButtonName = IxroTraLocalization.Save, ButtonAction = async action => await AlertAction(action), ButtonType = AlertButtonType.Accept},
					new AlertButton
						{ButtonName = IxroTraLocalization.Discard, ButtonAction = async action => await AlertAction(action), ButtonType = AlertButtonType.Cancel}
				};

				await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes,
					IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, buttons);
			}
			else
			{
				await GoBack();
			}
		}

		public override async Task CloseImageClicked()
		{
			await ExitPage();
		}

		/// <summary>
		/// Matches the tapped button by its localized name, so anything other than the Save text is
		/// treated as discard.
		/// </summary>
		private async Task AlertAction(string action)
		{
			if (action == IxroTraLocalization.Save)
			{
				await AddCompanyEquipment();
			}
			else
			{
				await GoBack();
			}
		}

		/// <summary>
		/// True when at least one row is selected; an empty list gives false.
		/// </summary>
		private void UpdateCanAdd()
		{
			CanAdd = ItemList.Any(i => i.IsSelected);
		}

		/// <summary>
		/// Save path, also reached from the unsaved-changes alert. selectedCompanyEquipmentList is
		/// a deferred query, evaluated again after the awaits for the description list, so it reads
		/// the selection as it stands at that point. Labors are created one at a time in list
		/// order. With nothing selected no labor is created, but the page still pops with an empty
		/// list.
		/// </summary>
		private async Task AddCompanyEquipment()
		{
			if (CanNavigate)
			{
				CanNavigate = false;
				IsSaveEnabled = false;
				var selectedCompanyEquipmentList = ItemList.Where(x => x.IsSelected);
				var newLabors = selectedCompanyEquipmentList.Select(x => CreateNewCompanyEquipment(x.CompanyEquipmentItem)).ToList();

				foreach (var labor in newLabors)
				{
					await LaborService.CreateLabor(WorkOrderId, labor);
				}

				// The push is started and not awaited, so the page pops without waiting for the
				// upload.
				_ = Task.Run(() => { SyncManager.StartBackgroundPush(true); }).ConfigureAwait(false);
				CanNavigate = true;
				// Each entry is "code - description", for example "E12 - Scissor lift".
				_navigationParameters.Add("AddedCompanyEquipmentDescriptionList",
					selectedCompanyEquipmentList.Select(c => $"{c.CompanyEquipmentItemCode} - {c.Description}")
						.ToList());
				await TeamNavigationService.Pop(_navigationParameters);
			}
		}

		/// <summary>
		/// Builds an unsynced labor record for one item. It gets a new id, the current company and
		/// technician, the slide menu's date and hours, and the work order's id and code. Phase
		/// fields are copied only for job orders. BillCustomer is ExtraWork on flat-rate orders,
		/// "Y" on other non-job orders, and left unset on job orders. MarkForSending runs last,
		/// after all fields are set.
		/// </summary>
		private Labor CreateNewCompanyEquipment(CompanyEquipmentItem selectedItem)
		{
			var newLabor = new Labor();
			newLabor.Id = Guid.NewGuid();
			newLabor.CompanyCode = AppSettingService.CurrentCompanyCode;
			newLabor.CompanyEquipmentItemCode = selectedItem.CompanyEquipmentItemCode;
			newLabor.WorkOrderId = WorkOrderId;
			newLabor.WorkOrderCode = WorkOrderCode;
			newLabor.IsJob = IsJobWorkOrder;
			newLabor.JobSite = JobSite;
			newLabor.CompanyEquipmentItem = selectedItem;
			newLabor.TechnicianCode = AppSettingService.LoggedInTechnicianCode;
			newLabor.LastModified = DateTime.UtcNow;
			newLabor.IsSynced = false;
			newLabor.WorkDate = WorkDate;
			newLabor.PayType = "EU";
			newLabor.TimeInEmpty = true;
			newLabor.TimeOutEmpty = true;
			newLabor.CompanyEquipmentHours = HoursUsed;
			newLabor.UpdatedCompanyEquipment = true;

			if (IsJobWorkOrder)
			{
				newLabor.PhaseCode = PhaseCode;
				newLabor.CostTypeCode = CostTypeCode;
				newLabor.PhaseDescription = PhaseDescription;
			}

			if (IsFlatRateSiteWO)
			{
				newLabor.BillCustomer = ExtraWork;
			}
			else if (!IsJobWorkOrder)
			{
				newLabor.BillCustomer = "Y"; 
			}

			newLabor.MarkForSending();

			return newLabor;
		}

		/// <summary>
		/// Case-insensitive substring match on code or description; a null item always matches. For
		/// example, the search "lift" matches the description "Scissor LIFT", while an item with
		/// both fields null never matches.
		/// </summary>
		public Func<CompanyEquipmentItem, string, bool> SearchPredicate => (item, search) =>
			item == null || ((item.CompanyEquipmentItemCode?.ToLower().Contains(search.ToLower()) ?? false) ||
			                 (item.Description?.ToLower().Contains(search.ToLower()) ?? false));

		public decimal HoursUsed
		{
			get => hoursUsed;
			set
			{
				if (Decimal.Equals(hoursUsed, value))
				{
					return;
				}

				hoursUsed = value;
				RaisePropertyChanged(nameof(HoursUsed));
			}
		}

		public DateTime WorkDate
		{
			get => workDate;
			set
			{
				if (DateTime.Equals(workDate, value))
				{
					return;
				}

				workDate = value;
				RaisePropertyChanged(nameof(WorkDate));
			}
		}

		public string ExtraWork
		{
			get => extraWork;
			set
			{
				if (string.Equals(extraWork, value, StringComparison.Ordinal))
				{
					return;
				}

				extraWork = value;
				// ExtraWorkDisplay derives from ExtraWork, so its change is raised too.
				RaisePropertyChanged(nameof(ExtraWorkDisplay));
				RaisePropertyChanged(nameof(ExtraWork));
			}
		}

		/// <summary>
		/// True only for exactly "Y"; "y", "N" or null give false.
		/// </summary>
		public bool ExtraWorkDisplay => ExtraWork == "Y";

		public IKeyBoardHelper KeyBoardHelper { get; }

		public IConnectionService ConnectionService { get; }

		/// <summary>
		/// Assigns the services through their setters, which raise PropertyChanged; KeyBoardHelper
		/// and ConnectionService are get-only and set only here.
		/// </summary>
		public AddCompanyEquipmentViewModel(INavigationService navigationService,
			ITeamNavigationService teamNavigationService, IEventAggregator eventAggregator,
			INavigationMenuViewModel navigationMenuViewModel, ILogger logger,
			IAppSettingService appSettingService, IAlertPopupService alertPopupService, ISyncManager syncManager,
			ICompanyEquipmentItemService companyEquipmentItemService, ISyncInfoService syncInfoService,
			IWorkOrderRepository workOrderRepository, ILaborService laborService, IPhaseCostTypeService phaseCostTypeService,
			IKeyBoardHelper keyBoardHelper, IConnectionService connectionService
		) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
		{
			CompanyEquipmentItemService = companyEquipmentItemService;
			SyncInfoService = syncInfoService;
			WorkOrderRepository = workOrderRepository;
			LaborService = laborService;
			PhaseCostTypeService = phaseCostTypeService;
			KeyBoardHelper = keyBoardHelper;
			ConnectionService = connectionService;
		}
	}
}
