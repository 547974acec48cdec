/*
 * Builds the IntegrationOwnerSettings XML: one ParentHandler per supported domain and one
 * ChildHandler per handler under it, each with an owner email address and a display name. It
 * follows the same flow as the other setting builders but writes no DisplayOrder attribute. Values
 * come from existingSettings when a child with the same Name exists there. Otherwise both
 * attributes are empty strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Dorneno.Kcs.Configuration.Entities;
public class ConfigurationIntegrationOwnerSettings
{
    /// <summary>
    /// Fresh lists on each read, because GetParentHandler appends into them.
    /// </summary>
    private static Dictionary<string, List<string>> SupportedDomain
    {
        get
        {
            return new Dictionary<string, List<string>>
            {
                {"Dorneno.Kcs.Cases", new List<string>()},
                 {"Dorneno.Kcs.CaseTypes", new List<string>()},
                 {"Dorneno.Kcs.ContactHistory", new List<string>()},
                 {"Dorneno.Kcs.Documents", new List<string>()},
                 {"Dorneno.Kcs.Employees", new List<string>()},
                 {"Dorneno.Kcs.Faqs", new List<string>()},
                 {"Dorneno.Kcs.Organizations", new List<string>()},
                 {"Dorneno.Kcs.Persons", new List<string>()},
                 {"Dorneno.Kcs.Products", new List<string>()},
                 {"Dorneno.Kcs.Notes", new List<string>()},
                 {"Dorneno.Kcs.Tasks", new List<string>()},
                {"Dorneno.Kcs.Themes", new List<string>()}
            };
        }
    }
    public static string GetXml(List<string> handlerList, string existingSettings)
    {

        Dictionary<string, List<string>> filteredParentHandler = ConfigurationSettingHelper.GetParentHandler(handlerList, SupportedDomain);
        // The lookup is keyed by ChildHandler Name across all parents. A name that appears under
        // two parents in the old XML keeps only the first entry's values.
        Dictionary<string, Dictionary<string, string>> domainAndValue = ConfigurationSettingHelper.GetExistingSettingsValue("IntegrationOwnerSettings", "ParentHandler/ChildHandler", existingSettings);

        var xmlDocument = new XmlDocument();
        var root = xmlDocument.CreateElement("IntegrationOwnerSettings");
        xmlDocument.AppendChild(root);

        foreach (KeyValuePair<string, List<string>> handler in filteredParentHandler)
        {
            var parentNode = xmlDocument.CreateElement("ParentHandler");
            parentNode.SetAttribute("Name", ConfigurationSettingHelper.FqdnForDomain[handler.Key]);

            // Children are written in the order GetParentHandler produced them, with repeats
            // already removed within each domain.
            for (int i = 0; i < handler.Value.Count; i++)
            {
                Dictionary<string, string> dictionary = domainAndValue.Any() && domainAndValue.ContainsKey(handler.Value[i]) ? domainAndValue[handler.Value[i]] : new Dictionary<string, string>();
                var childNode = xmlDocument.CreateElement("ChildHandler");
                childNode.SetAttribute("Name", handler.Value[i]);
                childNode.SetAttribute("OwnerEmailAddress", dictionary.Any() && dictionary.ContainsKey("OwnerEmailAddress") ? dictionary["OwnerEmailAddress"] : "");
                childNode.SetAttribute("DisplayName", dictionary.Any() && dictionary.ContainsKey("DisplayName") ? dictionary["DisplayName"] : "");
                parentNode.AppendChild(childNode);
            }
            root.AppendChild(parentNode);
        }

        return xmlDocument.OuterXml;
    }
}
