/*
 * Measures the time since construction or the last Start call and writes one line to the logger
 * with the message and the elapsed milliseconds. The line is written on an explicit Log call or,
 * if Log has not run since the last Start, on Dispose.
 */
using System.Diagnostics;
using IxroTra.Commons.Interface.Logger;

namespace IxroTra.Commons.Services.Logger;

public class LogTimer : IDisposable
{
    private readonly ILogger _logger;
    private readonly string _message;
    private readonly Stopwatch _stopwatch;

    private bool logged;
    public LogTimer(ILogger logger, string message)
    {
        _logger = logger;
        _message = message;
        _stopwatch = new Stopwatch();
        Start();
    }

    public void Start()
    {
        _stopwatch.Reset();
        _stopwatch.Start();
        logged = false;
    }

    public void Log()
    {
        _stopwatch.Stop();
        _logger.Log($"{_message}, Execution Time:{_stopwatch.ElapsedMilliseconds} ms");
        logged = true;
    }

    public void Dispose()
    {
        if (!logged)
        {
            Log();
        }
    }
}
