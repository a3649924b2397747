/*
 * Runs SyncManager.PushAll against fake processors and records the name of each processor whose
 * Push is called. AddPusher registers a fake per interface type along with the results it will
 * return in turn. PushWithOrder replaces the static ProcessorsThatPush list with the given order,
 * resolves each type through a fake dependency resolver, and restores the list afterwards. The
 * tests then compare the recorded names with the expected sequence of calls.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.Services;
using Prism.Events;

namespace IxroTra.Tests.Commons;

/// <summary>
/// ProcessorsThatPush is static, so tests that rewrite it are kept from running in parallel with
/// other collections.
/// </summary>
[CollectionDefinition(Name, DisableParallelization = true)]
public class ProcessorsThatPushCollection
{
    public const string Name = "SyncManager.ProcessorsThatPush";
}

/// <summary>
/// SyncManager's push pass: the processors in the order MauiProgram gives, and a failed push
/// tried again rather than dropped.
/// </summary>
[Collection(ProcessorsThatPushCollection.Name)]
public class SyncManagerPushTests
{
    private readonly List<string> _pushes = new();
    private readonly Dictionary<Type, object> _processors = new();

    private void AddPusher<TProcessor>(string name, params PushResultType[] results) where TProcessor : class, IPushRecords
    {
        // The results are consumed one per Push call, in the order they are given.
        var queue = new Queue<PushResultType>(results);
        var pusher = Fake<TProcessor>.Create();
        pusher.Setup.On(nameof(IPushRecords.Push), _ =>
        {
            _pushes.Add(name);
            // The last result is peeked rather than dequeued, so it repeats on every later call.
            // For example, Failed then Succeeded answers Failed first and Succeeded on each push
            // after that. At least one result must be given, because Peek throws on an empty
            // queue.
            var result = queue.Count > 1 ? queue.Dequeue() : queue.Peek();
            return Task.FromResult(new PushResult { PushResultType = result, Message = name });
        });
        // Keyed by the interface type, which is the type the resolver below is asked for.
        _processors[typeof(TProcessor)] = pusher.Instance;
    }

    private async Task PushWithOrder(params Type[] order)
    {
        // The copy is taken before Clear, so the finally block can restore the original order even
        // if PushAll throws.
        var saved = SyncManager.ProcessorsThatPush.ToList();
        SyncManager.ProcessorsThatPush.Clear();
        SyncManager.ProcessorsThatPush.AddRange(order);
        try
        {
            var resolver = Fake<IDependencyResolver>.Create();
            // Only the one-argument GetService call is answered, and any type that was not
            // registered resolves to null.
            resolver.Setup.On(nameof(IDependencyResolver.GetService), args => args.Length == 1 && _processors.TryGetValue((Type)args[0], out var p) ? p : null);
            // A RetryDelay of zero lets the retry pass run without waiting.
            var manager = new SyncManager(resolver.Instance, new EventAggregator(), Fake<IConnectionService>.Create().Instance, Fake<ILogger>.Create().Instance)
            {
                RetryDelay = TimeSpan.Zero
            };
            await manager.PushAll();
        }
        finally
        {
            SyncManager.ProcessorsThatPush.Clear();
            SyncManager.ProcessorsThatPush.AddRange(saved);
        }
    }

    [Fact]
    public async Task Pushes_in_the_given_order()
    {
        AddPusher<IWorkOrderSyncProcessor>("workOrders", PushResultType.Succeeded);
        AddPusher<ILaborSyncProcessor>("labor", PushResultType.Succeeded);
        AddPusher<INoteSyncProcessor>("notes", PushResultType.NotAttempted);

        await PushWithOrder(typeof(IWorkOrderSyncProcessor), typeof(ILaborSyncProcessor), typeof(INoteSyncProcessor));

        // NotAttempted for notes still counts as a call, because the name is recorded before the
        // result is returned.
        Assert.Equal(new[] { "workOrders", "labor", "notes" }, _pushes);
    }

    [Fact]
    public async Task A_failed_push_is_tried_again_in_order()
    {
        AddPusher<IWorkOrderSyncProcessor>("workOrders", PushResultType.Failed, PushResultType.Succeeded);
        AddPusher<ILaborSyncProcessor>("labor", PushResultType.Failed, PushResultType.Succeeded);
        AddPusher<INoteSyncProcessor>("notes", PushResultType.Succeeded);

        await PushWithOrder(typeof(IWorkOrderSyncProcessor), typeof(ILaborSyncProcessor), typeof(INoteSyncProcessor));

        // The second pass repeats only the two processors that failed, in their original order;
        // notes succeeded the first time and is not pushed again.
        Assert.Equal(new[] { "workOrders", "labor", "notes", "workOrders", "labor" }, _pushes);
    }
}
