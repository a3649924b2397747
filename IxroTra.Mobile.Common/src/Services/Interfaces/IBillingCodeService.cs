/*
 * Declares BillingCode reads: a list by company id, a single code by item identifier, and a
 * description string looked up by rate code and company code.
 */
using IxroTra.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Services.Interfaces
{
  public interface IBillingCodeService
  {
    Task<List<BillingCode>> GetAllBillingCodeForCompanyCode(string companyId, CancellationToken token = default(CancellationToken));
    Task<BillingCode> GetBillingCodeAsync(string itemIdentifier, CancellationToken token = default(CancellationToken));
    Task<string> GetBillingCodeDescriptionAsync(string rateCode, string companyCode, CancellationToken token = default(CancellationToken));
  }
}
