/*
 * Filters a grouped Syncfusion list of task and equipment cells by the search bar text and an
 * "unfinished only" toggle. After each filter or source change it updates the view model's
 * empty-result flag, empty-result message and count summary. Group expansion follows the filter
 * state: only the first group is open when no filter is active, and every group is expanded while
 * one is. Events are hooked when the page appears and unhooked when it disappears. On iOS the list
 * margin follows the keyboard height, while on other platforms dragging or scrolling the list
 * dismisses the keyboard.
 */
using IxroTra.Modules.Tasks.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings;
using Microsoft.Maui.Platform;
using Syncfusion.Maui.DataSource.Extensions;
using Syncfusion.Maui.ListView;
using System.Collections.Specialized;

namespace IxroTra.Modules.Tasks.Views;

public partial class TaskListPage : BasePage
{

	/// <summary>
	/// Null when BindingContext is not a TaskListViewModel, which is why most handlers below return
	/// early or skip work on null.
	/// </summary>
	private TaskListViewModel ViewModel => BindingContext as TaskListViewModel;

	protected override void OnAppearing()
	{
		base.OnAppearing();
		// Pairs with DetachEvents in OnDisappearing, so each visible period holds exactly one
		// subscription per handler.
		AttachEvents();
	}

	protected override void OnDisappearing()
	{
		base.OnDisappearing();
		DetachEvents();
	}

	/// <summary>
	/// Uses the same platform branch as DetachEvents, so every handler added here is the one
	/// removed there.
	/// </summary>
	private void AttachEvents()
	{
		if (DeviceInfo.Platform == DevicePlatform.iOS)
		{
			ViewModel.KeyBoardHelper.KeyboardHeightChanged += OnKeyboardHeightChanged;
		}
		else
		{
			TaskEquipmentList.ItemDragging += OnListViewDragging;
			TaskEquipmentList.ScrollStateChanged += OnListViewScrollStateChanged;

		}
	}

	private void DetachEvents()
	{
		if (DeviceInfo.Platform == DevicePlatform.iOS)
		{
			ViewModel.KeyBoardHelper.KeyboardHeightChanged -= OnKeyboardHeightChanged;
		}
		else
		{
			TaskEquipmentList.ItemDragging -= OnListViewDragging;
			TaskEquipmentList.ScrollStateChanged -= OnListViewScrollStateChanged;
		}
	}

	private void OnKeyboardHeightChanged(double keyboardHeight)
	{
		// Example: a 300-point keyboard gives a bottom margin of 280, and a closed keyboard (0)
		// gives 15.
		TaskEquipmentList.Margin = keyboardHeight > 0 ? new Thickness(0, 0, 0, keyboardHeight - 20) : new Thickness(0, 0, 0, 15);
	}

	private void SearchTextChanged(object sender, TextChangedEventArgs e) => Search_Task();

	/// <summary>
	/// Predicate for DataSource.Filter, used for case-insensitive substring matching. Items fail
	/// only when null, when they are completed while the unfinished-only filter is on, or when the
	/// search text matches none of their checked fields. Example: search "pump" against description
	/// "Main Pump" becomes "main pump" containing "pump", so the item is kept.
	/// </summary>
	private bool FilterList(object obj)
	{
		if (obj is null)
			return false;

		var viewModel = obj as TaskListItemCellViewModel;
		var validTaskFilter = true;

		if (ViewModel.ShowUnfinishedTasks)
		{
			validTaskFilter = viewModel is null || !viewModel.IsTaskCompleted;
		}

		if (!validTaskFilter)
		{
			return validTaskFilter;
		}
		if (SearchBar is null || string.IsNullOrWhiteSpace(SearchBar.Text))
		{
			return true;
		}
		else if (viewModel is not null)
		{
			if ((!string.IsNullOrEmpty(viewModel.EquipmentCode) && viewModel.EquipmentCode.ToLower().Contains(SearchBar.Text.ToLower())) ||
				(!string.IsNullOrEmpty(viewModel.EquipmentDescription) && viewModel.EquipmentDescription.ToLower().Contains(SearchBar.Text.ToLower())))
			{
				return true;
			}
			else if (viewModel.TaskItem is not null)
			{
				if (!string.IsNullOrEmpty(viewModel.TaskItem.TaskCode) && viewModel.TaskItem.TaskCode.ToLower().Contains(SearchBar.Text.ToLower()))
				{
					return true;
				}
				// Equipment fields are checked first, then task code and then task description. A
				// cell without a TaskItem whose equipment fields do not match falls through to the
				// final return true.
				return !string.IsNullOrEmpty(viewModel.TaskItem.TaskDescription) && viewModel.TaskItem.TaskDescription.ToLower().Contains(SearchBar.Text.ToLower());
			}
		}
		return true;
	}

