/*
 * Returns the vendors for a given company code.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IVendorService
{
    Task<IEnumerable<Vendor>> GetVendors(string companyCode, CancellationToken token = default);
}
