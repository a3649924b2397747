/*
 * Exposes the Android app cache directory as the temp folder and reads it on each access; the
 * photo move yields null and the cleanup completes at once without touching files.
 */
using Android.App;
using IxroTra.Commons.Services;

namespace IxroTra.Services
{
    public class TempFolderService : ITempFolderService
    {
        public string TempFolderPath  => GetTempFolderPath();

        public Task<string?> MovePickedPhotoToTemp(string fileName)
        {
            return Task.FromResult<string?>(null);
        }

        public Task RemoveSentAttachmentCopies()
        {
            return Task.CompletedTask;
        }
        
        private string GetTempFolderPath()
        {
            Java.IO.File baseDir = Application.Context.CacheDir;
            return baseDir.AbsolutePath;
        }
    }
}
