using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls the enterprises the user may work in.
/// </summary>
public interface IEnterpriseSyncProcessor : ISyncProcessor<Enterprise>
{
}
