using SkiaSharp;
using IxroTra.Commons.Interface;

namespace IxroTra.Services.PlatformServices;

/// <summary>
/// Image checks and thumbnails with SkiaSharp.
/// </summary>
public class ImagePreviewService : IImagePreviewService
{
    public bool IsLoadable(string filepath)
    {
        if (string.IsNullOrEmpty(filepath) || !File.Exists(filepath))
            return false;
        using var codec = SKCodec.Create(filepath);
        return codec != null;
    }

    /// <summary>
    /// Scales the image to fit inside width x height, keeping its aspect ratio, as PNG.
    /// </summary>
    public MemoryStream ResizeImage(MemoryStream imageData, int width, int height, string imageFilePath)
    {
        imageData.Position = 0;
        using var original = SKBitmap.Decode(imageData);
        if (original is null)
            return null;
        return Scale(original, width, height);
    }

    /// <summary>
    /// HEIC is decoded only where the platform codec supports it; otherwise null (no preview).
    /// </summary>
    public MemoryStream DecodeHeicImage(string filePath, int width, int height)
    {
        using var original = SKBitmap.Decode(filePath);
        return original is null ? null : Scale(original, width, height);
    }

    private static MemoryStream Scale(SKBitmap original, int width, int height)
    {
        var ratio = Math.Min((float)width / original.Width, (float)height / original.Height);
        if (ratio > 1) ratio = 1;
        var info = new SKImageInfo(Math.Max(1, (int)(original.Width * ratio)), Math.Max(1, (int)(original.Height * ratio)));
        using var resized = original.Resize(info, new SKSamplingOptions(SKFilterMode.Linear));
        using var image = SKImage.FromBitmap(resized ?? original);
        using var data = image.Encode(SKEncodedImageFormat.Png, 100);
        var result = new MemoryStream();
        data.SaveTo(result);
        result.Position = 0;
        return result;
    }
}
