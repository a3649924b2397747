using IxroTra.Commons.Interface.Logger;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Created this class obfuscate the server errors.
/// Usually the Uri and server name/ip address, etc. and
/// just reveal the exception message to be displayed on the UI.
/// </summary>
public interface IExceptionMessageService
{
    /// <summary>
    /// The logger is passed in so the full exception can be recorded while only the message is
    /// returned.
    /// </summary>
    string ExtractMessageFromException(Exception ex, ILogger logger);
}
