/*
 * Carries page state across an app restart. Values passed to SaveData collect in a dictionary, and
 * StoreSavedData writes them as JSON to a file in a StateRestoration subfolder of the temp folder.
 * At startup, Initialize reads the restore flag and URL from app settings and clears them. It then
 * loads that file into a second dictionary and deletes it, and GetSavedStateData reads from that
 * dictionary. All fields are static, so every instance shares one state, and Initialize must run
 * before saved data is read.
 */
using IxroTra.Commons.Interface;
using Viewpoint.Mobile.MAUI.Storage;
using IFileSystem = Viewpoint.Mobile.MAUI.Storage.IFileSystem;

namespace IxroTra.Commons.Services;

public class StateRestoreService : IStateRestoreService
{
  private const string StateRestoreFileName = "StateRestoreFile";

  private readonly IAppSettingService _appSettingService;
  private readonly IFileSystem _fileSystemViewPoint;
  private readonly ITempFolderService _tempFolderService;
  private static bool _shouldRestoreState = false;
  private static string _previousUrl = string.Empty;
  private static Dictionary<string, object> _previousData = new Dictionary<string, object>();
  private static Dictionary<string, object> _newData = new Dictionary<string, object>();

  public bool ShouldRestoreState
  {
    get => _shouldRestoreState;
    set => _shouldRestoreState = value;
  }

  public string LastStateRestoreUrl
  {
    get => _previousUrl;

    set
    {
      _previousUrl = value;
      // Also stored in app settings so that the URL outlives the process, where Initialize reads
      // it back and clears it.
      _appSettingService.PreviousStateUrl = _previousUrl;
    }
  }

  public StateRestoreService(IAppSettingService appSettingService, IFileSystem fileSystemViewPoint, ITempFolderService tempFolderService)
  {
    _appSettingService = appSettingService;
    _fileSystemViewPoint = fileSystemViewPoint;
    _tempFolderService = tempFolderService;
  }

  public T? GetSavedStateData<T>(string key)
  {
    T? savedData = default;

    // A missing key, or a null dictionary from a file holding JSON null, yields default(T).
    if (_previousData != null && _previousData.ContainsKey(key))
    {
      // _previousData[key] as T здесь не работает, т.к. важно, чтобы работала десериализация в json, даже если тип не тот
      try
      {
        savedData = (T)_previousData[key];
      }
      catch (InvalidCastException)
      {
        // After a JSON round trip, objects and arrays come back as JObject or JArray and must be
        // converted to T; other values (numbers, dates, enums) are converted through a JToken.
        if (_previousData[key] is Newtonsoft.Json.Linq.JObject jObject) //был объект
        {
          savedData = jObject.ToObject<T>();
        }
        else if (_previousData[key] is Newtonsoft.Json.Linq.JArray jArray) // был массив
        {
          savedData = jArray.ToObject<T>();
        }
        else if (_previousData[key] != null)
        {
          // Example: an int saved as 5 is read back by Json.NET as a boxed long, so the direct
          // cast throws, and this path converts it back to int 5.
          savedData = Newtonsoft.Json.Linq.JToken.FromObject(_previousData[key]).ToObject<T>();
        }
      }
    }

    return savedData;
  }

  public void Initialize()
  {
    _previousUrl = _appSettingService.PreviousStateUrl;
    // Cleared right after reading, so a saved URL and flag apply to one launch only.
    _appSettingService.PreviousStateUrl = string.Empty;

    _shouldRestoreState = _appSettingService.ShouldRestoreState;
    _appSettingService.ShouldRestoreState = false;

    // Task.Run keeps the load's continuations off the caller's synchronization context, so the
    // blocking Wait does not wait on the thread it holds.
    var task = Task.Run(async () => await LoadSavedData());

    // Wait blocks until the whole load has finished.
    task.Wait();
  }

  public void SaveData<T>(string key, T data)
  {
    // A repeated key overwrites the earlier value, and the object is kept by reference until
    // StoreSavedData serializes it.
    _newData[key] = data;
  }

  public async Task StoreSavedData()
  {
    IFolder stateRestoreFolder = await GetStateRestoreTempFolder();
    // ReplaceExisting discards any earlier file, so only the latest snapshot is written.
    var file = await stateRestoreFolder.CreateFileAsync(StateRestoreFileName, CreationCollisionOption.ReplaceExisting);
    var serialized = Newtonsoft.Json.JsonConvert.SerializeObject(_newData);

    // Any exception is retried: failures at attempts 0, 1 and 2 retry and a failure at attempts 3
    // stops, so there are four tries at most, and the last failure is dropped silently.
    var attempts = 0;
    bool retry = false;
    do
    {
      try
      {
        retry = false;

        using var stream = await file.OpenAsync(FileAccess.ReadWrite);
        var encoding = System.Text.Encoding.UTF8.GetBytes(serialized);
        stream.Write(encoding, 0, encoding.Length);
      }
      catch (Exception)
      {
        retry = attempts < 3;
        attempts++;
      }
    } while (retry);
  }

  private async Task LoadSavedData()
  {
    IFolder stateRestoreFolder = await GetStateRestoreTempFolder();
    if (await stateRestoreFolder.CheckExistsAsync(StateRestoreFileName) == ExistenceCheckResult.FileExists)
    {
      var attempts = 0;
      bool retry = false;
      do
      {
        try
        {
          var file = await stateRestoreFolder.GetFileAsync(StateRestoreFileName);

          string serialized = await file.ReadAllTextAsync();
          if (!string.IsNullOrEmpty(serialized))
          {
            // Replaced only when the file has text; otherwise the dictionary keeps what it held
            // before, an empty one at startup.
            _previousData = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(serialized);
          }

          attempts = 3; //break retry
          // The file is deleted after reading so that saved state is restored only once.
          await file.DeleteAsync();
        }
        catch (IOException)
        {
          retry = attempts < 3;
          attempts++;
        }
      } while (retry);
    }
  }

  private async Task<IFolder> GetStateRestoreTempFolder()
  {
    var tempFolder = await _fileSystemViewPoint.GetFolderFromPathAsync(_tempFolderService.TempFolderPath);
    // OpenIfExists creates the StateRestoration subfolder on first use and reuses it afterwards.
    return await tempFolder?.CreateFolderAsync("StateRestoration", CreationCollisionOption.OpenIfExists);
  }
}
