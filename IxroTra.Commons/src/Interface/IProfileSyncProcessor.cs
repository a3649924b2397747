using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls the signed-in user's profile.
/// </summary>
public interface IProfileSyncProcessor : ISyncProcessor<Profile>
{
}
