/*
 * Wraps an EWS ExchangeService behind IExchangeService so callers can list rooms, query free/busy,
 * save appointments and messages, and read calendars and tasks from other mailboxes. Each
 * constructor builds or adopts the ExchangeService and a logger, and all later calls go through
 * that one instance. Any state set on it, such as the impersonated user, is therefore shared by
 * every method. Calendar reads impersonate a user while they search and load properties, and clear
 * the impersonation afterwards, including when the search fails. Task reads turn a
 * semicolon-separated list of status numbers into an OR filter over a mailbox's Tasks folder.
 */
using Dorneno.Kcs.Core.Global;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using Microsoft.Exchange.WebServices.Data;
using ExchangeVersion = Microsoft.Exchange.WebServices.Data.ExchangeVersion;

namespace Dorneno.Kcs.SupportClasses.Email
{
    public interface IExchangeService
    {
        ExchangeService ExchangeService { get; }

        List<EmailAddress> GetRoomLists();

        GetUserAvailabilityResults GetUserAvailability(IEnumerable<AttendeeInfo> attendees, TimeWindow timeWindow, AvailabilityData requestedData, AvailabilityOptions options);

        void SaveAppointment(Appointment appointment, SendInvitationsMode mode);

        void SaveEmailMessage(EmailMessage emailMessage);


        /// <summary>
        /// requiredTaskStatus is a semicolon-separated list of numeric task status values, parsed
        /// by the implementation.
        /// </summary>
        IList<Microsoft.Exchange.WebServices.Data.Task> FetchExchangeTasks(string emailAddress, string requiredTaskStatus);

        List<Appointment> GetUserAppointmentDetails(string impersonateUserName,
            string userName, DateTime startDate, DateTime endDate);
    }

    public sealed class KcsExchangeService : IDisposable, IExchangeService
    {
        private ILog logger;

        /// <summary>
        /// The single EWS client used by every method; after Dispose it is null, and only
        /// GetRoomLists checks for that.
        /// </summary>
        private ExchangeService exchangeService;

        /// <summary>
        /// Uses the requested EWS schema version. When ignoreSslErrors is set, it replaces the
        /// process-wide ServicePointManager callback, so the change affects every HttpWebRequest in
        /// the application domain, not just this service.
        /// </summary>
        public KcsExchangeService(NetworkCredential networkCredential, Uri uri, bool ignoreSslErrors,
            ExchangeVersion exchangeVersion)
        {
            exchangeService = new ExchangeService(exchangeVersion)
            {
                Credentials = networkCredential,
                Url = uri
            };
            logger = LogManager.GetLogger(GetType());

            if (ignoreSslErrors)
            {
                // The host is captured once here; a null uri leaves it null, and then the callback
                // rejects every certificate that has policy errors.
                string exchangeHost = uri != null ? uri.Host : null;
                ServicePointManager.ServerCertificateValidationCallback =
                 delegate (object sender,
                 System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                 System.Security.Cryptography.X509Certificates.X509Chain chain,
                         System.Net.Security.SslPolicyErrors sslPolicyErrors)
                {
                    // Certificates without policy errors are accepted for any host.
                    if (sslPolicyErrors == SslPolicyErrors.None)
                    {
                        return true;
                    }

                    // A certificate with errors is accepted only when the sender is an
                    // HttpWebRequest whose host equals the Exchange host, compared
                    // case-insensitively.
                    HttpWebRequest request = sender as HttpWebRequest;
                    return request != null && request.RequestUri != null && !string.IsNullOrEmpty(exchangeHost)
                        && string.Equals(request.RequestUri.Host, exchangeHost, StringComparison.OrdinalIgnoreCase);
                };
            }
        }

        /// <summary>
        /// Fixes the schema version to Exchange2007_SP1 and, unlike the overload above, leaves
        /// certificate handling to KcsWebClient.IgnoreCertification.
        /// </summary>
        public KcsExchangeService(NetworkCredential networkCredential, Uri uri, bool ignoreSslErrors)
        {
            exchangeService = new ExchangeService(ExchangeVersion.Exchange2007_SP1)
            {
                Credentials = networkCredential,
                Url = uri
            };
            logger = LogManager.GetLogger(GetType());

            if (ignoreSslErrors)
            {
                KcsWebClient.IgnoreCertification();
            }
        }

        /// <summary>
        /// Adopts an existing service as is; no credentials, URL or certificate handling is
        /// applied.
        /// </summary>
        public KcsExchangeService(ExchangeService exchangeService)
        {
            this.exchangeService = exchangeService;
            logger = LogManager.GetLogger(GetType());
        }

        public ExchangeService ExchangeService
        {
            get
            {
                return exchangeService;
            }
        }

        /// <summary>
        /// Expands every room list into its rooms and flattens them into one list, with one
        /// GetRooms call per non-null list. A null service or no room lists gives an empty list.
        /// </summary>
        public List<EmailAddress> GetRoomLists()
        {
            List<EmailAddress> roomMailBoxes = new List<EmailAddress>();

            if (exchangeService != null)
            {
                foreach (EmailAddress address in exchangeService.GetRoomLists())
                {
                    if (address != null)
                    {
                        roomMailBoxes.AddRange(exchangeService.GetRooms(address));
                    }
                }
            }

            return roomMailBoxes;
        }

