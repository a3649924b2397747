namespace IxroTra.Commons.Exceptions;

/// <summary>
/// The body of a failed mobile API response: the HTTP status as a number and the server's text.
/// </summary>
public class ErrorResponse
{
    public int Code { get; set; }
    public string Message { get; set; }
}
