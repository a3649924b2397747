// Stand-in for Brimeto.Firebase's CrashAnalytics (the package is not served): instead of sending events,
// exceptions and user ids to Firebase, it writes what it is given to a logger (Debug output by default).
using System.Diagnostics;
using System.Text;
using Microsoft.Extensions.Logging;

namespace Brimeto.Firebase;

public partial class CrashAnalytics
{
    /// <summary>The shared instance the app logs through; callers use it as Instance?.X.</summary>
    public static CrashAnalytics Instance { get; set; } = new CrashAnalytics();

    private readonly object _lock = new();
    private readonly Dictionary<string, object> _defaultParameters = new();

    /// <summary>Where the records go; when null they go to Debug output.</summary>
    public ILogger Logger { get; set; }

    public string UserId { get; private set; }

    public void LogEvent(string eventName, IDictionary<string, object> parameters = null)
    {
        var text = new StringBuilder("Event ").Append(eventName);
        lock (_lock)
        {
            foreach (var pair in _defaultParameters.Concat(parameters ?? new Dictionary<string, object>()))
            {
                text.Append(' ').Append(pair.Key).Append('=').Append(pair.Value);
            }
        }
        Write(text.ToString());
    }

    /// <summary>Parameters sent with every later event; a null value removes the parameter.</summary>
    public void SetDefaultEventParameters(IDictionary<string, object> parameters)
    {
        if (parameters == null)
            return;
        lock (_lock)
        {
            foreach (var pair in parameters)
            {
                if (pair.Value == null)
                    _defaultParameters.Remove(pair.Key);
                else
                    _defaultParameters[pair.Key] = pair.Value;
            }
        }
    }

    public void RecordException(Exception exception)
    {
        Write("Exception " + exception);
    }

    public void SetUserId(string userId)
    {
        UserId = userId;
        Write("UserId " + userId);
    }

    private void Write(string message)
    {
        if (Logger != null)
            Logger.LogInformation("CrashAnalytics: {Message}", message);
        else
            Debug.WriteLine("CrashAnalytics: " + message);
    }
}
