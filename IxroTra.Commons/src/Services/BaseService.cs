/*
 * Base for services that hold a sync manager, app settings and a logger, and that share one static
 * cancellation source across every subclass.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using System.Threading;

namespace IxroTra.Commons.Services;
public abstract class BaseService : IServiceBase
{
    public ISyncManager _syncManager { get; set; }
    public IAppSettingService _appSettingService { get; set; }
    public ILogger _logger { get; set; }
    private static CancellationTokenSource _cts = new CancellationTokenSource();
    protected static CancellationToken Token => _cts.Token;
    public BaseService(ISyncManager syncManager, IAppSettingService appSettingService, ILogger logger){
        this._syncManager = syncManager;
        this._appSettingService = appSettingService;
        this._logger = logger;
    }

    /// <summary>
    /// Cancels the shared token for all services at once, then swaps in a fresh source; callers
    /// must re-read Token afterwards, because tokens taken earlier stay cancelled.
    /// </summary>
    public void CancelAllTasks()
    {
        _cts?.Cancel();
        _cts?.Dispose();
        _cts = new CancellationTokenSource();
    }
}
