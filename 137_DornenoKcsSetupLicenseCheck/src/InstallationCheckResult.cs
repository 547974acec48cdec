/*
 * Holds the outcome of one setup check: passed or skipped, its name, description and failure
 * details.
 */
namespace Dorneno.Kcs.Setup.LicenseCheck
{
    public class InstallationCheckresult
    {
        public bool Success { get; set; }
        public bool Skipped { get; set; }
        public string Details { get; set; }
        public string CheckName { get; set; }
        public string CheckDescription { get; set; }
    }
}
