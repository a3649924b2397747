/*
 * Shows a work order's assignments grouped by scheduled date and time, lets the user toggle each
 * one's done state, and saves the work order. On a new navigation, OnNavigatingTo loads the work
 * order named by the "ItemId" parameter and builds GroupedAssignments. IsChangedCommand then flips
 * assignments in place and tracks their ids in _changedAssignments, which drives CanSave.
 * SaveCommand and the Save button of the unsaved-changes prompt in GoBack both end in DoSave.
 * DoSave persists the loaded work order, starts a silent background push, clears the tracked ids
 * and pops the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Models;
using IxroTra.Strings;
using Unity.Attributes;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public class WorkOrderAssignmentsViewModel : BaseNavigationAwareViewModel<IWorkOrderNavigationService>
    {
        private Guid _workOrderId;
        /// <summary>
        /// Holds only net changes: toggling an assignment a second time removes its id again, so
        /// the list is empty when every assignment is back to its loaded state.
        /// </summary>
        private List<Guid> _changedAssignments = new List<Guid>();
        /// <summary>
        /// Stays null until OnNavigatingTo finishes loading, or if the service returns null; while
        /// null, CanMarkAssignmentAsDone blocks all toggles.
        /// </summary>
        private WorkOrder _workOrder;

        #region Properties

        /// <summary>
        /// Filled by the Unity container through property injection after construction, so the
        /// constructor cannot use it; OnNavigatingTo is its first use.
        /// </summary>
        [Dependency]
        public IWorkOrderService WorkOrderService
        {
            get => _workOrderService;
            set
            {
                if (Equals(_workOrderService, value))
                    return;

                _workOrderService = value;
                RaisePropertyChanged(nameof(WorkOrderService));
            }
        }

        private IWorkOrderService _workOrderService;

        public IList<Assignment> Assignments
        {
            get => _assignments;
            set
            {
                if (Equals(_assignments, value))
                    return;

                _assignments = value;
                RaisePropertyChanged(nameof(Assignments));
            }
        }
        private IList<Assignment> _assignments;

        /// <summary>
        /// Each group holds the assignments that share one header string, built in OnNavigatingTo.
        /// </summary>
        public List<ObservableGroupCollection<string, Assignment>> GroupedAssignments
        {
            get => _groupedAssignments;
            set
            {
                if (Equals(_groupedAssignments, value))
                    return;

                _groupedAssignments = value;
                RaisePropertyChanged(nameof(GroupedAssignments));
            }
        }
        private List<ObservableGroupCollection<string, Assignment>> _groupedAssignments;

        public string WorkOrderCode
        {
            get => _workOrderCode;
            set
            {
                if (string.Equals(_workOrderCode, value, StringComparison.Ordinal))
                    return;

                _workOrderCode = value;
                RaisePropertyChanged(nameof(WorkOrderCode));
            }
        }
        private string _workOrderCode;

        public string CurrentTechCode
        {
            get => _currentTechCode;
            set
            {
                if (string.Equals(_currentTechCode, value, StringComparison.Ordinal))
                    return;

                _currentTechCode = value;
                RaisePropertyChanged(nameof(CurrentTechCode));
            }
        }
        private string _currentTechCode;

        public DelegateCommand<Assignment> IsChangedCommand
        {
            get => _isChangedCommand;
            set
            {
                if (Equals(_isChangedCommand, value))
                    return;

                _isChangedCommand = value;
                RaisePropertyChanged(nameof(IsChangedCommand));
            }
        }
        private DelegateCommand<Assignment> _isChangedCommand;

        public DelegateCommand SaveCommand
        {
            get => _saveCommand;
            set
            {
                if (Equals(_saveCommand, value))
                    return;

                _saveCommand = value;
                RaisePropertyChanged(nameof(SaveCommand));
            }
        }
        private DelegateCommand _saveCommand;

        /// <summary>
        /// Taken from the "CurrentAssignmentTime" navigation parameter and only stored here.
        /// </summary>
        public string CurrentAssignmentTime
        {
            get => _currentAssignmentTime;
            set
            {
                if (string.Equals(_currentAssignmentTime, value, StringComparison.Ordinal))
                    return;

                _currentAssignmentTime = value;
                RaisePropertyChanged(nameof(CurrentAssignmentTime));
            }
        }
        private string _currentAssignmentTime;

        /// <summary>
        /// Has no setter, so every change to _changedAssignments must be followed by
        /// RaisePropertyChanged(nameof(CanSave)) for bindings to refresh.
        /// </summary>
        public bool CanSave
        {
            get
            {
                return _changedAssignments.Count > 0;
            }
        }

        public bool CanMarkAssignmentAsDone
        {
            get
            {
                // The comparison is ordinal, so only the exact flag "Proposed" locks the
                // assignments.
                return _workOrder != null && _workOrder.StatusFlag != "Proposed";
            }
        }

        #endregion

        public WorkOrderAssignmentsViewModel(
            INavigationService navigationService,
            IWorkOrderNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger) :
            base(
                navigationService,
                teamNavigationService,
                eventAggregator,
                navigationMenuViewModel,
                logger)
        {
            // The lambda runs as an async void action, so Execute returns before the save and
            // navigation complete.
            SaveCommand = new DelegateCommand(async () => await DoSave());
            IsChangedCommand = new DelegateCommand<Assignment>(HandleAssignmentChanges);
        }

        /// <summary>
        /// Declared async void to override the synchronous callback, so the page can appear before
        /// WorkOrderCode and GroupedAssignments are set.
        /// </summary>
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);

            // When this is false nothing is reloaded, so the current work order and tracked
            // toggles are kept.
            if (IsNewNavigation(parameters))
            {
                _workOrderId = parameters.GetParameter<Guid>("ItemId");
                CurrentAssignmentTime = parameters.GetParameter<string>("CurrentAssignmentTime");

                _workOrder = await WorkOrderService.GetWorkOrderWithAssignmentsAndLabor(_workOrderId);

                if (_workOrder != null)
                {
                    WorkOrderCode = _workOrder.WorkOrderCode;

                    // Sorting by time first matters because the next OrderBy is stable. It keeps
                    // this order while moving unscheduled entries (MinValue) to the end, since
                    // false sorts before true.
                    var sortedAssignments = _workOrder.Assignments.OrderBy(x => x.ScheduledDateTime);

                    // GroupBy keeps first-appearance order, so groups follow the sorted times and
                    // the placeholder group comes last. Headers are the placeholder for MinValue,
                    // the date alone when ScheduleTimeEmpty is true, and otherwise time then date.
                    // A date-only assignment therefore never shares a group with a timed one on
                    // the same day.
                    GroupedAssignments = sortedAssignments
                        .OrderBy(x => x.ScheduledDateTime == DateTimeOffset.MinValue)
                        .GroupBy(a => a.ScheduledDateTime.Equals(DateTimeOffset.MinValue)
                                     ? WorkOrderLocalization.DefaultTimePlaceHolder
                                     : a.ScheduleTimeEmpty
                                        ? string.Format(WorkOrderLocalization.DateFormat, a.ScheduledDateTime)
                                        : $"{string.Format(TimeFormat, a.ScheduledDateTime.DateTime)} {string.Format(WorkOrderLocalization.DateFormat, a.ScheduledDateTime)}")
                        .Select(a => new ObservableGroupCollection<string, Assignment>(a)).ToList();
                }

                // Without the service, CurrentTechCode stays unset.
                if (AppSettingService != null)
                {
                    CurrentTechCode = AppSettingService.LoggedInTechnicianCode;
                }
            }
        }

        #region Button Actions

        /// <summary>
        /// RemoveAll returning 0 means the id was not tracked, so it is added; otherwise the
        /// removal cancels an earlier toggle. For example, toggling A gives [A] and CanSave true;
        /// toggling A again gives [] and CanSave false, with IsDone back to its loaded value while
        /// SaveRecord stays true.
        /// </summary>
        private void HandleAssignmentChanges(Assignment assignment)
        {
            if (CanMarkAssignmentAsDone)
            {
                if (_changedAssignments.RemoveAll(a => a == assignment.Id) < 1)
                {
                    _changedAssignments.Add(assignment.Id);
                }

                assignment.IsDone = !assignment.IsDone;
                assignment.SaveRecord = true;
                RaisePropertyChanged(nameof(CanSave));
            }
        }

        private async Task DoSave()
        {
            // Sends the whole work order, whose assignments were changed in place; the push starts
            // only after the local update completes.
            await WorkOrderService.UpdateWorkOrder(_workOrder);
            SyncManager.StartBackgroundPush(silent: true);
            // Cleared before popping so CanSave is false if the page is shown again.
            _changedAssignments.Clear();
            RaisePropertyChanged(nameof(CanSave));
            await TeamNavigationService.Pop();
        }

        /// <summary>
        /// action is the pressed button's name; anything but the Save text, including Discard, pops
        /// without saving. The toggled IsDone values then remain on the in-memory assignments.
        /// </summary>
        private async Task AlertAction(string action)
        {
            if (action == IxroTraLocalization.Save)
            {
                await DoSave();
            }
            else
            {
                await TeamNavigationService.Pop();
            }
        }

        /// <summary>
        /// With no net changes, back navigation pops directly. Otherwise the prompt's two buttons
        /// both route through AlertAction, passing their own name.
        /// </summary>
        protected override async Task GoBack()
        {
            if (CanSave)
            {
                var buttons = new List<AlertButton>()
                {
                    new AlertButton()
                    {
                        ButtonName = IxroTraLocalization.Save,
                        ButtonAction = async (action) => await AlertAction(action),
                        ButtonType = AlertButtonType.Positive,
                    },
                    new AlertButton()
                    {
                        ButtonName = IxroTraLocalization.Discard,
                        ButtonAction = async (action) => await AlertAction(action),
                        ButtonType = AlertButtonType.Neutral,
                    }
                };
                await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes, IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, buttons);
            }
            else
                await TeamNavigationService.Pop();
        }

        #endregion
    }
}
