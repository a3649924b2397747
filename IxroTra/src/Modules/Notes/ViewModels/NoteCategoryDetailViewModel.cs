/*
 * Loads one note by the "ItemId" navigation parameter, lets the user edit its text and writes the
 * edited text back. Initialize sets both the baseline and the edited copy to the same text.
 * CanSave compares the two and decides the right button, the save command and whether closing asks
 * first. Saving encodes the text, stores the note, starts a background push without waiting and
 * navigates back.
 */
using System.Net;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Models;
using IxroTra.Extensions;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;

namespace IxroTra.Modules.Notes.ViewModels;

/// <summary>
/// Shows and edits the text of one note category (NoteCategoryDetailPage). Save stores the text,
/// marks the note for sending and starts a push; closing with unsaved changes asks first.
/// </summary>
public partial class NoteCategoryDetailViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
    /// <summary>
    /// The note being edited. It stays null until Initialize loads one, and while it is null
    /// CanSave is false.
    /// </summary>
    [ObservableProperty]
    private Note _categoryNotes;

    /// <summary>
    /// Every edit raises CanSave and re-checks RightButtonCommand, so the right button turns on
    /// only while the text differs from the baseline.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanSave))]
    [NotifyCanExecuteChangedFor(nameof(RightButtonCommand))]
    private string _modifiedCategoryNote;

    /// <summary>
    /// Baseline text from the last load or save. It is a plain field, so any change to it needs a
    /// manual OnPropertyChanged(nameof(CanSave)), as SaveNote does.
    /// </summary>
    private string _originalCategoryNote;

    /// <summary>
    /// Null and empty count as equal, so an original of "" with a modified null gives false. Any
    /// other difference counts, including trailing spaces that SaveNote would trim away.
    /// </summary>
    public bool CanSave => CategoryNotes != null && (ModifiedCategoryNote ?? string.Empty) != (_originalCategoryNote ?? string.Empty);

    public INotesService NotesService { get; }

    public IKeyBoardHelper KeyBoardHelper { get; }

    public ICommand OnCloseButtonTapped => CloseImageClickedCommand;

    public ICommand OnSaveButtonTapped { get; }

    public NoteCategoryDetailViewModel(INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAppSettingService appSettingService,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager,
        INotesService notesService,
        IKeyBoardHelper keyBoardHelper)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        NotesService = notesService;
        KeyBoardHelper = keyBoardHelper;
        // SaveNote guards itself, so this command, the right button and the alert's Save button
        // can all call it.
        OnSaveButtonTapped = new AsyncRelayCommand(SaveNote);
    }

    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        // Only a new navigation loads the note. Any other call keeps the current text and
        // baseline.
        if (!IsNewNavigation(parameters) || parameters is null)
            return;

        var noteId = parameters.GetParameter<Guid>("ItemId");
        // A missing note leaves CategoryNotes null and the baseline "", so nothing can be saved.
        var note = await NotesService.GetNoteAsync(noteId);
        // The editor shows the note as plain text; line breaks come back as "<br>" on save.
        _originalCategoryNote = HtmlAgilityHelper.ParseWorkOrderNotesUsingHtmlAgility(note?.NoteRichText) ?? string.Empty;
        CategoryNotes = note;
        // Edited text starts equal to the baseline, so CanSave starts false.
        ModifiedCategoryNote = _originalCategoryNote;
    }

    private async Task SaveNote()
    {
        // Clearing CanNavigate until the save finishes makes a second tap, from any of the three
        // callers, return here.
        if (!CanSave || !CanNavigate)
            return;

        CanNavigate = false;
        KeyBoardHelper.HideKeyboard();
        // Order matters: trim, then HTML-encode, then turn "\n" into "<br>". For example, "a <
        // b\nok " becomes "a &lt; b<br>ok". Encoding after the replace would turn "<br>" into
        // "&lt;br&gt;".
        CategoryNotes.NoteRichText = WebUtility.HtmlEncode((ModifiedCategoryNote ?? string.Empty).Trim()).Replace("\n", "<br>");
        await NotesService.UpdateNoteAsync(CategoryNotes);
        // The baseline takes the untrimmed edited text, so CanSave drops to false. The manual
        // raise then updates its bindings.
        _originalCategoryNote = ModifiedCategoryNote;
        OnPropertyChanged(nameof(CanSave));
        // The push runs on the thread pool without being awaited, so going back does not wait for
        // it.
        _ = Task.Run(() => SyncManager.StartBackgroundPush());
        CanNavigate = true;
        await GoBack();
    }

    public override async Task RightButton() => await SaveNote();

    /// <summary>
    /// The right button is enabled exactly when CanSave is true.
    /// </summary>
    public override bool CanExecuteRightButton() => CanSave;

    /// <summary>
    /// Unsaved text is not dropped silently: the user chooses to save or discard it.
    /// </summary>
    public override async Task CloseImageClicked()
    {
        KeyBoardHelper.HideKeyboard();
        // With nothing changed there is no prompt; the page just goes back.
        if (!CanSave)
        {
            await GoBack();
            return;
        }

        // Save reuses SaveNote, which goes back by itself. Discard goes back without storing
        // anything.
        var buttons = new List<AlertButton>
        {
            new AlertButton
            {
                ButtonName = IxroTraLocalization.Save,
                ButtonType = AlertButtonType.Primary,
                ButtonAction = async _ => await SaveNote()
            },
            new AlertButton
            {
                ButtonName = IxroTraLocalization.Discard,
                ButtonType = AlertButtonType.Secondary,
                ButtonAction = async _ => await GoBack()
            }
        };
        await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes,
            IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, buttons);
    }
}
