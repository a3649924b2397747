using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Modules.Forms.ViewModels;

/// <summary>
/// One form template of the forms list (FormsLandingItemCell); knows whether the template's PDF
/// is already in the document cache.
/// </summary>
public partial class FormsLandingItemCellViewModel : ObservableObject
{
    private readonly IDocsImagesCacheService _cacheService;
    private readonly string _documentCacheFolderPath;

    [ObservableProperty]
    private FormTemplate _formTemplate;

    [ObservableProperty]
    private string _formDescription;

    [ObservableProperty]
    private bool _showNotYetDownloadedText;

    [ObservableProperty]
    private string _filePath;

    public Guid Id => FormTemplate.Id;

    public string DocumentId => FormTemplate.DocumentId;

    public FormsLandingItemCellViewModel(FormTemplate formTemplate, IDocsImagesCacheService cacheService, string documentCacheFolderPath)
    {
        _cacheService = cacheService;
        _documentCacheFolderPath = documentCacheFolderPath;
        FormTemplate = formTemplate;
        FormDescription = formTemplate.FormDescription;

        // A cached copy, named by template id, means the form can be opened offline.
        var cachedPath = string.IsNullOrEmpty(documentCacheFolderPath) ? null : Path.Combine(documentCacheFolderPath, $"{formTemplate.Id}.pdf");
        if (cachedPath != null && File.Exists(cachedPath))
        {
            FilePath = cachedPath;
            formTemplate.ShowNotYetDownloadedText = false;
        }
        ShowNotYetDownloadedText = formTemplate.ShowNotYetDownloadedText;
    }

    /// <summary>
    /// Takes the path of a finished download for this template; an error leaves the cell as it was.
    /// </summary>
    public Task LoadFromPathResult(PathResult pathResult, FormTemplate formTemplate)
    {
        if (pathResult != null && !pathResult.HasError && pathResult.FileId == formTemplate.Id)
        {
            FilePath = pathResult.FilePath;
            ShowNotYetDownloadedText = formTemplate.ShowNotYetDownloadedText;
        }
        return Task.CompletedTask;
    }
}
