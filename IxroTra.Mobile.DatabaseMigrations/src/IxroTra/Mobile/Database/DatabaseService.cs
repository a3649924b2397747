/*
 * Exposes creating, deleting and checking the app database as a singleton service. Each call
 * resolves a fresh IDatabaseContext from the Unity container, delegates to it and disposes it at
 * the end of the using block. The context methods already log and return false on their own
 * errors, so the catch blocks here handle failures in resolving or disposing the context.
 */
using System;

using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Mobile.Common.Services.Interfaces.Navigation;
using IxroTra.Mobile.Common.Settings;
using Unity;
using Unity.Attributes;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Database
{
    public class DatabaseService : IDatabaseService
    {
        ILogger _logger;
        IDatabaseContext _databaseContext;

        #region Unity Members

        /// <summary>
        /// Filled by Unity property injection after construction, so it is null inside the
        /// constructor and usable only from the methods.
        /// </summary>
        [Dependency]
        public IUnityContainer UnityContainer { get; set; }

        #endregion

        public DatabaseService(ILogger logger, IAppSettingService appSettingService)
        {
            _logger = logger;
        }

        public bool EnsureDatabaseCreated()
        {
            try
            {
                // The transient registration gives this call its own context and connection,
                // released when the using block ends.
                using (var context = UnityContainer.Resolve<IDatabaseContext>())
                {
                    return context.EnsureDatabaseCreated();
                }
            }
            catch (Exception ex)
            {
                _logger.Log($"Creation of Database Incurred an exception {ex}");
                return false;
            };
        }

        public async Task<bool> EnsureDatabaseDeleted()
        {
            try
            {
                using (var context = UnityContainer.Resolve<IDatabaseContext>())
                {
                    // The task is awaited, so the context stays alive until deletion completes,
                    // and exceptions from the task are caught here.
                    return await context.EnsureDatabaseDeleted();
                }
            }
            catch (Exception ex)
            {
                _logger.Log($"Deletion of Database Incurred an exception {ex}");
                return false;
            };
        }

        public bool EnsureDatabaseExists()
        {
            try
            {
                using (var context = UnityContainer.Resolve<IDatabaseContext>())
                {
                    return context.EnsureDatabaseExists();
                }
            }
            catch (Exception ex)
            {
                _logger.Log($"Validating existence of Database Incurred an exception {ex}");
                return false;
            };
        }
    }
}
