/*
 * Whether a site is public, with Unknown and Error kept apart from No.
 */
namespace Dorneno.Office.AddIn
{
    public enum PublicSite
    {
        No = 0,
        Yes = 1,
        Unknown = 2,
        Error = 3
    }
}
