/*
 * Builds a fixed HTML page that shows a centred message saying a file could not be loaded, and can
 * write that page to a folder. The markup is assembled once in the constructor and kept in Html.
 * Save creates "preview.html" in the folder given to the constructor, writes Html into it and
 * returns the file's path. Save reads that folder without checking it, so it needs a non-null
 * folder.
 */
using System.IO;
using System.Threading.Tasks;
using Viewpoint.Mobile.Storage;

namespace IxroTra.Mobile.Common.Services
{
    public class HtmlFileError
    {
        /// <summary>
        /// Lets the page fill the device width and be pinch-zoomed between 1x and 4x.
        /// </summary>
        private const string ViewportMeta = "<meta name=\"viewport\" content=\"width=device-width, height=device-height, initial-scale=1.0, minimum-scale=1.0, maximum-scale=4.0, user-scalable=yes\"/>";
        private const string WrapperStyle = "<style>#wrapper {width: 100%; height: 100%; display: flex;height:100%;position: absolute;margin:auto; top:0; bottom:0; left:0; right:0; background-size: contain; background-position: center; background-repeat: no-repeat;}</style>";

        private IFolder _htmlFolder;

        public string Html { get; }
        public string RelativeHtml { get; }

        public HtmlFileError(IFolder htmlFolder = null)
        {
            _htmlFolder = htmlFolder;
            Html = BuildHtml();
        }

        private string BuildHtml()
        {
            var imageElement = $"<div id=\"wrapper\"><div style=\"display: flex;justify-content:center;align-items:center;margin:auto 5px;text-align:center\">File couln't be loaded. It may be damaged or invalid file format</span></div>";
            return $"<html><head>{ViewportMeta}{WrapperStyle}</head><body>{imageElement}</body></html>";
        }

        public virtual async Task<string> Save()
        {
            IFile htmlFile = await _htmlFolder.CreateFileAsync("preview.html");
            using (var fileStream = await htmlFile.OpenAsync(FileAccess.ReadWrite))
            {
                var writer = new StreamWriter(fileStream);
                await writer.WriteAsync(Html);
                // The writer is never disposed, so this flush is what moves its buffered text into
                // the stream before the using block closes the stream.
                await writer.FlushAsync();
            }

            return htmlFile.Path;
        }
    }
}
