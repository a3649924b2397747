using System.Globalization;
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace IxroTra.Host;

/// <summary>
/// This machine's implementations of the MAUI Essentials services the app uses. MAUI's net10.0
/// build is a reference build whose Essentials throw; each service here is installed through the
/// hook MAUI keeps for its own tests (the internal SetDefault / SetCurrent of the Essentials
/// class), and the dispatcher through DispatcherProvider.SetCurrent.
/// </summary>
public static class HeadlessEssentials
{
    private static bool _dispatcherInstalled;

    /// <summary>
    /// Installs the services, keeping the app's files (preferences, database, documents) under
    /// <paramref name="dataDirectory"/>. Installing again replaces them (a new start on another folder).
    /// </summary>
    public static void Install(string dataDirectory, bool online = true)
    {
        Directory.CreateDirectory(dataDirectory);
        var fileSystem = new HeadlessFileSystem(dataDirectory);
        Set(typeof(FileSystem), "SetCurrent", fileSystem);
        Set(typeof(Preferences), "SetDefault", new HeadlessPreferences(Path.Combine(dataDirectory, "preferences")));
        Set(typeof(SecureStorage), "SetDefault", new HeadlessSecureStorage(Path.Combine(dataDirectory, "preferences")));
        Set(typeof(Connectivity), "SetCurrent", new HeadlessConnectivity(online));
        Set(typeof(DeviceInfo), "SetCurrent", new HeadlessDeviceInfo());
        Set(typeof(DeviceDisplay), "SetCurrent", new HeadlessDeviceDisplay());
        Set(typeof(AppInfo), "SetCurrent", new HeadlessAppInfo());
        FilePickerStandIn.Install(); MediaPickerStandIn.Install();
        Set(typeof(Geolocation), "SetDefault", new LocationStandIn());
        Set(typeof(Launcher), "SetDefault", new LauncherStandIn());
        Set(typeof(Browser), "SetDefault", new LauncherStandIn());
        Set(typeof(Share), "SetDefault", new ShareStandIn(Path.Combine(dataDirectory, "shared")));

        if (!_dispatcherInstalled)
        {
            DispatcherProvider.SetCurrent(new InlineDispatcherProvider());
            _dispatcherInstalled = true;
        }
    }

    private static void Set(Type essentials, string hook, object implementation)
    {
        var method = essentials.GetMethod(hook, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                     ?? throw new MissingMethodException(essentials.FullName, hook);
        method.Invoke(null, new[] { implementation });
    }
}

/// <summary>The app's folders under the data folder: app data, and cache beside it.</summary>
internal sealed class HeadlessFileSystem : IFileSystem
{
    public HeadlessFileSystem(string dataDirectory)
    {
        AppDataDirectory = Path.Combine(dataDirectory, "appdata");
        CacheDirectory = Path.Combine(dataDirectory, "cache");
        Directory.CreateDirectory(AppDataDirectory);
        Directory.CreateDirectory(CacheDirectory);
    }

    public string CacheDirectory { get; }

    public string AppDataDirectory { get; }

    // Files the app ships with are looked for beside the program.
    public Task<Stream> OpenAppPackageFileAsync(string filename) =>
        Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));

    public Task<bool> AppPackageFileExistsAsync(string filename) =>
        Task.FromResult(File.Exists(Path.Combine(AppContext.BaseDirectory, filename)));
}

/// <summary>
/// Preferences kept in one JSON file per shared name (values as invariant text), so they outlive
/// the process as they do on a phone.
/// </summary>
internal class HeadlessPreferences : IPreferences
{
    private readonly string _folder;
    private readonly object _lock = new();

    public HeadlessPreferences(string folder)
    {
        _folder = folder;
        Directory.CreateDirectory(folder);
    }

    protected virtual string FileName(string sharedName) =>
        Path.Combine(_folder, (string.IsNullOrEmpty(sharedName) ? "default" : sharedName) + ".json");

    protected Dictionary<string, string> Load(string sharedName)
    {
        var file = FileName(sharedName);
        return File.Exists(file)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) ?? new()
            : new();
    }

    protected void Save(string sharedName, Dictionary<string, string> values)
    {
        Directory.CreateDirectory(_folder);
        File.WriteAllText(FileName(sharedName), JsonSerializer.Serialize(values));
    }

    public bool ContainsKey(string key, string sharedName = null)
    {
        lock (_lock) return Load(sharedName).ContainsKey(key);
    }

    public void Remove(string key, string sharedName = null)
    {
        lock (_lock)
        {
            var values = Load(sharedName);
            if (values.Remove(key)) Save(sharedName, values);
        }
    }

    public void Clear(string sharedName = null)
    {
        lock (_lock) Save(sharedName, new());
    }

    public void Set<T>(string key, T value, string sharedName = null)
    {
        lock (_lock)
        {
            var values = Load(sharedName);
            if (value is null)
            {
                values.Remove(key);
            }
            else
            {
                values[key] = value switch
                {
                    DateTime dateTime => dateTime.ToBinary().ToString(CultureInfo.InvariantCulture),
                    DateTimeOffset offset => offset.ToString("O", CultureInfo.InvariantCulture),
                    IFormattable formattable => formattable.ToString(null, CultureInfo.InvariantCulture),
                    _ => value.ToString(),
                };
            }

            Save(sharedName, values);
        }
    }

    public T Get<T>(string key, T defaultValue, string sharedName = null)
    {
        string text;
        lock (_lock)
        {
            if (!Load(sharedName).TryGetValue(key, out text)) return defaultValue;
        }

        try
        {
            object value = typeof(T) switch
            {
                var t when t == typeof(string) => text,
                var t when t == typeof(DateTime) => DateTime.FromBinary(long.Parse(text, CultureInfo.InvariantCulture)),
                var t when t == typeof(DateTimeOffset) => DateTimeOffset.Parse(text, CultureInfo.InvariantCulture),
                _ => Convert.ChangeType(text, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T), CultureInfo.InvariantCulture),
            };
            return (T)value;
        }
        catch (FormatException)
        {
            return defaultValue;
        }
    }
}

