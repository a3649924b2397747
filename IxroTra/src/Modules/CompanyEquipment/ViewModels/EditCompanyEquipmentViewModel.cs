/*
 * View model for editing one company-equipment labor record. Initialize loads the record by id and
 * copies its fields into bindable properties. Each editable setter compares the current values
 * with the loaded record; the result enables the right (save) button and decides whether closing
 * asks about unsaved changes. Phase and cost type are chosen on a selection-list modal, and the
 * choice comes back through the "ListParameter" navigation parameter when the page is shown again.
 * Saving writes the values back into the record, persists it, starts a background push and
 * navigates back; deleting asks for confirmation first.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.CustomControls;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;
using ILogger = IxroTra.Commons.Interface.Logger.ILogger;

namespace IxroTra.Modules.CompanyEquipment.ViewModels;
public partial class EditCompanyEquipmentViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
    /// <summary>
    /// Backing value for CanSave; assign through the property so the right button's can-execute
    /// state is refreshed.
    /// </summary>
    private bool _canSave;

    /// <summary>
    /// Its token is passed to GetLaborAsync, and it is disposed in Dispose.
    /// </summary>
    private readonly CancellationTokenSource _cts = new CancellationTokenSource();

    [ObservableProperty]
    public bool isJobWorkOrder;

    [ObservableProperty]
    public bool isDeleted;

    /// <summary>
    /// Assigned through PayType, whose setter recomputes IsEditable.
    /// </summary>
    private string _payType;

    [ObservableProperty]
    public bool isEditable;

    [ObservableProperty]
    public string companyEquipmentItemDescription;

    [ObservableProperty]
    public string nonEditableCompanyEquipmentMessage;

    private decimal _hoursUsed;
    private DateTime _workDate;
    [ObservableProperty]
    public bool isFlatRateSiteWO;
    private string _extraWork;

    [ObservableProperty]
    public bool extraWorkDisplay;
    private string _costTypeCode;
    private string _costTypeDescription;
    private string _PhaseCode;
    private string _PhaseDescription;

    private ICommand _deleteCommand;

    private ICommand _closeCommand;

    private ICommand _saveCommand;

    private ICommand _phaseCostTypeTappedCommand;

    public ILaborService LaborService { get; set; }
    public IPageDialogService PageDialogService { get; set; }
    public BorderlessDatePicker BorderlessDatePicker { get; set; }
    public ISyncInfoService SyncInfoService { get; set; }

    /// <summary>
    /// Drives both CanExecuteRightButton and the unsaved-changes prompt in
    /// ExitEditCompanyEquipmentPage, so the setter must notify RightButtonCommand for the button to
    /// refresh.
    /// </summary>
    public bool CanSave
    {
        get => _canSave;
        set
        {
            _canSave = value;
            RightButtonCommand.NotifyCanExecuteChanged();
            OnPropertyChanged(nameof(CanSave));
        }
    }

    /// <summary>
    /// Null until the load in Initialize finishes, and stays null when no record is found;
    /// UpdateCanSave does nothing while it is null, so setters that run before the load cannot
    /// enable saving.
    /// </summary>
    public Labor Labor { get; private set; }

    public Guid LaborId { get; set; }
    public Guid WorkOrderId { get; set; }
    public string PayType
    {
        get => _payType;
        set
        {
            _payType = value;
            OnPropertyChanged(nameof(PayType));
            UpdateIsEditable();
        }
    }

    public string JobCode { get; set; }

    public decimal HoursUsed
    {
        get => _hoursUsed;
        set
        {
            _hoursUsed = value;
            OnPropertyChanged(nameof(HoursUsed));
            UpdateCanSave();
        }
    }

    public DateTime WorkDate
    {
        get => _workDate;
        set
        {
            _workDate = value;
            OnPropertyChanged(nameof(WorkDate));
            UpdateCanSave();
        }
    }

    public string ExtraWork
    {
        get => _extraWork;
        set
        {
            _extraWork = value;
            OnPropertyChanged(nameof(ExtraWork));
            UpdateExtraWorkDisplay();
            UpdateCanSave();
        }
    }

    /// <summary>
    /// Picks a format by which fields are filled: no cost type gives the "not selected" text; a
    /// cost type with an empty phase code uses cost code and description; a phase code without
    /// description uses phase code and cost code; otherwise phase code, phase description and cost
    /// code.
    /// </summary>
    public string PhaseCostTypeDetail
    {
        get
        {
            if (string.IsNullOrEmpty(CostTypeCode))
            {
                return IxroTraLocalization.PhaseCostTypeNotSelected;
            }
            else
            {
                if (string.IsNullOrEmpty(PhaseCode))
                {
                    return string.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode, CostTypeDescription);
                }
                else
                {
                    if (string.IsNullOrEmpty(PhaseDescription))
                    {
                        return string.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format, PhaseCode, CostTypeCode);
                    }
                    return string.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format, PhaseCode, PhaseDescription, CostTypeCode);
                }
            }
        }
    }

    /// <summary>
    /// The four phase/cost-type setters raise a change for PhaseCostTypeDetail rather than for
    /// their own name, because the view shows the combined text.
    /// </summary>
    public string CostTypeCode
    {
        get => _costTypeCode;
        set
        {
            _costTypeCode = value;
            OnPropertyChanged(nameof(PhaseCostTypeDetail));
            UpdateCanSave();
        }
    }
    public string CostTypeDescription
    {
        get => _costTypeDescription;
        set
        {
            _costTypeDescription = value;
            OnPropertyChanged(nameof(PhaseCostTypeDetail));
            UpdateCanSave();
        }
    }
    public string PhaseCode
    {
        get => _PhaseCode;
        set
        {
            _PhaseCode = value;
            OnPropertyChanged(nameof(PhaseCostTypeDetail));
            UpdateCanSave();
        }
    }
    public string PhaseDescription
    {
        get => _PhaseDescription;
        set
        {
            _PhaseDescription = value;
            OnPropertyChanged(nameof(PhaseCostTypeDetail));
            UpdateCanSave();
        }
    }


    /// <summary>
    /// Each command is created on first access and then reused from its backing field.
    /// </summary>
    public ICommand DeleteCommand => _deleteCommand ?? (_deleteCommand = new Command(async () => await DeleteCompanyEquipment()));
    public ICommand CloseCommand => _closeCommand ?? (_closeCommand = new Command(async () => await ExitEditCompanyEquipmentPage()));

    public ICommand SaveCommand => _saveCommand ?? (_saveCommand = new Command(async () => await UpdateLabor()));

    public ICommand PhaseCostTypeTappedCommand => _phaseCostTypeTappedCommand ??
                                 (_phaseCostTypeTappedCommand = new Command(async () => await NavigateToPhaseSelectionList()));

    public IKeyBoardHelper KeyBoardHelper { get; set; }

    public EditCompanyEquipmentViewModel(IAppSettingService appSettingService, ISyncInfoService syncInfoService, INetworkConnectivityService networkConnectivityService, ILaborService laborService, IPageDialogService pageDialogService, INavigationService navigationService, ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger, IKeyBoardHelper keyBoardHelper, IAlertPopupService alertPopupService, ISyncManager syncManager)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        LaborService = laborService;
        SyncInfoService = syncInfoService;
        NetworkConnectivityService = networkConnectivityService;
        PageDialogService = pageDialogService;
        KeyBoardHelper = keyBoardHelper;
    }

    /// <summary>
    /// Editable only when PayType is exactly "EU" and the record is not deleted; this is recomputed
    /// only when PayType is assigned. The message is formatted every time, even when the item is
    /// editable.
    /// </summary>
    private void UpdateIsEditable()
    {
        IsEditable = PayType == "EU" && !IsDeleted;
        NonEditableCompanyEquipmentMessage = string.Format(WorkOrderLocalization.NonEditableCompanyEquipmentMessage, PayType);
    }

    /// <summary>
    /// Only the exact value "Y" shows the extra-work control.
    /// </summary>
    private void UpdateExtraWorkDisplay()
    {
        ExtraWorkDisplay = ExtraWork == "Y";
    }


    /// <summary>
    /// The event filter passes only deletions of this page's work order, and only while
    /// CanRaisePopup is true; the popup handler runs on the UI thread.
    /// </summary>
    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        CanNavigate = true;
        try
        {
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread,
                true, deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
            if (IsNewNavigation(parameters))
            {
                // The record id comes from the "ItemId" parameter.
                LaborId = parameters.GetParameter<Guid>("ItemId");
                // The remaining property assignments resume on the calling context; each setter
                // raises change notifications and updates the right button's can-execute state
                // from there.
                Labor = await LaborService.GetLaborAsync(LaborId, _cts.Token);
                // This value is overwritten by Labor.PayType once the record loads, so it only
                // remains in effect when the record is missing.
                PayType = parameters.GetParameter<string>("SelectedPayType");

                if (Labor != null)
                {
                    CompanyEquipmentItemDescription = Labor.CompanyEquipmentItem?.Description;
                    IsJobWorkOrder = Labor.IsJob;
                    // With no stored date, WorkDate keeps its previous value, which is
                    // default(DateTime) on a fresh instance.
                    if (Labor.WorkDate.HasValue)
                    {
                        WorkDate = Labor.WorkDate.Value;
                    }
                    // Each of these setters calls UpdateCanSave while later fields are still
                    // uncopied, so CanSave can briefly turn true; its final value comes from the
                    // last compared assignment, ExtraWork.
                    HoursUsed = Labor.CompanyEquipmentHours;
                    PhaseCode = Labor.PhaseCode;
                    CostTypeCode = Labor.CostTypeCode;
                    CostTypeDescription = Labor.CostTypeDescription;
                    PhaseDescription = Labor.PhaseDescription;
                    IsFlatRateSiteWO = Labor.IsFlatRateSiteWO;
                    ExtraWork = Labor.BillCustomer;
                    PayType = Labor.PayType;
                    WorkOrderId = Labor.WorkOrderId;
                    JobCode = Labor.JobCode;
                }
                else
                {
                    // A missing record marks the page deleted; PayType was already set above, so
                    // IsEditable is not recomputed here.
                    IsDeleted = true;
                }
            }
        }
        catch (TaskCanceledException ex)
        {
            Logger.Log($"Task cancelled on {nameof(EditCompanyEquipmentViewModel)} - {nameof(Initialize)} - {ex.Message}");
        }
    }

    /// <summary>
    /// On return from the selection list, the deleted-work-order subscription is set up again and
    /// the chosen phase and cost type are applied. Setting CanNavigate here reopens the navigation
    /// gate closed by NavigateToPhaseSelectionList.
    /// </summary>
    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);
        CanNavigate = true;
        if (parameters != null)
        {
            if (IsBackNavigation(parameters))
            {
                try
                {
                    EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread,
               true, deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
                    UpdatePhaseAndCostType(parameters);
                }
                catch (TaskCanceledException ex)
                {
                    Logger.Log($"Task cancelled on {nameof(EditCompanyEquipmentViewModel)} - {nameof(OnNavigatedTo)} - {ex.Message}");
                }
            }
        }
    }

    /// <summary>
    /// Accepts a result only when it is a Phase from one of the two phase/cost-type list types. All
    /// four fields are replaced together, and each setter refreshes the detail text and CanSave.
    /// </summary>
    private void UpdatePhaseAndCostType(INavigationParameters parameters)
    {
        if (parameters != null)
        {
            if (parameters.Any(p => p.Key == "ListParameter"))
            {
                parameters.TryGetValue("ListParameter", out SelectionListParameters selectionListParameters);
                if (selectionListParameters != null && selectionListParameters.SelectedListItemsForBack != null)
                {
                    if (selectionListParameters.SelectionListType == SelectionListType.JobCostTypeForPhaseCostType || selectionListParameters.SelectionListType == SelectionListType.PhaseForPhaseCostType)
                    {
                        if (selectionListParameters.SelectedListItemsForBack is Phase selectedItem)
                        {
                            CostTypeCode = selectedItem.CostTypeCode;
                            CostTypeDescription = selectedItem.CostTypeDescription;
                            PhaseDescription = selectedItem.Description;
                            PhaseCode = selectedItem.PhaseCode;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unsubscribing while the page is hidden keeps the deleted-work-order popup from being raised
    /// for it.
    /// </summary>
    public override void OnNavigatedFrom(INavigationParameters parameters)
    {
        base.OnNavigatedFrom(parameters);
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
    }

    /// <summary>
    /// Compares only date, hours, bill-customer flag, phase code and cost type code with the loaded
    /// record; description changes alone do not enable saving. Example: loaded hours 2.5, user
    /// enters 3, so CanSave is true; changing back to 2.5 with everything else equal makes it
    /// false.
    /// </summary>
    private void UpdateCanSave()
    {
        if (Labor != null)
        {
            CanSave = Labor.WorkDate != _workDate || Labor.CompanyEquipmentHours != _hoursUsed || Labor.BillCustomer != _extraWork || Labor.PhaseCode != PhaseCode || Labor.CostTypeCode != CostTypeCode;
        }
    }

    /// <summary>
    /// The date picker is unfocused first so it is not left open behind the action sheet.
    /// </summary>
    private async Task DeleteCompanyEquipment()
    {
        if (BorderlessDatePicker != null && BorderlessDatePicker.IsFocused)
        {
            BorderlessDatePicker.Unfocus();
        }
        var confirmationText = IxroTraLocalization.DeleteRecordConfirmation;
        string cancelText = IxroTraLocalization.Cancel_AllCaps;
        string deleteButtonText = IxroTraLocalization.Delete_ALLCAPS;
        // iOS uses mixed-case button texts and adds the explanatory message to the title.
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            cancelText = IxroTraLocalization.Cancel;
            deleteButtonText = IxroTraLocalization.Delete;
            confirmationText = $"{confirmationText}{Environment.NewLine}{IxroTraLocalization.DeleteRecordMessage}";
        }
        var pageAction = await
                    PageDialogService.DisplayActionSheetAsync(confirmationText,
                        cancelText, deleteButtonText);
        // Compared without case so the chosen button matches its text; a dismissed sheet returns
        // no match, and nothing is deleted.
        if (pageAction?.ToLower() == deleteButtonText.ToLower() && Labor != null)
        {
            await LaborService.DeleteLabor(Labor);
            // The delete is pushed in the background, and the page is popped without parameters.
            SyncManager.StartBackgroundPush(true);
            await TeamNavigationService.Pop(navParams: null, animate: true);
        }
    }

    /// <summary>
    /// Opens only when the item is editable and no navigation is in progress; CanNavigate is
    /// cleared to block repeated taps until OnNavigatedTo sets it again.
    /// </summary>
    private async Task NavigateToPhaseSelectionList()
    {
        if (CanNavigate && IsEditable)
        {
            CanNavigate = false;
            System.Collections.IList initialSelectedItems = null;
            // The current choice is preselected only when a cost type code is present.
            if (CostTypeCode != null)
            {
                var initialItem = new Phase { CostTypeCode = CostTypeCode, CostTypeDescription = CostTypeDescription, PhaseCode = PhaseCode, Description = PhaseDescription, JobCode = JobCode };
                initialSelectedItems = new System.Collections.Generic.List<Phase>() { initialItem };
            }
            var navigationParameters = new NavigationParameters();
            // Always opens the job cost-type list in single-select mode; the job code, work order
            // and the configured default labor cost type go along for filtering and defaults.
            var listParameter = new SelectionListParameters { SelectionListType = SelectionListType.JobCostTypeForPhaseCostType, InitialSelectedItems = initialSelectedItems, IsMultiSelect = false };
            navigationParameters.Add("ListParameter", listParameter);
            navigationParameters.Add("CompanyCode", AppSettingService.CurrentCompanyCode);
            navigationParameters.Add("JobCode", JobCode);
            navigationParameters.Add("WorkOrderId", WorkOrderId);
            navigationParameters.Add("isNewRecordForSelectionList", false);
            navigationParameters.Add("DefaultCostType", AppSettingService.CurrentAuthorities?.DefaultLaborCostType);
            await TeamNavigationService.PushSelectionListModal(navigationParameters);
        }
    }

    /// <summary>
    /// Guarded by CanNavigate so a second tap during the save is ignored.
    /// </summary>
    private async Task UpdateLabor()
    {
        if (!CanNavigate)
        {
            return;
        }
        CanNavigate = false;
        if (Labor != null)
        {
            Labor.WorkDate = WorkDate;
            Labor.CompanyEquipmentHours = HoursUsed;
            Labor.UpdatedCompanyEquipment = true;
            // Phase and cost type are written back only for job records, and the bill-customer
            // flag only for flat-rate site work orders; other edits to those fields are not
            // stored.
            if (Labor.IsJob)
            {
                Labor.PhaseCode = PhaseCode;
                Labor.CostTypeDescription = CostTypeDescription;
                Labor.CostTypeCode = CostTypeCode;
                Labor.PhaseDescription = PhaseDescription;
            }
            if (Labor.IsFlatRateSiteWO)
            {
                Labor.BillCustomer = ExtraWork;
            }
            await LaborService.UpdateLabor(Labor);
            // The background push is started without being awaited, so navigating back does not
            // wait for it.
            Task.Run(async () => SyncManager.StartBackgroundPush(true)).ConfigureAwait(false);
            // CanNavigate is restored before GoBack, after the record has been persisted.
            CanNavigate = true;
            await GoBack();
        }
    }

    /// <summary>
    /// Any button other than Save is handled as discard and just navigates back.
    /// </summary>
    private async Task AlertAction(string action)
    {
        if (action == IxroTraLocalization.Save)
        {
            await UpdateLabor();
        }
        else
        {
            await GoBack();
        }
    }

    /// <summary>
    /// Asks about unsaved changes only when CanSave is true; otherwise it leaves immediately.
    /// Ignored while a navigation is in progress.
    /// </summary>
    private async Task ExitEditCompanyEquipmentPage()
    {
        if (!CanNavigate)
        {
            return;
        }
        if (CanSave)
        {
            var alertButtons = new System.Collections.Generic.List<AlertButton>
                    {
                        new AlertButton { ButtonName = IxroTraLocalization.Save, ButtonAction = async action => await AlertAction(action), ButtonType = AlertButtonType.Dynamic },
                        new AlertButton { ButtonName = IxroTraLocalization.Discard, ButtonAction = async action => await AlertAction(action), ButtonType = AlertButtonType.Destructive }
                    };
            await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes,
    IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, alertButtons);
        }
        else
        {
            await GoBack();
        }
    }

    /// <summary>
    /// Releases the token source and clears service and record references once the base has been
    /// disposed.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _cts.Dispose();
        LaborService = null;
        SyncInfoService = null;
        NetworkConnectivityService = null;
        PageDialogService = null;
        Labor = null;
    }

    /// <summary>
    /// The close button goes through the same unsaved-changes check as CloseCommand.
    /// </summary>
    public override async Task CloseImageClicked()
    {
        await ExitEditCompanyEquipmentPage();
    }

    /// <summary>
    /// The right button saves; it is enabled only while CanSave is true.
    /// </summary>
    public override async Task RightButton()
    {
        await UpdateLabor();
    }

    public override bool CanExecuteRightButton()
    {
        return CanSave;
    }
}
