using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls customers.
/// </summary>
public interface ICustomerSyncProcessor : ISyncProcessor<Customer>
{
}
