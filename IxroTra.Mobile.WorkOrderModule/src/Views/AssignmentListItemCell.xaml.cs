/*
 * Drives a list cell for one assignment that can be toggled between done and not done with a slide
 * animation and an Undo option. A tap flips the done switch, slides the card off-screen, waits two
 * seconds so Undo can cancel it, then asks the parent list view model to save the assignment and
 * refresh the list. Undo_Tapped flips the switch back, slides the card home and saves that state
 * instead. Both handlers share DoneUndoneSemaphoreSlim, so their UI phases don't overlap, and two
 * queues of cancellation sources, so each can cancel the other's pending save. The two view event
 * handlers reapply the slid-off position from the view model's IsCellTranslated flag.
 */
using Prism.Commands;
using IxroTra.Mobile.Common;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Strings;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AssignmentListItemCell : ViewCell, IDisposable
    {
        /// <summary>
        /// One cancellation source per pending done save, read and removed at the front.
        /// Undo_Tapped cancels the front entry, and Dispose cancels every entry.
        /// </summary>
        private Queue<CancellationTokenSource> _doneCts;
        /// <summary>
        /// One cancellation source per pending undo save. A later tap cancels the front entry so
        /// the older undo save stops.
        /// </summary>
        private Queue<CancellationTokenSource> _undoCts;

        public DelegateCommand<AssignmentListItemCellViewModel> OpenDetailsCommand
        {
            get => (DelegateCommand<AssignmentListItemCellViewModel>) GetValue(OpenDetailsCommandProperty);
            set
            {
                // Returning early on an equal value avoids a redundant SetValue and a
                // PropertyChanged event. The other property setters below use the same guard.
                if (Equals(OpenDetailsCommand, value))
                    return;
                SetValue(OpenDetailsCommandProperty, value);
                OnPropertyChanged();
            }
        }

        public DelegateCommand<AssignmentListItemCellViewModel> ClockInCommand
        {
            get => (DelegateCommand<AssignmentListItemCellViewModel>) GetValue(ClockInCommandProperty);
            set
            {
                if (Equals(ClockInCommand, value))
                    return;
                SetValue(ClockInCommandProperty, value);
                OnPropertyChanged();
            }
        }

        public DelegateCommand<AssignmentListItemCellViewModel> ClockOutCommand
        {
            get => (DelegateCommand<AssignmentListItemCellViewModel>) GetValue(ClockOutCommandProperty);
            set
            {
                if (Equals(ClockOutCommand, value))
                    return;
                SetValue(ClockOutCommandProperty, value);
                OnPropertyChanged();
            }
        }

        public DelegateCommand<WorkOrder> OpenMapsCommand
        {
            get => (DelegateCommand<WorkOrder>) GetValue(OpenMapsCommandProperty);
            set
            {
                if (Equals(OpenMapsCommand, value))
                    return;
                SetValue(OpenMapsCommandProperty, value);
                OnPropertyChanged();
            }
        }

        public DelegateCommand<string> OpenDialerCommand
        {
            get => (DelegateCommand<string>) GetValue(OpenDialerCommandProperty);
            set
            {
                if (Equals(OpenDialerCommand, value))
                    return;
                SetValue(OpenDialerCommandProperty, value);
                OnPropertyChanged();
            }
        }

        public DelegateCommand OpenIsDoneInfoCommand
        {
            get => (DelegateCommand) GetValue(OpenIsDoneInfoCommandProperty);
            set
            {
                if (Equals(OpenIsDoneInfoCommand, value))
                    return;
                SetValue(OpenIsDoneInfoCommandProperty, value);
                OnPropertyChanged();
            }
        }

        public SfListView ParentList
        {
            get => (SfListView) GetValue(ParentListProperty);

            set
            {
                if (Equals(ParentList, value))
                    return;
                SetValue(ParentListProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Its signature matches a BindableProperty property-changed callback. When
        /// IsLoadingOpenAssignments is true the banner shows the "done" text; when false it shows
        /// the "undone" text.
        /// </summary>
        private static void IsLoadingOpenAssignmentsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is AssignmentListItemCell cell)
            {
                cell.DoneUndoneMessage = cell.IsLoadingOpenAssignments
                    ? WorkOrderLocalization.Assignment_DoneMessage_WithUndoOption
                    : WorkOrderLocalization.Assignment_UnDoneMessage_WithUndoOption;
            }

        }

        public bool IsLoadingOpenAssignments 
        {
            get => (bool)GetValue(IsLoadingOpenAssignmentsProperty);
            set
            {
                if (IsLoadingOpenAssignments == value)
                    return;
                SetValue(IsLoadingOpenAssignmentsProperty, value);
                OnPropertyChanged();
            }
        }


        /// <summary>
        /// Unlike the command properties, this and DoneUndoneMessage are plain fields that raise
        /// PropertyChanged themselves rather than bindable properties.
        /// </summary>
        private bool _showDoneUndoMessage = false;
        public bool ShowDoneUndoMessage
        {
            get => _showDoneUndoMessage;
            set
            {
                if (_showDoneUndoMessage == value) return;
                _showDoneUndoMessage = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Starts with the "done" text, the same text the callback picks when
        /// IsLoadingOpenAssignments is true.
        /// </summary>
        private string _doneUndoneMessage = WorkOrderLocalization.Assignment_DoneMessage_WithUndoOption;

        public string DoneUndoneMessage
        {
            get => _doneUndoneMessage;
            set
            {
                // The comparison is ordinal, so only an exact character match counts as unchanged.
                if (string.Equals(_doneUndoneMessage, value, StringComparison.Ordinal)) return;
                _doneUndoneMessage = value;
                OnPropertyChanged();
            }
        }

        public AssignmentListItemCell()
        {
            InitializeComponent();

            // Both handlers restore the slid-off position after the cell's view is rebound or
            // changes.
            View.BindingContextChanged += View_BindingContextChanged;
            View.PropertyChanged += View_PropertyChanged;
            _doneCts = new Queue<CancellationTokenSource>();
            _undoCts = new Queue<CancellationTokenSource>();
        }

        private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            // Holds the semaphore through the toggle and slide animation so a concurrent Undo
            // can't interleave its own UI changes.
            await DoneUndoneSemaphoreSlim.WaitAsync();

            AssignmentListItemCellViewModel viewModel = View.BindingContext as AssignmentListItemCellViewModel;
            // Set false while the cell animates and set back to true just before saving.
            viewModel.CanUpdateItemCell = false;


            // A new tap cancels the front pending undo save, so only the latest choice is saved.
            _undoCts.PeekIfNotEmpty()?.Cancel();



            _doneCts.Enqueue(new CancellationTokenSource());

            // The switch is the source of truth; its new value is copied into both view-model
            // flags.
            isDoneSwitch.IsToggled = !isDoneSwitch.IsToggled;
            viewModel.IsAssignmentUpdatedDone = isDoneSwitch.IsToggled;
            viewModel.IsDone = isDoneSwitch.IsToggled;

            //work on view cell
            Assignment assignment = viewModel.Assignment;

            ShowDoneUndoMessage = true;
            // The card is disabled while it sits off-screen. The finally block enables it again.
            cellItemFrame.IsEnabled = false;
            try
            {

                // The card slides only when the work order is not "Hold", not "Proposed", and not
                // "Finished" unless the assignment is done. For example, "Finished" with IsDone
                // false skips the animation and saves at once.
                if (assignment.WorkOrder.StatusFlag != "Hold" &&
                    ((assignment.WorkOrder.StatusFlag != "Finished") || (assignment.WorkOrder.StatusFlag == "Finished" && assignment.IsDone)) &&
                    assignment.WorkOrder.StatusFlag != "Proposed")
                {

                    // The card slides left when done and right otherwise. With View.Width 400 it
                    // moves to -400 or 401, while the Undo frame fades fully in.
                    await Task.WhenAll(
                        undoneFrame.FadeTo(1, 100),

                        assignment.IsDone
                            ? cellItemFrame.TranslateTo(-View.Width, 0, 1000, Easing.SinInOut)
                            : cellItemFrame.TranslateTo(View.Width + 1, 0, 1000, Easing.SinInOut)
                    );

                    //sets IsTranslated to True to make View_PropertyChanged able to recover UI animation on view cell reload (when list access is allowed again after IsListAccessAllowed becomes true)
                    viewModel.IsCellTranslated = true;

                    // Released before the two-second delay so Undo_Tapped can take the semaphore
                    // and cancel this save during that window.
                    DoneUndoneSemaphoreSlim.Release();
                    //The effect of the animation is delayed until the moment when 'Undo' button is enabled
                    await Task.Delay(2000);
                    // If Undo cancelled the front done token during the delay, this throws and the
                    // outer catch skips the save.
                    _doneCts.PeekIfNotEmpty().Token.ThrowIfCancellationRequested();

                }
                else
                {
                    // Without the slide there is no undo window, so the semaphore is freed at once
                    // and the save starts immediately.
                    DoneUndoneSemaphoreSlim.Release();
                }

                viewModel.CanUpdateItemCell = true;

                //work in VM if not cancelled
                if (View.Parent.Parent.BindingContext is AssignmentListViewModel parentViewModel)
                {
                    try
                    {
                        // If Dispose ran, the queued tokens are cancelled, so the token checks
                        // below stop the save in that case.
                        if (_doneCts.Count > 0)
                        {
                            // The token is checked before each awaited step, so a cancel between
                            // save and list refresh stops the refresh as well.
                            _doneCts.PeekIfNotEmpty().Token.ThrowIfCancellationRequested();
                            if (viewModel.IsAssignmentUpdatedDone)
                            {
                                await parentViewModel.UpdateAssignment(viewModel, true, _doneCts.PeekIfNotEmpty().Token);
                            }
                            else
                            {
                                await parentViewModel.UpdateAssignment(viewModel, false, _doneCts.PeekIfNotEmpty().Token);
                            }

                            _doneCts.PeekIfNotEmpty().Token.ThrowIfCancellationRequested();
                            await parentViewModel.UpdateList(viewModel, _doneCts.PeekIfNotEmpty().Token);

                            // Cleared after a full save so a later rebind doesn't restore the
                            // off-screen position.
                            viewModel.IsCellTranslated = false;
                        }
                    }
                    catch (OperationCanceledException ex)
                    {
                        // A cancellation here only skips the rest of the save; the finally block
                        // still resets the card.
                        Debug.WriteLine($"[Animation] Workorder = {viewModel.Title} Cancelled the operation Animation: Done = {viewModel.IsDone}  Workorder = {viewModel.Assignment.WorkOrder.WorkOrderCode} TapGestureRecognizer_OnTapped.Update List CANCELLED Done Cts Count {_doneCts.Count}, UnDo Cts Count = {_undoCts.Count}");
                    }
                }



            }

            catch (OperationCanceledException ex)
            {
                Debug.WriteLine($"[Animation] Workorder = {viewModel.Title} Cancelled the operation Animation: Done = {viewModel.IsDone}  Workorder = {viewModel.Assignment.WorkOrder.WorkOrderCode} TapGestureRecognizer_OnTapped.Update List CANCELLED Done Cts Count {_doneCts.Count}, UnDo Cts Count = {_undoCts.Count}");
            }

            finally
            {
                // Runs on success, cancellation or skip. It resets the flag and, on the main
                // thread, returns the card to X = 0, enables it again and hides the banner.
                viewModel.IsCellTranslated = false;
                Device.BeginInvokeOnMainThread(() =>
                {
                    cellItemFrame.TranslationX = 0;
                    cellItemFrame.IsEnabled = true;
                    ShowDoneUndoMessage = false;
                });
                // Removes the front entry, the one this handler peeked, so the next pending tap's
                // source reaches the front.
                _doneCts.DequeueIfNotEmpty();
            }
        }

        private async void Undo_Tapped(object sender, EventArgs e)
        {
            // Waits for the tap handler's UI phase; that handler releases the semaphore before its
            // two-second delay, so Undo can run then.
            await DoneUndoneSemaphoreSlim.WaitAsync();

            AssignmentListItemCellViewModel viewModel = View.BindingContext as AssignmentListItemCellViewModel;
            viewModel.CanUpdateItemCell = false;



            // Cancels the front pending done save; the tap handler then throws after its delay and
            // skips saving.
            _doneCts.PeekIfNotEmpty()?.Cancel();
            _undoCts.Enqueue(new CancellationTokenSource());

            // Flipping the switch again restores the state from before the tap, and that state is
            // what gets saved below.
            isDoneSwitch.IsToggled = !isDoneSwitch.IsToggled;
            viewModel.IsAssignmentUpdatedDone = isDoneSwitch.IsToggled;
            viewModel.IsDone = isDoneSwitch.IsToggled;

            //work on view cell
            await Task.WhenAll(
                undoneFrame.FadeTo(0.1, 400, Easing.Linear),
                cellItemFrame.TranslateTo(0, 0, 1000, Easing.SinInOut)
            );

            viewModel.IsCellTranslated = false;


            ShowDoneUndoMessage = false;
            cellItemFrame.IsEnabled = true;
            // Released before saving so a new tap can start; that tap cancels this undo save
            // through _undoCts.
            DoneUndoneSemaphoreSlim.Release();
            viewModel.CanUpdateItemCell = true;


            //here it works in VM

            if (View.Parent.Parent.BindingContext is AssignmentListViewModel parentViewModel)
            {
                try
                {
                    // The token is checked before each awaited step, as in the tap handler.
                    _undoCts.PeekIfNotEmpty().Token.ThrowIfCancellationRequested();
                    if (viewModel.IsAssignmentUpdatedDone)
                    {
                        await parentViewModel.UpdateAssignment(viewModel, true, _undoCts.PeekIfNotEmpty().Token);
                    }
                    else
                    {
                        await parentViewModel.UpdateAssignment(viewModel, false, _undoCts.PeekIfNotEmpty().Token);
                    }
                    _undoCts.PeekIfNotEmpty().Token.ThrowIfCancellationRequested();
                    await parentViewModel.UpdateList(viewModel, _undoCts.PeekIfNotEmpty().Token);
                }
                catch (OperationCanceledException op)
                {
                    Debug.WriteLine($"[Animation] Workorder = {viewModel.Title} Cancelled the Undo - Animation: Done = {viewModel.IsDone}  Workorder = {viewModel.Assignment.WorkOrder.WorkOrderCode} Undo_Tapped.Update List CANCELLED, Done Cts Count {_doneCts.Count}, UnDo Cts Count = {_undoCts.Count}");
                }
            }
            // Removes the front undo source once this handler finishes or is cancelled.
            _undoCts.DequeueIfNotEmpty();
        }

        /// <summary>
        /// Restores the cell's look after it is bound to a view model: the switch follows
        /// IsAssignmentUpdatedDone and the card is enabled.
        /// </summary>
        private void View_BindingContextChanged(object sender, EventArgs e)
        {
            AssignmentListItemCellViewModel viewModel = View.BindingContext as AssignmentListItemCellViewModel;
            if (cellItemFrame != null && viewModel != null)
            {

                cellItemFrame.IsEnabled = true;
                isDoneSwitch.IsToggled = viewModel.IsAssignmentUpdatedDone;

                // A cell not marked as translated is simply reset to X = 0.
                if (!viewModel.IsCellTranslated)
                {

                    cellItemFrame.TranslationX = 0;

                }
                else
                {
                    Assignment assignment = viewModel.Assignment;

                    // Same status rule as the tap handler, so only cells that could have slid are
                    // pushed off-screen again.
                    if (assignment.WorkOrder.StatusFlag != "Hold" &&
                        ((assignment.WorkOrder.StatusFlag != "Finished") || (assignment.WorkOrder.StatusFlag == "Finished" && assignment.IsDone)) &&
                        assignment.WorkOrder.StatusFlag != "Proposed")
                    {
                        // The direction comes from the switch: left (-Width) when done, right
                        // (+Width) otherwise. The tap animation uses Width + 1 for the right side.
                        if (isDoneSwitch.IsToggled)
                        {
                            cellItemFrame.TranslationX = -(View.Width) + 0;
                        }
                        else
                        {
                            cellItemFrame.TranslationX = View.Width + 0;
                        }

                        ShowDoneUndoMessage = true;
                    }
                }
            }


        }

        /// <summary>
        /// Repeats the restore logic on every property change of the view, so the off-screen
        /// position survives layout changes such as a width update.
        /// </summary>
        private void View_PropertyChanged(object sender, EventArgs e)
        {
            AssignmentListItemCellViewModel viewModel = View.BindingContext as AssignmentListItemCellViewModel;
            if (cellItemFrame != null && viewModel != null)
            {

                isDoneSwitch.IsToggled = viewModel.IsAssignmentUpdatedDone;
                // Unlike View_BindingContextChanged, this handler doesn't enable the card again.
                if (viewModel.IsCellTranslated)
                {
                    //work on view cell
                    Assignment assignment = viewModel.Assignment;

                    if (assignment.WorkOrder.StatusFlag != "Hold" &&
                        ((assignment.WorkOrder.StatusFlag != "Finished") || (assignment.WorkOrder.StatusFlag == "Finished" && assignment.IsDone)) &&
                        assignment.WorkOrder.StatusFlag != "Proposed")
                    {
                        if (isDoneSwitch.IsToggled)
                        {
                            cellItemFrame.TranslationX = -(View.Width) + 0;

                        }
                        else
                        {
                            cellItemFrame.TranslationX = View.Width + 0;
                        }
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
        /// Cancels every pending save token. The queues are kept, so any handler still running
        /// sees its token cancelled and stops.
        /// </summary>
        public void Dispose()
        {
            // Only cancels the sources and doesn't remove or dispose them, so a handler that is
            // still awaiting keeps a cancelled token to check.
            foreach (var cts in _doneCts)
            {
                cts?.Cancel();
            }

            foreach (var cts in _undoCts)
            {
                cts?.Cancel();
            }
        }
    }
}
