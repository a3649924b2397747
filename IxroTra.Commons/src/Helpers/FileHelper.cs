using IxroTra.Commons.Interface;
using IxroTra.Models.Enums;

namespace IxroTra.Commons.Helpers;

/// <summary>
/// File name and stream helpers shared by the document screens and the file caches.
/// </summary>
public static class FileHelper
{
    /// <summary>
    /// The extension of the file name in lower case, without the dot ("pdf"); empty when it has
    /// none.
    /// </summary>
    public static string GetFileExtension(string fileName)
    {
        if (string.IsNullOrEmpty(fileName))
        {
            return string.Empty;
        }
        return Path.GetExtension(fileName).TrimStart('.').Trim().ToLowerInvariant();
    }

    /// <summary>
    /// What kind of file an extension (without the dot) is; images are the extensions this
    /// platform can show.
    /// </summary>
    public static FileType GetFileType(string extension, IRuntimePlatformService runtimePlatformService)
    {
        var ext = (extension ?? string.Empty).Trim().TrimStart('.').ToLowerInvariant();
        switch (ext)
        {
            case "pdf":
                return FileType.Pdf;
            case "doc":
            case "docx":
                return FileType.Word;
            case "xls":
            case "xlsx":
                return FileType.Excel;
        }

        var imageExtensions = runtimePlatformService?.SupportedImageExtensions ?? new[] { "jpg", "jpeg", "png", "gif", "bmp" };
        return imageExtensions.Any(i => string.Equals(i.TrimStart('.'), ext, StringComparison.OrdinalIgnoreCase))
            ? FileType.Image
            : FileType.Other;
    }

    /// <summary>
    /// Reads the stream from its current position to the end.
    /// </summary>
    public static byte[] ReadFully(Stream input)
    {
        if (input is MemoryStream memory && memory.Position == 0)
        {
            return memory.ToArray();
        }
        using var copy = new MemoryStream();
        input.CopyTo(copy);
        return copy.ToArray();
    }
}
