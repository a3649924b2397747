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
        private static Task _queue = Task.CompletedTask;

        // Without a UI thread the actions still run one at a time, in the order given, as they
        // would on the UI thread, so two list merges never change a list at once.
        private static Task RunInOrder(Action action)
        {
            lock (QueueGate)
            {
                return _queue = _queue.ContinueWith(_ => action(), CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.Default);
            }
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
                // In tests the awaited task runs on the thread pool instead of a UI thread.
                await Task.Run(action);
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
                return await Task.Run(function);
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
