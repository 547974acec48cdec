namespace Dorneno.Kcs.Core.Dtos.Audit
{
    /// <summary>
    /// The kinds of entity whose changes are recorded and synchronised (the cloud sync's
    /// subscriptions name and filter by them).
    /// </summary>
    public enum EntityType
    {
        TaskMailbox = 3,
        EForm = 4,
        Report = 5,
        ReportSchedular = 6,
    }
}
