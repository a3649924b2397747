namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Threading.Tasks;

    /// <summary>
    /// Defines The Interface To Create Children Service To Get Permission From User
    /// </summary>
    public interface IPermissionService
    {
        /// <summary>
        /// Get If You May Write In Device's Storage
        /// </summary>
        /// <returns>
        /// boolean that explains Get Permission Task's Result
        /// </returns>
        Task<bool> GetStoragePermission();

        /// <summary>
        /// Get If You May Use Camera
        /// </summary>
        /// <returns>
        /// boolean that explains Get Camera Task's Result
        /// </returns>
        Task<bool> GetCameraPermission();

        /// <summary>
        /// Get If You May Access Photos
        /// </summary>
        /// <returns>
        /// boolean that explains <see cref="Task"/>'s Result
        /// </returns>
        Task<bool> GetPhotosPermission();

        /// <summary>
        /// Displays permission dialog.
        /// </summary>
        /// <param name="permissionType">Storage or Camera.</param>
        /// <param name="permissionMessage">Message to display to the user for permission request.</param>
        void DisplayNeedPermissionDialog(string permissionType, string permissionMessage);
    }
}
