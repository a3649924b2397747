using SkiaSharp;
using IxroTra.Interfaces;

namespace IxroTra.Services.PlatformServices;

/// <summary>
/// Re-encodes picked or captured images as JPEG in the cache folder before they are attached.
/// A file that cannot be decoded is passed on unchanged.
/// </summary>
public class MediaService : IMediaService
{
    private const int JpegQuality = 80;

    public List<FileResult> CompressToJpeg(List<FileResult> files)
        => files?.Select(CompressCapturedPhoto).ToList() ?? new List<FileResult>();

    public FileResult CompressCapturedPhoto(FileResult file)
    {
        if (file is null || string.IsNullOrEmpty(file.FullPath) || !File.Exists(file.FullPath))
            return file;

        using var bitmap = SKBitmap.Decode(file.FullPath);
        if (bitmap is null)
            return file;

        var folder = Path.Combine(FileSystem.CacheDirectory, "Media");
        Directory.CreateDirectory(folder);
        var target = Path.Combine(folder, Path.GetFileNameWithoutExtension(file.FileName) + ".jpg");
        using (var image = SKImage.FromBitmap(bitmap))
        using (var data = image.Encode(SKEncodedImageFormat.Jpeg, JpegQuality))
        using (var output = File.Create(target))
        {
            data.SaveTo(output);
        }
        return new FileResult(target, "image/jpeg");
    }
}
