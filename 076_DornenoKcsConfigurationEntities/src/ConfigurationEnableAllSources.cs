/*
 * Builds the AllSourcesSettings XML, listing the handlers found under each supported domain with a
 * search switch, a display order and a display name. GetXml first groups handler names by domain
 * prefix through ConfigurationSettingHelper. It then reads any earlier XML of the same shape so
 * that per-handler values are kept. Finally it writes one ParentHandler per domain, named through
 * FqdnForDomain, with one ChildHandler per handler.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Dorneno.Kcs.Configuration.Entities;
public class ConfigurationEnableAllSources
{
    /// <summary>
    /// A new dictionary with fresh empty lists is built on each read. This matters because
    /// GetParentHandler appends into these lists in place.
    /// </summary>
    private static Dictionary<string, List<string>> SupportedDomain
    {
        get
        {
            return new Dictionary<string, List<string>>
            {
                {"Dorneno.Kcs.Cases", new List<string>()},
                {"Dorneno.Kcs.Documents", new List<string>()},
                 {"Dorneno.Kcs.Faqs", new List<string>()},
                 {"Dorneno.Kcs.Organizations", new List<string>()},
                 {"Dorneno.Kcs.Persons", new List<string>()},
                {"Dorneno.Kcs.Products", new List<string>()},
                 {"Dorneno.Kcs.Notes", new List<string>()},
                 {"Dorneno.Kcs.News", new List<string>()},
                 {"Dorneno.Kcs.Employees", new List<string>()},
                {"Dorneno.Kcs.Files", new List<string>()},
                 {"Dorneno.Kcs.Themes", new List<string>()},
                 {"Dorneno.Kcs.Links", new List<string>()},
                 {"Dorneno.Kcs.Tickets", new List<string>()},
                {"Dorneno.Kcs.Issues", new List<string>()},
                 {"Dorneno.Kcs.Domains", new List<string>()}
            };
        }
    }

    public static string GetXml(List<string> handlerList, string existingSettings)
    {
        Dictionary<string, List<string>> filteredParentHandler = ConfigurationSettingHelper.GetParentHandler(handlerList, SupportedDomain);
        // Earlier values are looked up by ChildHandler Name only, across all parents, and a name
        // absent from existingSettings gets the defaults below. Null or empty existingSettings
        // gives an empty map, and malformed XML makes XmlDocument.LoadXml throw.
        Dictionary<string, Dictionary<string, string>> domainAndValue = ConfigurationSettingHelper.GetExistingSettingsValue("AllSourcesSettings", "ParentHandler/ChildHandler", existingSettings);

        var xmlDocument = new XmlDocument();
        var root = xmlDocument.CreateElement("AllSourcesSettings");
        xmlDocument.AppendChild(root);

        foreach (KeyValuePair<string, List<string>> handler in filteredParentHandler)
        {
            var parentNode = xmlDocument.CreateElement("ParentHandler");
            parentNode.SetAttribute("Name", ConfigurationSettingHelper.FqdnForDomain[handler.Key]);
            // DisplayOrder restarts at 1 for each parent and follows handler order, so any stored
            // DisplayOrder is replaced. Example: a kept Faqs.Search with EnableSearch False and
            // DisplayName FAQ, followed by a new Faqs.Other, gives orders 1 and 2. Faqs.Other gets
            // EnableSearch True and an empty DisplayName.
            int DisplayOrder = 1;

            for (int i = 0; i < handler.Value.Count; i++)
            {
                Dictionary<string, string> dictionary = domainAndValue.Any() && domainAndValue.ContainsKey(handler.Value[i]) ? domainAndValue[handler.Value[i]] : new Dictionary<string, string>();
                var childNode = xmlDocument.CreateElement("ChildHandler");
                childNode.SetAttribute("Name", handler.Value[i]);
                childNode.SetAttribute("EnableSearch", dictionary.Any() && dictionary.ContainsKey("EnableSearch") ? dictionary["EnableSearch"] : "True");
                childNode.SetAttribute("DisplayOrder", DisplayOrder.ToString());
                childNode.SetAttribute("DisplayName", dictionary.Any() && dictionary.ContainsKey("DisplayName") ? dictionary["DisplayName"] : "");
                parentNode.AppendChild(childNode);
                DisplayOrder++;
            }
            // A domain with no matching handlers is still written, as an empty ParentHandler
            // element.
            root.AppendChild(parentNode);
        }

        return xmlDocument.OuterXml;
    }
}
