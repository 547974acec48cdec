/*
 * Builds an in-memory directory of employees by scraping HTML pages from a configured site and
 * serves lookups by email address. Initialize fetches a list page, collects detail-page links,
 * then fetches each detail page and parses fields such as email, picture, skills, department and
 * phone numbers into an EmployeeDto. Results go into a dictionary keyed by upper-cased email,
 * which FetchEmployeeDetail reads, so Initialize must run before any lookup can succeed. Every
 * scraping step logs and swallows its own exceptions and returns an empty or null value, so one
 * bad page or field does not stop the rest.
 */
using HtmlAgilityPack;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Configuration;
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using Dorneno.Kcs.Core.Global;
using System.Web;

namespace Dorneno.Kcs.Employees.SimSearch
{
    internal class SimSearchHelper
    {
        private static ILog _logger;
        /// <summary>
        /// Keys are emails upper-cased with the invariant culture, so lookups ignore letter case;
        /// only Initialize writes to this dictionary.
        /// </summary>
        private IDictionary<string, EmployeeDto> cachedEmployeeList = new Dictionary<string, EmployeeDto>();

        internal SimSearchHelper()
        {
            _logger = LogManager.GetLogger(typeof(SimSearchHelper));
        }

        /// <summary>
        /// To initialize the employee details from configured SimSearch site
        /// </summary>
        /// <returns>bool: true-- success and false -- failure</returns>
        internal bool Initialize()
        {
            // Stays false when an exception escapes the loop or when no employee with an email was
            // cached.
            bool isSuccess = false;

            try
            {
                List<string> detailorEmployeeUrlList = GetAllEmployeeDetailUrls();
                if (detailorEmployeeUrlList != null && detailorEmployeeUrlList.Any())
                {
                    foreach (string item in detailorEmployeeUrlList)
                    {
                        // GetEmployeeDetail never returns null in the shown code, so only the
                        // email needs checking here.
                        EmployeeDto employeeDto = GetEmployeeDetail(item);
                        // Entries without an email are dropped, and for a duplicate email the
                        // first page wins. Calling Initialize again only adds emails not cached
                        // yet.
                        if (!string.IsNullOrEmpty(employeeDto.EmailAddress) && !cachedEmployeeList.ContainsKey(employeeDto.EmailAddress.ToUpperInvariant()))
                        {
                            cachedEmployeeList.Add(employeeDto.EmailAddress.ToUpperInvariant(), employeeDto);
                        }
                    }
                }

                // Success means at least one employee is cached, even if some detail pages failed.
                isSuccess = cachedEmployeeList.Count > 0;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return isSuccess;
        }

        /// <summary>
        /// To fetch employee detail from initialized employee details by email address
        /// </summary>
        /// <param name="emailAddress">email  address of the employee</param>
        /// <returns>EmployeeDto object for the matching email address</returns>
        internal EmployeeDto FetchEmployeeDetail(string emailAddress)
        {
            EmployeeDto employee = null;

            // Upper-casing the argument the same way as the stored keys makes "a@b" and "A@B" hit
            // the same entry; null or empty input, or any call before Initialize has filled the
            // cache, yields null.
            if (!string.IsNullOrEmpty(emailAddress) && cachedEmployeeList.ContainsKey(emailAddress.ToUpperInvariant()))
            {
                employee = cachedEmployeeList[emailAddress.ToUpperInvariant()];
            }

            return employee;
        }

        /// <summary>
        /// Method to retrieve the employee details url 
        /// </summary>
        /// <returns>Collection of employee details urls</returns>
        private List<string> GetAllEmployeeDetailUrls()
        {
            // Returned as an empty list rather than null when the page is missing, unparsable or
            // has no matches.
            var employeesDetailsURLList = new List<string>();
            try
            {
                _logger.Debug("Fetching employee detail URLs");
                string htmlData = GetHtmlInfo(HandlerSettings.FetchListUrl);
                if (!string.IsNullOrEmpty(htmlData))
                {
                    HtmlDocument htmlDocument = new HtmlDocument();
                    htmlDocument.LoadHtml(htmlData);
                    if (htmlDocument.DocumentNode != null)
                    {
                        // Each link inside a td with class voornaam under the modulecontent div is
                        // taken as one employee's detail page.
                        var employeeNodes = htmlDocument.DocumentNode.SelectNodes("//div[@id='modulecontent']//td[@class='voornaam']//a");
                        // SelectNodes returns null, not an empty collection, when nothing matches,
                        // hence the null check.
                        if (employeeNodes != null && employeeNodes.Any())
                        {
                            foreach (var empNode in employeeNodes)
                            {
                                if (empNode.Attributes != null && empNode.Attributes["href"] != null && !string.IsNullOrEmpty(empNode.Attributes["href"].Value))
                                {
                                    var detailsUrl = empNode.Attributes["href"].Value;
                                    if (!string.IsNullOrEmpty(HandlerSettings.BaseUrl))
                                    {
                                        // Plain concatenation with no separator added: an href of
                                        // "/x" becomes BaseUrl followed by "/x", so BaseUrl and
                                        // href must agree on slashes. Without a BaseUrl the href
                                        // is used as is.
                                        detailsUrl = HandlerSettings.BaseUrl + detailsUrl;
                                    }
                                    _logger.Debug(string.Format("Employee detail URL: {0}", detailsUrl));
                                    employeesDetailsURLList.Add(detailsUrl);
                                }
                            }
                        }
                    }
                }
                _logger.Debug(string.Format("Fetched {0} employee detail URLs", employeesDetailsURLList.Count));
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return employeesDetailsURLList;
        }

        /// <summary>
        /// Method to retrieve employee details for the url provided
        /// </summary>
        /// <param name="employeeDetailUrl">url of the employee</param>
        /// <returns>Employee detail</returns>
        private EmployeeDto GetEmployeeDetail(string employeeDetailUrl)
        {
            // Created up front so callers always get an object; when the page or its email is
            // missing, every field keeps its default.
            var employeeDetail = new EmployeeDto();
            try
            {
                _logger.Debug(string.Format("Fetching employee detail [{0}]", employeeDetailUrl));
                string htmlInfo = GetHtmlInfo(employeeDetailUrl);
                if (!string.IsNullOrEmpty(htmlInfo))
                {
                    HtmlDocument htmlDocument = new HtmlDocument();
                    htmlDocument.LoadHtml(htmlInfo);
                    if (htmlDocument.DocumentNode != null)
                    {
                        HtmlNode personalDetailNode = htmlDocument.DocumentNode.SelectSingleNode("//div[@id='modulecontent']");
                        if (personalDetailNode != null)
                        {
                            // The email is read first because it gates everything else: without it
                            // the remaining fields are never parsed or the picture downloaded.
                            employeeDetail.EmailAddress = GetNodeInfo(personalDetailNode, "email");
                            if (!string.IsNullOrEmpty(employeeDetail.EmailAddress))
                            {
                                // Removes the mailto: prefix wherever it occurs, so a mailto-style
                                // value keeps just the address.
                                employeeDetail.EmailAddress = employeeDetail.EmailAddress.Replace("mailto:", "");
                                employeeDetail.PictureData = GetPictureData(personalDetailNode);
                                employeeDetail.Skills = GetSkills(personalDetailNode);
                                employeeDetail.WorkingHours = GetNodeInfo(personalDetailNode, "werktijden");
                                employeeDetail.Function = GetNodeInfo(personalDetailNode, "functie");
                                employeeDetail.Department = GetDepartment(personalDetailNode);
                                employeeDetail.PhoneNumber = GetContactNumbers(personalDetailNode, "telefoon");
                                employeeDetail.MobileNumber = GetContactNumbers(personalDetailNode, "mobiel");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return employeeDetail;
        }

        /// <summary>
        /// Method to get employee info for the node
        /// </summary>
        /// <param name="personalDetailNode">employee node</param>
        /// <param name="nodeInfoName">node info name</param>
        /// <returns>node value</returns>
        private string GetNodeInfo(HtmlNode personalDetailNode, string nodeInfoName)
        {
            string value = string.Empty;
            try
            {
                if (personalDetailNode != null)
                {
                    // Picks the first td whose class exactly equals the given name; a missing cell
                    // or empty text leaves the result as an empty string.
                    var personalNodeValue = personalDetailNode.SelectSingleNode(string.Format("//td[@class='{0}']", nodeInfoName));
                    if (personalNodeValue != null && !string.IsNullOrEmpty(personalNodeValue.InnerText))
                    {
                        // HTML entities are decoded first, then URL escapes. So "%40" and "&#64;"
                        // both end up as "@".
                        value = HttpUtility.HtmlDecode(personalNodeValue.InnerText);
                        // UrlDecode would turn a literal "+" into a space, so it is escaped first
                        // to survive: "+12 34" stays "+12 34" instead of " 12 34".
                        value = HttpUtility.UrlDecode(value.Replace("+", "%2B"));
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return value;
        }

        /// <summary>
        /// Method to get the employee picture data
        /// </summary>
        /// <param name="personalDetailNode">employee detail node</param>
        /// <returns>image path</returns>
        private string GetPictureData(HtmlNode personalDetailNode)
        {
            // Holds only the generated file name, not a full path; stays empty when there is no
            // image, the URL is not absolute, or the download fails.
            string imagePath = string.Empty;
            try
            {
                if (personalDetailNode != null)
                {
                    HtmlNode imageNode = personalDetailNode.SelectSingleNode("//div[@class='image']//img");
                    if (imageNode != null && imageNode.Attributes != null && imageNode.Attributes["src"] != null && !string.IsNullOrEmpty(imageNode.Attributes["src"].Value))
                    {
                        string imageUrl = imageNode.Attributes["src"].Value;
                        if (!string.IsNullOrEmpty(HandlerSettings.BaseUrl))
                        {
                            // The "./" to "/" rewrite happens only when a BaseUrl is set, so a
                            // relative "./img.jpg" becomes BaseUrl plus "/img.jpg".
                            imageUrl = HandlerSettings.BaseUrl + imageUrl.Replace("./", "/");
                        }
                        imageUrl = HttpUtility.HtmlDecode(imageUrl);
                        imageUrl = HttpUtility.UrlDecode(imageUrl);
                        _logger.Debug(string.Format("Employee picture URL: {0}", imageUrl));
                        Uri uriResult;
                        // Without a BaseUrl a relative src fails this check and no download is
                        // attempted.
                        if (Uri.TryCreate(imageUrl, UriKind.Absolute, out uriResult))
                        {
                            _logger.Debug(string.Format("Download Url - {0}", imageUrl));
                            using (var client = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
                            {
                                byte[] imageBytes = client.DownloadData(imageUrl);
                                if (imageBytes != null)
                                {
                                    // A new GUID per download gives each picture a distinct name,
                                    // so repeated runs never overwrite earlier files.
                                    imagePath = Guid.NewGuid().ToString() + "_SIMSEARCH.jpg";
                                    DownloadTicket.SaveFile(imageBytes, imagePath, EnvironmentVariable.EmployeePictureCachePath);
                                }
                            }
                        }
                        else
                        {
                            _logger.Error(string.Format("Failed to employee picture URL [{0}]", imageUrl));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                imagePath = "";
                _logger.Error(ex);
            }
            return imagePath;
        }

        /// <summary>
        /// Method to get employee skills
        /// </summary>
        /// <param name="personalDetailNode">employee</param>
        /// <returns>collection of skills for the employee</returns>
        private List<SkillDto> GetSkills(HtmlNode personalDetailNode)
        {
            // Null means the taken cell had no usable lines; a list is created once at least one
            // non-blank line exists.
            List<SkillDto> skillList = null;
            try
            {
                var skillInfo = GetNodeInfo(personalDetailNode, "taken");
                if (!string.IsNullOrEmpty(skillInfo))
                {
                    // Lines are split on CRLF only; text using bare LF stays as one line.
                    string[] skillInfoCollection = skillInfo.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    // Trim(' ') strips spaces only, so a line made of just tabs still counts as
                    // content.
                    skillInfoCollection = skillInfoCollection.Where(s => !string.IsNullOrEmpty(s.Trim(' '))).ToArray();
                    if (skillInfoCollection.Any())
                    {
                        skillList = new List<SkillDto>();
                        foreach (string skill in skillInfoCollection)
                        {
                            string skillInformation = skill.Trim(' ');
                            if (!string.IsNullOrEmpty(skillInformation))
                            {
                                // The Nevenfuncties: line is skipped, ignoring case, while the
                                // lines after it are still added. If it is the only line the
                                // method returns an empty list rather than null.
                                if (string.Compare(skillInformation, "Nevenfuncties:", StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    // Name and Description both get the same trimmed line; for
                                    // "A\r\n  \r\nNevenfuncties:\r\n B " the result is two skills,
                                    // "A" and "B".
                                    SkillDto skillInformationdto = new SkillDto();
                                    skillInformationdto.Description = skillInformation;
                                    skillInformationdto.Name = skillInformation;
                                    skillList.Add(skillInformationdto);
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return skillList;
        }

        /// <summary>
        /// Method to get department info of the employee
        /// </summary>
        /// <param name="personalDetailNode">the employee node</param>
        /// <returns>department</returns>
        private DepartmentDto GetDepartment(HtmlNode personalDetailNode)
        {
            DepartmentDto department = null;
            try
            {
                var departmentNode = GetNodeInfo(personalDetailNode, "onderafdeling");
                if (!string.IsNullOrEmpty(departmentNode))
                {
                    string[] departmentInfoCollection = departmentNode.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    departmentInfoCollection = departmentInfoCollection.Where(d => !string.IsNullOrEmpty(d.Trim(' '))).ToArray();
                    if (departmentInfoCollection.Any())
                    {
                        // Only the first non-blank line is used; any later lines in the cell are
                        // ignored.
                        department = new DepartmentDto();
                        department.Name = departmentInfoCollection[0].Trim();
                        // The name doubles as the id, so two departments with the same text are
                        // indistinguishable.
                        department.Id = department.Name;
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
        /// Method to get the mobile number or phone number information of the employee node
        /// </summary>
        /// <param name="personalDetailNode">the employee node</param>
        /// <param name="nodeInfoName">the node type</param>
        private string GetContactNumbers(HtmlNode personalDetailNode, string nodeInfoName)
        {
            string contactInformation = string.Empty;
            string contactInfo = GetNodeInfo(personalDetailNode, nodeInfoName);
            if (!string.IsNullOrEmpty(contactInfo))
            {
                // Only plain spaces are removed, so "012 345 67" becomes "01234567" while dashes
                // or other separators remain.
                contactInformation = contactInfo.Replace(" ", "");
            }
            return contactInformation;
        }

        /// <summary>
        /// Method to connect to the sim search url and get the html document
        /// </summary>
        /// <param name="url">the sim search url</param>
        /// <returns>string containing the html content</returns>
        private string GetHtmlInfo(string url)
        {
            // An empty string is returned for a null or empty URL or any request failure, and
            // callers treat it as no data.
            string htmlInfo = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(url))
                {
                    var webRequest = System.Net.WebRequest.Create(url);
                    // Every request, list page and detail pages alike, sends the same configured
                    // user name and password.
                    var credential = new System.Net.NetworkCredential(HandlerSettings.UserName, HandlerSettings.Password);
                    webRequest.Credentials = credential;

                    using (var response = webRequest.GetResponse())
                    {
                        htmlInfo = new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return htmlInfo;
        }
    }
}
