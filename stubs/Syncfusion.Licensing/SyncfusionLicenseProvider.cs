// Stand-in for the Syncfusion.Licensing package, which no registry here serves: it accepts no key, so no valid licence is ever registered.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        /// <summary>Refuses every key: there is no valid key here, and this stand-in accepts none.</summary>
        public static void RegisterLicense(string licenseKey) { }

        /// <summary>Whether a valid licence is registered: never, here.</summary>
        public static bool IsLicenseValid => false;
    }
}
