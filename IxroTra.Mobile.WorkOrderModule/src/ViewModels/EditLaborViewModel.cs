/*
 * Drives the add-or-edit screen for one labor record. On first navigation it loads the record,
 * either from the "NewLabor" parameter or from the labor service, and copies its fields into
 * bindable properties. As times change it recalculates hours worked and billing hours, and it
 * keeps CanSave true whenever the fields differ from the loaded record. Saving writes the fields
 * back, persists, starts a background push and pops with the record. Picking a pay type, billing
 * code or phase/cost type opens a selection list, and the choice is read back on the next
 * OnNavigatingTo. The shared CanNavigate flag keeps a save and a navigation from overlapping, and
 * Labor must be set before the time setters, which read it.
 */
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.Common.Views.Controls;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Models;
using IxroTra.Strings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Unity.Attributes;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    /// <summary>
    /// Implements IDisposable only so the token source in _cts can be released.
    /// </summary>
    public class EditLaborViewModel : BaseNavigationAwareViewModel<IWorkOrderNavigationService>, IDisposable
    {
        #region Fields

        /// <summary>
        /// Set to true by InitializeProperties when no record can be loaded for the given id.
        /// </summary>
        public bool IsDeleted { get => _isDeleted; set => SetProperty(ref _isDeleted, value); }
        /// <summary>
        /// An empty id means a new record. _laborId is assigned in OnNavigatingTo, so
        /// PropertyChanged for this property is raised by hand after that.
        /// </summary>
        public bool IsAddLabor => _laborId == Guid.Empty;
        private string _billingCode;
        private double _billingHours;
        private ICommand _closeCommand;
        private DelegateCommand _changePayTypeTappedCommand = default;
        private DelegateCommand _phaseCostTypeTappedCommand = default;
        private ICommand _billingCodeTappedCommand;
        private double _hoursWorked;
        /// <summary>
        /// Read from the "ItemId" navigation parameter. It is also passed to the phase/cost-type
        /// selection list.
        /// </summary>
        private Guid _laborId;
        /// <summary>
        /// Holds the parameters of the latest OnNavigatingTo, so that InitializeProperties and
        /// UpdateSelectionListItemsOnLabor can read them later.
        /// </summary>
        private INavigationParameters _navParameters = null;
        private string _payType;
        private ICommand _saveCommand;
        private ICommand _deleteCommand;
        private DateTime? _timeIn;
        /// <summary>
        /// Snapshot of the loaded times. UpdateHoursWorked overwrites Labor.DateTimeIn and
        /// Labor.DateTimeOut while editing, so UpdateCanSave compares times of day against these
        /// fields instead.
        /// </summary>
        private DateTime? _storedTimeIn;
        private DateTime? _storedTimeOut;
        private TimeSpan? _timeInSpan;
        private DateTime? _timeOut;
        private TimeSpan? _timeOutSpan;
        private DateTime? _workDate;
        private string _extraWork;
        private string _costTypeCode;
        private string _PhaseDescription;
        private string _PhaseCode;
        private bool _isDeleted;
        private IAlertPopupService _alertPopupService;
        private ILaborService _laborService;
        private IPayTypeService _payTypeService;
        private IPhaseService _phaseService;
        private bool _canSave;
        private bool _isLaborFromTimeKeeping;
        private Labor _labor;
        private string _payTypeDescription;
        private string _billingCodeDescription;
        private string _workOrderCode;
        private string _jobSite;
        private bool _timeInEmpty;
        private bool _timeOutEmpty;
        private bool _isJobWorkOrder;
        private bool _isCalculatedHoursWorked;
        private Guid _workOrderId;
        /// <summary>
        /// Passed to the loading calls in InitializeProperties and disposed in Dispose.
        /// </summary>
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The services are property-injected through [Dependency], not passed here, so they are
        /// only used once navigation has started.
        /// </summary>
        public EditLaborViewModel(
            INavigationService navigationService,
            IWorkOrderNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger)
        { }

        #endregion Constructors

        #region Services Properties

        /// <summary>
        /// Unity fills these [Dependency] properties after construction, and each one raises
        /// PropertyChanged through SetProperty.
        /// </summary>
        [Dependency]
        public IAlertPopupService AlertPopupService
        {
            get => _alertPopupService;
            set => SetProperty(ref _alertPopupService, value);
        }

        [Dependency]
        public ILaborService LaborService
        {
            get => _laborService;
            set => SetProperty(ref _laborService, value);
        }

        [Dependency]
        public IPayTypeService PayTypeService
        {
            get => _payTypeService;
            set => SetProperty(ref _payTypeService, value);
        }

        [Dependency]
        public IPhaseService PhaseService
        {
            get => _phaseService;
            set => SetProperty(ref _phaseService, value);
        }

        #endregion Services Properties

        #region Public Properties

        /// <summary>
        /// Recomputed by UpdateCanSave after most field changes. It is also set directly by the
        /// time-tapped commands and by OnNavigatingTo, and ExitEditLaborPage reads it to decide
        /// whether to prompt about unsaved changes.
        /// </summary>
        public bool CanSave { get => _canSave; set => SetProperty(ref _canSave, value); }
        public bool IsLaborFromTimeKeeping
        {
            get => _isLaborFromTimeKeeping;
            set => SetProperty(ref _isLaborFromTimeKeeping, value);
        }

        /// <summary>
        /// The private setter also notifies the computed properties that read Labor, so titles and
        /// flat-rate flags refresh when a record is loaded.
        /// </summary>
        public Labor Labor
        {
            get => _labor;
            private set
            {
                if (!SetProperty(ref _labor, value)) return;
                RaisePropertyChanged(nameof(WorkDateForDisplay));
                RaisePropertyChanged(nameof(PageSubTitle));
                RaisePropertyChanged(nameof(TimeInOutForDisplay));
                RaisePropertyChanged(nameof(PageTitle));
                RaisePropertyChanged(nameof(DisplayExtraWork));
                RaisePropertyChanged(nameof(IsBillingHoursEnabled));
            }
        }

        public string PayTypeDescription { get => _payTypeDescription; set => SetProperty(ref _payTypeDescription, value); }
        public string BillingCodeDescription { get => _billingCodeDescription; set => SetProperty(ref _billingCodeDescription, value); }
        public string WorkOrderCode { get => _workOrderCode; set => SetProperty(ref _workOrderCode, value); }
        public string JobSite { get => _jobSite; set => SetProperty(ref _jobSite, value); }

        /// <summary>
        /// Both tapped-command properties build a new command on every read. Raising
        /// PropertyChanged for them makes the view fetch fresh instances.
        /// </summary>
        public bool TimeInEmpty
        {
            get => _timeInEmpty;
            set
            {
                if (!SetProperty(ref _timeInEmpty, value)) return;
                RaisePropertyChanged(nameof(TimeInTappedCommand));
                RaisePropertyChanged(nameof(TimeOutTappedCommand));
            }
        }

        public bool TimeOutEmpty
        {
            get => _timeOutEmpty;
            set
            {
                if (!SetProperty(ref _timeOutEmpty, value)) return;
                RaisePropertyChanged(nameof(TimeOutTappedCommand));
            }
        }

        public bool IsJobWorkOrder { get => _isJobWorkOrder; set => SetProperty(ref _isJobWorkOrder, value); }

        #endregion Public Properties

        #region Phase Cost Type props

        /// <summary>
        /// Picks one of four texts. With no cost type it shows the not-selected text. With a cost
        /// type but no phase it formats only the cost type. With a phase but no description it
        /// formats the phase and the cost type. Otherwise all three are shown. For example,
        /// CostTypeCode "L" and a null PhaseCode give the second form filled with "L".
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
                        return string.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(PhaseDescription))
                        {
                            return string.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format, PhaseCode, CostTypeCode);
                        }
                        else
                        {
                            return
                                $"{string.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format, PhaseCode, PhaseDescription, CostTypeCode)}";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ordinal comparison, so "l" and "L" count as different codes. A real change refreshes the
        /// detail text and the dirty state.
        /// </summary>
        public string CostTypeCode
        {
            get => _costTypeCode; set
            {
                if (string.Equals(_costTypeCode, value, StringComparison.Ordinal)) return;

                _costTypeCode = value;

                RaisePropertyChanged(nameof(PhaseCostTypeDetail));
                RaisePropertyChanged(nameof(CostTypeCode));

                UpdateCanSave();
            }
        }

        private string _costTypeDescription;
        /// <summary>
        /// Only seeds the Phase item passed to the selection list. UpdateLabor does not write it
        /// back.
        /// </summary>
        public string CostTypeDescription
        {
            get => _costTypeDescription;
            private set
            {
                if (string.Equals(_costTypeDescription, value, StringComparison.Ordinal)) return;

                _costTypeDescription = value;

                RaisePropertyChanged(nameof(CostTypeDescription));
            }
        }

        /// <summary>
        /// Like CostTypeCode, a change refreshes PhaseCostTypeDetail before CanSave is
        /// recalculated.
        /// </summary>
        public string PhaseCode
        {
            get => _PhaseCode;
            set
            {
                if (string.Equals(_PhaseCode, value, StringComparison.Ordinal)) return;

                _PhaseCode = value;

                RaisePropertyChanged(nameof(PhaseCostTypeDetail));
                RaisePropertyChanged(nameof(PhaseCode));

                UpdateCanSave();
            }
        }

        public string PhaseDescription
        {
            get => _PhaseDescription;
            set
            {
                if (string.Equals(_PhaseDescription, value, StringComparison.Ordinal)) return;

                _PhaseDescription = value;

                RaisePropertyChanged(nameof(PhaseCostTypeDetail));
                RaisePropertyChanged(nameof(PhaseDescription));

                UpdateCanSave();
            }
        }

        #endregion

        #region Time Keeper Properties

        /// <summary>
        /// Labor must already be set, because the body reads Labor.IsClockedOut and Labor.WorkDate.
        /// InitializeProperties assigns Labor before this setter is used.
        /// </summary>
        public DateTime? WorkDate
        {
            get => _workDate;
            set
            {
                // With nullable arguments this binds to object.Equals, so two nulls count as equal
                // and a null against a date counts as a change.
                if (DateTime.Equals(_workDate, value)) return;

                _workDate = value;

                RaisePropertyChanged(nameof(TimeInTappedCommand));
                RaisePropertyChanged(nameof(TimeOutTappedCommand));

                RaisePropertyChanged(nameof(WorkDate));

                // TimeIn always follows the new work date while keeping its time of day. TimeOut
                // is moved only for a clocked-out record whose stored work date differs from the
                // new one.
                TimeIn = TimeIn == null ? TimeIn : _workDate + TimeIn.Value.TimeOfDay;

                // For example, a stored work date of day A and a TimeOut of day A 17:00 becomes
                // the new date B at 17:00. The WorkDate comparison uses the date still stored on
                // Labor, not the previous _workDate.
                if (Labor.IsClockedOut && (Labor.WorkDate != _workDate && TimeOut != null))
                {
                    TimeOut = _workDate + TimeOut.Value.TimeOfDay;
                }

                // The flag means the hours came from the stored value because there was no
                // time-out, so they are refreshed to follow the new date.
                if (IsCalculatedHoursWorked)
                {
                    UpdateHoursWorked();
                }

                UpdateCanSave();
            }
        }

        /// <summary>
        /// Setting TimeIn alone does not recalculate hours. That happens only through the span
        /// setters and the WorkDate setter.
        /// </summary>
        public DateTime? TimeIn
        {
            get => _timeIn;
            set
            {
                if (DateTime.Equals(_timeIn, value)) return;

                _timeIn = value;

                RaisePropertyChanged(nameof(TimeIn));

                UpdateCanSave();
            }
        }

        /// <summary>
        /// The date comes from TimeIn or the work date, and the time of day from this span.
        /// Changing it recalculates hours.
        /// </summary>
        public TimeSpan? TimeInSpan
        {
            get => _timeInSpan;
            set
            {
                // The null check here only covers a null current value. A non-null current value
                // is then compared by hours and minutes.
                if (_timeInSpan == value) return;

                // Changes that differ only below the minute are ignored, so a picker that reports
                // seconds does not cause a recalculation or mark the record dirty.
                if (_timeInSpan != null && TimeInSpan.Value.Hours == value.Value.Hours && TimeInSpan.Value.Minutes == value.Value.Minutes) return;

                _timeInSpan = value;

                RaisePropertyChanged(nameof(TimeInTappedCommand));
                RaisePropertyChanged(nameof(TimeInSpan));

                // When there is no TimeIn yet, the date comes from the work date; otherwise the
                // existing date is kept. For example, a TimeIn of 2:00 on a work date with span
                // 08:30 becomes that date at 08:30.
                TimeIn = TimeIn == null ? _workDate + _timeInSpan : TimeIn.Value.Date + _timeInSpan;

                // This runs after TimeIn is updated, because UpdateHoursWorked copies TimeIn into
                // Labor before it calculates.
                UpdateHoursWorked();

                // Choosing a time marks the time-in as present.
                TimeInEmpty = false;

                UpdateCanSave();
            }
        }

        /// <summary>
        /// A new value also re-raises TimeOutTappedCommand so the view takes a fresh command.
        /// </summary>
        public DateTime? TimeOut
        {
            get => _timeOut;
            set
            {
                if (DateTime.Equals(_timeOut, value)) return;

                _timeOut = value;

                RaisePropertyChanged(nameof(TimeOutTappedCommand));

                RaisePropertyChanged(nameof(TimeOut));

                UpdateCanSave();
            }
        }


        public TimeSpan? TimeOutSpan
        {
            get => _timeOutSpan;
            set
            {
                if (_timeOutSpan == value) return;

                // The same minute-level rule as TimeInSpan applies: a change in seconds only is
                // dropped.
                if (_timeOutSpan != null && TimeOutSpan.Value.Hours == value.Value.Hours && TimeOutSpan.Value.Minutes == value.Value.Minutes) return;

                _timeOutSpan = value;

                RaisePropertyChanged(nameof(TimeOutTappedCommand));
                RaisePropertyChanged(nameof(TimeOutSpan));

                // TimeOut keeps its own date once it is set, so an existing TimeOut can sit on a
                // different day than TimeIn. A new TimeOut is placed on the work date.
                TimeOut = TimeOut == null ? _workDate + _timeOutSpan : TimeOut.Value.Date + _timeOutSpan;

                UpdateHoursWorked();

                // Re-raised after UpdateHoursWorked has written the new time-out into Labor,
                // because the billing-enabled rule reads Labor's state.
                RaisePropertyChanged(nameof(IsBillingHoursEnabled));

                TimeOutEmpty = false;

                UpdateCanSave();
            }
        }

        public string PayType
        {
            get => _payType;
            set
            {
                if (string.Equals(_payType, value, StringComparison.Ordinal)) return;

                _payType = value;

                RaisePropertyChanged(nameof(PayType));

                UpdateCanSave();
            }
        }

        /// <summary>
        /// Exact comparison. The 0.001 tolerance is applied only in UpdateCanSave.
        /// </summary>
        public double HoursWorked
        {
            get => _hoursWorked;
            set
            {
                if (_hoursWorked == value) return;

                _hoursWorked = value;

                RaisePropertyChanged(nameof(HoursWorked));
                // Any direct assignment, including the one from UpdateHoursWorked, clears the
                // calculated flag. UpdateHoursWorked sets the flag back afterwards for records
                // with no time-out.
                IsCalculatedHoursWorked = false;

                UpdateCanSave();

                // Uses the same condition as DisplayExtraWork, so the notification is raised only
                // when extra work can be shown.
                if (Labor != null && Labor.IsFlatRateSiteWO && (Labor.IsClockedOut || IsHoursWorkedModified))
                {
                    RaisePropertyChanged(nameof(DisplayExtraWork));                    
                }
            }
        }

        /// <summary>
        /// Derives BillingHours from the current hours and the flat-rate rules. For example, with a
        /// time-out present, 0 hours worked and 2.5 billing hours, newHoursWorked stays 2.5. On an
        /// ordinary order BillingHours remains 2.5. On a flat-rate site order showing extra work
        /// with "N", it becomes 0.
        /// </summary>
        public void UpdateBillingHours()
        {
            if (Labor != null)
            {
                var newHoursWorked = _hoursWorked;

                // When there is a time-out or stored hours but the new hours are about zero, the
                // current billing hours are kept instead of being reset to zero.
                if ((Labor.TimeOutEmpty == false || Math.Abs(Labor.Hours - 0.0) > 0.001) && (_hoursWorked < 0.001 || _hoursWorked.IsDoubleEquals(0.0)))
                {
                    newHoursWorked = _billingHours;
                }

                // On a flat-rate site order showing extra work, "N" bills zero. On other flat-rate
                // orders billing is always zero. Otherwise billing follows hours worked.
                BillingHours = DisplayExtraWork ? ExtraWork == "N" ? 0.0 : newHoursWorked : Labor.IsFlatRateSiteWO || Labor.IsFlatRateJobWO ? 0.0 : newHoursWorked;
            }
        }

        /// <summary>
        /// Set only by UpdateHoursWorked. It decides in UpdateLabor whether HoursWorked replaces
        /// Labor.Hours.
        /// </summary>
        public bool IsCalculatedHoursWorked
        {
            get => _isCalculatedHoursWorked;
            private set
            {
                if (_isCalculatedHoursWorked == value) return;

                _isCalculatedHoursWorked = value;

                RaisePropertyChanged(nameof(IsCalculatedHoursWorked));
            }
        }

        /// <summary>
        /// Exact comparison. A change marks the record dirty through UpdateCanSave.
        /// </summary>
        public double BillingHours
        {
            get => _billingHours;
            set
            {
                if (_billingHours == value) return;

                _billingHours = value;

                RaisePropertyChanged(nameof(BillingHours));

                UpdateCanSave();
            }
        }

        public string BillingCode
        {
            get => _billingCode;
            set
            {
                if (string.Equals(_billingCode, value, StringComparison.Ordinal)) return;

                _billingCode = value;

                RaisePropertyChanged(nameof(BillingCode));

                UpdateCanSave();
            }
        }

        /// <summary>
        /// Gives an empty string, not null, when there is no record or no work date, so the titles
        /// built from it are never null.
        /// </summary>
        private string WorkDateForDisplay
        {
            get
            {
                var dateString = Labor?.WorkDate?.Date.ToString(WorkOrderLocalization.DateFormatWithDay);
                if (dateString == null)
                {
                    dateString = string.Empty;
                }

                return dateString;
            }
        }

        /// <summary>
        /// When SystemDateTimeService is null or not in 12-hour mode, the 24-hour format string is
        /// used.
        /// </summary>
        public string TimeformatInString
        {
            get
            {
                return SystemDateTimeService?.CheckIsTwelveTimeFormat() == true ? WorkOrderLocalization.TwelveHour_TimeFormatInString : WorkOrderLocalization.TwentyFourHour_TimeFormatInString;
            }
        }

        /// <summary>
        /// A new record shows the add title. An existing one shows its time range, or its date when
        /// a time is missing.
        /// </summary>
        public string PageTitle => IsAddLabor ? WorkOrderLocalization.AddLabor_PageTitle : TimeInOutForDisplay;

        /// <summary>
        /// The date subtitle is hidden only when both times are flagged empty on the loaded record.
        /// </summary>
        public string PageSubTitle => Labor != null && Labor.TimeInEmpty && Labor.TimeOutEmpty ? string.Empty : WorkDateForDisplay;

        /// <summary>
        /// Falls back to the work date text unless both stored times exist. In that case it formats
        /// each time with TimeFormat and joins them with " - ".
        /// </summary>
        private string TimeInOutForDisplay
        {
            get
            {
                return Labor == null || (Labor.DateTimeIn == null || Labor.DateTimeOut == null) ?
                    WorkDateForDisplay : string.Format(TimeFormat, Labor.DateTimeIn.Value) + " - " + string.Format(TimeFormat, Labor.DateTimeOut.Value);
            }
        }

        #endregion Time Keeper Properties

        #region Command Properties

        /// <summary>
        /// Each command is created on first read and then reused. Close may prompt before leaving.
        /// </summary>
        public ICommand CloseCommand => _closeCommand ?? (_closeCommand = new Command(async () => await ExitEditLaborPage()));

        public ICommand SaveCommand => _saveCommand ?? (_saveCommand = new Command(async () => await UpdateLabor()));

        /// <summary>
        /// Passes the current pay type code so the list can mark it as selected.
        /// </summary>
        public ICommand ChangePayTypeTappedCommand => _changePayTypeTappedCommand ?? (_changePayTypeTappedCommand = new DelegateCommand(async () => await NavigateToSelectionList<PayType>(SelectionListType.PayTypes, PayType)));

        public ICommand DeleteCommand => _deleteCommand ?? (_deleteCommand = new Command(async () => await DeleteLabor()));

        public ICommand BillingCodeTappedCommand => _billingCodeTappedCommand ?? (_billingCodeTappedCommand = new DelegateCommand(async () => await NavigateToSelectionList<BillingCode>(SelectionListType.BillingCodes, BillingCode)));

        /// <summary>
        /// For phases, the cost type code is passed as the current selection.
        /// PopulateInitialSelectedItems adds the phase fields.
        /// </summary>
        public ICommand PhaseCostTypeTappedCommand => _phaseCostTypeTappedCommand ?? (_phaseCostTypeTappedCommand = new DelegateCommand(async () =>
            await NavigateToSelectionList<Phase>(SelectionListType.PhaseCostType, CostTypeCode)));

        /// <summary>
        /// The argument must be a BorderlessTimePicker, because it is cast for Focus. It marks the
        /// record dirty when the time was empty or differs, then sets TimeIn on the work date
        /// before the span. The CanSave values set here are recomputed by UpdateCanSave inside the
        /// setters that follow.
        /// </summary>
        public DelegateCommand<object> TimeInTappedCommand => new DelegateCommand<object>(x =>
        {
            if (TimeInEmpty)
            {
                CanSave = true;
            }
            else
            {
                var oldTime = TimeInSpan;
                var newTime = (TimePicker)x;
                // Compares a nullable span to the picker time, so a null old span always counts as
                // a change.
                if (oldTime != newTime.Time)
                {
                    CanSave = true;
                }
            }

            TimeInEmpty = false;

            ((BorderlessTimePicker)x).Focus();

            var value = ((TimePicker)x).Time;

            // With a null WorkDate this gives a null TimeIn. The span setter then also builds a
            // null TimeIn from _workDate.
            TimeIn = WorkDate?.Date + value;

            TimeInSpan = value;
        });

        /// <summary>
        /// The time-out counterpart of TimeInTappedCommand. It also fills a missing time-in from
        /// the new time-out.
        /// </summary>
        public DelegateCommand<object> TimeOutTappedCommand => new DelegateCommand<object>(x =>
        {
            if (TimeOutEmpty)
            {
                CanSave = true;
            }
            else
            {
                var oldTime = TimeOutSpan;
                var newTime = (TimePicker)x;
                if (oldTime != newTime.Time)
                {
                    CanSave = true;
                }
            }

            TimeOutEmpty = false;

            ((BorderlessTimePicker)x).Focus();

            var value = ((TimePicker)x).Time;

            // An existing TimeOut keeps its date. Only the time of day is updated, through
            // TimeOutSpan below.
            if (TimeOut == null)
            {
                // A new record takes the work date for its TimeOut. An existing record without a
                // TimeOut takes today's date.
                TimeOut = IsAddLabor ? _workDate + value : DateTime.Now.Date + value;
            }

            TimeOutSpan = value;

            //if user has changed to TimeInEmpty = true and made TimeOut changes, need to set TimeIn = TimeOut
            if (TimeInEmpty)
            {
                // Copying the span runs the TimeIn span logic, so hours are recalculated from a
                // zero-length interval.
                TimeInSpan = TimeOutSpan;
                TimeInEmpty = false;
            }
        });

        #endregion Command Properties

        /// <summary>
        /// Used to filter the deleted-work-order event and as the parent id when a new record is
        /// created.
        /// </summary>
        public Guid WorkOrderId
        {
            get => _workOrderId;
            private set => SetProperty(ref _workOrderId, value);
        }

        private bool _isHoursWorkedModified;
        /// <summary>
        /// Only IsHoursWorkedInEditMode changes this, and only to true, so once hours editing
        /// starts it stays true for the life of the view model.
        /// </summary>
        private bool IsHoursWorkedModified
        {
            get => _isHoursWorkedModified;
            set
            {
                if (_isHoursWorkedModified == value) return;

                _isHoursWorkedModified = value;

                RaisePropertyChanged(nameof(DisplayExtraWork));
                RaisePropertyChanged(nameof(IsBillingHoursEnabled));

                RaisePropertyChanged(nameof(IsHoursWorkedModified));
            }
        }

        private bool _IsHoursWorkedInEditMode;

        /// <summary>
        /// Entering edit mode marks the hours as modified. Leaving edit mode does not clear that
        /// mark.
        /// </summary>
        public bool IsHoursWorkedInEditMode
        {
            get { return _IsHoursWorkedInEditMode; }
            set
            {
                if (IsHoursWorkedInEditMode == value) return;

                _IsHoursWorkedInEditMode = value;

                if (_IsHoursWorkedInEditMode)
                {
                    IsHoursWorkedModified = _IsHoursWorkedInEditMode;
                }
                
                RaisePropertyChanged(nameof(IsHoursWorkedInEditMode));
            }
        }

        private bool _IsBillingHoursInEditMode = false;

        /// <summary>
        /// Plain bindable flag. It is reset to false when a record loads.
        /// </summary>
        public bool IsBillingHoursInEditMode
        {
            get { return _IsBillingHoursInEditMode; }
            set
            {
                if (_IsBillingHoursInEditMode == value) return;

                _IsBillingHoursInEditMode = value;
                RaisePropertyChanged(nameof(IsBillingHoursInEditMode));
            }
        }

        /// <summary>
        /// Extra work applies only to flat-rate site orders, and only once the record is clocked
        /// out or its hours have been edited.
        /// </summary>
        public bool DisplayExtraWork
        {
            get
            {
                return Labor != null && Labor.IsFlatRateSiteWO && (Labor.IsClockedOut || IsHoursWorkedModified);
            }
        }

        /// <summary>
        /// For example, a flat-rate site order with extra work showing and ExtraWork "N" gives
        /// false, while one with extra work hidden gives true. Non-flat-rate orders are editable
        /// only when a record is loaded.
        /// </summary>
        public bool IsBillingHoursEnabled
        {
            get
            {
                if(Labor != null && Labor.IsFlatRateSiteWO)
                {
                    // When extra work is shown, billing is editable only for "Y"; when it is
                    // hidden, billing is editable.
                    return DisplayExtraWork ? ExtraWork == "Y" : !DisplayExtraWork;                    
                }
                else
                {
                    return Labor != null && !Labor.IsFlatRateSiteWO && !Labor.IsFlatRateJobWO;
                }
            }
        }

        /// <summary>
        /// Mirrors Labor.BillCustomer. Its value can switch billing hours between editable and
        /// read-only.
        /// </summary>
        public string ExtraWork
        {
            get
            {
                return _extraWork;
            }
            set
            {
                if (string.Equals(_extraWork, value, StringComparison.Ordinal)) return;

                _extraWork = value;

                RaisePropertyChanged(nameof(ExtraWork));
                RaisePropertyChanged(nameof(IsBillingHoursEnabled));

                UpdateCanSave();
            }
        }

        #region Navigation

        /// <summary>
        /// Runs both on first arrival and on return from a selection list. The work runs in
        /// Task.Run under NavigationToken, and a cancellation there is logged instead of
        /// propagated.
        /// </summary>
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);

            // Restores navigation after NavigateToSelectionList cleared it before pushing the
            // list.
            CanNavigate = true;

            try
            {
                await Task.Run(async () =>
                {
                    _navParameters = parameters;

                    // The subscription uses a strong reference and is removed in OnNavigatedFrom.
                    // The popup is raised only for this page's work order.
                    EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true,
                    (deletedWorkOrder) => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

                    if (IsNewNavigation(parameters))
                    {
                        // A missing "IsLaborFromTimeKeeping" parameter is treated as false.
                        _laborId = parameters.GetParameter<Guid>("ItemId");
                        if(parameters.TryGetValue("IsLaborFromTimeKeeping", out bool isLaborFromTimeKeeping))
                        {
                            IsLaborFromTimeKeeping = isLaborFromTimeKeeping;
                        }
                        else
                        {
                            IsLaborFromTimeKeeping = false;
                        }                        

                        RaisePropertyChanged(nameof(IsAddLabor));
                        if (IsAddLabor)
                        {
                            // A new record has no stored work order id, so the parent id comes
                            // from the navigation parameters.
                            WorkOrderId = parameters.GetParameter<Guid>("ParentItemId");
                        }

                        await InitializeProperties();
                        // Loading runs UpdateCanSave many times. CanSave is reset here so an
                        // existing record opens unchanged, while a new record can always be saved.
                        CanSave = IsAddLabor;
                    }
                    else
                    {
                        // When the page is returned to from a selection list, it takes the picked
                        // value instead of reloading from storage.
                        UpdateSelectionListItemsOnLabor();
                    }
                }, NavigationToken.Token);
            }
            catch (TaskCanceledException exception)
            {
                Logger.Log($"Task cancelled on EditLaborViewModel - OnNavigatingTo - {exception.Message}");
            }
        }

        /// <summary>
        /// Removes the deleted-work-order subscription added in OnNavigatingTo, so the popup is not
        /// raised for a page that has been left.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
        }

        #endregion Navigation

        #region Routes/Methods

        /// <summary>
        /// Copies the loaded record into the bindable properties in a fixed order. When no record
        /// is found, the page is flagged as deleted and no fields are set.
        /// </summary>
        private async Task InitializeProperties()
        {
            // ConfigureAwait(false) means the property sets after this point can run off the UI
            // thread. The method already runs inside Task.Run.
            Labor = IsAddLabor ? _navParameters.GetParameter<Labor>("NewLabor") : await LaborService.GetLaborAsync(_laborId, _cts.Token).ConfigureAwait(false);
            // A new record keeps the WorkOrderId taken from "ParentItemId".
            if (!IsAddLabor) WorkOrderId = Labor?.WorkOrderId ?? Guid.Empty;

            if (Labor != null)
            {
                // TimeIn and TimeOut are set before WorkDate so the WorkDate setter re-dates them.
                // The spans come after, and each span setter recalculates hours.
                _storedTimeIn = Labor.DateTimeIn;
                _storedTimeOut = Labor.DateTimeOut;
                TimeIn = Labor.DateTimeIn;
                TimeOut = Labor.DateTimeOut;
                WorkDate = Labor.WorkDate;
                // Each setter below calls UpdateCanSave against the same Labor, which is why
                // OnNavigatingTo resets CanSave once loading ends.
                PayType = Labor.PayType;
                TimeInEmpty = Labor.TimeInEmpty;
                TimeOutEmpty = Labor.TimeOutEmpty;

                if (Labor.DateTimeIn != null) TimeInSpan = Labor.DateTimeIn.Value.TimeOfDay;
                if (Labor.DateTimeOut != null) TimeOutSpan = Labor.DateTimeOut.Value.TimeOfDay;

                BillingCode = Labor.LaborBillingCode;

                // These are reassigned after the span setters, so the stored values replace any
                // hours calculated during loading.
                HoursWorked = Labor.HoursWorked;
                BillingHours = Labor.CalculatedBilledHours;

                // The description is looked up from the pay type code and the record's company
                // code.
                PayTypeDescription = await PayTypeService.GetPayTypeDescriptionAsync(PayType, Labor.CompanyCode, _cts.Token);

                // Shows the placeholder text when the record has no billing code.
                BillingCodeDescription = string.IsNullOrEmpty(Labor.LaborBillingCode) ? WorkOrderLocalization.BillingCodeDescription_DefaultPlaceHolder : Labor.BillingCodeDescription;

                // Edit modes start closed. Because IsHoursWorkedInEditMode only marks hours as
                // modified when it becomes true, this does not set that flag.
                IsHoursWorkedInEditMode = false;
                IsBillingHoursInEditMode = false;

                IsJobWorkOrder = Labor.IsJob;

                
                // The phase and cost-type fields are loaded for every record, but UpdateLabor
                // writes them back only for job work orders.
                CostTypeCode = Labor.CostTypeCode;
                CostTypeDescription = Labor.CostTypeDescription;
                PhaseCode = Labor.PhaseCode;
                PhaseDescription = Labor.PhaseDescription;

                WorkOrderCode = Labor.WorkOrderCode;
                JobSite = Labor.JobSite;
                // Set last. Its setter re-raises IsBillingHoursEnabled, which now has the full
                // record loaded.
                ExtraWork = Labor.BillCustomer;
            }
            else
            {
                IsDeleted = true;
            }
        }

        /// <summary>
        /// Writes the edited fields into Labor, creates or updates the record through the labor
        /// service, starts a background push and pops back. With no record loaded nothing is
        /// written.
        /// </summary>
        private async Task UpdateLabor()
        {
            // CanNavigate guards against a second save or navigation while one is in progress. It
            // is not restored if Labor is null.
            if (!CanNavigate)
            {
                return;
            }

            CanNavigate = false;

            if (Labor != null)
            {
                //update Labor with the labor field values
                Labor.WorkDate = WorkDate;
                Labor.PayType = PayType;
                // The time-in always takes the work date. The time-out keeps its own date unless
                // both times are present, in which case it is also moved to the work date.
                Labor.DateTimeIn = Labor.WorkDate?.Date + TimeInSpan;
                // A null stored time-out stays null here, so a record without a time-out only gets
                // one through the both-times branch below.
                if (Labor.DateTimeOut is DateTime timeOut)
                {
                    Labor.DateTimeOut = timeOut.Date + TimeOutSpan;
                }
                if (!Labor.TimeOutEmpty && !Labor.TimeInEmpty)
                {
                    Labor.DateTimeOut = Labor.WorkDate?.Date + TimeOutSpan;
                }

                Labor.LaborBillingCode = BillingCode;
                Labor.BillCustomer = ExtraWork;
                // When the hours were calculated rather than entered, the stored Hours value is
                // kept.
                Labor.Hours = !IsCalculatedHoursWorked ? HoursWorked : Labor.Hours;
                Labor.HoursBilled = BillingHours;
                Labor.TimeInEmpty = TimeInEmpty;
                Labor.TimeOutEmpty = TimeOutEmpty;

                // Phase and cost-type changes are kept only for job work orders.
                if (IsJobWorkOrder)
                {
                    Labor.CostTypeCode = CostTypeCode;
                    Labor.PhaseCode = PhaseCode;
                    Labor.PhaseDescription = PhaseDescription;
                }

                // Marks the record as changed for the sync that follows.
                Labor.UpdatedLabor = true;

                if (IsAddLabor)
                {
                    //for new record
                    await LaborService.CreateLabor(WorkOrderId, Labor);
                }
                else
                {
                    //for existing record 
                    await LaborService.UpdateLabor(Labor);
                }

                // The background push is not awaited, so navigating back is not delayed by
                // syncing.
                Task.Run(async () =>
                {
                    SyncManager.StartBackgroundPush(true);
                }).ConfigureAwait(false);

                // Re-enabled before GoBack so later navigation is not blocked.
                CanNavigate = true;

                await GoBack();
            }
        }

        /// <summary>
        /// Every choice other than the Save text discards the changes and goes back.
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
        /// Ignored while a save or navigation is running. Unsaved changes lead to a Save or Discard
        /// prompt. Otherwise the page closes directly.
        /// </summary>
        private async Task ExitEditLaborPage()
        {
            if (!CanNavigate) return;

            if (CanSave)
            {
                var buttons = new List<AlertButton>
                {
                    new AlertButton{ButtonName = IxroTraLocalization.Save, ButtonAction = new Action<string>(async action => await AlertAction(action)), ButtonType = AlertButtonType.Save},
                    new AlertButton{ButtonName = IxroTraLocalization.Discard, ButtonAction = new Action<string>(async action => await AlertAction(action)), ButtonType = AlertButtonType.Discard}
                };

                await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes, IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, buttons);
            }
            else
            {
                await GoBack();
            }
        }

        /// <summary>
        /// Returns the record to the previous page through the selection-list parameter, whether or
        /// not it was saved. The pop runs on the main thread because callers may be on a background
        /// thread.
        /// </summary>
        protected override async Task GoBack()
        {
            var navParameter = new NavigationParameters();
            navParameter.Add(
                SelectionListNavParams.ListParameter,
                new SelectionListParameters() {
                    SelectedListItemsForBack = Labor
                });
            // Tells the previous page whether this record was newly added.
            navParameter.Add("NewLabor", IsAddLabor);

            await Device.InvokeOnMainThreadAsync(async () =>
                await TeamNavigationService.Pop(navParameter));
        }

        /// <summary>
        /// Applies the item chosen on a selection list, matched by list type. A result that is not
        /// of the expected type sets the codes and descriptions to null.
        /// </summary>
        private void UpdateSelectionListItemsOnLabor()
        {
            if(_navParameters != null && _navParameters.Any(p => p.Key == SelectionListNavParams.ListParameter))
            {
                _navParameters.TryGetValue(SelectionListNavParams.ListParameter, out SelectionListParameters selectionListParameters);

                if(selectionListParameters != null)
                {
                    if(selectionListParameters.SelectedListItemsForBack != null)
                    {
                        if(selectionListParameters.SelectionListType == SelectionListType.PayTypes)
                        {
                            PayType = (selectionListParameters.SelectedListItemsForBack as PayType)?.PayTypeCode;
                            PayTypeDescription = (selectionListParameters.SelectedListItemsForBack as PayType)?.PayTypeDescription;
                        }
                        if(selectionListParameters.SelectionListType == SelectionListType.BillingCodes)
                        {
                            BillingCode = (selectionListParameters.SelectedListItemsForBack as BillingCode)?.RateCode;
                            BillingCodeDescription = (selectionListParameters.SelectedListItemsForBack as BillingCode)?.RateDescription;
                        }

                        // Both the phase/cost-type list and the phase-code list return a Phase.
                        // All three fields are taken from it.
                        if (selectionListParameters.SelectionListType == SelectionListType.PhaseCostType || 
                            selectionListParameters.SelectionListType == SelectionListType.PhaseCode)
                        {
                            if(selectionListParameters.SelectedListItemsForBack is Phase phase)
                            {
                                CostTypeCode = phase.CostTypeCode;
                                PhaseDescription = phase.Description;
                                PhaseCode = phase.PhaseCode;
                            }
                        }
                    }
                }
            }
        }
                        

        /// <summary>
        /// Asks for confirmation with an action sheet. Only the Delete answer, with a record
        /// loaded, deletes it, starts a push and pops with "LaborDeleted" set to true.
        /// </summary>
        private async Task DeleteLabor()
        {
            var deleteConfirmation = IxroTraLocalization.DeleteRecordConfirmation;

            // On iOS the action sheet shows the extra delete message inside the title text.
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                deleteConfirmation = deleteConfirmation + Environment.NewLine + IxroTraLocalization.DeleteRecordMessage;
            }

            // The action sheet returns the text of the chosen button, which is compared with the
            // localized Delete text below.
            var action = await PageDialogService.DisplayActionSheetAsync(deleteConfirmation, IxroTraLocalization.Cancel, IxroTraLocalization.Delete);

            if(action == IxroTraLocalization.Delete && Labor != null)
            {
                Labor.UpdatedLabor = true;

                // The record is marked updated before deleting so the background push sends the
                // deletion.
                await LaborService.DeleteLabor(Labor);

                // Unlike in UpdateLabor, here the push is started directly, not inside Task.Run.
                SyncManager.StartBackgroundPush(true);

                var navParameter = new NavigationParameters();
                navParameter.Add("LaborDeleted", true);

                await TeamNavigationService.Pop(navParameter);
            }
        }

        /// <summary>
        /// Recomputes CanSave from scratch against the loaded record. For example, Labor.Hours 8.0
        /// and HoursWorked 8.0004 differ by 0.0004, which is not enough to mark the record dirty.
        /// </summary>
        private void UpdateCanSave()
        {
            if (Labor != null)
            {
                // The record is dirty when any edited field differs from the loaded record. Hours
                // compare within 0.001 to absorb floating-point error.
                CanSave = Labor.WorkDate != _workDate ||
                          Labor.TimeInEmpty != TimeInEmpty ||
                          Labor.TimeOutEmpty != TimeOutEmpty ||
                          Labor.PayType != PayType ||
                          Labor.LaborBillingCode != BillingCode ||
                          Labor.CostTypeCode != CostTypeCode ||
                          Labor.PhaseCode != PhaseCode ||
                          Math.Abs(Labor.Hours - HoursWorked) > 0.001 ||
                          Math.Abs(Labor.HoursBilled - BillingHours) > 0.001 ||
                          Labor.BillCustomer != _extraWork;

                // Times of day are compared only when the time is present on both sides.
                if (!TimeInEmpty && _storedTimeIn != null) CanSave = _storedTimeIn.Value.TimeOfDay != TimeInSpan || CanSave;
                if (!TimeOutEmpty && _storedTimeOut != null) CanSave = _storedTimeOut.Value.TimeOfDay != TimeOutSpan || CanSave;
            }
        }

        /// <summary>
        /// Recalculates hours from the current times, then billing hours. It also forces billing to
        /// zero on a clocked-out record where billing is not editable.
        /// </summary>
        private void UpdateHoursWorked()
        {
            if (Labor != null)
            {
                // This writes the edited times straight into Labor before saving; the CanSave
                // time comparison reads the times loaded with the record instead.
                Labor.DateTimeIn = TimeIn;
                Labor.DateTimeOut = TimeOut;

                // With no time-out, the hours come from Labor.HoursWorked. The calculated flag is
                // set after the HoursWorked setter has cleared it, so the order of these two lines
                // matters.
                if (Labor.DateTimeOut == null)
                {
                    HoursWorked = Labor.HoursWorked;
                    IsCalculatedHoursWorked = true;
                }
                else
                {
                    // With a time-out, the hours come from the record's CalculateHours method,
                    // using that time-out.
                    HoursWorked = Labor.CalculateHours(Labor.DateTimeOut.Value);
                }

                // Billing is derived only after HoursWorked has its new value, because
                // UpdateBillingHours reads _hoursWorked.
                UpdateBillingHours();
                
                if(Labor != null && Labor.IsClockedOut)
                {
                    RaisePropertyChanged(nameof(DisplayExtraWork));
                    // A clocked-out record whose billing is not editable gets its billing hours
                    // forced to zero.
                    if (!IsBillingHoursEnabled) BillingHours = 0.0;
                }
            }
        }

        /// <summary>
        /// Opens a single-select list seeded with the current value. CanNavigate stays false until
        /// OnNavigatingTo runs again on return, so repeated taps cannot open a second list.
        /// </summary>
        private async Task NavigateToSelectionList<T>(SelectionListType selectionListType, object currentSelection)
        {
            if (CanNavigate)
            {
                CanNavigate = false;

                var navigationParameters = new NavigationParameters();

                var listParameters = new SelectionListParameters()
                {
                    SelectionListType = selectionListType,
                    InitialSelectedItems = PopulateInitialSelectedItems<T>(currentSelection),
                    IsMultiSelect = false
                };

                navigationParameters.Add(SelectionListNavParams.ListParameter, listParameters);
                // Every list receives the record's company code, or null when no record is loaded.
                navigationParameters.Add(SelectionListNavParams.CompanyCode, Labor?.CompanyCode);

                // Only the phase/cost-type list needs the job, work order and labor ids to filter
                // its choices.
                if (selectionListType == SelectionListType.PhaseCostType)
                {
                    navigationParameters.Add(SelectionListNavParams.JobCode, Labor?.JobCode);
                    navigationParameters.Add(SelectionListNavParams.WorkOrderId, Labor?.WorkOrderId);
                    navigationParameters.Add(SelectionListNavParams.LaborId, _laborId);
                }

                await TeamNavigationService.PushSelectionListModal(navigationParameters);
            }
        }
        /// <summary>
        /// Builds a one-item seed list so the selection page can mark the current value. Returns
        /// null when nothing is selected or T is another type.
        /// </summary>
        private IList PopulateInitialSelectedItems<T>(object currentSelection)
        {
            // A null or empty current value yields no seed list.
            if(currentSelection != null && !string.IsNullOrEmpty(currentSelection.ToString()))
            {
                Type type = typeof(T);

                if(type == typeof(BillingCode))
                {
                    return new List<BillingCode>() { new BillingCode() { RateCode = currentSelection.ToString() } };
                }
                else if(type == typeof(PayType))
                {
                    return new List<PayType>() { new PayType() { PayTypeCode = currentSelection.ToString() } };
                }
                else if(type == typeof(Phase))
                {
                    return new List<Phase>() { new Phase()
                    {
                        // For a Phase, the cost type code is passed as the current selection and
                        // the phase fields are read from this view model.
                        CostTypeCode = currentSelection.ToString(),
                        CostTypeDescription = CostTypeDescription,
                        PhaseCode = PhaseCode,
                        Description = PhaseDescription,
                        JobCode = Labor.JobCode
                    } };
                }
            }

            return null;
        }
        #endregion Routes/Methods

        #region IDisposable Support

        /// <summary>
        /// Releases the token source passed to the loading calls.
        /// </summary>
        public void Dispose()
        {
            // This cancels nothing; it only releases the token source used for loading.
            _cts.Dispose();
        }

        #endregion IDisposable Support
    }
}
