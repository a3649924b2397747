/*
 * Renders one task row whose done switch, when tapped, flips the task's completion state, saves it
 * through the parent list view model and then refreshes the list. Each tap creates its own
 * CancellationTokenSource and queues it. A later tap cancels the source that PeekIfNotEmpty
 * returns, so an older in-flight save can stop before it refreshes the list. Dispose cancels every
 * source still queued.
 */
using System.Collections.Generic;
using System.Threading;
using System;
using IxroTra.Commons.Extensions;
using IxroTra.Models;
using Prism.Commands;
using IxroTra.Modules.Tasks.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace IxroTra.Modules.Tasks.Views.CustomControl;

public partial class TaskListItemCell : ViewCell, IDisposable
{
    /// <summary>
    /// Holds one source per tap whose save has not finished; taps enqueue here and the finally
    /// block dequeues one entry when a tap completes.
    /// </summary>
    private Queue<CancellationTokenSource> _doneCts;

    public TaskListItemCell()
    {
        InitializeComponent();
        _doneCts = new Queue<CancellationTokenSource>();
    }

    public void Dispose()
    {
        // Cancel all remaining queued requests
        foreach (var tokenSource in _doneCts)
        {
            tokenSource?.Cancel();
        }

        // Sources are cancelled but not disposed; the queue is dropped afterwards.
        _doneCts = null;
    }

    public DelegateCommand<TaskListItemCellViewModel> EditCommand
    {
        get { return (DelegateCommand<TaskListItemCellViewModel>)GetValue(EditCommandProperty); }
        set { SetValue(EditCommandProperty, value); }
    }

    public TaskListViewModel ParentViewModel
    {
        get { return (TaskListViewModel)GetValue(ParentViewModelProperty); }
        set { SetValue(ParentViewModelProperty, value); }
    }

    public bool HistoryNavigation
    {
        get { return (bool)GetValue(HistoryNavigationProperty); }
        set { SetValue(HistoryNavigationProperty, value); }
    }

    public bool CanMarkTaskDone
    {
        get { return (bool)GetValue(CanMarkTaskDoneProperty); }
        set { SetValue(CanMarkTaskDoneProperty, value); }
    }

    /// <summary>
    /// Does nothing unless CanMarkTaskDone is true; OperationCanceledException from a superseded
    /// tap is swallowed, so that tap ends without error.
    /// </summary>
    private async void DoneSwitch_OnTapped(object sender, EventArgs e)
    {
        if (CanMarkTaskDone)
        {
            // Cancel all requests in cache
            _doneCts.PeekIfNotEmpty()?.Cancel();

            // Add new cancellationToken for this request
            var doneCts = new CancellationTokenSource();
            _doneCts.Enqueue(doneCts);

            try
            {
                var viewModel = View.BindingContext as TaskListItemCellViewModel;
                var task = viewModel.Task;

                // The switch is flipped before saving, so the row shows the new state at once, and
                // the layout stays disabled until the finally block.
                DoneSwitch.IsOn = !DoneSwitch.IsOn;
                DoneSwitchLayout.IsEnabled = false;

                task.IsTaskCompleted = DoneSwitch.IsOn.Value;
                task.IsTaskCompletedUpdate = true;

                // Without a parent view model, the task is changed only in memory and nothing is
                // saved.
                if (this.ParentViewModel is not null)
                {
                    try
                    {
                        // Checked before and after the save so a tap cancelled by a newer tap
                        // skips the list refresh; each tap reads its own token.
                        doneCts.Token.ThrowIfCancellationRequested();
                        await ParentViewModel.UpdateTask(task, doneCts.Token);
                        doneCts.Token.ThrowIfCancellationRequested();
                        await ParentViewModel.UpdateList(viewModel, doneCts.Token);
                    }
                    catch (OperationCanceledException)
                    {}
                }
            }
            finally
            {
                // Runs on success, cancellation or any other exception, so the switch is never
                // left disabled.
                DoneSwitchLayout.IsEnabled = true;

                // Remove cancellation token after request is dequeue
                _doneCts.DequeueIfNotEmpty();
            }
        }
    }
}
