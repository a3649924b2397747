/*
 * Forwards every call to an IPreferences store: Preferences.Default unless the second constructor
 * injects another one. A sharedName names a separate preferences container, and null uses the
 * default container. Get returns defaultValue when the key is absent.
 */
using IxroTra.Commons.Interface;

namespace IxroTra.Services.PlatformServices;

/// <summary>
/// Key/value settings kept by the platform's preferences store (MAUI Preferences).
/// </summary>
public class PreferencesService : IPreferencesService
{
    private readonly IPreferences _preferences;

    public PreferencesService() : this(Preferences.Default)
    {
    }

    public PreferencesService(IPreferences preferences)
    {
        _preferences = preferences;
    }

    public void Clear(string sharedName = null) => _preferences.Clear(sharedName);

    public bool ContainsKey(string key, string sharedName = null) => _preferences.ContainsKey(key, sharedName);

    public T Get<T>(string key, T defaultValue, string sharedName = null) => _preferences.Get(key, defaultValue, sharedName);

    public void Remove(string key, string sharedName = null) => _preferences.Remove(key, sharedName);

    public void Set<T>(string key, T value, string sharedName = null) => _preferences.Set(key, value, sharedName);
}
