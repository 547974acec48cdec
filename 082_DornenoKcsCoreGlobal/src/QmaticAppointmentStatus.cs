namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Status of a Qmatic appointment
    /// </summary>
    public enum QmaticAppointmentStatus
    {
        /// <summary>State representing an unkonwn state.</summary>
        None = -1,

        /// <summary>
        /// Appointment is booked.
        /// </summary>
        AppointmentBooked = 1,
        /// <summary>
        /// Invalid product selection.
        /// </summary>
        InvalidProductSelection = 2,
        /// <summary>
        /// Invalid date selection.
        /// </summary>
        InvalidDateSelection = 3,
        /// <summary>
        /// Invalid time selection.
        /// </summary>
        InvalidTimeSelection = 4,
        /// <summary>
        /// An unknown error has occured.
        /// </summary>
        UnknownError = 5,
        /// <summary>
        /// Invalid location selection.
        /// </summary>
        InvalidLocationSelection = 6,
        /// <summary>
        /// Resource is unavailable.
        /// </summary>
        UnAvailableResource = 7,
        // The booking statuses the Qmatic connector (281) also names: an invalid request, and the
        // service's error codes 420 and 410.
        InValid = 8,
        FailedInvalidParameter = 9,
        FailedValidation = 10
    }
} 
