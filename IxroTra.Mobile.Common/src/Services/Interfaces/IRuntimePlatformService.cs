namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Collections.Generic;
    using Xamarin.Forms;

    /// <summary>
    /// Describes the platforms the app can run on.
    /// </summary>
    public enum Runtime
    {
        /// <summary>
        /// None of the supported platforms.
        /// </summary>
        None,

        /// <summary>
        /// Device is an Apple device.
        /// </summary>
        iOS,

        /// <summary>
        /// Device is an Android device.
        /// </summary>
        Android,

        /// <summary>
        /// Device is a Universal Windows Platform device.
        /// </summary>
        UWP,
    }

    /// <summary>
    /// Defines the interface for services used to report the platform the app is running on.
    /// </summary>
    public interface IRuntimePlatformService
    {
        /// <summary>
        /// Gets the current platform the app is running on.
        /// </summary>
        /// <returns>A <see cref="Runtime"/> value indicating the current platform the app is running on.</returns>
        Runtime GetCurrentPlatform();

        /// <summary>
        /// Gets the <see cref="TargetIdiom"/>.
        /// </summary>
        /// <returns>Gets the <see cref="TargetIdiom"/>.</returns>
        TargetIdiom GetCurrentIdiom();

        /// <summary>
        /// Gets a value indicatig whether the app should use the <see cref="MasterDetailPage"/> page.
        /// </summary>
        /// <returns>A value indicatig whether the app should use the <see cref="MasterDetailPage"/> page.</returns>
        bool ShouldUseMasterDetailPage();

        /// <summary>
        /// Gets all currently supplied image extensions.
        /// </summary>
        IEnumerable<string> SupportedImageExtensions { get; }

        /// <summary>
        /// Returns whether the device is a small form factor. This is defined in accordance with whether or not the form
        /// factor is palm-sized.
        /// <para>
        /// NOTE: This does not currently support foldable type devices (for Android).
        /// </para>
        /// </summary>
        /// <returns>A value indicating whether the device is a small form factor.</returns>
        bool IsSmallFormFactor();
    }
}
