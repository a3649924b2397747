using IxroTra.Commons.Helpers;
using IxroTra.Models;

namespace IxroTra.Modules.Notes.ViewModels;

/// <summary>
/// One row of the notes list: the category name and whether it holds any text.
/// </summary>
public class NoteCategoryItemViewModel
{
    public NoteCategoryItemViewModel(Note note)
    {
        Note = note;
        ParsedNotesContent = HtmlAgilityHelper.ParseWorkOrderNotesUsingHtmlAgility(note?.NoteRichText);
    }

    public Note Note { get; }

    public Guid NoteId => Note.NoteId;

    public string NoteCategory => Note?.NoteCategory;

    public string ParsedNotesContent { get; }
}
