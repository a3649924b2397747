/*
 * Base class for pushing locally changed records of type T. It makes sure only one push per closed
 * generic type runs at a time. Push claims a static flag under a lock, then StartPushAsync loads
 * the pending records, checks the portal connection and hands the records to the subclass's
 * PushRecordCollection. Every path out of StartPushAsync clears the flag, either through
 * FinishPush, the explicit release after a push, or the catch blocks. Subclasses supply the tag,
 * the record queries and the actual transfer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Sync.Interfaces;
using Unity.Attributes;
using Prism.Events;
using System;
using Viewpoint.Mobile.Telemetry;

namespace IxroTra.Mobile.Common.Sync.Processors
{
    public abstract class GuardedSyncPusher<T> : IPushRecords
    {
        /// <summary>
        /// A static field in a generic class exists once per closed type. Pushers built on the same
        /// T share this lock and flag, while pushers for different T can push at the same time.
        /// </summary>
        private static readonly object PushLock = new object();

        private static bool _isPushing = false;

        /// <summary>
        /// Used to build log prefixes. For example, with MessageTag "TIME",
        /// FormatTaggedMessage("PUSH", "Offline. Push aborted.") returns "[TIME.PUSH] Offline. Push
        /// aborted.".
        /// </summary>
        protected abstract string MessageTag { get; }

        [Dependency]
        public ILogger Logger { get; set; }

        [Dependency]
        public IConnectionService TeamConnectionService { get; set; }

        [Dependency]
        public IEventAggregator EventAggregator { get; set; }

        /// <summary>
        /// A call made while another push holds the flag returns NotAttempted straight away. It
        /// does not wait for or queue behind the running push.
        /// </summary>
        public async Task<PushResult> Push(System.Threading.CancellationToken token)
        {
            if (!TryGetPushLock())
                return CreatePushResult(PushResultType.NotAttempted, FormatTaggedMessage("PUSH", "Push already running. Ignoring new push request."));

            return await StartPushAsync(token);
        }

        /// <summary>
        /// Called only with a non-empty list and after the portal connection check has reported
        /// online.
        /// </summary>
        protected abstract Task<PushResult> PushRecordCollection(List<T> dirtyRecords, System.Threading.CancellationToken token);

        protected PushResult CreatePushResult(PushResultType type, string message)
        {
            return new PushResult() { PushResultType = type, Message = message };
        }

        protected string FormatTaggedMessage(string subTag, string message)
        {
            return "[" + MessageTag + "." + subTag + "] " + message;
        }

        /// <summary>
        /// May return null; CheckedGetRecordsPendingPush turns null into an empty list before
        /// anyone calls Any on it.
        /// </summary>
        protected abstract Task<List<T>> GetRecordsPendingPush(System.Threading.CancellationToken token);
        public abstract Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(System.Threading.CancellationToken token);
        /// <summary>
        /// HasSyncError calls Any on this result without a null check, so implementations must
        /// return a list.
        /// </summary>
        protected abstract Task<List<T>> GetSyncErrorRecords(System.Threading.CancellationToken token);

        private async Task<PushResult> StartPushAsync(System.Threading.CancellationToken token)
        {
            PushResult pushResult = null;

            try
            {
                // Runs inside the try, so an exception here or from the connection check goes to
                // the catch blocks, which release the lock.
                var dirtyEntities = await CheckedGetRecordsPendingPush(token).ConfigureAwait(false);
                if (!dirtyEntities.Any())
                    return FinishPush(PushResultType.NotAttempted, FormatTaggedMessage("PUSH", "No dirty entities to push"));

                // The connection check uses CancellationToken.None, so cancelling the push token
                // does not interrupt it; cancellation is only seen by the record query and the
                // push itself.
                bool onLine = await TeamConnectionService.CheckConnectionForPortal(CancellationToken.None).ConfigureAwait(false);
                if (!onLine)
                    return FinishPush(PushResultType.NotAttempted, FormatTaggedMessage("PUSH", "Offline. Push aborted."));

                pushResult = await PushRecordCollection(dirtyEntities, token);
                // This release covers the normal path. If PushRecordCollection throws, this line
                // is skipped and the catch blocks release through FinishPush instead, so the flag
                // is cleared exactly once.
                ReleasePushLock();
            }
            catch (OperationCanceledException e)
            {
                // Cancellation is turned into a Failed result without logging or telemetry, unlike
                // other exceptions.
                pushResult = FinishPush(PushResultType.Failed, e.Message);
            }
            catch (Exception e)
            {
                LogException(nameof(StartPushAsync), e);
                pushResult = FinishPush(PushResultType.Failed, e.Message);
            }

            return pushResult;
        }

        private async Task<List<T>> CheckedGetRecordsPendingPush(System.Threading.CancellationToken token)
        {
            var pendingRecords = await GetRecordsPendingPush(token);
            // A null from the subclass becomes an empty list, so callers can treat "nothing
            // pending" the same way in both cases.
            return pendingRecords ?? Enumerable.Empty<T>().ToList();
        }

        #region LOCKING

        private bool TryGetPushLock()
        {
            // Holding the lock makes the test and the set one atomic step, so two concurrent
            // callers cannot both see false and both start pushing.
            lock (PushLock)
            {
                if (_isPushing)
                    return false;

                _isPushing = true;
                return true;
            }
        }

        private PushResult FinishPush(PushResultType resultType, string message)
        {
            ReleasePushLock();
            return CreatePushResult(resultType, message);
        }

        private void ReleasePushLock()
        {
            lock (PushLock)
            {
                _isPushing = false;
            }
        }

        protected void LogException(string action, Exception e)
        {
            Logger.Log("Exception fetching remote data: " + e.Message);
            // The exception is sent to telemetry under the given action name with an empty
            // property dictionary.
            Telemetry.TrackException(action, e, new Dictionary<string, string>());
        }

        #endregion LOCKING

        /// <summary>
        /// Does not take the push lock, so it can run while a push is in progress and may see
        /// records that are being pushed.
        /// </summary>
        public async Task<bool> HasPendingPush(System.Threading.CancellationToken token)
        {
            var pendingRecords = await CheckedGetRecordsPendingPush(token);
            return pendingRecords.Any();
        }

        public async Task<bool> HasSyncError(System.Threading.CancellationToken token)
        {
            var failedRecords = await GetSyncErrorRecords(token);
            return failedRecords.Any();
        }
    }
}
