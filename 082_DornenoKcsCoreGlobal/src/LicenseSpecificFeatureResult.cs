/*
 * Feature license check outcome; Licensed is 0, so the default is Licensed.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum LicenseSpecificFeatureResult
    {
        Licensed,
        UnLicensed
    }
}
