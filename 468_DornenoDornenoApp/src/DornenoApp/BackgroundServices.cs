// What the background services (460, started by AldeRix.exe, 272) use of the engine and the first commit declares
// nowhere, written from their callers: the settings of the background workers, the user a job works for, the status
// file of a job and the parameters that the web client hands a job ("Key=value|...|<the job's own parameters>").
using System;
using System.IO;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>Background workers may run as 64-bit processes (AldeRix.exe) unless ALLOW64BITMODE is 0.</summary>
		public bool Allow64bitMode { get { return S("ALLOW64BITMODE").Length == 0 || B("ALLOW64BITMODE"); } }
		public bool DetailedBackgroundWorkerStartupLogging { get { return B("DETAILEDBACKGROUNDWORKERSTARTUPLOGGING"); } }
		public bool SupportKillingBackgroundTaskFromTaskManager { get { return B("SUPPORTKILLINGBACKGROUNDTASKFROMTASKMANAGER"); } }

		/// <summary>The clean-up tasks of the background services: each runs between its start and end time ("HH:mm",
		/// none: at any time) at most once a day (its last run kept in a global variable, a UTC timestamp) and removes
		/// what is older than its retention in months (12 when unset).</summary>
		public string NotificationCleanupStartTime { get { return S("NOTIFICATIONCLEANUPSTARTTIME"); } }
		public string NotificationCleanupEndTime { get { return S("NOTIFICATIONCLEANUPENDTIME"); } }
		public int NotificationRetentionMonths { get { return Months("NOTIFICATIONRETENTIONMONTHS"); } }
		public string NotificationCleanupLastRunTimestampUTC
		{
			get { return GetGlobalVar("NOTIFICATIONCLEANUPLASTRUN"); }
			set { SetGlobalVar("NOTIFICATIONCLEANUPLASTRUN", value); }
		}
		public string DeletedItemCleanupStartTime { get { return S("DELETEDITEMCLEANUPSTARTTIME"); } }
		public string DeletedItemCleanupEndTime { get { return S("DELETEDITEMCLEANUPENDTIME"); } }
		public int DeletedItemCleanUpRetentionMonths { get { return Months("DELETEDITEMCLEANUPRETENTIONMONTHS"); } }
		public string DeletedItemCleanupLastRunTimestampUTC
		{
			get { return GetGlobalVar("DELETEDITEMCLEANUPLASTRUN"); }
			set { SetGlobalVar("DELETEDITEMCLEANUPLASTRUN", value); }
		}
		public bool ZgwAuditCleanupEnabled { get { return B("ZGWAUDITCLEANUPENABLED"); } }
		public string ZgwAuditCleanupTaskStartTime { get { return S("ZGWAUDITCLEANUPTASKSTARTTIME"); } }
		public string ZgwAuditCleanupTaskEndTime { get { return S("ZGWAUDITCLEANUPTASKENDTIME"); } }
		public int ZgwAuditRetentionMonths { get { return Months("ZGWAUDITRETENTIONMONTHS"); } }
		public string ZgwAuditCleanupLastRunTimestampUTC
		{
			get { return GetGlobalVar("ZGWAUDITCLEANUPLASTRUN"); }
			set { SetGlobalVar("ZGWAUDITCLEANUPLASTRUN", value); }
		}

		public bool AuditCleanupEnabled { get { return B("AUDITCLEANUPENABLED"); } }
		public string AuditCleanupTaskStartTime { get { return S("AUDITCLEANUPTASKSTARTTIME"); } }
		public string AuditCleanupTaskEndTime { get { return S("AUDITCLEANUPTASKENDTIME"); } }
		/// <summary>The audit kinds the clean-up removes (a | list of kinds without AUDIT_).</summary>
		public string AuditCleanupTypes { get { return S("AUDITCLEANUPTYPES"); } }
		public string AuditCleanupLastRunTimestampUTC
		{
			get { return GetGlobalVar("AUDITCLEANUPLASTRUN"); }
			set { SetGlobalVar("AUDITCLEANUPLASTRUN", value); }
		}

		/// <summary>The audit trail is kept on the application's own database here (App.AuditDataConn).</summary>
		public bool AuditUseExternalDb { get { return false; } }

		/// <summary>Creates the audit table on that connection when it has none (as the shipped schema holds it).</summary>
		public static void AuditCreateTable(IDornenoDataConn conn)
		{
			if (!conn.TableExists("DORNENO_AUDIT"))
				conn.SqlExec("CREATE TABLE DORNENO_AUDIT (AUDIT_KEY VARCHAR(32) NOT NULL PRIMARY KEY, AUDIT_DATE DATETIME, USER_KEY VARCHAR(64), "
					+ "AUDIT_TYPE VARCHAR(64), TABLE_NAME VARCHAR(32), KEY_REF VARCHAR(32), AUDIT_DETAILS_MEMO LONGTEXT)");
		}


		private int Months(string sKey)
		{
			string s = S(sKey);
			return s.Length == 0 ? 12 : s.ConvertNullToInt32();
		}

		/// <summary>The PDF conversion task (401) of the background services: read-only files are left as they are when
		/// DONOTCONVERTREADONLYFILESTOPDF is on; it crawls every PDFCONVERSIONCRAWLINTERVAL minutes between its start and end time.</summary>
		public bool DoNotConvertReadonlyFilesToPDF { get { return B("DONOTCONVERTREADONLYFILESTOPDF"); } }
		public int PdfConversionCrawlInterval { get { return S("PDFCONVERSIONCRAWLINTERVAL").ConvertNullToInt32(); } }
		public string PdfConversionTaskStartTime { get { return S("PDFCONVERSIONTASKSTARTTIME"); } }
		public string PdfConversionTaskEndTime { get { return S("PDFCONVERSIONTASKENDTIME"); } }

		/// <summary>A background job may start a program of the installation (ALLOWEXECUTEPROGRAM).</summary>
		public bool AllowExecuteProgram { get { return B("ALLOWEXECUTEPROGRAM"); } }
		public string MergeDirName { get { return S("MERGEDIRNAME"); } }
		public string DDCServerDownloadPath { get { return S("DDCSERVERDOWNLOADPATH"); } }


		/// <summary>The contacts have been numbered again per file (global variable REINDEXCONTACT), as the contacts'
		/// re-index job records.</summary>
		public bool ReindexContact
		{
			get { return GetGlobalVar("REINDEXCONTACT").ConvertNullToBool(); }
			set { SetGlobalVar("REINDEXCONTACT", value ? "1" : "0"); }
		}

		/// <summary>The address of the client a job was started from.</summary>
		public string ClientIP { get; set; } = String.Empty;

		/// <summary>The site a job was started from; an empty value keeps the setting.</summary>
		public void SetMideTecsite(string sMideTecSite)
		{
			if (!String.IsNullOrEmpty(sMideTecSite))
				MideTecSite = sMideTecSite;
		}

		/// <summary>The continuous processes that run on this installation (a | list of their names; empty: all), kept
		/// in the global variable SCHEDULEDCONTINUOUSPROCESSES.</summary>
		public string ScheduledContinuousProcesses
		{
			get { return GetGlobalVar("SCHEDULEDCONTINUOUSPROCESSES"); }
			set { SetGlobalVar("SCHEDULEDCONTINUOUSPROCESSES", value); }
		}

		/// <summary>A value set in the settings, else the global variable of that name, else the default.</summary>
		public string GetGlobalConfigVar(string sName, string sDefault, string sUnused, bool bNoCache)
		{
			string s = S(sName.ToUpperInvariant());
			return s.Length > 0 ? s : GetGlobalVar(sName, sDefault, sUnused, bNoCache);
		}

		/// <summary>The variable that names the server a process runs on: one per installation (its ini section).</summary>
		public string GetRunOnSessionVariable(string sName)
		{
			return SettingsPrefix.Length > 0 && String.Compare(SettingsPrefix, "QuanoBex", true) != 0 ? SettingsPrefix.ToUpperInvariant() + "_" + sName : sName;
		}

		/// <summary>The version of Internet Explorer in the user agent ("MSIE 9.0" → 90, "Trident/7.0" → 110); 0 for another browser.</summary>
		public static int IEVersion(string sUserAgent)
		{
			if (String.IsNullOrEmpty(sUserAgent))
				return 0;
			int iPos = sUserAgent.IndexOf("MSIE ", StringComparison.OrdinalIgnoreCase);
			if (iPos >= 0)
			{
				string sVersion = sUserAgent.Substring(iPos + 5).Split(';', ')')[0].Trim();
				double d;
				if (Double.TryParse(sVersion, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
					return (int)(d * 10);
			}
			return sUserAgent.IndexOf("Trident/", StringComparison.OrdinalIgnoreCase) >= 0 ? 110 : 0;
		}
	}

	public partial class DornenoNonce
	{
		/// <summary>Drops the tokens handed out more than a day ago.</summary>
		public static void RemoveOutdatedNonces(App app)
		{
			CheckNonceTable(app);
			app.DataConn.SqlExec(app.ParamCommand("DELETE FROM DECOSCACHE WHERE CACHE_DEPENDS = 'NONCE' AND CACHE_DATE < {0}", DateTime.Now.AddDays(-1)));
		}
	}

	public partial class App
	{
		/// <summary>True in a continuous background process (a worker of the background services).</summary>
		public bool IsContinuousBackgroundProcess { get; set; }

		/// <summary>The folder of an installed program (its App Paths entry in the registry), else this program's folder.</summary>
		public static string GetExeDirectory(string sExeName)
		{
			using (var rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\App Paths\" + sExeName, false))
			{
				string sPath = rk == null ? null : rk.GetValue("Path") as string;
				if (!String.IsNullOrEmpty(sPath))
					return sPath;
			}
			return AppDomain.CurrentDomain.BaseDirectory;
		}

		/// <summary>The settings section named on the command line given ("-env[NAME]" as the background workers are
		/// started, or /section:NAME), this program's when null; "QuanoBex" when none is named.</summary>
		public static string GetSectionFromCommandLine(string sCommandLine)
		{
			string sEnv = ExtractParam(sCommandLine ?? Environment.CommandLine, "env");
			return sEnv.Length > 0 ? sEnv : GetSectionFromCommandLine();
		}
	}

	public partial class Item
	{
		/// <summary>The file in which a background job on the item writes its progress (in the temporary folder's
		/// hidden "~status" folder, one per item).</summary>
		public string GetStatusFilePath(string sItemKey)
		{
			string sRoot = m_App.Config.TempPath.Length > 0 ? m_App.Config.TempPath : Path.GetTempPath();
			return Path.Combine(sRoot, "~status", sItemKey + ".txt");
		}

		public string GetStatusFilePath(string sItemKey, string sItemType)
		{
			return GetStatusFilePath(sItemKey);
		}

		/// <summary>As WriteIndexFile(item): the database's full-text index needs no index file.</summary>
		public void WriteIndexFile(string sItemKey, string sItemType, string sParentKey, System.Data.DataRow dr)
		{
		}

		/// <summary>The address at which the web client follows that progress: the sites' progress status handler answers the
		/// status file's text (relative, as the progress window at the site's root polls it).</summary>
		public string GetStatusFileHTMLURL(string sItemKey)
		{
			return "DornenoProgressWindowStatus.ashx?TYPE=STATUSFILE&I=" + Uri.EscapeDataString(sItemKey);
		}

		/// <summary>The status page of a job on the item (the advanced search on a book).</summary>
		public string GetStatusFileHTMLURL(Dorneno.GaltaNia.IGaltaNia diItem)
		{
			return GetStatusFileHTMLURL(diItem.ItemKey);
		}
	}
}

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		/// <summary>Makes the named user the one the application works for (a background job's user).</summary>
		public void LoadUserData(string sUserName)
		{
			if (String.IsNullOrEmpty(sUserName) || String.Compare(Normalize(sUserName), UserName, true) == 0)
				return;
			UserName = Normalize(sUserName);
			m_sLanguage = null;
		}

		/// <summary>The user opens files over WebDAV (user variable USEWEBDAV).</summary>
		public bool UseWebDAV { get { return GetUserVar("USEWEBDAV").ConvertNullToBool(); } set { SetUserVar("USEWEBDAV", value ? "1" : "0"); } }
		/// <summary>The user has the desktop client that opens files itself (user variable USEDDC).</summary>
		public bool UseDDC { get { return GetUserVar("USEDDC").ConvertNullToBool(); } }

		/// <summary>The user's own file item (AB_BLOB_&lt;key&gt;); null when it does not exist.</summary>
		public IGaltaNiaBlob UserBlob
		{
			get { return GaltaNia.GaltaNia.GetIGaltaNiaFromKey(UserBlobItemKey, m_App) as IGaltaNiaBlob; }
		}
	}

	public static partial class DornenoGlobal
	{
		/// <summary>The port of the background services' health probes on this machine (HEALTHAPIPORT, 8090 when unset).</summary>
		public static int HealthApiPort
		{
			get
			{
				int i;
				return Int32.TryParse(Environment.GetEnvironmentVariable("HEALTHAPIPORT") ?? System.Configuration.ConfigurationManager.AppSettings["HEALTHAPIPORT"], out i) ? i : 8090;
			}
		}

		/// <summary>Takes "Name=value" out of a job's parameters ("Name=value|..."), giving the value (empty when it is
		/// not there) and returning the parameters without it.</summary>
		public static string ExtractBackgroundParameter(string sParameters, string sParameterName, out string sParameterValue)
		{
			sParameterValue = String.Empty;
			if (String.IsNullOrEmpty(sParameters))
				return sParameters ?? String.Empty;
			string sKey = sParameterName + "=";
			int iPos = sParameters.StartsWith(sKey, StringComparison.OrdinalIgnoreCase) ? 0 : sParameters.IndexOf("|" + sKey, StringComparison.OrdinalIgnoreCase);
			if (iPos < 0)
				return sParameters;
			int iStart = iPos == 0 ? 0 : iPos + 1;
			int iEnd = sParameters.IndexOf('|', iStart);
			sParameterValue = (iEnd < 0 ? sParameters.Substring(iStart + sKey.Length) : sParameters.Substring(iStart + sKey.Length, iEnd - iStart - sKey.Length));
			return iEnd < 0 ? sParameters.Substring(0, iPos) : sParameters.Remove(iStart, iEnd - iStart + 1);
		}

		/// <summary>The text as a JavaScript string literal's content (quotes, backslashes and line breaks escaped).</summary>
		public static string JSEscape(string sText)
		{
			if (String.IsNullOrEmpty(sText))
				return String.Empty;
			return sText.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n");
		}
	}

	public static partial class DornenoFSO
	{
		public static string[] GetFiles(string sDirectory)
		{
			return GetFiles(sDirectory, "*");
		}

		public static void MarkFolderAsHidden(string sPath)
		{
			var di = new DirectoryInfo(sPath);
			di.Attributes |= FileAttributes.Hidden;
		}

		/// <summary>Creates the file when it is missing (bOnlyWhenMissing), else empties it.</summary>
		public static void CreateTextFile(string sPath, bool bOnlyWhenMissing)
		{
			if (!bOnlyWhenMissing || !File.Exists(sPath))
				File.WriteAllText(sPath, String.Empty);
		}
	}
}
