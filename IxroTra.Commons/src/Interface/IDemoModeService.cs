using Viewpoint.Mobile.MAUI.Storage;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Enters and leaves demo mode and provides sample attachments.
/// </summary>
public interface IDemoModeService
{
    string DemoImageFileName { get; }

    Task EnterDemoMode();
    void ExitDemoMode();
    /// <summary>
    /// Writes the demo image into the given folder and returns the resulting file.
    /// </summary>
    Task<IFile> SaveDemoImageAttachment(IFolder destinationFolder);

    /// <summary>
    /// Checks and potentially adjusts to the current mode.
    /// </summary>
    /// <returns>Whether or not the app is in Demo Mode.</returns>
    bool IsInDemoMode();
    Task<IFile> SaveDemoPdfAttachment(IFolder destinationFolder);
}
