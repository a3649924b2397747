/*
 * Reads company sites through the repository, scoping the list to the current company code from
 * app settings. Each call links the caller's token with the inherited Token, so either can cancel
 * the read. A cancellation is logged and turned into an empty or default result instead of being
 * thrown.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Services;
using IxroTra.Models;
using IxroTra.Services.Modules.Workorder;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.WorkOrderModule.Services
{
    public class CompanySiteService : BaseService, ICompanySiteService
    {
        readonly ICompanySiteRespository _companySiteRespository;

        public CompanySiteService(ICompanySiteRespository companySiteRespository, ISyncManager syncManager, IAppSettingService appSettingService, ILogger logger) : base(syncManager, appSettingService, logger)
        {
            _companySiteRespository = companySiteRespository;
        }
        public async Task<List<Site>> GetAllCompanySiteEntities(CancellationToken token = default)
        {
            using CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            // Only OperationCanceledException is caught, so other repository exceptions reach the
            // caller.
            try
            {
                // The company code is read when the call is made, so a changed setting affects the
                // next call.
                return await _companySiteRespository.GetAllSiteAsync(_appSettingService.CurrentCompanyCode, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                _logger.Log("Error in fetching Site \n Message: " + e.Message);
                // An empty list means callers cannot tell a cancellation from a company with no
                // sites.
                return [];
            }
        }
        public async Task<Site> GetCompanySite(string siteCode, CancellationToken token = default)
        {
            using CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await _companySiteRespository.Read(siteCode, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                _logger.Log("Error in fetching Site \n Message: " + e.Message);
                // Returns a new default Site rather than null.
                return new Site();
            }
        }
    }
}
