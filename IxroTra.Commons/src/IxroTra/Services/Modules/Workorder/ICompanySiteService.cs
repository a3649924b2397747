/*
 * Declares asynchronous lookups of Site records, either all of them or a single one by its site
 * code string.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Models;

namespace IxroTra.Services.Modules.Workorder
{
    public interface ICompanySiteService
    {
        Task<List<Site>> GetAllCompanySiteEntities(CancellationToken token = default);
        Task<Site> GetCompanySite(string siteCode, CancellationToken token = default);
    }
}
