/*
 * Builds an HTML page that shows one image centred and scaled to fit the viewport, taking the
 * image either from a file path or from bytes embedded as base64, and can save the page to a
 * folder. Given both a path and a folder, it also builds a second version that uses a path
 * relative to the folder. Save prefers that version, so the saved page finds the image from its
 * own location, and it returns the path of the file it wrote.
 */
using Viewpoint.Mobile.MAUI.Storage;

namespace IxroTra.Commons.Services
{
    public class HtmlImagePreview
    {
        private const string ViewportMeta =
            "<meta name=\"viewport\" content=\"width=device-width, height=device-height, initial-scale=1.0, minimum-scale=1.0, maximum-scale=4.0, user-scalable=yes\"/>";

        /// <summary>
        /// Background-size contain keeps the whole image visible at its own aspect ratio. Absolute
        /// positioning with zero offsets makes the wrapper fill the page.
        /// </summary>
        private const string WrapperStyle = "<style>#wrapper {width: 100%; height: 100%; position: absolute;" +
                                            "margin:auto; top:0; bottom:0; left:0; right:0; background-size: contain; background-position: center; background-repeat: no-repeat;}</style>";

        private IFolder _htmlFolder;

        public string Html { get; }
        public string RelativeHtml { get; }

        public HtmlImagePreview(string fullImagePath, IFolder htmlFolder, string style = "")
        {
            Html = BuildHtml(fullImagePath, style);
            if (htmlFolder != null)
            {
                _htmlFolder = htmlFolder;
                // A separator is appended so the folder URI is treated as a directory; without it,
                // MakeRelativeUri would resolve against the folder's parent. Example: folder
                // /data/html and image /data/img/a.jpg give ../img/a.jpg.
                var relativeImagePath = MakeRelativePath($"{_htmlFolder.Path}{Path.DirectorySeparatorChar}", fullImagePath);
                RelativeHtml = BuildHtml(relativeImagePath, style);
            }
        }

        public HtmlImagePreview(byte[] byteArray, IFolder htmlFolder, string style = "")
        {
            // The data URI always declares image/jpeg. No relative version is built here, so Save
            // writes Html.
            Html = BuildHtmlFromBase64(Convert.ToBase64String(byteArray), style);
            if (htmlFolder != null)
            {
                _htmlFolder = htmlFolder;
            }
        }

        private string BuildHtml(string fullPath, string style)
        {
            // The style string is appended after background-image inside the same attribute, so it
            // can add to or override the wrapper's inline CSS.
            var imageDiv = $"<div id=\"wrapper\" style=\"background-image:url({fullPath});{style}\"></div>";
            var html = $"<html><head>{ViewportMeta}{WrapperStyle}</head><body>{imageDiv}</body></html>";
            return html;
        }

        private string BuildHtmlFromBase64(string base64File, string style)
        {
            var imageDiv = $"<div id=\"wrapper\" style=\"background-image:url(data:image/jpeg;base64,{base64File});{style}\"></div>";
            var html = $"<html><head>{ViewportMeta}{WrapperStyle}</head><body>{imageDiv}</body></html>";
            return html;
        }

        private string MakeRelativePath(string fromPath, string toPath)
        {
            var from = new Uri(fromPath, UriKind.Absolute);
            var to = new Uri(toPath, UriKind.Absolute);
            var relativeUri = from.MakeRelativeUri(to);
            // Both paths must be absolute, or the Uri constructors throw. The result stays escaped
            // (parentheses included) so it is valid inside an unquoted CSS url(), and separators
            // are converted to the platform's own.
            var relativePath = relativeUri.OriginalString
                .Replace("(", "%28").Replace(")", "%29")
                .Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
            return relativePath;
        }

        public virtual async Task<string> Save()
        {
            var htmlFile = await _htmlFolder.CreateFileAsync("preview.html", CreationCollisionOption.GenerateUniqueName, CancellationToken.None);
            using (var fileStream = await htmlFile.OpenAsync(FileAccess.ReadWrite))
            {
                var writer = new StreamWriter(fileStream);
                // RelativeHtml exists only when both a path and a folder were given; otherwise the
                // absolute-path page or the base64 page is written.
                await writer.WriteAsync(RelativeHtml ?? Html);
                await writer.FlushAsync();
            }

            return htmlFile.Path;
        }
    }
}
