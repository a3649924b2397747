/*
 * Opens demo work order 1001's notes, checks that they are listed by category with markup stripped
 * from the shown text, edits the Technician note through its page's editor and save button, and
 * checks how the typed text is stored.
 */
using IxroTra.Commons.Interface;
using IxroTra.Modules.Notes.ViewModels;
using IxroTra.Modules.Notes.Views;
using IxroTra.Modules.Notes.Views.CustomControl;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;

namespace IxroTra.Tests.App.WorkOrderItems;

/// <summary>
/// Sharing the app tests' xUnit collection keeps this test from running alongside them.
/// </summary>
[Collection(nameof(AppStartCollection))]
public class NotesJobTests : IDisposable
{
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-workorderitems-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task Notes_are_listed_by_category_and_one_category_note_is_edited_and_queued()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var listPage = await session.TapTileAsync<NotesListPage>("NotesListPage");
        var list = (NotesListViewModel)listPage.BindingContext;
        await WorkOrderSession.WaitForAsync(() => list.ItemList?.Count, c => c == 2);
        // The demo lists Dispatch first, then Technician.
        Assert.Equal(new[] { "Dispatch", "Technician" }, list.ItemList.Select(n => n.NoteCategory));
        Assert.Contains("works from home", list.ItemList[0].ParsedNotesContent);
        // The shown text has the bold tag removed.
        Assert.DoesNotContain("<b>", list.ItemList[0].ParsedNotesContent);

        // The Technician row shows its category; tapping it opens the note.
        var rows = listPage.Find<CollectionView>();
        var technician = list.ItemList[1];
        var row = rows.Row(technician);
        row.Find<Label>(l => l.Text == "Technician");
        row.TapCommand(list.OpenDetailsCommand, technician, matchParameter: true);
        var detailPage = await session.WaitForPageAsync<NoteCategoryDetailPage>();
        var detail = (NoteCategoryDetailViewModel)detailPage.BindingContext;
        await WorkOrderSession.WaitForAsync(() => detail.CategoryNotes, n => n is not null);
        var editor = detailPage.Find<Editor>();
        Assert.StartsWith("Capacitor failed", editor.Text);
        // Save is found by its command among the visible buttons, and it is off before any change.
        var save = detailPage.Find<Button>(b => b.Command == detail.RightButtonCommand && b.IsVisible);
        Assert.False(save.IsShownAndEnabled());

        // Typed text with a tag-like word, then the navigation bar's Save.
        editor.Text += "\nCheck the <TXV> bulb.";
        save.Tap();
        await session.WaitForPageAsync<NotesListPage>();
        await WorkOrderSession.WaitForAsync(() => list.ItemList?.ElementAtOrDefault(1)?.ParsedNotesContent, t => t?.Contains("TXV") == true);
        // The list shows the text exactly as it was typed.
        Assert.EndsWith("\nCheck the <TXV> bulb.", list.ItemList[1].ParsedNotesContent);

        var notes = await session.Resolve<INoteRepository>().GetWorkOrderNotes(session.Detail.WorkOrderData.Id);
        var saved = notes.Single(n => n.NoteCategory == "Technician");
        // In storage the line break becomes <br> and the brackets are escaped, so they can't be
        // read as a tag.
        Assert.EndsWith("<br>Check the &lt;TXV&gt; bulb.", saved.NoteRichText);
        Assert.True(saved.IsPendingSend || saved.IsSynced);
        // The untouched Dispatch note isn't queued.
        Assert.False(notes.Single(n => n.NoteCategory == "Dispatch").IsPendingSend);
    }
}
