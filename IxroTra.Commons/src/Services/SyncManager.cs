/*
 * Coordinates background pulls and pushes of syncable models. For each model it resolves a
 * processor from the container and runs the work on thread-pool tasks that log failures instead of
 * passing them to callers. Pulls go through RunPull and RunTracked, which keep a reference count
 * per model and per record in _syncingItems, so IsSyncingItem can answer while work is
 * outstanding, and publish a start and an end event around each run. Pushes funnel through
 * PushAll, where a single-slot semaphore and a request counter collapse concurrent requests into
 * sequential passes over ProcessorsThatPush, with bounded retries. Work captures the current
 * cancellation token when it starts, so CancelAllRequests stops that work while later requests get
 * a fresh token.
 */
using System.Collections.Concurrent;
using Prism.Events;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Models;
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Services;

/// <summary>
/// Runs the sync processors in the background. Pulls first push what is waiting (unless told not
/// to); pushes go through ProcessorsThatPush in the order MauiProgram gives, one pass at a time. A
/// push requested while a pass runs starts another pass afterwards, and processors whose push
/// failed are pushed again (in the same order) after RetryDelay, up to MaxPushRetries times.
/// Processors are found through the container's registrations (RegisteredServices) by the
/// interface they implement for the model.
/// </summary>
public class SyncManager : ISyncManager
{
    /// <summary>
    /// The processor interfaces that push, in push order (work orders first).
    /// </summary>
    public static List<Type> ProcessorsThatPush { get; } = new List<Type>();

    /// <summary>
    /// A pass makes one first attempt plus up to this many retry rounds, so with 3 a processor that
    /// keeps failing is pushed at most four times per pass, with RetryDelay before each retry
    /// round.
    /// </summary>
    public const int MaxPushRetries = 3;

    /// <summary>
    /// Wait before a failed push or a conflicting pull is tried again.
    /// </summary>
    public TimeSpan RetryDelay { get; set; } = TimeSpan.FromSeconds(10);

    private readonly IDependencyResolver _dependencyResolver;
    private readonly IEventAggregator _eventAggregator;
    private readonly IConnectionService _connectionService;
    /// <summary>
    /// Every log call uses the null-conditional operator, so the manager also runs without a
    /// logger.
    /// </summary>
    private readonly ILogger _logger;

    /// <summary>
    /// PushAll takes this with a zero timeout, so it acts as a try-lock that picks which caller
    /// runs the pass loop; other callers return at once instead of queueing.
    /// </summary>
    private readonly SemaphoreSlim _pushSemaphore = new SemaphoreSlim(1, 1);
    /// <summary>
    /// Maps a model's full type name, or that name plus "/" and a record id, to the number of pulls
    /// now running for it; Release removes an entry once its count drops to zero or below.
    /// </summary>
    private readonly ConcurrentDictionary<string, int> _syncingItems = new ConcurrentDictionary<string, int>();
    /// <summary>
    /// CancelAllRequests replaces this source rather than resetting it; work reads Token once up
    /// front, so work started before a cancel keeps the old, cancelled token.
    /// </summary>
    private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
    /// <summary>
    /// Push requests not yet served by a pass: PushAll increments it on entry, and the pass loop
    /// swaps it back to zero before each pass.
    /// </summary>
    private int _pushRequests;

    public SyncManager(IDependencyResolver dependencyResolver, IEventAggregator eventAggregator,
        IConnectionService connectionService, ILogger logger)
    {
        _dependencyResolver = dependencyResolver;
        _eventAggregator = eventAggregator;
        _connectionService = connectionService;
        _logger = logger;
    }

    /// <summary>
    /// Each read returns the token of whichever source is current, so a captured value ties work to
    /// the generation it started in.
    /// </summary>
    private CancellationToken Token => _cancellationTokenSource.Token;

    #region Pulls

