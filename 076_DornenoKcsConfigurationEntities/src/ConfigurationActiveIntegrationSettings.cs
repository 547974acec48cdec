/*
 * Turns an integration-settings key into XML describing parent handlers and their child handlers.
 * GetSupportedDomain maps the key to one domain namespace, held as a one-entry dictionary with an
 * empty list. GetXml passes that dictionary and the caller's handler list to
 * ConfigurationSettingHelper.GetParentHandler to get handler names grouped under each domain. It
 * then reads the existing settings XML through the same helper and copies any saved attribute
 * values onto the new elements. Attributes with no saved value get defaults.
 */
using Dorneno.Kcs.Core.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Dorneno.Kcs.Configuration.Entities
{
	/// <summary>
	/// Provides functionality to build configuration information for active integration setting.
	/// </summary>
	public class ConfigurationActiveIntegrationSettings
	{
		/// <summary>
		/// Gets the supported domain for an integration setting key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>dictionary holding the supported domain</returns>
		private static Dictionary<string, List<string>> GetSupportedDomain(string key)
		{
			// Starts empty, so a key that matches no case below keeps this value and is still
			// returned as the dictionary's only key.
			var supportedDomain = string.Empty;

			#region Switch

			// An exact, case-sensitive match on the key. For example, "FaqIntegrationSettings"
			// selects "Dorneno.Kcs.Faqs", and "faqintegrationsettings" matches nothing.
			switch (key)
			{
				case "AuthenticationIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Users.Authentication";
					break;
				case "CaseIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Cases";
					break;
				case "ContactHistoryIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.ContactHistory";
					break;
				case "DocumentIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Documents";
					break;
				case "EmailIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Email";
					break;
				case "EmployeeIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Employees";
					break;
				case "AvailabilityIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Availability";
					break;
				case "FaqIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Faqs";
					break;
				case "NewsIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.News";
					break;
				case "OrganizationIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Organizations";
					break;
				case "PersonIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Persons";
					break;
				case "ProductIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Products";
					break;
				case "ReportIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Reports";
					break;
				case "TaskIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Tasks";
					break;
				case "UserIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Users";
					break;
				case "NoteIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Notes";
					break;
				case "PrefillIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Prefill";
					break;
				case "BasketIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Baskets";
					break;
				case "PhoneIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Phone";
					break;
				case "FileIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Files";
					break;
				case "ThemeIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Themes";
					break;
				case "LinkIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Links";
					break;
				case "SocialMediaIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.SocialMedia";
					break;
				case "TicketIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Tickets";
					break;
				case "IssueIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Issues";
					break;
				case "ChatIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Chat";
					break;
				case "DomainIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.Domains";
					break;
				case "SystemIntegrationSettings":
					supportedDomain = "Dorneno.Kcs.SystemComponents";
					break;

			}
			#endregion
			// Always holds exactly one entry, and its list starts empty. GetXml hands this
			// dictionary to GetParentHandler.
			return new Dictionary<string, List<string>> { { supportedDomain, new List<string>() } };
		}

		/// <summary>
		/// Gets the XML.
		/// </summary>
		/// <param name="handlerList">The handler list.</param>
		/// <param name="existingSettings">The existing configuration XML.</param>
		/// <param name="key">The integration setting key.</param>
		/// <returns>XML containing configuration details of an integration setting</returns>
		public static string GetXml(List<string> handlerList, string existingSettings, string key)
		{
			var supportedDomain = GetSupportedDomain(key);

			// Each entry yields a ParentHandler name (Key) and the child handler names under it
			// (Value), which the loops below read in order.
			var domainList = Entities.ConfigurationSettingHelper.GetParentHandler(handlerList, supportedDomain);
			// The result is a dictionary keyed by handler name, and each value maps attribute
			// names to saved values. The parent and child lookups below both use it.
			var existingSettingsList = ConfigurationSettingHelper.GetExistingSettingsValue("", "ParentHandler/ChildHandler", existingSettings);

			var xmlDocument = new XmlDocument();

			foreach (var domainNameKeyValue in domainList)
			{
				var parentElement = xmlDocument.CreateElement("ParentHandler");
				parentElement.SetAttribute("Name", domainNameKeyValue.Key);

				// A name with no saved settings gets an empty dictionary, so every attribute
				// lookup below falls back to its default instead of throwing.
				var parentDictionary = existingSettingsList.Any() && existingSettingsList.ContainsKey(domainNameKeyValue.Key)
										? existingSettingsList[domainNameKeyValue.Key]
										: new Dictionary<string, string>();

				// Only UseColorCoding is copied onto the parent element. A parent with no saved
				// value gets an empty string.
				parentElement.SetAttribute("UseColorCoding",
					parentDictionary.Any() && parentDictionary.ContainsKey("UseColorCoding")
						? parentDictionary["UseColorCoding"]
						: string.Empty);

				// Child elements are written in the order GetParentHandler lists them.
				for (int counter = 0; counter < domainNameKeyValue.Value.Count; counter++)
				{
					// Child settings come from the same dictionary as parent settings, looked up
					// by the child handler's own name.
					var childDictionary = existingSettingsList.Any() && existingSettingsList.ContainsKey(domainNameKeyValue.Value[counter])
											? existingSettingsList[domainNameKeyValue.Value[counter]]
											: new Dictionary<string, string>();

					var subUnitElement = xmlDocument.CreateElement("ChildHandler");
					// The default is "True", so a handler with no saved state comes out enabled.
					subUnitElement.SetAttribute("HandlerEnabled",
						childDictionary.Any() && childDictionary.ContainsKey("HandlerEnabled")
						? childDictionary["HandlerEnabled"]
						: "True");
					subUnitElement.SetAttribute("Name", domainNameKeyValue.Value[counter]);
					// NameValue is never taken from saved settings. It is always looked up again
					// as "<handler name>.HandlerSettingName" in Resources.
					subUnitElement.SetAttribute("NameValue", Resources.ToString(domainNameKeyValue.Value[counter] + ".HandlerSettingName"));
					subUnitElement.SetAttribute("DescriptionValue",
						childDictionary.Any() && childDictionary.ContainsKey("DescriptionValue")
						? childDictionary["DescriptionValue"]
						: string.Empty);
					subUnitElement.SetAttribute("SelectedBackgroundColor",
						childDictionary.Any() && childDictionary.ContainsKey("SelectedBackgroundColor")
						? childDictionary["SelectedBackgroundColor"]
						: string.Empty);
					subUnitElement.SetAttribute("RegularBackgroundColor",
						childDictionary.Any() && childDictionary.ContainsKey("RegularBackgroundColor")
						? childDictionary["RegularBackgroundColor"]
						: string.Empty);
					subUnitElement.SetAttribute("LegendCharacter",
						childDictionary.Any() && childDictionary.ContainsKey("LegendCharacter")
						? childDictionary["LegendCharacter"]
						: string.Empty);
					subUnitElement.SetAttribute("ToolTipText",
						childDictionary.Any() && childDictionary.ContainsKey("ToolTipText")
						? childDictionary["ToolTipText"]
						: string.Empty);

					parentElement.AppendChild(subUnitElement);
				}
				xmlDocument.AppendChild(parentElement);
			}
			// Returns the serialized markup of everything appended above, with no XML declaration
			// added.
			return xmlDocument.OuterXml;
		}
	}
}
