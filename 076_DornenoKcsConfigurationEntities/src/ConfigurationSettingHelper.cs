/*
 * Shared by the three setting builders. It groups handler names under supported domains, reads
 * earlier settings XML into per-handler attribute maps, and maps each domain key to the entity
 * type name written as a ParentHandler Name. A caller passes a freshly built domain table to
 * GetParentHandler, calls GetExistingSettingsValue for the stored values, then looks up
 * FqdnForDomain for each domain it writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Dorneno.Kcs.Configuration.Entities;
internal class ConfigurationSettingHelper
{
    /// <summary>
    /// Fills each subject-area list in supportedDomain, in place, with the handlers whose names
    /// start with that area's key, compared case-insensitively. Example: "Dorneno.Kcs.Faqs.Search"
    /// goes under "Dorneno.Kcs.Faqs". A name can match more than one key that is a prefix of it. An
    /// empty supportedDomain returns a new empty dictionary.
    /// </summary>
    internal static Dictionary<string, List<string>> GetParentHandler(List<string> handlerList, Dictionary<string, List<string>> supportedDomain)
    {
        Dictionary<string, List<string>> filteredParentHandler = new Dictionary<string, List<string>>();
        if (supportedDomain.Any())
        {
            // The caller's dictionary itself is returned and its lists are appended to, not
            // copied. Calling twice with the same table adds the handlers again.
            filteredParentHandler = supportedDomain;
            List<string> domainHandler = new List <string>();
            foreach (KeyValuePair<string, List<string>> parentHandler in filteredParentHandler)
            {
                if (parentHandler.Key.ToUpperInvariant() == "DORNENO.KCS.USERS")         //Users domain also have Authentication handlers We need to filter it out
                {
                    domainHandler = handlerList.Where(x => x.ToUpperInvariant().StartsWith(parentHandler.Key.ToUpperInvariant()) && !x.ToUpperInvariant().Contains("AUTHENTICATION")).ToList();
                }
                else
                {
                    domainHandler = handlerList.Where(x => x.ToUpperInvariant().StartsWith(parentHandler.Key.ToUpperInvariant())).ToList();
                }

                // Distinct drops repeats within one domain's matches, so a handler listed twice in
                // handlerList appears once. It uses default string equality, which is
                // case-sensitive, so names that differ only in case both stay.
                parentHandler.Value.AddRange(domainHandler.Distinct());
            }
        }
        return filteredParentHandler;
    }

    /// <summary>
    /// Returns a map from each matched element's Name attribute to all of that element's
    /// attributes. Null or empty existingSettings returns an empty map, and malformed XML makes
    /// LoadXml throw an XmlException.
    /// </summary>
    internal static Dictionary<string, Dictionary<string, string>> GetExistingSettingsValue(string root, string childNode, string existingSettings)
    {
        Dictionary<string, Dictionary<string, string>> domainAndValue = new Dictionary<string, Dictionary<string, string>>();

        if (!string.IsNullOrEmpty(existingSettings))
        {
            // Example: root AllSourcesSettings and childNode ParentHandler/ChildHandler give
            // AllSourcesSettings/ParentHandler/ChildHandler. The path is evaluated from the
            // document node, so the document's root element must carry the root name to match
            // anything.
            string nodeName = string.IsNullOrEmpty(root)
                ? childNode
                : root + "/"+ childNode;
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(existingSettings);
            
            // With no root, the document's root element is expected to be a ParentHandler. Its
            // non-empty UseColorCoding is stored under its Name before the children are read, so a
            // later element with that same Name is skipped.
            if(string.IsNullOrEmpty(root))
            {
                var parentHandlerName = xmlDocument.SelectNodes("ParentHandler");
                if (parentHandlerName[0].Attributes["UseColorCoding"]!=null && !string.IsNullOrEmpty(parentHandlerName[0].Attributes["UseColorCoding"].Value))
                {
                    domainAndValue.Add(parentHandlerName[0].Attributes["Name"].Value, new Dictionary<string, string> { { "UseColorCoding", parentHandlerName[0].Attributes["UseColorCoding"].Value } });
                }
            }
            var handlers = xmlDocument.SelectNodes(nodeName);
            if (handlers != null && handlers.Count > 0)
            {
                foreach (XmlNode node in handlers)
                {
                    Dictionary<string, string> attributes = new Dictionary<string, string>();
                    if (node.Attributes != null)
                    {
                        foreach (XmlAttribute attribute in node.Attributes)
                        {

                            attributes.Add(attribute.Name, attribute.Value);
                        }

                        // Elements without a non-empty Name are skipped. When a Name repeats, the
                        // first element seen wins.
                        if (node.Attributes["Name"] != null && !string.IsNullOrEmpty(node.Attributes["Name"].Value) && !domainAndValue.ContainsKey(node.Attributes["Name"].Value))
                        {
                            domainAndValue.Add(node.Attributes["Name"].Value, attributes);
                        }
                    }
                }
            }
        }
        return domainAndValue;
    }

    /// <summary>
    /// Rebuilt on every read. Every key in the three builders' SupportedDomain tables has an entry
    /// here. A domain added there without an entry here makes their indexer throw
    /// KeyNotFoundException.
    /// </summary>
    internal static Dictionary<string, string> FqdnForDomain
    {
        get
        {
            return new Dictionary<string, string>
            {
                {"Dorneno.Kcs.Cases", "Dorneno.Kcs.Cases.Entities.CaseEntity" },
                {"Dorneno.Kcs.CaseTypes",  "Dorneno.Kcs.CaseTypes.Entities.CaseType" },
                {"Dorneno.Kcs.ContactHistory",  "Dorneno.Kcs.ContactHistory.Entities.ContactMoment" },
                {"Dorneno.Kcs.Documents",  "Dorneno.Kcs.Documents.Entities.Document" },
                {"Dorneno.Kcs.Faqs",  "Dorneno.Kcs.Faqs.Entities.QuestionAnswer" },
                {"Dorneno.Kcs.Organizations",  "Dorneno.Kcs.Organizations.Entities.Organization" },
                {"Dorneno.Kcs.Persons",  "Dorneno.Kcs.Persons.Entities.Person" },
                {"Dorneno.Kcs.Products",  "Dorneno.Kcs.Products.Entities.Product" },
                {"Dorneno.Kcs.Notes",  "Dorneno.Kcs.Notes.Entities.NoteEntity" },
                {"Dorneno.Kcs.News","Dorneno.Kcs.News.Entities.Item"},
                {"Dorneno.Kcs.Employees","Dorneno.Kcs.Employees.Entities.Employee"},
                {"Dorneno.Kcs.Files","Dorneno.Kcs.Files.Entities.FileEntity"},
                {"Dorneno.Kcs.Themes","Dorneno.Kcs.Themes.Entities.Theme"},
                {"Dorneno.Kcs.Links","Dorneno.Kcs.Links.Entities.Link"},
                {"Dorneno.Kcs.Tasks","Dorneno.Kcs.Tasks.Entities.Task"},
                {"Dorneno.Kcs.Tickets","Dorneno.Kcs.Tickets.Entities.Ticket"},
                {"Dorneno.Kcs.Issues","Dorneno.Kcs.Issues.Entities.Issue"},
                {"Dorneno.Kcs.Domains","Dorneno.Kcs.Issues.Entities.Doamin"},
                {"Dorneno.Kcs.SystemComponents","Dorneno.Kcs.Entities.SystemEntities.System"}
            };
        }
    }
}