    public async Task StartInitialBackgroundPull()
    {
        // Captured once, so if CancelAllRequests runs partway through, every remaining pull in the
        // sequence also receives the cancelled token; a failed pull does not stop later ones
        // because RunTracked logs and swallows its exception.
        var token = Token;
        // Reference data first, then the sites, then the work orders, whose pull fetches their
        // children (labor, notes, documents, materials, ...) and the phases of their jobs.
        await PullModel<Status>(EntityItemType.Status, token).ConfigureAwait(false);
        await PullModel<Customer>(EntityItemType.Customer, token).ConfigureAwait(false);
        await PullModel<Technician>(EntityItemType.Technician, token).ConfigureAwait(false);
        await PullModel<WorkOrderType>(EntityItemType.WorkOrderType, token).ConfigureAwait(false);
        await PullModel<BillingCode>(EntityItemType.BillingCode, token).ConfigureAwait(false);
        await PullModel<PayType>(EntityItemType.PayType, token).ConfigureAwait(false);
        await PullModel<PayPeriod>(EntityItemType.PayPeriod, token).ConfigureAwait(false);
        await PullModel<Warehouse>(EntityItemType.Warehouse, token).ConfigureAwait(false);
        await PullModel<Vendor>(EntityItemType.Vendor, token).ConfigureAwait(false);
        await PullModel<CompanyEquipmentItem>(EntityItemType.CompanyEquipmentItem, token).ConfigureAwait(false);
        await PullModel<TaskItem>(EntityItemType.TaskItems, token).ConfigureAwait(false);
        await PullModel<CustomItemTemplate>(EntityItemType.CustomItemTemplate, token).ConfigureAwait(false);
        await PullModel<OtherChargeItem>(EntityItemType.OtherChargeItems, token).ConfigureAwait(false);
        await PullModel<SiteEquipmentType>(EntityItemType.SiteEquipmentType, token).ConfigureAwait(false);
        await PullModel<SiteEquipmentMake>(EntityItemType.SiteEquipmentMake, token).ConfigureAwait(false);
        await PullModel<MaterialMarkup>(EntityItemType.MaterialMarkup, token).ConfigureAwait(false);
        await PullModel<BackendVersion>(EntityItemType.Version, token).ConfigureAwait(false);
        await PullModel<StripeConnectAccountStatus>(EntityItemType.StripeAccountStatus, token).ConfigureAwait(false);
        await PullModel<Site>(EntityItemType.Site, token).ConfigureAwait(false);
        await PullModel<WorkOrder>(EntityItemType.WorkOrder, token).ConfigureAwait(false);
    }

    /// <summary>
    /// Runs on the caller's task instead of Task.Run, and reads Token inside the lambda, that is,
    /// when the pull actually starts.
    /// </summary>
    public async Task PullEnterpriseDetails()
    {
        // User requested, so a sign-in always asks the server however recently it last synced.
        await RunPull<Enterprise>(true, null,
            processor => processor.Pull(true, new EntityItemIdentifier { ItemType = EntityItemType.Enterprise }, Token)).ConfigureAwait(false);
    }

    /// <summary>
    /// Pulls a whole model set by item type; no id is tracked, so only the model-level syncing key
    /// is counted.
    /// </summary>
    private Task PullModel<TSyncableModel>(EntityItemType itemType, CancellationToken token) where TSyncableModel : ISyncableModel
    {
        return RunPull<TSyncableModel>(false, null,
            processor => processor.Pull(false, new EntityItemIdentifier { ItemType = itemType }, token));
    }

    /// <summary>
    /// Returns at once; the optional push runs to completion, including its retry delays, before
    /// the pull starts, so pending local changes are sent before fresh data is fetched.
    /// </summary>
    public void StartBackgroundPull<TSyncableModel>(bool userRequested, object parameter, bool shouldPush = true,
        object requestBody = null) where TSyncableModel : ISyncableModel
    {
        var token = Token;
        _ = Task.Run(async () =>
        {
            if (shouldPush)
            {
                await PushAll(token).ConfigureAwait(false);
            }
            // The tracked id is null even though parameter names what is pulled, so during this
            // pull only the model-level IsSyncingItem check reports true.
            await RunPull<TSyncableModel>(userRequested, null,
                processor => processor.Pull(userRequested, parameter, token, requestBody)).ConfigureAwait(false);
        });
    }

