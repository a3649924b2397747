/*
 * Reacts to the note category dropdown: an empty selection hides and closes the dropdown and drops
 * any recorded NoteCategory change on the current note, while a chosen string is written into that
 * note's NoteCategory. If the category input was focused, it is unfocused and, when the item has
 * an index, a category and notes, refocused after a short pause. Any exception closes all popups
 * before it is shown.
 */
using IxroTra.Models;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.History.Views;

public partial class HistoryDetailPage : BasePage
{
    private async void NoteCategoryDropdown_OnSelectionChanged(object sender, Syncfusion.Maui.Inputs.SelectionChangedEventArgs e)
    {
        try
        {
            HistoryData? history = BindingContext as HistoryData;
            Note? note = history?.HistoryItem?.ResultItem?.CurrentNote;

            if (e.AddedItems?.Count <= 0)
            {
                _dropdownView.IsVisible = false;
                _dropdownView.IsOpen = false;
            }

            if (e.AddedItems?.Count <= 0)
            {
                if (history is not null)
                {
                    // Removes the pending NoteCategory entry from the note's change map, and only
                    // when a history is bound as well as a note.
                    _ = note?.GetChanges().TryRemove(nameof(Note.NoteCategory), out _);
                }

                return;
            }

            string selectedValue = e.AddedItems![0] as string;
            if (note is not null)
            {
                note.NoteCategory = selectedValue;
            }


            if (history is null || NoteCategoryTextInputLayout is { IsFocused: false })
            {
                return;
            }

            NoteCategoryTextInputLayout.Unfocus();

            if (history is not { HistoryItemProperties: { ItemIndex: not null }, HistoryItem.ResultItem.CurrentNote.NoteCategory: not null } ||
                history.HistoryItem.ResultItem.Notes is null)
            {
                return;
            }

            await Task.Delay(50);
            NoteCategoryTextInputLayout.Focus();
        }
        catch (Exception ex)
        {
            await Mopups.Services.MopupService.Instance.PopAllAsync();
            ShowException(ex);
        }
    }
}
