/*
 * Declares a paired upsert and read for one BackendVersion value, both asynchronous with optional
 * cancellation tokens.
 */
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Services.Interfaces
{
  public interface IBackendVersionService
  {
    Task UpsertBackendVersion(BackendVersion version, CancellationToken token = default(CancellationToken));
    Task<BackendVersion> GetBackendVersion(CancellationToken token = default(CancellationToken));
  }
}
