/*
 * A list cell whose done switch toggles a task's completion and reports the change to its parent
 * list view model. A tap flips the switch, copies the new state onto the bound task and then
 * awaits ParentViewModel.UpdateTask followed by UpdateList. Each tap gets a cancellation source
 * kept in a queue, so a later tap or Dispose can cancel it. Cancellation between or during those
 * calls is swallowed.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using Prism.Commands;
using IxroTra.Mobile.TaskModule.ViewModels;
using IxroTra.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Mobile.Common.Extensions;

namespace IxroTra.Mobile.TaskModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaskListItemCell : ViewCell, IDisposable
    {
        #region Fields

        /// <summary>
        /// Holds one source per tap still in progress; a tap enqueues its own and the finally block
        /// removes one entry.
        /// </summary>
        private Queue<CancellationTokenSource> _doneCts;

        #endregion

        #region Properties and View Bindings

        public DelegateCommand<TaskListItemCellViewModel> EditCommand
        {
            get => (DelegateCommand<TaskListItemCellViewModel>)GetValue(EditCommandProperty);
            set
            {
                // Skipping equal values means OnPropertyChanged is raised only on a real change;
                // the other setters below follow the same rule.
                if (Equals(EditCommand, value))
                {
                    return;
                }

                SetValue(EditCommandProperty, value);
                OnPropertyChanged();
            }
        }

        public TaskListViewModel ParentViewModel
        {
            get => (TaskListViewModel)GetValue(ParentViewModelProperty);
            set
            {
                if (Equals(ParentViewModel, value))
                {
                    return;
                }

                SetValue(ParentViewModelProperty, value);
                OnPropertyChanged();
            }
        }

        public bool HistoryNavigation
        {
            get => (bool)GetValue(HistoryNavigationProperty);
            set
            {
                if (HistoryNavigation == value)
                {
                    return;
                }

                SetValue(HistoryNavigationProperty, value);
                OnPropertyChanged();
            }
        }

        public bool CanMarkTaskDone
        {
            get => (bool)GetValue(CanMarkTaskDoneProperty);
            set
            {
                if (CanMarkTaskDone == value)
                {
                    return;
                }

                SetValue(CanMarkTaskDoneProperty, value);
                OnPropertyChanged();
            }
        }

        #endregion

        #region Constructor

        public TaskListItemCell()
        {
            InitializeComponent();
            _doneCts = new Queue<CancellationTokenSource>();
        }

        #endregion

        #region Private Methods

        private async void DoneSwitch_OnTapped(object sender, EventArgs e)
        {
            // Taps do nothing while CanMarkTaskDone is false.
            if (CanMarkTaskDone)
            {
                // Cancels the queued source returned by PeekIfNotEmpty, if any, before this tap
                // starts its own.
                _doneCts.PeekIfNotEmpty()?.Cancel();
                var doneCts = new CancellationTokenSource();
                _doneCts.Enqueue(doneCts);

                try
                {
                    // The cell's View must be bound to a TaskListItemCellViewModel, because the
                    // next line dereferences the result without a check.
                    var viewModel = View.BindingContext as TaskListItemCellViewModel;
                    var task = viewModel.Task;
                    DoneSwitch.IsToggled = !DoneSwitch.IsToggled;
                    DoneSwitchLayout.IsEnabled = false;
                    // The task is changed locally before the parent is called, so it keeps the new
                    // state even if the update is later cancelled.
                    task.IsTaskCompleted = DoneSwitch.IsToggled;
                    task.IsTaskCompletedUpdate = true;

                    if (ParentViewModel != null)
                    {
                        try
                        {
                            // Checking before each await lets a cancellation skip UpdateTask, or
                            // UpdateList after UpdateTask finishes.
                            doneCts.Token.ThrowIfCancellationRequested();
                            await ParentViewModel.UpdateTask(task, doneCts.Token);

                            doneCts.Token.ThrowIfCancellationRequested();
                            await ParentViewModel.UpdateList(viewModel, doneCts.Token);
                        }
                        catch (OperationCanceledException)
                        {
                        }
                    }
                }
                finally
                {
                    // Runs even when an update throws, so the switch layout is always re-enabled.
                    DoneSwitchLayout.IsEnabled = true;
                    _doneCts.DequeueIfNotEmpty();
                }
            }
        }

        #endregion

        #region Public Methods

        public void Dispose()
        {
            // Cancels every source still queued so that pending updates stop after their next
            // cancellation check.
            foreach (var cts in _doneCts)
            {
                cts?.Cancel();
            }
            _doneCts = null;
        }

        #endregion
    }
}
