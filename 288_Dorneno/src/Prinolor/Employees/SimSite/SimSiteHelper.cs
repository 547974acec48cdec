/*
 * Scrapes employee search results and skills from a web site and maps search criteria to that
 * site's query parameter names. FetchEmployeeDetailUriList builds a PostSubmitter from XML
 * settings for post items, headers and cookies. It posts once to the base URL, then posts the
 * formatted search URL and collects detail-page URIs from the result table. The same submitter is
 * returned through the out parameter and is meant to be passed to GetSkills for each URI.
 * GetSkills returns null when that submitter is null. FixDuplicateSkills then trims repeated skill
 * names, and the criteria-mapping methods read an upper-cased field-mapping XML.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml.XPath;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using HtmlAgilityPack;
using log4net;

#endregion Using Directives

namespace Dorneno.Kcs.Employees.SimSite
{
    /// <summary>
    /// SimSiteHelper : Facade class for SimSite
    /// </summary>
    public static class SimSiteHelper
    {
        /// <summary>
        /// One logger per declaring type, resolved through reflection, so log lines carry this
        /// class's name.
        /// </summary>
        private static readonly ILog _logger =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Dedupes each employee's skills by exact, case-sensitive Name, keeping the first
        /// occurrence in its original order, e.g. C#, SQL, C# becomes C#, SQL; a null or empty list
        /// is left untouched.
        /// </summary>
        public static void FixDuplicateSkills(List<EmployeeDto> employeeDtoList)
        {
            if (employeeDtoList != null && employeeDtoList.Count > 0)
            {
                foreach (EmployeeDto e in employeeDtoList)
                {
                    if (e.Skills != null && e.Skills.Count > 0)
                    {
                        // GroupBy keeps groups in order of each key's first appearance, so First()
                        // yields the earliest skill per name.
                        IEnumerable<SkillDto> l = e.Skills.GroupBy(s => s.Name).Select(y => y.First());
                        e.Skills = l.ToList();
                    }
                }
            }
        }

        /// <summary>
        /// This method returns the search detail result uris for the employees matching the query.
        /// </summary>
        /// <param name="query">Query inserted into the search url</param>
        /// <param name="post">Post submitter used for the requests</param>
        /// <returns></returns>
        public static Collection<Uri> FetchEmployeeDetailUriList(string query, out PostSubmitter post)
        {
            Collection<Uri> employeeDetailUriCollection = new Collection<Uri>();
            XPathNodeIterator xpathNodeIterator;
            string simUrl = HandlerSettings.SimUrlText;
            string simURLText = HandlerSettings.SimUrlText;
            // The submitter starts on the base URL; the same instance is reused for the search
            // request and handed back to the caller.
            post = new PostSubmitter { PostType = PostType.Post, Url = new Uri(simUrl) };
            // Expects XML such as PostItems holding PostItem elements with Key and Value
            // attributes; a missing attribute reads as an empty string.
            string postItemsXml = HandlerSettings.PostItemsXml;
            if (!string.IsNullOrEmpty(postItemsXml))
            {
                // ASCII encoding turns any non-ASCII character in the settings text into a
                // question mark before parsing.
                using (MemoryStream memoryStream = new MemoryStream(Encoding.ASCII.GetBytes(postItemsXml)))
                {
                    XPathDocument document = new XPathDocument(memoryStream);
                    XPathNavigator navigator = document.CreateNavigator();
                    XPathExpression postItemsInfo = navigator.Compile("//PostItems/PostItem");
                    xpathNodeIterator = navigator.Select(postItemsInfo);
                    if (xpathNodeIterator.Count > 0)
                    {
                        while (xpathNodeIterator.MoveNext())
                        {
                            XPathNavigator node = xpathNodeIterator.Current;
                            string key = node.GetAttribute("Key", string.Empty);
                            string value = node.GetAttribute("Value", string.Empty);
                            post.PostItems.Add(key, value);
                        }
                    }
                }
            }

            // Same shape as the post items, under HeaderItems/HeaderItem, filling the request
            // headers instead.
            string headerItems = HandlerSettings.HeaderItems;
            if (!string.IsNullOrEmpty(headerItems))
            {
                using (MemoryStream memoryStream = new MemoryStream(Encoding.ASCII.GetBytes(headerItems)))
                {
                    XPathDocument document = new XPathDocument(memoryStream);
                    XPathNavigator navigator = document.CreateNavigator();
                    XPathExpression headerItemsInfo = navigator.Compile("//HeaderItems/HeaderItem");
                    xpathNodeIterator = navigator.Select(headerItemsInfo);
                    if (xpathNodeIterator.Count > 0)
                    {
                        while (xpathNodeIterator.MoveNext())
                        {
                            XPathNavigator node = xpathNodeIterator.Current;
                            string key = node.GetAttribute("Key", string.Empty);
                            string value = node.GetAttribute("Value", string.Empty);
                            post.Headers.Add(key, value);
                        }
                    }
                }
            }

            post.Referrer = simUrl;

            post.HostName = HandlerSettings.HostName;
            // Cookie entries carry Key, Value, Path and Domain; CookieContainer.Add rejects a
            // cookie whose domain is empty, so each entry needs a Domain attribute.
            string cookiesItem = HandlerSettings.CookieContainer;
            CookieContainer cookieContainer = new CookieContainer();
            if (!string.IsNullOrEmpty(cookiesItem))
            {
                using (MemoryStream memoryStream = new MemoryStream(Encoding.ASCII.GetBytes(cookiesItem)))
                {
                    XPathDocument document = new XPathDocument(memoryStream);
                    XPathNavigator navigator = document.CreateNavigator();
                    XPathExpression cookieItems = navigator.Compile("//CookieContainer/Cookie");
                    xpathNodeIterator = navigator.Select(cookieItems);
                    if (xpathNodeIterator.Count > 0)
                    {
                        while (xpathNodeIterator.MoveNext())
                        {
                            XPathNavigator node = xpathNodeIterator.Current;
                            string key = node.GetAttribute("Key", string.Empty);
                            string value = node.GetAttribute("Value", string.Empty);
                            string path = node.GetAttribute("Path", string.Empty);
                            string domain = node.GetAttribute("Domain", string.Empty);
                            Cookie cookies = new Cookie(key, value, path, domain);
                            cookieContainer.Add(cookies);
                        }
                    }
                }
            }
            post.CookieContainer = cookieContainer;
            // The response of this first request to the base URL is discarded; the search below
            // reuses the same submitter, with its items, headers and cookie container.
            post.Post();

            // The parameter text is appended and then used as a format string, so a {0} in it is
            // replaced by query, and any literal braces must be doubled or Format throws.
            simUrl += HandlerSettings.SimUrlParameters;
            simUrl = string.Format(CultureInfo.InvariantCulture, simUrl, query);
            _logger.DebugFormat("Final simurl Created is as follows : {0}", simUrl);

            post.Url = new Uri(simUrl);
            string searchResultHtml = post.Post();
            if (!string.IsNullOrEmpty(searchResultHtml))
            {
                HtmlDocument document = new HtmlDocument();
                // The whole page is lower-cased before parsing, so the id and tag names below must
                // be lower case and the collected hrefs come out lower case too.
                document.LoadHtml(searchResultHtml.ToLowerInvariant());
                HtmlNode node = document.GetElementbyId("content");
                if (node != null)
                {
                    // The XPath starts with .//, so it selects only the rows under the content
                    // element.
                    HtmlNodeCollection tableRowCollection = node.SelectNodes(".//tr");
                    if (tableRowCollection != null)
                    {
                        foreach (HtmlNode rowNode in tableRowCollection)
                        {
                            // Only an anchor directly inside a direct td child of the row counts;
                            // rows without one, such as header rows, add nothing.
                            HtmlNode employeeNode = rowNode.SelectSingleNode("td/a");
                            if (employeeNode != null)
                            {
                                // Cuts the base URL at its last slash and appends the href, e.g.
                                // a/b/search with href /detail?id=7 gives a/b/detail?id=7.
                                string url = simURLText.Remove(simURLText.LastIndexOf("/", StringComparison.OrdinalIgnoreCase));
                                url += HtmlRemoval.RemoveTags(employeeNode.Attributes["href"].Value);
                                employeeDetailUriCollection.Add(new Uri(url));
                                _logger.DebugFormat("SimDetailResultUrl: {0}", url);
                            }
                        }
                    }
                }
            }
            else
            {
                _logger.Debug("Final Search Result Html created is null");
            }
            // Empty when the page is empty, has no content element or no rows with links.
            return employeeDetailUriCollection;
        }

        /// <summary>
        /// This method returns employee skills.
        /// </summary>
        /// <param name="searchDetailUri">search detail uri from emloyee detail Url Collection</param>
        /// <param name="post">Post submitter used for the request</param>
        /// <returns>List of skills</returns>
        public static List<SkillDto> GetSkills(Uri searchDetailUri, PostSubmitter post)
        {
            // Stays null when there is no submitter, the page is empty or no matching cell exists;
            // it is an empty list when the cell holds only separators or blanks.
            List<SkillDto> skillList = null;
            string searchDetailtHtml = string.Empty;
            if (post != null)
            {
                searchDetailtHtml = post.Post(searchDetailUri);
            }
            if (!string.IsNullOrEmpty(searchDetailtHtml))
            {
                _logger.DebugFormat("searchDetailUri {0}", searchDetailUri);
                HtmlDocument document = new HtmlDocument();
                // Lower-casing the page means skill names are returned in lower case.
                document.LoadHtml(searchDetailtHtml.ToLowerInvariant());
                if (document.DocumentNode != null)
                {
                    // Takes the first cell with class taken inside a table body row; other
                    // matching cells are ignored.
                    HtmlNode tdNode = document.DocumentNode.SelectSingleNode("//table/tbody/tr/td[@class='taken']");
                    if (tdNode != null)
                    {
                        _logger.DebugFormat("Td Value {0}", tdNode.InnerText);
                        // The cell text is split on commas, e.g. " java, , sql " yields java and
                        // sql after the blank piece is dropped below.
                        string[] skillsArray = HtmlRemoval.RemoveTags(tdNode.InnerText).Trim().Split(',');
                        skillList = new List<SkillDto>();
                        for (int i = 0; i < skillsArray.Length; i++)
                        {
                            // A piece holding only spaces is skipped as well.
                            if (!string.IsNullOrEmpty(skillsArray[i].Trim()))
                            {
                                string skillValue = skillsArray[i].Trim();
                                // Description simply repeats the skill name.
                                skillList.Add(new SkillDto { Name = skillValue, Description = skillValue });
                            }
                        }
                        if (skillList.Count > 0)
                        {
                            _logger.DebugFormat("EmployeeSkill Count is {0}", skillList.Count);
                        }
                    }
                }
                else
                {
                    _logger.Debug("table element is null");
                }
            }
            else
            {
                _logger.Debug("Search Detail Html is null or empty ");
            }
            return skillList;
        }

        /// <summary>
        /// This method returns the search detail result for dedicated Employee.
        /// </summary>
        /// <param name="searchDetailUri">search detail uri</param>
        /// <param name="post">Post submitter used for the request</param>
        /// <returns>Search Detail HTMl</returns>
        private static string SearchDetailUrl(Uri searchDetailUri, PostSubmitter post)
        {
            string employeeSearchHtml = string.Empty;
            try
            {
                if (post != null)
                {
                    employeeSearchHtml = post.Post(searchDetailUri);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return employeeSearchHtml;
        }

        /// <summary>
        /// This method returns the queries parameters like First Name, Middle Name, Last Name, Date of Birth etc. in dictionary format.
        /// The values of dictionary keys are from FieldMapping.xml which maps contents of searchdto with website query parameters and the value of dictionary values are from searcdto
        /// </summary>
        /// <param name="searchDto"> search Dto </param>
        /// <param name="fieldMapping"> fieldMapping </param>
        /// <returns>Dcitionary object</returns>
        public static Dictionary<string, string> GetFilterDictionaryUsingSearchDtoAndFieldMapping(SearchDto searchDto, string fieldMapping)
        {
            // Keys are the site's parameter names from the mapping, values the criterion values as
            // upper-case text; criteria are read string, bool, date, numeric, and the first
            // criterion mapped to a name wins.
            Dictionary<string, string> filterDictionary = new Dictionary<string, string>();
            if (searchDto != null)
            {
                if (searchDto.StringCriteriaList != null)
                {
                    foreach (StringCriteriaDto stringCriteria in searchDto.StringCriteriaList)
                    {
                        // A criterion with no mapping gets a null name and is skipped.
                        string name = GetSourceNodeValue(stringCriteria.Name, fieldMapping);
                        if (!string.IsNullOrEmpty(name) && !filterDictionary.ContainsKey(name))
                        {
                            filterDictionary.Add(name, stringCriteria.Value.ToUpperInvariant());
                        }
                    }
                }

                if (searchDto.BoolCriteriaList != null)
                {
                    foreach (BoolCriteriaDto booleanCriteria in searchDto.BoolCriteriaList)
                    {
                        string name = GetSourceNodeValue(booleanCriteria.Name, fieldMapping);
                        if (!string.IsNullOrEmpty(name) && !filterDictionary.ContainsKey(name))
                        {
                            // Booleans become TRUE or FALSE.
                            filterDictionary.Add(name, booleanCriteria.Value.ToString().ToUpperInvariant());
                        }
                    }
                }

                if (searchDto.DateCriteriaList != null)
                {
                    foreach (DateCriteriaDto dateCriteria in searchDto.DateCriteriaList)
                    {
                        string name = GetSourceNodeValue(dateCriteria.Name, fieldMapping);
                        // A date criterion without a value is skipped rather than sent empty.
                        if (!string.IsNullOrEmpty(name) && !filterDictionary.ContainsKey(name) && dateCriteria.Value.HasValue)
                        {
                            // Dates use a fixed 14-digit layout, e.g. 5 March 2001 at midnight
                            // becomes 20010305000000.
                            filterDictionary.Add(name, dateCriteria.Value.Value.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));
                        }
                    }
                }

                if (searchDto.NumericCriteriaList != null)
                {
                    foreach (NumericCriteriaDto numericCriteria in searchDto.NumericCriteriaList)
                    {
                        string name = GetSourceNodeValue(numericCriteria.Name, fieldMapping);
                        if (!string.IsNullOrEmpty(name) && !filterDictionary.ContainsKey(name))
                        {
                            // Invariant culture keeps the decimal separator a dot whatever the
                            // server locale.
                            filterDictionary.Add(name, numericCriteria.Value.ToString(CultureInfo.InvariantCulture).ToUpperInvariant());
                        }
                    }
                }
            }
            return filterDictionary;
        }

        /// <summary>
        /// To get  Source node value based on TargetNode
        /// </summary>
        /// <param name="targetNode"> targetNode</param>
        /// <param name="fieldMapping">fieldMapping</param>
        /// <returns>source node value as string</returns>
        public static string GetSourceNodeValue(string targetNode, string fieldMapping)
        {
            // Returns null when either input is empty or no mapping's TARGET matches.
            string sourceNode = null;
            if (!string.IsNullOrEmpty(targetNode) && !string.IsNullOrEmpty(fieldMapping))
            {
                // Dots become underscores and both texts are upper-cased, e.g. Person.FirstName is
                // looked up as PERSON_FIRSTNAME.
                targetNode = targetNode.Replace(".", "_");
                // Upper-casing the whole XML makes element and attribute names upper case too,
                // which is why the XPath and attribute names below are written in capitals; the
                // returned SOURCE value is upper case as well.
                fieldMapping = fieldMapping.ToUpper(CultureInfo.InvariantCulture);
                targetNode = targetNode.ToUpper(CultureInfo.InvariantCulture);
                using (MemoryStream memoryStream = new MemoryStream(Encoding.ASCII.GetBytes(fieldMapping)))
                {
                    XPathDocument document = new XPathDocument(memoryStream);
                    XPathNavigator navigator = document.CreateNavigator();
                    XPathExpression xpathExpression = navigator.Compile("//FIELDMAPPING/MAPPING");
                    XPathNodeIterator xpathNodeIterator = navigator.Select(xpathExpression);
                    while (xpathNodeIterator.MoveNext())
                    {
                        // Exact ordinal match after upper-casing; the first MAPPING with that
                        // TARGET decides and the loop stops there.
                        if (xpathNodeIterator.Current.GetAttribute("TARGET", string.Empty) == targetNode)
                        {
                            sourceNode = xpathNodeIterator.Current.GetAttribute("SOURCE", string.Empty);
                            break;
                        }
                    }
                }
            }
            return sourceNode;
        }
    }
}
