/*
 * A view model that shows one other charge on a work order, lets the user change its phase and
 * cost type, and lets them delete it. Initialize loads the work order and the charge named in the
 * navigation parameters on a background task, then copies the charge's fields into bindable
 * properties. The phase and cost type are picked in a selection list modal, and the choice comes
 * back through OnNavigatedTo into the same properties. Their setters recompute CanSave and refresh
 * the right (save) button. Saving writes the four phase/cost type fields back to the charge,
 * persists it, starts a background push and navigates back, while CanNavigate guards against
 * overlapping navigation.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;
using Environment = System.Environment;

namespace IxroTra.Modules.OtherCharges.ViewModels;

public partial class ViewAndEditOtherChargeViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
    public IPhaseCostTypeService PhaseCostTypeService { get; set; }

    public IOtherChargesService OtherChargesService { get; set; }

    public IWorkOrderRepository WorkOrderRepository { get; set; }

    public IPageDialogService PageDialogService { get; set; }

#region Fields

    /// <summary>
    /// Parameters from the latest back navigation, kept so UpdateSelectionListItemsOnOtherCharge
    /// can read the selection list result.
    /// </summary>
    private INavigationParameters _navParameters;
    private string _costTypeCode;
    private string _phaseDescription;
    private string _costTypeDescription;
    private string _phaseCode;
    private string _itemCode;
    private string _itemDescription;

#endregion

#region Observable Properties
    /// <summary>
    /// The loaded record, used as the baseline for UpdateCanSave. Edits live in the separate
    /// properties below and are copied into it only by UpdateOtherCharge.
    /// </summary>
    [ObservableProperty] public OtherCharge otherCharge;

    /// <summary>
    /// True only when one of the four phase/cost type properties differs from the loaded charge. It
    /// enables the right button and makes ExitPage ask about unsaved changes.
    /// </summary>
    [ObservableProperty] public bool canSave;

    [ObservableProperty] public bool isBilled;

    [ObservableProperty] public string workOrderCode;

    [ObservableProperty] public string workOrderNumber;

    [ObservableProperty] private Guid workOrderId;

    [ObservableProperty] public WorkOrder workOrder;

    /// <summary>
    /// Gates opening the phase/cost type selection list.
    /// </summary>
    [ObservableProperty] public bool isRecordEditable;

    /// <summary>
    /// Set when no charge could be loaded for the given item id.
    /// </summary>
    [ObservableProperty] public bool isDeleted;
    [ObservableProperty] private Guid itemId;

#endregion


#region Commands

    private ICommand _phaseCostTypeTappedCommand;
    private ICommand _deleteCommand;

    /// <summary>
    /// Commands are created on first access and then reused.
    /// </summary>
    public ICommand PhaseCostTypeTappedCommand => _phaseCostTypeTappedCommand ??= new Command(async () => await NavigateToPhaseSelectionList());

    public ICommand DeleteCommand => _deleteCommand ??= new Command(async () => await DeleteOtherCharge());

#endregion

#region Observable Methods

    /// <summary>
    /// Picks a format by which parts are present. With an empty CostTypeCode it shows the
    /// not-selected text whatever the phase. With cost type "L" and no PhaseCode it formats "L"
    /// with its description. Without a phase description it formats phase and cost type codes only.
    /// The getter also refreshes the right button's enabled state when CanSave is true.
    /// </summary>
    public string PhaseCostTypeDetail
    {
        get
        {
            string text;
            if (string.IsNullOrEmpty(CostTypeCode))
            {
                text = IxroTraLocalization.PhaseCostTypeNotSelected;
            }
            else if (string.IsNullOrEmpty(PhaseCode))
            {
                text = string.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode, CostTypeDescription);
            }
            else if (string.IsNullOrEmpty(PhaseDescription))
            {
                text = string.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format, PhaseCode, CostTypeCode);
            }
            else
            {
                text = string.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format, PhaseCode, PhaseDescription, CostTypeCode);
            }

            if (CanSave)
            {
                RightButtonCommand.NotifyCanExecuteChanged();
            }

            return text;
        }
    }

    /// <summary>
    /// The item fields are not part of the UpdateCanSave comparison, so setting them alone never
    /// changes CanSave.
    /// </summary>
    public string ItemCode
    {
        get => _itemCode;
        set
        {
            _itemCode = value;
            OnPropertyChanged(nameof (ItemCode));
            UpdateCanSave();
        }
    }

    public string ItemDescription
    {
        get => _itemDescription;
        set
        {
            _itemDescription = value;
            OnPropertyChanged(nameof (ItemDescription));
            UpdateCanSave();
        }
    }

    /// <summary>
    /// These four setters raise the change for PhaseCostTypeDetail rather than their own names,
    /// because the view shows the combined text. They can run on the background task from
    /// Initialize or OnNavigatedTo, so the button refresh is queued on the main thread, and the
    /// setter does not wait for it.
    /// </summary>
    public string CostTypeCode
    {
        get => _costTypeCode;
        set
        {
            _costTypeCode = value;
            OnPropertyChanged(nameof(PhaseCostTypeDetail));
            UpdateCanSave();
            MainThreadHelper.InvokeOnMainThreadAsync(() => RightButtonCommand.NotifyCanExecuteChanged());
        }
    }

    public string PhaseCode
    {
        get => _phaseCode;
        set
        {
            _phaseCode = value;
            OnPropertyChanged(nameof(PhaseCostTypeDetail));
            UpdateCanSave();
            MainThreadHelper.InvokeOnMainThreadAsync(() => RightButtonCommand.NotifyCanExecuteChanged());
        }
    }

    public string PhaseDescription
    {
        get => _phaseDescription;
        set
        {
            _phaseDescription = value;
            OnPropertyChanged(nameof(PhaseCostTypeDetail));
            UpdateCanSave();
            MainThreadHelper.InvokeOnMainThreadAsync(() => RightButtonCommand.NotifyCanExecuteChanged());
        }
    }

    public string CostTypeDescription
    {
        get => _costTypeDescription;
        set
        {
            _costTypeDescription = value;
            OnPropertyChanged(nameof (PhaseCostTypeDetail));
            UpdateCanSave();
            MainThreadHelper.InvokeOnMainThreadAsync(() => RightButtonCommand.NotifyCanExecuteChanged());
        }
    }

#endregion

#region Constructor

    /// <summary>
    /// Stores the services this class calls directly; the base receives the shared navigation,
    /// logging, settings, alert and sync services.
    /// </summary>
    public ViewAndEditOtherChargeViewModel(IPhaseCostTypeService phaseCostTypeService,
        IOtherChargesService otherChargesService, IWorkOrderRepository workOrderRepository, IAlertPopupService alertPopupService,
        INavigationService navigationService, ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger,
        IAppSettingService appSettingService, IPageDialogService pageDialogService, ISyncManager syncManager
    ) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger,
        appSettingService, alertPopupService, syncManager)
    {
        PhaseCostTypeService = phaseCostTypeService;
        OtherChargesService = otherChargesService;
        WorkOrderRepository = workOrderRepository;
        AlertPopupService = alertPopupService;
        PageDialogService = pageDialogService;
    }

#endregion

#region Navigation Aware Methods

    /// <summary>
    /// An async void override, so exceptions other than cancellation are not caught here. CanSave
    /// is reset before loading. WorkOrder must be read before LoadOtherCharge, since
    /// IsRecordEditable depends on it.
    /// </summary>
    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        
        CanNavigate = true;
        
        try
        {
            // The work runs on the thread pool under NavigationToken. If the token is cancelled,
            // awaiting throws TaskCanceledException, which is only logged.
            await Task.Run(async () =>
            {
                CanSave = false;          
                var workOrderTitleName = WorkOrderLocalization.Workorder_NavigationBar_Title;

                WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                // The title text is built only when a work order code was passed.
                if (WorkOrderCode != null) WorkOrderNumber = $"{workOrderTitleName} {WorkOrderCode}";

                WorkOrderId = parameters.GetValue<Guid>("WorkOrderId");
                WorkOrder = await WorkOrderRepository.Read(WorkOrderId);

                // ItemId is optional. Without it OtherCharge stays unset and LoadOtherCharge marks
                // the page as deleted.
                if (parameters.TryGetValue<Guid>("ItemId", out var itemId))
                {
                    OtherCharge = await OtherChargesService.GetOtherChargeAsync(itemId);
                }

                await LoadOtherCharge();
            }, NavigationToken.Token);
        }
        catch (TaskCanceledException e)
        {
            Logger.Log($"Task cancelled on {nameof(ViewAndEditOtherChargeViewModel)} - {nameof(Initialize)} - {e.Message}");
        }
    }

    // When a phase and cost type selection is passed back
    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);
        // Only back navigation, such as returning from the selection list, is handled. CanNavigate
        // is re-enabled here after NavigateToPhaseSelectionList turned it off.
        if (parameters is not null && IsBackNavigation(parameters))
        {
            CanNavigate = true;
            _navParameters = parameters;
            
            try
            {
                await Task.Run(async () =>
                {
                    UpdateSelectionListItemsOnOtherCharge();                    
                }, NavigationToken.Token);
            }
            catch (TaskCanceledException e)
            {
                Logger.Log($"Task cancelled on {nameof(ViewAndEditOtherChargeViewModel)} - {nameof(OnNavigatedTo)} - {e.Message}");
            }
        }
    }

#endregion

#region Private Methods
    
    //this method loads the selected other charge details
    private async Task LoadOtherCharge()
    {
        // Each setter below calls UpdateCanSave, so CanSave can be briefly true mid-load. For
        // example, PhaseCode is already set while CostTypeCode still holds its old value. Once all
        // four match the charge it ends false. Editing is allowed only when the charge is not
        // billed and a loaded work order is not proposed, excluded or complete.
        if (OtherCharge != null)
        {
            ItemCode = OtherCharge.OtherCostItemCode;
            ItemDescription = OtherCharge.OtherChargeItem?.Description;
            IsBilled = OtherCharge.Billed;
            PhaseCode = OtherCharge.PhaseCode;
            CostTypeCode = OtherCharge.CostTypeCode;
            PhaseDescription = OtherCharge.PhaseDescription;
            CostTypeDescription = OtherCharge.CostTypeDescription;
            IsRecordEditable = !IsBilled && WorkOrder != null && !WorkOrder.Proposed && !WorkOrder.Excluded && !WorkOrder.Complete;
        }
        else
        {
            IsDeleted = true;
        }
    }
    
    private async Task NavigateToPhaseSelectionList()
    {
        // CanNavigate is cleared so repeated taps cannot push the modal twice; it is restored on
        // back navigation.
        if(CanNavigate && IsRecordEditable)
        {
            CanNavigate = false;

            List<Phase> selectedPhase = null;
            // A preselected phase is passed only when a cost type is already chosen, built from
            // the current, possibly edited, values.
            if (CostTypeCode != null)
            {
                selectedPhase = new List<Phase>
                {
                    new Phase
                    {
                        CostTypeCode = CostTypeCode,
                        PhaseCode = PhaseCode,
                        Description = PhaseDescription,
                        CostTypeDescription = CostTypeDescription,
                        JobCode = WorkOrder?.JobCode
                    }
                };
            }

            var navParameters = new NavigationParameters();
            var selectionListParameters = new SelectionListParameters
            {
                SelectionListType = SelectionListType.SelectOtherChargeBillingPhaseAndCostType,
                InitialSelectedItems = selectedPhase,
                IsMultiSelect = false,
            };
            
            // The selection list reads these keys. The list is single-select and is scoped by
            // company, job and work order.
            navParameters.Add("ListParameter", selectionListParameters);
            navParameters.Add("CompanyCode", WorkOrder?.CompanyCode);
            navParameters.Add("JobCode", WorkOrder?.JobCode);
            navParameters.Add("WorkOrderId", WorkOrderId);
            navParameters.Add("isNewRecordForSelectionList", false);

            await TeamNavigationService.PushSelectionListModal(navParameters);
        }
    }
    
    //this method update the selection list items on from back  navigation
    private void UpdateSelectionListItemsOnOtherCharge()
    {
        // A result is applied only when it comes from one of the two other-charge phase selection
        // list types and the returned item is a Phase. Each assignment goes through the setters,
        // so CanSave and the detail text update.
        if (_navParameters is not null)
        {
            if (_navParameters.Any(p => p.Key == "ListParameter"))
            {
                _navParameters.TryGetValue("ListParameter", out SelectionListParameters? selectedListItems);
                if (selectedListItems != null && selectedListItems.SelectedListItemsForBack != null)
                {
                    if (selectedListItems.SelectionListType == SelectionListType.SelectOtherChargeBillingPhaseAndCostType || selectedListItems.SelectionListType == SelectionListType.SelectOtherChargeBillingPhase)
                    {
                        if (selectedListItems.SelectedListItemsForBack is Phase phase)
                        {
                            CostTypeCode = phase.CostTypeCode;
                            PhaseDescription = phase.Description;
                            PhaseCode = phase.PhaseCode;
                            CostTypeDescription = phase.CostTypeDescription;
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// On iOS the action sheet uses the non-capitalised captions and adds an explanatory line to
    /// the message.
    /// </summary>
    private async Task DeleteOtherCharge()
    {
        var message = IxroTraLocalization.DeleteRecordConfirmation;
        var cancelButtonText = IxroTraLocalization.Cancel_AllCaps;
        var deleteButtonText = IxroTraLocalization.Delete_ALLCAPS;

        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            cancelButtonText = IxroTraLocalization.Cancel;
            deleteButtonText = IxroTraLocalization.Delete;
            message = message + Environment.NewLine + IxroTraLocalization.DeleteRecordMessage;
        }

        var result = await PageDialogService.DisplayActionSheetAsync(message, cancelButtonText, deleteButtonText);

        // A null result, such as a dismissed sheet, does nothing. The caption match ignores case
        // on both sides.
        if (result is not null && result.ToLower() == deleteButtonText.ToLower() && OtherCharge is not null)
        {
            await OtherChargesService.DeleteOtherCharge(OtherCharge);
            // The background push sends the local delete to the server before the page is popped.
            SyncManager.StartBackgroundPush(); 
            await TeamNavigationService.Pop();
        }
    }

    private async Task ExitPage()
    {
        // Ignored while a navigation or save is in progress.
        if (!CanNavigate)
        {
            return;
        }
        // With unsaved changes the user chooses Save or Discard, and both buttons route to
        // AlertAction. Without changes the page pops at once.
        if (CanSave)
        {
            var buttonsList = new List<AlertButton>
            {
                new()
                {
                    ButtonName = IxroTraLocalization.Save,
                    ButtonAction = async action => await AlertAction(action),
                    ButtonType = AlertButtonType.Approve
                },
                new()
                {
                    ButtonName = IxroTraLocalization.Discard,
                    ButtonAction = async action => await AlertAction(action),
                    ButtonType = AlertButtonType.Cancel
                }
            };

            await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes,
                IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, buttonsList);
        }
        else
        {
            await TeamNavigationService.Pop();
        }
    }

    private async Task AlertAction(string action)
    {
        // Matching is by the localized Save caption; any other action discards by popping without
        // writing the charge.
        if (action == IxroTraLocalization.Save)
        {
            await UpdateOtherCharge();
        }
        else
        {
            await TeamNavigationService.Pop();
        }
    }

    private void UpdateCanSave()
    {
        // With no loaded charge CanSave keeps its value, false from Initialize. Comparison is
        // exact string equality, so null versus empty counts as a change. Example: loaded
        // PhaseCode "100", picking "200" gives true; picking "100" again with the others unchanged
        // gives false.
        if (OtherCharge != null)
            CanSave = OtherCharge.PhaseCode != PhaseCode
                      || OtherCharge.CostTypeCode != CostTypeCode
                      || OtherCharge.CostTypeDescription != CostTypeDescription 
                      || OtherCharge.PhaseDescription != PhaseDescription ;
    }
    
    private async Task UpdateOtherCharge()
    {
        // CanNavigate blocks a second save from a double tap while the update is awaited.
        if (CanNavigate)
        {
            CanNavigate = false;
            if (OtherCharge != null){
                OtherCharge.CostTypeCode = CostTypeCode;
                OtherCharge.CostTypeDescription = CostTypeDescription;
                OtherCharge.PhaseCode = PhaseCode;
                OtherCharge.PhaseDescription = PhaseDescription;
                
                await OtherChargesService.UpdateOtherCharge(OtherCharge);
                
                // The push is started on the thread pool and not awaited, so returning to the
                // previous page is not delayed by syncing.
                Task.Run(() =>
                {
                    SyncManager.StartBackgroundPush(); 
                }).ConfigureAwait(false);

                // Re-enabled before GoBack so the navigation itself is not refused.
                CanNavigate = true;
                await GoBack();
            }
        }
    }

#endregion

#region Override Methods

    /// <summary>
    /// The close icon goes through ExitPage so unsaved edits prompt before leaving.
    /// </summary>
    public override async Task CloseImageClicked()
    {
        await ExitPage();
    }

    /// <summary>
    /// Saves directly. The button is enabled through CanExecuteRightButton, which is re-evaluated
    /// whenever the setters call NotifyCanExecuteChanged.
    /// </summary>
    public override async Task RightButton()
    {
        await UpdateOtherCharge();
    }
    
    public override bool CanExecuteRightButton()
    {
        return CanSave;
    }

    /// <summary>
    /// After the base cleanup, releases the services and loaded records so the page's references do
    /// not keep them alive.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        PhaseCostTypeService = null;
        OtherChargesService = null;
        WorkOrderRepository = null;
        AlertPopupService = null;
        PageDialogService = null;
        OtherCharge = null;
        WorkOrder = null;
    }

#endregion
}
