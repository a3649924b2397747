/*
 * Contract for reading the device location from a GeolocationRequest, with an optional string
 * callback and cancellation token, and for opening a placemark in a maps app.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Interfaces
{
    public interface IGeoService
    {
        Task<Location> GetLocationAsync(GeolocationRequest request, Action<string> continuationAction = null, CancellationToken token = default);
        Task OpenMapsAsync(Placemark placemark, MapLaunchOptions options);
    }
}
