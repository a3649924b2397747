/*
 * Immutable result of opening a file stream. HasError follows a non-empty ErrorMessage, and
 * Empty(fileId) carries a null stream with no error.
 */
namespace IxroTra.Commons.Models;

public class StreamResult
{
    public Guid FileId { get; }
    public Stream? FileStream { get; }
    public bool HasError => !string.IsNullOrEmpty(ErrorMessage);
    public string ErrorMessage { get; }

    public StreamResult(Guid fileId, Stream? fileStream, string errorMessage)
    {
        FileId = fileId;
        FileStream = fileStream;
        ErrorMessage = errorMessage;
    }

    public static StreamResult Empty(Guid fileId) => new StreamResult(fileId, null, "");
}