        public GetUserAvailabilityResults GetUserAvailability(IEnumerable<AttendeeInfo> attendees, TimeWindow timeWindow, AvailabilityData requestedData, AvailabilityOptions options)
        {
            // Passes straight through; the arguments are not checked here.
            return exchangeService.GetUserAvailability(attendees, timeWindow, requestedData, options);
        }

        public void SaveAppointment(Appointment appointment, SendInvitationsMode mode)
        {
            // Saves through the service the appointment was bound to, not through the wrapped
            // field.
            appointment.Save(mode);
        }

        public void SaveEmailMessage(EmailMessage emailMessage)
        {
            // Sends the message and stores a copy in the sender's Sent Items.
            emailMessage.SendAndSaveCopy();
        }

        /// <summary>
        /// Returns an empty list unless both user strings are non-empty. The impersonated account,
        /// given as an SMTP address, searches the calendar of userEmailAddress between startDate
        /// and endDate. Found appointments are added to the result, and a second call then loads
        /// the body as plain text, subject, times, location and attendees into those same objects.
        /// </summary>
        public List<Appointment> GetUserAppointmentDetails(string impersonateUserName, string userEmailAddress, DateTime startDate, DateTime endDate)
        {
            List<Appointment> appointments = new List<Appointment>();

            try
            {
                if (!string.IsNullOrEmpty(userEmailAddress) && !string.IsNullOrEmpty(impersonateUserName))
                {
                    // Impersonation is set on the shared service, so every call made through this
                    // instance runs as that user until it is cleared below or in the catch.
                    exchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress
                        , impersonateUserName);

                    FindItemsResults<Appointment> finalAppointments = exchangeService.FindAppointments(new FolderId(WellKnownFolderName.Calendar,
                        new Mailbox(userEmailAddress))
                , new CalendarView(startDate, endDate)); // CalendarView limits the datetime between the specified time

                    // The list holds the same object references that are passed to
                    // LoadPropertiesForItems, so the properties loaded afterwards are visible in
                    // what is returned.
                    if (finalAppointments != null && finalAppointments.Count() > 0)
                    {
                        appointments.AddRange(finalAppointments);

                        PropertySet moreItemProperties = new PropertySet(BasePropertySet.FirstClassProperties)
                            {
                                ItemSchema.Body,
                                ItemSchema.Subject,
                                AppointmentSchema.Start,
                                AppointmentSchema.End,
                                AppointmentSchema.Location,
                                AppointmentSchema.RequiredAttendees,
                                AppointmentSchema.OptionalAttendees 
                            };
                        moreItemProperties.RequestedBodyType = BodyType.Text;

                        // Load each appointment's entire body property, requiredAttendees property etc. 
                        exchangeService.LoadPropertiesForItems(finalAppointments, moreItemProperties);
                    }

                    // Reset so later calls on this instance run under the service's own
                    // credentials.
                    exchangeService.ImpersonatedUserId = null;
                }
            }
            catch (Exception e)
            {
                // Cleared before rethrowing so that a failed search does not leave the
                // impersonation set; the exception is logged and propagated to the caller.
                exchangeService.ImpersonatedUserId = null;
                logger.Error(e);
                throw;
            }

            return appointments;
        }

        /// <summary>
        /// Returns null, not an empty list, when either argument is empty or the search finds
        /// nothing, so callers must check for null. For example, "1;3;x" searches the mailbox's
        /// Tasks folder for status 1 or 3 and ignores x.
        /// </summary>
        public IList<Task> FetchExchangeTasks(string emailAddress, string requiredTaskStatus)
        {
            IList<Task> tasks = null;
            FindItemsResults<Item> results = null;

            if (!string.IsNullOrEmpty(emailAddress) && !string.IsNullOrEmpty(requiredTaskStatus))
            {
                //the parameter is required as: NotStarted = 0, InProgress = 1, Completed = 2, WaitingOnOthers = 3, Deferred = 4
                string[] taskStatusFilters = requiredTaskStatus.Split(';');

                SearchFilter.SearchFilterCollection jobFilter = null;

                Mailbox mailbox = new Mailbox(emailAddress);
                FolderId folderId = new FolderId(WellKnownFolderName.Tasks, mailbox);

                if (taskStatusFilters != null && taskStatusFilters.Count() > 0)
                {
                    int temp;
                    jobFilter = new SearchFilter.SearchFilterCollection( LogicalOperator.Or);

                    foreach (var taskStatusFilter in taskStatusFilters)
                    {
                        if (int.TryParse(taskStatusFilter, out temp))
                        {
                            // Each parsed number becomes an equality test on TaskSchema.Status.
                            // Entries that are not integers, including the empty entry left by a
                            // trailing semicolon, are skipped.
                            jobFilter.Add(new SearchFilter.IsEqualTo(TaskSchema.Status, temp));
                        }
                    }
                }

                if (jobFilter != null)
                {
                    // ItemView(int.MaxValue) asks for every matching item in one page.
                    results = exchangeService.FindItems(folderId, jobFilter, new ItemView(int.MaxValue));
                }
            }

            if (results != null && results.Count() > 0)
            {
                tasks = new List<Task>();
                foreach (Item item in results)
                {
                    // Items that are not Task instances are dropped.
                    Task temp = item as Task;
                    if (temp != null)
                    {
                        tasks.Add(temp);
                    }
                }
            }

            return tasks;
        }

        #region IDisposable Members

        /******** This class implements the dispose pattern properly *********/

        public void Dispose()
        {
            if (exchangeService != null)
            {
                exchangeService = null;
            }

            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Members
    }
}
