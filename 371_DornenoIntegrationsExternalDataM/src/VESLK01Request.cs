namespace Dorneno.Integrations.ExternalData.Messages
{
    /// <summary>
    /// Adds no members, so it carries exactly what NotificationMessage310 carries.
    /// </summary>
    public class VESLK01Request : NotificationMessage310
    {
    }
}
