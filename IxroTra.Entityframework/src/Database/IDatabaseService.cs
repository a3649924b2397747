namespace IxroTra.Entityframework.Database;

/// <summary>
/// App-wide create, check and delete of the local database; each call works on a context of its
/// own, so it can be held by singletons such as the app lifecycle service.
/// </summary>
public interface IDatabaseService
{
    /// <summary>
    /// Creates the database file if needed and applies pending migrations; false when that failed.
    /// </summary>
    bool EnsureDatabaseCreated();

    /// <summary>
    /// Deletes the current database file; false when there was nothing to delete or it failed.
    /// </summary>
    Task<bool> EnsureDatabaseDeleted();

    /// <summary>
    /// Tells whether the current database file exists.
    /// </summary>
    bool EnsureDatabaseExists();
}
