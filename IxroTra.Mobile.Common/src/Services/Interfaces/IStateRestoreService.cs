namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Threading.Tasks;

    /// <summary>
    /// Defines the state restore service interface
    /// </summary>
    public interface IStateRestoreService
    {
        /// <summary>
        /// Initializes the state restore service.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Gets or sets a value indicating whether or not to restore the contents of a stack.
        /// </summary>
        bool ShouldRestoreState { get; set; }

        /// <summary>
        /// Gets or sets the last nav url successfully navigated to.
        /// </summary>
        string LastStateRestoreUrl { get; set; }

        /// <summary>
        /// Saves the data associated with a key during runtime.
        /// </summary>
        /// <typeparam name="T">The type of data to save.</typeparam>
        /// <param name="key">The key to store the data against.</param>
        /// <param name="data">The data to store.</param>
        void SaveData<T>(string key, T data);

        /// <summary>
        /// Gets the data that has previously been saved against this key.
        /// </summary>
        /// <typeparam name="T">The type of data to retrieve.</typeparam>
        /// <param name="key">The key to get data for.</param>
        /// <returns>The data that has previously been saved against this key.</returns>
        T GetSavedStateData<T>(string key);

        /// <summary>
        /// Stores the key/value from 'SaveState' on later app launches.
        /// </summary>
        /// <returns>An awaitable <see cref="Task"/>.</returns>
        Task StoreSavedData();
    }
}
