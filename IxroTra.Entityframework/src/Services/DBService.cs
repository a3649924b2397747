/*
 * Runs database creation, deletion and existence checks, each time resolving a fresh
 * IDatabaseContext from a new container scope and delegating to it. Exceptions are logged and
 * turned into false, so callers always get a boolean instead of an exception.
 */
using Prism.Ioc;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;

namespace IxroTra.Entityframework.Services;

public class DBService : IDatabaseService
{
    IContainerProvider _serviceProvider;

    ILogger _logger;

    public DBService(
        ILogger logger,
        IContainerProvider serviceProvider)
    {
        _logger = logger;
        _serviceProvider = serviceProvider;
    }
    public bool EnsureDatabaseCreated()
    {
        try
        {
            // The using declaration keeps the scope, and the context it resolved, alive until the
            // method returns.
            using var scope = _serviceProvider.CreateScope();
            var dbContext = scope.Resolve<IDatabaseContext>();
            return dbContext.EnsureDatabaseCreated();
        }
        catch (Exception ex)
        {
            _logger.Log($"Creation of Database Incurred an exception {ex}");
            return false;
        }
    }

    public async Task<bool> EnsureDatabaseDeleted()
    {
        try
        {
            using var scope = _serviceProvider.CreateScope();
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Awaiting inside the try keeps the scope alive until deletion completes, and lets the
            // catch handle exceptions the task throws.
            return await dbContext.EnsureDatabaseDeleted();
        }
        catch (Exception ex)
        {
            _logger.Log($"Deletion of Database Incurred an exception {ex}");
            return false;
        }
    }

    public bool EnsureDatabaseExists()
    {
        try
        {
            using var scope = _serviceProvider.CreateScope();
            var dbContext = scope.Resolve<IDatabaseContext>();
            return dbContext.EnsureDatabaseExists();
        }
        catch (Exception ex)
        {
            _logger.Log($"Validating existence of Database Incurred an exception {ex}");
            return false;
        }
    }

}
