/*
 * Opens or shares a file through an injected ILauncher and IShare, which default to
 * Launcher.Default and Share.Default. Opening uses the file name as the request title.
 */
using IxroTra.Interfaces;

namespace IxroTra.Services.PlatformServices;

/// <summary>
/// Opens a file in another app, or offers it to the platform's share sheet.
/// </summary>
public class ShareFilesService : IShareFilesService
{
    private readonly ILauncher _launcher;
    private readonly IShare _share;

    public ShareFilesService() : this(Launcher.Default, Share.Default)
    {
    }

    public ShareFilesService(ILauncher launcher, IShare share)
    {
        _launcher = launcher;
        _share = share;
    }

    public async Task ShowOpenUi(string filePath)
    {
        await _launcher.OpenAsync(new OpenFileRequest(Path.GetFileName(filePath), new ReadOnlyFile(filePath)));
    }

    public async Task ShowShareUi(string shareTitle, string filePath, string shareDescription = null)
    {
        // The share sheet's title is shareDescription whenever that is non-null; shareTitle is
        // used only when no description is given.
        await _share.RequestAsync(new ShareFileRequest
        {
            Title = shareDescription ?? shareTitle,
            File = new ShareFile(filePath)
        });
    }
}
