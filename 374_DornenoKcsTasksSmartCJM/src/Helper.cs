/*
 * Wraps a remote appointment-booking HTTP API and a local table of ExternalAppointment rows that
 * link remote appointment ids to people. Every remote call builds a WebClient with the api_key
 * header, puts its parameters in the query string, issues a GET through DownloadString, parses the
 * JSON body and checks its "status" field for "SUCCESS" before reading "items". Booking saves a
 * local row after a successful response. Reading an appointment needs that row to exist. Deletion
 * removes the remote appointment before the local row. The fetch, delete and book methods catch
 * and log exceptions and return an empty or failure value, while PreserveAppointment,
 * UnPreserveAppointment and the database helpers let exceptions reach the caller.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SupportClasses.Phone;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;

namespace Dorneno.Kcs.Tasks.SmartCJM
{
    /// <summary>
    /// Holds no state apart from the shared logger; each static method creates its own WebClient or
    /// persistence manager for the duration of one call.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Created once in the static constructor and used by every method; for the methods that
        /// catch exceptions, the log is the only record of what went wrong.
        /// </summary>
        private static readonly ILog _logger;

        static Helper()
        {
            _logger = LogManager.GetLogger(typeof(Helper));
        }

        /// <summary>
        /// Deletes an appointment remotely and, only if the service answers with status "SUCCESS",
        /// also deletes the matching local ExternalAppointment row. An empty appointmentId returns
        /// Failure without any request. An empty body, a non-success status or any exception
        /// (network error, malformed JSON, missing "status") also returns Failure, the last one
        /// after logging.
        /// </summary>
        public static ActionResult DeleteSmartCJmAppointment(string url, string appointmentId)
        {
            // Starts as Failure so that every path not reaching the success branch reports
            // failure.
            var result = ActionResult.Failure;
            try
            {
                _logger.DebugFormat("Started deleting Appointment with Id .... {0}", appointmentId);
                if (!string.IsNullOrEmpty(appointmentId))
                {
                    using (WebClient client = new System.Net.WebClient())
                    {
                        client.Headers.Add("api_key", HandlerSettings.ApiKey);
                        // The id goes in the "appointment" query parameter; DownloadString appends
                        // the client's QueryString to url.
                        client.QueryString.Add("appointment", appointmentId);

                        // Only HTTPS targets get the protocol adjustment. It changes a
                        // process-wide setting, so it must run before the request opens its
                        // connection.
                        if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                        {
                            IgnoreCertification();
                        }
                        // An HTTP error status makes DownloadString throw WebException, which the
                        // catch below turns into Failure.
                        string response = client.DownloadString(url);
                        if (!string.IsNullOrEmpty(response))
                        {
                            JObject responseObject = JsonConvert.DeserializeObject<JObject>(response);
                            // The comparison is exact and case-sensitive, so "success" in lower
                            // case counts as failure.
                            if (responseObject["status"].ToString() == "SUCCESS")
                            {
                                // Runs before result is set, so an exception while deleting
                                // locally leaves the result Failure although the remote deletion
                                // already succeeded.
                                DeleteAppointmentFromDatabase(appointmentId);
                                result = ActionResult.Success;
                            }
                            else
                            {
                                _logger.ErrorFormat("Error when deleting appointment with status: {0}", responseObject["status"].ToString());
                            }
                        }
                    }
                    _logger.Debug("Done with the deletion of appointment ....");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Fetches the location list and maps each item to a name/uid pair. Returns an empty list
        /// when the body is empty, the status is not "SUCCESS", "items_count" is the string "0" or
        /// "items" is absent. The list is created before the try, so an exception part-way through
        /// the loop returns the entries added up to that point.
        /// </summary>
        public static List<SmartCJMLocationDto> GetLocations(string url)
        {
            List<SmartCJMLocationDto> locationList = new List<SmartCJMLocationDto>();
            try
            {
                _logger.Debug("Started Fetching Location List ....");
                using (WebClient client = new WebClient())
                {
                    client.Headers.Add("api_key", HandlerSettings.ApiKey);

                    if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    {
                        IgnoreCertification();
                    }
                    string response = client.DownloadString(url);
                    if (!string.IsNullOrEmpty(response))
                    {
                        JObject responseObject = JsonConvert.DeserializeObject<JObject>(response);
                        // items_count is compared as text, so only the exact string "0" counts as
                        // empty. A missing items_count makes ToString run on null, and the
                        // resulting exception is caught.
                        if (responseObject["status"].ToString() == "SUCCESS" && responseObject["items_count"].ToString() != "0" && responseObject["items"] != null)
                        {
                            // Serializes the "items" token back to text and parses it again as a
                            // JArray; a non-array "items" value throws here and the method returns
                            // an empty list.
                            JArray locationArray = JsonConvert.DeserializeObject<JArray>(responseObject["items"].ToString());
                            foreach (var item in locationArray)
                            {
                                // Both fields are required: a missing "name" or "uid" makes
                                // ToString run on null and throw, which stops the loop.
                                var locationDto = new SmartCJMLocationDto() { Name = item["name"].ToString(), Uid = item["uid"].ToString() };
                                locationList.Add(locationDto);
                                _logger.DebugFormat("Location name: {0} Id: {1}", locationDto.Name, locationDto.Uid);
                            }
                        }
                        else
                        {
                            _logger.ErrorFormat("Error when fetching location with status: {0}", responseObject["status"].ToString());
                        }
                    }
                }
                _logger.Debug("Done with Fetching Location List ...." + locationList.Count.ToString());
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return locationList;
        }

        /// <summary>
        /// Follows the same flow as GetLocations for services, and also parses the amount bounds
        /// and the duration as integers.
        /// </summary>
        public static List<SmartCJMServicesDto> GetServices(string url)
        {
            List<SmartCJMServicesDto> servicesList = new List<SmartCJMServicesDto>();
            try
            {
                _logger.Debug("Started Fetching Services List......");
                using (WebClient client = new WebClient())
                {
                    client.Headers.Add("api_key", HandlerSettings.ApiKey);

                    if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    {
                        IgnoreCertification();
                    }
                    string response = client.DownloadString(url);
                    if (!string.IsNullOrEmpty(response))
                    {
                        JObject responseObject = JsonConvert.DeserializeObject<JObject>(response);
                        if (responseObject["status"].ToString() == "SUCCESS" && responseObject["items_count"].ToString() != "0" && responseObject["items"] != null)
                        {
                            JArray serviceArray = JsonConvert.DeserializeObject<JArray>(responseObject["items"].ToString());
                            foreach (var item in serviceArray)
                            {
                                // int.Parse throws on a missing, empty or non-integer value such
                                // as "30.5". That aborts the loop and returns the services parsed
                                // so far. Duration is read in minutes from
                                // service_duration_minutes.
                                var serviceDto = new SmartCJMServicesDto() { Name = item["name"].ToString(), Uid = item["uid"].ToString(), AmountMax = int.Parse(item["service_amount_max"].ToString()), AmountMin = int.Parse(item["service_amount_min"].ToString()), Duration = int.Parse(item["service_duration_minutes"].ToString()) };
                                servicesList.Add(serviceDto);
                                _logger.DebugFormat("Service name: {0} Id: {1}", serviceDto.Name, serviceDto.Uid);
                            }
                        }
                        else
                        {
                            _logger.ErrorFormat("Error when fetching services with status: {0}", responseObject["status"].ToString());
                        }
                    }
                }

                _logger.Debug("Done with Fetching Services List ...." + servicesList.Count.ToString());
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return servicesList;
        }

        /// <summary>
        /// Fetches one appointment by uid and builds a task DTO from it through GetAppointmentDto.
        /// Returns null when the body is empty, when no local ExternalAppointment row exists for
        /// the returned uid, or when any exception is thrown. This response is not checked for a
        /// "status" value; the appointment fields are read from the top level of the JSON object.
        /// </summary>
        public static SmartCJMAppointmentDto GetAppointment(string url, string appointmentId)
        {
            SmartCJMAppointmentDto appointmentDto = null;
            try
            {
                _logger.DebugFormat("Started Fetching appointment by Id {0} ....", appointmentId);
                using (WebClient client = new WebClient())
                {
                    client.Headers.Add("api_key", HandlerSettings.ApiKey);
                    // This endpoint takes the id as "uid", unlike the "appointment" key used for
                    // deletion.
                    client.QueryString.Add("uid", appointmentId);

                    if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    {
                        IgnoreCertification();
                    }
                    string response = client.DownloadString(url);
                    if (!string.IsNullOrEmpty(response))
                    {
                        JObject responseObject = JsonConvert.DeserializeObject<JObject>(response);
                        // appointmentDto is still null here, so GetAppointmentDto returns null
                        // unless it finds the local row.
                        appointmentDto = GetAppointmentDto(responseObject, appointmentDto);
                    }
                }

                _logger.Debug("Done with Fetching Location List ...." + appointmentDto.Id);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return appointmentDto;
        }

        /// <summary>
        /// Merges the remote appointment JSON with the locally stored ExternalAppointment row. The
        /// row supplies the person, creator, creation date and handler reference; the JSON supplies
        /// time, location, resource, service and contact details. When the JSON uid is empty or no
        /// row matches, the passed-in DTO is returned unchanged; otherwise a new DTO is built. A
        /// missing field read with ToString throws to the caller, and GetAppointment catches it.
        /// </summary>
        private static SmartCJMAppointmentDto GetAppointmentDto(JObject responseObject, SmartCJMAppointmentDto appointmentDto)
        {
            var id = responseObject["uid"].ToString();
            if (!string.IsNullOrEmpty(id))
            {
                // The local row is required: an appointment without a stored row yields no DTO.
                var externalAppointment = GetExternalAppointment(id);
                if (externalAppointment != null)
                {
                    appointmentDto = new SmartCJMAppointmentDto();
                    appointmentDto.Id = id;
                    appointmentDto.TaskSource = TaskSource.Cdr;
                    appointmentDto.TaskType = TaskType.Appointment;
                    appointmentDto.MainEntityObject = new BaseDto();
                    appointmentDto.MainEntityObject.Id = externalAppointment.PersonId;
                    // The main entity's ObjectSource carries the handler reference saved at
                    // booking time, which also decides Person versus Organization below.
                    appointmentDto.MainEntityObject.ObjectSource = externalAppointment.ReferenceId;
                    appointmentDto.MainEntityId = externalAppointment.PersonId;
                    appointmentDto.CreatedById = externalAppointment.CreatedBy;
                    appointmentDto.CreatedDate = externalAppointment.CreatedDate;
                    appointmentDto.Location = responseObject["unit_uid"].ToString();
                    appointmentDto.SecretKey = responseObject["secret_key"].ToString();
                    appointmentDto.CallBetweenStartDate = DateTime.Parse(responseObject["appointment_datetime"].ToString());
                    // The end time is the start plus appointment_duration minutes; for example, a
                    // 10:00 start with duration "45" ends at 10:45. DateTime.Parse uses the
                    // current culture.
                    appointmentDto.CallBetweenEndDate = appointmentDto.CallBetweenStartDate.Value.AddMinutes(int.Parse(responseObject["appointment_duration"].ToString()));
                    // The required callback date is the appointment start itself.
                    appointmentDto.RequiredCallbackDate = appointmentDto.CallBetweenStartDate;
                    appointmentDto.ResourceId = responseObject["resource_uid"].ToString();
                    if (responseObject["services_json"] != null && responseObject["services_json"]["requested_services"] != null)
                    {
                        var serviceId = string.Empty;
                        // Only the first requested service is used: its property name becomes
                        // ServiceId and the loop breaks after one step, so any further services
                        // are ignored.
                        foreach (JProperty jProperty in ((JObject)responseObject["services_json"]["requested_services"]).Properties())
                        {
                            serviceId = jProperty.Name;
                            appointmentDto.ServiceId = serviceId;
                            break;
                        }
                        if (responseObject["services_json"]["requested_services"][serviceId] != null)
                        {
                            // The chosen service's display_name serves as both the task's text and
                            // its handler text list.
                            appointmentDto.StringRepresentation = responseObject["services_json"]["requested_services"][serviceId]["display_name"].ToString();
                            appointmentDto.CurrentHandlerTextList = appointmentDto.StringRepresentation;
                            // Amount defaults to 1. If "amount" does not parse, TryParse sets the
                            // local to 0 but Amount keeps 1, so "abc" gives 1 and "3" gives 3. A
                            // missing "amount" key throws instead.
                            int amount = appointmentDto.Amount = 1;
                            if (int.TryParse(responseObject["services_json"]["requested_services"][serviceId]["amount"].ToString(), out amount))
                            {
                                appointmentDto.Amount = amount;
                            }
                        }
                    }
                    if (responseObject["details_json"] != null)
                    {
                        // Organizations keep only the first name as contact person; others get
                        // "first last", so first name A and last name B give "A B". "Organization"
                        // must appear after the first character of ReferenceId, because IndexOf
                        // returns 0 for a leading match and the test is > 0.
                        appointmentDto.ContactPerson = externalAppointment.ReferenceId != null && externalAppointment.ReferenceId.IndexOf("Organization") > 0
                            ? responseObject["details_json"]["first_name"].ToString()
                            : responseObject["details_json"]["first_name"].ToString() +" " + responseObject["details_json"]["last_name"].ToString();

                        appointmentDto.ContactEmail = responseObject["details_json"]["mail"].ToString();
                        // The phone is normalized by PhoneNumberParser only when present and
                        // non-empty; otherwise the DTO gets an empty string, not null.
                        appointmentDto.ContactPhoneNumber = responseObject["details_json"]["phone"] != null && !string.IsNullOrEmpty(responseObject["details_json"]["phone"].ToString())
                            ? PhoneNumberParser.ParseNumber(responseObject["details_json"]["phone"].ToString())
                            : string.Empty;
                        appointmentDto.CustomerQuestion = responseObject["details_json"]["comment"].ToString();
                        // Birthday parsing is delegated so that a bad date is logged instead of
                        // aborting the whole DTO.
                        appointmentDto.CustomerDateOfBirth = GetDOB(responseObject["details_json"]["birthday"]);
                    }
                    appointmentDto.RelatedEntityFqdn = EntityFqdn.Person;
                    // This literal must match the ObjectSource written by BookAppointment and
                    // filtered on by FetchAppointmentsByCustomerId.
                    appointmentDto.ObjectSource = "Dorneno.Kcs.Tasks.SmartCJM";
                    // Every fetched appointment starts as Unhandled; the status is set here, not
                    // read from the response.
                    appointmentDto.CurrentStatus = TaskStatus.Unhandled;
                    // A single related entity links the task to the stored person id. It is typed
                    // Organization or Person by the same ReferenceId test used for the contact
                    // name.
                    appointmentDto.RelatedEntityList = new List<RelatedEntityDto>()
                    {
                        new RelatedEntityDto()
                        {
                            TaskId = appointmentDto.Id,
                            RelatedEntityId = appointmentDto.MainEntityObject.Id,
                            EntityType = externalAppointment.ReferenceId.IndexOf("Organization") > 0 ? EntityFqdn.Organization : EntityFqdn.Person,
                            ObjectSource = externalAppointment.ReferenceId
                        }
                    };
                }

                _logger.DebugFormat("Registration date: {0} ServiceId: {1} LocationId: {2} StringRepresentation: {3}",
                    appointmentDto.CallBetweenStartDate,
                    appointmentDto.ServiceId,
                    appointmentDto.Location,
                    appointmentDto.StringRepresentation);
            }
            return appointmentDto;
        }

        /// <summary>
        /// Converts the "birthday" token, written day.month.year as BookAppointment sends it, to a
        /// date. Returns null for a missing or empty token. A value that does not match the pattern
        /// is logged and DateTime.MinValue is returned, so callers then see MinValue rather than
        /// null.
        /// </summary>
        private static DateTime? GetDOB(JToken jToken)
        {
            DateTime dob = DateTime.MinValue;
            try
            {
                if (jToken != null && !string.IsNullOrEmpty(jToken.ToString()))
                {
                    // Dots become dashes to fit the dd-MM-yyyy pattern, so "DD.MM.YYYY" becomes
                    // "DD-MM-YYYY". A one-digit day or month fails, because dd and MM each need
                    // two digits.
                    dob = DateTime.ParseExact(jToken.ToString().Replace('.', '-'), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return dob;
        }

        /// <summary>
        /// Queries free slots for one service at one location. Without both serviceId and
        /// locationId it sends no request and returns an empty list. The date range and the amount
        /// are sent only when both from and to differ from DateTime.MinValue; MinValue in either
        /// one omits all three parameters.
        /// </summary>
        public static List<SmartCJMAppointmentDateDto> GetAvailableDateTimeList(string url, string serviceId, string locationId, DateTime from, DateTime to, int amount)
        {
            List<SmartCJMAppointmentDateDto> appointmentDateList = new List<SmartCJMAppointmentDateDto>();
            try
            {
                _logger.Debug("Started Fetching Available Datetime List ....");
                using (WebClient client = new WebClient())
                {
                    client.Headers.Add("api_key", HandlerSettings.ApiKey);

                    if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    {
                        IgnoreCertification();
                    }

                    if (!string.IsNullOrEmpty(serviceId) && !string.IsNullOrEmpty(locationId))
                    {
                        client.QueryString.Add("locations", locationId);
                        client.QueryString.Add("services", serviceId);
                        if (from != DateTime.MinValue && to != DateTime.MinValue)
                        {
                            // Only the date part is sent, so the time of day in from and to is
                            // dropped.
                            client.QueryString.Add("date_from", from.ToString("yyyy-MM-dd"));
                            client.QueryString.Add("date_to", to.ToString("yyyy-MM-dd"));
                            // The amount key embeds the service id; for example, serviceId "s1"
                            // and amount 2 give service_s1_amount=2.
                            client.QueryString.Add("service_" + serviceId + "_amount", amount.ToString());
                        }
                        string response = client.DownloadString(url);
                        if (!string.IsNullOrEmpty(response))
                        {
                            JObject responseObject = JsonConvert.DeserializeObject<JObject>(response);
                            if (responseObject["status"].ToString() == "SUCCESS" && responseObject["items_count"].ToString() != "0" && responseObject["items"] != null)
                            {
                                JArray appointmentDateArray = JsonConvert.DeserializeObject<JArray>(responseObject["items"].ToString());
                                foreach (var item in appointmentDateArray)
                                {
                                    // A slot with a missing "dt", an unparsable date or a
                                    // non-integer scoring throws, and the method returns the slots
                                    // parsed so far.
                                    var appointmentDateDto = new SmartCJMAppointmentDateDto() { AppointmentDate = DateTime.Parse(item["dt"].ToString()), Resource_Uid = item["resource_uid"].ToString(), Scoring = int.Parse(item["scoring"].ToString()) };
                                    appointmentDateList.Add(appointmentDateDto);
                                }
                            }
                            else
                            {
                                _logger.ErrorFormat("Error when fetching Availability with status: {0}", responseObject["status"].ToString());
                            }
                        }
                    }
                }

                _logger.Debug("Done with Fetching Available Date List ...." + appointmentDateList.Count.ToString());
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return appointmentDateList;
        }

        /// <summary>
        /// Holds a slot for a resource, service, amount and time, and returns the uid of the held
        /// appointment. It returns an empty string when an input is missing, the response is empty
        /// or unsuccessful, or the first item's status is not "preserved". No exceptions are caught
        /// here, so network and parse errors propagate to the caller.
        /// </summary>
        public static string PreserveAppointment(string url, string resourceId, string serviceId, DateTime dateTime, int amount)
        {
            string preserveId = string.Empty;
            _logger.DebugFormat("Started preserve appointment List with serviceId: {0} resourceId {1} and time.... {2}", serviceId, resourceId, dateTime.ToString());
            using (WebClient client = new WebClient())
            {
                client.Headers.Add("api_key", HandlerSettings.ApiKey);
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    IgnoreCertification();
                }

                if (!string.IsNullOrEmpty(resourceId) && !string.IsNullOrEmpty(serviceId))
                {
                    client.QueryString.Add("resource", resourceId);
                    client.QueryString.Add("services", serviceId);
                    client.QueryString.Add("service_" + serviceId + "_amount", amount.ToString());
                    // Uses the 24-hour HH, so 2:30 pm is sent as 14:30:00 after the date part.
                    client.QueryString.Add("date_time", dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    string response = client.DownloadString(url);
                    if (!string.IsNullOrEmpty(response))
                    {
                        JObject responseObject = JsonConvert.DeserializeObject<JObject>(response);
                        if (responseObject["status"].ToString() == "SUCCESS" && responseObject["items_count"].ToString() != "0" && responseObject["items"] != null)
                        {
                            var appointmentArray = JsonConvert.DeserializeObject<JArray>(responseObject["items"].ToString());

                            // Only the first returned item is inspected, and its status must be
                            // exactly "preserved".
                            if (appointmentArray[0]["appointment_status"].ToString() == "preserved")
                            {
                                preserveId = appointmentArray[0]["uid"].ToString();
                            }
                        }
                        else
                        {
                            _logger.ErrorFormat("Error when preserve with status: {0}", responseObject["status"].ToString());
                        }
                    }
                }
            }
            _logger.Debug("Done with preserve appointment with Id ...." + preserveId);
            return preserveId;
        }

        /// <summary>
        /// Releases a held appointment and returns true only for status "SUCCESS". An empty
        /// appointmentId returns false without a request. As in PreserveAppointment, exceptions are
        /// not caught.
        /// </summary>
        public static bool UnPreserveAppointment(string url, string appointmentId)
        {
            bool isunpreserve = false;
            _logger.DebugFormat("Started unpreserve appointment with appointmentId: {0} ", appointmentId);
            using (WebClient client = new WebClient())
            {
                client.Headers.Add("api_key", HandlerSettings.ApiKey);
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    IgnoreCertification();
                }

                if (!string.IsNullOrEmpty(appointmentId))
                {
                    // This endpoint takes the id under the key "appointmentId".
                    client.QueryString.Add("appointmentId", appointmentId);
                    string response = client.DownloadString(url);
                    if (!string.IsNullOrEmpty(response))
                    {
                        JObject responseObject = JsonConvert.DeserializeObject<JObject>(response);
                        if (responseObject["status"].ToString() == "SUCCESS")
                        {
                            isunpreserve = true;
                        }
                        else
                        {
                            // This failure is logged with the same message text as
                            // PreserveAppointment's failure.
                            _logger.ErrorFormat("Error when preserve with status: {0}", responseObject["status"].ToString());
                        }
                    }
                }
            }
            _logger.Debug("Done with unpreserve appointment with Id ...." + appointmentId);

            return isunpreserve;
        }

        /// <summary>
        /// Finds the local row whose ExternalAppointmentId equals the remote id, using an HQL query
        /// on the session from CdrPersistenceManager. With several matches it returns the first in
        /// list order; with none it returns null.
        /// </summary>
        private static ExternalAppointment GetExternalAppointment(string id)
        {
            ExternalAppointment externalAppointment = null;
            using (var db = new PersistenceManager())
            {
                using (IPersistenceManager mgr = db.CdrPersistenceManager())
                {
                    var query = mgr.Session.CreateQuery("select cn from Dorneno.Kcs.Tasks.Entities.ExternalAppointment cn where cn.ExternalAppointmentId=:Id");
                    // The id is bound as a named parameter rather than concatenated into the HQL
                    // text.
                    query.SetParameter("Id", id);
                    query.SetTimeout(-1);
                    var results = query.List<ExternalAppointment>();
                    if (results != null && results.Count > 0)
                    {
                        externalAppointment = results[0];
                    }
                }
            }
            return externalAppointment;
        }

        /// <summary>
        /// Removes the local row for a remote appointment id; an empty id does nothing. Only the
        /// first match is deleted, so duplicate rows for the same id remain. Exceptions from the
        /// query or the delete propagate to the caller; DeleteSmartCJmAppointment catches and logs
        /// them.
        /// </summary>
        public static void DeleteAppointmentFromDatabase(string id)
        {
            if (!string.IsNullOrEmpty(id))
            {
                _logger.Debug("Started deleting from database ....");
                using (var db = new PersistenceManager())
                {
                    using (IPersistenceManager mgr = db.CdrPersistenceManager())
                    {
                        var query = mgr.Session.CreateQuery("select cn from Dorneno.Kcs.Tasks.Entities.ExternalAppointment cn where cn.ExternalAppointmentId=:Id");
                        query.SetParameter("Id", id);
                        query.SetTimeout(-1);
                        var results = query.List<ExternalAppointment>();
                        if (results != null && results.Count > 0)
                        {
                            mgr.Delete(results[0]);
                        }
                    }
                }
                _logger.Debug("Done with deleting from database ....");
            }
        }

        /// <summary>
        /// Lists one customer's appointments. It finds the stored rows for the person id that carry
        /// this class's ObjectSource, then fetches each appointment remotely, making one HTTP
        /// request per row while the database session stays open. An empty ObjectId returns an
        /// empty list without querying. Rows whose remote fetch returns null are dropped.
        /// </summary>
        public static List<AppointmentDto> FetchAppointmentsByCustomerId(SearchRelatedObject searchRelatedObject, EntityFqdn entityFqdn)
        {
            List<AppointmentDto> appointmentDtos = new List<AppointmentDto>();

            if (!string.IsNullOrEmpty(searchRelatedObject.ObjectId))
            {
                IList<ExternalAppointment> results = null;

                using (var db = new PersistenceManager())
                {
                    using (IPersistenceManager mgr = db.CdrPersistenceManager())
                    {
                        // The ObjectSource literal limits results to rows carrying the same string
                        // that BookAppointment stores.
                        var query = mgr.Session.CreateQuery("select cn from Dorneno.Kcs.Tasks.Entities.ExternalAppointment cn where cn.PersonId =:PersonId and cn.ObjectSource = 'Dorneno.Kcs.Tasks.SmartCJM' ");
                        query.SetTimeout(-1);
                        query.SetParameter("PersonId", searchRelatedObject.ObjectId);
                        results = query.List<ExternalAppointment>();

                        if (results != null && results.Count > 0)
                        {
                            // If an exception occurs before the sort, the appointments collected
                            // so far are returned unsorted.
                            try
                            {
                                foreach (var result in results)
                                {
                                    if (result != null && !string.IsNullOrEmpty(result.ExternalAppointmentId))
                                    {
                                        // Each call builds the get endpoint by appending
                                        // "/appointment/get" to the configured base URL.
                                        var appointment = GetAppointment((string.Format(HandlerSettings.ApiURL + "/appointment/get")), result.ExternalAppointmentId);
                                        if (appointment != null)
                                        {
                                            // Every appointment returned by this method is flagged
                                            // Partial.
                                            appointment.Partial = true;
                                            appointmentDtos.Add(appointment);
                                        }
                                    }
                                }
                                // Newest start first. An appointment that could not be fetched
                                // (GetAppointment returns null) is left out.
                                appointmentDtos = appointmentDtos.OrderByDescending(x => x.CallBetweenStartDate).ToList();
                            }
                            catch (Exception ex)
                            {
                                _logger.Error(ex);
                            }
                        }
                    }
                }
            }

            return appointmentDtos;
        }
        /// <summary>
        /// Confirms or creates a booking for the remote appointment id and maps the answer to a
        /// SmartCJMAppointmentStatus. A non-empty SecretKey selects confirmation of a reserved
        /// appointment: only the supplied optional fields are sent, plus the secret, a mail flag
        /// and, when a time is set, the new time and resource. Without a key, first name, last name
        /// and mail are always sent. On success a local ExternalAppointment row is saved, except
        /// when confirming without an EntityId. On status "failed" the first message id picks the
        /// error status; any exception yields Failure.
        /// </summary>
        public static SmartCJMAppointmentStatus BookAppointment(string url, string id, BookSmartCJMAppointmentRequest request)
        {
            var result = SmartCJMAppointmentStatus.Failure;
            _logger.Debug("Url prepared for Book Appointment " + url);
            _logger.Debug("Started creating External Appointment ....");
            bool isReservedAppointment = !string.IsNullOrEmpty(request.SecretKey);
            using (WebClient client = new WebClient())
            {
                try
                {
                    client.Headers.Add("api_key", HandlerSettings.ApiKey);
                    if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    {
                        IgnoreCertification();
                    }
                    if (isReservedAppointment) // To confirm reserved appointment
                    {
                        if (!string.IsNullOrEmpty(request.FirstName))
                            client.QueryString.Add("first_name", request.FirstName);
                        if (!string.IsNullOrEmpty(request.LastName))
                            client.QueryString.Add("last_name", request.LastName);
                        if (!string.IsNullOrEmpty(request.Mail))
                            client.QueryString.Add("mail", request.Mail);
                        // Time and resource are sent together, and a MinValue time sends neither.
                        if (request.AppointmentDateTime != DateTime.MinValue)
                        {
                            client.QueryString.Add("appointment_datetime", request.AppointmentDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            client.QueryString.Add("resource", request.ResourceId);
                        }
                        client.QueryString.Add("sec", request.SecretKey);
                        // send_mail is the literal "true" on every confirmation.
                        client.QueryString.Add("send_mail", "true");
                    }
                    else // To unreserved appointment
                    {
                        client.QueryString.Add("first_name", request.FirstName);
                        // Organizations send the literal text ' ', quotes included, as the last
                        // name. The test needs "Organization" after the first character of
                        // Handler, and a null Handler throws, which returns Failure.
                        if (request.Handler.IndexOf("Organization") > 0)
                        {
                            client.QueryString.Add("last_name", "' '");
                        }
                        else
                        {
                            client.QueryString.Add("last_name", request.LastName);
                        }
                        client.QueryString.Add("mail", request.Mail);
                    }
                    // The remote appointment id is sent in both modes.
                    client.QueryString.Add("appointment", id);
                    if (!string.IsNullOrEmpty(request.Solutation))
                        client.QueryString.Add("solutation", request.Solutation);
                    if (!string.IsNullOrEmpty(request.Phone))
                        client.QueryString.Add("phone", request.Phone);
                    if (!string.IsNullOrEmpty(request.Comment))
                        client.QueryString.Add("comment", request.Comment);
                    if (request.DateOfBirth != DateTime.MinValue)
                        client.QueryString.Add("birthday", request.DateOfBirth.ToString("dd.MM.yyyy"));

                    string response = client.DownloadString(url);
                    if (!string.IsNullOrEmpty(response))
                    {
                        JObject responseObject = JsonConvert.DeserializeObject<JObject>(response);
                        if (responseObject["status"].ToString() == "SUCCESS" && responseObject["items_count"].ToString() != "0" && responseObject["items"] != null)
                        {
                            var appointmentArray = JsonConvert.DeserializeObject<JArray>(responseObject["items"].ToString());

                            // Success needs the first item's status to be exactly "reserved"; any
                            // other status gives Failure, but the row below is still built and
                            // saved.
                            result = appointmentArray[0]["appointment_status"].ToString() == "reserved" ? SmartCJMAppointmentStatus.AppointmentBooked : SmartCJMAppointmentStatus.Failure;
                            var externalAppointment = new ExternalAppointment();
                            externalAppointment.PersonId = request.EntityId;
                            externalAppointment.ExternalAppointmentId = id;
                            externalAppointment.CreatedBy = request.UserId;
                            // Local clock time, not UTC.
                            externalAppointment.CreatedDate = DateTime.Now;
                            externalAppointment.ObjectSource = "Dorneno.Kcs.Tasks.SmartCJM";
                            // Handler is stored as ReferenceId, which GetAppointmentDto later
                            // tests for "Organization".
                            externalAppointment.ReferenceId = request.Handler;
                            _logger.Debug("CustomerId: " + externalAppointment.PersonId + " AppointmentId: " + externalAppointment.Id + "ObjectSource: " + externalAppointment.ObjectSource);
                            // Equivalent to saving unless this is a confirmation without an
                            // EntityId. A confirmation for no known person therefore leaves no
                            // local row, and GetAppointment returns null for it afterwards.
                            if (!isReservedAppointment || (isReservedAppointment && !string.IsNullOrEmpty(request.EntityId)))
                            {
                                using (var db = new PersistenceManager())
                                {
                                    using (IPersistenceManager mgr = db.CdrPersistenceManager())
                                    {
                                        mgr.Save(externalAppointment);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (responseObject["status"].ToString() == "failed")
                            {
                                // Only the first message is mapped. A "failed" body without
                                // "messages" throws and ends as Failure, and statuses other than
                                // "SUCCESS" and "failed" keep Failure.
                                result = SetErrorStatus(JsonConvert.DeserializeObject<JArray>(responseObject["messages"].ToString())[0]["id"].ToString());
                            }
                            _logger.ErrorFormat("Error when book with status: {0}", responseObject["status"].ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    // This also overrides an AppointmentBooked result when the later save throws,
                    // so a save error reports Failure although the remote booking went through.
                    result = SmartCJMAppointmentStatus.Failure;
                }
            }
            _logger.Debug("Done with creating External Appointment ....");
            return result;
        }

        /// <summary>
        /// Maps the service's error codes to statuses. An empty, null or unrecognised code gives
        /// Failure, and matching is exact and case-sensitive.
        /// </summary>
        private static SmartCJMAppointmentStatus SetErrorStatus(string errorCode)
        {
            SmartCJMAppointmentStatus result = SmartCJMAppointmentStatus.Failure;
            if (!string.IsNullOrEmpty(errorCode))
            {
                switch (errorCode)
                {
                    case "APPOINTMENT_NOT_FREE":
                        result = SmartCJMAppointmentStatus.AppointmentNotFree;
                        break;
                    case "APPOINTMENT_NOT_PRESERVED":
                        result = SmartCJMAppointmentStatus.AppointmentNotPreserved;
                        break;
                    case "SERVICES_REQUIRED":
                        result = SmartCJMAppointmentStatus.ServiceRequired;
                        break;
                    case "APPOINTMENT_NOT_FOUND":
                        result = SmartCJMAppointmentStatus.AppointmentNotFound;
                        break;
                    case "APPOINTMENT_UNIT_LIMIT_EMAIL_EXCEED":
                        result = SmartCJMAppointmentStatus.AppointmentUnitLimitEmailExceed;
                        break;
                    case "APPOINTMENT_TENANT_LIMIT_EMAIL_EXCEED":
                        result = SmartCJMAppointmentStatus.AppointmentTenantLimitEmailExceed;
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// It changes no certificate validation. It only adds TLS 1.2 and TLS 1.3 to the protocols
        /// ServicePointManager allows and keeps those already set. The setting is process-wide and
        /// stays in place, so it applies to every later connection in the process, and repeated
        /// calls have no further effect.
        /// </summary>
        private static void IgnoreCertification()
        {
            _logger.Debug("IgnoreCertification");
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
        }
    }
}
