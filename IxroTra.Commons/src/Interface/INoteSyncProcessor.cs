using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls, pushes and pulls history of notes.
/// </summary>
public interface INoteSyncProcessor : ISyncProcessor<Note>, IPushRecords, IPullHistoryRecords<Note>
{
}
