using Dorneno.Kcs.Core.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Dorneno.Kcs.Core.Resources;

namespace Dorneno.Kcs.Configuration.Entities
{
	/// <summary>
	/// Updates stored availability source XML in place and never adds or removes a source.
	/// </summary>
	public class ConfigurationEmployeeAvailabilitySources
	{
		#region ToXml

		/// <summary>
		/// Gets the XML.
		/// </summary>
		/// <param name="handlerList">The handler list.</param>
		/// <param name="existingSettings">The existing XML.</param>
		/// <returns>XML containing configuration details of an integration setting</returns>
		public static string GetXml(Dictionary<string, string> handlerList, string existingSettings)
		{
			var xmlDocument = new XmlDocument();
			// The stored settings must be well-formed XML. An empty or invalid string makes
			// LoadXml throw.
			xmlDocument.LoadXml(existingSettings);
			// Check if any child node present.
			var childNodes = xmlDocument.SelectNodes("AvailabilitySources/AvailabilitySource");
			if (childNodes != null && childNodes.Count > 0)
			{
				// Enable/Disable child handler.
				foreach (XmlNode childItem in childNodes)
				{
					// Each AvailabilitySource needs Name, HandlerEnabled and DisplayName
					// attributes. If one is missing, its Attributes lookup returns null and the
					// assignment throws.
					var childName = childItem.Attributes["Name"].Value;
					if (handlerList.Keys.Contains(childName))
					{
						// The value is copied as given from the handler list, for example "True"
						// or "False".
						childItem.Attributes["HandlerEnabled"].Value = handlerList[childName];
						childItem.Attributes["DisplayName"].Value = Resources.ToString(childName + ".HandlerSettingName");
					}
					else
					{
						// A source missing from the handler list is switched off, and its display
						// name is left as stored.
						childItem.Attributes["HandlerEnabled"].Value = "False";
					}
				}
			}
			return xmlDocument.OuterXml;
		}

		#endregion
	}
}
