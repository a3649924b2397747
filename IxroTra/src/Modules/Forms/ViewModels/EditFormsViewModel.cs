/*
 * Loads a form template's PDF into the viewer and stores the user's filled-in copy. On a new
 * navigation only, Initialize reads the work order, the edit flag and the template, prepares a
 * fresh Document record and calls LoadForm. Reload repeats LoadForm after a failure. LoadForm sets
 * the loading, error and save flags the page binds to. The page later asks GetFilePath where to
 * write the flattened PDF and passes that PDF to SaveDocument, whose CanNavigate guard keeps a
 * second tap from saving twice.
 */
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Extensions;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;

namespace IxroTra.Modules.Forms.ViewModels;

/// <summary>
/// Fills in a form template (EditFormsPage): loads the template's PDF from the document cache into
/// the viewer; saving stores the filled, flattened PDF as a new document of the work order and
/// queues it for sending.
/// </summary>
public partial class EditFormsViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
    [ObservableProperty]
    private Stream _pdfStream = Stream.Null;

    [ObservableProperty]
    private Document _document;

    [ObservableProperty]
    private FormTemplate _formTemplate;

    [ObservableProperty]
    private string _formDescription;

    [ObservableProperty]
    private string _editedDescription;

    [ObservableProperty]
    private bool _isEditable;

    [ObservableProperty]
    private bool _enableFormFilling;

    [ObservableProperty]
    private bool _isSaveEnabled;

    /// <summary>
    /// NotLoadingNoError depends on this and on HasError, so both raise its change notification.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(NotLoadingNoError))]
    private bool _isLoading;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(NotLoadingNoError))]
    private bool _hasError;

    [ObservableProperty]
    private bool _isDownloadError;

    [ObservableProperty]
    private bool _canRetry;

    [ObservableProperty]
    private string _errorMessage;

    [ObservableProperty]
    private Guid _workOrderId;

    public bool NotLoadingNoError => !IsLoading && !HasError;

    public IDocsImagesCacheService CacheService { get; }

    public IDocumentService DocumentService { get; }

    public ITempFolderService TempFolderService { get; }

    public IKeyBoardHelper KeyBoardHelper { get; }

    public EditFormsViewModel(INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAppSettingService appSettingService,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager,
        IDocsImagesCacheService cacheService,
        IDocumentService documentService,
        ITempFolderService tempFolderService,
        IKeyBoardHelper keyBoardHelper)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        CacheService = cacheService;
        DocumentService = documentService;
        TempFolderService = tempFolderService;
        KeyBoardHelper = keyBoardHelper;
    }

    /// <summary>
    /// async void: the navigation that calls this does not wait for the form to load.
    /// </summary>
    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        CanNavigate = true;
        // A back navigation keeps the loaded PDF and the Document as they are.
        if (!IsNewNavigation(parameters) || parameters is null)
            return;

        WorkOrderId = parameters.GetParameter<Guid>("WorkOrderId");
        // A missing key reads as not editable.
        IsEditable = parameters.ContainsKey("IsEditable") && parameters.GetParameter<bool>("IsEditable");
        // Without this parameter FormTemplate stays null on first open, and LoadForm returns at
        // once.
        if (parameters.TryGetValue("FormsTemplate", out FormTemplate formTemplate))
            FormTemplate = formTemplate;
        FormDescription = FormTemplate?.FormDescription;
        EditedDescription = FormDescription;
        // The filename comes from the description, e.g. "Site check" gives "Site check.pdf";
        // SaveDocument replaces the Id.
        Document = new Document
        {
            Id = Guid.NewGuid(),
            WorkOrderId = WorkOrderId,
            Filename = $"{FormDescription}.pdf",
            Description = FormDescription,
            FormTemplate = true
        };
        await LoadForm();
    }

    /// <summary>
    /// Reads the template from the cache; a missing file offers a retry.
    /// </summary>
    [RelayCommand]
    private async Task Reload() => await LoadForm();

    private async Task LoadForm()
    {
        if (FormTemplate is null)
            return;

        // The flags are cleared first, so a retry after a failure does not show the old error
        // while loading.
        IsLoading = true;
        HasError = false;
        IsDownloadError = false;
        var result = await CacheService.GetFileStreamResultAsync(FormTemplate);
        if (result is null || result.HasError || result.FileStream is null)
        {
            // A null result, or one without its own message, shows the generic download error.
            ErrorMessage = result?.ErrorMessage ?? IxroTraLocalization.FileDownloadErrorTitle;
            HasError = true;
            IsDownloadError = true;
            CanRetry = true;
            EnableFormFilling = false;
        }
        else
        {
            // The viewer gets its own seekable copy, rewound to the start; the cache's stream is
            // only read.
            var copy = new MemoryStream();
            await result.FileStream.CopyToAsync(copy);
            copy.Position = 0;
            PdfStream = copy;
            EnableFormFilling = true;
            IsSaveEnabled = true;
            CanRetry = false;
        }
        IsLoading = false;
    }

    /// <summary>
    /// Until a PDF loads, PdfStream is Stream.Null (length 0), so only a changed description
    /// enables saving. Once a PDF is loaded, saving stays enabled.
    /// </summary>
    partial void OnEditedDescriptionChanged(string value)
    {
        if (Document != null)
            IsSaveEnabled = value != Document.Description || PdfStream?.Length > 0;
    }

    /// <summary>
    /// Folder the page writes the flattened PDF into before handing it over.
    /// </summary>
    public string GetFilePath() => TempFolderService.TempFolderPath;

    public async Task SaveDocument(MemoryStream stream, Guid fileNameId)
    {
        if (!CanNavigate)
            return;

        CanNavigate = false;
        // The document takes the id the page used for the file name.
        Document.Id = fileNameId;
        // A blank edit falls back to the template description; "  Site A " is saved as "Site A".
        Document.Description = string.IsNullOrWhiteSpace(EditedDescription) ? FormDescription : EditedDescription.Trim();
        // The page has just written the stream, so it is rewound before being stored.
        stream.Position = 0;
        await DocumentService.CreateNewDocsAndImagesForFormTemplates(Document, stream);
        // The push runs in the background and is not awaited, so going back is not held up by
        // sending.
        _ = Task.Run(() => SyncManager.StartBackgroundPush());
        CanNavigate = true;
        await GoBack();
    }
}
