/*
 * Contract for reading company sites, either all of them as a list or one looked up by its site
 * code.
 */
using IxroTra.Models;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.WorkOrderModule.Services.Interfaces
{
    public interface ICompanySiteService
    {
        Task<List<Site>> GetAllCompanySiteEntities(CancellationToken token = default(CancellationToken));
        Task<Site> GetCompanySite(string siteCode, CancellationToken token = default(CancellationToken));
    }
}
