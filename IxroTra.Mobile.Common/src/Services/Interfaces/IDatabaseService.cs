namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Threading.Tasks;

    /// <summary>
    /// Deinfes the interface for database services to be implemented.
    /// </summary>
    public interface IDatabaseService
    {
        /// <summary>
        /// Ensures the database is created.
        /// </summary>
        /// <returns>A boolean indicating whether or not it was created.</returns>
        bool EnsureDatabaseCreated();

        /// <summary>
        /// Ensures the database exists on disk.
        /// </summary>
        /// <returns>A boolean indicating whether or not the database exists.</returns>
        bool EnsureDatabaseExists();

        /// <summary>
        /// Deletes the database
        /// </summary>
        /// <returns>Awaitable boolean indicating if it was deleted or not.</returns>
        Task<bool> EnsureDatabaseDeleted();
    }
}
