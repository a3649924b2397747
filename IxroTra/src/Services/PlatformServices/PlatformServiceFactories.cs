using IxroTra.Commons.Interface;
using IxroTra.Commons.Services;
using IxroTra.Interfaces;
using IxroTra.Interfaces.LoadingService;

namespace IxroTra.Services.PlatformServices;

// Factories MauiProgram registers for the platform-oriented services. Each returns the
// implementation of the platform being built: the Android head's classes (Platforms/Android) on
// Android, this machine's (Platforms/Net) on net10.0; both carry the same class names.

public static class CommonVersionService
{
    public static IVersionService CreateVersionService() => new VersionService();
}

public static class BaseTempFolderService
{
    public static ITempFolderService CreateTempFolderService() => new TempFolderService();
}

public static class BaseSystemDateTimeService
{
    public static ISystemDateTimeService CreateSystemDateTimeService() => new SystemDateTimeService();
}

public static class BaseKeyBoardHelper
{
    /// <summary>
    /// The keyboard helper keeps its suppress flag statically, so every instance agrees.
    /// </summary>
    public static IKeyBoardHelper CreateKeyBoardHelper() => new KeyBoardHelper();
}

public static class BaseLoadingPageService
{
    public static ILoadingPageService CreateLoadingPageService() => new LoadingPageService();
}

public static class BaseImagePreviewService
{
    public static IImagePreviewService CreateImagePreviewService() => new ImagePreviewService();
}

public static class BaseHttpClientBuilder
{
    public static IHttpClientBuilder CreateHttpClientBuilder() => new HttpClientBuilder();
}

public static class BaseAlertPopupService
{
    public static IAlertPopupService CreateAlertPopupService() => new AlertPopupService();
}

public static class BaseImagePickerService
{
    public static IImagePickerService CreateImagePickerService() => new ImagePickerService(FilePicker.Default);
}
