// Settings and database checks that the server's start-up configuration (343) reads and the first commit declares
// nowhere. A setting is the key of its name in capitals (see Config.S); one that the start-up sets is written back to
// the application's ini section, so that it holds on later starts. EnJOIN and collaboration are licensed options:
// they are on only with a valid licence (see ConfigLicense) and their setting.
using System;
using System.IO;
using System.Xml;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>Sets a setting for the application and writes it into its ini section; with AlwaysWriteGlobalConfigVar (the
		/// config editor's import) also into the global configuration variable of its name, which holds beyond the request.</summary>
		private void SetS(string sKey, string sValue)
		{
			if (AppSettings != null)
				AppSettings[sKey] = sValue;
			if (AlwaysWriteGlobalConfigVar)
				SetGlobalConfigVar(sKey, sValue);
			if (IniFile != null && !String.IsNullOrEmpty(IniFile.Section))
			{
				IniFile.IniWriteValue(IniFile.Section, sKey, sValue);
				IniFile.SaveSettings();
			}
		}

		/// <summary>The web site's folder (its web.config and ClientAccessPolicy.xml); a value set holds for the application.</summary>
		public string IndexAspPath { get { return m_sIndexAspPath ?? S("INDEXASPPATH"); } set { m_sIndexAspPath = value; } }
		private string m_sIndexAspPath;
		/// <summary>The site's address as users reach it.</summary>
		public string MideTecSite { get { return m_sMideTecSite ?? S("SERVERHTMLNAME"); } set { m_sMideTecSite = value; } }
		private string m_sMideTecSite;
		/// <summary>The address of the REST API that the collaboration platform's webhooks call back.</summary>
		public string TMAServerBaseUrl { get { return S("TMASERVERBASEURL"); } }
		/// <summary>The installation's name (its ini section), which prefixes its global variables.</summary>
		public string SettingsPrefix { get { return m_sSettingsPrefix ?? (IniFile == null ? String.Empty : IniFile.Section ?? String.Empty); } set { m_sSettingsPrefix = value; } }
		private string m_sSettingsPrefix;

		public bool EnJoinEnabled { get { return License.CheckLicense() && B("ENJOINENABLED"); } }
		public bool CollaborationEnabled { get { return License.CheckLicense() && B("COLLABORATIONENABLED"); } }
		public string CollaborationPlatformUrl { get { return S("COLLABORATIONPLATFORMURL"); } }
		public string CollaborationClientID { get { return S("COLLABORATIONCLIENTID"); } }
		public string CollaborationClientSecret { get { return S("COLLABORATIONCLIENTSECRET"); } }
		public string CollaborationSystemID { get { return S("COLLABORATIONSYSTEMID"); } set { SetS("COLLABORATIONSYSTEMID", value); } }
		/// <summary>The collaboration system's password in plain text (the database holds it encrypted only).</summary>
		public string CollaborationSystemPassword { get { return S("COLLABORATIONSYSTEMPASSWORD"); } set { SetS("COLLABORATIONSYSTEMPASSWORD", value); } }
		/// <summary>True once every webhook event of the collaboration platform is subscribed (global variable).</summary>
		public bool CollaborationEventsAreSubscribed
		{
			get { return GetGlobalVar("COLLABORATIONEVENTSARESUBSCRIBED").ConvertNullToBool(); }
			set { SetGlobalVar("COLLABORATIONEVENTSARESUBSCRIBED", value ? "1" : "0"); }
		}
		/// <summary>The document type of the collaboration audit documents (global variable, set by the script that makes it).</summary>
		public string CollaborationAuditDocumentBookKey { get { return GetGlobalVar("COLLABORATIONAUDITDOCUMENTBOOKKEY"); } }

		public bool KeysListTableExists { get { return m_App.DataConn.TableExists("KEYSLIST"); } }
		public bool TokensTableExists { get { return m_App.DataConn.TableExists("TOKENS"); } }
		public bool TokensAuthorizationCodeColumnExists { get { return m_App.DataConn.ColumnExists("AUTHORIZATIONCODE", "TOKENS", "ACCESSTOKEN"); } }
		public bool AuditUserEmailColumnExists { get { return m_App.AuditDataConn.ColumnExists("USER_EMAIL", "DORNENO_AUDIT", "AUDIT_KEY"); } }
		public bool ItemConfidentialityColumnExists { get { return m_App.DataConn.ItemColumnExists("CONFIDENTIALITY"); } }

		/// <summary>Brings the database to the engine's version (its upgrade scripts).</summary>
		public int UpdateDatabase()
		{
			return m_App.DataConn.UpgradeDbVersion();
		}

		/// <summary>Sets the web site's USEADFS app setting (web.config in IndexAspPath); true when the file changed.</summary>
		public bool SetUseAdfsInAppSettings(bool bUseAdfs)
		{
			string sPath = Path.Combine(IndexAspPath, "web.config");
			if (String.IsNullOrEmpty(IndexAspPath) || !File.Exists(sPath))
				return false;
			string sValue = bUseAdfs ? "true" : "false";
			XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
			doc.Load(sPath);
			XmlElement xeSettings = doc.SelectSingleNode("/configuration/appSettings") as XmlElement;
			if (xeSettings == null)
			{
				xeSettings = doc.CreateElement("appSettings");
				doc.DocumentElement.AppendChild(xeSettings);
			}
			XmlElement xeAdd = xeSettings.SelectSingleNode("add[translate(@key,'useadfs','USEADFS')='USEADFS']") as XmlElement;
			if (xeAdd != null && String.Compare(xeAdd.GetAttribute("value"), sValue, true) == 0)
				return false;
			if (xeAdd == null)
			{
				xeAdd = doc.CreateElement("add");
				xeAdd.SetAttribute("key", "USEADFS");
				xeSettings.AppendChild(xeAdd);
			}
			xeAdd.SetAttribute("value", sValue);
			doc.Save(sPath);
			return true;
		}
	}
}
