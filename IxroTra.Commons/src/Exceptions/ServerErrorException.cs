namespace IxroTra.Commons.Exceptions;

/// <summary>
/// Thrown by RestApiService when the server answers 500; carries the server's error body.
/// </summary>
public class ServerErrorException : Exception
{
    public InternalServerErrorMessage ServerError { get; }

    public ServerErrorException(InternalServerErrorMessage serverError)
        : base(string.IsNullOrEmpty(serverError?.Message) ? "Internal server error" : serverError.Message)
    {
        ServerError = serverError;
    }
}
