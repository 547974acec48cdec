/*
 * Holds one process-wide connection to the catalog web service in static fields: configuration
 * strings set by the caller, a lazily built client, the current session and lazily loaded lookup
 * caches. Public calls first run ActivateSession, which starts a session through Init only when
 * none exists. After that they read entities or run searches. GetDetailsHtmlForProduct and
 * GetDetailsHtmlForFaq turn an entity into DescriptionDocumentDto items, guided by the
 * ProductTabsConfiguration XML. Each item's Description is HTML built from property values, and
 * related entities are fetched recursively one level down. ServiceUrl, UserName, Password, AppId
 * and ProductTabsConfiguration must be set before the first call.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Xml;
using SOAPEntityTO = Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.EntityTO;
using SOAPPropertyValueTO = Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.PropertyValueTO;
using SOAPSessionTO = Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.SessionTO;

namespace Dorneno.Kcs.SupportClasses.Jaldetro
{
    public static class ServiceSingleton
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ServiceSingleton));

        public static bool SingletonInit = false;
        /// <summary>
        /// Read only when ServiceClient first builds the client, so changing it later has no effect
        /// unless ServiceClient is set back to null.
        /// </summary>
        public static string ServiceUrl = string.Empty;
        public static string UserName = string.Empty;
        public static string Password = string.Empty;
        /// <summary>
        /// Parsed with Guid.Parse in Init, so it must hold a valid GUID once the other three
        /// credentials are non-empty.
        /// </summary>
        public static string AppId = string.Empty;

        /// <summary>
        /// XML whose root children are tabs and whose grandchildren name entity properties; it is
        /// parsed anew on every call to GetExternPropertyValues.
        /// </summary>
        public static string ProductTabsConfiguration = string.Empty;

        /// <summary>
        /// Replaceable through the ServiceClient setter; built on demand otherwise.
        /// </summary>
        private static IKcsOpusWebServiceSoapClient _client = null;
        /// <summary>
        /// Cached after the first build and never refreshed, even if it turns out empty.
        /// </summary>
        private static Dictionary<Guid, PropertyCategoryTO> _externCategories = null;
        private static EntityTypeTO[] _entityTypes = null;
        /// <summary>
        /// Once set, it is reused for every request until the process ends; only Init replaces it.
        /// </summary>
        private static SOAPSessionTO _session = null;

        /// <summary>
        /// Cached on first read; it needs _session to be set already, or reading _session.Id throws
        /// NullReferenceException.
        /// </summary>
        private static EntityTypeTO[] EntityTypes
        {
            get
            {
                if (_entityTypes == null)
                {
                    _entityTypes = ServiceClient.GetEntityTypes(_session.Id);
                }
                return _entityTypes;
            }
        }

        /// <summary>
        /// The client is created once, from the ServiceUrl in effect at the first read, and then
        /// shared by every caller.
        /// </summary>
        public static IKcsOpusWebServiceSoapClient ServiceClient
        {
            get
            {
                if (_client == null)
                {
                    // Buffered mode with a 0x10000 (65536 byte) MaxReceivedMessageSize caps every
                    // response at 64 KB; WCF requires MaxBufferSize to match it in buffered mode.
                    // Security mode None sends the messages without transport or message security.
                    var binding = new BasicHttpBinding
                    {
                        CloseTimeout = TimeSpan.FromMinutes(1),
                        OpenTimeout = TimeSpan.FromMinutes(1),
                        ReceiveTimeout = TimeSpan.FromMinutes(1),
                        SendTimeout = TimeSpan.FromMinutes(1),
                        AllowCookies = false,
                        BypassProxyOnLocal = false,
                        HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                        MaxBufferPoolSize = 0x80000L,
                        MaxBufferSize = 0x10000,
                        MaxReceivedMessageSize = 0x10000L,
                        TransferMode = TransferMode.Buffered,
                        MessageEncoding = WSMessageEncoding.Text,
                        TextEncoding = System.Text.Encoding.UTF8,
                        UseDefaultWebProxy = true,
                        ReaderQuotas =
                                {
                                    MaxDepth = 32,
                                    MaxStringContentLength = 2147483647,
                                    MaxArrayLength = 16384,
                                    MaxBytesPerRead = 4096,
                                    MaxNameTableCharCount = 16384
                                },
                        Security =
                                {
                                    Mode = BasicHttpSecurityMode.None,
                                    Transport =
                                    {
                                        ClientCredentialType = HttpClientCredentialType.None,
                                        ProxyCredentialType = HttpProxyCredentialType.None,
                                        Realm = ""
                                    },
                                    Message =
                                    {
                                        ClientCredentialType = BasicHttpMessageCredentialType.UserName
                                    },
                                }
                    };

                    // ServiceUrl must be an absolute URI, because the EndpointAddress constructor
                    // rejects an empty or relative string.
                    var endpoint = new EndpointAddress(ServiceUrl);

                    Logger.DebugFormat("Initializing Jaldetro client to endpoint [{0}]", ServiceUrl);

                    _client = new KcsOpusWebServiceSoapClient(binding, endpoint);
                }
                return _client;
            }
            // Assigning null makes the next read build a fresh client from ServiceUrl.
            set
            {
                _client = value;
            }
        }


        /// <summary>
        /// Returns false and leaves _session unchanged when the URL, user name or password is
        /// empty. AppId is not checked here but parsed below.
        /// </summary>
        public static bool Init()
        {
            if (ServiceUrl.Length > 0 && UserName.Length > 0 && Password.Length > 0)
            {
                // Throws FormatException for a malformed AppId, and ArgumentNullException if it is
                // null.
                Guid appId = Guid.Parse(AppId);
                // Replaces any existing session; callers reach this only through ActivateSession,
                // when _session is null.
                _session = ServiceClient.StartSession(UserName, Password, appId);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns list of description documents for a product
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public static List<DescriptionDocumentDto> GetDetailsHtmlForProduct(string productId)
        {
            //Title, Description
            List<DescriptionDocumentDto> documents = new List<DescriptionDocumentDto>();

            // If the configuration is incomplete, Init fails, _session stays null and the empty
            // list is returned.
            ActivateSession();
            if (_session != null)
            {
                // Goes through the public GetEntity, which runs ActivateSession again; this is a
                // no-op now that a session exists.
                SOAPEntityTO entity = ServiceSingleton.GetEntity(productId);
                var properties = GetExternPropertyValues(_session, entity, "h5");
                documents = properties;
            }

            return documents;
        }

        /// <summary>
        /// Returns single entity
        /// </summary>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public static SOAPEntityTO GetEntity(string entityId)
        {
            // Unlike the detail methods, this does not check _session afterwards, so incomplete
            // configuration ends in a NullReferenceException below.
            ActivateSession();

            Logger.Debug("Session Id " + _session.Id.ToString());
            Logger.Debug("Entity Id " + entityId);

            // Guid.Parse throws FormatException for an entityId that is not a GUID.
            SOAPEntityTO entity = ServiceClient.GetEntity(_session.Id, Guid.Parse(entityId));
            return entity;
        }

        /// <summary>
        /// Maps each sub-category Id of the "Extern" main category to its definition;
        /// GetExternPropertyValuesAsHtml uses it to decide which properties to render.
        /// </summary>
        private static Dictionary<Guid, PropertyCategoryTO> ExternCategories
        {
            get
            {
                if (_externCategories == null)
                {
                    _externCategories = new Dictionary<Guid, PropertyCategoryTO>();
                    var mainCategories = ServiceClient.GetMainPropertyCategories(_session.Id);
                    foreach (var mainCat in mainCategories)
                    {
                        // The name match ignores case, and only the first matching main category
                        // is used because of the break below.
                        if (String.Compare(mainCat.Name, "Extern", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            foreach (var cat in mainCat.Categories)
                            {
                                // Add throws ArgumentException if that category lists the same Id
                                // twice.
                                _externCategories.Add(cat.Id, cat);
                            }
                            break;
                        }
                    }
                }
                return _externCategories;
            }
        }

        /// <summary>
        /// Returns the value of the first property whose name matches propertyName, ignoring case,
        /// or null when there is no match. Each call fetches the entity type's full property list
        /// again, so there is one GetProperties round trip per lookup.
        /// </summary>
        private static SOAPPropertyValueTO GetPropertyValue(SOAPSessionTO session, SOAPEntityTO entity
            , string propertyName)
        {
            var props = ServiceClient.GetProperties(session.Id, entity.EntityTypeId);
            if ((props != null) && (props.Count() > 0))
            {
                foreach (PropertyTO p in props)
                {
                    Logger.Debug("property name " + p.Name);
                    // For example, a configuration node named "longtext" matches a property named
                    // "LongText".
                    if (p.Name.ToUpper() == propertyName.ToUpper())
                    {
                        var propValue = ServiceClient.GetPropertyValue(session.Id, entity.Id, p.Id);
                        Logger.Debug("found the name " + propValue.Value?.ToString());
                        return propValue;
                    }
                }
            }
            else
            {
                Logger.Debug("Properties is null");
            }

            return null;

        }

        /// <summary>
        /// Builds one DTO per root child of ProductTabsConfiguration. For example,
        /// &lt;Tabs&gt;&lt;Info Intern="1"&gt;&lt;Summary Title="1"
        /// TitleText="About"/&gt;&lt;/Info&gt;&lt;/Tabs&gt; yields a DTO titled "Info" with
        /// IsInternal true and Description "&lt;h5&gt;About&lt;/h5&gt;" followed by
        /// "&lt;p&gt;summary text&lt;/p&gt;", provided the entity has a non-blank Summary property.
        /// </summary>
        private static List<DescriptionDocumentDto> GetExternPropertyValues(SOAPSessionTO session, SOAPEntityTO entity, string headingLevel = "h5")
        {
            Logger.DebugFormat("Getting properties for entity {0}", entity.Id);

            //Title, Description
            List<DescriptionDocumentDto> documents = new List<DescriptionDocumentDto>();

            // props is not used below; each property lookup goes through GetPropertyValue, which
            // fetches the list again.
            var props = ServiceClient.GetProperties(session.Id, entity.EntityTypeId);

            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities referenced by the
            // configuration.
            doc.XmlResolver = null;
            doc.LoadXml(ProductTabsConfiguration);

            // Every child of the root is read as an element: its Attributes collection is
            // dereferenced directly. Text and comment nodes have null Attributes.
            foreach (XmlNode documentTab in doc.DocumentElement.ChildNodes)
            {
                DescriptionDocumentDto dto = new DescriptionDocumentDto();

                dto.Title = documentTab.Name;

                Logger.Debug("title " + dto.Title);
                bool isInternal = false;
                // Only the exact string "1" marks a tab as internal; a missing attribute or any
                // other value leaves it false.
                XmlNode internalNode = documentTab.Attributes.GetNamedItem("Intern");
                if (internalNode != null)
                {
                    if (internalNode.Value == "1")
                    {
                        isInternal = true;
                    }
                }
                dto.IsInternal = isInternal;

                using (StringWriter writer = new StringWriter())
                {
                    // Each child node names a property to look up. Its Title, TitleText and
                    // SubProperty attributes control how the value is rendered.
                    foreach (XmlNode documentNode in documentTab.ChildNodes)
                    {
                        // Names that match no property of the entity type are skipped silently and
                        // add nothing to the Description.
                        var propValue = GetPropertyValue(session, entity, documentNode.Name);
                        if (propValue != null)
                        {
                            Logger.Debug("XnTitle " + documentTab.Attributes.GetNamedItem("Title")?.ToString());
                            Logger.Debug("Property <" + headingLevel + ">" + propValue.PropertyName + "</" + headingLevel + ">");

                            XmlNode titleNode = documentNode.Attributes.GetNamedItem("Title");
                            if (titleNode != null)
                            {
                                if (titleNode.Value == "1")
                                {
                                    string titleText = string.Empty;
                                    XmlNode titleTextNode = documentNode.Attributes.GetNamedItem("TitleText");
                                    if ((titleTextNode != null) && (!String.IsNullOrEmpty(titleTextNode.Value)))
                                    {
                                        titleText = titleTextNode.Value;
                                    }
                                    else
                                    {
                                        // When TitleText is missing or empty, the heading falls
                                        // back to the property's own name.
                                        titleText = propValue.PropertyName;
                                    }
                                    writer.WriteLine("<" + headingLevel + ">" + WebUtility.HtmlEncode(titleText) + "</" + headingLevel + ">");
                                }
                            }

                            // A GUID array holds ids of related entities. Each related entity is
                            // fetched and rendered as a block; other values are rendered as one
                            // paragraph.
                            if (propValue.Value is ArrayOfGuid)
                            {
                                var testArray = propValue.Value as ArrayOfGuid;
                                foreach (Guid testGuid in testArray)
                                {
                                    // One GetEntity round trip per GUID, plus the property calls
                                    // made in GetExternPropertyValuesAsHtml.
                                    var rEntity = GetEntity(testGuid.ToString());
                                    if (rEntity != null)
                                    {
                                        if (rEntity.Name != null)
                                        {
                                            String html = "<b>" + WebUtility.HtmlEncode(rEntity.Name) + "</b><br/>";
                                            // Steps the heading one level down by stripping "h"
                                            // and adding 1, so "h5" becomes "h6". headingLevel
                                            // must be "h" followed by digits, or Convert.ToInt32
                                            // throws FormatException.
                                            html += GetExternPropertyValuesAsHtml(session, rEntity, "h" + Convert.ToString(Convert.ToInt32(headingLevel.Replace("h", "")) + 1));

                                            if (rEntity.PropertyValues != null)
                                            {
                                                // SubProperty="1" on the configuration node makes
                                                // each non-blank property of the related entity
                                                // appear as a bold "Name: value" line.
                                                bool isSubProperty = false;
                                                XmlNode subPropNode = documentNode.Attributes.GetNamedItem("SubProperty");
                                                if (subPropNode != null)
                                                {
                                                    if (subPropNode.Value == "1")
                                                    {
                                                        isSubProperty = true;
                                                    }
                                                }

                                                foreach (SOAPPropertyValueTO propertyValueTO in rEntity.PropertyValues)
                                                {
                                                    if (propertyValueTO != null)
                                                    {
                                                        // A property named "url", in any case, wraps the
                                                        // whole block built so far in a link. Sub-property
                                                        // lines appended before it end up inside the link,
                                                        // and those appended after it do not, so the order
                                                        // of PropertyValues shapes the markup.
                                                        if ((!String.IsNullOrEmpty(propertyValueTO.PropertyName)) && (String.Compare(propertyValueTO.PropertyName, "url", StringComparison.OrdinalIgnoreCase) == 0))
                                                        {
                                                            // URL
                                                            if (propertyValueTO.Value != null)
                                                            {
                                                                if ((!Convert.ToString(propertyValueTO.Value).StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                                                                        && (!Convert.ToString(propertyValueTO.Value).StartsWith("http://", StringComparison.OrdinalIgnoreCase)))
                                                                {
                                                                    propertyValueTO.Value = "http://" + Convert.ToString(propertyValueTO.Value);
                                                                }
                                                                // HtmlEncode also turns ' into &#39;, which keeps
                                                                // the value inside the single-quoted href.
                                                                html = "<a href='" + WebUtility.HtmlEncode(Convert.ToString(propertyValueTO.Value)) + "'>" + html + "</a><br/>";
                                                            }
                                                        }
                                                        else if (isSubProperty && (!String.IsNullOrEmpty(propertyValueTO.PropertyName))
                                                                && (propertyValueTO.Value != null)
                                                                && (propertyValueTO.Value.ToString().Trim().Length > 0))
                                                        {
                                                            // Values that are only whitespace are left out.
                                                            html = html + "<b>" + WebUtility.HtmlEncode(propertyValueTO.PropertyName) + ": " + WebUtility.HtmlEncode(propertyValueTO.Value.ToString()) + "</b><br/>";
                                                        }
                                                    }
                                                }
                                            }

                                            writer.WriteLine(html);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Whitespace-only values produce no paragraph at all.
                                if (propValue.Value != null)
                                {
                                    if (propValue.Value.ToString().Trim().Length > 0)
                                    {
                                        writer.WriteLine("<p>" + WebUtility.HtmlEncode(propValue.Value?.ToString()) + "</p>");
                                    }
                                }
                            }
                        }
                    }
                    // The DTO is added even when no property matched, leaving it with an empty
                    // Description.
                    dto.Description = writer.ToString();
                }
                documents.Add(dto);
            }
            Logger.DebugFormat("Returning {0} documents", documents.Count);
            return documents;
        }

        /// <summary>
        /// Renders each property of the entity that belongs to an Extern category as a heading plus
        /// a paragraph. It needs a non-null property list from GetProperties, because the foreach
        /// dereferences props directly.
        /// </summary>
        private static string GetExternPropertyValuesAsHtml(SOAPSessionTO session, SOAPEntityTO entity, string headingLevel = "h2")
        {
            var props = ServiceClient.GetProperties(session.Id, entity.EntityTypeId);

            using (StringWriter writer = new StringWriter())
            {

                foreach (var prop in props)
                {
                    // Properties without a category cannot belong to Extern; the null check also
                    // guards the cast below.
                    if (prop.CategoryId == null)
                        continue;
                    if (!ExternCategories.ContainsKey((Guid)prop.CategoryId))
                        continue;

                    // One GetPropertyValue round trip per Extern property.
                    var propValue = ServiceClient.GetPropertyValue(session.Id, entity.Id, prop.Id);

                    writer.WriteLine("<" + headingLevel + ">" + WebUtility.HtmlEncode(propValue.PropertyName) + "</" + headingLevel + ">");
                    // A null value renders as an empty paragraph, because WebUtility.HtmlEncode
                    // returns null for null input.
                    writer.WriteLine("<p>" + WebUtility.HtmlEncode(propValue.Value?.ToString()) + "</p>");

                }
                writer.Flush();
                return writer.ToString();
            }
        }

        /// <summary>
        /// Starts and activates a session only when none exists. An existing session is reused as
        /// is, without checking it with the service.
        /// </summary>
        private static void ActivateSession()
        {
            if (_session == null)
            {
                if (Init())
                {
                    // The session returned by ActivateSession is discarded; _session keeps the
                    // object from StartSession.
                    ServiceClient.ActivateSession(_session.Id, UserName, Password);
                }
            }
            else
            {
                Logger.Debug("Session is not null");
            }
        }

        /// <summary>
        /// Returns list of description documents for a FAQ item
        /// </summary>
        /// <param name="faqId"></param>
        /// <returns></returns>
        public static List<DescriptionDocumentDto> GetDetailsHtmlForFaq(string faqId)
        {
            //Title, Description
            List<DescriptionDocumentDto> documents = new List<DescriptionDocumentDto>();

            // Same flow as GetDetailsHtmlForProduct, using the default heading level "h5".
            ActivateSession();

            if (_session != null)
            {
                SOAPEntityTO entity = ServiceSingleton.GetEntity(faqId);
                var properties = GetExternPropertyValues(_session, entity);
                documents = properties;
            }
            return documents;
        }

        /// <summary>
        /// Runs a text search and then fetches each hit's full entity, keeping the service's result
        /// order and score. It returns an empty list when no session can be started or nothing is
        /// found.
        /// </summary>
        public static List<ALDEVIKEntityTO> FindEntities(string query, int maxResults, Guid[] entityTypes = null)
        {
            List<ALDEVIKEntityTO> results = new List<ALDEVIKEntityTO>();
            //Create a session with the service client 
            Logger.DebugFormat("Searching for entities [{0}] in Jaldetro\r\n", query);

            ActivateSession();

            SearchCommandTO command = new SearchCommandTO();
            // Starts empty so that the Length check below still works when no search runs.
            SearchResultTO[] resultTOs = new SearchResultTO[0];
            command.Text = query;
            // A maxResults of zero or less falls back to 200 results.
            command.MaxResults = maxResults > 0 ? maxResults : 200;
            // With a null filter, EntityTypeIds stays null and, because of EmitDefaultValue=false,
            // is left out of the request, so all entity types are searched.
            if (entityTypes != null)
            {
                command.EntityTypeIds = new ArrayOfGuid();
                command.EntityTypeIds.AddRange(entityTypes);
            }


            if (_session != null)
            {
                SOAPSessionTO session = ServiceSingleton._session;
                var sessionId = session.Id;
                resultTOs = ServiceClient.ExecuteSearchCommand(sessionId, command);
            }

            // The search must return an array rather than null, because Length is read directly.
            if (resultTOs.Length > 0)
            {
                foreach (var entityTO in resultTOs)
                {
                    // Hits without an EntityId are skipped.
                    if (entityTO.EntityId != null)
                    {
                        // Each hit costs one more GetEntity round trip; for example, 200 hits mean
                        // 200 further calls.
                        var fetchTO = GetEntity(entityTO.EntityId.ToString());
                        if (fetchTO != null)
                        {
                            ALDEVIKEntityTO results1 = new ALDEVIKEntityTO
                            {
                                EntityTO = fetchTO,
                                Score = entityTO.Score
                            };
                            results.Add(results1);
                        }
                    }
                }
            }

            return results;
        }
    }
}
