using System.Collections;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Microsoft.Maui.Handlers;

using Prism.Events;
using Prism.Navigation;
using Prism.Services;

using IxroTra.Commons;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.CustomControls;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;

namespace IxroTra.Modules.Workorder.ViewModels;

public partial class EditLaborViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
    #region Private Variables
    private INavigationParameters _navParameters;

    private bool IsHoursWorkedModified { get; set; }

    private string _billingCode;

    private double _billingHours;

    private ICommand _closeCommand;

    private RelayCommand _changePayTypeTappedCommand;

    private RelayCommand _phaseCostTypeTappedCommand;

    private RelayCommand? _billingCodeTappedCommand;

    private double _hoursWorked;

    private string _payType;

    private DateTime? _timeIn;

    private DateTime? _storedTimeIn;

    private DateTime? _storedTimeOut;

    private TimeSpan? _timeInSpan;

    private DateTime? _timeOut;

    private TimeSpan? _timeOutSpan;

    private DateTime? _workDate;

    private string _extraWork;

    private string _costTypeCode;

    private string _PhaseDescription;
    [ObservableProperty]
    public bool isDeleted;

    private string _PhaseCode;
    [ObservableProperty]
    public string payTypeDescription;
    [ObservableProperty]
    public string billingCodeDescription;
    [ObservableProperty]
    public string workOrderCode;
    [ObservableProperty]
    public string jobSite;
    [ObservableProperty]
    public bool timeInEmpty;
    [ObservableProperty]
    public bool timeOutEmpty;
    [ObservableProperty]
    public bool isJobWorkOrder;
    [ObservableProperty]
    public bool isBillingHoursInEditMode;

    [ObservableProperty]
    public Guid workOrderId;

    private Labor? _labor;
    [ObservableProperty]
    public bool isLaborFromTimeKeeping;
    [ObservableProperty]
    public string pageTitle;

    [ObservableProperty]
    public string pageSubTitle;

    #endregion

    #region Public Properties
    public Labor? Labor
    {
        get { return _labor; }
        set
        {
            _labor = value;
            OnPropertyChanged(nameof(Labor));
            OnPropertyChanged(nameof(PageSubTitle));
            UpdateTimeInOutAndDateForDisplay();
            UpdatePageSubTitle();
        }
    }

    private void UpdateTimeInOutAndDateForDisplay()
    {
        WorkDateForDisplay = Labor?.WorkDate?.Date.ToString(WorkOrderLocalization.DateFormatWithDay) ?? string.Empty;
        if (Labor?.DateTimeIn == null || Labor?.DateTimeOut == null)
        {
            // When either time is missing, the title falls back to the work date.
            TimeInOutForDisplay = WorkDateForDisplay;
        }
        else
        {
            TimeInOutForDisplay = $"{string.Format(TimeFormat, (DateTime)Labor.DateTimeIn!)} - {string.Format(TimeFormat, (DateTime)Labor.DateTimeOut!)}";
        }
        UpdatePageTitle();
    }

    public ISystemDateTimeService? SystemDateTimeService { get; set; }

    private string TimeFormat => SystemDateTimeService != null && SystemDateTimeService.CheckIsTwelveTimeFormat() ? WorkOrderLocalization.TwelveHour_TimeFormat : WorkOrderLocalization.TwentyFourHour_TimeFormat;

    private string? WorkDateForDisplay { get; set; }

    public string TimeformatInString => SystemDateTimeService != null && SystemDateTimeService.CheckIsTwelveTimeFormat() ? WorkOrderLocalization.TwelveHour_TimeFormatInString : WorkOrderLocalization.TwentyFourHour_TimeFormatInString;

    public string? TimeInOutForDisplay { get; set; }
    public bool IsCalculatedHoursWorked { get; private set; }

    public ILaborService? LaborService { get; set; }
    public IPageDialogService? PageDialogService { get; set; }
    public IPayTypeService? PayTypeService { get; set; }
    public IKeyBoardHelper? KeyBoardHelper { get; set; }
    public string? PhaseCostTypeDetail
    {
        get
        {
            // The cost type is required for any detail. The phase code and phase description
            // refine the text when they are present.
            if (string.IsNullOrEmpty(CostTypeCode))
            {
                return IxroTraLocalization.PhaseCostTypeNotSelected;
            }

            if (string.IsNullOrEmpty(PhaseCode))
            {
                return string.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode, CostTypeDescription);
            }

            if (string.IsNullOrEmpty(PhaseDescription))
            {
                return string.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format, PhaseCode, CostTypeCode);
            }

            return string.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format, PhaseCode, PhaseDescription, CostTypeCode);
        }
    }

    public bool IsAddLabor
    {
        get { return _isAddLabor; }
        set
        {
            _isAddLabor = value;
            OnPropertyChanged(nameof(IsAddLabor));
            OnPropertyChanged(nameof(PageTitle));
            UpdatePageTitle();
        }
    }

    private void UpdatePageTitle()
    {
        if (IsAddLabor)
        {
            PageTitle = WorkOrderLocalization.AddLabor_PageTitle;
        }
        else
        {
            if (TimeInOutForDisplay != null)
            {
                // Meridiem markers are shown in upper case.
                PageTitle = this.TimeInOutForDisplay.Replace("am", "AM").Replace("pm", "PM");
            }
        }
    }

    private void UpdatePageSubTitle()
    {
        // When both times are empty the title already shows the date, so the subtitle is blank.
        PageSubTitle = Labor is { TimeInEmpty: true, TimeOutEmpty: true } ? string.Empty : WorkDateForDisplay;
    }

    public string? CostTypeCode
    {
        get { return _costTypeCode; }
        set
        {
            _costTypeCode = value;
            OnPropertyChanged(nameof(PhaseCostTypeDetail));
            OnPropertyChanged(nameof(CostTypeCode));
            UpdateCanSave();
        }
    }

    private string? _costTypeDescription;
    [ObservableProperty]
    public bool canSave;

    public string? CostTypeDescription
    {
        get { return _costTypeDescription; }
        private set
        {
            _costTypeDescription = value;
            OnPropertyChanged(nameof(PhaseCostTypeDetail));
            OnPropertyChanged(nameof(CostTypeDescription));
        }
    }

    public string? PhaseCode
    {
        get { return _PhaseCode; }
        set
        {
            _PhaseCode = value;
            OnPropertyChanged(nameof(PhaseCostTypeDetail));
            OnPropertyChanged(nameof(PhaseCode));
            UpdateCanSave();
        }
    }

    public string? PhaseDescription
    {
        get { return _PhaseDescription; }
        set
        {
            _PhaseDescription = value;
            OnPropertyChanged(nameof(PhaseCostTypeDetail));
            OnPropertyChanged(nameof(PhaseDescription));
            UpdateCanSave();
        }
    }

    public DateTime? WorkDate
    {
        get { return _workDate; }
        set
        {
            _workDate = value;

            // Moves TimeIn onto the new date and keeps its time of day. TimeOut moves only on a
            // clocked-out entry whose stored date differs. Labor must already be set, because it
            // is read here without a null check.
            TimeIn = TimeIn == null ? TimeIn : _workDate + TimeIn.Value.TimeOfDay;
            if (Labor.IsClockedOut)
            {
                if (Labor.WorkDate != _workDate)
                {
                    if (TimeOut != null)
                    {
                        TimeOut = _workDate + TimeOut.Value.TimeOfDay;
                    }
                }
            }

            if (IsCalculatedHoursWorked)
            {
                UpdateHoursWorked();
            }

            UpdateCanSave();
            OnPropertyChanged(nameof(WorkDate));
        }
    }

    public DateTime? TimeIn
    {
        get { return _timeIn; }
        set
        {
            _timeIn = value;
            OnPropertyChanged(nameof(TimeIn));
            UpdateCanSave();
        }
    }

    public TimeSpan? TimeInSpan
    {
        get { return _timeInSpan; }
        set
        {
            // Reacts only when the hour or minute changes, so seconds from the picker never cause
            // a recalculation.
            if (TimeInSpan == null || TimeInSpan.Value.Hours != value.Value.Hours || TimeInSpan.Value.Minutes != value.Value.Minutes)
            {
                _timeInSpan = value;

                // A missing TimeIn takes the work date. An existing TimeIn keeps its own date, so
                // 08:00 changed to 09:30 stays on the same day.
                TimeIn = TimeIn == null ? _workDate + _timeInSpan : TimeIn.Value.Date + _timeInSpan;
                UpdateHoursWorked();
                TimeInEmpty = false;

                OnPropertyChanged();
                UpdateCanSave();
            }
        }
    }

    public DateTime? TimeOut
    {
        get { return _timeOut; }
        set
        {
            _timeOut = value;
            OnPropertyChanged(nameof(TimeOut));
            UpdateCanSave();
        }
    }

    public TimeSpan? TimeOutSpan
    {
        get { return _timeOutSpan; }
        set
        {
            if (TimeOutSpan == null || TimeOutSpan.Value.Hours != value.Value.Hours || TimeOutSpan.Value.Minutes != value.Value.Minutes)
            {
                _timeOutSpan = value;
                TimeOut = TimeOut == null ? _workDate + _timeOutSpan : TimeOut.Value.Date + _timeOutSpan;

                UpdateHoursWorked();
                // Billing editability can depend on clock-out state, so it is raised again here.
                OnPropertyChanged(nameof(IsBillingHoursEnabled));
                TimeOutEmpty = false;
                OnPropertyChanged();
                UpdateCanSave();
            }
        }
    }

    public string? PayType
    {
        get { return _payType; }
        set
        {
            if (_payType != value)
            {
                _payType = value;
                OnPropertyChanged(nameof(PayType));
                UpdateCanSave();
            }
        }
    }

    public double HoursWorked
    {
        get { return _hoursWorked; }
        set
        {
            // -0.0 compares equal to 0.0, so this assignment swaps negative zero for positive zero
            // and the value never shows as "-0".
            if (value == 0.0)
            {
                value = 0.0;
            }

            _hoursWorked = value;
            // Every assignment clears this flag, including assignments made by UpdateHoursWorked.
            // When no time out is set, UpdateHoursWorked sets the flag back to true after its
            // assignment, so that order must be kept.
            IsCalculatedHoursWorked = false;

            OnPropertyChanged(nameof(HoursWorked));
            UpdateCanSave();
            if (Labor != null && Labor.IsFlatRateSiteWO)
            {
                if ((Labor.IsClockedOut || IsHoursWorkedModified))
                {
                    OnPropertyChanged(nameof(DisplayExtraWork));
                }
            }
        }
    }

    public void UpdateBillingHours()
    {
        if (Labor != null)
        {
            var billingHours = _hoursWorked;
            // Once a time out exists or hours are already stored, zero worked hours keep the
            // current billing hours instead of clearing them.
            if (!Labor.TimeOutEmpty || Math.Abs(Labor.Hours - 0.0) > 0.001)
            {
                if (_hoursWorked < 0.001 || _hoursWorked.IsDoubleEquals(0.0))
                {
                    billingHours = _billingHours;
                }
            }

            // Extra work is shown: "N" bills 0 and anything else bills the hours. Extra work is
            // hidden: flat-rate site or job orders bill 0.
            BillingHours = DisplayExtraWork ?
                ExtraWork == "N"
                    ? 0.0
                    : billingHours
                : Labor.IsFlatRateSiteWO || Labor.IsFlatRateJobWO
                    ? 0.0
                    : billingHours;
        }
    }

    public double BillingHours
    {
        get { return _billingHours; }
        set
        {
            if (_billingHours != value)
            {
                // Swaps negative zero for positive zero, because -0.0 compares equal to 0.0.
                if (value == 0.0)
                {
                    value = 0.0;
                }

                _billingHours = value;
                OnPropertyChanged(nameof(BillingHours));
                UpdateCanSave();
            }
        }
    }

    public string BillingCode
    {
        get { return _billingCode; }
        set
        {
            if (_billingCode != value)
            {
                _billingCode = value;
                OnPropertyChanged(nameof(BillingCode));
                UpdateCanSave();
            }
        }
    }

    public ICommand CloseCommand
    {
        get
        {
            return _closeCommand ??= new Command(async () =>
            {
                await ExitEditLaborPage();

            });
        }
    }

    public RelayCommand ChangePayTypeTappedCommand
    {
        get
        {
            return _changePayTypeTappedCommand ??= new RelayCommand(async () =>
            {
                await NavigateToSelectionList<PayType>(SelectionListType.Paytype, PayType);
            });
        }
    }

    public RelayCommand? BillingCodeTappedCommand
    {
        get
        {
            return _billingCodeTappedCommand ??= new RelayCommand(async () =>
            {
                await NavigateToSelectionList<BillingCode>(SelectionListType.BillingCode, BillingCode);
            });
        }
    }

    public RelayCommand? PhaseCostTypeTappedCommand
    {
        get
        {
            return _phaseCostTypeTappedCommand ??= new RelayCommand(async () =>
            {
                await NavigateToSelectionList<Phase>(SelectionListType.PhaseCostType, CostTypeCode);
            });
        }
    }

    public RelayCommand<object> TimeInTappedCommand
    {
        get
        {
            // A new command is created on every read, not cached.
            return new RelayCommand<object>(x =>
            {
                if (TimeInEmpty)
                {
                    CanSave = true;
                }
                else
                {
                    var timeValue = ((BorderlessTimePicker)x).Time;
                    if(TimeInSpan != timeValue)
                        CanSave = true;
                }
                TimeInEmpty = false;
                // Opens the native picker; off Android the picker takes the focus instead.
#if ANDROID
                var handler = ((BorderlessTimePicker)x).Handler as ITimePickerHandler;
                handler?.PlatformView.PerformClick();
#else
                ((BorderlessTimePicker)x).Focus();
#endif
                var currentTime = ((BorderlessTimePicker)x).Time;
                //if time does not have a date, apply the work date
                TimeIn = WorkDate == null ? (DateTime?)null : WorkDate.GetValueOrDefault().Date + currentTime;
                TimeInSpan = currentTime;
            });
        }
    }

    public RelayCommand<object> TimeOutTappedCommand
    {
        get
        {
            return new RelayCommand<object>(x =>
            {
                if (TimeOutEmpty)
                {
                    CanSave = true;
                }
                else
                {
                    var timeValue = ((BorderlessTimePicker)x).Time;
                    if(TimeOutSpan != timeValue)
                        CanSave = true;
                }
                TimeOutEmpty = false;
                // Opens the native picker; off Android the picker takes the focus instead.
#if ANDROID
                var handler = ((BorderlessTimePicker)x).Handler as ITimePickerHandler;
                handler?.PlatformView.PerformClick();
#else
                ((BorderlessTimePicker)x).Focus();
#endif
                var currentTime = ((BorderlessTimePicker)x).Time;
                //if time does not have a date, apply the work date
                if (TimeOut == null)
                {
                    // A new entry uses the work date. An existing entry with no time out uses
                    // today's date.
                    TimeOut = IsAddLabor ? _workDate + currentTime : DateTime.Now.Date + currentTime;
                }
                TimeOutSpan = currentTime;
                // If time in is still empty, it takes the time-out value, which gives a
                // zero-length span.
                if (TimeInEmpty)
                {
                    TimeInSpan = TimeOutSpan;
                    TimeInEmpty = false;
                }
            });
        }
    }

    #endregion

    public Guid LaborId
    {
        get { return _laborId; }
        set
        {
            _laborId = value;
            UpdateIsAddLabor();
        }
    }

    public bool IsHoursWorkedInEditMode
    {
        get { return _IsHoursWorkedInEditMode; }
        set
        {
            _IsHoursWorkedInEditMode = value;
            if (_IsHoursWorkedInEditMode)
            {
                IsHoursWorkedModified = _IsHoursWorkedInEditMode;
                OnPropertyChanged(nameof(DisplayExtraWork));
            }
            OnPropertyChanged(nameof(IsHoursWorkedInEditMode));
        }
    }

    /// <summary>
    /// Extra work appears only on flat-rate site orders, and only after clock-out or after hours
    /// worked has been put into edit mode.
    /// </summary>
    public bool DisplayExtraWork => Labor != null && Labor.IsFlatRateSiteWO && (Labor.IsClockedOut || IsHoursWorkedModified);

    public bool IsBillingHoursEnabled
    {
        get
        {
            if (Labor != null && Labor.IsFlatRateSiteWO)
            {
                // On a flat-rate site order, billing hours are editable until extra work is shown,
                // and after that only when extra work is "Y". Any flat-rate job order keeps them
                // disabled.
                return !DisplayExtraWork || ExtraWork == "Y";
            }

            return Labor != null && !Labor.IsFlatRateSiteWO && !Labor.IsFlatRateJobWO;
        }
    }

    public string? ExtraWork
    {
        get { return _extraWork; }
        set
        {
            _extraWork = value;
            OnPropertyChanged(nameof(IsBillingHoursEnabled));
            OnPropertyChanged(nameof(ExtraWork));
            UpdateCanSave();
        }
    }

    private readonly CancellationTokenSource _cts = new();

    private Guid _laborId;
    private bool _IsHoursWorkedInEditMode;
    private bool _isAddLabor;

    public EditLaborViewModel(ILaborService laborService,
        IPayTypeService payTypeService, ISystemDateTimeService systemDateTimeService,
        IPageDialogService pageDialogService, INavigationService navigationService, IKeyBoardHelper keyBoardHelper,
        ITeamNavigationService teamNavigationService, IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel, Commons.Interface.Logger.ILogger logger, IAppSettingService appSettingService,
        IAlertPopupService alertPopupService, ISyncManager syncManager)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger,
            appSettingService, alertPopupService, syncManager)
    {
        LaborService = laborService;
        PayTypeService = payTypeService;
        PageDialogService = pageDialogService;
        SystemDateTimeService = systemDateTimeService;
        KeyBoardHelper = keyBoardHelper;
    }

    private void UpdateIsAddLabor()
    {
        // Guid.Empty marks a new entry.
        IsAddLabor = LaborId == Guid.Empty;
    }

    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        try
        {
            // The work runs off the UI thread under the navigation token. A cancellation is only
            // logged.
            await Task.Run(async () =>
            {
                _navParameters = parameters;
                // The filter is checked when the event is published, so it sees the current
                // WorkOrderId. The subscription keeps the action alive until OnNavigatedFrom
                // unsubscribes it.
                EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true,
                    deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
                if (IsNewNavigation(parameters))
                {
                    LaborId = parameters.GetParameter<Guid>("ItemId");
                    if (parameters.TryGetValue("IsLaborFromTimeKeeping", out bool isTimeKeeping))
                    {
                        IsLaborFromTimeKeeping = isTimeKeeping;
                    }
                    else
                    {
                        IsLaborFromTimeKeeping = false;
                    }
                    // The LaborId setter has already updated IsAddLabor, and this raises it again
                    // for the view.
                    RaisePropertyChanged(nameof(IsAddLabor));
                    if (IsAddLabor)
                    {
                        WorkOrderId = parameters.GetParameter<Guid>("ParentItemId");

                    }
                    await InitializeProperties();
                    // Loading the entry runs setters that call UpdateCanSave, and those calls can
                    // flag changes that came only from the load. Resetting here means an edit
                    // opens with nothing to save, and a new entry can always be saved.
                    CanSave = IsAddLabor;
                    if (Labor != null && !Labor.DateTimeOut.HasValue)
                    {
                        IsCalculatedHoursWorked = true;
                    }
                }
            }, NavigationToken.Token);
        }
        catch (TaskCanceledException taskCancelledException)
        {
            Logger.Log($"Task cancelled on {nameof(EditLaborViewModel)} - {nameof(Initialize)} - {taskCancelledException.Message}");
        }
    }

    /// <summary>
    /// On navigatedTo method of the page, check if it is back navigation and subscribe the delete popup.
    /// Check if its a return from selection list page.
    /// </summary>
    /// <param name="parameters"></param>
    public override void OnNavigatedTo(INavigationParameters? parameters)
    {
        base.OnNavigatedTo(parameters);
        // Restored here because opening a selection list sets it to false.
        CanNavigate = true;

        if ((parameters != null) && IsBackNavigation(parameters))
        {
            _navParameters = parameters;
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true,
                deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
            UpdateSelectionListItemsOnLabor();
            return;
        }

        CanSave = IsAddLabor;
        // With no time out, hours count as calculated, and Save keeps the stored Hours.
        if (Labor != null && !Labor.DateTimeOut.HasValue)
        {
            IsCalculatedHoursWorked = true;
        }
    }

    public override void OnNavigatedFrom(INavigationParameters parameters)
    {
        base.OnNavigatedFrom(parameters);
        // Prism matches on the action passed in, so this removes the subscription only if
        // WorkOrderDeletedPopup() returns the same action each time.
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
    }


    /// <summary>
    /// Initialize the edit labor properties from DB or from newly created labor
    /// </summary>
    /// <returns></returns>
    private async Task InitializeProperties()
    {
        if (IsAddLabor)
        {
            // Labor is set first because the setters below read it. TimeIn and TimeOut come before
            // WorkDate so that the WorkDate setter moves them onto the work date. The spans then
            // recalculate hours, and HoursWorked and BillingHours are set after that, so the
            // stored values win.
            Labor = _navParameters.GetParameter<Labor>("NewLabor");
        }
        else
        {
            // The continuation need not return to a captured context, because this already runs
            // inside Task.Run.
            Labor = await LaborService!.GetLaborAsync(LaborId, _cts.Token).ConfigureAwait(false);
            WorkOrderId = (Guid?)Labor?.WorkOrderId ?? Guid.Empty;
        }

        if (Labor != null)
        {
            _storedTimeIn = Labor.DateTimeIn;
            _storedTimeOut = Labor.DateTimeOut;
            TimeIn = Labor.DateTimeIn;
            TimeOut = Labor.DateTimeOut;
            WorkDate = Labor.WorkDate;
            PayType = Labor.PayType;
            TimeInEmpty = Labor.TimeInEmpty;
            TimeOutEmpty = Labor.TimeOutEmpty;
            if (Labor.DateTimeIn != null)
            {
                TimeInSpan = Labor.DateTimeIn.Value.TimeOfDay;
            }
            if (Labor.DateTimeOut != null)
            {
                TimeOutSpan = Labor.DateTimeOut.Value.TimeOfDay;
            }

            BillingCode = Labor.LaborBillingCode;
            HoursWorked = Labor.HoursWorked;
            BillingHours = Labor.CalculatedBilledHours;
            PayTypeDescription = await PayTypeService!.GetPayTypeDescriptionAsync(PayType, Labor.CompanyCode, _cts.Token);
            BillingCodeDescription = string.IsNullOrEmpty(Labor.LaborBillingCode) ? WorkOrderLocalization.BillingCodeDescription_DefaultPlaceHolder : Labor.BillingCodeDescription;
            IsHoursWorkedInEditMode = false;
            IsBillingHoursInEditMode = false;
            IsJobWorkOrder = Labor.IsJob;
            CostTypeCode = Labor.CostTypeCode;
            CostTypeDescription = Labor.CostTypeDescription;
            PhaseCode = Labor.PhaseCode;
            PhaseDescription = Labor.PhaseDescription;
            WorkOrderCode = Labor.WorkOrderCode;
            JobSite = Labor.JobSite;
            ExtraWork = Labor.BillCustomer;
        }
        else
        {
            // A missing entry, for example one deleted elsewhere, is marked deleted instead of
            // being edited.
            IsDeleted = true;
        }
    }

    private void UpdateCanSave()
    {
        if (Labor != null)
        {
            // Compares the edit against the stored Labor. Doubles use a 0.001 tolerance, and
            // adding a new entry always counts as a change. Time of day is compared separately
            // below against the times loaded with the entry, because UpdateHoursWorked writes
            // TimeIn and TimeOut into Labor.
            CanSave = (Labor.WorkDate != _workDate) || (Labor.TimeInEmpty != TimeInEmpty)
                || (Labor.TimeOutEmpty != TimeOutEmpty) || (Labor.PayType != PayType)
                || (Labor.LaborBillingCode != BillingCode) || (Labor.CostTypeCode != CostTypeCode)
                || (Labor.PhaseCode != PhaseCode) || (Math.Abs(Labor.Hours - HoursWorked) > 0.001)
                || (Math.Abs(Labor.HoursBilled - BillingHours) > 0.001)
                || (Labor.BillCustomer != _extraWork)
                || IsAddLabor;
            if (!TimeInEmpty && _storedTimeIn != null)
            {
                // The result is ORed in, so a time difference can only turn saving on, never off.
                CanSave = _storedTimeIn.Value.TimeOfDay != TimeInSpan || CanSave;
            }

            if (!TimeOutEmpty && _storedTimeOut != null)
            {
                CanSave = _storedTimeOut.Value.TimeOfDay != TimeOutSpan || CanSave;
            }
        }
    }

    private void UpdateHoursWorked()
    {
        if (Labor != null)
        {
            // Edited times are written straight into the Labor instance so that CalculateHours can
            // use them.
            Labor.DateTimeIn = TimeIn;
            Labor.DateTimeOut = TimeOut;

            if (Labor.DateTimeOut == null)
            {
                HoursWorked = Labor.HoursWorked;
                IsCalculatedHoursWorked = true;
            }
            else
            {
                HoursWorked = Labor.CalculateHours(Labor.DateTimeOut.Value);
            }
            UpdateBillingHours();
            if (Labor != null && Labor.IsClockedOut)
            {
                OnPropertyChanged(nameof(DisplayExtraWork));
                // After clock-out, billing hours are forced to 0 whenever they are not editable.
                if (!IsBillingHoursEnabled)
                {
                    BillingHours = 0;
                }
            }
        }
    }

    [RelayCommand]
    private async Task Save()
    {
        // This guard blocks a second save from a repeated tap while the first is still running.
        // CanNavigate is restored before GoBack.
        if (!CanNavigate)
        {
            return;
        }

        CanNavigate = false;
        if (Labor != null)
        {
            Labor.WorkDate = WorkDate;
            Labor.PayType = PayType;
            // Lifted DateTime arithmetic gives null when either the work date or the span is null.
            Labor.DateTimeIn = Labor.WorkDate?.Date + TimeInSpan;
            if (Labor.DateTimeOut != null)
            {
                Labor.DateTimeOut = Labor.DateTimeOut.Value.Date + TimeOutSpan;
            }

            // When both times are present, time out is put on the work date, replacing the date
            // kept just above.
            if ((!Labor.TimeOutEmpty) && (!Labor.TimeInEmpty))
            {
                Labor.DateTimeOut = Labor.WorkDate?.Date + TimeOutSpan;
            }

            Labor.LaborBillingCode = BillingCode;
            Labor.BillCustomer = ExtraWork;
            // Calculated hours are not written back. The stored Hours stay unchanged.
            Labor.Hours = !IsCalculatedHoursWorked ? HoursWorked : Labor.Hours;
            Labor.HoursBilled = BillingHours;
            Labor.TimeInEmpty = TimeInEmpty;
            Labor.TimeOutEmpty = TimeOutEmpty;
            // Phase and cost type are written only on job work orders.
            if (IsJobWorkOrder)
            {
                Labor.CostTypeCode = CostTypeCode;
                Labor.PhaseCode = PhaseCode;
                Labor.PhaseDescription = PhaseDescription;
            }
            Labor.UpdatedLabor = true;
            Labor.IsTimekeeping = IsLaborFromTimeKeeping;
            if (IsAddLabor)
            {
                await LaborService!.CreateLabor(WorkOrderId, Labor);
            }
            else
            {
                await LaborService!.UpdateLabor(Labor);
            }            
            // Runs without being awaited, so the push does not hold up leaving the page.
            Task.Run(async () =>
            {
                // start pushing updated labor to database
                SyncManager.StartBackgroundPush();

            }).ConfigureAwait(false);
            CanNavigate = true;
            await GoBack();
        }
    }

    private async Task AlertAction(string action)
    {
        // The button name is compared with the localized Save text. Any other button goes back
        // without saving.
        if (action == IxroTraLocalization.Save)
        {
            await Save();
        }
        else
        {
            await GoBack();
        }
    }

    private async Task ExitEditLaborPage()
    {
        if (!CanNavigate)
        {
            return;
        }

        KeyBoardHelper?.HideKeyboard();
        // CanSave also serves as the unsaved-changes flag.
        if (CanSave)
        {
            List<AlertButton> alertButtons = new()
            {
                new()
                {
                    ButtonName = IxroTraLocalization.Save,
                    ButtonAction = async (action) => await AlertAction(action),
                    ButtonType = AlertButtonType.Save
                },

                new()
                {
                    ButtonName = IxroTraLocalization.Discard,
                    ButtonAction = async (action) => await AlertAction(action),
                    ButtonType = AlertButtonType.Discard
                }
            };
            await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes, IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, alertButtons);
        }
        else
        {
            await GoBack();
        }
    }

    protected override async Task GoBack()
    {
        // Returns the Labor and whether it was new to the previous page.
        var navParameter = new NavigationParameters
        {
            {
                "ListParameter",
                new SelectionListParameters { SelectedListItemsForBack = Labor } },
            { "NewLabor", IsAddLabor }
        };

        // Pop runs on the main thread because Save can continue off it.
        await MainThreadHelper.InvokeOnMainThreadAsync(async () =>
        {
            await TeamNavigationService.Pop(navParameter);
        });
    }

    private void UpdateSelectionListItemsOnLabor()
    {
        // Applies the choice returned from a selection list. A null selection with no initial
        // items means the phase and cost type were cleared.
        if (_navParameters != null && _navParameters.Any(p => p.Key == "ListParameter"))
        {
            _navParameters.TryGetValue<SelectionListParameters>("ListParameter", out var selectionParams);

            if (selectionParams != null)
            {
                if (selectionParams.SelectedListItemsForBack != null)
                {
                    if (selectionParams.SelectionListType == SelectionListType.Paytype)
                    {
                        PayType = (selectionParams.SelectedListItemsForBack as PayType)?.PayTypeCode;
                        PayTypeDescription = (selectionParams.SelectedListItemsForBack as PayType)?.PayTypeDescription;
                    }

                    if (selectionParams.SelectionListType == SelectionListType.BillingCode)
                    {
                        BillingCode = (selectionParams.SelectedListItemsForBack as BillingCode)?.RateCode;
                        BillingCodeDescription = (selectionParams.SelectedListItemsForBack as BillingCode)?.RateDescription;
                    }

                    // The phase list that follows the cost type list hands back the same Phase.
                    if (selectionParams.SelectionListType is SelectionListType.PhaseCostType or SelectionListType.PhaseCostTypeWithCustomer or SelectionListType.PhaseCode)
                    {
                        if (selectionParams.SelectedListItemsForBack is Phase item)
                        {
                            CostTypeCode = item.CostTypeCode;
                            CostTypeDescription = item.CostTypeDescription;
                            PhaseDescription = item.Description;
                            PhaseCode = item.PhaseCode;
                        }
                    }
                }
                else
                {
                    if (selectionParams.InitialSelectedItems == null || selectionParams.InitialSelectedItems.Count == 0) // maybe the user deselect all
                    {
                        if (selectionParams.SelectionListType is SelectionListType.PhaseCostType or SelectionListType.PhaseCostTypeWithCustomer)
                        {
                            CostTypeCode = null;
                            CostTypeDescription = null;
                            PhaseDescription = null;
                            PhaseCode = null;
                        }
                    }
                    else
                    {
                        var phase = selectionParams.InitialSelectedItems[0] as Phase;
                        if (selectionParams.SelectionListType == SelectionListType.PhaseCostType)
                        {
                            // A phase with no code whose cost type is the default labor cost type
                            // keeps only the cost type.
                            if (phase.CostTypeCode == AppSettingService.CurrentAuthorities?.DefaultLaborCostType && string.IsNullOrEmpty(phase.PhaseCode))
                            {
                                CostTypeCode = phase.CostTypeCode;
                                CostTypeDescription = phase.CostTypeDescription;
                                PhaseDescription = null;
                                PhaseCode = null;
                            }
                        }
                    }
                }
            }
        }
    }

    [RelayCommand]
    private async Task DeleteLabor()
    {
        string confirmationMessage = IxroTraLocalization.DeleteRecordConfirmation;
        string cancelButtonText = IxroTraLocalization.Cancel_AllCaps;
        string deleteButtonText = IxroTraLocalization.Delete_ALLCAPS;
        // iOS uses mixed-case buttons and adds an explanatory line to the message.
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            cancelButtonText = IxroTraLocalization.Cancel;
            deleteButtonText = IxroTraLocalization.Delete;
            confirmationMessage += Environment.NewLine + IxroTraLocalization.DeleteRecordMessage;
        }

        var selectedOption = await PageDialogService.DisplayActionSheetAsync(confirmationMessage, cancelButtonText, deleteButtonText);
        // The comparison ignores case because the button text differs by platform.
        if (selectedOption?.ToLower() == deleteButtonText.ToLower() && Labor != null)
        {
            Labor.UpdatedLabor = true;
            Labor.IsTimekeeping = IsLaborFromTimeKeeping;
            await LaborService.DeleteLabor(Labor);
            SyncManager.StartBackgroundPush(true);
            var navParameter = new NavigationParameters { { IxroTra.Commons.Constants.NavigationParamsKeys.LaborDeleted , true } };
            await TeamNavigationService.Pop(navParameter);
        }
    }

    private async Task NavigateToSelectionList<T>(SelectionListType selectionListType, object currentSelection)
    {
        if (CanNavigate)
        {
            // Navigation stays blocked until OnNavigatedTo runs on return, which prevents stacking
            // two lists.
            CanNavigate = false;
            var navParameter = new NavigationParameters();
            var listParam = new SelectionListParameters()
            {
                SelectionListType = selectionListType,
                InitialSelectedItems = PopulateInitialSelectedItems<T>(currentSelection),
                IsMultiSelect = false
            };
            navParameter.Add("ListParameter", listParam);
            navParameter.Add("CompanyCode", Labor?.CompanyCode);
            // Only the phase and cost type list needs the job and entry context.
            if (selectionListType == SelectionListType.PhaseCostType)
            {
                navParameter.Add("JobCode", Labor?.JobCode);
                navParameter.Add("WorkOrderId", Labor?.WorkOrderId);
                navParameter.Add("LaborId", LaborId);
                navParameter.Add("isNewRecordForSelectionList", IsAddLabor);
                navParameter.Add("DefaultCostType", AppSettingService.CurrentAuthorities?.DefaultLaborCostType);
            }

            await TeamNavigationService.PushSelectionListModal(navParameter);
        }
    }

    private IList PopulateInitialSelectedItems<T>(object currentSelection)
    {
        // A null or empty selection returns null, so nothing is preselected.
        if (currentSelection == null)
        {
            return null;
        }

        var value = currentSelection.ToString();
        if (string.IsNullOrEmpty(value))
        {
            return null;
        }

        var type = typeof(T);

        if (type == typeof(BillingCode))
        {
            return new List<BillingCode> { new() { RateCode = value } };
        }

        if (type == typeof(PayType))
        {
            return new List<PayType> { new() { PayTypeCode = value } };
        }

        if (type == typeof(Phase))
        {
            return new List<Phase>
            {
                new()
                {
                    // For phases the current selection is the cost type code. The other fields
                    // come from this view model.
                    CostTypeCode = value,
                    CostTypeDescription = CostTypeDescription,
                    PhaseCode = PhaseCode,
                    Description = PhaseDescription,
                    JobCode = Labor.JobCode
                }
            };
        }
        return null;
    }

    public override async Task RightButton()
    {
        await Save();
    }

    public override async Task CloseImageClicked()
    {
        await ExitEditLaborPage();
    }

    public override bool CanExecuteRightButton()
    {
        return CanSave;
    }

    public override void Dispose()
    {
        _cts.Dispose();
        // Clearing Labor goes through its setter, so the display text is recalculated as empty.
        Labor = null;
        LaborService = null;
        PageDialogService = null;
        PayTypeService = null;
        KeyBoardHelper = null;
    }
}
