using System.Net;
using HtmlAgilityPack;

namespace IxroTra.Entityframework.Repositories;

/// <summary>
/// Notes are stored as HTML; the repositories count a note only when it still has text once the
/// markup is gone. The app's HtmlAgilityHelper (007) reads notes through this too.
/// </summary>
public static class HtmlNoteExtensions
{
    /// <summary>
    /// The text of the HTML: line breaks and paragraph ends become new lines, entities are decoded
    /// and the ends are trimmed. Null or empty input gives an empty string.
    /// </summary>
    public static string ParseWorkOrderNotesUsingHtmlAgility(this string html)
    {
        if (string.IsNullOrWhiteSpace(html))
            return string.Empty;

        var document = new HtmlDocument();
        document.LoadHtml(html.Replace("\r\n", "\n"));
        foreach (var node in document.DocumentNode.SelectNodes("//br|//p|//div")?.ToList() ?? new List<HtmlNode>())
        {
            if (node.Name == "br")
                node.ParentNode.ReplaceChild(document.CreateTextNode("\n"), node);
            else
                node.AppendChild(document.CreateTextNode("\n"));
        }
        return WebUtility.HtmlDecode(document.DocumentNode.InnerText).Trim();
    }
}
