using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;

namespace IxroTra.Helpers
{
    /// <summary>
    /// Wraps MainThread so code also runs in unit tests, where the platform is Unknown and no UI
    /// thread exists.
    /// </summary>
    public class MainThreadHelper
    {
        private static readonly object QueueGate = new();
        private static readonly SynchronizationContext InOrder = new InOrderContext();
        private static Task _queue = Task.CompletedTask;

        // Without a UI thread the actions still run one at a time, in the order given, and what
        // they await comes back into that order, as on a UI thread: two list merges never change
        // a list at once. Work already in that order runs at once, as MainThread does on its thread.
        private static Task RunInOrder(Action action)
        {
            if (SynchronizationContext.Current == InOrder)
            {
                action();
                return Task.CompletedTask;
            }

            lock (QueueGate)
            {
                return _queue = _queue.ContinueWith(_ =>
                {
                    SynchronizationContext.SetSynchronizationContext(InOrder);
                    try { action(); }
                    finally { SynchronizationContext.SetSynchronizationContext(null); }
                }, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.Default);
            }
        }

        private sealed class InOrderContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => RunInOrder(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }

        public static void BeginInvokeOnMainThread(Action action)
        {
            //For UnitTest Platform is Unknown
            if (DeviceInfo.Platform == DevicePlatform.Unknown)
            {
                #pragma warning disable CA1416 // For Testing Purposes
                // In tests the action runs on the thread pool and is not awaited, so it may finish
                // after the caller returns.
                RunInOrder(action);
                #pragma warning restore CA1416 // For Testing Purposes
                return;
            }
            MainThread.BeginInvokeOnMainThread(action);
        }
        public static async Task InvokeOnMainThreadAsync(Func<Task> action)
        {
            //For UnitTest Platform is Unknown
            if (DeviceInfo.Platform == DevicePlatform.Unknown)
            {
                Task task = null;
                await RunInOrder(() => task = action());
                await task;
                return;
            }
            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                await action();
            });
        }
        public static async Task InvokeOnMainThreadAsync(Action action)
        {
            //For UnitTest Platform is Unknown
            if (DeviceInfo.Platform == DevicePlatform.Unknown)
            {
                await RunInOrder(action);
                return;
            }
            await MainThread.InvokeOnMainThreadAsync(action);
        }

        public static async Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> function)
        {
            //For UnitTest Platform is Unknown
            if (DeviceInfo.Platform == DevicePlatform.Unknown)
            {
                Task<T> task = null;
                await RunInOrder(() => task = function());
                return await task;
            }
            return await MainThread.InvokeOnMainThreadAsync(function);
        }

        public static bool IsMainThread {
            get {
                //For UnitTest Platform is Unknown
                if (DeviceInfo.Platform == DevicePlatform.Unknown)
                {
                    // Tests always report being on the main thread so guarded code paths still
                    // run.
                    return true;
                }
                return MainThread.IsMainThread;
            }
        }
    }
}
