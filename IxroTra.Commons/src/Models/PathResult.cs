/*
 * Immutable file path lookup result. HasError is true exactly when ErrorMessage is non-empty, so
 * Empty(fileId) reports success with a blank path.
 */
namespace IxroTra.Commons.Models;

public class PathResult
{
    public Guid FileId { get; }
    public string FilePath { get; }
    public bool HasError => !string.IsNullOrEmpty(ErrorMessage);
    public string ErrorMessage { get; }

    public PathResult(Guid fileId, string filePath, string errorMessage)
    {
        FileId = fileId;
        FilePath = filePath;
        ErrorMessage = errorMessage;
    }

    public static PathResult Empty(Guid fileId) => new PathResult(fileId, "", "");
}