	private void TaskEquipmentList_Loaded(object sender, ListViewLoadedEventArgs e)
	{
		// Guarded because Groups[0] would throw on an empty source. Collapsing first leaves only
		// the first group open.
		if (TaskEquipmentList.DataSource.Groups.Count > 0)
		{
			TaskEquipmentList.CollapseAll();

			var firstGroup = TaskEquipmentList.DataSource.Groups[0];
			TaskEquipmentList.ExpandGroup(firstGroup);
		}
	}

	private void ShowUnfinishedTask_Tapped(object sender, EventArgs e)
	{
		if (ViewModel is null)
		{
			return;
		}

		var taskList = TaskEquipmentList;
		// Flipped before the filter runs, because FilterList reads ShowUnfinishedTasks.
		ViewModel.ShowUnfinishedTasks = !ViewModel.ShowUnfinishedTasks;

		taskList.DataSource.Filter = FilterList;
		// Reassigning the predicate alone does not re-evaluate the existing items. RefreshFilter
		// does.
		taskList.DataSource.RefreshFilter();

		// Set only when a search or the unfinished filter is active, so an empty unfiltered list
		// shows no message.
		ViewModel.IsEmptySearchResults = (!string.IsNullOrEmpty(SearchBar.Text) || ViewModel.ShowUnfinishedTasks) && taskList.DataSource.Items.Count == 0;

		// Here the unfinished message takes priority over the search message. Search_Task uses the
		// reverse order.
		if (ViewModel.ShowUnfinishedTasks)
		{
			ViewModel.EmptySearchResult = TaskLocalization.EmptyFilterResult;
		}
		else if (!string.IsNullOrEmpty(SearchBar.Text))
		{
			ViewModel.EmptySearchResult = TaskLocalization.EmptySearchResult;
		}

		if (ViewModel.ShowUnfinishedTasks)
		{
			ViewModel.TasksCountInfo = $"UNFINISHED TASKS ({taskList.DataSource.Items.Count})";
		}
		else
		{
			// Example: 10 items with 3 completed gives "3 OF 10 DONE".
			var doneTask = (taskList.DataSource.Items.Where(t => (t as TaskListItemCellViewModel).IsTaskCompleted))?.ToList();
			ViewModel.TasksCountInfo = $"{doneTask.Count()} OF {taskList.DataSource.Items.Count} DONE";
		}
	}

	private void DataSource_FilterChanged(object sender, NotifyCollectionChangedEventArgs e)
	{
		// With no filter active, this restores the first-group-only view. Otherwise it expands
		// every group so that matches are not hidden inside collapsed groups.
		if (ViewModel != null && !ViewModel.ShowUnfinishedTasks && string.IsNullOrEmpty(SearchBar.Text))
		{
			if (TaskEquipmentList.DataSource.Groups.Count <= 0)
				return;

			TaskEquipmentList.CollapseAll();
			var firstGroup = TaskEquipmentList.DataSource.Groups[0];
			TaskEquipmentList.ExpandGroup(firstGroup);

		}
		else
		{
			var source = TaskEquipmentList.DataSource.DisplayItems;

			foreach (var item in source)
			{
				if (item is GroupResult)
				{
					var group = item as GroupResult;
					// Looks up the group's row position in DisplayItems, because RefreshItem takes
					// indexes.
					var itemIndex = TaskEquipmentList.DataSource.DisplayItems.IndexOf(group);
					TaskEquipmentList.ExpandGroup(group);
					TaskEquipmentList.RefreshItem(itemIndex, itemIndex, true);
				}
			}
		}
	}

