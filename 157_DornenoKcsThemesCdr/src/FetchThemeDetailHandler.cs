/*
 * Answers a theme detail request from the bus: it loads one theme by id through NHibernate, turns
 * it into a DTO and rewrites its HTML description before replying on the theme hub queue. The HTML
 * passes through a fixed chain on the DTO. SetHeading gives header elements numbered ids and
 * builds the heading tree, and the result is copied into FormattedDescription. SetStyles rebuilds
 * FormattedDescription with the configured fonts and also restyles Description through
 * ApplyStandardStyle, and SetBlockPrivileges then removes section blocks the user's groups may not
 * see. Style work reads the shared static HandlerSettings.StyleSettings, and any failure that
 * escapes reaches Handle, which logs it and sends a business exception message instead of a
 * response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Themes.Dtos;
using Dorneno.Kcs.Themes.Entities;
using Dorneno.Kcs.Themes.Messages;
using HtmlAgilityPack;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using HtmlDocument=HtmlAgilityPack.HtmlDocument;
using Dorneno.Kcs.Users.Authorization;

namespace Dorneno.Kcs.Themes.Cdr
{
    public class FetchThemeDetailHandler : IHandleMessages<FetchDetailRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get { return _bus; } }
        public FetchThemeDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchThemeDetailHandler));
        }

        /// <summary>
        /// A request whose PartialDto is null, whose id is empty, or whose id matches no theme
        /// still gets a response, with a null DetailDto. Exceptions from loading, privilege
        /// filtering or sending are caught here; the heading and style steps swallow their own
        /// errors, so those never reach this catch.
        /// </summary>
        public async Task Handle(FetchDetailRequest message)
        {
            try
            {
                _logger.Debug("Fetch theme details");

                ThemeDto themeDto = GetThemeDetailById(message);

                await SendFetchThemeDetailResponse(themeDto, message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // The exception is turned into a ThemeBusinessExceptionMessage tied to the
                // incoming request and sent to the same theme queue a normal response goes to;
                // with a null bus it is only logged.
                if (Bus != null)
                {
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<ThemeBusinessExceptionMessage>(message, ex);

                    await AldevikBus.Send(_bus, HubQueueName.THEME, businessExceptionMessage);
                }
            }
        }

        /// <summary>
        /// Returns null without touching the database when the request carries no id. Both
        /// persistence managers are disposed only after the DTO has been built and enriched, so the
        /// entity is read while the session is still open.
        /// </summary>
        private ThemeDto GetThemeDetailById(FetchDetailRequest message)
        {
            ThemeDto themeDto = null;

            if (message.PartialDto != null && !String.IsNullOrEmpty(message.PartialDto.Id))
            {
                using (PersistenceManager manager = new PersistenceManager())
                {
                    using (IPersistenceManager persist = manager.CdrPersistenceManager())
                    {
                        string hql = "SELECT t FROM Dorneno.Kcs.Themes.Entities.Theme t WHERE t.Id=:id";
                        NHibernate.IQuery query = persist.Session.CreateQuery(hql);
                        query.SetParameter("id", message.PartialDto.Id);

						query.SetTimeout(-1);

                        // Distinct drops repeated entity instances from the result list; only the
                        // first theme is used.
                        var themes = query.List<Theme>().Distinct().ToList();
                        if (themes.Any())
                        {
                            themeDto = Theme.ToDto(themes[0]);
                            // Partial=false marks the DTO as the full detail rather than the
                            // partial one the request carried.
                            themeDto.ObjectSource = GetType().Namespace;
                            themeDto.Partial = false;
                            SetHeading(themeDto);
                            // FormattedDescription starts as the heading-annotated Description; if
                            // styling is disabled or fails before it rewrites this field, this
                            // copy is what privilege filtering works on.
                            themeDto.FormattedDescription = themeDto.Description;
                            SetStyles(themeDto);
                            SetBlockPrivileges(themeDto, message.UserId);
                        }
                    }
                }
            }

            return themeDto;
        }

        /// <summary>
        /// Removes section elements from FormattedDescription unless one of the user's local groups
        /// is listed for that section, and sets IsPrivate when any section was removed.
        /// ManageLocalGroupPrivilege holds ';'-separated entries of the form
        /// sectionId|groupId,groupId. Example: privileges "b1|10,20;b2|30" and user groups "20,40"
        /// keep b1, remove b2, leave blocksFound at 1 and so mark the theme private. Errors are
        /// logged and rethrown, so Handle reports them instead of sending a response.
        /// </summary>
        private void SetBlockPrivileges(ThemeDto themeDto, string userId)
        {
            try
            {
                // The theme's creator and themes without a privilege string see every block, and
                // FormattedDescription is then left without the trailing line breaks added below.
                if (String.IsNullOrEmpty(themeDto.ManageLocalGroupPrivilege) || userId == themeDto.CreatedBy)
                {
                    return;
                }

                // Load the html for the theme description
                HtmlDocument document = new HtmlDocument();
                // After the checks below the document is written back to FormattedDescription with
                // two <br/> tags appended, even when it contains no section elements.
                document.LoadHtml(themeDto.FormattedDescription);

                // retrieve all the blocks
                HtmlNodeCollection blocks = document.DocumentNode.SelectNodes("//section");
                if (blocks != null && blocks.Any())
                {
                    // create an array with all the privileges
                    string[] themeGroupPrivileges = themeDto.ManageLocalGroupPrivilege.Split(';');
                    if (themeGroupPrivileges.Any())
                    {
                        // get the group ids of the logged in user
                        string userGroupIds = AuthorizationManager.GetLocalUserGroupIds(userId);

                        // get the number of blocks found
                        int blocksFound = blocks.Count;
                        // check how every block for privileges
                        foreach (HtmlNode blockNode in blocks)
                        {
                            bool hasPrivilege = false;
                            // userGroupIds is a comma-separated string; when it is empty no
                            // section can be granted and every section is removed.
                            if (userGroupIds.Any())
                            {
                                // check every privilege
                                foreach (string themeGroupPrivilege in themeGroupPrivileges)
                                {
                                    // Only the first entry beginning with the section id plus '|'
                                    // counts, and sections without an id never match, so they are
                                    // removed. The '|' in the prefix stops id b1 from matching an
                                    // entry for b10.
                                    if (!string.IsNullOrEmpty(themeGroupPrivilege) && !string.IsNullOrEmpty(blockNode.Id)
                                        && themeGroupPrivilege.StartsWith(blockNode.Id + "|", StringComparison.Ordinal))
                                    {
                                        string[] blockGroupPrivileges = themeGroupPrivilege.Split('|');
                                        // only continue when we have the group ids
                                        if (blockGroupPrivileges.Length != 2 || string.IsNullOrEmpty(blockGroupPrivileges[1]))
                                        {
                                            // A matching entry without exactly one '|' or with an
                                            // empty group list ends the search, leaving the
                                            // section hidden.
                                            break;
                                        }

                                        string[] groupIds = blockGroupPrivileges[1].Split(',');

                                        // check to see if one of the local usergroups of the logged in user matches
                                        // if so, the block should be shown
                                        foreach (string groupId in groupIds)
                                        {
                                            // Group ids are compared as whole strings after
                                            // splitting, so group 2 does not match 20.
                                            if (userGroupIds.Split(',').Contains(groupId))
                                            {
                                                blocksFound--;
                                                hasPrivilege = true;
                                                break;
                                            }
                                        }
                                        // Whether or not a group matched, the first matching entry
                                        // decides the section and the loop over entries stops.
                                        break;
                                    }
                                }
                            }

                            if (!hasPrivilege)
                            {
                                // no privilege found for this block, so remove it from the description
                                blockNode.ParentNode.RemoveChild(blockNode);
                            }
                        }

                        // mark the theme as private when one of the blocks was hidden
                        // this way the message can be shown in the HUB from the portal
                        if (blocksFound != 0)
                        {
                            themeDto.IsPrivate = true;
                        }
                    }
                }

                // load the html for the updated theme description
                themeDto.FormattedDescription = document.DocumentNode.OuterHtml + "<br/><br/>";
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds FormattedDescription from Description with the configured styles, then restyles
        /// Description itself through ApplyStandardStyle. It does nothing unless StyleSettings
        /// exist, are enabled and list at least one style. Errors are logged and swallowed, leaving
        /// whatever FormattedDescription and Description held at that moment.
        /// </summary>
        private void SetStyles(ThemeDto themeDto)
        {
            try
            {
                if (HandlerSettings.StyleSettings == null || !HandlerSettings.StyleSettings.IsEnabled)
                {
                    // no configured styles were set OR the feature is turned off. 
                    // Perform no further style checks
                    return;
                }

                if (HandlerSettings.StyleSettings.Styles == null || HandlerSettings.StyleSettings.Styles.Count <= 0)
                {
                    // no configured styles were set. 
                    // Perform no further style checks
                    return;
                }

                if (themeDto == null || String.IsNullOrEmpty(themeDto.Description))
                {
                    return;
                }


                themeDto.FormattedDescription = themeDto.Description;
                // RemoveStyleFormat strips inline styles, heading tags and other classes first;
                // the outer div gives the result a single root, which becomes
                // DocumentNode.FirstChild below.
                themeDto.FormattedDescription = "<div>" + RemoveStyleFormat(themeDto.FormattedDescription) + "</div>";
                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(themeDto.FormattedDescription);

                // contains() matches both themeheadermain and themeheadersub; the checks below
                // need the class value to equal one of them exactly, ignoring case.
                HtmlNodeCollection divNodes = document.DocumentNode.SelectNodes("//*[contains(@class,'themeheader')]");
                if (divNodes != null && divNodes.Any())
                {
                    foreach (HtmlNode node in divNodes)
                    {
                        if (node.Attributes["class"] != null &&
                            String.Compare(node.Attributes["class"].Value, "themeheadermain", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            if (HandlerSettings.StyleSettings.Styles.Any(x => x.StyleName.ToLowerInvariant() == "headercontentstyle"))
                            {
                                // Main headers become h2 and sub headers h3, then AssignStyle
                                // replaces the inline style and renames the element again if the
                                // style sets a HeaderType. Without a matching style the element
                                // keeps its tag.
                                node.Name = "h2";
                                AssignStyle(node, "headercontentstyle");
                                continue;
                            }
                        }
                        if (node.Attributes["class"] != null &&
                            String.Compare(node.Attributes["class"].Value, "themeheadersub", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            if (HandlerSettings.StyleSettings.Styles.Any(x => x.StyleName.ToLowerInvariant() == "subheadercontentstyle"))
                            {
                                node.Name = "h3";
                                AssignStyle(node, "subheadercontentstyle");
                                continue;
                            }
                        }
                    }
                }

                // The wrapper div gets detailcontentstyle; if that style has a HeaderType, the
                // wrapper itself is renamed.
                AssignStyle(document.DocumentNode.FirstChild, "detailcontentstyle");

                themeDto.FormattedDescription = document.DocumentNode.OuterHtml;
                // Drops a <br> that directly follows the opening themedescription element or a
                // closing h1, h2 or h3 tag in the serialised HTML.
                themeDto.FormattedDescription = themeDto.FormattedDescription.Replace("class=\"themedescription\"><br>", "class=\"themedescription\">")
                                                                             .Replace("</h1><br>", "</h1>")
                                                                             .Replace("</h2><br>", "</h2>")
                                                                             .Replace("</h3><br>", "</h3>");
                ApplyStandardStyle(themeDto);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Replaces the node's inline style with the colour, font family and size of the named
        /// style, adds a zero margin for header styles and can rename the node to the style's
        /// HeaderType. styleName must be lower case because configured names are lower-cased before
        /// comparing. Example: FontColor #333 and FontSize 14px give "color:#333;font-size:14px;".
        /// </summary>
        private void AssignStyle(HtmlNode node, string styleName, bool applyHeaderType = true, bool applyMarginToHeader = true)
        {
            StyleSetting styleSetting = HandlerSettings.StyleSettings.Styles.FirstOrDefault(x => x.StyleName.ToLowerInvariant() == styleName);
            if (styleSetting == null)
            {
                return;
            }

            if (node == null)
            {
                return;
            }

            if (node.Attributes["Style"] == null)
            {
                node.Attributes.Add("Style", "");
            }

            // Any existing inline style is discarded, not merged.
            node.Attributes["Style"].Value = "";

            if (!String.IsNullOrEmpty(styleSetting.FontColor))
            {
                node.Attributes["Style"].Value += "color:" + styleSetting.FontColor + ";";
            }

            if (!String.IsNullOrEmpty(styleSetting.FontName))
            {
                node.Attributes["Style"].Value += "font-family:" + styleSetting.FontName + ";";
            }

            if (!String.IsNullOrEmpty(styleSetting.FontSize))
            {
                node.Attributes["Style"].Value += "font-size:" + styleSetting.FontSize + ";";
            }

            // The substring test matches both headercontentstyle and subheadercontentstyle.
            if (applyMarginToHeader && styleName.ToLowerInvariant().Contains("headercontentstyle"))
            {
                node.Attributes["Style"].Value += "margin: 0 !important;";
            }

            if (applyHeaderType && !String.IsNullOrEmpty(styleSetting.HeaderType))
            {
                node.Name = styleSetting.HeaderType;
            }
        }

        /// <summary>
        /// Returns HTML with &lt;header&gt; and h1–h6 tags removed (their text kept), inline styles
        /// dropped except underline, and classes other than the three theme classes removed.
        /// Height, width and text-align declarations of table, tr and td move into a &lt;style&gt;
        /// block keyed by generated ids: &lt;table style="width:100%;color:red"&gt; becomes
        /// &lt;table id="table0"&gt; with "#table0 {width:100% !important; } " in the block. On an
        /// exception the unmodified input, heading tags included, is returned.
        /// </summary>
        private string RemoveStyleFormat(string html)
        {

            string result = html;
            html = html.Replace("<header>", "").Replace("</header>", "");
            html = System.Text.RegularExpressions.Regex.Replace(html, @"</?h[1-6][^>]*>", "");


            try
            {
                string cssString = String.Empty;

                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(html);
                // Each result is handled as the element that carries the style attribute.
                HtmlNodeCollection elements = document.DocumentNode.SelectNodes("//@style");
                if (elements != null)
                {
                    int tableCounter = 0;
                    // The block is opened as soon as any styled element exists, so the output can
                    // start with an empty <style></style> when no table rules are produced.
                    cssString = "<style>";
                    foreach (HtmlNode node in elements)
                    {
                        string styleAttribute = node.Attributes["style"].Value;
                        node.Attributes["style"].Remove();

                        if (!String.IsNullOrEmpty(styleAttribute))
                        {
                            if (styleAttribute.IndexOf("underline") != -1)
                            {
                                node.Attributes.Add("Style", "text-decoration:underline;");
                            }
                            if (String.Compare(node.Name, "table", StringComparison.OrdinalIgnoreCase) == 0 ||
                                String.Compare(node.Name, "tr", StringComparison.OrdinalIgnoreCase) == 0 ||
                                String.Compare(node.Name, "td", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                string styleString = String.Empty;
                                foreach (string style in styleAttribute.Split(';'))
                                {
                                    // Matching is by substring, so declarations such as
                                    // line-height or max-width are kept as well.
                                    if (style.ToLowerInvariant().IndexOf("height") != -1 ||
                                        style.ToLowerInvariant().IndexOf("width") != -1 ||
                                        style.ToLowerInvariant().IndexOf("text-align") != -1)
                                    {
                                        styleString += style.ToLowerInvariant().IndexOf("important") == -1
                                                           ? (style + " !important; ")
                                                           : (style + "; ");
                                    }
                                }
                                if (!String.IsNullOrEmpty(styleString))
                                {
                                    // One counter is shared by table, tr and td, giving ids such
                                    // as table0, tr1, td2; any existing id is overwritten so the
                                    // CSS selector matches.
                                    string tableName = node.Name + tableCounter++;

                                    cssString += "#" + tableName + " {" + styleString + "} ";

                                    if (!node.Attributes.Contains("id"))
                                    {
                                        node.Attributes.Add("id", tableName);
                                    }

                                    node.Attributes["id"].Value = tableName;
                                }

                            }
                        }
                    }
                }

                HtmlNodeCollection elementsClass = document.DocumentNode.SelectNodes("//@class");
                if (elementsClass != null)
                {
                    foreach (HtmlNode nodeClass in elementsClass)
                    {
                        // A class stays only when its whole value equals one of the three theme
                        // classes, ignoring case; a combined value such as "themeheadermain x" is
                        // removed.
                        if (String.Compare(nodeClass.Attributes["class"].Value, "themeheadermain", StringComparison.OrdinalIgnoreCase) != 0 &&
                            String.Compare(nodeClass.Attributes["class"].Value, "themeheadersub", StringComparison.OrdinalIgnoreCase) != 0 &&
                            String.Compare(nodeClass.Attributes["class"].Value, "themedescription", StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            nodeClass.Attributes["class"].Remove();
                        }
                    }
                }

                result = document.DocumentNode.OuterHtml;
                if (!String.IsNullOrEmpty(cssString))
                {
                    result = cssString + "</style>" + result;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Same cleanup as RemoveStyleFormat, except that section elements keep their style
        /// attribute and the kept height, width and text-align declarations are written back inline
        /// on table, tr and td, with no style block and no generated ids.
        /// </summary>
        private string RemoveStyleFormatForDescription(string html)
        {

            string result = html;
            html = html.Replace("<header>", "").Replace("</header>", "");
            html = System.Text.RegularExpressions.Regex.Replace(html, @"</?h[1-6][^>]*>", "");


            try
            {


                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(html);
                HtmlNodeCollection elements = document.DocumentNode.SelectNodes("//@style");
                if (elements != null)
                {
                    foreach (HtmlNode node in elements)
                    {

                        if (String.Compare(node.Name, "section", StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            string styleAttribute = node.Attributes["style"].Value;
                            node.Attributes["style"].Remove();

                            if (!string.IsNullOrEmpty(styleAttribute))
                            {
                                if (styleAttribute.IndexOf("underline") != -1)
                                {
                                    node.Attributes.Add("Style", "text-decoration:underline;");
                                }
                                if (String.Compare(node.Name, "table", StringComparison.OrdinalIgnoreCase) == 0 ||
                                    String.Compare(node.Name, "tr", StringComparison.OrdinalIgnoreCase) == 0 ||
                                    String.Compare(node.Name, "td", StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    foreach (string style in styleAttribute.Split(';'))
                                    {
                                        if (style.ToLowerInvariant().IndexOf("height") != -1 ||
                                            style.ToLowerInvariant().IndexOf("width") != -1 ||
                                            style.ToLowerInvariant().IndexOf("text-align") != -1)
                                        {
                                            // The attribute may already have been re-added for
                                            // underline, so declarations are appended to it.
                                            if (!node.Attributes.Contains("style"))
                                            {
                                                node.Attributes.Add("Style", "");
                                            }
                                            node.Attributes["style"].Value += style.ToLowerInvariant().IndexOf("important") == -1
                                                                                  ? (style + " !important; ")
                                                                                  : (style + "; ");
                                        }
                                    }
                                }
                            }
                        }


                    }
                }

                HtmlNodeCollection elementsClass = document.DocumentNode.SelectNodes("//@class");
                if (elementsClass != null)
                {
                    foreach (HtmlNode nodeClass in elementsClass)
                    {
                        if (String.Compare(nodeClass.Attributes["class"].Value, "themeheadermain", StringComparison.OrdinalIgnoreCase) != 0 &&
                            String.Compare(nodeClass.Attributes["class"].Value, "themeheadersub", StringComparison.OrdinalIgnoreCase) != 0 &&
                            String.Compare(nodeClass.Attributes["class"].Value, "themedescription", StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            nodeClass.Attributes["class"].Remove();
                        }
                    }
                }

                result = document.DocumentNode.OuterHtml;

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Builds themeDto.Headings from header elements in document order and writes matching ids
        /// back into Description. A sub header's id joins the current main count and its own count,
        /// so the second sub under the first main is themeheadersub12. Sub headers before the first
        /// main header are ignored. Description and Headings are replaced only when header elements
        /// exist; errors are logged and swallowed.
        /// </summary>
        private void SetHeading(ThemeDto themeDto)
        {
            // Set heading
            try
            {
                // Load the html for the theme description
                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(themeDto.Description);

                HtmlNodeCollection divNodes = document.DocumentNode.SelectNodes("//*[contains(@class,'themeheader')]");
                if (divNodes != null && divNodes.Any())
                {
                    themeDto.Headings = new List<HeaderDto>();
                    HeaderDto headerDto = null;
                    foreach (HtmlNode node in divNodes)
                    {
                        if (node.Attributes["class"] != null &&
                            String.Compare(node.Attributes["class"].Value, "themeheadermain", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            headerDto = new HeaderDto();
                            headerDto.Heading = HttpUtility.HtmlDecode(node.InnerText);

                            themeDto.Headings.Add(headerDto);

                            // Count is read after Add, so numbering starts at 1.
                            headerDto.Id = string.Format("themeheadermain{0}", themeDto.Headings.Count);

                            if (node.Attributes["id"] != null)
                            {
                                node.Attributes["id"].Value = headerDto.Id;
                            }
                            else
                            {
                                node.Attributes.Add("id", headerDto.Id);
                            }
                        }
                        if (headerDto != null &&
                            node.Attributes["class"] != null &&
                            String.Compare(node.Attributes["class"].Value, "themeheadersub", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            HeaderDto subHeaderdDto = new HeaderDto();
                            subHeaderdDto.Heading = HttpUtility.HtmlDecode(node.InnerText);

                            headerDto.SubHeadings.Add(subHeaderdDto);

                            subHeaderdDto.Id = string.Format("themeheadersub{0}{1}", themeDto.Headings.Count, headerDto.SubHeadings.Count);

                            if (node.Attributes["id"] != null)
                            {
                                node.Attributes["id"].Value = subHeaderdDto.Id;
                            }
                            else
                            {
                                node.Attributes.Add("id", subHeaderdDto.Id);
                            }
                        }
                    }

                    themeDto.Description = document.DocumentNode.OuterHtml;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Cleans Description with RemoveStyleFormatForDescription, then turns main header, sub
        /// header and themedescription elements into spans with their configured style, without
        /// renaming to a header type or adding a margin. Elements whose style is not configured
        /// keep their tag. It is called only from SetStyles after its checks, so
        /// StyleSettings.Styles is non-null here.
        /// </summary>
        private void ApplyStandardStyle(ThemeDto themeDto)
        {
            try
            {
                themeDto.Description = RemoveStyleFormatForDescription(themeDto.Description);
                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(themeDto.Description);

                // The union selects header and description elements in one pass.
                HtmlNodeCollection divNodes = document.DocumentNode.SelectNodes("//*[contains(@class,'themeheader')] | //*[contains(@class,'themedescription')]");
                if (divNodes != null && divNodes.Any())
                {
                    foreach (HtmlNode node in divNodes)
                    {
                        if (node.Attributes["class"] != null &&
                            String.Compare(node.Attributes["class"].Value, "themeheadermain", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            if (HandlerSettings.StyleSettings.Styles.Any(x => x.StyleName.ToLowerInvariant() == "headercontentstyle"))
                            {
                                node.Name = "span";
                                AssignStyle(node, "headercontentstyle", false, false);
                                continue;
                            }
                        }
                        if (node.Attributes["class"] != null &&
                            String.Compare(node.Attributes["class"].Value, "themeheadersub", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            if (HandlerSettings.StyleSettings.Styles.Any(x => x.StyleName.ToLowerInvariant() == "subheadercontentstyle"))
                            {
                                node.Name = "span";
                                AssignStyle(node, "subheadercontentstyle", false, false);
                                continue;
                            }
                        }
                        if (node.Attributes["class"] != null &&
                            String.Compare(node.Attributes["class"].Value, "themedescription", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            if (HandlerSettings.StyleSettings.Styles.Any(x => x.StyleName.ToLowerInvariant() == "detailcontentstyle"))
                            {
                                node.Name = "span";
                                AssignStyle(node, "detailcontentstyle", false, false);
                                continue;
                            }
                        }
                    }
                }

                themeDto.Description = document.DocumentNode.OuterHtml;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        private async Task SendFetchThemeDetailResponse(BaseDto themeDto, Message message)
        {
            _logger.Debug("Sending SendFetchThemeDetailResponse");

            FetchDetailResponse response = new FetchDetailResponse();
            response.Handler = GetType().FullName;
            // The correlation id comes from the headers of the Rebus message currently being
            // handled, so this must run inside the handler's message context.
            response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            response.DetailDto = themeDto;
            response.SessionId = message.SessionId;
            response.UniqueId = message.UniqueId;

            FetchDetailResponse fetchThemeDetailResponse = MessageExtension.InstantiateFrom<Message, FetchDetailResponse>(response, message);

            await AldevikBus.Send(_bus, HubQueueName.THEME, fetchThemeDetailResponse);
        }
    }
}
