using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;

namespace IxroTra.Services.PlatformServices;

/// <summary>
/// Turns an exception into the message shown to the user: the innermost exception's message,
/// the whole chain being logged.
/// </summary>
public class ExceptionMessageService : IExceptionMessageService
{
    public string ExtractMessageFromException(Exception ex, ILogger logger)
    {
        if (ex is null)
            return string.Empty;

        logger?.Log($"[Exception] {ex}");
        var inner = ex;
        while (inner.InnerException != null)
            inner = inner.InnerException;
        return inner.Message;
    }
}
