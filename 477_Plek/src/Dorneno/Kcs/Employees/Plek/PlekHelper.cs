/*
 * Loads the employee list from a paginated REST API into an in-memory cache keyed by upper-cased
 * email address, and optionally copies each profile picture to an SFTP folder. Initialize first
 * tries the SFTP connection, whose failure is only logged, then fetches a bearer token and pages
 * through the API. Each record becomes an EmployeeDto through GetEmployeeDetail, which also writes
 * the picture to the local cache and uploads it when the SFTP client is connected.
 * FetchEmployeeDetail then answers lookups from the cache, and Dispose releases the SFTP client.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Renci.SshNet;
using RestSharp;
using KcsWebClient = Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient;

namespace Dorneno.Kcs.Employees.Plek
{
    internal class PlekHelper:IDisposable
    {
        /// <summary>
        /// The field is static but is assigned by every constructor, so all instances share
        /// whichever logger was set last.
        /// </summary>
        private static ILog _logger;
        /// <summary>
        /// This is null when the SFTP settings are incomplete. It can also be non-null but
        /// disconnected after a failed connect, so every use checks IsConnected.
        /// </summary>
        private SftpClient _client;

        /// <summary>
        /// Keys are email addresses in ToUpperInvariant form. The first record seen for an address
        /// is kept.
        /// </summary>
        private IDictionary<string, EmployeeDto> _cachedEmployeeList = new Dictionary<string, EmployeeDto>();

        internal PlekHelper()
        {
            _logger = LogManager.GetLogger(typeof(PlekHelper));
        }

        /// <summary>
        /// Returns true only when the fetch finished with at least one cached employee. Any
        /// exception escaping the fetch is logged and yields false, though employees cached before
        /// it stay in the dictionary.
        /// </summary>
        internal bool Initialize()
        {
            bool ret = false;

            try
            {
                InitSftpClient();
                ret = InitializeEmployeeData();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }


            return ret;
        }
        
        /// <summary>
        /// Builds a client only when host, username and password are all non-empty. It catches its
        /// own errors, so a bad SFTP setup never stops the employee fetch.
        /// </summary>
        private void InitSftpClient()
        {
            try
            {
                if(!String.IsNullOrEmpty(HandlerSettings.SFTP_Host) && !String.IsNullOrEmpty(HandlerSettings.SFTP_UserName) && !String.IsNullOrEmpty(HandlerSettings.SFTP_Password))
                {
                    // A failed parse leaves retPort at 0, which selects the constructor without a
                    // port, so "" and "abc" both take the else branch.
                    Int32.TryParse(HandlerSettings.SFTP_Port, out var retPort);
                    if (retPort > 0)
                    {
                        _client = new SftpClient(HandlerSettings.SFTP_Host, retPort, HandlerSettings.SFTP_UserName, HandlerSettings.SFTP_Password);
                    }
                    else
                    {
                        _client = new SftpClient(HandlerSettings.SFTP_Host, HandlerSettings.SFTP_UserName, HandlerSettings.SFTP_Password);
                    }
                    _client.Connect();
                    if(!String.IsNullOrEmpty(HandlerSettings.SFTP_FolderPath))
                    {
                        // The remote working directory is set once here, and later uploads use
                        // bare file names relative to it.
                        _client.ChangeDirectory(HandlerSettings.SFTP_FolderPath);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // If the connect succeeded but ChangeDirectory failed, the client is disconnected.
                // Uploads are then skipped because IsConnected is false.
                if (_client != null && _client.IsConnected)
                {
                    _client.Disconnect();
                }
            }
        }

        /// <summary>
        /// The token is requested once, before paging. If SetToken fails, the page requests are
        /// still sent, just without an authorization header.
        /// </summary>
        internal bool InitializeEmployeeData()
        {
            bool ret = false;
            using (KcsWebClient webClient = new KcsWebClient())
            {
                SetToken(webClient);

                int limit = 200;
                int offset = 0;
                bool result = true;
                while (result)
                {
                    // With limit 200 the requests ask for offset 0, then 200, then 400, and so on.
                    string url = HandlerSettings.ApiUrl + string.Format("?limit={0}&offset={1}", limit, offset);
                    _logger.DebugFormat("Fetching employee URL: {0}", url);
                    // Paging stops at the first response that is null, empty or at most ten
                    // characters long, such as "[]". A download exception is not caught here and
                    // reaches Initialize.
                    string checkResponse = webClient.DownloadString(url);

                    //JArray object received. Items are added at root.
                    if (!string.IsNullOrEmpty(checkResponse) && checkResponse.Length > 10)
                    {
                        JArray employeeListArray = JsonConvert.DeserializeObject<JArray>(checkResponse);

                        if (employeeListArray != null && employeeListArray.Any())
                        {
                            _logger.DebugFormat("Found result: {0}", employeeListArray.Count);
                            foreach (JToken employee in employeeListArray)
                            {
                                EmployeeDto employeeDto= GetEmployeeDetail(employee);
                                // Records without an email get no cache entry, and a repeated
                                // address differing only in case is ignored.
                                if (!String.IsNullOrEmpty(employeeDto.EmailAddress) && !_cachedEmployeeList.ContainsKey(employeeDto.EmailAddress.ToUpperInvariant()))
                                {
                                    _cachedEmployeeList.Add(employeeDto.EmailAddress.ToUpperInvariant(), employeeDto);
                                }
                            }
                        }

                        // This is recomputed after each non-empty page, so the result reflects the
                        // cache as a whole, not the last page.
                        ret = _cachedEmployeeList.Count > 0;
                    }
                    else
                    {
                        _logger.Debug("Not found result");
                        break;
                    }

                    offset = offset + limit;
                }

            }


            return ret;
        }
        
        /// <summary>
        /// Matching ignores case because the key is upper-cased the same way as at insert. A null
        /// or empty address, or an unknown one, gives null.
        /// </summary>
        internal EmployeeDto FetchEmployeeDetail(string emailAddress)
        {
            EmployeeDto ed = null;

            if (!String.IsNullOrEmpty(emailAddress) && _cachedEmployeeList.ContainsKey(emailAddress.ToUpperInvariant()))
            {
                ed = _cachedEmployeeList[emailAddress.ToUpperInvariant()];
            }

            return ed;
        }
        

        /// <summary>
        /// This always returns a DTO. A record without "email" yields an empty one, and an
        /// exception part way through returns the fields filled so far.
        /// </summary>
        private EmployeeDto GetEmployeeDetail(JToken employee)
        {
            EmployeeDto ed = new EmployeeDto();
            try
            {
                if (employee != null && employee["email"] != null)
                {
                    _logger.DebugFormat("Fetching employee detail [{0}]", employee["email"].ToString());
                    ed.EmailAddress = employee["email"].ToString();
                    // The ?. operator leaves the property null when the JSON field is absent.
                    ed.Proxy = employee["bijAfwezigheidKunJeContactOpnemenMet"]?.ToString();
                    ed.Skills = GetSkills(employee["mijnexpertise"]?.ToString());
                    ed.Note = employee["mijnWerkzaamheden"]?.ToString();

                    // Picture handling runs during the fetch, so every employee with a photo
                    // causes a local file write and possibly an SFTP upload.
                    ed.PictureData = GetPictureData(employee["profilePic"]?.ToString(), employee["email"].ToString());
                    ed.WorkingHours = GetWorkingHours(employee);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return ed;
        }

        /// <summary>
        /// Builds a comma-separated list of day abbreviations, optionally followed by the special
        /// working days text in parentheses.
        /// </summary>
        private string GetWorkingHours(JToken employee)
        {
            string hours = string.Empty;
            try
            {
                // Position in the array gives the weekday, starting with 1 for the first element.
                List<string> weekdays = employee["workingdays"]?.ToObject<List<string>>();

                if (weekdays != null && weekdays.Any())
                {
                    int d = 1;
                    foreach (string weekday in weekdays)
                    {
                        //if value is empty of false, its means on that day the employee is not working. 
                        if (!string.IsNullOrEmpty(weekday) && weekday.Trim().ToLowerInvariant() != "false")
                        {
                            // For ["true","false","","yes","1"] the result is "ma,do,vr," before
                            // the trim. Entries past the fifth map to an empty name and add only a
                            // comma.
                            hours = hours + ToDayText(d) + ",";
                        }

                        d = d + 1;
                    }
                }

                // With no working days the special text becomes the whole result, for example
                // "ma,do (x)" versus just "x".
                string v = employee["bijzondereWerkdagen"]?.ToString();
                if (!String.IsNullOrEmpty(hours))
                {
                    hours = hours.TrimEnd(',');
                    if(!String.IsNullOrEmpty(v))
                    {
                        hours = hours + " (" + v +")"; 
                    }
                }
                else
                {
                    if(!String.IsNullOrEmpty(v))
                    {
                        hours = v; 
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return hours;
        }

        /// <summary>
        /// Maps 1–5 to the two-letter names used above; every other number gives "".
        /// </summary>
        private string ToDayText(int shortDay)
        {
            string strd = "";
            switch (shortDay)
            {
                case 1:
                    strd = "ma";
                    break;
                case 2:
                    strd = "di";
                    break;
                case 3:
                    strd = "wo";
                    break;
                case 4:
                    strd = "do";
                    break;
                case 5:
                    strd = "vr";
                    break;
            }

            return strd;
        }

        /// <summary>
        /// Splits on newlines and trims only spaces from each line, so "Java\n  SQL \n\n" gives the
        /// two skills "Java" and "SQL", each used as both name and description.
        /// </summary>
        private List<SkillDto> GetSkills(string skillInfo)
        {
            List<SkillDto> skillList = new List<SkillDto>();

            try
            {
                if (!string.IsNullOrEmpty(skillInfo))
                {
                    string[] skills = skillInfo.Split('\n');
                    if (skills != null && skills.Any())
                    {
                        skillList = new List<SkillDto>();
                        foreach (string skill in skills)
                        {
                            string temp = skill.Trim(' ');
                            if (!string.IsNullOrEmpty(temp))
                            {
                                SkillDto sdo = new SkillDto();
                                sdo.Description = temp;
                                sdo.Name = temp;

                                skillList.Add(sdo);
                            }
                        }
                    }
                }
                
                //at least one value should be send
                if (skillList.Count == 0)
                {
                    // The placeholder uses a single space for both fields, so that neither is
                    // empty.
                    SkillDto sdo = new SkillDto()
                    {
                        Description = " ",
                        Name = " "
                    };

                    skillList.Add(sdo);
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return skillList;
        }

        /// <summary>
        /// Returns the generated cache file name, or an empty string when there is no photo or
        /// decoding or saving it fails.
        /// </summary>
        private string GetPictureData(string profilePicBase64, string email)
        {
            string data = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(profilePicBase64))
                {
                    // Invalid Base64 throws FormatException here. The outer catch then returns ""
                    // and the upload below is never reached.
                    byte[] pictureData = Convert.FromBase64String(profilePicBase64);
                    if (pictureData != null)
                    {
                        //create file name. the _PLEK suffix selects the picture format on the receiving handler side.
                        data = Guid.NewGuid().ToString() + "_PLEK.jpg";
                        // A new GUID is used for every call, so each fetch writes a new file, even
                        // for an unchanged picture.
                        DownloadTicket.SaveFile(pictureData, data,
                            ApplicationSettings.EnvironmentVariable.EmployeePictureCachePath);
                    }
                }

                // Runs only when there is a photo; upload errors are logged and keep the saved
                // picture.
                if(!string.IsNullOrEmpty(profilePicBase64) && _client != null && _client.IsConnected)
                {
                    // The upload decodes the Base64 again on its own and does not use the file
                    // saved above.
                    try
                    {
                        ShareFileToFTP(profilePicBase64, email);
                    }
                    catch (Exception uploadEx)
                    {
                        _logger.Error(uploadEx);
                    }
                }
            }
            catch (Exception ex)
            {
                data = "";
                _logger.Error(ex);
            }

            return data;
        }

        /// <summary>
        /// Writes the decoded picture bytes to "&lt;local part of email&gt;.txt" in the picture
        /// cache folder, uploads that file under the same name, then deletes the local copy.
        /// </summary>
        private void ShareFileToFTP(string profilePicBase64, string email)
        {
            //share file to SFTP side
            if(String.IsNullOrEmpty(email) || email.Split('@').Length < 1)
            {
                return;
            }
            
            string empId = email.Split('@')[0];
            string cachePath = ApplicationSettings.EnvironmentVariable.EmployeePictureCachePath;
            string filePath = Path.Combine(cachePath, empId + ".txt");

            if (!IsInsideFolder(cachePath, filePath))
            {
                _logger.ErrorFormat("Picture file name for [{0}] does not resolve inside the picture cache folder", email);
                return;
            }

            // File.Create overwrites an existing file, so two addresses sharing a local part reuse
            // the same file name.
            using (FileStream stream = File.Create(filePath))
            {
                // BitConverter.ToString yields text such as "FF-D8-FF", which WriteHexStringToFile
                // turns back into the same bytes.
                string hexString = BitConverter.ToString(Convert.FromBase64String(profilePicBase64));
                WriteHexStringToFile(hexString, stream);
                stream.Close();
            }

            if (_client != null && _client.IsConnected)
            {
                _client.BufferSize = 1024;
                using (FileStream fs = new FileStream(filePath, FileMode.Open))
                {
                    if (fs != null)
                    {
                        // The remote name is the bare file name, placed in the directory chosen in
                        // InitSftpClient.
                        _client.UploadFile(fs,  Path.GetFileName(filePath));
                    }
                }

                // The local copy is deleted only after an upload attempt that does not throw. An
                // upload exception skips the delete and is logged by the caller.
                File.Delete(filePath);
            }
        }
        
        /// <summary>
        /// The path counts as inside only when it sits directly in the base folder, not in a
        /// subfolder of it.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string filePath)
        {
            // An empty base folder means the current directory.
            string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()) && !fullBase.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                // The trailing separator stops "C:\cache" from matching "C:\cache2\a.txt" in the
                // prefix test.
                fullBase = fullBase + Path.DirectorySeparatorChar;
            }

            string fullPath = Path.GetFullPath(filePath);
            // With base "C:\cache", "C:\cache\a.txt" passes, while "C:\cache\sub\a.txt" fails the
            // directory comparison.
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase)
                && string.Equals(Path.GetDirectoryName(fullPath) + Path.DirectorySeparatorChar, fullBase, StringComparison.OrdinalIgnoreCase);
        }

        private void WriteHexStringToFile(string hexString, FileStream stream)
        {
            var sb = new System.Text.StringBuilder();
            var singleByte = new byte[1];
            // Dashes are skipped and each pair of hex digits becomes one byte, written one at a
            // time. A trailing odd digit is never written.
            foreach (var hexChar in hexString.Where(c => c != '-'))
            {
                sb.Append(hexChar);
                if (sb.Length == 2)
                {
                    singleByte[0] = Convert.ToByte(sb.ToString(), 16);
                    stream.Write(singleByte, 0, 1);
                    sb.Clear();
                }
            }
        }


        /// <summary>
        /// Any failure here, such as an unreachable server, a non-JSON body or a missing
        /// access_token, is logged and leaves the web client without an authorization header.
        /// </summary>
        private void SetToken(KcsWebClient webClient)
        {
            try
            {
                _logger.Debug("Generating bearer token");
                string url = HandlerSettings.OAuthUrl;
                var client = new RestClient(url);
                var request = new RestRequest(Method.POST);
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "application/x-www-form-urlencoded");
                // The client-credentials grant is sent as a form-encoded body built by plain
                // string concatenation of the configured id and secret.
                request.AddParameter("application/x-www-form-urlencoded", "scope=openid&grant_type=client_credentials&client_id=" + HandlerSettings.ClientId + "&client_secret=" + HandlerSettings.ClientSecret, ParameterType.RequestBody);

                var response = client.Execute(request);

                var content = response.Content;

                JObject obj = JObject.Parse(content);
                var token = obj["access_token"];
                // The header value is "Bearer " followed by the token text.
                webClient.AddWebHeader("authorization",
                    "Bearer " + token.ToString());
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
        
        /// <summary>
        /// Releases the SFTP client and clears the field; the employee cache is left as it is.
        /// </summary>
        public void Dispose()
        {
            if (_client != null)
            {
                _client.Dispose();
                _client = null;
            }
        }
    }
}
