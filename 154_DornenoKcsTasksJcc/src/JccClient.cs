/*
 * Talks to an external appointment web API for the task module and keeps a local table that links
 * each appointment to a person. Each API call first makes sure a bearer token is held. The token
 * comes from an OAuth2 client-credentials request and is cached in the single shared instance
 * until five minutes before it expires. Create, update and delete calls send the customer's
 * details as key/value parameters and return the response body with its quotes removed. Reads
 * fetch an appointment's JSON by id and map it to a TaskDto together with its local
 * ExternalAppointment row. SaveExternalAppointmentRelation ties both sides together: it writes or
 * removes the local row and, when the row counts as saved, reads the appointment back from the
 * API.
 */
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.SupportClasses.Phone;
using log4net;
using NHibernate.Criterion;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Tasks.Jcc
{
    /// <summary>
    /// Only one instance exists, reached through Instance, so the cached token and its expiry are
    /// shared by every caller in the process.
    /// </summary>
    internal sealed class JccClient
    {
        /// <summary>
        /// Set once by the constructor, which is the only place it is assigned.
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// Gets or sets the token of the JCC webapi
        /// </summary>
        /// <value>
        /// The token.
        /// </value>
        private string _token { get; set; }

        /// <summary>
        /// Gets or sets the expire time of the token
        /// </summary>
        /// <value>
        /// The expire time of the token.
        /// </value>
        private DateTime _expireTime { get; set; }

        /// <summary>
        /// Token generation lock
        /// </summary>
        private readonly object _tokenLock = new object();

        /// <summary>
        /// JccClient private constructor
        /// </summary>
        private JccClient() {
            _logger = LogManager.GetLogger(typeof(JccClient));
        }


        /// <summary>
        /// The lazy instance
        /// </summary>
        private static readonly Lazy<JccClient> _instance =
            new Lazy<JccClient>(() => new JccClient(), isThreadSafe: true);

        /// <summary>
        /// Instance of the <see cref="JccClient"/>
        /// </summary>
        public static JccClient Instance
        {
            // Lazy with isThreadSafe true runs the private constructor at most once, even when the
            // first reads happen on several threads at the same time.
            get { return _instance.Value; }
        }

        /// <summary>
        /// Function to get the JCC token
        /// </summary>
        internal async Task GetToken()
        {
            // The lock only covers the check. Await is not allowed inside a lock statement, so the
            // flag carries the decision out of the lock and GenerateToken runs unlocked.
            bool needToken = false;
            lock (_tokenLock)
            {
                // A token counts as expired once the current local time reaches _expireTime, which
                // GenerateToken sets five minutes before the lifetime the server reports runs out.
                if (String.IsNullOrEmpty(_token) || DateTime.Now >= _expireTime)
                {
                    _logger.Debug("Token is missing or expired. Generating new token.");
                    needToken = true;
                }
                else
                {
                    _logger.Debug("Using existing valid token.");
                }
            }
            if (needToken)
            {
                // GenerateToken neither throws nor reports failure, so after this call _token may
                // still be empty, and callers go on and send whatever it holds.
                await GenerateToken();
            }
        }


        /// <summary>
        /// Generate token
        /// </summary>
        internal async Task GenerateToken()
        {
            try
            {
                // All three values come from configuration. The scope is not checked for emptiness
                // and is sent as an empty string when it is null.
                string clientID = HandlerSettings.JccWebApiClientId;
                string clientSecret = HandlerSettings.JccWebApiClientSecret;
                string scope = HandlerSettings.JccWebApiScope;

                // The client id and scope are logged, the secret is not.
                _logger.DebugFormat("Generating OAuth2 token using client credentials. {0} {1}", clientID, scope);

                // A missing required value ends the call with only a log entry, and _token and
                // _expireTime keep their previous values.
                if (String.IsNullOrEmpty(clientID) || String.IsNullOrEmpty(clientSecret) || String.IsNullOrEmpty(HandlerSettings.JccWebApiUrl))
                {
                    _logger.Error("OAuth configuration missing. Ensure JccWebApiTokenUrl, JccWebApiClientId, and JccWebApiClientSecret are configured.");
                    return;
                }

                // A new HttpClient is created and disposed for each token request, so no headers
                // carry over from one request to the next.
                using (var client = new HttpClient())
                {
                    // Per requirement: use {{base_url}} + /connect/token
                    string fullTokenUrl = HandlerSettings.JccWebApiUrl.TrimEnd('/') + "/connect/token";

                    // Use HTTP Basic authentication with base64 encoded "client_id:client_secret"
                    var basicHeader = BuildBasicAuthHeader(clientID, clientSecret);
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", basicHeader);

                    // Build x-www-form-urlencoded body (only grant_type and scope per requirement)
                    var formData = new FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>("grant_type", "client_credentials"),
                        new KeyValuePair<string, string>("scope", scope ?? string.Empty)
                    });

                    _logger.Debug("Requesting OAuth2 token (client auth via Basic) from: " + fullTokenUrl);
                    // A transport failure or timeout makes PostAsync throw, which lands in the
                    // catch and again leaves the old token in place.
                    var tokenResponse = await client.PostAsync(fullTokenUrl, formData);
                    var tokenResponseContent = await tokenResponse.Content.ReadAsStringAsync();

                    // A non-success status is logged with the body and leaves the cached token
                    // untouched, so the next call tries again.
                    if (!tokenResponse.IsSuccessStatusCode)
                    {
                        _logger.ErrorFormat("Token request failed. Status: {0}, Body: {1}", tokenResponse.StatusCode, tokenResponseContent);
                        return;
                    }

                    // Parsing runs only when the status is a success. A non-JSON body
                    // throws here and ends in the catch. A JSON body without access_token
                    // leaves _token null, and without expires_in the expiry becomes now minus five
                    // minutes.
                    var tokenData = JObject.Parse(tokenResponseContent);
                    // OAuth2 standard field
                    this._token = tokenData.Value<string>("access_token");
                    // Example: expires_in 3600 gives an expiry one hour from now, and the next
                    // line stores 55 minutes from now, so the token is renewed before the server
                    // stops accepting it.
                    var expiresIn = (DateTime.Now.AddSeconds(tokenData.Value<int>("expires_in")));
                    this._expireTime = expiresIn.AddMinutes(-5);
                    // A null or empty token is only logged. GetToken also tests for an empty
                    // token, so the next call requests a new one whatever _expireTime says.
                    if (string.IsNullOrWhiteSpace(this._token))
                    {
                        _logger.Error("No access_token received from OAuth2 token endpoint.");
                    }
                    _logger.Debug("Token expiration time set to: " + this._expireTime.ToString());
                    _logger.Debug("OAuth2 token acquired successfully.");
                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed here. That is why GetToken and its callers can tell
                // success from failure only by looking at _token.
                _logger.Error("Error generating OAuth2 token.", ex);
            }
        }



        /// <summary>
        /// Create or update an appointment
        /// </summary>
        internal async Task<string> CreateOrUpdateAppointment(MakeAppointmentExternalRequest message, JccOperationType operationType)
        {
            // The empty string is the result on every failure path: missing configuration, a
            // failed HTTP status and any exception.
            string iFrameUrl = string.Empty;

            try
            {
                // Check if token is required
                if (String.IsNullOrEmpty(HandlerSettings.JccWebApiUrl) ||
                    String.IsNullOrEmpty(HandlerSettings.JccWebApiClientId) || String.IsNullOrEmpty(HandlerSettings.JccWebApiClientSecret))
                {
                    // Only the URL, client id and client secret are checked here; the token itself
                    // is obtained in the next step.
                    _logger.Error("Token or configuration missing.");
                    return iFrameUrl;
                }

                // Check token expiration and refresh if needed
                if (String.IsNullOrEmpty(_token) || DateTime.Now >= _expireTime)
                {
                    // GetToken repeats this test under its lock. Testing here first skips the call
                    // while the token is still valid.
                    await GetToken();
                }

                _logger.Debug("Set appointment parameters with customer information");
                // This returns null when CustomerInformation is null, and JSON.NET then writes the
                // parameters field as null in the payload.
                AppointmentParameterType[] appointmentParameters = GetAppointmentParameters(message.BsnNumber, message.CustomerInformation);

                _logger.Debug("Serialize appointment parameters object");
                // sessionId carries the appointment id. The token field holds the literal text
                // null, while the real token travels in the Authorization header.
                var payload = new
                {
                    token = "null",
                    parameters = appointmentParameters,
                    sessionId = message.AppointmentId,
                };

                string payloadJson = JsonConvert.SerializeObject(payload);
                _logger.DebugFormat("Appointment request payload: {0}", payloadJson);

                var content = new StringContent(payloadJson, Encoding.UTF8, "application/json");

                //Call to JCC webapi
                string appointmentUrl = HandlerSettings.JccWebApiUrl + "/requestappointment";
                // Create, update and delete all target the same /requestappointment path, appended
                // directly to the configured base URL; only the HTTP method differs.
                using (HttpClient apiClient = new HttpClient())
                {
                    // Per requirement: send Bearer token in Authorization header
                    apiClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _token);
                    // Every request to the appointment API sends a custom language header with the
                    // value nl.
                    apiClient.DefaultRequestHeaders.Add("language", "nl");

                    _logger.DebugFormat("Calling JCC Web API: {0} with operation {1}", appointmentUrl, operationType);

                    // Call the appropriate operation based on JccOperationType
                    HttpResponseMessage apiResponse;
                    // Create maps to POST. Every other JccOperationType value goes through PUT,
                    // not just an update value.
                    if (operationType == JccOperationType.Create)
                    {
                        apiResponse = await apiClient.PostAsync(appointmentUrl, content);
                    }
                    else
                    {
                        apiResponse = await apiClient.PutAsync(appointmentUrl, content);
                    }
                    // The body is read before the status is checked so that error responses can be
                    // logged with their content.
                    string apiResponseContent = await apiResponse.Content.ReadAsStringAsync();

                    if (!apiResponse.IsSuccessStatusCode)
                    {
                        _logger.ErrorFormat("JCC API call failed. Status: {0}, Body: {1}", apiResponse.StatusCode, apiResponseContent);
                    }
                    else
                    {
                        // The API answers with a JSON string literal. Removing every double quote
                        // turns, for example, "abc" into abc, and quotes inside the value are
                        // removed as well.
                        iFrameUrl = apiResponseContent.Replace("\"", "");
                    }

                    _logger.Debug("JCC API call succeeded. Response: " + iFrameUrl);
                }
            }
            catch (Exception ex)
            {
                // Network errors, serialization errors and any exception from the token step end
                // here, and the empty result is returned.
                _logger.Error("Creating or updating appointment JCC API call.", ex);
            }
            return iFrameUrl;
        }

        /// <summary>
        /// Delete an appointment
        /// </summary>
        internal async Task<string> DeleteAppointment(MakeAppointmentExternalRequest message, JccOperationType operationType)
        {
            // Follows the same empty-string contract as CreateOrUpdateAppointment, except that a
            // missing configuration returns without writing a log entry.
            string iFrameUrl = string.Empty;
            
            try
            {
                if (String.IsNullOrEmpty(HandlerSettings.JccWebApiUrl) ||
                    String.IsNullOrEmpty(HandlerSettings.JccWebApiClientId) || String.IsNullOrEmpty(HandlerSettings.JccWebApiClientSecret))
                {
                    return string.Empty;
                }

                // Check token expiration and refresh if needed
                if (String.IsNullOrEmpty(_token) || DateTime.Now >= _expireTime)
                {
                    await GetToken();
                }

                _logger.Debug("Set appointment parameters with customer information");
                // The same customer parameters as for create and update go with the delete, so the
                // API receives a payload of the same shape.
                AppointmentParameterType[] appointmentParameters = GetAppointmentParameters(message.BsnNumber, message.CustomerInformation);

                _logger.Debug("Serialize appointment parameters object");
                var payload = new
                {
                    token = "null",
                    parameters = appointmentParameters,
                    sessionId = message.AppointmentId
                };

                var content = new StringContent(JsonConvert.SerializeObject(payload), Encoding.UTF8, "application/json");

                //Call to JCC webapi
                string appointmentUrl = HandlerSettings.JccWebApiUrl + "/requestappointment";
                using (HttpClient apiClient = new HttpClient())
                {
                    // Per requirement: send Bearer token in Authorization header
                    apiClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _token);
                    apiClient.DefaultRequestHeaders.Add("language", "nl");

                    _logger.Debug("Calling JCC Web API: " + appointmentUrl);

                    // Action is DELETE with JSON body; use custom helper
                    var apiResponse = await DeleteWithJsonAsync(apiClient, appointmentUrl, content);
                    string apiResponseContent = await apiResponse.Content.ReadAsStringAsync();

                    if (!apiResponse.IsSuccessStatusCode)
                    {
                        _logger.ErrorFormat("JCC API call failed. Status: {0}, Body: {1}", apiResponse.StatusCode, apiResponseContent);
                    }
                    else
                    {
                        // On success the body is returned with its quotes stripped, just as for
                        // create and update.
                        iFrameUrl = apiResponseContent.Replace("\"", "");
                    }

                    _logger.Debug("JCC API call succeeded. Response: " + iFrameUrl);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Deleting appointment JCC API call.", ex);
            }
            return iFrameUrl;
        }

        /// <summary>
        /// Get appointment by Id
        /// </summary>
        internal async Task<TaskDto> GetAppointmentById(string id, ExternalAppointment externalAppointment)
        {
            // Null is returned for missing configuration, a failed status, a body that cannot be
            // mapped, or any exception.
            TaskDto taskDto = null;
            try
            {
                // Check if token is required
                if (String.IsNullOrEmpty(HandlerSettings.JccWebApiUrl) ||
                    String.IsNullOrEmpty(HandlerSettings.JccWebApiClientId) || String.IsNullOrEmpty(HandlerSettings.JccWebApiClientSecret))
                {
                    _logger.Error("Token or configuration missing.");
                    return null;
                }

                // Check token expiration and refresh if needed
                if (String.IsNullOrEmpty(_token) || DateTime.Now >= _expireTime)
                {
                    await GetToken();
                }

                //Call to JCC webapi
                string appointmentUrl = HandlerSettings.JccWebApiUrl + "/appointment" + "?id=" + Uri.EscapeDataString(id);
                // The id was percent-encoded by Uri.EscapeDataString before going into the query
                // string. A null id makes it throw ArgumentNullException, which ends in the catch
                // with a null result.
                using (HttpClient apiClient = new HttpClient())
                {
                    // Per requirement: Authorization: Bearer <token>
                    apiClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _token);
                    apiClient.DefaultRequestHeaders.Add("language", "nl");

                    _logger.Debug("Calling JCC Web API: " + appointmentUrl);

                    // This is a plain GET against /appointment with the id as the query parameter,
                    // and no body is sent.
                    HttpResponseMessage apiResponse = await apiClient.GetAsync(appointmentUrl);
                    string apiResponseContent = await apiResponse.Content.ReadAsStringAsync();

                    if (!apiResponse.IsSuccessStatusCode)
                    {
                        _logger.ErrorFormat("JCC API call failed. Status: {0}, Body: {1}", apiResponse.StatusCode, apiResponseContent);
                    }
                    else
                    {
                        // When the caller already has the local row, the database lookup is
                        // skipped. Otherwise the first row matching the id is used. If no row
                        // matches, ConvertToTaskDto throws on relatedEntity, logs the error and
                        // returns null.
                        var relatedEntity = externalAppointment == null ? GetRelatedEntity(id) : externalAppointment;
                        // JObject.Parse in ConvertToTaskDto runs outside that method's own try, so
                        // a body that is not a JSON object throws up to the catch below.
                        taskDto = ConvertToTaskDto(apiResponseContent, relatedEntity);
                    }
                    _logger.Debug("JCC API call succeeded. Response: " + apiResponseContent);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Getting appointment by id JCC API call.", ex);
            }
            return taskDto;
        }

        /// <summary>
        /// Get related appointments by EntityId
        /// </summary>
        internal async Task<List<TaskDto>> GetRelatedAppointmentsByEntityId(string entityId)
        {
            // This stays null when no local rows exist, so in that case callers see null rather
            // than an empty list.
            List<TaskDto> taskDtoList = null;
            _logger.DebugFormat("Searching ExternalAppointment by entityId : {0}", entityId);

            // Only the local database is searched here. The API is then queried once per row
            // found, one request after another.
            var externalAppointments = await GetExternalAppointments(entityId);

            if (externalAppointments == null || externalAppointments.Count == 0)
            {
                return taskDtoList;
            }

            _logger.DebugFormat("Total external appointment found {0} by entityId {1}", externalAppointments.Count, entityId);

            taskDtoList = new List<TaskDto>();
            foreach (var externalAppointment in externalAppointments)
            {
                // Passing the row skips the database lookup inside GetAppointmentById. A row whose
                // fetch or mapping fails yields null and is left out.
                var task = await GetAppointmentById(externalAppointment.ExternalAppointmentId, externalAppointment);
                if (task != null)
                {
                    taskDtoList.Add(task);
                }
            }
            // Sorting is by CreatedDate, which ConvertToTaskDto takes from the local row, so the
            // newest links come first. A list where every fetch failed is returned empty, not
            // null.
            taskDtoList = taskDtoList.OrderByDescending(t => t.CreatedDate).ToList();

            _logger.DebugFormat("Total appointment found {0} by entityId {1}", taskDtoList.Count, entityId);
            return taskDtoList;
        }

        /// <summary>
        /// Save external appointment relation
        /// </summary>
        internal async Task<TaskDto> SaveExternalAppointmentRelation(SaveExternalAppointmentRequest request)
        {
            TaskDto appointmentTaskDto = null;
            bool isSaved = false;

            // Changing operation mode to update if appointment is already exist
            if (await IsExternalAppointmentExist(request) && request.OperationMode == RecordOperationMode.New)
            {
                // A New request for a person and appointment pair that already has a row becomes
                // Edit, which writes nothing, so repeating the save adds no duplicate row.
                request.OperationMode = RecordOperationMode.Edit;
            }

            switch (request.OperationMode)
            {
                case RecordOperationMode.New:
                    {
                        // SaveExternalAppointment returns false on any exception, and then no
                        // appointment is fetched.
                        isSaved = await SaveExternalAppointment(request);
                        _logger.DebugFormat("Creating external appointment relation for PersonId: {0} AppointmentId: {1}", request.PersonId, request.AppointmentId);
                        break;
                    }
                case RecordOperationMode.Edit:
                    {
                        // Edit writes nothing locally but counts as saved, so the current
                        // appointment is still read back from the API.
                        isSaved = true;
                        _logger.DebugFormat("Not Updating external appointment relation for PersonId: {0} AppointmentId: {1}", request.PersonId, request.AppointmentId);
                        break;
                    }
                case RecordOperationMode.Delete:
                    {
                        // isSaved stays false after a delete, so this path always returns null
                        // without calling the API.
                        await DeleteExternalAppointment(request);
                        _logger.DebugFormat("Deleting external appointment relation for PersonId: {0} AppointmentId: {1}", request.PersonId, request.AppointmentId);
                        break;
                    }
                default:
                    {
                        _logger.DebugFormat("Unknown operation mode for external appointment relation for PersonId: {0} AppointmentId: {1}", request.PersonId, request.AppointmentId);
                        // An unknown mode returns null with no further work beyond the existence
                        // check already done.
                        return appointmentTaskDto;
                    }
            }
            // After a successful New or Edit, the appointment is fetched with a null row.
            // GetAppointmentById then looks the row up by appointment id alone, whatever the
            // PersonId.
            _logger.DebugFormat("External appointment relation for PersonId: {0} AppointmentId: {1} saved status: {2}", request.PersonId, request.AppointmentId, isSaved);
            // Fetch Appointment Task
            appointmentTaskDto = isSaved ? await GetAppointmentById(request.AppointmentId, null) : null;
            return appointmentTaskDto;
        }

        /// <summary>
        /// Delete external appointment
        /// </summary>
        private async Task DeleteExternalAppointment(SaveExternalAppointmentRequest request)
        {
            // The NHibernate calls here are synchronous; Task.Run moves them to a thread-pool
            // thread so the caller can await them.
            await Task.Run(() =>
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager cdrSession = pm.CdrPersistenceManager())
                    {
                        // Prepare criteria
                        var criteria = cdrSession.Session.CreateCriteria<ExternalAppointment>()
                            .Add(Restrictions.Eq("PersonId", request.PersonId))
                            .Add(Restrictions.Eq("ExternalAppointmentId", request.AppointmentId))
                            .SetTimeout(-1);

                        _logger.DebugFormat("Checking existence of ExternalAppointment for PersonId: {0} AppointmentId: {1}", request.PersonId, request.AppointmentId);
                        // Every row matching both the person and the appointment id is deleted, so
                        // duplicates of the pair are removed together.
                        var listExternalAppointment = criteria.List<ExternalAppointment>();

                        // Delete record
                        if (listExternalAppointment.Any())
                        {
                            foreach (var externalAppointment in listExternalAppointment)
                            {
                                cdrSession.Delete(externalAppointment);
                                _logger.DebugFormat("Deleting of ExternalAppointment for PersonId: {0} AppointmentId: {1}", request.PersonId, request.AppointmentId);
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Check if external appointment exist
        /// </summary>
        private async Task<bool> IsExternalAppointmentExist(SaveExternalAppointmentRequest request)
        {
            bool retValue = false;
            await Task.Run(() =>
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager cdrSession = pm.CdrPersistenceManager())
                    {
                        // Prepare criteria
                        var criteria = cdrSession.Session.CreateCriteria<ExternalAppointment>()
                            .Add(Restrictions.Eq("PersonId", request.PersonId))
                            .Add(Restrictions.Eq("ExternalAppointmentId", request.AppointmentId))
                            .SetTimeout(-1);

                        _logger.DebugFormat("Checking existence of ExternalAppointment for PersonId: {0} AppointmentId: {1}", request.PersonId, request.AppointmentId);
                        // Existence means at least one row for this exact person and appointment
                        // pair. A row for the same appointment under another person does not
                        // count.
                        if (criteria.List<ExternalAppointment>().Any())
                        {
                            retValue = true;
                        }
                        _logger.DebugFormat("Existence of ExternalAppointment for PersonId: {0} AppointmentId: {1} is {2}", request.PersonId, request.AppointmentId, retValue);
                    }
                }
            });
            // retValue is written inside the lambda and read only after the await, so the value
            // set on the worker thread is the one returned.
            return retValue;
        }

        /// <summary>
        /// Get external appointments
        /// </summary>
        /// <param name="entityId">The person id the appointments are linked to.</param>
        private static async Task<List<ExternalAppointment>> GetExternalAppointments(string entityId)
        {
            // Null, not an empty list, is returned when no row has this PersonId, and
            // GetRelatedAppointmentsByEntityId tests for both.
            List<ExternalAppointment> externalAppointments = null;
            await Task.Run(() =>
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager cdrSession = pm.CdrPersistenceManager())
                    {
                        // Prepare criteria
                        var criteria = cdrSession.Session.CreateCriteria<ExternalAppointment>()
                            .Add(Restrictions.Eq("PersonId", entityId))
                            .SetTimeout(-1);

                        var listExternalAppointment = criteria.List<ExternalAppointment>();
                        if (listExternalAppointment.Any())
                        {
                            externalAppointments = listExternalAppointment.ToList();
                        }
                    }
                }
            });
            return externalAppointments;
        }

        /// <summary>
        /// Get related entity
        /// </summary>
        private ExternalAppointment GetRelatedEntity(string id)
        {
            // Unlike the Task.Run helpers, this runs synchronously on the caller's thread. It
            // matches on ExternalAppointmentId only, whatever the PersonId.
            ExternalAppointment resultItem = null;
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager cdrSession = pm.CdrPersistenceManager())
                {
                    // The id is bound as a named parameter rather than concatenated into the HQL
                    // text.
                    var query = cdrSession.Session.CreateQuery("select cn from Dorneno.Kcs.Tasks.Entities.ExternalAppointment cn where cn.ExternalAppointmentId=:Id");
                    query.SetParameter("Id", id);
                    query.SetTimeout(-1);
                    var items = query.List<ExternalAppointment>();
                    if (items != null && items.Count > 0)
                    {
                        // With several matches, the first row the query returns is used. The query
                        // has no ordering, so which row that is depends on the database.
                        resultItem = items[0];
                    }
                }
            }
            return resultItem;
        }

        /// <summary>
        /// Save external appointment
        /// </summary>
        private async Task<bool> SaveExternalAppointment(SaveExternalAppointmentRequest request)
        {
            bool isSaved = false;
            try
            {
                // The lookup is by appointment id only. The shortcut below applies only when that
                // first row also has this PersonId; otherwise a new row is added next to it.
                var listExternalAppointment = GetRelatedEntity(request.AppointmentId);
                if (listExternalAppointment != null
                    && listExternalAppointment.PersonId == request.PersonId)
                {
                    _logger.Debug("External appointment relation already exists for PersonId: " + request.PersonId +
                                  " AppointmentId: " + request.AppointmentId);
                    // Returning true makes the caller read the appointment back, exactly as after
                    // a fresh save.
                    return true;
                }

                // CreatedDate is the local time of the save. ConvertToTaskDto later copies it into
                // TaskDto.CreatedDate, which orders the related appointment lists.
                var externalAppointment = new ExternalAppointment()
                {
                    PersonId = request.PersonId,
                    ExternalAppointmentId = request.AppointmentId,
                    CreatedBy = request.UserId,
                    CreatedDate = DateTime.Now,
                    ObjectSource = request.ObjectSource,
                    ReferenceId = request.ReferenceId,
                };

                _logger.Debug("CustomerId: " + externalAppointment.PersonId + " AppointmentId: " + externalAppointment.Id + "ObjectSource: " + externalAppointment.ObjectSource);
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager cdrSession = pm.CdrPersistenceManager())
                    {
                        // Only the Save call moves to a thread-pool thread; the session is opened
                        // and disposed on the calling thread around it.
                        await Task.Run(() =>
                        {
                            cdrSession.Save(externalAppointment);
                        });
                        // isSaved is set only after Save has returned without throwing.
                        isSaved = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Saving external appointment.", ex);
            }

            return isSaved;
        }

        /// <summary>
        /// Helper to build Basic auth header value from client credentials
        /// </summary>
        private string BuildBasicAuthHeader(string clientId, string clientSecret)
        {
            // A null id or secret becomes empty, so a header is always built. For example, id a
            // and secret b give a:b, which encodes to YTpi.
            var basicCreds = (clientId ?? string.Empty) + ":" + (clientSecret ?? string.Empty);
            // Encoding.ASCII replaces any non-ASCII character with a question mark before the
            // bytes are Base64-encoded.
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(basicCreds));
        }

        /// <summary>
        /// Get appointment parameters
        /// </summary>
        private AppointmentParameterType[] GetAppointmentParameters(string bsnNumber, CustomerInformationDto customerInformation)
        {
            // Customer information Parameters
            if (customerInformation != null)
            {
                // Parameters are added in this fixed order, and an entry is left out when its
                // value is null or empty, so the array length varies with the data.
                var list = new List<AppointmentParameterType>();

                // The BSN comes from the separate argument rather than from customerInformation,
                // and CheckBSNForPrefixZero pads it first.
                var bsnNumberKeyValue = new AppointmentParameterType { key = "Customer.Identification.SocialSecurityNumber", value = CheckBSNForPrefixZero(bsnNumber) };
                if (!string.IsNullOrEmpty(bsnNumberKeyValue.value))
                {
                    list.Add(bsnNumberKeyValue);
                }
                var genderKeyValue = new AppointmentParameterType { key = "Customer.Gender", value = customerInformation.Gender };
                if (!string.IsNullOrEmpty(genderKeyValue.value))
                {
                    list.Add(genderKeyValue);
                }
                var firstNameKeyValue = new AppointmentParameterType { key = "Customer.FirstName", value = customerInformation.FirstName };
                if (!string.IsNullOrEmpty(firstNameKeyValue.value))
                {
                    list.Add(firstNameKeyValue);
                }

                var lastNameKeyValue = new AppointmentParameterType { key = "Customer.LastName", value = customerInformation.LastName };
                if (!string.IsNullOrEmpty(lastNameKeyValue.value))
                {
                    list.Add(lastNameKeyValue);
                }

                var lastNamePrefixKeyValue = new AppointmentParameterType { key = "Customer.LastNamePrefix", value = customerInformation.LastNamePrefix };
                if (!string.IsNullOrEmpty(lastNamePrefixKeyValue.value))
                {
                    list.Add(lastNamePrefixKeyValue);
                }

                var initialsKeyValue = new AppointmentParameterType { key = "Customer.Initials", value = customerInformation.Initials };
                if (!string.IsNullOrEmpty(initialsKeyValue.value))
                {
                    list.Add(initialsKeyValue);
                }
                // IsVerified and the identification country code are added for every customer
                // regardless of the data, so the array holds at least these two entries.
                var isVerified = new AppointmentParameterType { key = "Customer.Identification.IsVerified", value = "0" };
                // is verified is not verified (1 = verified)
                list.Add(isVerified);// optional

                var identificationCountryCode = new AppointmentParameterType { key = "Customer.Identification.CountryCode", value = "NL" };
                // country code is NL - (NL)
                list.Add(identificationCountryCode);// optional

                // DateTime.MinValue stands for no date and is left out. Any other date is written
                // in the invariant culture as a four-digit year, two-digit month and two-digit
                // day, with no separators.
                var birthDateKeyValue = new AppointmentParameterType { key = "Customer.Birthday", value = !Equals(customerInformation.DateOfBirth, DateTime.MinValue) ? customerInformation.DateOfBirth.ToString("yyyyMMdd", CultureInfo.InvariantCulture) : "" };
                if (!string.IsNullOrEmpty(birthDateKeyValue.value))
                {
                    list.Add(birthDateKeyValue);
                }
                var streetKeyValue = new AppointmentParameterType { key = "Customer.Address.StreetName", value = customerInformation.StreetName };
                if (!string.IsNullOrEmpty(streetKeyValue.value))
                {
                    list.Add(streetKeyValue);
                }
                // Only the exact text 0 is treated like a missing house number and left out; any
                // other value is sent as given.
                var houseNumberKeyValue = new AppointmentParameterType { key = "Customer.Address.HouseNumber", value = (!string.IsNullOrEmpty(customerInformation.HouseNumber) && string.Compare(customerInformation.HouseNumber, "0", StringComparison.OrdinalIgnoreCase) != 0) ? customerInformation.HouseNumber : "" };
                if (!string.IsNullOrEmpty(houseNumberKeyValue.value))
                {
                    list.Add(houseNumberKeyValue);
                }

                var houseNumberExtentionKeyValue = new AppointmentParameterType { key = "Customer.Address.HouseNumberSuffix", value = customerInformation.HouseNumberSuffix };
                if (!string.IsNullOrEmpty(houseNumberExtentionKeyValue.value))
                {
                    list.Add(houseNumberExtentionKeyValue);
                }
                var zipCodeKeyValue = new AppointmentParameterType { key = "Customer.Address.PostalCode", value = customerInformation.PostalCode };
                if (!string.IsNullOrEmpty(zipCodeKeyValue.value))
                {
                    list.Add(zipCodeKeyValue);
                }

                var cityKeyValue = new AppointmentParameterType { key = "Customer.Address.City", value = customerInformation.City };
                if (!string.IsNullOrEmpty(cityKeyValue.value))
                {
                    list.Add(cityKeyValue);
                }

                var countryCodeKeyValue = new AppointmentParameterType { key = "Customer.Address.CountryCode", value = customerInformation.CountryCode };
                if (!string.IsNullOrEmpty(countryCodeKeyValue.value))
                {
                    list.Add(countryCodeKeyValue);
                }

                var emailKeyValue = new AppointmentParameterType { key = "Customer.EmailAddress", value = customerInformation.EmailAddress };
                if (!string.IsNullOrEmpty(emailKeyValue.value))
                {
                    list.Add(emailKeyValue);
                }

                // The value comes from PhoneNumberParser.ParseNumber, and it is sent only when the
                // result has at least one non-whitespace character.
                var homePhoneKeyValue = new AppointmentParameterType { key = "Customer.PhoneNumber", value = PhoneNumberParser.ParseNumber(customerInformation.PhoneNumber) };
                if (!string.IsNullOrEmpty(homePhoneKeyValue.value) && !string.IsNullOrWhiteSpace(homePhoneKeyValue.value))
                {
                    list.Add(homePhoneKeyValue);
                }

                var cellPhoneKeyValue = new AppointmentParameterType { key = "Customer.MobilePhoneNumber", value = PhoneNumberParser.ParseNumber(customerInformation.MobilePhoneNumber) };
                if (!string.IsNullOrEmpty(cellPhoneKeyValue.value) && !string.IsNullOrWhiteSpace(cellPhoneKeyValue.value))
                {
                    list.Add(cellPhoneKeyValue);
                }

                return list.ToArray();
            }

            _logger.Debug("customer information is null");
            // This returns null rather than an empty array, so the payload's parameters field is
            // serialized as null.
            return null;
        }

        /// <summary>
        /// Pad zero to BSN with lenght less than 9
        /// </summary>
        private string CheckBSNForPrefixZero(string bsnNumber)
        {
            // Exactly one zero is prepended whenever the length is under nine: eight digits become
            // nine, while seven digits become eight. Null or empty input is returned unchanged.
            if (!string.IsNullOrEmpty(bsnNumber) && bsnNumber.Length < 9)
            {
                bsnNumber = "0" + bsnNumber;
            }

            return bsnNumber;
        }

        /// <summary>
        /// Convert appointment json to task dto
        /// </summary>
        private TaskDto ConvertToTaskDto(string appointmentJson, ExternalAppointment relatedEntity)
        {
            // An empty body returns null. Parsing happens before the try, so invalid JSON throws
            // to the caller instead of returning null.
            TaskDto taskDto = null;
            if (string.IsNullOrEmpty(appointmentJson)) { return null; }
            var jsonObject = JObject.Parse(appointmentJson);

            try
            {
                taskDto = new TaskDto
                {
                    TaskSource = TaskSource.Jcc,
                    TaskType = TaskType.Appointment,
                    RelatedEntityFqdn = EntityFqdn.ExternalAppointment
                };
                // ObjectSource is the namespace of this class, not a value from the API or the
                // database.
                taskDto.ObjectSource = GetType().Namespace;
                // The Id comes from the local row, not from the API response.
                taskDto.Id = relatedEntity.ExternalAppointmentId;
                // DateTime.Parse uses the current culture and local time zone handling. Any
                // unparseable date throws, and null is returned.
                taskDto.CallBetweenStartDate = jsonObject["startDateTime"] != null ? (DateTime?)DateTime.Parse(jsonObject["startDateTime"].ToString()) : null;
                taskDto.CallBetweenEndDate = jsonObject["endDateTime"] != null ? (DateTime?)DateTime.Parse(jsonObject["endDateTime"].ToString()) : null;
                // The callback date is the appointment start, so both are null when startDateTime
                // is absent.
                taskDto.RequiredCallbackDate = taskDto.CallBetweenStartDate;
                // A missing number gives 0. A value that is present but not an integer makes
                // int.Parse throw, and the whole DTO is discarded as null.
                taskDto.ReferenceNumber = jsonObject["number"] != null ? int.Parse(jsonObject["number"].ToString()) : 0;
                taskDto.CaseNumber = jsonObject["caseId"] != null ? jsonObject["caseId"].ToString() : "";
                // This creation time from the JSON is overwritten below by the local row's
                // CreatedDate, so only a parse failure here has any effect.
                taskDto.CreatedDate = jsonObject["creationDateTime"] != null ? (DateTime?)DateTime.Parse(jsonObject["creationDateTime"].ToString()) : null;
                taskDto.CurrentHandlerTextList = "G-PLAN";
                // Location is the nested description text; a location object without a description
                // gives an empty string.
                taskDto.Location = jsonObject["location"] != null && jsonObject["location"]["description"] != null ? jsonObject["location"]["description"].ToString() : "";
                taskDto.CustomerQuestion = jsonObject["message"] != null ? jsonObject["message"].ToString() : "";
                taskDto.Partial = false;
                // Main Entity
                taskDto.MainEntityObject = new Core.Dtos.BaseDto();
                // The main entity is the person from the local link row, with the row's
                // ReferenceId as its object source.
                taskDto.MainEntityObject.Id = relatedEntity.PersonId;
                taskDto.MainEntityObject.ObjectSource = relatedEntity.ReferenceId;
                taskDto.MainEntityId = relatedEntity.PersonId;
                taskDto.CreatedById = relatedEntity.CreatedBy;
                // This replaces the creationDateTime read from the JSON, so lists sort by the
                // moment the local link was saved.
                taskDto.CreatedDate = relatedEntity.CreatedDate;
                // get customerList
                GetCustomer(jsonObject["customerList"], taskDto);

                // get activityList
                GetActivityDetails(jsonObject["activityList"], taskDto);

                // GetCustomer and GetActivityDetails catch their own exceptions, so a malformed
                // customer or activity list leaves fields unset instead of voiding the DTO. The
                // related entity list always holds exactly one entry.
                taskDto.RelatedEntityList = new List<RelatedEntityDto>()
                {
                    new RelatedEntityDto
                    {
                        // EntityType is Organization only when Organization occurs in ReferenceId
                        // after its first character; a match at index 0, or no match, gives
                        // Person. A null ReferenceId throws and voids the DTO.
                        TaskId = taskDto.Id,
                        RelatedEntityId = taskDto.MainEntityObject.Id,
                        EntityType = relatedEntity.ReferenceId.IndexOf("Organization") > 0 ? EntityFqdn.Organization : EntityFqdn.Person,
                        ObjectSource = relatedEntity.ReferenceId
                    }
                };
            }
            catch (Exception ex)
            {
                // Any exception inside this try discards the partly filled DTO, and null is
                // returned.
                _logger.Error(ex);
                taskDto = null;
            }
            return taskDto;
        }

        /// <summary>
        /// Get customer
        /// </summary>
        private void GetCustomer(JToken customerList, TaskDto taskDto)
        {
            try
            {
                // Nothing is set when the list is missing or empty, so ContactPerson and the other
                // contact fields keep their defaults.
                if (customerList == null || !customerList.HasValues || taskDto == null)
                {
                    return;
                }

                foreach (var customer in customerList)
                {
                    if (customer == null)
                    {
                        continue;
                    }

                    // The first customer whose isMainCustomer is absent or true is used, and the
                    // loop stops there. A JSON boolean true prints as True, which the
                    // case-insensitive comparison accepts.
                    if (customer["isMainCustomer"] == null || string.Equals(customer["isMainCustomer"].ToString(), "true", StringComparison.OrdinalIgnoreCase))
                    {
                        string initials = customer["initials"] != null ? customer["initials"].ToString() : string.Empty;
                        string firstName = customer["firstName"] != null ? customer["firstName"].ToString() : string.Empty;
                        string lastName = customer["lastName"] != null ? customer["lastName"].ToString() : string.Empty;
                        string lastNamePrefix = customer["lastNamePrefix"] != null ? customer["lastNamePrefix"].ToString() : string.Empty;

                        // Each present part gets a leading space and the result is not trimmed:
                        // initials A. and last name B give " A. B".
                        string contactFullName = (string.IsNullOrWhiteSpace(initials) ? string.Empty : " " + initials) +
                                                 (string.IsNullOrWhiteSpace(firstName) ? string.Empty : " " + firstName) +
                                                 (string.IsNullOrWhiteSpace(lastNamePrefix) ? string.Empty : " " + lastNamePrefix) +
                                                 (string.IsNullOrWhiteSpace(lastName) ? string.Empty : " " + lastName);
                        taskDto.ContactPerson = contactFullName;
                        taskDto.ContactEmail = customer["emailAddress"] != null ? customer["emailAddress"].ToString() : string.Empty;
                        taskDto.ContactPhoneNumber = customer["phoneNumber"] != null ? customer["phoneNumber"].ToString() : string.Empty;
                        // A JSON null prints as an empty string, which the check turns into a null
                        // date. Other text goes through DateTime.Parse with the current culture,
                        // and a failure is caught below, keeping the contact fields already set.
                        taskDto.CustomerDateOfBirth = (customer["birthDate"] != null && !string.IsNullOrEmpty(customer["birthDate"].ToString())) ? (DateTime?)DateTime.Parse(customer["birthDate"].ToString()) : null;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed so that the rest of ConvertToTaskDto carries on.
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Get activity details
        /// </summary>
        private void GetActivityDetails(JToken activityList, TaskDto taskDto)
        {
            try
            {
                if (activityList == null || !activityList.HasValues || taskDto == null)
                {
                    return;
                }

                foreach (var activity in activityList)
                {
                    if (activity == null)
                    {
                        continue;
                    }

                    // Each activity must carry an activity object and an amount. If either is
                    // missing, the code dereferences null and the exception is caught below,
                    // keeping the text built so far.
                    string activityDescription = activity["activity"]["description"] != null ? activity["activity"]["description"].ToString() : string.Empty;
                    string amount = activity["amount"].ToString();

                    if (!string.IsNullOrEmpty(activityDescription))
                    {
                        // Text is appended to any existing StringRepresentation. For amounts 2 and
                        // 1 with descriptions X and Y, the result before trimming is 2 * X ,1 * Y
                        // ,
                        taskDto.StringRepresentation += amount + " * " + activityDescription + " ,";
                    }
                }

                if (!string.IsNullOrEmpty(taskDto.StringRepresentation) && taskDto.StringRepresentation .EndsWith(","))
                {
                    // Only the trailing comma goes, so the example ends as 2 * X ,1 * Y followed
                    // by the space that stood before the comma.
                    taskDto.StringRepresentation = taskDto.StringRepresentation.TrimEnd(',');
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Sends a DELETE request with a JSON body and returns the response.
        /// </summary>
        /// <param name="client">The HttpClient to use for the request.</param>
        /// <param name="requestUri">The URI of the DELETE endpoint.</param>
        /// <param name="payload">The JSON payload as a StringContent.</param>
        /// <returns>The HttpResponseMessage from the server.</returns>
        private async Task<HttpResponseMessage> DeleteWithJsonAsync(HttpClient client, string requestUri, StringContent payload)
        {
            // The request message is disposed when the method returns, after the response has
            // arrived. The returned response is not disposed here and belongs to the caller.
            using (var request = new HttpRequestMessage(HttpMethod.Delete, requestUri))
            {
                // The payload is read back to text and wrapped in a fresh StringContent, so the
                // caller's content object is neither attached to this request nor disposed with
                // it.
                string jsonPayload = await payload.ReadAsStringAsync();
                request.Content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");
                _logger.Debug("DELETE payload: " + jsonPayload);
                return await client.SendAsync(request);
            }
        }
    }
}
