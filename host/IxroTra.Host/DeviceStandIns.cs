using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Handlers;

namespace IxroTra.Host;

/// <summary>
/// Stands in for the phone's location service (MAUI Geolocation.Default, whose reference build
/// throws): it reports the location the user or a test names (<see cref="Current"/>, or
/// IXROTRA_LOCATION as "latitude,longitude"); with none named there is no fix (null), as on a
/// phone without one.
/// </summary>
public sealed class LocationStandIn : IGeolocation
{
    public static Location Current { get; set; } = Parse(Environment.GetEnvironmentVariable("IXROTRA_LOCATION"));

    public bool IsListeningForeground => false;
    public bool IsEnabled => Current is not null;
    public event EventHandler<GeolocationLocationChangedEventArgs> LocationChanged { add { } remove { } }
    public event EventHandler<GeolocationListeningFailedEventArgs> ListeningFailed { add { } remove { } }
    public Task<Location> GetLastKnownLocationAsync() => Task.FromResult(Current);
    public Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken) => Task.FromResult(Current);
    public Task<bool> StartListeningForegroundAsync(GeolocationListeningRequest request) => Task.FromResult(false);
    public void StopListeningForeground() { }

    private static Location Parse(string text)
    {
        var parts = text?.Split(',');
        return parts?.Length == 2 && double.TryParse(parts[0], System.Globalization.CultureInfo.InvariantCulture, out var latitude)
               && double.TryParse(parts[1], System.Globalization.CultureInfo.InvariantCulture, out var longitude)
            ? new Location(latitude, longitude)
            : null;
    }
}

/// <summary>
/// Stands in for the phone's launcher and browser (MAUI Launcher.Default and Browser.Default, whose
/// reference builds throw): a link the app opens is written to the host's output, where the user can open it.
/// </summary>
public sealed class LauncherStandIn : ILauncher, IBrowser
{
    public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);
    public Task<bool> OpenAsync(Uri uri) { Console.WriteLine("Open: " + uri); return Task.FromResult(true); }
    public Task<bool> OpenAsync(OpenFileRequest request) { Console.WriteLine("Open: " + request?.File?.FullPath); return Task.FromResult(true); }
    public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
    public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options) => OpenAsync(uri);
}

/// <summary>
/// Stands in for the phone's share sheet (MAUI Share.Default, whose reference build throws): what
/// the app shares is copied into <paramref name="folder"/> ("shared" beside the app's data), where
/// the user takes it.
/// </summary>
public sealed class ShareStandIn(string folder) : IShare
{
    public Task RequestAsync(ShareTextRequest request) =>
        File.WriteAllTextAsync(Path.Combine(Directory.CreateDirectory(folder).FullName, "shared.txt"), request.Text ?? request.Uri);

    public Task RequestAsync(ShareFileRequest request) => Copy(request.File);

    public async Task RequestAsync(ShareMultipleFilesRequest request)
    {
        foreach (var file in request.Files) await Copy(file);
    }

    private Task Copy(ShareFile file)
    {
        File.Copy(file.FullPath, Path.Combine(Directory.CreateDirectory(folder).FullName, Path.GetFileName(file.FullPath)), true);
        return Task.CompletedTask;
    }
}

/// <summary>
/// Stands in for the phone's window handler (MAUI's WindowHandler, which has no window here): it
/// gives the window the app's MauiContext, where the window's views find what they find on a phone,
/// such as the animation manager and its ticker that FadeTo and TranslateTo run on. It maps nothing.
/// </summary>
public sealed class WindowHandlerStandIn : ElementHandler<IWindow, object>
{
    public WindowHandlerStandIn(IMauiContext context) : base(new PropertyMapper<IWindow>()) => SetMauiContext(context);

    protected override object CreatePlatformElement() => new();
}
