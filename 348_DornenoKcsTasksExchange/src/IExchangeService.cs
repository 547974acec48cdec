using System;
using System.Collections.Generic;
using Microsoft.Exchange.WebServices.Data;

namespace Dorneno.Kcs.Tasks.Exchange
{
    /// <summary>
    /// Exchange service.
    /// </summary>
    public interface IExchangeService
    {
        /// <summary>
        /// Gets the exchange service.
        /// </summary>
        /// <value>The exchange service.</value>
        ExchangeService ExchangeService { get; }

        /// <summary>
        /// Gets the availability for the specified list of attendees.
        /// </summary>
        /// <exception cref="ServiceRequestException">Thrown if there is an error during the service call.</exception>
        /// <returns>A object providing availability information about each specified attendees.</returns>
        /// <param name="attendees">The list of the attendees.</param>
        /// <param name="timeWindow">The time window during which availability is queried.</param>
        /// <param name="requestedData">Specifies the data that is returned for each attendees.</param>
        /// <param name="options">Flags and values used to change the availability result</param>
        GetUserAvailabilityResults GetUserAvailability(IEnumerable<AttendeeInfo> attendees, TimeWindow timeWindow, AvailabilityData requestedData, AvailabilityOptions options);


        /// <summary>
        /// Saves an Appointment.
        /// </summary>
        /// <param name="appointment">The appointment.</param>
        /// <param name="mode">The mode.</param>
        void SaveAppointment(Appointment appointment, SendInvitationsMode mode);

        /// <summary>
        /// Fetch all Exchange tasks which has status other than a specified status such as Completed
        /// </summary>
        /// <remarks>Pending, InProgress, Completed, Deferred and WaitingOnOthers are considered as not-completed status in Exchange. See TaskStatus</remarks>
        /// <param name="emailAddress">The email address for which Exchange task should be obtained.</param>
        /// <param name="requiredTaskStatus">Other than these statuses Exchange tasks would be obtained</param>
        /// <returns>List of ExchangeTasks</returns>
        IList<Task> FetchExchangeTasks(String emailAddress, string requiredTaskStatus);

        /// <summary>
        /// Get list of exchange Room Lists.
        /// </summary>
        /// <returns>List of Room List Details</returns>
        /// <exception cref="ServiceRequestException">Thrown if there is an error during the service call.</exception>
        List<EmailAddress> GetRoomLists();


        /// <summary>
        /// Get Outlook user appointment details.
        /// </summary>      
        ///<param name="impersonateUserName">Impersonate email address.</param>
        ///<param name="userName">User email address.</param>
        ///<param name="startDate">Appointment search start date.</param>
        ///<param name="endDate">Appointment search end date.</param>
        /// <returns> List of appointments</returns>  
        /// <exception cref="ServiceRequestException">Thrown if there is an error during the service call.</exception>
        List<Appointment> GetUserAppointmentDetails(string impersonateUserName, string userName, DateTime startDate,DateTime endDate);
    }
}
