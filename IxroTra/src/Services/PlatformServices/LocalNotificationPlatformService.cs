using IxroTra.Interfaces;

namespace IxroTra.Services.PlatformServices;

/// <summary>
/// In-app notifications on this machine: the scheduled toasts, the snack bar with its action
/// and the toast at the top are kept here for the UI (and tests) to read; a snack bar hides itself
/// after its duration, the top toast after a few seconds.
/// </summary>
public class LocalNotificationPlatformService : ILocalNotificationPlatformService
{
    private const int TopToastMilliseconds = 3000;

    private static readonly object Sync = new();
    private static readonly Dictionary<int, (string Title, string Body, DateTime NotifyTime)> Toasts = new();
    private static CancellationTokenSource _snackTimer;
    private static CancellationTokenSource _topToastTimer;

    public static (string Message, string ActionText, Action Action)? CurrentSnack { get; private set; }

    public static string CurrentToastAtTop { get; private set; }

    public static IReadOnlyDictionary<int, (string Title, string Body, DateTime NotifyTime)> ScheduledToasts
    {
        get { lock (Sync) return new Dictionary<int, (string, string, DateTime)>(Toasts); }
    }

    public void ShowToast(string title, string body, int id, DateTime notifyTime)
    {
        lock (Sync) Toasts[id] = (title, body, notifyTime);
    }

    public void CancelToast(int id)
    {
        lock (Sync) Toasts.Remove(id);
    }

    public void ShowSnack(string message, string actionText, Action action, int duration, Color actionTextColor)
    {
        CurrentSnack = (message, actionText, action);
        _snackTimer = Restart(_snackTimer, duration, () => CurrentSnack = null);
    }

    public void UpdateSnackBar(string message, string actionText, Action action)
    {
        if (CurrentSnack != null)
            CurrentSnack = (message, actionText, action);
    }

    public void CancelSnackBar()
    {
        _snackTimer?.Cancel();
        CurrentSnack = null;
    }

    public void ShowToastAtTop(string message)
    {
        CurrentToastAtTop = message;
        _topToastTimer = Restart(_topToastTimer, TopToastMilliseconds, () => CurrentToastAtTop = null);
    }

    public void CancelToastAtTop()
    {
        _topToastTimer?.Cancel();
        CurrentToastAtTop = null;
    }

    /// <summary>
    /// A duration of zero or less keeps the notification until it is cancelled.
    /// </summary>
    private static CancellationTokenSource Restart(CancellationTokenSource previous, int milliseconds, Action onElapsed)
    {
        previous?.Cancel();
        var cts = new CancellationTokenSource();
        if (milliseconds > 0)
        {
            Task.Delay(milliseconds, cts.Token).ContinueWith(t =>
            {
                if (!t.IsCanceled) onElapsed();
            }, TaskScheduler.Default);
        }
        return cts;
    }
}
