// What the JoinNow Office add-in hands the site about the mail or document it saves, written from its callers (the
// DDC/MideTec web service's SetAddressesAndMetaData, the edit form's address linking, the add-in start page): the
// mail's addresses and the item's metadata (JSON of JoinNowItemMetadata) are kept as global memos "<name>_Addresses"
// and "<name>_Metadata", the name being "<user>_<app mode>_<app type>"; the addresses are matched to the engine's
// address items (or their contacts) by e-mail address (EMAIL1).
using System;
using System.Collections.Generic;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using JoinNow.Entities;
using Newtonsoft.Json;

namespace EvdaBex
{
	public static class JoinNowMetadata
	{
		public static void SetAddressesAndMetadata(App app, string sAddresses, string sMetaData, string sName)
		{
			app.Config.SetGlobalMemo(sName + "_Addresses", sAddresses ?? string.Empty, true);
			app.Config.SetGlobalMemo(sName + "_Metadata", sMetaData ?? string.Empty, true);
		}

		/// <summary>The address items of the e-mail addresses (separated by ';'), as
		/// &lt;Email&gt;&lt;ADDRESS ADDRESSKEY ADDRESSVAL ADDRESSTOOLTIP EMAIL/&gt;...&lt;/Email&gt;; one element for each
		/// address the engine knows.</summary>
		public static string GetEmailRelatedData(App app, string sAddresses)
		{
			XmlDocument xd = new XmlDocument();
			xd.AppendChild(xd.CreateElement("Email"));
			foreach (string sAddress in (sAddresses ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string sAddressKey = string.Empty, sContactKey = string.Empty;
				app.Email.FindAddressFromEmail(sAddress.Trim(), ref sAddressKey, ref sContactKey);
				if (sAddressKey.Length == 0)
					continue;
				XmlElement xe = xd.CreateElement("ADDRESS");
				xe.SetAttribute("ADDRESSKEY", sAddressKey);
				xe.SetAttribute("ADDRESSVAL", app.Item.QueryField("TEXT1", sAddressKey));
				xe.SetAttribute("ADDRESSTOOLTIP", sAddress.Trim());
				xe.SetAttribute("EMAIL", sAddress.Trim());
				xd.DocumentElement.AppendChild(xe);
			}
			return xd.OuterXml;
		}

		/// <summary>The metadata the add-in handed for the user's current add-in mode and host (empty list: none).</summary>
		public static List<JoinNowItemMetadata> GetFromGlobalMemo(App app, bool bUnused)
		{
			string sJson = app.Config.GetGlobalMemo(app.User.UserName + "_" + app.User.CurrentJoinNowAppMode + "_" + app.User.CurrentJoinNowAppType + "_Metadata", true);
			if (string.IsNullOrWhiteSpace(sJson))
				return new List<JoinNowItemMetadata>();
			return sJson.TrimStart().StartsWith("[") ? JsonConvert.DeserializeObject<List<JoinNowItemMetadata>>(sJson)
				: new List<JoinNowItemMetadata> { JsonConvert.DeserializeObject<JoinNowItemMetadata>(sJson) };
		}
	}
}
