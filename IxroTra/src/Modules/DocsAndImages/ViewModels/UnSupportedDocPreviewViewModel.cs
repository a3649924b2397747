/*
 * Fills the labels of the page for a document that cannot be shown. Initialize reads either a form
 * template or a document from the navigation parameters and sets the name, subtitle and
 * explanation text the page binds to. When both are passed, the form template wins and the
 * document is ignored.
 */
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;

namespace IxroTra.Modules.DocsAndImages.ViewModels;

/// <summary>
/// Shown for a document the app cannot preview (UnSupportedDocPreviewPage): a file type other
/// than PDF or image, an image of 10 MB or more, or a form template not yet downloaded.
/// </summary>
public partial class UnSupportedDocPreviewViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
    [ObservableProperty]
    private string _documentName;

    [ObservableProperty]
    private string _pageSubtitle;

    [ObservableProperty]
    private bool _isFormTemplate;

    [ObservableProperty]
    private string _unableOpenDescription;

    public UnSupportedDocPreviewViewModel(INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAppSettingService appSettingService,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
    }

    public override void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        if (parameters is null)
            return;

        // A null template under this key falls through to the document branch.
        if (parameters.TryGetValue("FormsTemplate", out FormTemplate formTemplate) && formTemplate != null)
        {
            IsFormTemplate = true;
            // DocumentName is set first because the not-yet-downloaded text below formats it in.
            DocumentName = formTemplate.FormDescription;
            PageSubtitle = formTemplate.FormType;
            // A template that is not downloaded yet needs a connection to be fetched.
            UnableOpenDescription = formTemplate.ShowNotYetDownloadedText
                ? string.Format((string)new Strings.XamlMarkupExtension.DocsImagesLocalizationExtension { Text = "ConnectInternetToDownload" }.ProvideValue(null), DocumentName)
                : string.Empty;
            return;
        }

        if (parameters.TryGetValue("Document", out Document document) && document != null)
        {
            DocumentName = document.Filename;
            PageSubtitle = document.Description;
            // The key's presence alone, not its value, picks the size text. Otherwise the
            // explanation is the file type: "Report.docx" gives ".docx", then "docx", then "DOCX".
            // A missing filename, or one without an extension, gives an empty string.
            UnableOpenDescription = parameters.ContainsKey("IsImageSizeHigherThan10MB")
                ? IxroTraLocalization.FileDownloadErrorSizeTooLarge
                : Path.GetExtension(document.Filename ?? string.Empty).TrimStart('.').ToUpperInvariant();
        }
    }
}
