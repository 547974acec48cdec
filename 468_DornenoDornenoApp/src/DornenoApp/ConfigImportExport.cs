// The settings import and export of the management site's config editor (395), written from its callers: the
// application's settings (its ini section and the settings set on it) written to an XML file in the common folder,
// <Settings section="..."><Setting name="KEY">value</Setting>...</Settings>, and read back into the settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Dorneno.DornenoApp
{
	public static class ConfigImportExport
	{
		/// <summary>The application whose settings are moved (the editor sets it before each call).</summary>
		public static App m_App;

		/// <summary>Writes every setting to the file; false when it cannot be written.</summary>
		public static bool ExportSettings(Config config, string sFilePath)
		{
			try
			{
				XmlDocument xd = new XmlDocument();
				XmlElement xeRoot = xd.CreateElement("Settings");
				xeRoot.SetAttribute("section", config.SettingsPrefix);
				xd.AppendChild(xeRoot);
				foreach (string sKey in SettingNames(config))
				{
					XmlElement xe = xd.CreateElement("Setting");
					xe.SetAttribute("name", sKey);
					xe.InnerText = config.S(sKey);
					xeRoot.AppendChild(xe);
				}
				xd.Save(sFilePath);
				return true;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return false;
			}
		}

		/// <summary>Sets every setting the file holds: "IMPORT_SUCCESS", else "IMPORT_ERROR".</summary>
		public static string ImportSettings(Config config, string sFilePath)
		{
			try
			{
				if (!File.Exists(sFilePath))
					return "IMPORT_ERROR";
				XmlDocument xd = new XmlDocument { XmlResolver = null };
				xd.Load(sFilePath);
				XmlNodeList xnl = xd.SelectNodes("/Settings/Setting[@name]");
				if (xnl.Count == 0)
					return "IMPORT_ERROR";
				foreach (XmlElement xe in xnl)
					config.WriteSetting(xe.GetAttribute("name").Trim().ToUpperInvariant(), xe.InnerText);
				return "IMPORT_SUCCESS";
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return "IMPORT_ERROR";
			}
		}

		/// <summary>The names of the settings set on the application and of its ini section.</summary>
		private static IEnumerable<string> SettingNames(Config config)
		{
			SortedSet<string> names = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
			if (config.AppSettings != null)
				foreach (string sKey in config.AppSettings.AllKeys)
					if (!String.IsNullOrEmpty(sKey))
						names.Add(sKey);
			if (config.IniFile != null && File.Exists(config.IniFile.Path))
			{
				bool bInSection = false;
				foreach (string sRaw in File.ReadAllLines(config.IniFile.Path))
				{
					string sLine = sRaw.Trim();
					if (sLine.StartsWith("[") && sLine.EndsWith("]"))
						bInSection = String.Compare(sLine.Substring(1, sLine.Length - 2).Trim(), config.IniFile.Section, true) == 0;
					else if (bInSection && !sLine.StartsWith(";") && sLine.IndexOf('=') > 0)
						names.Add(sLine.Substring(0, sLine.IndexOf('=')).Trim());
				}
			}
			return names;
		}
	}
}
