// Stand-in for XSettings of the commercial ABCpdf 10 library (WebSupergoo.ABCpdf10): its licence
// check. No licence can be installed here; InstallLicense always refuses.
namespace WebSupergoo.ABCpdf10
{
    public static class XSettings
    {
        public static string LicenseDescription
        {
            get { return "No licence installed."; }
        }

        public static bool InstallLicense(string license)
        {
            return false;
        }
    }
}
