// The Teams sync setup package that the site's TeamSync screen (TeamSyncZip.aspx) downloads, declared nowhere in the
// first commit: the files of the site's TeamSync folder (RootPath) zipped, manifest.json with the customer's settings
// put in ({{APPLICATIONID}}, {{CUSTOMERID}}, {{SITEURL}}, {{SITEHOST}}), kept as COMMONPATH\TeamSync\<TeamSyncSetupFileName>.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Web;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex
{
	public class TeamSyncZipContent
	{
		private readonly App m_App;

		public TeamSyncZipContent(App app)
		{
			m_App = app;
		}

		/// <summary>The folder holding the package's files (the site's TeamSync folder).</summary>
		public string RootPath { get; set; }

		/// <summary>The package's file name: one per customer and application.</summary>
		public string TeamSyncSetupFileName
		{
			get { return "TeamSyncSetup_" + SafeName(m_App.Config.TeamsAppCustomerId) + "_" + SafeName(m_App.Config.TeamSyncApplicationId) + ".zip"; }
		}

		/// <summary>Where the package is kept (and from where the screen sends it).</summary>
		public string SetupFilePath
		{
			get { return DornenoGlobal.AssemblePath(m_App.Config.CommonPath, DornenoGlobal.AssemblePath("TeamSync", TeamSyncSetupFileName)); }
		}

		public bool FileExists()
		{
			return File.Exists(SetupFilePath);
		}

		/// <summary>Builds the package for the request's site.</summary>
		public void ProcessRequest(HttpContext context)
		{
			string sSiteUrl = string.Empty, sSiteHost = string.Empty;
			if (context != null && context.Request.Url != null)
			{
				Uri uri = context.Request.Url;
				sSiteUrl = uri.GetLeftPart(UriPartial.Path);
				sSiteUrl = sSiteUrl.Substring(0, sSiteUrl.LastIndexOf('/') + 1);
				sSiteHost = uri.Host;
			}
			string sFile = SetupFilePath;
			Directory.CreateDirectory(Path.GetDirectoryName(sFile));
			using (FileStream fs = new FileStream(sFile, FileMode.Create))
			using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
			{
				foreach (string sPath in Directory.GetFiles(RootPath))
				{
					ZipArchiveEntry entry = zip.CreateEntry(Path.GetFileName(sPath));
					using (Stream s = entry.Open())
					{
						if (string.Equals(Path.GetFileName(sPath), "manifest.json", StringComparison.OrdinalIgnoreCase))
						{
							string sManifest = File.ReadAllText(sPath)
								.Replace("{{APPLICATIONID}}", m_App.Config.TeamSyncApplicationId)
								.Replace("{{CUSTOMERID}}", m_App.Config.TeamsAppCustomerId)
								.Replace("{{SITEURL}}", sSiteUrl)
								.Replace("{{SITEHOST}}", sSiteHost);
							byte[] ab = new UTF8Encoding(false).GetBytes(sManifest);
							s.Write(ab, 0, ab.Length);
						}
						else
						{
							using (FileStream fsIn = File.OpenRead(sPath))
								fsIn.CopyTo(s);
						}
					}
				}
			}
		}

		private static string SafeName(string s)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in s ?? string.Empty)
				sb.Append(char.IsLetterOrDigit(c) || c == '-' ? c : '_');
			return sb.ToString();
		}
	}
}
