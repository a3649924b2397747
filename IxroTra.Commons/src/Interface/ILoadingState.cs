/*
 * Models loading progress through disk and network phases. Each transition method returns the
 * resulting ILoadingState, so calls can be chained. Four flags expose whether skeleton, content,
 * empty or error views apply.
 */
namespace IxroTra.Commons.Interface;

public interface ILoadingState
{
    bool IsSkeletonVisible { get; }
    bool IsContentVisible { get; }
    bool IsNoContentVisible { get; }
    bool IsErrorVisible { get; }

    ILoadingState DiskStarted();
    ILoadingState DiskFinishedWithContent();
    ILoadingState DiskFinishedZeroContent();
    ILoadingState NetworkStarted();
    ILoadingState NetworkFinished();
    ILoadingState NetworkErrored();
}
