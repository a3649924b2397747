/*
 * Declares Enterprise storage on IRepository and ISyncableModelRepository plus one read for a
 * single default Enterprise, which needs an explicit token.
 */
using IxroTra.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface IEnterpriseRepository : IRepository<Enterprise>, ISyncableModelRepository<Enterprise>
	{
		Task<Enterprise> GetDefaultEnterprise(CancellationToken token);
    }
}
