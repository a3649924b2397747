/*
 * Keeps a single BackendVersion row in the local database and reads it back. Each call resolves
 * its own IDatabaseContext from the Unity container and disposes it at the end. Database errors
 * are logged and swallowed rather than rethrown.
 */
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Models;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Unity;
using Unity.Attributes;
using Microsoft.EntityFrameworkCore;

namespace IxroTra.Mobile.Common.Repositories
{
    public class BackendVersionRepository : IBackendVersionRepository, ISyncableModelRepository<BackendVersion>
    {
        [Dependency]
        public IUnityContainer UnityContainer { get; set; }

        [Dependency]
        public ILogger Logger { get; set; }

        public async Task UpsertBackendVersion(BackendVersion version, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var versions = await context.Version.AsNoTracking().ToListAsync();
                    // Deleting every existing row before adding keeps the table at one row, which
                    // GetBackendVersion's SingleOrDefaultAsync depends on.
                    context.Version.RemoveRange(versions);
                    await context.Version.AddAsync(version);
                    await context.SaveChangesAsync();
                }
                catch (Exception e)
                {
                    // On failure the caller still sees a completed task and cannot tell whether
                    // the save happened.
                    Logger.Log(e.Message);
                }
            }
        }

        public async Task<BackendVersion> GetBackendVersion(CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    // An empty table gives null, and more than one row throws, which the catch
                    // turns into null.
                    return await context.Version.AsNoTracking().SingleOrDefaultAsync();
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                    return null;
                }
            }
        }
    }
}