    /// <summary>
    /// Pulls one record by key through IPullIndividualRecords rather than ISyncProcessor; the id is
    /// tracked, so IsSyncingItem&lt;TSyncableModel&gt;(id) is true while it runs.
    /// </summary>
    public void StartBackgroundPull<TSyncableModel, TKey>(TKey id, bool userRequestedRefresh = false, bool shouldPush = true)
        where TSyncableModel : ISyncableModel
    {
        var token = Token;
        _ = Task.Run(async () =>
        {
            if (shouldPush)
            {
                await PushAll(token).ConfigureAwait(false);
            }
            var processor = ResolveProcessor<IPullIndividualRecords<TSyncableModel, TKey>>();
            // With no processor the call is only logged: no syncing count is taken and no events
            // are published.
            if (processor == null)
            {
                _logger?.Log($"[SYNC] No processor pulls single {typeof(TSyncableModel).Name} records by {typeof(TKey).Name}");
                return;
            }
            await RunTracked<TSyncableModel>(userRequestedRefresh, id,
                () => processor.PullItem(id, userRequestedRefresh, token)).ConfigureAwait(false);
        });
    }

    public void StartHistoryBackgroundPull<TSyncableModel>(bool userRequested, object parameter, bool shouldPush = true,
        object requestBody = null) where TSyncableModel : ISyncableModel
    {
        var token = Token;
        _ = Task.Run(async () =>
        {
            if (shouldPush)
            {
                await PushAll(token).ConfigureAwait(false);
            }
            // History pulls use their own contract and are tracked at model level only, because
            // the id passed to RunTracked is null.
            var processor = GetHistorySyncProcessorByModel<TSyncableModel>();
            if (processor == null)
            {
                _logger?.Log($"[SYNC] No history processor for {typeof(TSyncableModel).Name}");
                return;
            }
            await RunTracked<TSyncableModel>(userRequested, null,
                () => processor.PullHistory(userRequested, parameter, token, requestBody)).ConfigureAwait(false);
        });
    }

    /// <summary>
    /// syncErrorCode is only logged. The wait uses only the manager token, but the retry runs under
    /// a token linked to both the manager and the caller, so either CancelAllRequests or the
    /// caller's token cancels the retry.
    /// </summary>
    public void StartBackgroundRetry<TSyncableModel>(EntityItemIdentifier entityItemIdentifier, List<string> requestBody,
        int syncErrorCode, int retryCount, int partialRetryCount, DateTimeOffset? lastSyncTime = default,
        string endpoint = default, CancellationToken token = default) where TSyncableModel : ISyncableModel
    {
        var managerToken = Token;
        _ = Task.Run(async () =>
        {
            _logger?.Log($"[SYNC.RETRY] {entityItemIdentifier?.GetSyncKey()} after error {syncErrorCode}, retry {retryCount}, partial retry {partialRetryCount}");
            try
            {
                await Task.Delay(RetryDelay, managerToken).ConfigureAwait(false);
                // The linked source is disposed when the lambda ends, after RunPull has completed.
                using var linked = CancellationTokenSource.CreateLinkedTokenSource(managerToken, token);
                await RunPull<TSyncableModel>(false, null, processor => processor.Retry(entityItemIdentifier, requestBody,
                    retryCount, partialRetryCount, false, lastSyncTime, endpoint, linked.Token)).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Reached when CancelAllRequests fires during the delay; a cancellation inside the
                // retry itself is already caught and logged by RunTracked.
                _logger?.Log($"[SYNC.RETRY] cancelled for {entityItemIdentifier?.GetSyncKey()}");
            }
        });
    }

    /// <summary>
    /// Resolves the model's ISyncProcessor; when none is found it returns without taking a count or
    /// publishing events, so listeners never see this pull.
    /// </summary>
    private async Task RunPull<TSyncableModel>(bool userRequested, object id, Func<ISyncProcessor<TSyncableModel>, Task> pull)
        where TSyncableModel : ISyncableModel
    {
        var processor = GetSyncProcessorByModel<TSyncableModel>();
        if (processor == null)
        {
            _logger?.Log($"[SYNC] No sync processor registered for {typeof(TSyncableModel).Name}");
            return;
        }
        await RunTracked<TSyncableModel>(userRequested, id, () => pull(processor)).ConfigureAwait(false);
    }

