/*
 * Keeps an observable list of item view models in step with entities fetched by a derived class,
 * and drives a loading-state view model from disk loads and sync events. UpdateListAsync fetches
 * entities through GetCurrentItems, and MergeResults then compares them with ItemList on the main
 * thread, removing, inserting, replacing or moving view models so the list follows the new order.
 * Sync events are filtered by SyncingContentType. A top visible index read in Initialize is
 * applied once by SetFinishedState after content is visible. OpenDetailsCommand blocks further
 * navigation until the derived navigation has finished.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Graphics;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.Services;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Firebase;

namespace IxroTra.MVVM.ViewModels.Base;

public abstract partial class ItemListViewModelBase<TEntity, TEntityViewModel, TNavigation> : BaseNavigationAwareViewModel<TNavigation>
    where TEntity : class
    where TEntityViewModel : class
    where TNavigation : class, ITeamNavigationService
{
    private ObservableCollection<TEntityViewModel> _itemList = new();

    /// <summary>
    /// Created on first use through Cts. Destroy cancels and disposes it, then sets it to null so a
    /// later access builds a fresh source.
    /// </summary>
    private CancellationTokenSource _cts;
    private List<TEntity> _unfilteredList = new();
    /// <summary>
    /// Scroll position read from navigation parameters and handed to CurrentTopIndex once by
    /// SetFinishedState.
    /// </summary>
    private int _previousTopIndex;
    /// <summary>
    /// Makes sure the scroll position is restored only once per view model instance, even across
    /// repeated updates.
    /// </summary>
    private bool _scrollPositionSet;

    [ObservableProperty] public int itemsCount;

    [ObservableProperty] public ContentLoadingStateViewModel loadingState;

    private DelegateCommand<TEntityViewModel> _openDetailsCommand;


    public ItemListViewModelBase(INavigationService navigationService, TNavigation teamNavigationService,
        IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger, IAppSettingService appSettingService, IAlertPopupService alertPopupService, ISyncManager syncManager)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel,
            logger, appSettingService, alertPopupService, syncManager)
    {
        LoadingState = new ContentLoadingStateViewModel();
    }

    protected abstract Task<TEntity> NavigateToDetailAsync(TEntityViewModel itemDetail);

    protected abstract Type SyncingContentType { get; }

    public ObservableCollection<TEntityViewModel> ItemList
    {
        get { return _itemList; }
        set
        {
            if (SetProperty(ref _itemList, value)) OnPropertyChanged(nameof(ItemList));
        }
    }

    public Color ListBackgroundColor { get; set; } = Color.FromArgb("0,0,0,0");

    protected CancellationTokenSource Cts => _cts ??= new CancellationTokenSource();

    public int CurrentTopIndex { get; set; }
    /// <summary>
    /// ObservesCanExecute re-evaluates the command whenever CanNavigate changes, so the command is
    /// disabled while a navigation is in progress.
    /// </summary>
    public DelegateCommand<TEntityViewModel> OpenDetailsCommand
        => _openDetailsCommand ??= new DelegateCommand<TEntityViewModel>(async r => await InternalNavigateToDetail(r))
            .ObservesCanExecute(() => CanNavigate);


    protected abstract Task<List<TEntity>> GetCurrentItems(CancellationToken ct);

    protected abstract TEntityViewModel CreateItemViewModel(TEntity item);

    protected abstract bool IsEntityEqualToEntityViewModel(TEntityViewModel vmItem, TEntity entity);

    public override void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);

        const string missedTopIndexIdentifier = "TopVisibleIndex";

        // The index is read only on a new navigation; navigating back to this page keeps the value
        // already stored.
        if (!IsNewNavigation(parameters))
            return;

        parameters.TryGetValue(missedTopIndexIdentifier, out _previousTopIndex);
    }

    public override void Destroy()
    {
        base.Destroy();
        _cts?.Cancel();
        _cts?.Dispose();
        _cts = null;
    }

    private async Task InternalNavigateToDetail(TEntityViewModel detail)
    {
        // Blocks the command so repeated taps cannot start a second navigation. The finally block
        // re-enables it even if navigation throws, and exceptions are recorded rather than
        // rethrown.
        CanNavigate = false;

        try
        {
            HighlightSelectedItem(detail);

            await NavigateToDetailAsync(detail);
        }
        catch (Exception e)
        {
            CrashAnalytics.Instance?.RecordException(e);
        }
        finally
        {
            CanNavigate = true;
        }
    }

    protected virtual async Task UpdateListAsync(string callerMessage, Type syncingContentType = null,
        CancellationToken token = default, bool willNavigate = false)
    {
        try
        {
            // The disk loading state is only reported when the update is not tied to a sync of
            // some other content type.
            if (syncingContentType == null || syncingContentType == SyncingContentType)
                await LoadingState.DiskStarted();
            
            token.ThrowIfCancellationRequested();

            _unfilteredList.Clear();

            // Get the items from the database
            var rawList = await GetCurrentItems(token).ConfigureAwait(false);
            _unfilteredList = rawList;

            // Filter the items to be displayed in the general list
            var filteredList = new List<TEntity>(_unfilteredList);

            token.ThrowIfCancellationRequested();

            // Add, edit or remove items
            if (await MainThreadHelper.InvokeOnMainThreadAsync(() => Task.FromResult(ItemList.All(i => CanItemUpdated(i)))).ConfigureAwait(false))
            {
                MergeResults(filteredList);
            }

            if (syncingContentType == null || syncingContentType == SyncingContentType)
            {
                // The loading state is posted to the main thread and not awaited, so this method
                // can return before the state changes.
                MainThreadHelper.BeginInvokeOnMainThread(async () =>
                {
                    await NotifyLoadingStateOfDiskFinished(filteredList);
                    SetFinishedState();
                });
            }
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception e)
        {
            CrashAnalytics.Instance?.RecordException(e);
        }
    }

    protected override async void OnSyncChanged(SyncStateChanged syncStateChange)
    {
        base.OnSyncChanged(syncStateChange);
        await NotifyLoadingStateOfSyncChange(syncStateChange);
    }

    protected virtual async Task NotifyLoadingStateOfSyncChange(SyncStateChanged syncStateChange)
    {
        // A null Id is treated as a sync of the whole content type; syncs carrying an Id do not
        // touch the loading state.
        if (syncStateChange.SyncType == SyncingContentType && syncStateChange.Id == null)
        {
            if (syncStateChange.IsBusy)
                await LoadingState.NetworkStarted();
            else
                await LoadingState.NetworkFinished();
        }
    }

    protected virtual async Task NotifyLoadingStateOfDiskFinished<T>(IEnumerable<T> content)
    {
        if (content.Any())
            await LoadingState.DiskFinishedWithContent();
        else
            await LoadingState.DiskFinishedZeroContent();
    }

    protected virtual List<TEntity> FilterResults(List<TEntity> results)
    {
        return results;
    }

    protected virtual bool CanItemUpdated(TEntityViewModel itemViewModel)
        => true;

    /// <summary>
    /// Example: ItemList [A,B,C] with results [C,A,D]. B is removed, leaving [A,C]. C is at target
    /// index 0 but sits at 1, so it is removed and a new C is inserted at 0, giving [C',A]. A is
    /// already at 1 and is replaced in place. D is new and Count 2 is not above 2, so it is
    /// appended, giving [C',A',D].
    /// </summary>
    protected virtual void MergeResults(List<TEntity> results)
    {
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            //Remove observable objects not in new list.
            var list = ItemList
                .Where(x => !results.Any(r => IsEntityEqualToEntityViewModel(x, r))).ToList();

            foreach (var item in list)
                ItemList.Remove(item);

            foreach (var result in results)
            {
                //Previous item view model with the same id.
                var old = ItemList
                    .FirstOrDefault(x => IsEntityEqualToEntityViewModel(x, result));

                var listItem = CreateItemViewModel(result);
                // The entity's index in results is the target position for its view model in
                // ItemList.
                int differenceInPosition = results.IndexOf(result);

                // DidItemUpdate returns true by default, so every matched item gets a fresh view
                // model. An override that returns false keeps the old instance and only moves it
                // when its position differs.
                if (old != null && DidItemUpdate(old, listItem, result))
                {
                    int oldItemIndex = ItemList.IndexOf(old);
                    if (oldItemIndex != differenceInPosition)
                    {
                        ItemList.Remove(old);
                        if (ItemList.Count > differenceInPosition)
                            ItemList.Insert(differenceInPosition, listItem);
                        else
                            ItemList.Add(listItem);
                    }
                    else
                    {
                        // Replace it
                        ItemList[oldItemIndex] = listItem;
                    }
                }
                else if (old == null)
                {
                    if (ItemList.Count < 1)
                    {
                        ItemList.Clear();
                        ItemList.Add(listItem);
                    }
                    else if (ItemList.Count > differenceInPosition)
                        ItemList.Insert(differenceInPosition, listItem);
                    else
                        ItemList.Add(listItem);
                }
                // Old isn't null and its position has changed
                else if (differenceInPosition != ItemList.IndexOf(old))
                {
                    // Remove the old data
                    ItemList.Remove(old);
                    // Update the new position
                    if (ItemList.Count > differenceInPosition)
                        ItemList.Insert(differenceInPosition, old);
                    else
                        ItemList.Add(old);
                }
            }
            // ItemsCount is set only after all changes have been applied, so bindings see the
            // final count.
            ItemsCount = ItemList.Count;
            RaisePropertyChanged(nameof(ItemList));
        });
    }

    protected virtual bool DidItemUpdate(TEntityViewModel oldViewModel, TEntityViewModel newViewModel, TEntity newEntity)
        =>true;

    protected virtual void HighlightSelectedItem(TEntityViewModel item)
    {
    }
    
    protected virtual void SetFinishedState()
    {
        // Waiting until content is visible and the list has rows means the restored index has
        // something to scroll to.
        if (!_scrollPositionSet && ItemList.Any() && LoadingState.IsContentVisible)
        {
            _scrollPositionSet = true;
            CurrentTopIndex = _previousTopIndex;
        }
    }

    /// <summary>
    /// New entities are placed at the top of the list. An entity that already has a matching view
    /// model is not added again.
    /// </summary>
    protected void OnNewItemAdded(TEntity newItem)
    {
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            var newItemViewModel = CreateItemViewModel(newItem);
            
            if (!ItemList.Any())
                ItemList.Add(newItemViewModel);

            else if (IsEntityAbsentFromItemList(newItem))
                ItemList.Insert(0, newItemViewModel);
        });
    }

    /// <summary>
    /// Uses the derived equality check, not reference equality, to decide whether a view model
    /// already represents the entity.
    /// </summary>
    bool IsEntityAbsentFromItemList(TEntity item)
    {
        return ItemList.All(vm => !IsEntityEqualToEntityViewModel(vm, item));
    }
}
