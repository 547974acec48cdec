/*
 * Fetches employee profile data and photos over HTTP with an app-only OAuth token and maps them
 * into EmployeeDto. Initialize creates the web client, obtains a token through MSAL from the
 * HandlerSettings credentials and attaches it as a Bearer authorization header.
 * FetchEmployeeDetail and GetPictureData reuse that client, so Initialize must succeed first.
 * FetchEmployeeDetail downloads the profile JSON and fills only the fields named in
 * HandlerSettings.SyncFields. Initialize, FetchEmployeeDetail and GetPictureData catch and log
 * their own exceptions, and report failure through false, null or an empty string instead of
 * throwing.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Microsoft.Identity.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using KcsWebClient = Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient;

namespace Dorneno.Kcs.Employees.Delve
{
    internal class GraphApiHelper : IDisposable
    {
        /// <summary>
        /// This is appended to the formatted ApiUrl to limit the profile response to these
        /// properties.
        /// </summary>
        private const string ALL_FIELDS_QUERY = "?$select=department,skills,responsibilities,businessPhones,mobilePhone";

        /// <summary>
        /// This is appended to the same formatted ApiUrl to request the raw photo bytes instead of
        /// the profile JSON.
        /// </summary>
        private const string PICTURE_FIELD_QUERY = "/photo/$value";

        private KcsWebClient _webClient;


        /// <summary>
        /// The logger is static, so every instance shares it; each constructor call reassigns it to
        /// the logger for this same type.
        /// </summary>
        private static log4net.ILog _logger;

        internal GraphApiHelper()
        {
            _logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// Returns true only when a non-empty token was obtained and added as a header. When it
        /// returns false the client object still exists, so Dispose is still needed.
        /// </summary>
        internal bool Initialize()
        {
            bool result = false;
            try
            {
                _webClient = new KcsWebClient();
                string accessToken = GetToken();
                if (!string.IsNullOrEmpty(accessToken))
                {
                    _webClient.AddWebHeader("authorization", $"Bearer {accessToken}");
                    result = true;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// Builds a confidential client from the stored id, authority and secret on every call and
        /// blocks on ExecuteAsync().Result. Any failure, including an AggregateException from the
        /// blocked task, is logged and gives an empty string, which makes Initialize report false.
        /// </summary>
        private string GetToken()
        {
            string token = string.Empty;
            try
            {
				IConfidentialClientApplication daemonClient = ConfidentialClientApplicationBuilder.
				   Create(HandlerSettings.ClientId)
				   .WithAuthority(HandlerSettings.OAuthUrl, true)
				   .WithClientSecret(HandlerSettings.ClientSecret)
				   .Build();

				string[] scopes = new string[] { HandlerSettings.ScopeUrl };
				var result = daemonClient.AcquireTokenForClient(scopes).ExecuteAsync().Result;
				token = result.AccessToken;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return token;
        }

        internal EmployeeDto FetchEmployeeDetail(string emailAddress)
        {
            EmployeeDto result = null;
			try
			{
				if (!string.IsNullOrEmpty(emailAddress))
				{
					// The profile URL is ApiUrl with {0} replaced by the email address, followed
					// by ALL_FIELDS_QUERY. If Initialize has not succeeded, _webClient is null;
					// the resulting exception is caught and logged, and null is returned.
					string url = string.Format(HandlerSettings.ApiUrl, emailAddress) + ALL_FIELDS_QUERY;
					string profile = _webClient.DownloadString(url);

					// A response of ten characters or fewer is treated as having no profile and
					// gives null.
					if (!string.IsNullOrEmpty(profile) && profile.Length > 10)
					{
						JObject jobject = JsonConvert.DeserializeObject<JObject>(profile);
						if (jobject != null)
						{
							// The DTO is assigned before the optional fields are filled, so an
							// exception in a later step still returns the partly filled DTO after
							// logging.
							result = new EmployeeDto();
							// Each check uppercases SyncFields and looks for a substring. A null
							// SyncFields throws here, leaving the empty DTO as the result. The
							// picture needs a second HTTP request.
							if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("PICTUREDATA"))
							{
								result.PictureData = GetPictureData(emailAddress);
							}
							if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("SKILLS"))
							{
								result.Skills = GetSkills(jobject);
							}
							if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("WORKINGHOURS"))
							{
								result.WorkingHours = GetStringValue(jobject, "workingHours");
							}
							if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("NOTE"))
							{
								result.Note = GetStringValue(jobject, "note");
							}
							if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("MOBILENUMBER"))
							{
								result.MobileNumber = GetStringValue(jobject, "mobilePhone");
							}
							if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("PHONENUMBER"))
							{
								// businessPhones is normally a JSON array: its first entry is
								// used, an empty array gives an empty string, and a value that is
								// not an array falls back to its string form.
								JArray businessPhones = jobject["businessPhones"] as JArray;
								result.PhoneNumber = businessPhones != null
									? (businessPhones.Count > 0 ? businessPhones[0].ToString() : string.Empty)
									: GetStringValue(jobject, "businessPhones");
							}
							if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("PROXY"))
							{
								result.Proxy = GetStringValue(jobject, "proxy");
							}
							if (HandlerSettings.SyncFields.ToUpperInvariant().Contains("DEPARTMENT"))
							{
								result.Department = GetDepartment(jobject);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}
			return result;
        }

        /// <summary>
        /// Returns null, not an empty list, when the skills token is missing or empty. Each
        /// non-empty entry is converted from HTML to plain text, passed through ReplaceDoubleQuote
        /// with a single-quote character, and used as both Name and Description.
        /// </summary>
        private List<SkillDto> GetSkills(JObject result)
        {
            List<SkillDto> skills = null;
            try
            {
                if (result != null && result["skills"] != null && result["skills"].Any())
                {
                    skills = new List<SkillDto>();
                    foreach (var skillFetched in result["skills"])
					{
						string skillName = skillFetched.ToString();
						if (!string.IsNullOrEmpty(skillName))
						{
							SkillDto skill = new SkillDto();
							skill.Description = HtmlParser.ToPlaintext(skillName);
							skill.Description = StringFunctions.ReplaceDoubleQuote(skill.Description, '\'');
							skill.Name = skill.Description;
							skills.Add(skill);
						}
					}
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return skills;
        }


		/// <summary>
		/// Saves the photo in the employee picture cache under a fresh GUID name ending in
		/// _DELVE.jpg and returns that file name. It returns an empty string when either argument
		/// is empty or the download fails.
		/// </summary>
		internal string GetPictureData(string emailAddress, string apiUrl)
		{
			string file = string.Empty;
			try
			{
				if (!string.IsNullOrEmpty(emailAddress) && !string.IsNullOrEmpty(apiUrl))
				{
					string url = string.Format(apiUrl, emailAddress) + PICTURE_FIELD_QUERY;
					byte[] pictureData = _webClient.DownloadData(url);
					if (pictureData != null)
					{
						file = System.Guid.NewGuid().ToString() + "_DELVE.jpg";
						DownloadTicket.SaveFile(pictureData, file, ApplicationSettings.EnvironmentVariable.EmployeePictureCachePath);
						_logger.DebugFormat("Picture file name: {0}", file);
					}
				}
			}
			catch (Exception ex)
			{
				// Harmless exception with no pictures available.
				if (!string.IsNullOrEmpty(ex.Message) && (!ex.Message.Contains("(404)")))
				{
					_logger.Error(ex);
				}
			}
			return file;
		}

		private string GetPictureData(string emailAddress)
            => GetPictureData(emailAddress, HandlerSettings.ApiUrl);

        /// <summary>
        /// The department name is trimmed and the Id is its lowercase form, so " Sales " gives Name
        /// Sales and Id sales. An absent or empty department gives null.
        /// </summary>
        private DepartmentDto GetDepartment(JObject result)
        {
            DepartmentDto  department = null;
            try
            {
                if (result != null)
				{
					string departmentName = GetStringValue(result, "department");
					if (!string.IsNullOrEmpty(departmentName))
					{
						department = new DepartmentDto();
						department.Name = departmentName.Trim();
						department.Id = department.Name.ToLowerInvariant();
					}
				}
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return department;
        }


        /// <summary>
        /// Returns an empty string when the field is missing or JSON null. Other tokens come back
        /// through JToken.ToString, so a nested object or array yields its JSON text.
        /// </summary>
        private string GetStringValue(JObject result, string field)
        {
            string value = string.Empty;
            if (result != null && !string.IsNullOrEmpty(field) && result[field] != null)
            {
                value = result[field].ToString();
            }
            return value;
        }

        /// <summary>
        /// Does nothing if Initialize was never called.
        /// </summary>
        public void Dispose()
        {
            if (_webClient != null)
            {
                _webClient.Dispose();
            }
        }
    }
}
