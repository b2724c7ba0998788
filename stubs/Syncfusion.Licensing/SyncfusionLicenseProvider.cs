// Stand-in for Syncfusion.Licensing's SyncfusionLicenseProvider (not served): takes the key it is
// given and validates nothing; no key is made for it.
namespace Syncfusion.Licensing;

public static class SyncfusionLicenseProvider
{
    public static void RegisterLicense(string licenseKey)
    {
    }
}
