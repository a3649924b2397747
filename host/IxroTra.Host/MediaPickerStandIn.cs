using System.Reflection;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;

namespace IxroTra.Host;

/// <summary>
/// Stands in for the phone's camera and photo library (MAUI MediaPicker.Default, whose reference
/// build throws): a capture or pick hands over the file the user or a test names, as the file
/// picker stand-in takes it (<see cref="FilePickerStandIn.NextFile"/> or IXROTRA_PICK_FILE);
/// nothing named is a cancelled capture (null).
/// </summary>
public sealed class MediaPickerStandIn : IMediaPicker
{
    /// <summary>Installs the stand-in through MAUI's own MediaPicker.SetDefault hook.</summary>
    public static void Install() =>
        typeof(MediaPicker).GetMethod("SetDefault", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)!
            .Invoke(null, new object[] { new MediaPickerStandIn() });

    public bool IsCaptureSupported => true;

    public Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null) => One();

    public Task<FileResult> PickPhotoAsync(MediaPickerOptions options = null) => One();

    public Task<List<FileResult>> PickPhotosAsync(MediaPickerOptions options = null) => Task.FromResult(FilePickerStandIn.TakeNamedFiles());

    public Task<FileResult> CaptureVideoAsync(MediaPickerOptions options = null) => One();

    public Task<FileResult> PickVideoAsync(MediaPickerOptions options = null) => One();

    public Task<List<FileResult>> PickVideosAsync(MediaPickerOptions options = null) => Task.FromResult(FilePickerStandIn.TakeNamedFiles());

    private static Task<FileResult> One() => Task.FromResult(FilePickerStandIn.TakeNamedFiles().FirstOrDefault());
}
