/*
 * Decides which one of four views (loading skeleton, content, empty message or error) a screen
 * shows while data loads from disk and from the network, using a small state machine of nested
 * private state classes. Each public event method waits on a one-slot semaphore, asks the current
 * state object for its successor, stores it, and copies that state's four flags into bindable
 * properties. Each property raises PropertyChanged only when its value actually changes. The
 * machine starts in UpSkeletonState. The owner disposes the instance to release the semaphore.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

using IxroTra.Mobile.Common.Services.Interfaces;


namespace IxroTra.Mobile.Common.ViewModels {
    /// <summary>
    /// Every state class returns true for exactly one flag, so after each transition exactly one
    /// property is true. The flags are updated one at a time, though, so a PropertyChanged listener
    /// can briefly see two flags true or none.
    /// </summary>
    public class ContentLoadingStateViewModel : INotifyPropertyChanged, IDisposable {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The backing fields start false; the constructor then sets the skeleton flag to true,
        /// before anyone can have subscribed.
        /// </summary>
        bool _isSkeletonVisible;
        public bool IsSkeletonVisible {
            get {
                return _isSkeletonVisible;
            }
            set {
                // The equality guard keeps repeated transitions that land on an equivalent state
                // from re-notifying bindings.
                if (_isSkeletonVisible == value) return;
                _isSkeletonVisible = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsSkeletonVisible)));
            }
        }

        bool _isContentVisible;
        public bool IsContentVisible {
            get {
                return _isContentVisible;
            }
            set {
                if (_isContentVisible == value) return;
                _isContentVisible = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsContentVisible)));
            }
        }

        bool _isNoContentVisible;
        public bool IsNoContentVisible {
            get {
                return _isNoContentVisible;
            }
            set {
                if (_isNoContentVisible == value) return;
                _isNoContentVisible = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsNoContentVisible)));
            }
        }

        bool _isErrorVisible;
        public bool IsErrorVisible {
            get {
                return _isErrorVisible;
            }
            set {
                if (_isErrorVisible == value) return;
                _isErrorVisible = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsErrorVisible)));
            }
        }

        /// <summary>
        /// Replaced only inside DoTransition, which runs under _stateTransitionLock.
        /// </summary>
        private ILoadingState _currentState;
        /// <summary>
        /// The initial count of 1 lets only one transition run at a time, so overlapping disk and
        /// network callbacks are applied in turn.
        /// </summary>
        private readonly SemaphoreSlim _stateTransitionLock;

        public ContentLoadingStateViewModel() {
            _stateTransitionLock = new SemaphoreSlim(1);
            _currentState = GetInitialState();
            SetVisibilityFromCurrentState();
        }

        private ILoadingState GetInitialState() {
            return new UpSkeletonState();
        }

        /// <summary>
        /// Copies the flags one by one in this fixed order, so listeners are notified in that
        /// order.
        /// </summary>
        private void SetVisibilityFromCurrentState() {
            IsSkeletonVisible = _currentState.IsSkeletonVisible;
            IsContentVisible = _currentState.IsContentVisible;
            IsNoContentVisible = _currentState.IsNoContentVisible;
            IsErrorVisible = _currentState.IsErrorVisible;
        }

        /// <summary>
        /// Not synchronized by itself; it is reached only through DoTransitionAsync. If a
        /// PropertyChanged handler throws here, _currentState has already moved on while some flags
        /// still show the old state.
        /// </summary>
        private void DoTransition(
            Func<ILoadingState, ILoadingState> transitionFunc
           ) {
            _currentState = transitionFunc(_currentState);
            SetVisibilityFromCurrentState();
        }

        private async Task DoTransitionAsync(
            Func<ILoadingState, ILoadingState> transitionFunc
           ) {
            // No cancellation token or timeout is passed, so a transition waits as long as the
            // previous one, including its PropertyChanged handlers, holds the lock.
            await _stateTransitionLock.WaitAsync();
            try {
                DoTransition(transitionFunc);
            } finally {
                // Releasing in finally frees the slot even when a transition or handler throws, so
                // later events are not blocked.
                _stateTransitionLock.Release();
            }
        }

        /// <summary>
        /// Example trace: from UpSkeletonState, DiskFinishedZeroContent gives CharmSkeletonState
        /// (skeleton still shown), then NetworkFinished gives NoContentState, so only
        /// IsNoContentVisible is true.
        /// </summary>
        public async Task DiskStarted() {
            await DoTransitionAsync(l => l.DiskStarted());
        }

        public async Task DiskFinishedWithContent() {
            await DoTransitionAsync(l => l.DiskFinishedWithContent());
        }

        public async Task DiskFinishedZeroContent() {
            await DoTransitionAsync(l => l.DiskFinishedZeroContent());
        }

        public async Task NetworkStarted() {
            await DoTransitionAsync(l => l.NetworkStarted());
        }

        public async Task NetworkFinished() {
            await DoTransitionAsync(l => l.NetworkFinished());
        }

        public async Task NetworkErrored() {
            await DoTransitionAsync(l => l.NetworkErrored());
        }

        /// <summary>
        /// After disposal, any event method throws ObjectDisposedException from
        /// SemaphoreSlim.WaitAsync.
        /// </summary>
        public void Dispose() {
            _stateTransitionLock.Dispose();
        }

        /// <summary>
        /// Each transition returns the next state, which may be the same instance when the event
        /// does not change what is shown.
        /// </summary>
        private interface ILoadingState {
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

        /// <summary>
        /// Forwards all flags to the wrapped state and wraps every successor again, so the wrapper
        /// stays in place across any chain of transitions.
        /// </summary>
        private class DiagnosticState : ILoadingState {
            private readonly ILoadingState _wrapped;

            public bool IsSkeletonVisible { get { return _wrapped.IsSkeletonVisible; } }
            public bool IsContentVisible { get { return _wrapped.IsContentVisible; } }
            public bool IsNoContentVisible { get { return _wrapped.IsNoContentVisible; } }
            public bool IsErrorVisible { get { return _wrapped.IsErrorVisible; } }

            public DiagnosticState(ILoadingState wrapped) {
                _wrapped = wrapped;
            }

            /// <summary>
            /// Applies the transition to the wrapped state and returns the result inside a new
            /// DiagnosticState.
            /// </summary>
            private ILoadingState LogTransition(Func<ILoadingState, ILoadingState> transitionFunc,
                                                string transitionName) {
                var inStateName = GetStateName(_wrapped);
                var retVal = transitionFunc(_wrapped);
                var outStateName = GetStateName(retVal);
                return new DiagnosticState(retVal);
            }

            private string GetStateName(ILoadingState state) {
                return state.GetType().Name;
            }

            public ILoadingState DiskStarted() {
                return LogTransition(l => l.DiskStarted(), nameof(DiskStarted));
            }

            public ILoadingState DiskFinishedWithContent() {
                return LogTransition(l => l.DiskFinishedWithContent(), nameof(DiskFinishedWithContent));
            }

            public ILoadingState DiskFinishedZeroContent() {
                return LogTransition(l => l.DiskFinishedZeroContent(), nameof(DiskFinishedZeroContent));
            }

            public ILoadingState NetworkStarted() {
                return LogTransition(l => l.NetworkStarted(), nameof(NetworkStarted));
            }

            public ILoadingState NetworkFinished() {
                return LogTransition(l => l.NetworkFinished(), nameof(NetworkFinished));
            }

            public ILoadingState NetworkErrored() {
                return LogTransition(l => l.NetworkErrored(), nameof(NetworkErrored));
            }
        }

        /// <summary>
        /// The initial state. Start events are ignored. Disk content goes straight to content. An
        /// empty disk keeps the skeleton (CharmSkeletonState) because the network may still deliver
        /// data. A network finish before the disk result moves to DownSkeletonState.
        /// </summary>
        private class UpSkeletonState : ILoadingState {
            public bool IsSkeletonVisible { get { return true; } }
            public bool IsContentVisible { get { return false; } }
            public bool IsNoContentVisible { get { return false; } }
            public bool IsErrorVisible { get { return false; } }

            public ILoadingState DiskStarted() {
                return this;
            }

            public ILoadingState DiskFinishedWithContent() {
                return new ContentState();
            }

            public ILoadingState DiskFinishedZeroContent() {
                return new CharmSkeletonState();
            }

            public ILoadingState NetworkStarted() {
                return this;
            }

            public ILoadingState NetworkFinished() {
                return new DownSkeletonState();
            }

            public ILoadingState NetworkErrored() {
                return new NetworkErrorState();
            }
        }

        /// <summary>
        /// The network is done and the disk result is still pending. That result alone decides
        /// between content and the empty view, and further network starts and finishes are ignored.
        /// </summary>
        private class DownSkeletonState : ILoadingState {
            public bool IsSkeletonVisible { get { return true; } }
            public bool IsContentVisible { get { return false; } }
            public bool IsNoContentVisible { get { return false; } }
            public bool IsErrorVisible { get { return false; } }

            public ILoadingState DiskStarted() {
                return this;
            }

            public ILoadingState DiskFinishedWithContent() {
                return new ContentState();
            }

            public ILoadingState DiskFinishedZeroContent() {
                return new NoContentState();
            }

            public ILoadingState NetworkStarted() {
                return this;
            }

            public ILoadingState NetworkFinished() {
                return this;
            }

            public ILoadingState NetworkErrored() {
                return new NetworkErrorState();
            }
        }

        /// <summary>
        /// The disk found nothing and the network is still pending. A network finish means the
        /// empty view, a disk restart moves to DownSkeletonState, and disk content still wins.
        /// </summary>
        private class CharmSkeletonState : ILoadingState {
            public bool IsSkeletonVisible { get { return true; } }
            public bool IsContentVisible { get { return false; } }
            public bool IsNoContentVisible { get { return false; } }
            public bool IsErrorVisible { get { return false; } }

            public ILoadingState DiskStarted() {
                return new DownSkeletonState();
            }

            public ILoadingState DiskFinishedWithContent() {
                return new ContentState();
            }

            public ILoadingState DiskFinishedZeroContent() {
                return this;
            }

            public ILoadingState NetworkStarted() {
                return this;
            }

            public ILoadingState NetworkFinished() {
                return new NoContentState();
            }

            public ILoadingState NetworkErrored() {
                return new NetworkErrorState();
            }
        }

        /// <summary>
        /// Content stays shown for every event except a disk reload that finds nothing. Network
        /// errors are ignored so existing data is not hidden behind an error view.
        /// </summary>
        private class ContentState : ILoadingState {
            public bool IsSkeletonVisible { get { return false; } }
            public bool IsContentVisible { get { return true; } }
            public bool IsNoContentVisible { get { return false; } }
            public bool IsErrorVisible { get { return false; } }

            public ILoadingState DiskStarted() {
                return this;
            }

            public ILoadingState DiskFinishedWithContent() {
                return this;
            }

            public ILoadingState DiskFinishedZeroContent() {
                return new NoContentState();
            }

            public ILoadingState NetworkStarted() {
                return this;
            }

            public ILoadingState NetworkFinished() {
                return this;
            }

            public ILoadingState NetworkErrored() {
                return this;
            }
        }

        /// <summary>
        /// A new network load shows the skeleton again as CharmSkeletonState, and a disk reload
        /// shows it as DownSkeletonState. A network error replaces the empty view.
        /// </summary>
        private class NoContentState : ILoadingState {
            public bool IsSkeletonVisible { get { return false; } }
            public bool IsContentVisible { get { return false; } }
            public bool IsNoContentVisible { get { return true; } }
            public bool IsErrorVisible { get { return false; } }

            public ILoadingState DiskStarted() {
                return new DownSkeletonState();
            }

            public ILoadingState DiskFinishedWithContent() {
                return new ContentState();
            }

            public ILoadingState DiskFinishedZeroContent() {
                return this;
            }

            public ILoadingState NetworkStarted() {
                return new CharmSkeletonState();
            }

            public ILoadingState NetworkFinished() {
                return this;
            }

            public ILoadingState NetworkErrored() {
                return new NetworkErrorState();
            }
        }

        /// <summary>
        /// Exits as NoContentState does: a disk reload or disk content, or a new network load.
        /// Repeated errors, empty disk results and network finishes keep the error shown.
        /// </summary>
        private class NetworkErrorState : ILoadingState {
            public bool IsSkeletonVisible { get { return false; } }
            public bool IsContentVisible { get { return false; } }
            public bool IsNoContentVisible { get { return false; } }
            public bool IsErrorVisible { get { return true; } }

            public ILoadingState DiskStarted() {
                return new DownSkeletonState();
            }

            public ILoadingState DiskFinishedWithContent() {
                return new ContentState();
            }

            public ILoadingState DiskFinishedZeroContent() {
                return this;
            }

            public ILoadingState NetworkStarted() {
                return new CharmSkeletonState();
            }

            public ILoadingState NetworkFinished() {
                return this;
            }

            public ILoadingState NetworkErrored() {
                return this;
            }
        }

        /// <summary>
        /// Copying the delegate to a local first means a subscriber removed between the null check
        /// and the call cannot cause a null invocation.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
            var handler = PropertyChanged;
            if (handler != null) { handler(this, eventArgs); }
        }
    }

}
