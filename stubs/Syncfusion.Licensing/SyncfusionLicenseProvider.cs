// Stand-in for Syncfusion.Licensing's SyncfusionLicenseProvider (the package is not served; the app's
// start names the namespace). No key is valid here: a registered key is never accepted, so the
// controls go on showing their licence notice, as the vendor's do without a valid licence.
namespace Syncfusion.Licensing;

public static partial class SyncfusionLicenseProvider
{
    /// <summary>Takes a key and does not accept it.</summary>
    public static void RegisterLicense(string licenseKey)
    {
        IsLicenseRegistered = false;
    }

    /// <summary>Always false: this stand-in accepts no key.</summary>
    public static bool IsLicenseRegistered { get; private set; }
}
