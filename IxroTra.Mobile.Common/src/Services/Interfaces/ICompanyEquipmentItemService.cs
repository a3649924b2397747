/*
 * Declares one asynchronous read that returns CompanyEquipmentItem values for a company code, with
 * an optional cancellation token.
 */
using IxroTra.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Services.Interfaces
{
  public interface ICompanyEquipmentItemService
  {
    Task<IEnumerable<CompanyEquipmentItem>> GetCompanyEquipmentItemsAsync(string companyCode, CancellationToken token = default(CancellationToken));
  }
}