    /// <summary>
    /// Marks the model (and the item, if given) as syncing and tells listeners while the work runs.
    /// Failures are logged, never thrown to the background caller.
    /// </summary>
    private async Task RunTracked<TSyncableModel>(bool userRequested, object id, Func<Task> work)
    {
        // For example, a WorkOrder pull with id 42 increments both the key for WorkOrder's full
        // type name and that name followed by "/42"; two overlapping pulls of the same model raise
        // the model count to 2, and the entry goes away only after both release.
        var modelKey = SyncingKey(typeof(TSyncableModel), null);
        var itemKey = id == null ? null : SyncingKey(typeof(TSyncableModel), id);
        // Counts go up before the start event, so a listener that calls IsSyncingItem on that
        // event already sees true.
        _syncingItems.AddOrUpdate(modelKey, 1, (_, count) => count + 1);
        if (itemKey != null) _syncingItems.AddOrUpdate(itemKey, 1, (_, count) => count + 1);
        _eventAggregator.GetEvent<BackgroundSyncChangedEvent>().Publish(new SyncStateChanged(true, typeof(TSyncableModel), userRequested, id));
        try
        {
            // work() is called inside the try, so an exception thrown before its task is returned
            // is also caught.
            await work().ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            _logger?.Log($"[SYNC] Pull of {typeof(TSyncableModel).Name} cancelled");
        }
        catch (Exception e)
        {
            _logger?.Log($"[SYNC] Pull of {typeof(TSyncableModel).Name} failed: {e.Message}");
        }
        finally
        {
            // Released in finally before the end event, so a listener checking IsSyncingItem on
            // that event sees false unless another overlapping pull still holds the key.
            Release(modelKey);
            if (itemKey != null) Release(itemKey);
            _eventAggregator.GetEvent<BackgroundSyncChangedEvent>().Publish(new SyncStateChanged(false, typeof(TSyncableModel), userRequested, id));
        }
    }

    private void Release(string key)
    {
        // A count of 2 becomes 1 and stays; 1 becomes 0 and the entry is removed; a missing key is
        // added as 0 and then removed at once.
        if (_syncingItems.AddOrUpdate(key, 0, (_, count) => count - 1) <= 0)
        {
            _syncingItems.TryRemove(key, out _);
        }
    }

    /// <summary>
    /// A single-record pull by identifier counts for the record it names.
    /// </summary>
    private static string SyncingKey(Type modelType, object id)
    {
        // For an identifier the record's ItemId is used, falling back to ParentId; with ItemId
        // null and ParentId 7 the key is the type name plus "/7", and with both null it is the
        // model-level key.
        if (id is EntityItemIdentifier identifier)
        {
            id = identifier.ItemId ?? identifier.ParentId;
        }
        return id == null ? modelType.FullName : $"{modelType.FullName}/{id}";
    }

    /// <summary>
    /// A null id returns false instead of checking the model key; use the parameterless overload
    /// for a model-level check.
    /// </summary>
    public bool IsSyncingItem<TSyncableModel>(object itemId) where TSyncableModel : ISyncableModel
        => itemId != null && _syncingItems.ContainsKey(SyncingKey(typeof(TSyncableModel), itemId));

    public bool IsSyncingItem<TSyncableModel>() where TSyncableModel : ISyncableModel
        => _syncingItems.ContainsKey(SyncingKey(typeof(TSyncableModel), null));

    #endregion

    #region Pushes

    /// <summary>
    /// With shouldPush false the call does nothing at all.
    /// </summary>
    public void StartBackgroundPush(bool shouldPush = true)
    {
        if (!shouldPush)
        {
            return;
        }
        var token = Token;
        _ = Task.Run(() => PushAll(token));
    }

