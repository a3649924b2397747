namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Xamarin.Essentials;

    /// <summary>
    /// Defines the interface for services that require GPS services.
    /// </summary>
    public interface IGeoService
    {
        /// <summary>
        /// Asyncronously gets a location using the Xamarin.Essentials geolocation API.
        /// </summary>
        /// <param name="request">The geolocation request.</param>
        /// <param name="continuationAction">An optional continuation action that receives a message.</param>
        /// <param name="token">A flag indicating task cancellation.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task<Location> GetLocationAsync(GeolocationRequest request, Action<string> continuationAction = null, CancellationToken token = default(CancellationToken));

        /// <summary>
        /// Gets address and opens the native maps application with the address.
        /// </summary>
        /// <param name="placemark">The <see cref="Placemark"/> where xamarin holds address information.</param>
        /// <param name="options">For iOS there are a couple items to customize the map based on street and search location</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task OpenMapsAsync(Placemark placemark, MapLaunchOptions options);
    }
}
