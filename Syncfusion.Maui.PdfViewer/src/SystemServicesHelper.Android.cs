using Android.Content;
using Android.Views.Accessibility;



namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Contains helper methods for interacting with system services on the Android platform.
    /// </summary>
    internal class SystemServicesHelper
    {
        /// <summary>
        /// Checks if the screen reader is enabled on the device.
        /// </summary>
        /// <returns><c>true</c> if the screen reader is enabled; otherwise, <c>false</c>.</returns>
        internal static bool IsScreenReaderOn()
        {
            try
            {
                bool accessibilityMangagerEnabled = false;
                // Any failure looking up the service is reported as the screen reader being off.
                Context? context = Android.App.Application.Context;

                if (context != null)
                {
                    var obj = context.GetSystemService(Context.AccessibilityService);
                    // Any result that is not an AccessibilityManager, including null, leaves the
                    // result false.
                    if (obj is AccessibilityManager manager)
                    {
                        // This reads whether accessibility is enabled as a whole, which is used as
                        // the screen reader signal.
                        accessibilityMangagerEnabled = manager.IsEnabled;
                    }
                }

                return accessibilityMangagerEnabled;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
