using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Signature storage with CRUD and the push bookkeeping of signatures taken on the device.
/// </summary>
public interface ISignatureRepository : IRepository<Signature>, ISyncableModelRepository<Signature>
{
}
