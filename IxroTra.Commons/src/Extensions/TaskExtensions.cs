using System.Diagnostics;

namespace IxroTra.Commons.Extensions;

public static class TaskExtensions
{
    /// <summary>
    /// For tasks that are not awaited: an exception they end with is written to the trace instead
    /// of going unobserved.
    /// </summary>
    public static Task LogExceptions(this Task task)
    {
        task.ContinueWith(t => Trace.WriteLine($"Unobserved task exception: {t.Exception?.GetBaseException()}"),
            CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.Default);
        return task;
    }
}
