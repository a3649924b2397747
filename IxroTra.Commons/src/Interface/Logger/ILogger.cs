using IxroTra.Commons.Services.Logger;

namespace IxroTra.Commons.Interface.Logger
{
    /// <summary>
    /// Application logger
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Path to the file where logs are stored
        /// </summary>
        string LogFilePath { get; }

        /// <summary>
        /// Initializes the logger
        /// </summary>
        void Initialize();
        /// <summary>
        /// Writes a message to the log
        /// </summary>
        /// <param name="message">Message to log</param>
        void Log(string message);
        /// <summary>
        /// Creates a timed log message
        /// </summary>
        /// <param name="message">Message to log</param>
        /// <returns>A log timer for the message</returns>
        LogTimer LogTimer(string message);
        /// <summary>
        /// Returns the content written to the log file
        /// </summary>
        /// <returns>Content written to the log file</returns>
        string ReadFile();
    }
}
