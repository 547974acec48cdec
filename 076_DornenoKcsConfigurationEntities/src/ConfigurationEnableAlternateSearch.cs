/*
 * Builds the AlternateSearchSettings XML. Each supported domain becomes a ParentHandler named
 * through FqdnForDomain, holding one ChildHandler per handler whose name starts with that domain.
 * Each handler carries two switches, a display order and a display name. Switch values and display
 * names already present in existingSettings are kept, matched by handler Name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Dorneno.Kcs.Configuration.Entities;
public class ConfigurationEnableAlternateSearch
{
    /// <summary>
    /// Rebuilt on each read so that GetParentHandler, which appends into these lists, starts from
    /// empty ones on every call.
    /// </summary>
    private static Dictionary<string, List<string>> SupportedDomain
    {
        get
        {
            return new Dictionary<string, List<string>>
            {
                {"Dorneno.Kcs.Cases", new List<string>()},
                 {"Dorneno.Kcs.CaseTypes", new List<string>()},
                 {"Dorneno.Kcs.Documents", new List<string>()},
                 {"Dorneno.Kcs.Faqs", new List<string>()},
                 {"Dorneno.Kcs.Organizations", new List<string>()},
                 {"Dorneno.Kcs.Persons", new List<string>()},
                 {"Dorneno.Kcs.Products", new List<string>()}
            };
        }
    }
    public static string GetXml(List<string> handlerList, string existingSettings)
    {
        Dictionary<string, List<string>> filteredParentHandler = ConfigurationSettingHelper.GetParentHandler(handlerList, SupportedDomain);
        // If existingSettings is not well-formed XML, LoadXml throws here. Null or empty
        // existingSettings simply means there are no saved values.
        Dictionary<string, Dictionary<string, string>> domainAndValue = ConfigurationSettingHelper.GetExistingSettingsValue("AlternateSearchSettings", "ParentHandler/ChildHandler", existingSettings);

        var xmlDocument = new XmlDocument();
        var root = xmlDocument.CreateElement("AlternateSearchSettings");
        xmlDocument.AppendChild(root);

        foreach (KeyValuePair<string, List<string>> handler in filteredParentHandler)
        {
            var parentNode = xmlDocument.CreateElement("ParentHandler");
            parentNode.SetAttribute("Name", ConfigurationSettingHelper.FqdnForDomain[handler.Key]);
            // Both switches default to False for handlers not found in existingSettings.
            // DisplayOrder is renumbered from 1 within each parent, so a stored order is replaced.
            // Example: two Cases handlers get orders 1 and 2, and the first handler under the next
            // domain starts again at 1.
            int DisplayOrder = 1;

            for (int i = 0; i < handler.Value.Count; i++)
            {
                Dictionary<string, string> dictionary = domainAndValue.Any() && domainAndValue.ContainsKey(handler.Value[i]) ? domainAndValue[handler.Value[i]] : new Dictionary<string, string>();
                var childNode = xmlDocument.CreateElement("ChildHandler");
                childNode.SetAttribute("Name", handler.Value[i]);
                childNode.SetAttribute("EnableAlternateSourceSearch", dictionary.Any() && dictionary.ContainsKey("EnableAlternateSourceSearch") ? dictionary["EnableAlternateSourceSearch"] : "False");
                childNode.SetAttribute("EnableAlternateSpellingSuggestion", dictionary.Any() && dictionary.ContainsKey("EnableAlternateSpellingSuggestion") ? dictionary["EnableAlternateSpellingSuggestion"] : "False");
                childNode.SetAttribute("DisplayOrder", DisplayOrder.ToString());
                childNode.SetAttribute("DisplayName", dictionary.Any() && dictionary.ContainsKey("DisplayName") ? dictionary["DisplayName"] : "");
                parentNode.AppendChild(childNode);
                DisplayOrder++;
            }
            // Parents with no handlers are still written, as empty elements.
            root.AppendChild(parentNode);
        }

        return xmlDocument.OuterXml;
    }
}
