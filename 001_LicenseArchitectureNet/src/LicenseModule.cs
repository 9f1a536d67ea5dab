/*
 * Plain pair of a module name and its version, as listed by GetLicensesList.
 */
namespace LicenseArchitectureNet
{
    public class LicenseModule
    {
        public string ModuleName { get; set; }
        public string ModuleVersion { get; set; }
    }
}
