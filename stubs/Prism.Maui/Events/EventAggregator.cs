// Stand-in for Prism.Events (Prism.Maui, not served): an event aggregator whose PubSubEvents deliver
// to their subscribers on the publisher's thread, the UI thread or a background thread, with filters,
// weak or strong subscriber references, unsubscription by action or by disposing the token.
using System.Reflection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;

namespace Prism.Events;

public enum ThreadOption
{
    /// <summary>Delivered on the thread that publishes.</summary>
    PublisherThread,

    /// <summary>Delivered on the UI thread.</summary>
    UIThread,

    /// <summary>Delivered on a thread-pool thread.</summary>
    BackgroundThread
}

public interface IEventAggregator
{
    TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
}

public class EventAggregator : IEventAggregator
{
    private readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();
    private readonly SynchronizationContext _synchronizationContext = SynchronizationContext.Current;

    /// <summary>One event instance per type, shared by publishers and subscribers.</summary>
    public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
    {
        lock (_events)
        {
            if (!_events.TryGetValue(typeof(TEventType), out var existing))
            {
                existing = new TEventType { SynchronizationContext = _synchronizationContext };
                _events[typeof(TEventType)] = existing;
            }
            return (TEventType)existing;
        }
    }
}

/// <summary>Identifies a subscription; disposing it unsubscribes.</summary>
public class SubscriptionToken : IEquatable<SubscriptionToken>, IDisposable
{
    private readonly Guid _token = Guid.NewGuid();
    private Action<SubscriptionToken> _unsubscribe;

    public SubscriptionToken(Action<SubscriptionToken> unsubscribeAction)
    {
        _unsubscribe = unsubscribeAction;
    }

    public bool Equals(SubscriptionToken other) => other != null && _token.Equals(other._token);

    public override bool Equals(object obj) => ReferenceEquals(this, obj) || Equals(obj as SubscriptionToken);

    public override int GetHashCode() => _token.GetHashCode();

    public void Dispose()
    {
        var unsubscribe = Interlocked.Exchange(ref _unsubscribe, null);
        unsubscribe?.Invoke(this);
        GC.SuppressFinalize(this);
    }
}

/// <summary>A delegate held strongly, or weakly so that subscribing does not keep the subscriber alive.</summary>
internal sealed class DelegateReference
{
    private readonly Delegate _strong;
    private readonly WeakReference _target;
    private readonly MethodInfo _method;
    private readonly Type _delegateType;

    public DelegateReference(Delegate @delegate, bool keepReferenceAlive)
    {
        if (keepReferenceAlive || @delegate.Target == null)
        {
            _strong = @delegate;
        }
        else
        {
            _target = new WeakReference(@delegate.Target);
            _method = @delegate.Method;
            _delegateType = @delegate.GetType();
        }
    }

    /// <summary>The delegate, or null once a weakly held subscriber has been collected.</summary>
    public Delegate Target
    {
        get
        {
            if (_strong != null)
            {
                return _strong;
            }
            var target = _target.Target;
            return target == null ? null : Delegate.CreateDelegate(_delegateType, target, _method);
        }
    }

    public bool Matches(Delegate other)
    {
        if (other == null)
        {
            return false;
        }
        if (_strong != null)
        {
            return _strong.Equals(other);
        }
        return _method == other.Method && ReferenceEquals(_target.Target, other.Target);
    }
}

public abstract class EventBase
{
    private readonly List<Subscription> _subscriptions = new List<Subscription>();

    /// <summary>The context UI-thread subscriptions fall back to when no dispatcher is available.</summary>
    public SynchronizationContext SynchronizationContext { get; set; }

    internal abstract class Subscription
    {
        public SubscriptionToken Token { get; set; }

        public ThreadOption ThreadOption { get; set; }

        /// <summary>The call to make for <paramref name="payload"/>, or null when the subscriber is gone
        /// or the filter declines it.</summary>
        public abstract Action GetExecution(object payload, out bool alive);

        public abstract bool Matches(Delegate action);
    }

    internal SubscriptionToken Add(Subscription subscription)
    {
        subscription.Token = new SubscriptionToken(Unsubscribe);
        lock (_subscriptions)
        {
            _subscriptions.Add(subscription);
        }
        return subscription.Token;
    }

    public virtual void Unsubscribe(SubscriptionToken token)
    {
        lock (_subscriptions)
        {
            _subscriptions.RemoveAll(s => s.Token.Equals(token));
        }
    }

    internal void RemoveMatching(Delegate action)
    {
        lock (_subscriptions)
        {
            var match = _subscriptions.FirstOrDefault(s => s.Matches(action));
            if (match != null)
            {
                _subscriptions.Remove(match);
            }
        }
    }

