using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls vendors.
/// </summary>
public interface IVendorSyncProcessor : ISyncProcessor<Vendor>
{
}
