using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls technicians.
/// </summary>
public interface ITechnicianSyncProcessor : ISyncProcessor<Technician>
{
}
