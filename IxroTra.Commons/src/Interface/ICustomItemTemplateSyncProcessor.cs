using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls custom item templates.
/// </summary>
public interface ICustomItemTemplateSyncProcessor : ISyncProcessor<CustomItemTemplate>
{
}
