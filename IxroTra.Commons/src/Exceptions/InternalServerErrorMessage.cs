namespace IxroTra.Commons.Exceptions;

/// <summary>
/// The body the mobile API sends with a 500: its text and, when it gives one, the id under which
/// the server logged the failure.
/// </summary>
public class InternalServerErrorMessage
{
    public string Message { get; set; }
    public string TraceId { get; set; }
}
