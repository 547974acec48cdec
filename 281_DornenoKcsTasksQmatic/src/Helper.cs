/*
 * Wraps the Qmatic calendar web service for appointment tasks, with matching bookkeeping in the
 * database. Each HTTP call opens its own WebClient, calls IgnoreCertification first for https
 * URLs, parses the JSON reply into a JObject and reads one named property, such as branchList,
 * serviceList, dates or times. BookAppointment posts a booking and saves an ExternalAppointment
 * row that links the returned public id to the person and to the Qmatic customer id.
 * FetchAppointmentsByCustomerId later reads those rows back and uses the stored customer ids to
 * download and map the person's appointments. The only shared state is the static time zone table,
 * filled once in the static constructor and read by BookAppointment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Dorneno.Kcs.Tasks.Qmatic
{
    /// <summary>
    /// Helper
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Maps a time zone name from a branch record to the Windows time zone ID that
        /// TimeZoneInfo.FindSystemTimeZoneById is given. Names not in this table get no conversion
        /// in BookAppointment.
        /// </summary>
        static Dictionary<string, string> timeZoneList;
        #region Private Fields

        /// <summary>
        /// One log4net logger for all methods; it records the start and end of each call and every
        /// caught exception.
        /// </summary>
        private static ILog _logger = LogManager.GetLogger(typeof(Helper));

        #endregion

        #region Static Constructors

        /// <summary>
        /// Runs once before the first member is used, so the table is filled before any booking
        /// reads it.
        /// </summary>
        static Helper()
        {
            timeZoneList = new Dictionary<string, string>();
            // Only this one branch zone is known. A branch reporting any other zone gets its start
            // and end times stored as parsed, without a UTC conversion.
            timeZoneList.Add("Europe/Amsterdam", "W. Europe Standard Time");

        } 

        #endregion

        #region Methods 

        /// <summary>
        /// Sends an HTTP DELETE for the appointment URL and returns ActionResult.OK only when the
        /// request completes without an exception. Any failure, including a null url or an error
        /// status from the server, is logged and leaves the result as ActionResult.Error. The
        /// matching database row is not touched here; DeleteQmaticAppointmentFromDatabase does
        /// that.
        /// </summary>
        public static ActionResult DeleteQmaticAppointment(String url)
        {
            // Starts pessimistic, so every path that skips the assignment below reports an error.
            var result = ActionResult.Error;

            try
            {
                _logger.Debug("Started deleting Appointment ....");
                using (WebClient webClient = new WebClient())
                {

                    try
                    {

                        if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                        {
                            IgnoreCertification();
                        }
                        // UploadString with the method "DELETE" and an empty body sends a bodyless
                        // delete. WebClient throws a WebException on non-success status codes,
                        // which the catch below turns into the Error result.
                        webClient.UploadString(url, "DELETE", "");
                        result = ActionResult.OK;

                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
                }
                _logger.Debug("Done with the deletion of appointment ....");
            }

            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Downloads the branch list and returns it as location DTOs. It returns an empty list when
        /// the reply is empty, has no branchList property, or the request or parsing throws;
        /// exceptions are logged, not rethrown.
        /// </summary>
        public static List<QmaticLocationDto> GetQmaticLocations(String url)
        {
            var LocationList = new List<QmaticLocationDto>();

            try
            {
                _logger.Debug("Started Fetching Location List ....");
                using (WebClient webClient = new WebClient())
                {
                    if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    {
                        IgnoreCertification();
                    }
                    // A null url throws here or in the StartsWith call above; the outer catch logs
                    // it and the empty list is returned.
                    string json = webClient.DownloadString(url);
                    if (!string.IsNullOrEmpty(json))
                    {
                        var jsonDoc = JsonConvert.DeserializeObject<JObject>(json, new JsonSerializerSettings
                        {
                            ContractResolver = new CamelCasePropertyNamesContractResolver()
                        });

                        if (jsonDoc != null && jsonDoc["branchList"] != null)
                        {
                            // The branchList token is turned back into JSON text and deserialized
                            // a second time into the typed DTO list, so the DTO property mapping
                            // decides which fields are filled.
                            LocationList = JsonConvert.DeserializeObject<List<QmaticLocationDto>>(jsonDoc["branchList"].ToString());
                        }

                    }
                }
                _logger.Debug("Done with Fetching Location List ...." + LocationList.Count);
            }

            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return LocationList;
        }

        /// <summary>
        /// Same pattern as GetQmaticLocations, but reads the serviceList property of the reply for
        /// the service list of the branch encoded in url. Failures are logged and give an empty
        /// list.
        /// </summary>
        public static List<QmaticServicesDto> GetQmaticServicesRelatedToSelectedLocation(String url)
        {
            var ServiceList = new List<QmaticServicesDto>();

            try
            {
                _logger.Debug("Started Fetching Services List ....");
                using (WebClient webClient = new WebClient())
                {
                    if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    {
                        IgnoreCertification();
                    }
                    string json = webClient.DownloadString(url);

                    if (!string.IsNullOrEmpty(json))
                    {
                        var jsonDoc = JsonConvert.DeserializeObject<JObject>(json, new JsonSerializerSettings
                        {
                            ContractResolver = new CamelCasePropertyNamesContractResolver()
                        });

                        if (jsonDoc != null && jsonDoc["serviceList"] != null)
                        {
                            ServiceList = JsonConvert.DeserializeObject<List<QmaticServicesDto>>(jsonDoc["serviceList"].ToString());
                        }

                    }
                }
                _logger.Debug("Done with Fetching Services List ...." + ServiceList.Count);
            }

            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return ServiceList;
        }

        /// <summary>
        /// Removes the stored ExternalAppointment row whose external id equals id. Unlike the web
        /// calls this has no try/catch, so database errors reach the caller. A null or empty id
        /// does nothing.
        /// </summary>
        public static void DeleteQmaticAppointmentFromDatabase(string id)
        {
            if (!string.IsNullOrEmpty(id))
            {
                _logger.Debug("Started deleting from database ....");
                using (PersistenceManager manager = new PersistenceManager())
                {
                    using (IPersistenceManager persistenceManager = manager.CdrPersistenceManager())
                    {
                        var query = persistenceManager.Session.CreateQuery
                        ("select cn from Dorneno.Kcs.Tasks.Entities.ExternalAppointment cn where cn.ExternalAppointmentId=:Id");
                        query.SetParameter("Id", id);
                        // A timeout of -1 is passed through to the query, so the lookup is not cut
                        // short by a query timeout setting.
                        query.SetTimeout(-1);
                        var externalEntityList = query.List<ExternalAppointment>();
                        if (externalEntityList != null && externalEntityList.Count > 0)
                        {
                            // Only the first match is deleted; if several rows share the same
                            // external id, the others stay.
                            persistenceManager.Delete<ExternalAppointment>(externalEntityList[0]);
                        }
                    }
                }
                _logger.Debug("Done with deleting from database ....");
            }
        }

        /// <summary>
        /// Builds AppointmentDto objects for one person in two phases. First it loads that person's
        /// Qmatic ExternalAppointment rows and, inside the same session, downloads the appointment
        /// list of each stored Qmatic customer id. Then, after the session is closed, it parses
        /// every downloaded reply and maps each appointment. A null searchRelatedObject throws,
        /// while an empty ObjectId returns an empty list. Each download and each appointment
        /// mapping has its own catch, so one bad item is logged and skipped without losing the
        /// others.
        /// </summary>
        public static List<AppointmentDto> FetchAppointmentsByCustomerId(SearchRelatedObject searchRelatedObject, EntityFqdn entityFqdn)
        {
            var appointmentList = new List<AppointmentDto>();
            if (!string.IsNullOrEmpty(searchRelatedObject.ObjectId))
            {
                IList<ExternalAppointment> externalEntityList = null;
                // Raw JSON replies are collected here, so the parsing below runs after the
                // database session has been disposed.
                List<string> webserviceResult = new List<string>();
                using (PersistenceManager manager = new PersistenceManager())
                {
                    using (IPersistenceManager persistenceManager = manager.CdrPersistenceManager())
                    {
                        var query = persistenceManager.Session.CreateQuery
                        ("select cn from Dorneno.Kcs.Tasks.Entities.ExternalAppointment cn where cn.PersonId =:PersonId and cn.ObjectSource = 'Dorneno.Kcs.Tasks.Qmatic' ");
                        query.SetTimeout(-1);
                        query.SetParameter("PersonId", searchRelatedObject.ObjectId);
                        externalEntityList = query.List<ExternalAppointment>();

                        if (externalEntityList != null && externalEntityList.Count > 0)
                        {

                            using (WebClient webClient = new WebClient())
                            {
                                // Each download has its own try, so one failed download is logged
                                // and the remaining references are still downloaded.
                                foreach (var item in externalEntityList)
                                {
                                    try
                                    {
                                        // Rows without a ReferenceId have no Qmatic customer id
                                        // and are skipped, so no request is made for them.
                                        if (item != null && !string.IsNullOrEmpty(item.ReferenceId))
                                        {
                                            // The customer id is placed into the {0} slot of the
                                            // customer appointments path that follows the
                                            // configured service base URL.
                                            var url = string.Format(HandlerSettings.QmaticWebserviceUrl + "calendar-backend/public/api/v1/customers/{0}/appointments", item.ReferenceId);
                                            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                                            {
                                                IgnoreCertification();
                                            }
                                            webserviceResult.Add(webClient.DownloadString(url));
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        _logger.Error(ex);
                                    }
                                }
                            }
                        }
                    }
                }

                if (webserviceResult != null && webserviceResult.Count > 0)
                {
                    foreach (var webResult in webserviceResult)
                    {
                        if (!string.IsNullOrEmpty(webResult))
                        {
                            var jsonDoc = JsonConvert.DeserializeObject<JObject>(webResult, new JsonSerializerSettings
                            {
                                ContractResolver = new CamelCasePropertyNamesContractResolver()
                            });

                            if (jsonDoc != null && jsonDoc["appointmentList"] != null)
                            {
                                // Each element of appointmentList becomes one task. The token is
                                // reparsed from its text, so item is the array element itself.
                                foreach (var item in JToken.Parse(jsonDoc["appointmentList"].ToString()))
                                {
                                    try
                                    {
                                        if (item != null)
                                        {
                                            var task = new AppointmentDto();
                                            task.TaskSource = TaskSource.Qmatic;
                                            task.TaskType = TaskType.Appointment;
                                            if (item["publicId"] != null)
                                            {
                                                // The appointment publicId becomes the task id. It
                                                // is also the key used below to find the matching
                                                // database row.
                                                task.Id = item["publicId"].ToString();
                                            }
                                            if (item["customers"] != null)
                                            {
                                                var customerObject = JToken.Parse(item["customers"].ToString());
                                                // Only the first customer of the appointment is
                                                // used. An empty customers array makes the [0]
                                                // indexer throw; the per-item catch logs it and that
                                                // appointment is dropped.
                                                if (customerObject != null && customerObject[0] != null)
                                                {
                                                    if (customerObject[0]["externalId"] != null)
                                                    {
                                                        task.MainEntityObject = new BaseDto();
                                                        // The customer's externalId is used as the id of the
                                                        // main entity object and is later passed to
                                                        // GetRelatedEntityDto.
                                                        task.MainEntityObject.Id = customerObject[0]["externalId"].ToString();
                                                    }
                                                    if (customerObject[0]["firstName"] != null)
                                                    {
                                                        task.ContactPerson = customerObject[0]["firstName"].ToString();
                                                    }
                                                }
                                            }
                                            if (item["services"] != null)
                                            {
                                                var serviceObject = JToken.Parse(item["services"].ToString());
                                                if (serviceObject != null && serviceObject[0] != null && serviceObject[0]["name"] != null)
                                                {
                                                    // The name of the first service is the text shown
                                                    // for the task. It is copied into
                                                    // CurrentHandlerTextList further down when a
                                                    // database row matches.
                                                    task.StringRepresentation = serviceObject[0]["name"].ToString();
                                                }
                                            }
                                            if (item["notes"] != null)
                                            {
                                                task.CustomerQuestion = item["notes"].ToString();
                                            }
                                            if (item["start"] != null)
                                            {
                                                // Splitting on '.' and keeping the first part drops
                                                // the fractional seconds from the timestamp before
                                                // parsing. For example, a time part "10:30:00.000"
                                                // becomes "10:30:00". Split always returns at least
                                                // one element, so the first branch is the one that
                                                // runs. Unlike BookAppointment, no time zone
                                                // conversion is applied here.
                                                var dateList = item["start"].ToString().Split('.');
                                                if (dateList.Any())
                                                {
                                                    task.CallBetweenStartDate = DateTime.Parse(dateList[0]);
                                                }
                                                else
                                                {
                                                    task.CallBetweenStartDate = DateTime.Parse(item["start"].ToString());
                                                }
                                                // The callback date mirrors the appointment start,
                                                // so both fields show the same moment.
                                                task.RequiredCallbackDate = task.CallBetweenStartDate;
                                            }
                                            if (item["end"] != null)
                                            {
                                                // The end time goes through the same cut at the
                                                // first '.' as the start time above.
                                                var dateList = item["end"].ToString().Split('.');
                                                if (dateList.Any())
                                                {
                                                    task.CallBetweenEndDate = DateTime.Parse(dateList[0]);
                                                }
                                                else
                                                {
                                                    task.CallBetweenEndDate = DateTime.Parse(item["end"].ToString());
                                                }

                                            }
                                            if (externalEntityList != null && externalEntityList.Count > 0)
                                            {
                                                // Matches the appointment to the stored row by its
                                                // public id. Appointments the Qmatic service returns
                                                // that were not booked through BookAppointment find
                                                // no row and keep the owner and creator fields
                                                // unset.
                                                var data = externalEntityList.FirstOrDefault(m => m.ExternalAppointmentId == task.Id);
                                                if (data != null)
                                                {
                                                    task.MainEntityId = data.PersonId;
                                                    if (entityFqdn == EntityFqdn.Employee)
                                                    {
                                                        task.MainEntityType = MainEntityType.Person;
                                                    }
                                                    else
                                                    {
                                                        task.MainEntityType = MainEntityType.Person;
                                                    }
                                                    // The source comes from the caller's search object,
                                                    // not from the stored row.
                                                    task.MainEntitySource = searchRelatedObject.ObjectSource;
                                                    task.CreatedById = data.CreatedBy;
                                                    task.CreatedDate = data.CreatedDate;
                                                    task.CurrentHandlerTextList = task.StringRepresentation;
                                                }
                                            }
                                            task.RelatedEntityFqdn = EntityFqdn.Department;
                                            task.ObjectSource = "Dorneno.Kcs.Tasks.Qmatic";
                                            task.RelatedEntityList = new List<RelatedEntityDto>();
                                            // Each task gets exactly one related entity entry,
                                            // built from the appointment id, the customer's
                                            // external id (or null if none was read) and the
                                            // caller's entity type.
                                            task.RelatedEntityList.Add(GetRelatedEntityDto(task.Id, task.MainEntityObject != null ? task.MainEntityObject.Id : null, entityFqdn));
                                            appointmentList.Add(task);

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        _logger.Error(ex);
                                    }

                                }
                            }
                        }
                    }
                }
            }
            return appointmentList;
        }

        /// <summary>
        /// Packs a task id, a related entity id and an entity type into a RelatedEntityDto, with no
        /// checks or lookups.
        /// </summary>
        public static RelatedEntityDto GetRelatedEntityDto(string id, string relatedEntityId, EntityFqdn entityType)
        {
            return new RelatedEntityDto { TaskId = id, RelatedEntityId = relatedEntityId, EntityType = entityType };
        }

        /// <summary>
        /// Posts bodyContent as JSON to url to create an appointment and, when the reply has a
        /// publicId, saves an ExternalAppointment row for taskData's main entity. It also writes
        /// the returned start and end times into taskData. id receives the public id and stays
        /// empty if none came back. AppointmentBooked is returned only after the save succeeds. A
        /// null or empty url or bodyContent, or a null taskData, returns None without any request.
        /// </summary>
        public static QmaticAppointmentStatus BookAppointment(string url, string bodyContent, TaskDto taskData, out string id)
        {
            var status = QmaticAppointmentStatus.None;
            id = string.Empty;
            if (!string.IsNullOrEmpty(url) && !string.IsNullOrEmpty(bodyContent) && taskData != null)
            {
                _logger.Debug("Url prepared for Book Appointment " + url);
                _logger.Debug("Body content of Appointment " + bodyContent);
                _logger.Debug("Started creating External Appointment ....");
                using (WebClient webClient = new WebClient())
                {

                    try
                    {

                        if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                        {
                            IgnoreCertification();
                        }
                        // The header marks the body as JSON; UploadString without a method
                        // argument sends it as a POST.
                        webClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                        string json = webClient.UploadString(url, bodyContent);

                        if (!string.IsNullOrEmpty(json))
                        {
                            var jsonDoc = JsonConvert.DeserializeObject<JObject>(json, new JsonSerializerSettings
                            {
                                ContractResolver = new CamelCasePropertyNamesContractResolver()
                            });

                            TimeZoneInfo tzi = null;
                            // The branch's time zone name is looked up in timeZoneList. tzi stays
                            // null when the branch, its timeZone or its table entry is missing,
                            // and then the times are parsed as they are.
                            if (jsonDoc["branch"] != null)
                            {
                                var branchObject = JToken.Parse(jsonDoc["branch"].ToString());
                                if (branchObject != null && branchObject["timeZone"] != null && timeZoneList.ContainsKey(branchObject["timeZone"].ToString()))
                                {
                                    tzi = TimeZoneInfo.FindSystemTimeZoneById(timeZoneList[branchObject["timeZone"].ToString()]);
                                }
                            }
                            if (jsonDoc["publicId"] != null)
                            {
                                // id is set before the row is saved. If the save then throws, the
                                // caller gets UnknownError with id already filled.
                                id = jsonDoc["publicId"].ToString();
                                ExternalAppointment externalAppointment = new ExternalAppointment();
                                externalAppointment.PersonId = taskData.MainEntityId;
                                externalAppointment.ExternalAppointmentId = jsonDoc["publicId"].ToString();
                                externalAppointment.CreatedBy = taskData.CreatedById;
                                externalAppointment.CreatedDate = taskData.CreatedDate;
                                externalAppointment.ObjectSource = "Dorneno.Kcs.Tasks.Qmatic";

                                if (jsonDoc["start"] != null)
                                {
                                    if (tzi != null)
                                    {
                                        // The returned times are parsed and converted from UTC
                                        // into the branch's local zone. For example, 08:00 UTC
                                        // becomes 09:00 in W. Europe Standard Time during winter
                                        // and 10:00 during summer.
                                        taskData.CallBetweenStartDate = TimeZoneInfo.ConvertTimeFromUtc(DateTime.Parse(jsonDoc["start"].ToString()), tzi);
                                    }
                                    else
                                    {
                                        taskData.CallBetweenStartDate = DateTime.Parse(jsonDoc["start"].ToString());
                                    }
                                }
                                if (jsonDoc["end"] != null)
                                {
                                    if (tzi != null)
                                    {
                                        taskData.CallBetweenEndDate = TimeZoneInfo.ConvertTimeFromUtc(DateTime.Parse(jsonDoc["end"].ToString()), tzi);
                                    }
                                    else
                                    {
                                        taskData.CallBetweenEndDate = DateTime.Parse(jsonDoc["end"].ToString());
                                    }                                    
                                }
                                var customerObject = jsonDoc["customers"];
                                if (customerObject != null)
                                {
                                    var customerItem = JToken.Parse(customerObject.ToString());
                                    if (customerItem[0] != null && customerItem[0]["publicId"] != null)
                                    {
                                        // The first customer's publicId is stored as ReferenceId;
                                        // FetchAppointmentsByCustomerId later builds its customer
                                        // appointments URL from it.
                                        externalAppointment.ReferenceId = customerItem[0]["publicId"].ToString();
                                    }

                                }
                                _logger.Debug("CustomerId: " + externalAppointment.PersonId +
                                    " AppointmentId: " + externalAppointment.Id + "ObjectSource: " + externalAppointment.ObjectSource);
                                using (PersistenceManager manager = new PersistenceManager())
                                {
                                    using (IPersistenceManager persistenceManager = manager.CdrPersistenceManager())
                                    {
                                        // The row is saved in its own persistence manager and
                                        // session, opened and disposed just for this save.
                                        persistenceManager.Save(externalAppointment);

                                    }
                                }
                                status = QmaticAppointmentStatus.AppointmentBooked;
                            }
                        }
                    }
                    catch (WebException ex)
                    {
                        _logger.Error(ex.Message);
                        if (ex != null && ex.Response != null && ex.Response.Headers != null && ex.Response.Headers.Count > 0)
                        {
                            // An error response from Qmatic carries its reason in the ERROR_CODE
                            // header, and SetErrorStatus maps it to a status. A WebException with
                            // no response or no headers leaves the status at None.
                            status = SetErrorStatus(ex.Response.Headers["ERROR_CODE"]);
                        }


                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                        // Any failure other than a WebException, such as a JSON parse error or a
                        // failed save, is reported as UnknownError.
                        status = QmaticAppointmentStatus.UnknownError;
                    }
                }
                _logger.Debug("Done with creating External Appointment ....");

            }
            return status;
        }

        /// <summary>
        /// Maps the ERROR_CODE header value to a booking status. Only "440", "420" and "410" are
        /// recognised; a null, empty or any other code gives None. For example, "420" yields
        /// FailedInvalidParameter.
        /// </summary>
        private static QmaticAppointmentStatus SetErrorStatus(string errorCode)
        {
            var status = QmaticAppointmentStatus.None;
            if (!string.IsNullOrEmpty(errorCode))
            {
                switch (errorCode)
                {
                    case "440":
                        status = QmaticAppointmentStatus.InvalidDateSelection;
                        break;
                    case "420":
                        status = QmaticAppointmentStatus.FailedInvalidParameter;
                        break;
                    case "410":
                        status = QmaticAppointmentStatus.FailedValidation;
                        break;
                    default: break;
                }
            }
            return status;
        }
        /// <summary>
        /// Downloads the bookable dates and returns the "dates" array as strings, in the order
        /// received. An empty reply, a missing property or any exception gives an empty list, and
        /// the exception is logged.
        /// </summary>
        public static List<string> GetAvailableDateList(String url)
        {
            var list = new List<string>();

            try
            {
                _logger.Debug("Started Fetching Available Date List ....");
                using (WebClient webClient = new WebClient())
                {
                    if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    {
                        IgnoreCertification();
                    }
                    string json = webClient.DownloadString(url);

                    if (!string.IsNullOrEmpty(json))
                    {
                        var jsonDoc = JsonConvert.DeserializeObject<JObject>(json, new JsonSerializerSettings
                        {
                            ContractResolver = new CamelCasePropertyNamesContractResolver()
                        });

                        if (jsonDoc != null && jsonDoc["dates"] != null)
                        {
                            list = JsonConvert.DeserializeObject<List<string>>(jsonDoc["dates"].ToString());

                        }

                    }
                }
                _logger.Debug("Done with Fetching Available Date List ...." + list.Count);
            }

            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return list;
        }

        /// <summary>
        /// Returns the free times from url and derives the appointment length in minutes from the
        /// slot times at appointmentUrl. Both downloads share one WebClient and one try, so if the
        /// second download fails, the times already read are still returned. appointmentLength
        /// stays at its default of 5 when the slot list has fewer than two entries or any step
        /// throws. Neither request goes through IgnoreCertification.
        /// </summary>
        public static List<string> GetAvailableTimesList(String url, string appointmentUrl, out int appointmentLength)
        {
            // The default length of 5 minutes is used whenever no slot spacing can be measured.
            appointmentLength = 5;
            var list = new List<string>();

            try
            {
                _logger.Debug("Started Fetching Available Time List ....");
                using (WebClient webClient = new WebClient())
                {
                    string json = webClient.DownloadString(url);

                    if (!string.IsNullOrEmpty(json))
                    {
                        var jsonDoc = JsonConvert.DeserializeObject<JObject>(json, new JsonSerializerSettings
                        {
                            ContractResolver = new CamelCasePropertyNamesContractResolver()
                        });

                        if (jsonDoc != null && jsonDoc["times"] != null)
                        {
                            list = JsonConvert.DeserializeObject<List<string>>(jsonDoc["times"].ToString());

                        }

                    }
                    _logger.Debug("Done with Fetching Available Time List ...." + list.Count);
                    _logger.Debug("Started Fetching Available Slot List ....");
                    var slotList = new List<string>();
                    string slotjson = webClient.DownloadString(appointmentUrl);

                    if (!string.IsNullOrEmpty(slotjson))
                    {
                        var jsonSlotDoc = JsonConvert.DeserializeObject<JObject>(slotjson, new JsonSerializerSettings
                        {
                            ContractResolver = new CamelCasePropertyNamesContractResolver()
                        });

                        if (jsonSlotDoc != null && jsonSlotDoc["times"] != null)
                        {
                            slotList = JsonConvert.DeserializeObject<List<string>>(jsonSlotDoc["times"].ToString());                          

                        }
                        if (slotList != null && slotList.Count > 1)
                        {
                          // The length is the gap between the first two slots, taken as the slot
                          // spacing. For example, slots "09:00" and "09:15" give a TimeSpan of 15
                          // minutes, so appointmentLength becomes 15.
                          var test =  DateTime.Parse(slotList[1]).Subtract(DateTime.Parse(slotList[0]));
                            appointmentLength = (int)test.TotalMinutes;
                            _logger.Debug("Appointment Length Found ...." + appointmentLength);
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return list;
        }
        /// <summary>
        /// Called before each https request. It adds TLS 1.2 and TLS 1.3 to the protocols allowed
        /// for outgoing connections without removing the ones already enabled.
        /// ServicePointManager.SecurityProtocol is process-wide, so the change also applies to
        /// every later connection in the process.
        /// </summary>
        private static void IgnoreCertification()
        {
            _logger.Debug("IgnoreCertification");
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
        }
        #endregion
    }
}
