/*
 * A list row for one assignment. A tap flips its done switch, slides the row aside with an undo
 * message, then after a pause saves the change and refreshes the list through the parent landing
 * view model. A row tap and an undo tap each flip the switch, queue a fresh cancellation source of
 * their own and cancel the head source of the other queue. An undo inside the pause therefore
 * aborts the pending save, and the reverse also holds. One semaphore shared by every cell
 * serializes the animation phase of both handlers. The binding-context and property handlers
 * rebuild the row's offset from the view model when the list recycles or updates the cell.
 */
using IxroTra.Commons.Extensions;
using IxroTra.Helpers;
using IxroTra.Models;
using IxroTra.Modules.Workorder.ViewModels;
using Syncfusion.Maui.ListView;
using IxroTra.Strings;
using Microsoft.Maui.Devices;
using Syncfusion.Maui.Buttons;

namespace IxroTra.Modules.Workorder.Views;

public partial class AssignmentListItemCell : IDisposable
{
    /// <summary>
    /// The head of each queue, read through PeekIfNotEmpty, is the source the running handler
    /// checks and the one the opposite handler cancels; each handler removes the head when it ends.
    /// </summary>
    private Queue<CancellationTokenSource>? _doneCts;
    private Queue<CancellationTokenSource>? _undoCts;
    /// <summary>
    /// Static with a count of 1, so only one row in the whole list can flip and animate at a time;
    /// both handlers release it before their save, and the row tap releases it before its
    /// two-second wait.
    /// </summary>
    private static readonly SemaphoreSlim DoneUndoneSemaphoreSlim = new(1);
    private bool _showDoneUndoMessage;
    private string? _doneUndoneMessage;

    public AssignmentListItemCell()
    {
        InitializeComponent();

        View.BindingContextChanged += View_BindingContextChanged;
        View.PropertyChanged += View_PropertyChanged;
        // Starts with the done wording; IsLoadingOpenAssignmentsChanged swaps it whenever that
        // property changes.
        DoneUndoneMessage = WorkOrderLocalization.Assignment_DoneMessage_WithUndoOption;
        _doneCts = [];
        _undoCts = [];
    }
   
    public bool ShowDoneUndoMessage
    {
        get => _showDoneUndoMessage;
        set
        {
            _showDoneUndoMessage = value;
            OnPropertyChanged();
        }
    }
    public string? DoneUndoneMessage
    {
        get => _doneUndoneMessage;
        set
        {
            _doneUndoneMessage = value;
            OnPropertyChanged();
        }
    }
    public static readonly BindableProperty OpenDetailsCommandProperty =BindableProperty.Create(
            nameof(OpenDetailsCommand),
            typeof(Prism.Commands.DelegateCommand<AssignmentListItemCellViewModel>),
            typeof(AssignmentListItemCell));
    public Prism.Commands.DelegateCommand<AssignmentListItemCellViewModel>? OpenDetailsCommand
    {
        get => (Prism.Commands.DelegateCommand<AssignmentListItemCellViewModel>)GetValue(OpenDetailsCommandProperty);
        set => SetValue(OpenDetailsCommandProperty, value);
    }

    public static readonly BindableProperty ClockInCommandProperty =
        BindableProperty.Create(
            nameof(ClockInCommand),
            typeof(Prism.Commands.DelegateCommand<AssignmentListItemCellViewModel>),
            typeof(AssignmentListItemCell));
    public Prism.Commands.DelegateCommand<AssignmentListItemCellViewModel>? ClockInCommand
    {
        get => (Prism.Commands.DelegateCommand<AssignmentListItemCellViewModel>)GetValue(ClockInCommandProperty);
        set => SetValue(ClockInCommandProperty, value);
    }

    public static readonly BindableProperty ClockOutCommandProperty =
        BindableProperty.Create(
            nameof(ClockOutCommand),
            typeof(Prism.Commands.DelegateCommand<AssignmentListItemCellViewModel>),
            typeof(AssignmentListItemCell));
    public Prism.Commands.DelegateCommand<AssignmentListItemCellViewModel>? ClockOutCommand
    {
        get => (Prism.Commands.DelegateCommand<AssignmentListItemCellViewModel>)GetValue(ClockOutCommandProperty);
        set => SetValue(ClockOutCommandProperty, value);
    }

    public static readonly BindableProperty OpenMapsCommandProperty =
        BindableProperty.Create(
            nameof(OpenMapsCommand),
            typeof(Prism.Commands.DelegateCommand<WorkOrder>),
            typeof(AssignmentListItemCell));
    public Prism.Commands.DelegateCommand<WorkOrder>? OpenMapsCommand
    {
        get => (Prism.Commands.DelegateCommand<WorkOrder>)GetValue(OpenMapsCommandProperty);
        set => SetValue(OpenMapsCommandProperty, value);
    }

