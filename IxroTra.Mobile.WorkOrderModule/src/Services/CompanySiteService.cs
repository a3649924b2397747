using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;

namespace IxroTra.Mobile.WorkOrderModule.Services
{
    /// <summary>
    /// Site (aka Location) Service.
    /// </summary>
    public class CompanySiteService : BaseService, ICompanySiteService
    {
        /// <summary>
        /// Gets or sets the Company Site Respository.
        /// </summary>
        /// <value>The Company Site Respository.</value>
        [Dependency]
        public ICompanySiteRespository CompanySiteRespository { get; set; }


        /// <summary>
        ///  Getting list of Company Site entity..
        /// </summary>
        /// <param name="token"> Cancellation Token object.</param>
        /// <returns> Task containing list of Sites</returns>
        public async Task<List<Site>> GetAllCompanySiteEntities(CancellationToken token = default(CancellationToken))
        {
            // Linking to the service-wide token lets either the caller's token or the service's
            // own token cancel the read.
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, BaseService.Token))
            {
                try
                {
                    // Reads only sites of the current company code, so the result depends on which
                    // company is active when called.
                    return await CompanySiteRespository.GetAllSiteAsync(AppSettingService.CurrentCompanyCode, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException e)
                {
                    Logger.Log("Error in fetching Site \n Message: " + e.Message);
                    return new List<Site>();
                }
            }
        }

        /// <summary>
        /// Getting the particular Company Site entity.
        /// </summary>
        /// <param name="siteCode">Grabs the site entity based on the given site code</param>
        /// <param name="token"> Cancellation Token object.</param>
        /// <returns> Task containing the Site</returns>
        public async Task<Site> GetCompanySite(string siteCode, CancellationToken token = default(CancellationToken))
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, BaseService.Token))
            {
                try
                {
                    // Looks up by site code alone, without the company code used by the list call.
                    return await CompanySiteRespository.Read(siteCode, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException e)
                {
                    Logger.Log("Error in fetching Site \n Message: " + e.Message);
                    return new Site();
                }
            }
        }
    }
}
