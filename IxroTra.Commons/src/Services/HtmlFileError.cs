/*
 * Produces a fixed HTML page telling the user that a file could not be loaded, and can write that
 * page to a folder as a preview. The page is built once, in the constructor. Save writes it under
 * a name the folder makes unique from preview.html and returns the new file's path.
 */
using Viewpoint.Mobile.MAUI.Storage;

namespace IxroTra.Commons.Services
{
    public class HtmlFileError
    {
        private IFolder _htmlFolder;
        public string Html { get; }
        public string RelativeHtml { get; }

        /// <summary>
        /// The folder is used only by Save, so callers that read Html alone may omit it.
        /// </summary>
        public HtmlFileError(IFolder htmlFolder  = null)
        {
            _htmlFolder = htmlFolder;

            Html = BuildHtml();
        }

        private string BuildHtml()
        {
            var errorMessage = "<div id=\"wrapper\"><div style=\"display: flex;justify-content:center;align-items:center;margin:auto 5px;text-align:center;\">File couln't be loaded. It may be damaged or invalid file format</span></div>";
            var html = $"<html><head><link href='https://fonts.googleapis.com/css?family=Open Sans' rel='stylesheet'><meta name=\"viewport\" content=\"width=device-width, height=device-height, initial-scale=1.0, minimum-scale=1.0, maximum-scale=4.0, user-scalable=yes\"/></head><body style=\"margin:0;padding:0;\"><div style=\"height:600px;display:flex;justify-content:center;align-items:center;font-family:'Open Sans';\">{errorMessage}</div></body></html>";

            return html;
        }

        public virtual async Task<string> Save()
        {
            // GenerateUniqueName keeps earlier previews instead of overwriting them, so each call
            // adds a new file.
            var htmlFile = await _htmlFolder.CreateFileAsync("preview.html", CreationCollisionOption.GenerateUniqueName, CancellationToken.None);
            using (var fileStream = await htmlFile.OpenAsync(FileAccess.ReadWrite))
            {
                var writer = new StreamWriter(fileStream);
                await writer.WriteAsync(Html);
                await writer.FlushAsync();
            }

            return htmlFile.Path;
        }
    }
}
