/*
 * Declares Vendor storage that extends ISyncableModelRepository alone, with a read by company code
 * that returns an enumerable rather than a list, and a bulk upsert.
 */
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Repositories
{
  public interface IVendorRepository : ISyncableModelRepository<Vendor>
  {
    Task<IEnumerable<Vendor>> GetVendors(string companyCode, CancellationToken token = default(CancellationToken));
    Task UpsertVendors(IEnumerable<Vendor> remoteVendors, CancellationToken token = default(CancellationToken));
  }
}
