/*
 * Base for services, giving each subclass injected sync, settings and logging services. All
 * subclasses share one static cancellation source whose token can be cancelled and replaced
 * together.
 */
using System.Threading;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Settings;
using IxroTra.Mobile.Common.Sync.Interfaces;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Services
{
    public abstract class BaseService : IServiceBase
    {
        private static CancellationTokenSource _cts = new CancellationTokenSource();

        protected static CancellationToken Token => _cts.Token;

        /// <summary>
        /// Cancels every token handed out so far and then installs a fresh source; work started
        /// later must read Token again to get the new, uncancelled one.
        /// </summary>
        public void CancelAllTasks()
        {
            _cts?.Cancel();
            _cts?.Dispose();
            _cts = new CancellationTokenSource();
        }

        [Dependency]
        public ISyncManager SyncManager { get; set; }

        [Dependency]
        public IAppSettingService AppSettingService { get; set; }

        [Dependency]
        public ILogger Logger { get; set; }
    }
}
