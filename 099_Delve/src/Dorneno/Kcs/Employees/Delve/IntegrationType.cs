namespace Dorneno.Kcs.Employees.Delve
{
    /// <summary>
    /// The values of the INTEGRATIONTYPE setting (default 0): 0 reads the profiles from SharePoint, any other value from the
    /// Graph API.
    /// </summary>
    internal static class IntegrationType
    {
        internal const int SharePoint = 0;
    }
}
