/*
 * Requests storage, camera and photo permissions asynchronously, and shows a dialog when a
 * permission is needed.
 */
namespace IxroTra.Commons.Interface;
public interface IPermissionService
{
    Task<bool> GetStoragePermission();
    Task<bool> GetCameraPermission();
    Task<bool> GetPhotosPermission();
    void DisplayNeedPermissionDialog(string permissionType, string permissionMessage);
}
