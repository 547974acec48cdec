namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Source of availability: presence, agenda, or both combined.
    /// </summary>
    public enum AvailabilityType
    {
        Presence,
        Agenda,
        Both,
        Users,
        FreeBusy,
        Planning,
        BookedTimeSpot,
        GS,
        // Free appointment time slots (the Qmatic connector, 281).
        Time
    }
}
