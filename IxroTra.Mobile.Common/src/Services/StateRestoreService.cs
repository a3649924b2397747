/*
 * Carries app state across a relaunch. Values given to SaveData build up in memory, and
 * StoreSavedData writes them as JSON to a file in a temp subfolder. On the next launch, Initialize
 * reads that file into a separate dictionary that GetSavedStateData serves, then deletes it.
 * Initialize also takes the last URL and the restore flag from app settings and clears them there.
 * All of this state lives in static fields, so every instance shares it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using IxroTra.Mobile.Common.Settings;
using IxroTra.Mobile.Common.Services.Interfaces;
using Viewpoint.Mobile.Storage;

namespace IxroTra.Mobile.Common.Services
{
    public class StateRestoreService : IStateRestoreService
    {
        private const string StateRestoreFileName = "StateRestoreFile";

        private IAppSettingService _appSettingService;
        private ITempFolderService _tempFolderService;
        private IFileSystem _fileSystemService;

        /// <summary>
        /// Values from the previous run, replaced only by LoadSavedData. SaveData never writes
        /// here, so a value saved now can't be read back until a later Initialize.
        /// </summary>
        private static Dictionary<string, object> _previousData = new Dictionary<string, object>();
        private static string _previousUrl = string.Empty;
        private static bool _shouldRestoreState = false;
        /// <summary>
        /// Values collected for the next run and written out by StoreSavedData.
        /// </summary>
        private static Dictionary<string, object> _newData = new Dictionary<string, object>();

        public bool ShouldRestoreState
        {
            get
            {
                return _shouldRestoreState;
            }

            // Changes only the in-memory flag. Unlike LastStateRestoreUrl, nothing is written to
            // app settings.
            set
            {
                _shouldRestoreState = value;
            }
        }

        public string LastStateRestoreUrl
        {
            get
            {
                return _previousUrl;
            }

            set
            {
                _previousUrl = value;
                // Also persisted, so the next Initialize picks this URL up.
                _appSettingService.PreviousStateUrl = _previousUrl;
            }
        }

        public StateRestoreService(IAppSettingService appSettingService, ITempFolderService tempFolderService, IFileSystem fileSystem)
        {
            _appSettingService = appSettingService;
            _tempFolderService = tempFolderService;
            _fileSystemService = fileSystem;
        }

        public void Initialize()
        {
            // Each setting is read and then cleared, so the URL and flag apply to this launch and
            // not to later ones unless set again.
            _previousUrl = _appSettingService.PreviousStateUrl;
            _appSettingService.PreviousStateUrl = string.Empty;

            _shouldRestoreState = _appSettingService.ShouldRestoreState;
            _appSettingService.ShouldRestoreState = false;

            // The load runs on the thread pool, and Wait blocks until the file has been read, so
            // saved data is ready when Initialize returns. Load failures other than the handled
            // IOException come out of Wait as an AggregateException.
            var task = Task.Run(async () =>
            {
                await LoadSavedData();
            });

            task.Wait();
        }

        /// <summary>
        /// Gets the saved state value.
        /// </summary>
        /// <returns>The saved state.</returns>
        /// <param name="key">Key.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public T GetSavedStateData<T>(string key)
        {
            T result;
            result = default(T);
            // A missing key gives default(T), as does no loaded data.
            if (_previousData != null && _previousData.ContainsKey(key))
            {
                try
                {
                    result = (T)_previousData[key];
                }
                catch (InvalidCastException)
                {
                    // Any other value, such as a JSON integer stored as a long and read back as an
                    // int, an enum or a date, is converted through a JToken.
                    if (_previousData[key] is JObject jObject)
                    {
                        result = jObject.ToObject<T>();
                    }
                    else if (_previousData[key] is JArray jArray)
                    {
                        result = jArray.ToObject<T>();
                    }
                    else if (_previousData[key] != null)
                    {
                        result = JToken.FromObject(_previousData[key]).ToObject<T>();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Saves the state value.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="data">Data.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public void SaveData<T>(string key, T data)
        {
            // A repeated key overwrites the earlier value.
            _newData[key] = data;
        }

        /// <summary>
        /// Stores the saved data to disk
        /// </summary>
        public async Task StoreSavedData()
        {
            var folder = await GetStateRestoreTempFolder();
            // ReplaceExisting drops any earlier file, and the JSON is built once, before the write
            // loop.
            var file = await folder.CreateFileAsync(StateRestoreFileName, CreationCollisionOption.ReplaceExisting);

            var serialized = JsonConvert.SerializeObject(_newData);

            var attempts = 0;
            var retry = false;
            do
            {
                try
                {
                    retry = false;
                    using (var writer = await file.OpenAsync(FileAccess.ReadWrite))
                    {
                        var serializedData = System.Text.Encoding.UTF8.GetBytes(serialized);
                        writer.Write(serializedData, 0, serializedData.Length);
                    }
                }
                catch (Exception)
                {
                    // Any write error is retried: up to three retries after the first try, four
                    // attempts in all. After that, the method returns normally without writing.
                    retry = attempts < 3;
                    attempts++;
                }
            } while (retry);
        }

        private async Task LoadSavedData()
        {
            var stateRestoreFolder = await GetStateRestoreTempFolder();
            var result = await stateRestoreFolder.CheckExistsAsync(StateRestoreFileName);
            // Without a file nothing is loaded and _previousData keeps its contents. Empty file
            // text likewise leaves it unchanged.
            if (result == ExistenceCheckResult.FileExists)
            {
                var attempts = 0;
                var retry = false;
                do
                {
                    try
                    {
                        var file = await stateRestoreFolder.GetFileAsync(StateRestoreFileName);
                        var restoredData = await file.ReadAllTextAsync();
                        if (!string.IsNullOrEmpty(restoredData))
                        {
                            _previousData = JsonConvert.DeserializeObject<Dictionary<string, object>>(restoredData);
                        }

                        // Set before the delete, so an IOException from DeleteAsync gives retry =
                        // false and the data already read is not read again.
                        attempts = 3;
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
            var tempFolder = await _fileSystemService.GetFolderFromPathAsync(_tempFolderService.TempFolderPath);
           
            // The file goes in a "StateRestoration" subfolder of the temp folder, which is created
            // on first use and reused afterwards.
            var stateRestoresTempFolder = await tempFolder.CreateFolderAsync("StateRestoration", CreationCollisionOption.OpenIfExists);

            return stateRestoresTempFolder;
        }
    }
}
