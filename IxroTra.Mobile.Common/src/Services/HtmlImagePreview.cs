/*
 * Builds an HTML page that shows one image as the CSS background of a full-page div, scaled with
 * "contain" and centred. Two forms are built. Html points at the image's absolute path.
 * RelativeHtml points at a path relative to the given folder and is built only when a folder is
 * supplied. Save writes RelativeHtml to "preview.html" in that folder, so the saved page finds the
 * image relative to its own location. Because Save uses the folder, it needs the constructor to
 * have received one.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Viewpoint.Mobile.Storage;

namespace IxroTra.Mobile.Common.Services
{
    public class HtmlImagePreview
    {
        private const string ViewportMeta = "<meta name=\"viewport\" content=\"width=device-width, height=device-height, initial-scale=1.0, minimum-scale=1.0, maximum-scale=4.0, user-scalable=yes\"/>";
        private const string WrapperStyle = "<style>#wrapper {width: 100%; height: 100%; position: absolute;margin:auto; top:0; bottom:0; left:0; right:0; background-size: contain; background-position: center; background-repeat: no-repeat;}</style>";

        private IFolder _htmlFolder;
        public string Html { get; }
        public string RelativeHtml { get; }

        public HtmlImagePreview(string fullImagePath, IFolder htmlFolder, string style = "")
        {
            Html = BuildHtml(fullImagePath, style);
            if (htmlFolder != null)
            {
                _htmlFolder = htmlFolder;
                // The trailing separator makes the folder the base directory. From "/a/html/" to
                // "/a/img/x.png" the result is "../img/x.png". Without the separator, "/a/html"
                // would be taken as a file and the result would be "img/x.png".
                RelativeHtml = BuildHtml(MakeRelativePath(_htmlFolder.Path + Path.DirectorySeparatorChar, fullImagePath), style);
            }
        }

        private string BuildHtml(string fullPath, string style)
        {
            // The path goes into url() unquoted. The caller's style text is appended after
            // background-image inside the same inline style attribute, so it can add or override
            // CSS declarations.
            var imageElement = $"<div id=\"wrapper\" style=\"background-image:url({fullPath});{style}\"></div>";
            return $"<html><head>{ViewportMeta}{WrapperStyle}</head><body>{imageElement}</body></html>";
        }

        private string MakeRelativePath(string fromPath, string toPath)
        {
            // Both paths must be absolute, or the Uri constructor throws.
            Uri fromUri = new Uri(fromPath, UriKind.Absolute);
            Uri toUri = new Uri(toPath, UriKind.Absolute);

            Uri relativeUri = fromUri.MakeRelativeUri(toUri);
            // MakeRelativeUri escapes characters such as spaces as %20. The escaped form is kept, with
            // parentheses escaped too, so it stays valid in an unquoted CSS url(); separators are
            // switched to the platform's own.
            String relativePath = relativeUri.OriginalString.Replace("(", "%28").Replace(")", "%29").Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
            return relativePath;
        }

        public virtual async Task<string> Save()
        {
            IFile htmlFile = await _htmlFolder.CreateFileAsync("preview.html");
            using (var fileStream = await htmlFile.OpenAsync(FileAccess.ReadWrite))
            {
                var writer = new StreamWriter(fileStream);
                await writer.WriteAsync(RelativeHtml);
                await writer.FlushAsync();
            }

            return htmlFile.Path;
        }
    }

}
