/*
 * Immutable snapshot of a post's state, whether posting is in progress and whether it failed,
 * fixed by the constructor.
 */
namespace IxroTra.Commons.Models;

public class BasePostStateChanged
{
    public bool IsPosting
    {
        get;
    }

    public bool HasError
    {
        get;
    }

    public BasePostStateChanged(bool isPosting, bool hasError)
    {
        IsPosting = isPosting;
        HasError = hasError;
    }

    public override string ToString()
    {
        return $"PostChangedEvent: IsPosting {IsPosting}, HasError {HasError}";
    }
}
