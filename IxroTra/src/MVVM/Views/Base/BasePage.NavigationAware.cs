using System.ComponentModel;
using Prism.Behaviors;
using IxroTra.Commons;
using IxroTra.Commons.Constants;
using IxroTra.MVVM.ViewModels.Base;

namespace IxroTra.MVVM.Views.Base;

/// <summary>
/// This class is the base class for all views in the app.
/// </summary>
public abstract partial class BasePage : ContentPage, INavigationAware
{
    private readonly IMasterMenuHelperService<MasterMenuItemModel> _masterMenuHelperService;
    private readonly INavigationParametersHelperService _navigationParametersHelperService;
    private readonly IFileStorageService _fileStorageService;
    private readonly IOnDemandDataService _onDemandDataService;

    /// <summary>
    /// Initializes a new instance of the <see cref="BasePage"/> class.
    /// The default ctor to initializes the necessary services.
    /// </summary>
    protected BasePage()
    {
        _masterMenuHelperService = ServiceLocator.Instance.Resolve<IMasterMenuHelperService<MasterMenuItemModel>>();
        _masterMenuHelperService.ProcessPopupNavigationFunctions(Navigation);

        _navigationParametersHelperService = ServiceLocator.Instance.Resolve<INavigationParametersHelperService>();
        _fileStorageService
            = ServiceLocator.Instance.Resolve<IFileStorageService>();
        _onDemandDataService = ServiceLocator.Instance.Resolve<IOnDemandDataService>();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BasePage"/> class.
    /// The ctor for controls which are not the root elements in the visual tree.
    /// </summary>
    /// <param name="handleMasterMenuPopupClick">Tells whether to bind the necessary Tap commands of the Page.</param>
    protected BasePage(bool handleMasterMenuPopupClick)
    {
        _masterMenuHelperService = ServiceLocator.Instance.Resolve<IMasterMenuHelperService<MasterMenuItemModel>>();
        _navigationParametersHelperService = ServiceLocator.Instance.Resolve<INavigationParametersHelperService>();
        _fileStorageService = ServiceLocator.Instance.Resolve<IFileStorageService>();
        _onDemandDataService = ServiceLocator.Instance.Resolve<IOnDemandDataService>();

        if (handleMasterMenuPopupClick)
        {
            _masterMenuHelperService.ProcessPopupNavigationFunctions(Navigation);
        }
    }

    /// <inheritdoc cref="INavigationAware.OnNavigatedFrom(INavigationParameters)"/>
    public virtual void OnNavigatedFrom(INavigationParameters parameters)
    {
        // Do nothing as an explicit page should handle it.
    }

    /// <inheritdoc cref="INavigationAware.OnNavigatedTo(INavigationParameters)"/>
    public virtual void OnNavigatedTo(INavigationParameters parameters)
    {
        // Do nothing as an explicit page should handle it.
    }

    /// <inheritdoc cref="BindableObject.OnBindingContextChanged"/>
    protected override void OnBindingContextChanged()
    {
        if (this is INotifyPropertyChanged bindable)
        {
            _ = new BehaviorCollection(ServiceLocator.Instance.Resolve<PageUtilityBehavior>(bindable)) { this };
        }

        base.OnBindingContextChanged();
    }

    /// <inheritdoc cref="Page.OnAppearing()"/>
    protected override async void OnAppearing()
    {
        base.OnAppearing();

        if (BindingContext is not BaseViewModel viewModel
            || viewModel.UserExtendedSessionService is null)
        {
            return;
        }

        await viewModel.UserExtendedSessionService.RunExtendUserSessionCall();
    }

    /// <inheritdoc cref="Page.OnNavigatedFrom(NavigatedFromEventArgs)"/>
    protected override void OnNavigatedFrom(NavigatedFromEventArgs args)
    {
        _navigationParametersHelperService.ClearNavigationParameters();

        base.OnNavigatedFrom(args);
    }

    /// <inheritdoc cref="Page.OnDisappearing"/>
    protected override async void OnDisappearing()
    {
        base.OnDisappearing();

        await ClosePdfViewTask();
    }

    /// <summary>
    /// This method will immediately call the API call that updates the user's session in the database, updates the TimeStamps of any currently active load and
    /// provides the data storage access to reset its idle timer and prevent it from unexpectedly logging the user out due to inactivity.
    /// </summary>
    /// <returns>A <see cref="Task"/> that represents the operation.</returns>
    protected async Task ImmediatelyExtendUserSession()
    {
        if (BindingContext is not BaseViewModel viewModel
            || viewModel.UserExtendedSessionService is null)
        {
            return;
        }

        await viewModel.UserExtendedSessionService.RunExtendUserSessionCall();
    }

    /// <summary>
    /// Closes the PDF View images temp folder when the page is abruptly closed before a PDF view task is properly completed.
    /// </summary>
    /// <returns>A <see cref="Task"/> that represents the operation.</returns>
    protected async Task ClosePdfViewTask()
    {
        if (await _onDemandDataService.HasPdfViewDownloadBeenExecutedAsync())
        {
            await _fileStorageService.DeleteFolderAct(_onDemandDataService.OnDemandPdfImagesPath);
        }
    }
}