    /// <summary>
    /// Pushes every processor in ProcessorsThatPush order. Only one pass runs at a time; a request
    /// that arrives meanwhile is not dropped but runs as the next pass.
    /// </summary>
    public async Task PushAll(CancellationToken token = default)
    {
        // Incremented before trying the slot, so a pass that is already running sees this request
        // even though this call returns at once.
        Interlocked.Increment(ref _pushRequests);
        // WaitAsync(0) completes at once with false when another caller holds the slot; that
        // caller's loop then serves this request.
        if (!await _pushSemaphore.WaitAsync(0).ConfigureAwait(false))
        {
            // The running pass sees the request count and goes again.
            return;
        }

        try
        {
            // Exchange reads and clears the count in one step, so any number of requests that
            // arrive during a pass collapse into one more pass. For example, three callers raise
            // the count to 3 and return; when the pass ends Exchange returns 3 and one further
            // pass runs. Every collapsed request runs under the token of the caller that holds the
            // slot.
            while (Interlocked.Exchange(ref _pushRequests, 0) > 0 && !token.IsCancellationRequested)
            {
                await PushPass(token).ConfigureAwait(false);
            }
        }
        finally
        {
            _pushSemaphore.Release();
        }

        // A request that came in after the loop ended but before the release gets its own pass.
        if (Volatile.Read(ref _pushRequests) > 0 && !token.IsCancellationRequested)
        {
            // Decremented first because the recursive call increments again, which keeps the
            // counter equal to the requests not yet served.
            Interlocked.Decrement(ref _pushRequests);
            await PushAll(token).ConfigureAwait(false);
        }
    }

    private async Task PushPass(CancellationToken token)
    {
        // Published with SyncingEntity as the model type, once per pass rather than per processor
        // or per round.
        _eventAggregator.GetEvent<BackgroundPostStateChangedEvent>().Publish(new SyncStateChanged(true, typeof(SyncingEntity), false));
        try
        {
            // A snapshot of the static list; each later round narrows it to the processors that
            // failed in the round before.
            var toPush = ProcessorsThatPush.ToList();
            // Ends when a round has no failures, or after the round where attempt equals
            // MaxPushRetries. With 3, a processor failing in attempts 0 to 3 is pushed four times
            // with three delays, then logged and left.
            for (int attempt = 0; toPush.Count > 0; attempt++)
            {
                if (attempt > 0)
                {
                    _logger?.Log($"[SYNC.PUSH] Retrying {toPush.Count} failed push(es), attempt {attempt} of {MaxPushRetries}");
                    // The delay observes the token, so a cancel during the wait throws, is caught
                    // below, and the end event still fires.
                    await Task.Delay(RetryDelay, token).ConfigureAwait(false);
                }

                var failed = new List<Type>();
                foreach (var processorType in toPush)
                {
                    // Checked between processors; a push already started receives the token
                    // itself.
                    token.ThrowIfCancellationRequested();
                    // A null result (type not resolvable as a pusher) or any result other than
                    // Failed counts as done and is not retried.
                    var result = await PushOne(processorType, token).ConfigureAwait(false);
                    if (result?.PushResultType == PushResultType.Failed)
                    {
                        failed.Add(processorType);
                    }
                }

                if (attempt >= MaxPushRetries)
                {
                    if (failed.Count > 0)
                        _logger?.Log($"[SYNC.PUSH] Giving up after {MaxPushRetries} retries: {string.Join(", ", failed.Select(t => t.Name))}; they stay queued with their errors");
                    break;
                }
                toPush = failed;
            }
        }
        catch (OperationCanceledException)
        {
            _logger?.Log("[SYNC.PUSH] Push cancelled");
        }
        finally
        {
            _eventAggregator.GetEvent<BackgroundPostStateChangedEvent>().Publish(new SyncStateChanged(false, typeof(SyncingEntity), false));
        }
    }

    private async Task<PushResult> PushOne(Type processorType, CancellationToken token)
    {
        // Resolved by the exact type in the list, not through ResolveProcessor.
        if (_dependencyResolver.GetService(processorType) is not IPushRecords pusher)
        {
            _logger?.Log($"[SYNC.PUSH] {processorType.Name} is not registered as a pushing processor");
            return null;
        }

        try
        {
            var result = await pusher.Push(token).ConfigureAwait(false);
            _logger?.Log($"[SYNC.PUSH] {processorType.Name}: {result?.PushResultType} {result?.Message}");
            return result;
        }
        catch (OperationCanceledException)
        {
            // Rethrown so cancellation ends the whole pass instead of being recorded as a failure
            // to retry.
            throw;
        }
        catch (Exception e)
        {
            _logger?.Log($"[SYNC.PUSH] {processorType.Name} failed: {e.Message}");
            // Turned into a Failed result so this processor joins the next retry round.
            return new PushResult { PushResultType = PushResultType.Failed, Message = e.Message };
        }
    }

