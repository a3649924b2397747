namespace IxroTra.Helpers;

/// <summary>
/// Notes are stored as HTML (line breaks as &lt;br&gt;); the app shows and edits them as plain text.
/// </summary>
public static class HtmlAgilityHelper
{
    /// <summary>
    /// The text of the HTML: line breaks and paragraph ends become new lines, entities are decoded
    /// and the ends are trimmed. Null or empty input gives an empty string.
    /// </summary>
    public static string ParseWorkOrderNotesUsingHtmlAgility(this string html) =>
        IxroTra.Entityframework.Repositories.HtmlNoteExtensions.ParseWorkOrderNotesUsingHtmlAgility(html);
}
