namespace Dorneno.Integrations.ExternalData.Messages
{
    /// <summary>
    /// Carries what NotificationMessage310 carries, with its payload.
    /// </summary>
    public partial class NPSLK01Request : NotificationMessage310
    {
    }
}