    /// <summary>
    /// Lazy: each enumeration resolves the services again, and types that do not resolve to
    /// IPushRecords are skipped without the log that PushOne writes.
    /// </summary>
    private IEnumerable<IPushRecords> Pushers()
        => ProcessorsThatPush.Select(t => _dependencyResolver.GetService(t) as IPushRecords).Where(p => p != null);

    /// <summary>
    /// Queries processors in push order and stops at the first true, so later processors are not
    /// asked; an empty list gives false.
    /// </summary>
    public async Task<bool> CheckIfAnyPending()
    {
        foreach (var pusher in Pushers())
        {
            if (await pusher.HasPendingPush(Token).ConfigureAwait(false)) return true;
        }
        return false;
    }

    public async Task<bool> CheckIfAnyFailed()
    {
        foreach (var pusher in Pushers())
        {
            if (await pusher.HasSyncError(Token).ConfigureAwait(false)) return true;
        }
        return false;
    }

    public async Task<bool> CheckAnyPendingSendAndOnline()
    {
        // The && short-circuits, so the portal connection is checked only when something is
        // pending.
        return await CheckIfAnyPending().ConfigureAwait(false)
               && await _connectionService.CheckConnectionForPortal(Token).ConfigureAwait(false);
    }

    public async Task<List<SyncingEntity>> GetAllCurrentlyPushingAndErroredEntities()
    {
        var entities = new List<SyncingEntity>();
        foreach (var pusher in Pushers())
        {
            var pushing = await pusher.GetCurrentlyPushingAndErrored(Token).ConfigureAwait(false);
            // Null lists and null entries are skipped; results are appended in push order.
            if (pushing != null) entities.AddRange(pushing.Where(e => e != null));
        }
        return entities;
    }

    #endregion

    /// <summary>
    /// The new source is swapped in before the old one is cancelled, so a request that reads Token
    /// after the swap gets a live token, while work that captured the old one is cancelled.
    /// </summary>
    public void CancelAllRequests()
    {
        var old = Interlocked.Exchange(ref _cancellationTokenSource, new CancellationTokenSource());
        old.Cancel();
        old.Dispose();
    }

    public ISyncProcessor<TSyncableModel> GetSyncProcessorByModel<TSyncableModel>() where TSyncableModel : ISyncableModel
        => ResolveProcessor<ISyncProcessor<TSyncableModel>>();

    public IPullHistoryRecords<TSyncableModel> GetHistorySyncProcessorByModel<TSyncableModel>() where TSyncableModel : ISyncableModel
        => ResolveProcessor<IPullHistoryRecords<TSyncableModel>>();

    /// <summary>
    /// Resolves the registered service whose type implements TContract (the processors are
    /// registered by their own interfaces, which extend the generic contracts).
    /// </summary>
    private TContract ResolveProcessor<TContract>() where TContract : class
    {
        // Looks first among registered service types for an interface that is, or extends,
        // TContract, ignoring concrete types and taking the first match in registration order.
        // When there is none, or the registration list is null, it falls back to the first
        // push-list type that matches.
        var contract = typeof(TContract);
        var serviceType = RegisteredServices.ServiceCollections?
            .Select(s => s.ServiceType)
            .FirstOrDefault(t => t != null && t.IsInterface && contract.IsAssignableFrom(t))
            ?? ProcessorsThatPush.FirstOrDefault(contract.IsAssignableFrom);

        if (serviceType == null)
        {
            _logger?.Log($"[SYNC] Not registered: '{contract}'");
            return null;
        }
        // The as-cast yields null if the resolved service does not implement the contract.
        return _dependencyResolver.GetService(serviceType) as TContract;
    }
}
