namespace IxroTra.Commons.Interface;

/// <summary>
/// Service to handle state restoration in the event the app goes to sleep
/// on Android while users are using the camera, photo, or file picker applications
/// </summary>
public interface IStateRestoreService
{
    /// <summary>
    /// Initializes the service
    /// </summary>
    void Initialize();

    /// <summary>
    /// Gets or sets the bool value of whether the app should restore its state
    /// </summary>
    bool ShouldRestoreState { get; set; }

    /// <summary>
    /// Gets or sets the last state restore url
    /// </summary>
    string LastStateRestoreUrl { get; set; }

    /// <summary>
    /// Saves the data
    /// </summary>
    /// <param name="key">The key to store the data under</param>
    /// <param name="data">The value to store</param>
    void SaveData<T>(string key, T data);

    /// <summary>
    /// Returns the data with the given key
    /// </summary>
    /// <param name="key">The key</param>
    /// <returns>The data</returns>
    T GetSavedStateData<T>(string key);

    /// <summary>
    /// Stores the pending data
    /// </summary>
    Task StoreSavedData();
}