    internal void InternalPublish(object payload)
    {
        List<Subscription> snapshot;
        lock (_subscriptions)
        {
            snapshot = _subscriptions.ToList();
        }

        var dead = new List<Subscription>();
        foreach (var subscription in snapshot)
        {
            var execution = subscription.GetExecution(payload, out var alive);
            if (!alive)
            {
                dead.Add(subscription);
                continue;
            }
            if (execution != null)
            {
                Deliver(subscription.ThreadOption, execution);
            }
        }

        if (dead.Count > 0)
        {
            lock (_subscriptions)
            {
                _subscriptions.RemoveAll(dead.Contains);
            }
        }
    }

    private static IDispatcher FindDispatcher()
    {
        try
        {
            return Application.Current?.Dispatcher ?? Dispatcher.GetForCurrentThread();
        }
        catch (InvalidOperationException)
        {
            // No dispatcher on this thread nor for the application.
            return null;
        }
    }

    private void Deliver(ThreadOption threadOption, Action execution)
    {
        switch (threadOption)
        {
            case ThreadOption.BackgroundThread:
                Task.Run(execution);
                break;
            // UI-thread delivery in this stub uses the MAUI dispatcher first and runs the action
            // inline when no dispatch is required. Prism's own UI-thread subscriptions always post
            // through the captured SynchronizationContext, so here a UI-thread subscriber can run
            // before Publish returns.
            case ThreadOption.UIThread:
                var dispatcher = FindDispatcher();
                if (dispatcher != null)
                {
                    if (dispatcher.IsDispatchRequired)
                    {
                        dispatcher.Dispatch(execution);
                    }
                    else
                    {
                        execution();
                    }
                }
                else if (SynchronizationContext != null && SynchronizationContext != SynchronizationContext.Current)
                {
                    SynchronizationContext.Post(_ => execution(), null);
                }
                else
                {
                    execution();
                }
                break;
            default:
                execution();
                break;
        }
    }
}

public class PubSubEvent : EventBase
{
    private sealed class ActionSubscription : Subscription
    {
        public DelegateReference Action;

        public override Action GetExecution(object payload, out bool alive)
        {
            var action = (Action)Action.Target;
            alive = action != null;
            return action;
        }

        public override bool Matches(Delegate action) => Action.Matches(action);
    }

    public SubscriptionToken Subscribe(Action action) => Subscribe(action, ThreadOption.PublisherThread);

    public SubscriptionToken Subscribe(Action action, ThreadOption threadOption) => Subscribe(action, threadOption, false);

    public SubscriptionToken Subscribe(Action action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
    {
        if (action == null)
        {
            throw new ArgumentNullException(nameof(action));
        }
        // This stub accepts ThreadOption.UIThread even when no SynchronizationContext was
        // captured, as does the generic Subscribe, and falls back to a dispatcher or an inline
        // call. Prism throws InvalidOperationException from Subscribe in that case.
        return Add(new ActionSubscription { Action = new DelegateReference(action, keepSubscriberReferenceAlive), ThreadOption = threadOption });
    }

    public void Publish() => InternalPublish(null);

    public void Unsubscribe(Action subscriber) => RemoveMatching(subscriber);
}

public class PubSubEvent<TPayload> : EventBase
{
    private sealed class ActionSubscription : Subscription
    {
        public DelegateReference Action;
        public DelegateReference Filter;

        public override Action GetExecution(object payload, out bool alive)
        {
            var action = (Action<TPayload>)Action.Target;
            var filter = Filter == null ? null : (Predicate<TPayload>)Filter.Target;
            alive = action != null && (Filter == null || filter != null);
            if (!alive)
            {
                return null;
            }

            var argument = (TPayload)payload;
            if (filter != null && !filter(argument))
            {
                return null;
            }
            return () => action(argument);
        }

        public override bool Matches(Delegate action) => Action.Matches(action);
    }

    public SubscriptionToken Subscribe(Action<TPayload> action) => Subscribe(action, ThreadOption.PublisherThread);

    public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption) => Subscribe(action, threadOption, false);

    public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive) =>
        Subscribe(action, threadOption, keepSubscriberReferenceAlive, null);

    /// <summary>Subscribes; <paramref name="filter"/> decides per payload whether the action runs. Unless
    /// <paramref name="keepSubscriberReferenceAlive"/>, the action and filter are held weakly and the
    /// subscription ends when their target is collected.</summary>
    public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
    {
        if (action == null)
        {
            throw new ArgumentNullException(nameof(action));
        }
        return Add(new ActionSubscription
        {
            Action = new DelegateReference(action, keepSubscriberReferenceAlive),
            Filter = filter == null ? null : new DelegateReference(filter, keepSubscriberReferenceAlive),
            ThreadOption = threadOption
        });
    }

    public void Publish(TPayload payload) => InternalPublish(payload);

    public void Unsubscribe(Action<TPayload> subscriber) => RemoveMatching(subscriber);
}