	private void ListDataSource_SourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
	{
		if (ViewModel is null)
		{
			return;
		}

		// The flag is cleared before Search_Task runs, so the reload after returning reapplies the
		// current filter only once.
		if (ViewModel.IsBackNavigation)
		{
			ViewModel.IsBackNavigation = false;
			Search_Task();
		}
		else if (ViewModel.ShowUnfinishedTasks)
		{
			ViewModel.TasksCountInfo = $"UNFINISHED TASKS ({TaskEquipmentList.DataSource.Items.Count})";
		}
		else
		{
			var doneTask = (TaskEquipmentList.DataSource.Items.Where(t => (t as TaskListItemCellViewModel).IsTaskCompleted))?.ToList();
			ViewModel.TasksCountInfo = $"{doneTask.Count()} OF {TaskEquipmentList.DataSource.Items.Count} DONE";
		}
	}

	private void ListDataSource_SourcePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		// Only completion changes are handled, since they alter the unfinished filter and the done
		// count. Lowercasing makes the name comparison case-insensitive.
		if (e.PropertyName.ToLower() == "istaskcompleted" && ViewModel is not null)
		{
			ViewModel.IsEmptySearchResults = ViewModel.IsEmptySearchResults = (!string.IsNullOrEmpty(SearchBar.Text) || ViewModel.ShowUnfinishedTasks) && TaskEquipmentList.DataSource.Items.Count == 0;
			if (ViewModel.IsEmptySearchResults)
			{
				if (ViewModel.ShowUnfinishedTasks)
				{
					ViewModel.EmptySearchResult = TaskLocalization.EmptyFilterResult;
				}
				else if (!string.IsNullOrEmpty(SearchBar.Text))
				{
					ViewModel.EmptySearchResult = TaskLocalization.EmptySearchResult;
				}
			}
		}
	}

	private void Search_Task()
	{
		var taskList = TaskEquipmentList;
		// Reassigns the predicate on every call, then refreshes so typed text takes effect at
		// once.
		taskList.DataSource.Filter = FilterList;
		taskList.DataSource.RefreshFilter();

		if (ViewModel is not null)
		{
			ViewModel.IsEmptySearchResults = (!string.IsNullOrEmpty(SearchBar.Text) || ViewModel.ShowUnfinishedTasks) && taskList.DataSource.Items.Count == 0;

			if (!string.IsNullOrEmpty(SearchBar.Text))
			{
				ViewModel.EmptySearchResult = TaskLocalization.EmptySearchResult;
			}
			else if (ViewModel.ShowUnfinishedTasks)
			{
				ViewModel.EmptySearchResult = TaskLocalization.EmptyFilterResult;
			}
		}

		// Builds the summary from the same Items count that was used for the empty-result flag.
		if (ViewModel.ShowUnfinishedTasks)
		{
			ViewModel.TasksCountInfo = $"UNFINISHED TASKS ({TaskEquipmentList.DataSource.Items.Count})";
		}
		else
		{
			var doneTask = (TaskEquipmentList.DataSource.Items.Where(t => (t as TaskListItemCellViewModel).IsTaskCompleted))?.ToList();
			ViewModel.TasksCountInfo = $"{doneTask.Count()} OF {TaskEquipmentList.DataSource.Items.Count} DONE";
		}
	}

	private void OnListViewDragging(object sender, ItemDraggingEventArgs e)
	{
		DismissKeyboard();
	}

	private void OnListViewScrollStateChanged(object sender, ScrollStateChangedEventArgs e)
	{
		// Only a user drag dismisses the keyboard. Other scroll states leave it open.
		if (e.ScrollState == ListViewScrollState.Dragging)
		{
			DismissKeyboard();
		}
	}

	private void Tapped_Outside(object sender, EventArgs e)
	{
		DismissKeyboard();
	}

	private void DismissKeyboard()
	{
		// Unfocusing the search bar hides the soft keyboard. The null check covers calls made
		// before the XAML element exists.
		SearchBar?.Unfocus();
	}

	public override bool OnBackButtonPressedCallback()
	{
		ViewModel?.BackCommand.Execute(null!);
		// Returning true marks the back press as handled, leaving navigation to BackCommand.
		return true;
	}
}
