/*
 * Syncable vendor store, read per company code and filled by upserting remotely fetched vendors.
 */
using IxroTra.Models;
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

public interface IVendorRepository : ISyncableModelRepository<Vendor>
{
    Task<IEnumerable<Vendor>> GetVendors(string companyCode, CancellationToken token = default);
    Task UpsertVendors(IEnumerable<Vendor> remoteVendors, CancellationToken token = default);
} 
