/*
 * Reads enterprises from the repository and stores the default one in app settings and telemetry.
 * Each call links the caller's token with the service's Token and turns OperationCanceledException
 * into a quiet fallback. That fallback is null for a single read, an empty list for all
 * enterprises, and an early return for SetDefaultEnterprise that leaves the settings untouched.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;
using IxroTra.Models;
using IxroTra.Mobile.Common.Repositories;
using Log = IxroTra.Mobile.Common.Services.Interfaces.ILogger;

namespace IxroTra.Mobile.Common.Services
{
	public class EnterpriseService : BaseService, Interfaces.IEnterpriseService
	{
		[Dependency]
		public IEnterpriseRepository EnterpriseRepository { get; set; }

		public async Task<Enterprise> GetEnterpriseById(int enterpriseId, CancellationToken token = default)
		{
			using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
			{
				try
				{
					Enterprise result = await EnterpriseRepository.Read(enterpriseId, linkedCts.Token).ConfigureAwait(false);
					return result;
				}
				catch (OperationCanceledException)
				{
					// Null is this method's own value only on cancellation; otherwise the
					// repository's result is returned as it is.
					return null;
				}
			}

		}

        public async Task<List<Enterprise>> GetAllEnterprises(CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return await EnterpriseRepository.ReadAll(linkedCts.Token);
                }
                catch (OperationCanceledException)
                {
                    // An empty list here cannot be told apart from a repository that holds no
                    // enterprises.
                    return new List<Enterprise>();
                }
            }

        }

        public async Task SetDefaultEnterprise(CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    var defaultEnterprise = await EnterpriseRepository.GetDefaultEnterprise(linkedCts.Token);
                    // When the repository finds no default enterprise, the current enterprise id
                    // and region keep their previous values and telemetry is not touched.
                    if (defaultEnterprise != null)
                    {
                        AppSettingService.CurrentEnterpiseId = defaultEnterprise.Id;
                        AppSettingService.CurrentEnterpriseRegion = defaultEnterprise.Region;
                        Viewpoint.Mobile.Telemetry.UserTelemetryService.Current.SetEnterpriseName(defaultEnterprise.Name);
                        // The telemetry values are read back from the settings just written, so
                        // these two lines must stay after the assignments above or they would
                        // record the old enterprise.
                        Viewpoint.Mobile.Telemetry.Telemetry.AddAdditionalProperty("CurrentEnterpiseId", AppSettingService.CurrentEnterpiseId.ToString());
                        Viewpoint.Mobile.Telemetry.Telemetry.AddAdditionalProperty("CurrentEnterpriseRegion", AppSettingService.CurrentEnterpriseRegion);
                    }
                }
                catch (OperationCanceledException)
                {
                    // A cancellation partway through can only land before the settings writes,
                    // since those happen after the awaited call completes.
                    return;
                }
            }
        }
    }
}
