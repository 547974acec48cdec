namespace Dorneno.Integrations.ConnectAdapter.BusinessAdapters
{
    /// <summary>
    /// The steps of a Connect request that were carried out, so that a failed request can undo them.
    /// </summary>
    [System.Flags]
    public enum VelviViaProcessSteps
    {
        None = 0,
        Case = 1,
        Document = 2,
        Citizen = 4,
        Company = 8,
        Employee = 16,
        OrganisationalUnit = 32
    }
}
