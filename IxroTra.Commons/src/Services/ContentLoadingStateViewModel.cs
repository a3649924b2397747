/*
 * Drives the four visibility flags of a loading view (skeleton, content, no content, error) from a
 * small state machine of private ILoadingState objects. Each public event method passes a lambda
 * to DoTransitionAsync. That method takes a one-slot semaphore, swaps the current state for
 * whatever that state returns, and copies the new state's four flags into the observable
 * properties. States have no mutable fields: they return themselves to ignore an event, or a new
 * instance to move on. The machine starts in UpSkeletonState, and Dispose releases the semaphore.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace IxroTra.Commons.Services;

public partial class ContentLoadingStateViewModel : ObservableObject, IDisposable
{
  #region Properties

  /// <summary>
  /// The three flags below raise change notifications through the generated properties, while
  /// IsErrorVisible raises its own through SetProperty when it changes.
  /// </summary>
  [ObservableProperty]
  public bool isSkeletonVisible;
  [ObservableProperty]
  public bool isContentVisible;
  [ObservableProperty]
  public bool isNoContentVisible;
  private bool _isErrorVisible;
  public bool IsErrorVisible { get => _isErrorVisible; set => SetProperty(ref _isErrorVisible, value); }

  /// <summary>
  /// Set in the constructor and afterwards replaced only inside DoTransition, so it is never null
  /// while the object is in use.
  /// </summary>
  private ILoadingState _currentState;
  /// <summary>
  /// An initial count of 1 lets only one transition run at a time, and concurrent async callers
  /// queue in arrival order of their waits.
  /// </summary>
  private readonly SemaphoreSlim _stateTransitionLock;

  #endregion

  #region Constructor

  public ContentLoadingStateViewModel()
  {
    _stateTransitionLock = new SemaphoreSlim(1);
    _currentState = GetInitialState();
    // Publishes the initial state's flags (skeleton true, the other three false) before any event
    // arrives.
    SetVisibilityFromCurrentState();
  }

  #endregion

  private ILoadingState GetInitialState()
  {
    return new UpSkeletonState();
  }

  private void SetVisibilityFromCurrentState()
  {
    // Generated setters and SetProperty raise PropertyChanged only when the value differs, so a
    // flag that a transition keeps raises no notification.
    IsSkeletonVisible = _currentState.IsSkeletonVisible;
    IsContentVisible = _currentState.IsContentVisible;
    IsNoContentVisible = _currentState.IsNoContentVisible;
    IsErrorVisible = _currentState.IsErrorVisible;
  }

  public void Dispose()
  {
    // Call after the last transition, because a later WaitAsync on the disposed semaphore throws
    // ObjectDisposedException.
    _stateTransitionLock.Dispose();
  }

  /// <summary>
  /// Has no lock of its own and is reached only through DoTransitionAsync; the state is swapped
  /// before the flags are copied, so the flags always match the new state.
  /// </summary>
  private void DoTransition(Func<ILoadingState, ILoadingState> transitionFunc)
  {
    _currentState = transitionFunc(_currentState);
    SetVisibilityFromCurrentState();
  }

  private async Task DoTransitionAsync(Func<ILoadingState, ILoadingState> transitionFunc)
  {
    await _stateTransitionLock.WaitAsync();
    try
    {
      DoTransition(transitionFunc);
    }
    finally
    {
      // Released in finally so that an exception from a state or a PropertyChanged handler does
      // not leave the slot taken and block every later transition.
      _stateTransitionLock.Release();
    }
  }

  #region Transitions

  /// <summary>
  /// The outcome depends on event order. From the start, DiskFinishedZeroContent gives
  /// CharmSkeletonState and NetworkFinished then gives NoContentState. If NetworkFinished comes
  /// first, it gives DownSkeletonState, and DiskFinishedZeroContent then gives NoContentState.
  /// </summary>
  public async Task DiskStarted()
  {
    await DoTransitionAsync(l => l.DiskStarted());
  }

  public async Task DiskFinishedWithContent()
  {
    await DoTransitionAsync(l => l.DiskFinishedWithContent());
  }

  public async Task DiskFinishedZeroContent()
  {
    await DoTransitionAsync(l => l.DiskFinishedZeroContent());
  }

  public async Task NetworkStarted()
  {
    await DoTransitionAsync(l => l.NetworkStarted());
  }

  public async Task NetworkFinished()
  {
    await DoTransitionAsync(l => l.NetworkFinished());
  }

  public async Task NetworkErrored()
  {
    await DoTransitionAsync(l => l.NetworkErrored());
  }

  #endregion

  /// <summary>
  /// Wraps another state, forwards its four flags and wraps each result again, so the wrapper stays
  /// outside every following state.
  /// </summary>
  private class DiagnosticState : ILoadingState
  {
    private readonly ILoadingState _wrapped;

    public DiagnosticState(ILoadingState wrapped)
    {
      _wrapped = wrapped;
    }

    private ILoadingState LogTransition(Func<ILoadingState, ILoadingState> transitionFunc, string transitionName)
    {
      var previousState = GetStateName(_wrapped);
      var newState = transitionFunc(_wrapped);
      var currentState = GetStateName(newState);
      return new DiagnosticState(newState);
    }

    private string GetStateName(ILoadingState state)
    {
      return state.GetType().Name;
    }

    #region ILoadingState implementation
    public ILoadingState DiskStarted() => LogTransition(l => l.DiskStarted(), "DiskStarted");
    public ILoadingState DiskFinishedWithContent() => LogTransition(l => l.DiskFinishedWithContent(), "DiskFinishedWithContent");
    public ILoadingState DiskFinishedZeroContent() => LogTransition(l => l.DiskFinishedZeroContent(), "DiskFinishedZeroContent");
    public ILoadingState NetworkStarted() => LogTransition(l => l.NetworkStarted(), "NetworkStarted");
    public ILoadingState NetworkFinished() => LogTransition(l => l.NetworkFinished(), "NetworkFinished");
    public ILoadingState NetworkErrored() => LogTransition(l => l.NetworkErrored(), "NetworkErrored");

    public bool IsSkeletonVisible => _wrapped.IsSkeletonVisible;
    public bool IsContentVisible => _wrapped.IsContentVisible;
    public bool IsNoContentVisible => _wrapped.IsNoContentVisible;
    public bool IsErrorVisible => _wrapped.IsErrorVisible;
    #endregion
  }

  #region ILoadingState implementations

  /// <summary>
  /// Neither load has finished yet. A disk result with content shows content at once, an empty disk
  /// result waits for the network in CharmSkeletonState, and a finished network waits for the disk
  /// in DownSkeletonState.
  /// </summary>
  private class UpSkeletonState : ILoadingState
  {
    public bool IsSkeletonVisible => true;
    public bool IsContentVisible => false;
    public bool IsNoContentVisible => false;
    public bool IsErrorVisible => false;

    public ILoadingState DiskStarted() => this;
    public ILoadingState DiskFinishedWithContent() => new ContentState();
    public ILoadingState DiskFinishedZeroContent() => new CharmSkeletonState();

    public ILoadingState NetworkStarted() => this;
    public ILoadingState NetworkFinished() => new DownSkeletonState();
    public ILoadingState NetworkErrored() => new NetworkErrorState();
  }

  /// <summary>
  /// Waits for the disk result, which alone decides between content and no content; repeated
  /// network events other than an error change nothing.
  /// </summary>
  private class DownSkeletonState : ILoadingState
  {
    public bool IsSkeletonVisible => true;
    public bool IsContentVisible => false;
    public bool IsNoContentVisible => false;
    public bool IsErrorVisible => false;

    public ILoadingState DiskStarted() => this;
    public ILoadingState DiskFinishedWithContent() => new ContentState();
    public ILoadingState DiskFinishedZeroContent() => new NoContentState();

    public ILoadingState NetworkStarted() => this;
    public ILoadingState NetworkFinished() => this;
    public ILoadingState NetworkErrored() => new NetworkErrorState();
  }

  /// <summary>
  /// The disk found nothing and the skeleton stays up while waiting on the network, which ends in
  /// no content on success or the error on failure.
  /// </summary>
  private class CharmSkeletonState : ILoadingState
  {
    public bool IsSkeletonVisible => true;
    public bool IsContentVisible => false;
    public bool IsNoContentVisible => false;
    public bool IsErrorVisible => false;

    public ILoadingState DiskStarted() => new DownSkeletonState();
    public ILoadingState DiskFinishedWithContent() => new ContentState();
    public ILoadingState DiskFinishedZeroContent() => this;

    public ILoadingState NetworkStarted() => this;
    public ILoadingState NetworkFinished() => new NoContentState();
    public ILoadingState NetworkErrored() => new NetworkErrorState();
  }

  /// <summary>
  /// Once content is shown, no network event hides it, not even an error; only an empty disk result
  /// switches to no content.
  /// </summary>
  private class ContentState : ILoadingState
  {
    public bool IsSkeletonVisible => false;
    public bool IsContentVisible => true;
    public bool IsNoContentVisible => false;
    public bool IsErrorVisible => false;

    public ILoadingState DiskStarted() => this;
    public ILoadingState DiskFinishedWithContent() => this;
    public ILoadingState DiskFinishedZeroContent() => new NoContentState();

    public ILoadingState NetworkStarted() => this;
    public ILoadingState NetworkFinished() => this;
    public ILoadingState NetworkErrored() => this;
  }

  /// <summary>
  /// A new disk load returns to the skeleton in DownSkeletonState, and a new network load returns
  /// to it in CharmSkeletonState.
  /// </summary>
  private class NoContentState : ILoadingState
  {
    public bool IsSkeletonVisible => false;
    public bool IsContentVisible => false;
    public bool IsNoContentVisible => true;
    public bool IsErrorVisible => false;

    public ILoadingState DiskStarted() => new DownSkeletonState();
    public ILoadingState DiskFinishedWithContent() => new ContentState();
    public ILoadingState DiskFinishedZeroContent() => this;

    public ILoadingState NetworkStarted() => new CharmSkeletonState();
    public ILoadingState NetworkFinished() => this;
    public ILoadingState NetworkErrored() => new NetworkErrorState();
  }

  /// <summary>
  /// Only a disk result with content or a new load leaves the error; an empty disk result and
  /// further network results keep it.
  /// </summary>
  private class NetworkErrorState : ILoadingState
  {
    public bool IsSkeletonVisible => false;
    public bool IsContentVisible => false;
    public bool IsNoContentVisible => false;
    public bool IsErrorVisible => true;

    /// <summary>
    /// A new disk load after an error goes back to a skeleton in DownSkeletonState, so its result
    /// decides what is shown; a new network load goes to CharmSkeletonState.
    /// </summary>
    public ILoadingState DiskStarted() => new DownSkeletonState();
    public ILoadingState DiskFinishedWithContent() => new ContentState();
    public ILoadingState DiskFinishedZeroContent() => this;

    public ILoadingState NetworkStarted() => new CharmSkeletonState();
    public ILoadingState NetworkFinished() => this;
    public ILoadingState NetworkErrored() => this;
  }
  #endregion



  /// <summary>
  /// Each event method returns the next state, which may be the same instance, and changes nothing
  /// itself.
  /// </summary>
  private interface ILoadingState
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
}
