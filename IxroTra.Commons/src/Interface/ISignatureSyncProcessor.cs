using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pushes signatures.
/// </summary>
public interface ISignatureSyncProcessor : ISyncProcessor<Signature>, IPushRecords
{
}
