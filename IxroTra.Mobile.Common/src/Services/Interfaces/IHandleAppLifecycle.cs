namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Threading.Tasks;

    /// <summary>
    /// An interface for handling the lifecycle events of the app.
    /// </summary>
    public interface IHandleAppLifecycle
    {
        /// <summary>
        /// Called when the app launches.
        /// </summary>
        /// <returns> An awaitable <see cref="Task"/>.</returns>
        Task OnAppLaunch();

        /// <summary>
        /// Called when a user has logged in, but the app has not been put to sleep.
        /// </summary>
        void OnStart();

        /// <summary>
        /// Called when a user has logged in, and before the app is put to sleep.
        /// </summary>
        /// <returns> An awaitable <see cref="Task"/>.</returns>
        Task OnSleep();

        /// <summary>
        /// Called when a user has logged in, and the app comes out of sleep.
        /// </summary>
        void OnResume();

        /// <summary>
        /// Called when the user logs out of the app.
        /// </summary>
        /// <returns> An awaitable <see cref="Task"/>.</returns>
        Task OnLogout();
    }
}
