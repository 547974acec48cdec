namespace Dorneno.Kcs.Availability.Atimo
{
    /// <summary>
    /// Names of the handler settings that are read by their name as written here.
    /// </summary>
    public enum AvailabilityNames
    {
        AvailabilityType,
        DurationTimeToFetchAvailability
    }

    /// <summary>
    /// Name of the logging level setting.
    /// </summary>
    public enum LogSettings
    {
        LoggingLevel
    }
}
