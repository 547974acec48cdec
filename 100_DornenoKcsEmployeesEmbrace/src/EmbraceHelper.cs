/*
 * Fetches one employee's JSON record from a REST API and maps selected parts of it into an
 * EmployeeDto. Initialize must run first: it creates the web client and attaches a bearer token
 * from HandlerSettings. FetchEmployeeDetail then builds the URL from the e-mail address and
 * downloads the record. Based on the names found in HandlerSettings.SyncFields, it fills skills,
 * working hours and proxy through the private helpers. Failures are logged and not rethrown, so
 * callers get false, null or a partly filled DTO instead of an exception.
 */
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.Employees.Embrace
{
    internal class EmbraceHelper : IDisposable
    {
        /// <summary>
        /// Static, so every new instance reassigns the one logger shared by all instances.
        /// </summary>
        static ILog _logger;
        /// <summary>
        /// Stays null until Initialize runs, so FetchEmployeeDetail throws inside its try and
        /// returns null if called first.
        /// </summary>
        private KcsWebClient _webClient;

        internal EmbraceHelper()
        {
            _logger = LogManager.GetLogger(typeof(EmbraceHelper));
        }

        /// <summary>
        /// Initialize The Handler.
        /// </summary>
        /// <returns>True if initailization success, false if initialization fails. </returns>
        internal bool Initialize()
        {
            // Stays false when the token is empty, even though the web client has already been
            // created.
            var res = false;
            try
            {
                _webClient = new KcsWebClient();
                var Token = HandlerSettings.Token;
                if (!string.IsNullOrEmpty(Token))
                {
                    _webClient.AddWebHeader("authorization", "Bearer " + Token);
                    res = true;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return res;
        }

        /// <summary>
        /// FetchEmployeeDetail api call to Embrace with HTTP GET;
        /// </summary>
        /// <param name="emailAddress">E-mail address of the employee used to make a proper REST API URL </param>
        /// <returns>EmployeeDto filled with the configured sync fields, or null if the employee was not found</returns>
        internal EmployeeDto FetchEmployeeDetail(string emailAddress)
        {
            EmployeeDto employee = null;
            try
            {
                // ApiUrl is used as a format string, so its {0} placeholder receives the e-mail
                // address as given.
                var url = string.Format(HandlerSettings.ApiUrl, emailAddress);
                string strResponse = _webClient.DownloadString(url);

                if (!string.IsNullOrEmpty(strResponse) && strResponse.Length > 0)
                {
                    JObject joResponse = JsonConvert.DeserializeObject<JObject>(strResponse);
                    if (joResponse != null)
                    {
                        // A response carrying a non-empty "Message" property is treated as no
                        // employee, and null is returned.
                        if (joResponse["Message"] != null && !string.IsNullOrEmpty(joResponse["Message"].ToString()))
                        {
                            return employee;
                        }

                        employee = new EmployeeDto();

                        // SyncFields is matched as a case-insensitive substring, so "Skills,Proxy"
                        // fills Skills and Proxy but leaves WorkingHours unset.
                        if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("SKILLS"))
                        {
                            employee.Skills = this.GetSkills(joResponse);
                        }

                        if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("WORKINGHOURS"))
                        {
                            employee.WorkingHours = this.GetWorkingHours(joResponse);
                        }

                        if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("PROXY"))
                        {
                            employee.Proxy = this.GetProxy(joResponse);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A 404 from DownloadString arrives as an exception whose message contains
                // "(404)". It is not logged and the result stays null.
                if (!string.IsNullOrEmpty(ex.Message) && !ex.Message.Contains("(404)"))
                {
                    _logger.Error(ex);
                }
            }

            return employee;
        }

        /// <summary>
        /// Builds one comma-terminated text from the WorkingHours array. An entry starting on a
        /// Monday at 08:30 and ending at 17:00 appends "ma: 08:30-17:00,". The day comes only from
        /// StartTime. An entry that cannot be parsed still appends ",". A missing StartTime or
        /// EndTime key throws, is logged, and returns the text built so far.
        /// </summary>
        private string GetWorkingHours(JToken employee)
        {
            var workingHours = string.Empty;
            try
            {
                var workingHoursArray = (JArray)employee["WorkingHours"];
                if (workingHoursArray != null && workingHoursArray.Any())
                {
                    foreach (var workingHour in workingHoursArray)
                    {
                        var uitjaarStart = workingHour["StartTime"].ToString();
                        if (!string.IsNullOrEmpty(uitjaarStart) && DateTime.TryParse(uitjaarStart, out DateTime uitjaarStartTime))
                        {
                            workingHours += this.ToDayText(uitjaarStartTime.DayOfWeek) + ": ";
                            workingHours += uitjaarStartTime.ToString("HH:mm");
                        }

                        var uitjaarEind = workingHour["EndTime"].ToString();
                        if (!string.IsNullOrEmpty(uitjaarEind) && DateTime.TryParse(uitjaarEind, out DateTime uitjaarEindTime))
                        {
                            workingHours += "-" + uitjaarEindTime.ToString("HH:mm");
                        }

                        workingHours += ",";
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return workingHours;
        }

        /// <summary>
        /// Saturday and Sunday fall through to the empty string, so such an entry reads ":
        /// 09:00-…".
        /// </summary>
        private string ToDayText(DayOfWeek dayOfWeek)
        {
            var retVal = "";
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:
                    retVal = "ma";
                    break;
                case DayOfWeek.Tuesday:
                    retVal = "di";
                    break;
                case DayOfWeek.Wednesday:
                    retVal = "wo";
                    break;
                case DayOfWeek.Thursday:
                    retVal = "do";
                    break;
                case DayOfWeek.Friday:
                    retVal = "vr";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Each non-empty skill string becomes a SkillDto whose Name and Description are both that
        /// string.
        /// </summary>
        private List<SkillDto> GetSkills(JObject empObj)
        {
            var skilDtosList = new List<SkillDto>();
            try
            {
                List<string> skills = empObj["Skills"]?.ToObject<List<string>>();

                if (skills != null && skills.Any())
                {
                    foreach (var skil in skills)
                    {
                        if (!string.IsNullOrEmpty(skil))
                        {
                            var skiDto = new SkillDto();
                            skiDto.Description = skil;
                            skiDto.Name = skil;
                            skilDtosList.Add(skiDto);
                        }
                    }
                }

                // With no usable skills, a single entry of one space is returned instead of an
                // empty list. An exception skips this and returns whatever was collected.
                if (skilDtosList.Count == 0)
                {
                    var skiDto = new SkillDto
                    {
                        Description = " ",
                        Name = " ",
                    };
                    skilDtosList.Add(skiDto);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return skilDtosList;
        }

        /// <summary>
        /// Joins the Value of every property whose Key equals "custom:vervanger", ignoring case,
        /// with ", ". Two matches "A" and "B" give "A, B". There is no try here, so a property
        /// without Key or Value throws into FetchEmployeeDetail's handler.
        /// </summary>
        private string GetProxy(JObject employee)
        {
            var proxyString = string.Empty;
            var employeeProperties = (JArray)employee["Properties"];
            if (employeeProperties != null && employeeProperties.Any())
            {
                foreach (var property in employeeProperties)
                {
                    var key = property["Key"].ToString();
                    if (!string.IsNullOrEmpty(key) && key.ToLowerInvariant() == "custom:vervanger")
                    {
                        if (string.IsNullOrEmpty(proxyString))
                        {
                            proxyString = property["Value"].ToString();
                        }
                        else
                        {
                            proxyString += ", " + property["Value"];
                        }
                    }
                }
            }

            return proxyString;
        }

        public void Dispose()
        {
        }
    }
}
