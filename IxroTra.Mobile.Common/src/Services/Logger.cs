/*
 * Appends timestamped lines to a per-day text file in local storage. The file is named from the
 * date at construction plus "_log.txt". Log hands work to the thread pool and returns at once.
 * LogAsync serialises every write through one static semaphore, so writes from all Logger
 * instances never overlap. Initialize deletes the log files of other days in the background.
 * LogTimer measures elapsed time and writes one line through the logger when stopped or disposed.
 */
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Services.Interfaces;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;
using Viewpoint.Mobile.Storage;

namespace IxroTra.Mobile.Common.Services
{
    public class Logger : ILogger
    {
        private readonly string _logFileName;
        /// <summary>
        /// Static, with a count of 1, so only one write to any log file runs at a time across all
        /// instances.
        /// </summary>
        private static readonly SemaphoreSlim SemaphoreSlim = new SemaphoreSlim(1, 1);
        private string _logNameDateFormat = "yyyyMMdd";

        [Dependency]
        public IFileSystem FileSystem { get; set; }
        public IFolder RootFolder => FileSystem.LocalStorage;
        public string LogFilePath => Path.Combine(FileSystem.LocalStorage.Path, _logFileName);

        public Logger()
        {
            // The name is fixed here. An instance that lives into the next day keeps writing to
            // the file of the day it was created.
            var todayDate = IxroTra.Mobile.Common.Helpers.TimeProvider.Current.Today.ToString(_logNameDateFormat);
            _logFileName = todayDate + "_log.txt";
        }

        public void Initialize()
        {
            // Initialize does not wait, so it returns before any old file is deleted.
            Task.Run(async () =>
            {
                await DeleteOldLogFiles().ConfigureAwait(false);
            });
        }

        public void Log(string message)
        {
            // Each call runs as its own pool task, so lines from calls made in quick succession
            // may reach the file in a different order.
            Task.Run(async () =>
            {
                await LogAsync(message).ConfigureAwait(false);
            }).LogExceptions();
        }

        public LogTimer LogTimer(string message)
        {
            return new LogTimer(this, message);
        }

        public async Task LogAsync(string message)
        {
            await SemaphoreSlim.WaitAsync().ConfigureAwait(false);
            // Releasing in finally means a failed open or write cannot leave the semaphore held
            // and block every later log call.
            try
            {
                var file = await GetLogFile().ConfigureAwait(false);
                var timeStampedMessage = $"{TimeProvider.Current.UtcNow:s} :: {message}";
                using (var stream = await file.OpenAsync(FileAccess.ReadWrite).ConfigureAwait(false))
                {
                    // Moving to the end appends the line. Writing from position 0 would overwrite
                    // the start of the file.
                    stream.Position = stream.Length;
                    
                    // Disposing the writer flushes the line into the stream before the stream is
                    // closed.
                    using (var streamWriter = new StreamWriter(stream))
                    {
                        await streamWriter.WriteLineAsync(timeStampedMessage).ConfigureAwait(false);
                    }
                }
            }
            finally
            {
                SemaphoreSlim.Release();
            }
        }

        private async Task<IFile> GetLogFile()
        {
            var result = await RootFolder.CheckExistsAsync(_logFileName).ConfigureAwait(false);

            if (result == ExistenceCheckResult.NotFound)
            {
                // GetLogFile is only called while the semaphore is held, so no other write in this
                // process can create the file between the existence check and this call.
                return await RootFolder.CreateFileAsync(_logFileName, CreationCollisionOption.FailIfExists).ConfigureAwait(false);
            }
            else if (result == ExistenceCheckResult.FileExists)
            {
                return await RootFolder.GetFileAsync(_logFileName).ConfigureAwait(false);
            }

            // Any existence result other than the two handled above ends here.
            throw new IOException("Failed to create or open the log file");
        }

        private async Task DeleteOldLogFiles()
        {
            var files = await RootFolder.GetFilesAsync().ConfigureAwait(false);
            foreach (var file in files)
            {
                // Deletes every file whose name contains "_log.txt" except the current day's file.
                // It never touches the file being written, so it does not need the semaphore.
                var shouldRemove = file.Name.Contains("_log.txt") && !file.Name.Equals(_logFileName);
                if (shouldRemove)
                {
                    await file.DeleteAsync().ConfigureAwait(false);
                }
            }
        }
    }

    /// <summary>
    /// Timing starts when the object is constructed. Log stops the stopwatch and writes the message
    /// with the elapsed milliseconds, for example "Load, Execution Time:250 ms" after 250 ms.
    /// Dispose logs only if Log has not run, so a using block gives one line. Start resets the
    /// clock and re-arms that logging on dispose.
    /// </summary>
    public class LogTimer : IDisposable
    {
        private readonly ILogger _logger;
        private readonly string _message;
        private readonly System.Diagnostics.Stopwatch _stopwatch;
        private bool logged;

        public LogTimer(ILogger logger, string message)
        {
            _logger = logger;
            _message = message;
            _stopwatch = new System.Diagnostics.Stopwatch();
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
            if (!logged) { Log(); }
        }
    }
}
