/*
 * Writes timestamped lines to a daily log file in the app data directory, named yyyyMMdd_log.txt
 * from the date the logger was built. Log starts a background write and returns at once, and
 * LogAsync does the write itself. A static semaphore lets only one write from any instance run at
 * a time. Initialize deletes all other log files, so only the current day's file remains.
 */
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;

namespace IxroTra.Commons.Services.Logger;

public class Logger : ILogger
{
    /// <summary>
    /// Static, so writers from every Logger instance share this one gate to the file.
    /// </summary>
    private static readonly SemaphoreSlim SemaphoreSlim = new(1, 1);

    private readonly IStmFileSystemService _fileSystemService;
    private readonly string _logFileName;

    public string LogFilePath => _fileSystemService.AppDataDirectory + "/" + _logFileName;

    private string _logNameDateFormat = "yyyyMMdd";

    public Logger(IStmFileSystemService fileSystemService)
    {
        _fileSystemService = fileSystemService;
        // The file name is fixed here, so a logger still running after midnight keeps writing to
        // the earlier day's file.
        var date = TimeProvider.Current.Today.ToString(_logNameDateFormat);
        _logFileName = date + "_log.txt";
    }

    public void Initialize()
    {
        DeleteOldLogFiles();
    }

    public void Log(string message)
    {
        // The caller does not wait for the write, and the task goes to LogExceptions. The task
        // scheduler and the semaphore decide the order of the lines, which may differ from the
        // call order.
        _ = Task.Run(async () => await LogAsync(message).ConfigureAwait(false)).LogExceptions();
    }

    public LogTimer LogTimer(string message)
    {
        return new LogTimer(this, message);
    }

    public async Task LogAsync(string message)
    {
        await SemaphoreSlim.WaitAsync().ConfigureAwait(false);
        try
        {
            // The timestamp is UTC in the sortable "s" format.
            var timeStampedMessage = $"{TimeProvider.Current.UtcNow:s} :: {message}";
            if (!File.Exists(LogFilePath))
            {
                File.Create(LogFilePath).Close();
            }

            using var writer = File.AppendText(LogFilePath);
            await writer.WriteLineAsync(timeStampedMessage);
        }
        finally
        {
            SemaphoreSlim.Release();
        }
    }
    private void DeleteOldLogFiles()
    {
        var filePaths = Directory.GetFiles(_fileSystemService.AppDataDirectory);

        foreach (var file in filePaths)
        {
            // The match is a substring test on the full path, so every file containing _log.txt
            // except the current one is deleted.
            if (file.Contains("_log.txt") && !file.Contains(_logFileName))
            {
                File.Delete(file);
            }
        }
    }

    public string ReadFile()
    {
        return File.ReadAllText(LogFilePath);
    }
}
