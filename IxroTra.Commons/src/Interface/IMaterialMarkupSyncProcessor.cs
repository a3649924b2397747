using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls material markups.
/// </summary>
public interface IMaterialMarkupSyncProcessor : ISyncProcessor<MaterialMarkup>
{
}
