namespace IxroTra.Mobile.Common.Services.Interfaces
{
    /// <summary>
    /// Defines a logging service.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Gets the path of current log file.
        /// </summary>
        string LogFilePath { get; }

        /// <summary>
        /// Initializes the logging service.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Logs information and/or content to a log file.
        /// </summary>
        /// <param name="message">The message to log.</param>
        void Log(string message);

        /// <summary>
        /// Provides a timed event that writes to the log file.
        /// </summary>
        /// <param name="message">The message to log.</param>
        /// <returns>A <see cref="LogTimer"/> object.</returns>
        LogTimer LogTimer(string message);
    }
}