    public static readonly BindableProperty OpenDialerCommandProperty =
        BindableProperty.Create(
            nameof(OpenDialerCommand),
            typeof(Prism.Commands.DelegateCommand<string>),
            typeof(AssignmentListItemCell));
    public Prism.Commands.DelegateCommand<string>? OpenDialerCommand
    {
        get => (Prism.Commands.DelegateCommand<string>)GetValue(OpenDialerCommandProperty);
        set => SetValue(OpenDialerCommandProperty, value);
    }

    public static readonly BindableProperty OpenIsDoneInfoCommandProperty =
        BindableProperty.Create(
            nameof(OpenIsDoneInfoCommand),
            typeof(Prism.Commands.DelegateCommand),
            typeof(AssignmentListItemCell));
    public Prism.Commands.DelegateCommand? OpenIsDoneInfoCommand
    {
        get => (Prism.Commands.DelegateCommand)GetValue(OpenIsDoneInfoCommandProperty);
        set => SetValue(OpenIsDoneInfoCommandProperty, value);
    }

    public static readonly BindableProperty ParentListProperty =
        BindableProperty.Create(
            nameof(ParentList),
            typeof(SfListView),
            typeof(AssignmentListItemCell));
    public SfListView? ParentList
    {
        get => (SfListView)GetValue(ParentListProperty);
        set => SetValue(ParentListProperty, value);
    }

    /// <summary>
    /// Defaults to true, so the row shows the done wording until a binding sets this to false.
    /// </summary>
    public static readonly BindableProperty IsLoadingOpenAssignmentsProperty =
    BindableProperty.Create(
        nameof(IsLoadingOpenAssignments),
        typeof(bool),
        typeof(AssignmentListItemCell), true, propertyChanged: IsLoadingOpenAssignmentsChanged);
    public bool IsLoadingOpenAssignments
    {
        get => (bool)GetValue(IsLoadingOpenAssignmentsProperty);
        set => SetValue(IsLoadingOpenAssignmentsProperty, value);
    }

    private static void IsLoadingOpenAssignmentsChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is AssignmentListItemCell assignmentListItemCell)
        {
            // True selects the done message and false the undone message, both offering undo.
            assignmentListItemCell.DoneUndoneMessage = assignmentListItemCell.IsLoadingOpenAssignments
                ? WorkOrderLocalization.Assignment_DoneMessage_WithUndoOption
                : WorkOrderLocalization.Assignment_UnDoneMessage_WithUndoOption;
        }
    }

    private async void TapGestureRecognizer_OnTapped(object? sender, EventArgs e)
    {
        // The landing view model is found two parents up; if it is not there, the keyboard stays
        // up and the save and list refresh below are skipped.
        var parentViewModel = View.Parent.Parent.BindingContext as AssignmentLandingViewModel;
        if (parentViewModel != null)
            parentViewModel.KeyBoardHelper.HideKeyboard();

        await DoneUndoneSemaphoreSlim.WaitAsync();
        var assignmentListItemCellViewModel = (View.BindingContext as AssignmentListItemCellViewModel)!;
         assignmentListItemCellViewModel.CanUpdateItemCell = false;
        // A row tap during a pending undo save cancels that save, so only the newest choice is
        // sent.
        _undoCts?.PeekIfNotEmpty()?.Cancel();
        _doneCts!.Enqueue(new ());
        // The switch is the source of truth: its new state is copied into both view model flags,
        // and the save below sends that same value.
        isDoneSwitch.IsOn = !isDoneSwitch.IsOn;
        assignmentListItemCellViewModel.IsAssignmentUpdatedDone = isDoneSwitch.IsOn!.Value; 
        assignmentListItemCellViewModel.IsDone = isDoneSwitch.IsOn!.Value;
        var assignment = assignmentListItemCellViewModel.Assignment!;
        ShowDoneUndoMessage = true;
        try
        {
            // The row slides only when the status is neither Hold nor Proposed, and a Finished
            // order only when its assignment is done. For example, Finished with IsDone false
            // skips the animation and the wait: the semaphore is freed at once and the save
            // follows directly.
            if (assignment.WorkOrder.StatusFlag != "Hold" &&
               (assignment.WorkOrder.StatusFlag != "Finished" || (assignment.WorkOrder.StatusFlag == "Finished" && assignment.IsDone)) &&
               assignment.WorkOrder.StatusFlag != "Proposed")
            {
                // A done assignment slides left by the full row width; a not-done one slides right
                // by width plus one. Both take 1000 ms while the undo layer fades in over 100 ms.
                var transitionTasks = new[]
                 {
                    undoneFrame.FadeTo(1, 100),
                    assignment.IsDone
                            ? cellItemFrame.TranslateTo(-View.Width, 0, 1000, Easing.SinInOut)
                            : cellItemFrame.TranslateTo(View.Width + 1, 0, 1000, Easing.SinInOut)
                };
                await Task.WhenAll(transitionTasks);
                assignmentListItemCellViewModel.IsCellTranslated = true;
                DoneUndoneSemaphoreSlim.Release();
                // This two-second pause is the undo window; if Undo_Tapped cancels the token
                // meanwhile, the check throws and the save never runs.
                await Task.Delay(2000);
                _doneCts.PeekIfNotEmpty()!.Token.ThrowIfCancellationRequested();
            }
            else
            {
               DoneUndoneSemaphoreSlim.Release();
            }
            assignmentListItemCellViewModel.CanUpdateItemCell = true;
            if (parentViewModel != null)
            {
                try
                {
                    if (_doneCts.Count > 0)
                    {
                        _doneCts.PeekIfNotEmpty()!.Token.ThrowIfCancellationRequested();
                        // Because IsAssignmentUpdatedDone was just set from the switch, the flag
                        // passed here matches what the user toggled.
                        if (assignmentListItemCellViewModel.IsAssignmentUpdatedDone)
                        {
                            await parentViewModel.UpdateAssignment(assignmentListItemCellViewModel, true, _doneCts.PeekIfNotEmpty()!.Token);
                        }
                        else
                        {
                            await parentViewModel.UpdateAssignment(assignmentListItemCellViewModel, false, _doneCts.PeekIfNotEmpty()!.Token);
                        }
                        // Checked again between save and refresh, so an undo tapped during the
                        // save skips the list refresh.
                        _doneCts.PeekIfNotEmpty()!.Token.ThrowIfCancellationRequested();
                        await parentViewModel.UpdateList(assignmentListItemCellViewModel, _doneCts.PeekIfNotEmpty()!.Token);
                        assignmentListItemCellViewModel.IsCellTranslated = false;
                    }
                }
                catch (OperationCanceledException)
                { 
                    return;
                }
            }
        }
        catch (OperationCanceledException)
        { 
            return; 
        }
        finally
        {
            // Runs after success, cancellation or the early returns; the row is centred,
            // re-enabled and the message hidden on the main thread before this tap's source is
            // removed.
            assignmentListItemCellViewModel.IsCellTranslated = false;

            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {

                cellItemFrame.TranslationX = 0;
                cellItemFrame.IsEnabled = true;
                ShowDoneUndoMessage = false;
            });
           _doneCts.DequeueIfNotEmpty();
        }
    }

    private async void Undo_Tapped(object? sender, EventArgs e)
    {
        await DoneUndoneSemaphoreSlim.WaitAsync(); 
        var assignmentListItemCellViewModel = (View.BindingContext as AssignmentListItemCellViewModel)!;
         assignmentListItemCellViewModel.CanUpdateItemCell = false;
        // Cancelling the pending done source makes the row-tap handler throw after its pause, so
        // its finally block centres the row and no save of the done state follows.
        _doneCts?.PeekIfNotEmpty()?.Cancel();
        _undoCts!.Enqueue(new());
        isDoneSwitch.IsOn = !isDoneSwitch.IsOn;
        assignmentListItemCellViewModel.IsAssignmentUpdatedDone = isDoneSwitch.IsOn!.Value;
        assignmentListItemCellViewModel.IsDone = isDoneSwitch.IsOn!.Value;

        // The undo layer fades to 0.1 over 400 ms while the row slides back to its home position
        // over 1000 ms.
        var transitionTasks = new[]
        {
            undoneFrame.FadeTo(0.1, 400, Easing.Linear),
            cellItemFrame.TranslateTo(0, 0, 1000, Easing.SinInOut)
        };
        await Task.WhenAll(transitionTasks);
        assignmentListItemCellViewModel.IsCellTranslated = false;
        // The undo message is hidden here, after the row is back in place, as
        // TapGestureRecognizer_OnTapped hides it when it puts the row back.
        ShowDoneUndoMessage = false;
        cellItemFrame.IsEnabled = true;

        // Released before the save, so other rows can animate while this save is in flight.
        DoneUndoneSemaphoreSlim.Release();
        assignmentListItemCellViewModel.CanUpdateItemCell = true;
        // Without the landing view model nothing is saved, but the undo source is still removed at
        // the end.
        if (View.Parent.Parent.BindingContext is AssignmentLandingViewModel parentViewModel)
        {
            try
            {
                
                // A row tap made after this undo cancels this token through the undo queue, and
                // the following save is skipped.
                _undoCts.PeekIfNotEmpty()!.Token.ThrowIfCancellationRequested();
                if (assignmentListItemCellViewModel.IsAssignmentUpdatedDone)
                {
                    await parentViewModel.UpdateAssignment(assignmentListItemCellViewModel, true, _undoCts.PeekIfNotEmpty()!.Token);
                }
                else
                {
                    await parentViewModel.UpdateAssignment(assignmentListItemCellViewModel, false, _undoCts.PeekIfNotEmpty()!.Token);
                }
                _undoCts.PeekIfNotEmpty()!.Token.ThrowIfCancellationRequested();
                await parentViewModel.UpdateList(assignmentListItemCellViewModel, _undoCts.PeekIfNotEmpty()!.Token);
            }
            catch (OperationCanceledException)
            {}
        }
        // Reached after success or a swallowed cancellation, so each queued undo source is removed
        // once.
        _undoCts.DequeueIfNotEmpty();
    }
    /// <summary>
    /// Cells are reused as the list scrolls, so the switch and the row offset are rebuilt from the
    /// new view model. The row stays offset only while IsCellTranslated is set and the status
    /// passes the same check as the tap handler.
    /// </summary>
    private void View_BindingContextChanged(object? sender, EventArgs e)
    {
        var viewModel = View.BindingContext as AssignmentListItemCellViewModel;
        if (cellItemFrame != null && viewModel != null)
        {
            cellItemFrame.IsEnabled = true;
            isDoneSwitch.IsOn = viewModel.IsAssignmentUpdatedDone;
           
            if (!viewModel.IsCellTranslated)
            {
                cellItemFrame.TranslationX = 0;
             
            }
            else
            {
                var assignment = viewModel.Assignment!;

                if (assignment.WorkOrder.StatusFlag != "Hold" &&
                   (assignment.WorkOrder.StatusFlag != "Finished" || (assignment.WorkOrder.StatusFlag == "Finished" && assignment.IsDone)) &&
                   assignment.WorkOrder.StatusFlag != "Proposed")
                {
                    // On, meaning done, puts the row one width to the left; off puts it one width
                    // to the right, without the extra unit used in the tap animation.
                    if (isDoneSwitch.IsOn!.Value)
                        cellItemFrame.TranslationX = -View.Width;
                    else
                        cellItemFrame.TranslationX = View.Width;
                    ShowDoneUndoMessage = true;
                }
            }
        }
    }

    /// <summary>
    /// Repeats the binding-context sync on any property change of the view, so the offset follows
    /// the view model. Unlike the binding-context handler, it does not re-enable the row frame.
    /// </summary>
    private void View_PropertyChanged(object? sender, EventArgs e)
    {
        var viewModel = View.BindingContext as AssignmentListItemCellViewModel;
        if (cellItemFrame != null && viewModel != null)
        {
            isDoneSwitch.IsOn = viewModel.IsAssignmentUpdatedDone;
            if (viewModel.IsCellTranslated)
            {
                var assignment = viewModel.Assignment!;
                if (assignment.WorkOrder.StatusFlag != "Hold" &&
                    (assignment.WorkOrder.StatusFlag != "Finished" || (assignment.WorkOrder.StatusFlag == "Finished" && assignment.IsDone)) &&
                   assignment.WorkOrder.StatusFlag != "Proposed")
                {
                    if (isDoneSwitch.IsOn!.Value)
                        cellItemFrame.TranslationX = -View.Width;
                    else
                        cellItemFrame.TranslationX = View.Width;
                    ShowDoneUndoMessage = true;
                }
            }
            else
            {
                cellItemFrame.TranslationX = 0;
            }
        }
    }

    /// <summary>
    /// Cancels every pending done and undo save so no save or list refresh runs after disposal; the
    /// queues are kept, so any handler still running sees its token cancelled and stops.
    /// </summary>
    public void Dispose()
    {
        foreach(var cts in _doneCts!)
            cts?.Cancel();
        foreach (var cts in _undoCts!)
            cts?.Cancel();
        // Once detached, later binding-context or property changes no longer touch the switch or
        // the row offset.
        View.BindingContextChanged -= View_BindingContextChanged;
        View.PropertyChanged -= View_PropertyChanged;
    }
}
