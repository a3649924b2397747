using System.Reflection;
using Microsoft.Maui.Storage;

namespace IxroTra.Host;

/// <summary>
/// Stands in for the phone's file picker (MAUI FilePicker.Default, whose reference build throws):
/// the "picked" file is the one the user or a test names, in <see cref="NextFile"/> or the
/// IXROTRA_PICK_FILE variable (several paths separated by the path separator); nothing named is a
/// cancelled pick (null). A name is used once; the app gets a copy in its cache folder.
/// </summary>
public sealed class FilePickerStandIn : IFilePicker
{
    public static string NextFile { get; set; }

    /// <summary>Installs the stand-in through MAUI's own FilePicker.SetDefault hook.</summary>
    public static void Install() =>
        typeof(FilePicker).GetMethod("SetDefault", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)!
            .Invoke(null, new object[] { new FilePickerStandIn() });

    /// <summary>The named files, taken (the name is cleared); empty when nothing is named.</summary>
    internal static List<FileResult> TakeNamedFiles()
    {
        var named = NextFile ?? Environment.GetEnvironmentVariable("IXROTRA_PICK_FILE");
        NextFile = null;
        Environment.SetEnvironmentVariable("IXROTRA_PICK_FILE", null);
        return string.IsNullOrWhiteSpace(named)
            ? new List<FileResult>()
            : named.Split(Path.PathSeparator, StringSplitOptions.RemoveEmptyEntries).Select(p => new FileResult(CopyToCache(p))).ToList();
    }

    /// <summary>As the phone's pickers do, the app gets a copy in its cache folder (it may delete it).</summary>
    private static string CopyToCache(string path)
    {
        var folder = Path.Combine(FileSystem.CacheDirectory, "picked", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        var copy = Path.Combine(folder, Path.GetFileName(path));
        File.Copy(path, copy);
        return copy;
    }

    public Task<FileResult> PickAsync(PickOptions options = null) => Task.FromResult(TakeNamedFiles().FirstOrDefault());

    public Task<IEnumerable<FileResult>> PickMultipleAsync(PickOptions options = null)
    {
        var files = TakeNamedFiles();
        return Task.FromResult<IEnumerable<FileResult>>(files.Count == 0 ? null : files);
    }
}