/// <summary>Secure storage as a preferences file of its own (this machine has no key store).</summary>
internal sealed class HeadlessSecureStorage : ISecureStorage
{
    private readonly HeadlessPreferences _values;

    public HeadlessSecureStorage(string folder) => _values = new HeadlessPreferences(Path.Combine(folder, "secure"));

    public Task<string> GetAsync(string key) => Task.FromResult(_values.Get<string>(key, null));

    public Task SetAsync(string key, string value)
    {
        _values.Set(key, value);
        return Task.CompletedTask;
    }

    public bool Remove(string key)
    {
        var had = _values.ContainsKey(key);
        _values.Remove(key);
        return had;
    }

    public void RemoveAll() => _values.Clear();
}

/// <summary>Online or offline as the host was started; no change events.</summary>
internal sealed class HeadlessConnectivity : IConnectivity
{
    public HeadlessConnectivity(bool online) => NetworkAccess = online ? NetworkAccess.Internet : NetworkAccess.None;

    public IEnumerable<ConnectionProfile> ConnectionProfiles =>
        NetworkAccess == NetworkAccess.Internet ? new[] { ConnectionProfile.Ethernet } : Array.Empty<ConnectionProfile>();

    public NetworkAccess NetworkAccess { get; }

#pragma warning disable CS0067 // never raised: the connection does not change while the host runs
    public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
#pragma warning restore CS0067
}

/// <summary>
/// This machine as a device. The platform is Unknown: there is no platform UI thread here, which
/// is what the app's MainThreadHelper checks before running work inline.
/// </summary>
internal sealed class HeadlessDeviceInfo : IDeviceInfo
{
    public string Model => "Headless";
    public string Manufacturer => Environment.OSVersion.Platform.ToString();
    public string Name => Environment.MachineName;
    public string VersionString => Environment.OSVersion.Version.ToString();
    public Version Version => Environment.OSVersion.Version;
    public DevicePlatform Platform => DevicePlatform.Unknown;
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Virtual;
}

/// <summary>A phone-sized portrait display.</summary>
internal sealed class HeadlessDeviceDisplay : IDeviceDisplay
{
    public bool KeepScreenOn { get; set; }

    public DisplayInfo MainDisplayInfo => new(1080, 2400, 2.75, DisplayOrientation.Portrait, DisplayRotation.Rotation0);

#pragma warning disable CS0067 // never raised: the display does not turn
    public event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged;
#pragma warning restore CS0067
}

/// <summary>The app's name and version (the version of the app's assembly).</summary>
internal sealed class HeadlessAppInfo : IAppInfo
{
    private static readonly Version AppVersion = typeof(IxroTra.App).Assembly.GetName().Version ?? new Version(1, 0);

    public string PackageName => "com.ixrotra.app";
    public string Name => "IxroTra";
    public string VersionString => AppVersion.ToString(3);
    public Version Version => AppVersion;
    public string BuildString => AppVersion.Revision.ToString(CultureInfo.InvariantCulture);
    public void ShowSettingsUI() { }
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Unpackaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
}

/// <summary>
/// Dispatches inline on the calling thread (delayed work after its delay on the thread pool);
/// the host has no UI thread of its own.
/// </summary>
internal sealed class InlineDispatcherProvider : IDispatcherProvider
{
    private static readonly InlineDispatcher Dispatcher = new();

    public IDispatcher GetForCurrentThread() => Dispatcher;

    private sealed class InlineDispatcher : IDispatcher
    {
        public bool IsDispatchRequired => false;

        public bool Dispatch(Action action)
        {
            action();
            return true;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            _ = Task.Delay(delay).ContinueWith(_ => action(), TaskScheduler.Default);
            return true;
        }

        public IDispatcherTimer CreateTimer() => new Timer();
    }

    private sealed class Timer : IDispatcherTimer
    {
        private System.Threading.Timer _timer;

        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => _timer is not null;
        public event EventHandler Tick;

        public void Start()
        {
            Stop();
            _timer = new System.Threading.Timer(_ =>
            {
                if (!IsRepeating) Stop();
                Tick?.Invoke(this, EventArgs.Empty);
            }, null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
        }

        public void Stop()
        {
            _timer?.Dispose();
            _timer = null;
        }
    }
}
