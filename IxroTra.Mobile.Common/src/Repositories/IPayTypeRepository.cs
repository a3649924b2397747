/*
 * Declares PayType storage on IRepository and ISyncableModelRepository with a list read by company
 * code and a description lookup.
 */
using IxroTra.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface IPayTypeRepository : IRepository<PayType>, ISyncableModelRepository<PayType>
	{
        Task<List<PayType>> GetAllPayTypesForCompanyCodeAsync(string id, CancellationToken token);
        /// <summary>
        /// Both keys are typed object, so the compiler does not check what callers pass.
        /// </summary>
        Task<string> GetPayTypeDescription(object payTypeCode, object companyCode, CancellationToken token);
    }
}
