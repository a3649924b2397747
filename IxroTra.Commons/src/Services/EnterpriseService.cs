/*
 * Reads enterprises through the enterprise repository and records the default enterprise in app
 * settings and telemetry. Each method links the caller's token with the base service's Token, so
 * either one can cancel the read. Cancellation is caught rather than rethrown, and each method
 * returns its own fallback value instead.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Helpers;
using IxroTra.Models;
using Trimble.Firebase;
using IxroTra.Commons.Models;

namespace IxroTra.Commons.Services
{
    public class EnterpriseService : BaseService, IEnterpriseService
    {
        private readonly IEnterpriseRepository _enterpriseRepository;

        public EnterpriseService(IEnterpriseRepository enterpriseRepository,
            ISyncManager syncManager,
            IAppSettingService appSettingService,
            ILogger logger) : base(syncManager, appSettingService, logger)
        {
            _enterpriseRepository = enterpriseRepository;
        }

        /// <summary>
        /// Cancellation yields null instead of an exception. Exceptions of any other type still
        /// propagate to the caller.
        /// </summary>
        public async Task<Enterprise> GetEnterpriseById(int enterpriseId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                var enterprise = await _enterpriseRepository.Read(enterpriseId, linkedCts.Token).ConfigureAwait(false);
                return enterprise;
            }
            catch (OperationCanceledException)
            {
            }

            return null;
        }

        /// <summary>
        /// Cancellation yields an empty list rather than null, so callers can enumerate the result
        /// without a null check.
        /// </summary>
        public async Task<List<Enterprise>> GetAllEnterprises(CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                var enterprises = await _enterpriseRepository.ReadAll(linkedCts.Token);

                return enterprises;
            }
            catch (OperationCanceledException)
            {
                return new List<Enterprise>();
            }
        }
        /// <summary>
        /// Settings are left unchanged when the repository finds no default and when the read is
        /// cancelled. Id and region are stored before logging and telemetry run, because those
        /// steps read the values back from settings.
        /// </summary>
        public async Task SetDefaultEnterprise(CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                var enterprise = await _enterpriseRepository.GetDefaultEnterprise(linkedCts.Token);
                if (enterprise != null)
                {
                    _appSettingService.CurrentEnterpiseId = enterprise.Id;
                    _appSettingService.CurrentEnterpriseRegion = enterprise.Region;

                    _logger.Log($"CurrentEnterpiseId: {enterprise.Id}; CurrentEnterpriseName: {enterprise.Name}");
                    UserTelemetryService.Current.SetEnterpriseName(enterprise.Name);

                    // These are registered as default parameters so that later crash-analytics
                    // events carry the enterprise id and region. The null-conditional skips this
                    // step when no instance exists.
                    CrashAnalytics.Instance?.SetDefaultEventParameters(TelemetryPropertyLogBuilder.BuildEventParameter("CurrentEnterpiseId", _appSettingService.CurrentEnterpiseId.ToString()));
                    CrashAnalytics.Instance?.SetDefaultEventParameters(TelemetryPropertyLogBuilder.BuildEventParameter("CurrentEnterpriseRegion", _appSettingService.CurrentEnterpriseRegion));
                }
            }
            catch (OperationCanceledException)
            {
            }
        }
    }
}
