/*
 * Routes named messages from senders to subscribers without either holding a reference to the
 * other. Subscribe wraps each callback as a two-argument delegate and stores it with a weak
 * reference to the subscriber, plus the sender and argument types. Send finds the entries whose
 * message, sender type and argument type fit, and calls them. Unsubscribe and Send both drop
 * entries whose subscriber has been collected. Every call shares one static list, guarded by a
 * lock on the list itself.
 */
namespace IxroTra;

/// <summary>
/// Page/view-model messages by name ("RefreshPage", "UpdateEmptySearchResults" ...). MAUI 10 no
/// longer exposes its MessagingCenter, which the pages were written against; this keeps the same
/// calls. Subscribers are held weakly, so a page that is gone no longer receives messages.
/// </summary>
public static class MessagingCenter
{
    /// <summary>
    /// ArgsType is null for messages without arguments, so the two Send overloads never reach each
    /// other's subscribers.
    /// </summary>
    private sealed record Subscription(WeakReference Subscriber, string Message, Type SenderType, Type ArgsType, Delegate Callback);

    private static readonly List<Subscription> Subscriptions = new();

    public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class
        => Add(subscriber, message, typeof(TSender), null, new Action<TSender, object>((s, _) =>
        {
            // A null source accepts every sender; otherwise only that exact instance gets the
            // callback.
            if (source == null || ReferenceEquals(s, source)) callback(s);
        }));

    public static void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null) where TSender : class
        => Add(subscriber, message, typeof(TSender), typeof(TArgs), new Action<TSender, object>((s, a) =>
        {
            if (source == null || ReferenceEquals(s, source)) callback(s, (TArgs)a);
        }));

    public static void Unsubscribe<TSender>(object subscriber, string message) where TSender : class
        => Remove(subscriber, message, typeof(TSender), null);

    public static void Unsubscribe<TSender, TArgs>(object subscriber, string message) where TSender : class
        => Remove(subscriber, message, typeof(TSender), typeof(TArgs));

    public static void Send<TSender>(TSender sender, string message) where TSender : class
        => Deliver(sender, message, typeof(TSender), null, null);

    public static void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class
        => Deliver(sender, message, typeof(TSender), typeof(TArgs), args);

    private static void Add(object subscriber, string message, Type senderType, Type argsType, Delegate callback)
    {
        // Duplicates are not checked, so subscribing twice gives two calls per message.
        lock (Subscriptions)
            Subscriptions.Add(new Subscription(new WeakReference(subscriber), message, senderType, argsType, callback));
    }

    private static void Remove(object subscriber, string message, Type senderType, Type argsType)
    {
        // Removes every matching entry, not just the first, and sweeps out collected subscribers
        // at the same time.
        lock (Subscriptions)
            Subscriptions.RemoveAll(s => !s.Subscriber.IsAlive ||
                (ReferenceEquals(s.Subscriber.Target, subscriber) && s.Message == message && s.SenderType == senderType && s.ArgsType == argsType));
    }

    private static void Deliver(object sender, string message, Type senderType, Type argsType, object args)
    {
        List<Subscription> targets;
        lock (Subscriptions)
        {
            Subscriptions.RemoveAll(s => !s.Subscriber.IsAlive);
            // The sender type matches by assignability of the static TSender. A subscription for a
            // base type also gets messages sent as a derived type; the reverse does not match.
            targets = Subscriptions.Where(s => s.Message == message && s.SenderType.IsAssignableFrom(senderType) && s.ArgsType == argsType).ToList();
        }
        // Callbacks run outside the lock, on a snapshot, so a callback can subscribe or
        // unsubscribe without deadlocking or changing the list being walked. An exception from one
        // callback comes out wrapped by DynamicInvoke and stops the rest.
        foreach (var subscription in targets)
            subscription.Callback.DynamicInvoke(sender, args);
    }
}
