/*
 * Seeds a default dashboard configuration once. A startup-flagged request only defers a new
 * request ten minutes ahead on the local queue. A request without that flag builds the dashboard
 * XML from a fixed template, filling its placeholders with the current time and with link, theme
 * and important-item entries read from the databases. It stores the result in the
 * ConfigureDashboard application setting, which is written only while it is still empty and after
 * every query has succeeded, so a failed run leaves it empty for a later request to retry.
 */
namespace Dorneno.Kcs.SystemComponents.Native
{
    using System;
    using Rebus.Handlers;
    using Rebus.Bus;
    using log4net;

    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.SystemComponents.Messages;
    using Dorneno.Kcs.Configuration;

    using Dorneno.Kcs.Core.Serialization;
    using Dorneno.Kcs.Core.Dtos;
    using System.Threading.Tasks;
    using Dorneno.Kcs.Links.Entities;
    using Dorneno.Kcs.Core.Repository;
    using Dorneno.Kcs.Core.Entities;
    using Dorneno.Kcs.Themes.Entities;
    using Dorneno.Kcs.Core.Interfaces.Repository;
    using System.Collections.Generic;
    using System.Linq;

    [Schema(ClassType.COMP_DLL)]
    public class DataMigrationHandler : IHandleMessages<DataMigrationRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public DataMigrationHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DataMigrationHandler));
        }

        /// <summary>
        /// Exceptions from the deferral are logged and swallowed, and migration exceptions are
        /// already handled inside MigrateDashboard, so Rebus never sees a failure from this
        /// handler.
        /// </summary>
        public async Task Handle(DataMigrationRequest message)
        {
            _logger.Debug(">> Handling DataMigrationRequest");
            try
            {
                if (message.IsFromStartup)
                {
                    // The deferred message comes from the parameterless constructor, so none of
                    // the incoming message's values travel with it; whether the second delivery
                    // migrates depends on the IsFromStartup value that constructor leaves.
                    await _bus.DeferLocal(TimeSpan.FromMinutes(10), new DataMigrationRequest());
                }
                else
                {
                    MigrateDashboard();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            _logger.Debug("<< Handling DataMigrationRequest");
        }

        /// <summary>
        /// Builds and stores the dashboard only if ConfigureDashboard has no value, which makes
        /// repeated requests harmless once it is set. Any exception from the helpers stops before
        /// SetApplicationSetting, is logged here and is not rethrown.
        /// </summary>
        private void MigrateDashboard()
        {
            try
            {
                using (ApplicationSettings applicationSettings = new ApplicationSettings())
                {
                    if (string.IsNullOrEmpty(applicationSettings.GetApplicationSetting("ConfigureDashboard")))
                    {                        
                        // The template holds four placeholders, %MODIFIEDON%, %LINKITEMS%,
                        // %THEMEITEMS% and %IMPORTANTITEMS%, each replaced below. The item
                        // placeholders sit inside the Link, Themepage and Important web parts,
                        // which have ISSYSTEM false, while the system web parts keep an empty
                        // LINKS element.
                        string xml = @"<DASHBOARDSETTING>   <DASHBOARD ID=""e9a788c554fa43158e4e204947770359"" ISDEFAULT=""true"" NAME=""Standaard dashboard"" DESCRIPTION=""Standaard dashboard"" MODIFIEDON=""%MODIFIEDON%"" MODIFIEDBY=""ac47b52f48d749168362245833f47307"">     <WEBPARTS>       <WEBPART ID=""8d88f2fad73f4011b0a9b130ee628775"" TITLE=""Berichten"" TYPE=""Notifications"" ORDER=""1"" WIDTH=""3"" ISSYSTEM=""true"" DISPLAYCOUNT=""10"">         <LINKS />       </WEBPART>       <WEBPART ID=""2622f41a6fe446f3836fd9547bde5989"" TITLE=""Nieuws"" TYPE=""RSSFeed"" ORDER=""2"" WIDTH=""3"" ISSYSTEM=""true"" ISSORTABLE=""true"" DISPLAYCOUNT=""10"">         <LINKS />       </WEBPART>       <WEBPART ID=""33daa88f691e4aed9072d96324b4c183"" TITLE=""Snelkoppelingen"" TYPE=""Link"" ORDER=""3"" WIDTH=""3"" ISSYSTEM=""false"" DISPLAYCOUNT=""10"" ISSORTABLE=""true""> 	    %LINKITEMS%       </WEBPART>       <WEBPART ID=""aefac8ddf8a74f45b74e9e350f58079e"" TITLE=""Themapagina’s"" TYPE=""Themepage"" ORDER=""4"" WIDTH=""3"" ISSYSTEM=""false"" ISSORTABLE=""true"" DISPLAYCOUNT=""10""> 	    %THEMEITEMS%       </WEBPART>       <WEBPART ID=""c2aa46860c6a469d8f077de9adc24c09"" TITLE=""Actueel"" TYPE=""Important"" ORDER=""5"" WIDTH=""3"" ISSYSTEM=""false"" ISSORTABLE=""true"" DISPLAYCOUNT=""10""> 	    %IMPORTANTITEMS%       </WEBPART>       <WEBPART ID=""f97f3676651e43b4ba9738d2a07b3796"" TITLE=""Meest geselecteerd door iedereen"" TYPE=""MostSelectedByEveryone"" ORDER=""7"" WIDTH=""3"" ISSYSTEM=""true"" ISSORTABLE=""true"" DISPLAYCOUNT=""10"">         <LINKS />       </WEBPART>       <WEBPART ID=""eeaa12e4210d428e8629f9b5bbc21e4d"" TITLE=""Verjaardagen deze week"" TYPE=""BirthdayWeek"" ORDER=""8"" WIDTH=""3"" ISSYSTEM=""true"" DISPLAYCOUNT=""10"">         <LINKS />       </WEBPART>     </WEBPARTS>      <WEBTILES PERROWCOUNT=""5"">       <WEBTILE ID=""0c6e84792b55474497de76cbaa65b741"" TITLE=""Taken op mijn naam"" ENTITY=""Task"" TYPE=""OPENTASKFORME"" ORDER=""1"" COLOR=""#00415B"" />       <WEBTILE ID=""022b0368624e4c3d9d07d3c9d28ee3b6"" TITLE=""Taken gecreëerd door mijn rol"" ENTITY=""Task"" TYPE=""CREATEDTASKBYME"" ORDER=""2"" COLOR=""#00415B"" />       <WEBTILE ID=""d6b7cf8a0a53449a9af74e5811f1014b"" TITLE=""Taken afgehandeld door mij"" ENTITY=""Task"" TYPE=""HANDLEDTASKBYME"" ORDER=""3"" COLOR=""#00415B"" />       <WEBTILE ID=""bb74ba0e81a5485bb90f736fe10c2bbb"" TITLE=""Contacten afgehandeld door mij"" ENTITY=""Contact"" TYPE=""CONTACTBYME"" ORDER=""4"" COLOR=""#3D5683"" />       <WEBTILE ID=""58f0e28e5c124f81b94907bf2b23503d"" TITLE=""Contacten afgehandeld door allen"" ENTITY=""Contact"" TYPE=""CONTACTBYDEPARTMENT"" ORDER=""5"" COLOR=""#3D5683"" />  </WEBTILES>     <ROLES>       <ROLE />     </ROLES>   </DASHBOARD> </DASHBOARDSETTING>";
                        // The custom format uses local time, and '/' and ':' in it are the
                        // culture's date and time separators, so the exact text follows the
                        // thread's current culture.
                        xml = xml.Replace("%MODIFIEDON%", DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"));
                        // Helper results are spliced in as raw XML fragments, so each helper must
                        // return well-formed elements or the self-closing '<LINKS />' default.
                        xml = xml.Replace("%LINKITEMS%", GetLinkItmes());
                        xml = xml.Replace("%THEMEITEMS%", GetThemeItmes());
                        xml = xml.Replace("%IMPORTANTITEMS%", GetImportantItems());

                        applicationSettings.SetApplicationSetting("ConfigureDashboard", xml);
                    }
                };
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }          
        }

        /// <summary>
        /// Returns one LINKS element per distinct dashboard link from the Cdr database, or
        /// '&lt;LINKS /&gt;' when none match. Errors are logged and rethrown, so MigrateDashboard
        /// skips saving.
        /// </summary>
        private string GetLinkItmes()
        {
            string xml = "<LINKS />";

            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var pm = persistenceManager.CdrPersistenceManager())
                    {
                        var query = pm.Session.CreateQuery("select l from Dorneno.Kcs.Links.Entities.Link l where l.ShowOnDashboard =:showOnDashboard");
                        query.SetParameter("showOnDashboard", true);
                        query.SetTimeout(-1);
                        // Distinct relies on the Link entity's own equality, and the list keeps
                        // the query's result order, which then decides ORDER.
                        var links = query.List<Link>().Distinct().ToList();

                        if (links != null && links.Any())
                        {
                            // Clearing the default means a non-empty result replaces '<LINKS />'
                            // entirely rather than adding to it.
                            xml = string.Empty;
                            for (int i = 0; i < links.Count; i++)
                            {
                                // ORDER is one-based from the loop index, so three links get 1, 2
                                // and 3. A missing LastChangedDate leaves DATE empty, and Title
                                // and Url pass through HtmlParser.ToHtmlEncodedText before going
                                // into attributes.
                                xml += " <LINKS ID=\"%ID%\" ENTITY=\"Link\" TITLE=\"%TITLE%\" LINK=\"%LINK%\" NUMBER=\"\" DATE=\"%DATE%\" SOURCE=\"Dorneno.Kcs.Links.Cdr\" ORDER=\"%ORDER%\" />"
                                    .Replace("%ID%", links[i].Id)
                                    .Replace("%TITLE%", HtmlParser.ToHtmlEncodedText(links[i].Title))
                                    .Replace("%LINK%", HtmlParser.ToHtmlEncodedText(links[i].Url))
                                    .Replace("%DATE%", links[i].LastChangedDate.HasValue ? links[i].LastChangedDate.Value.ToString("MM/dd/yyyy HH:mm:ss") : string.Empty)
                                    .Replace("%ORDER%", (i + 1).ToString());
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
                _logger.Error(e);
                throw;
            }

            return xml;
        }

        /// <summary>
        /// Mirrors GetLinkItmes for themes flagged ShowOnDashboard: same default, distinct
        /// filtering, one-based ORDER and rethrow, but LINK stays empty and ENTITY is Themepage.
        /// </summary>
        private string GetThemeItmes()
        {
            string xml = "<LINKS />";

            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                using (var pm = persistenceManager.CdrPersistenceManager())
                    {
                        var query = pm.Session.CreateQuery("select t from Dorneno.Kcs.Themes.Entities.Theme t where t.ShowOnDashboard =:showOnDashboard");
                        query.SetParameter("showOnDashboard", true);
                        query.SetTimeout(-1);
                        var themes = query.List<Theme>().Distinct().ToList();

                        if (themes != null && themes.Any())
                        {
                            xml = string.Empty;
                            for (int i = 0; i < themes.Count; i++)
                            {
                                xml += " <LINKS ID=\"%ID%\" ENTITY=\"Themepage\" TITLE=\"%TITLE%\" LINK=\"\" NUMBER=\"\" DATE=\"%DATE%\" SOURCE=\"Dorneno.Kcs.Themes.Cdr\" ORDER=\"%ORDER%\" />"
                                    .Replace("%ID%", themes[i].Id)
                                    .Replace("%TITLE%", HtmlParser.ToHtmlEncodedText(themes[i].Title))
                                    .Replace("%DATE%", themes[i].LastChangedDate.HasValue ? themes[i].LastChangedDate.Value.ToString("MM/dd/yyyy HH:mm:ss") : string.Empty)
                                    .Replace("%ORDER%", (i + 1).ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                throw;
            }

            return xml;
        }

        /// <summary>
        /// Builds LINKS elements for every EntityLinkDetail marked important in the Native
        /// database. Unlike the other two helpers it has no try block and no Distinct, so its
        /// exceptions go straight to MigrateDashboard's catch and repeated rows are all emitted.
        /// </summary>
        private string GetImportantItems()
        {
            string xml = "<LINKS />";           
            using (var persistenceManager = new PersistenceManager())
            {
                using (var pm = persistenceManager.NativePersistenceManager())
                {
                    var hql = "select eld from Dorneno.Kcs.Core.Entities.EntityLinkDetail eld where eld.IsImportant = 1";

                    var query = pm.Session.CreateQuery(hql);
                    query.SetTimeout(-1);
                    var entity_link_details = query.List<EntityLinkDetail>();

                    if (entity_link_details != null && entity_link_details.Any())
                    {
                        xml = string.Empty;
                        int i = 1;
                        foreach (EntityLinkDetail data in entity_link_details)
                        {
                            // ObjectData is deserialized as a base entity only to read its
                            // StringRepresentation, which becomes the encoded TITLE.
                            var o = DeSerialize.DeSerializeObject(data.ObjectData, "DORNENO.KCS.CORE.ENTITIES.BASEENTITY", null);
                            // ENTITY is the segment after the last dot of ObjectContentType, so
                            // 'A.B.Contact' gives 'Contact'; a value with no dot is used whole.
                            string[] values = data.ObjectContentType.Split('.');
                            // i starts at 1 and the post-increment gives ORDER 1, 2, 3 in the
                            // order the query returned the rows.
                            xml += " <LINKS ID=\"%ID%\" ENTITY=\"%ENTITY%\" TITLE=\"%TITLE%\" LINK=\"\" NUMBER=\"\" DATE=\"\" SOURCE=\"%SOURCE%\" ORDER=\"%ORDER%\" />"
                                .Replace("%ID%", data.ObjectId)
                                .Replace("%ENTITY%", values[values.Length - 1])
                                .Replace("%TITLE%", HtmlParser.ToHtmlEncodedText(o.StringRepresentation))
                                .Replace("%SOURCE%", data.ObjectSource)
                                .Replace("%ORDER%", (i++).ToString());
                        }
                    }
                }
            }
            return xml;
        }
    }
}
