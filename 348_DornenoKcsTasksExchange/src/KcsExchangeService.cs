using Dorneno.Kcs.Core.Global;
using log4net;
using Microsoft.Exchange.WebServices.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using ExchangeVersion = Microsoft.Exchange.WebServices.Data.ExchangeVersion;

namespace Dorneno.Kcs.Tasks.Exchange
{
    /// <summary>
    /// This class is used to interact with EWS exchange server
    /// </summary>
    public sealed class KcsExchangeService : IDisposable, IExchangeService
    {
        #region Private Variables
        private ILog logger;
        private ExchangeService _exchangeService;
        #endregion


        /// <summary>
        /// Initializes a new instance of the <see cref="KcsExchangeService"/> class.
        /// </summary>
        /// <param name="networkCredential">Network Credential to be used.</param>
        /// <param name="uri">URI to be used.</param>
        /// <param name="ignoreSslErrors">ignoreSslErrors is used to ignore SSL</param>
        /// <param name="exchangeVersion">Exchange version to be used</param>
        public KcsExchangeService(System.Net.NetworkCredential networkCredential, Uri uri, bool ignoreSslErrors, ExchangeVersion exchangeVersion)
        {
            // The supplied credentials are sent directly. No autodiscover is done, so the Url must
            // be the EWS endpoint itself.
            _exchangeService = new ExchangeService(exchangeVersion)
            {
                Credentials = networkCredential,
                Url = uri
            };

            this.logger = LogManager.GetLogger(this.GetType());

            if (ignoreSslErrors)
            {
                // Delegated to KcsWebClient, and called for each new instance that has the flag
                // set.
                KcsWebClient.IgnoreCertification();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KcsExchangeService"/> class.
        /// </summary>
        /// <param name="networkCredential">Network Credential</param>
        /// <param name="uri">URI</param>
        /// <param name="ignoreSslErrors">ignoreSslErrors</param>
        public KcsExchangeService(System.Net.NetworkCredential networkCredential, Uri uri, bool ignoreSslErrors)
        {
            _exchangeService = new Microsoft.Exchange.WebServices.Data.ExchangeService(ExchangeVersion.Exchange2007_SP1)
            {
                Credentials = networkCredential,
                Url = uri
            };

            this.logger = LogManager.GetLogger(this.GetType());

            if (ignoreSslErrors)
            {
                KcsWebClient.IgnoreCertification();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KcsExchangeService"/> class.
        /// </summary>
        /// <param name="exchangeService">Exchange Service</param>
        public KcsExchangeService(ExchangeService exchangeService)
        {
            _exchangeService = exchangeService;
            this.logger = LogManager.GetLogger(this.GetType());
        }

        #region Public variables
        /// <summary>
        /// Gets the exchange service.
        /// </summary>
        /// <value>
        /// Exchange Service
        /// </value>
        public ExchangeService ExchangeService { get { return this._exchangeService; } }
        #endregion

        /// <summary>
        /// Get All room lists available in the exchange server
        /// </summary>
        /// <exception cref="ServiceLocalException">Exception is generated when service local is wrong</exception>
        /// <exception cref="ServiceResponseException">Exception is generated when service is not responding</exception>
        /// <exception cref="ServiceRequestException">Exception is generated when service is unable to process any request</exception>
        public List<EmailAddress> GetRoomLists()
        {
            List<EmailAddress> roomListDtos = new List<EmailAddress>();

            if (_exchangeService != null)
            {
                // Room lists are expanded into their rooms, so the result is a flat list of room
                // addresses. A room that sits in two lists appears twice.
                foreach (var item in _exchangeService.GetRoomLists())
                {
                    if (item != null)
                    {
                        roomListDtos.AddRange(_exchangeService.GetRooms(item));
                    }
                }
            }

            return roomListDtos;
        }

        /// <summary>
        /// Get availability of user
        /// </summary>
        /// <param name="attendees">List of attendee to validate availability</param>
        /// <param name="timeWindow">Timming window to verify availabilty</param>
        /// <param name="requestedData">Data required for availability like invitee detail or freedbusy status</param>
        /// <param name="options">options</param>
        /// <exception cref="ArgumentNullException">Exception is generated when some argument is null</exception>
        /// <exception cref="ArgumentException">Exception is generated when Merged free busy interval is less than 5 mins or greater than 15 mins</exception>
        /// <returns>GetUserAvailabilityResults</returns>
        public GetUserAvailabilityResults GetUserAvailability(IEnumerable<AttendeeInfo> attendees, TimeWindow timeWindow, AvailabilityData requestedData, AvailabilityOptions options)
        {
            // The library rejects a merged interval outside its allowed range. TIME_INTERVAL in
            // ExchangeHelper has to stay inside that range.
            return _exchangeService.GetUserAvailability(attendees,
                                                  timeWindow,
                                                  requestedData,
                                                  options);
        }

        /// <summary>
        /// Save appointment as per mode(send only, save and send etc) to exchange server
        /// </summary>
        /// <param name="appointment">Appointment to be saved</param>
        /// <param name="mode">Mode of how to handle send, save etc</param>
        /// <exception cref="ServiceLocalException">Exception is generated when service local is wrong</exception>
        /// <exception cref="ServiceResponseException">Exception is generated when service is not responding</exception>
        /// <exception cref="ServiceRequestException">Exception is generated when service is unable to process any request</exception>
        public void SaveAppointment(Appointment appointment, SendInvitationsMode mode)
        {
            appointment.Save(mode);
        }

        /// <summary>
        /// Get the User Appointment details from exchange. 
        /// </summary>
        /// <param name="impersonateUserName">Impersonate user name to login</param>
        /// <param name="userEmailAddress">UserEmail Id to get appointment details</param>
        /// <param name="startDate">start date of appointment to fetch appointment</param>
        /// <param name="endDate">end date of appointment</param>
        /// <exception cref="ArgumentException">Exception is generated when userEmailAddress is empty</exception>
        /// <exception cref="ArgumentNullException">Exception is generated when email address is null</exception>
        /// <exception cref="ServiceValidationException">Exception is generated when service is not proper</exception>
        /// <exception cref="ServiceRequestException">Exception is generated when service is unable to process any request</exception>
        /// <exception cref="ServiceLocalException">Exception is generated when service local is wrong</exception>
        /// <exception cref="ServiceResponseException">Exception is generated when service is not responding</exception>
        /// <exception cref="ArgumentOutOfRangeException">Exception is generated if data is out of range</exception>
        public List<Appointment> GetUserAppointmentDetails(string impersonateUserName, string userEmailAddress, DateTime startDate, DateTime endDate)
        {
            List<Appointment> appointmentList = new List<Appointment>();
            try
            {
                if (!string.IsNullOrEmpty(userEmailAddress) && !string.IsNullOrEmpty(impersonateUserName))
                {
                    // Impersonation is set on the shared service object, so concurrent calls on
                    // the same instance would affect each other.
                    _exchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress, impersonateUserName);
                    FindItemsResults<Appointment> appointmentItems = _exchangeService.FindAppointments(new FolderId(WellKnownFolderName.Calendar, new Mailbox(userEmailAddress)), new CalendarView(startDate, endDate));

                    if (appointmentItems != null && appointmentItems.Count<Appointment>() > 0)
                    {
                        // The items are added before their properties are loaded. The same objects
                        // are then filled in place by LoadPropertiesForItems.
                        appointmentList.AddRange(appointmentItems);

                        PropertySet psPropertySet = new PropertySet(BasePropertySet.FirstClassProperties,
                                                                    ItemSchema.Body,
                                                                    ItemSchema.Subject,
                                                                    AppointmentSchema.Start,
                                                                    AppointmentSchema.End,
                                                                    AppointmentSchema.Location,
                                                                    AppointmentSchema.RequiredAttendees,
                                                                    AppointmentSchema.OptionalAttendees);
                        // The body is requested as plain text, not HTML.
                        psPropertySet.RequestedBodyType = BodyType.Text;
                        _exchangeService.LoadPropertiesForItems(appointmentItems, psPropertySet);
                    }

                    // Reset on both success and failure, so later calls on this service do not
                    // stay impersonated.
                    _exchangeService.ImpersonatedUserId = null;
                }
            }
            catch (Exception ex)
            {
                _exchangeService.ImpersonatedUserId = null;
                logger.Error(ex);
                throw;
            }

            return appointmentList;
        }

        /// <summary>
        /// Fetch the list of Task corresponding to specific status
        /// </summary>
        /// <param name="emailAddress">Email address of task.</param>
        /// <param name="requiredTaskStatus">Status of task</param>
        /// <exception cref="ArgumentNullException">Exception is generated when emailAddress is null</exception>
        /// <exception cref="ServiceLocalException">Exception is generated when service local is wrong</exception>
        /// <exception cref="ServiceResponseException">Exception is generated when service is not responding</exception>
        /// <exception cref="ServiceRequestException">Exception is generated when service is unable to process any request</exception>
        /// <exception cref="ServiceObjectPropertyException">Exception is generated if there is problem with exchange service object</exception>
        /// <exception cref="ServiceVersionException">Exception is generated due to version mistmatch</exception>
        /// <exception cref="PropertyException">Exception is generated if property is worng</exception>
        public IList<Task> FetchExchangeTasks(string emailAddress, string requiredTaskStatus)
        {
            IList<Task> tasks = null;

            FindItemsResults<Item> tasksEwsCollection = null;
            if (!string.IsNullOrEmpty(emailAddress) && !string.IsNullOrEmpty(requiredTaskStatus))
            {
                // Split into status numbers. Entries that are not integers are skipped, and the
                // rest are combined with OR.
                var status = requiredTaskStatus.Split(';');

                Microsoft.Exchange.WebServices.Data.SearchFilter.SearchFilterCollection sfCollection = null;
                Mailbox mb = new Mailbox(emailAddress);
                FolderId taskFolder = new FolderId(WellKnownFolderName.Tasks, mb);

                if (status.Any())
                {
                    sfCollection = new Microsoft.Exchange.WebServices.Data.SearchFilter.SearchFilterCollection(LogicalOperator.Or);
                    foreach (var taskStatus in status)
                    {
                        int number;
                        if (Int32.TryParse(taskStatus, out number))
                            sfCollection.Add(new Microsoft.Exchange.WebServices.Data.SearchFilter.IsEqualTo(Microsoft.Exchange.WebServices.Data.TaskSchema.Status, number));
                    }
                }

                // If every entry fails to parse, the collection is empty but not null, so
                // FindItems still runs with an empty OR filter.
                if (sfCollection != null)
                {
                    // int.MaxValue asks for everything in one page. The server may still cap the
                    // number of items returned.
                    tasksEwsCollection = _exchangeService.FindItems(taskFolder, sfCollection, new Microsoft.Exchange.WebServices.Data.ItemView(int.MaxValue));
                }
            }


            if (tasksEwsCollection != null && tasksEwsCollection.Count<Item>() > 0)
            {
                tasks = new List<Task>();

                // The cast throws InvalidCastException if the Tasks folder returns an item that is
                // not a Task.
                foreach (Task item in tasksEwsCollection)
                {
                    if (item != null)
                        tasks.Add(item);

                }
            }

            // Null rather than empty when nothing matched, so callers must check for null.
            return tasks;
        }

        public void Dispose()
        {
            if (_exchangeService != null)
            {
                // Only the reference is dropped. ExchangeService holds no resources to release
                // here.
                _exchangeService = null;
            }

            GC.SuppressFinalize(this);
        }
    }
}
