/*
 * Shows a work order's assignments grouped under schedule labels and lets the technician toggle
 * each one's done flag, then save. Initialize loads the work order once per new navigation and
 * builds the groups. HandleAssignmentChanges toggles an assignment and updates the set of changed
 * ids that drives CanSave. Saving, from the right button or the unsaved-changes prompt in GoBack,
 * writes the whole work order, starts a background push and pops the page.
 */
using CommunityToolkit.Mvvm.Collections;
using CommunityToolkit.Mvvm.Input;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;

using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using IxroTra.Commons.Enums;
using CommunityToolkit.Mvvm.ComponentModel;

namespace IxroTra.Modules.Workorder.ViewModels;

public partial class WorkOrderAssignmentsViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
    [ObservableProperty]
    public List<ObservableGroup<string, Assignment>> groupedAssignments;

    [ObservableProperty]
    public string workOrderCode;

    [ObservableProperty]
    public string currentTechCode;

    [ObservableProperty]
    public string currentAssignmentTime;

    /// <summary>
    /// Changing the work order raises change notification for CanMarkAssignmentAsDone, but its
    /// value is only assigned in Initialize.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanMarkAssignmentAsDone))]
    public IxroTra.Models.WorkOrder workOrder;

    [ObservableProperty]
    public bool canMarkAssignmentAsDone;

    public ISystemDateTimeService SystemDateTimeService { get; set; }

    /// <summary>
    /// Uses the 24-hour format when the date-time service is null or reports no twelve-hour
    /// setting.
    /// </summary>
    private string TimeFormat =>
         SystemDateTimeService == null || !SystemDateTimeService.CheckIsTwelveTimeFormat() ?
            WorkOrderLocalization.TwentyFourHour_TimeFormat : WorkOrderLocalization.TwelveHour_TimeFormat;

    public bool CanSave
    {
        get => _canSave;
        // Notifying RightButtonCommand makes it re-query CanExecuteRightButton, so the save button
        // enables or disables with this value.
        set
        {
            _canSave = value;
            RightButtonCommand.NotifyCanExecuteChanged();
            OnPropertyChanged(nameof(CanSave));
        }
    }

    public IWorkOrderService WorkOrderService { get; set; }

    private bool _canSave = false;

	/// <summary>
	/// Ids of assignments whose done flag differs from the loaded state; an id is present at most
	/// once.
	/// </summary>
	[ObservableProperty]
	List<Guid> changedAssignments = new();

	private Guid _workOrderId;

	public WorkOrderAssignmentsViewModel(IWorkOrderService workOrderService, IAppSettingService appSettingService,
		ISyncManager syncManager, Prism.Navigation.INavigationService navigationService,
		ITeamNavigationService teamNavigationService, Prism.Events.IEventAggregator eventAggregator,
		INavigationMenuViewModel navigationMenuViewModel, ILogger logger, ISystemDateTimeService systemDateTimeService, IAlertPopupService alertPopupService) :
		base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService,alertPopupService, syncManager)
    {
        WorkOrderService = workOrderService;
        SystemDateTimeService = systemDateTimeService;
    }

	/// <summary>
	/// Skips loading unless IsNewNavigation is true for these parameters, so the groups and changed
	/// ids are not rebuilt then.
	/// </summary>
	public override async void Initialize(Prism.Navigation.INavigationParameters parameters)
	{
		base.Initialize(parameters);
		if (IsNewNavigation(parameters))
		{
			_workOrderId = parameters.GetParameter<Guid>("ItemId");
			CurrentAssignmentTime = parameters.GetParameter<string>("CurrentAssignmentTime");
			WorkOrder = await WorkOrderService.GetWorkOrderWithAssignmentsAndLabor(_workOrderId);
			if (WorkOrder != null)
			{
				WorkOrderCode = WorkOrder.WorkOrderCode;
				var assignments = WorkOrder.Assignments
					.OrderBy(x => x.ScheduledDateTime);

                // Sorting by time, then stably by the MinValue test, puts unscheduled assignments
                // last. For example, 09:00, 14:00 and an unscheduled one become two labelled time
                // groups followed by the placeholder group. Assignments flagged ScheduleTimeEmpty
                // are labelled by date alone.
                GroupedAssignments = assignments
                    .OrderBy(x => x.ScheduledDateTime == System.DateTimeOffset.MinValue)
                    .GroupBy(a => a.ScheduledDateTime.Equals(System.DateTimeOffset.MinValue) ? WorkOrderLocalization.DefaultTimePlaceHolder :
                        a.ScheduleTimeEmpty ? string.Format(WorkOrderLocalization.DateFormat, a.ScheduledDateTime) : string.Format(TimeFormat, a.ScheduledDateTime.DateTime) + " " + string.Format(WorkOrderLocalization.DateFormat, a.ScheduledDateTime))
                    .Select(a => new ObservableGroup<string, Assignment>(a))
                    .ToList();
			}

			if (AppSettingService != null)
			{
				CurrentTechCode = AppSettingService.LoggedInTechnicianCode;
			}

			// Done flags can only be toggled when a work order loaded and its status is not
			// "Proposed".
			CanMarkAssignmentAsDone = WorkOrder != null && WorkOrder.StatusFlag != "Proposed";
		}
	}

	[RelayCommand]
	private void HandleAssignmentChanges(Assignment assignment)
	{
		if (CanMarkAssignmentAsDone)
		{
			// RemoveAll returns how many ids it removed, so a zero result means the id was not
			// tracked and is added. Toggling the same assignment twice removes it again, and
			// CanSave returns to false if nothing else changed.
			var assignmentId = ChangedAssignments
				.RemoveAll(a => a == assignment.Id);

			if (assignmentId < 1)
			{
				ChangedAssignments.Add(assignment.Id);
			}

			assignment.IsDone = !assignment.IsDone;
			// SaveRecord is set on every toggle, even one that restores the original value.
			assignment.SaveRecord = true;
			CanSave = ChangedAssignments.Count > 0;

			// Rebuilds the groups so the list is replaced and the bound view refreshes.
			GetAssignments(); 
		}
    }

	private async Task DoSave()
	{
		// Persists the whole work order with its assignments before the background push and the
		// page pop.
		await WorkOrderService.UpdateWorkOrder(WorkOrder);
		SyncManager.StartBackgroundPush();
		ChangedAssignments.Clear();
		OnPropertyChanged(nameof(CanSave));
		await TeamNavigationService.Pop();
	}

	private async Task AlertAction(string action)
	{
		// Any action other than the Save label, including Discard, leaves without saving.
		if (action == IxroTraLocalization.Save)
		{
			await DoSave();
		}
		else
		{
			await TeamNavigationService.Pop();
		}
	}

    protected override async Task GoBack()
    {
        // Asks about unsaved changes only when CanSave is true; otherwise it pops straight away.
        if (CanSave)
        {
            List<AlertButton> alertActions = [new AlertButton {ButtonName = IxroTraLocalization.Save, ButtonAction = async (action) =>
                {
                    await AlertAction(action);
                }, ButtonType = AlertButtonType.Save},
                new AlertButton {ButtonName =  IxroTraLocalization.Discard, ButtonAction = async (action) =>
                {
                    await AlertAction(action);
                }, ButtonType = AlertButtonType.Cancel}];

            await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes, IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, alertActions);
        }
        else
        {
            await TeamNavigationService.Pop();
        }
    }

    /// <summary>
    /// Repeats the grouping from Initialize and expects WorkOrder to be loaded.
    /// </summary>
    public void GetAssignments()
	{
        var assignments = WorkOrder.Assignments
            .OrderBy(x => x.ScheduledDateTime);

        GroupedAssignments = assignments
            .OrderBy(x => x.ScheduledDateTime == System.DateTimeOffset.MinValue)
              .GroupBy(a => a.ScheduledDateTime.Equals(System.DateTimeOffset.MinValue) ? WorkOrderLocalization.DefaultTimePlaceHolder :
                                    a.ScheduleTimeEmpty ? string.Format(WorkOrderLocalization.DateFormat, a.ScheduledDateTime) : string.Format(TimeFormat, a.ScheduledDateTime.DateTime) + " " + string.Format(WorkOrderLocalization.DateFormat, a.ScheduledDateTime))
              .Select(a => new ObservableGroup<string, Assignment>(a))
              .ToList();
    }

	public override async Task RightButton()
	{
		await DoSave();
	}

	public override bool CanExecuteRightButton()
	{
		return CanSave;
	}

	/// <summary>
	/// Clears references after base disposal.
	/// </summary>
	public override void Dispose()
	{
		base.Dispose();
		GroupedAssignments = null;
		WorkOrder = null;
		WorkOrderService = null;
	}
}
