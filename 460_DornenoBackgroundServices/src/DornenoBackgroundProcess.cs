/*
 * Provides the shared base for background jobs: a subclass supplies Work and GetName, while this
 * class holds the job's identity, parameters, status and the App it runs against. SetParameters
 * strips the standard keys into a StdParameters object and points the App at the matching
 * customer. Job-specific values are then read as PARAMETER elements from the XML remainder. Status
 * changes are mirrored into attributes of the shared StatusNode under a TimedLock, and optionally
 * into a status file or user variable. Registry values under the LantaLia key decide 32-bit mode,
 * profiling and which threads the trace listener keeps.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using System.Threading;
using Microsoft.Win32;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
using Elastic.Apm.Api;

namespace Dorneno.BackgroundServices
{
	public abstract class DornenoBackgroundProcess : IDisposable
	{
		/// <summary>
		/// The App the job works against; created by subclasses or assigned through App,
		/// reconnected by the DornenoOnlineCustomer setter when the customer changes, and disposed
		/// and nulled by DisposeApp.
		/// </summary>
		protected DornenoApp.App m_App;
		/// <summary>
		/// Parsed XML form of Parameters, filled on the first GetParameterFromXml call and reused
		/// by later calls.
		/// </summary>
		private XmlDocument m_xdParams;
		private string m_sParameters = "";

		protected const string LANTALIAREGISTRYKEY = @"SOFTWARE\Dorneno\LantaLia";

		private string m_sStatus = "";
		private string m_sActionDetail = "";
		public int m_iStatusPercentage;
		public delegate void CompleteProcessEvent(string sProcessID);
		/// <summary>
		/// Backs CanAbort; stays true unless the protected constructor passes false.
		/// </summary>
		private bool m_bAbort = true;
		private DateTime m_dtStart = DateTime.MinValue;
		public enum BackgroundProcessState
		{
			Unstarted = 0,
			Running = 1,
			Completed = 2,
			DisposeAfterCompletion = 3,
			AbortProcess = 4,
			Initializing = 5,
			Initialised = 6
		}
		private bool m_bDone = false;
		public event CompleteProcessEvent onRemoveCompletedProcess;
		public Thread ProcessThread;
		/// <summary>
		/// Default output action until a job sets one; OpenOutputFileWithoutDDC sets
		/// OPENURLWITHDDC.
		/// </summary>
		private string m_sOutputAction = "NONE";
		private string m_sOutput = string.Empty;
		private string m_sId = string.Empty;
		private string m_sUser = string.Empty;
		private string m_sStatusURL = string.Empty;
		private string m_sStatusFilePath = string.Empty;
		private string m_sStatusMessage = string.Empty;
		private string m_sOperationID = string.Empty;
		private string m_sStatusAdditionalInfo = string.Empty;
		/// <summary>
		/// Standard keys split off the parameter string; stays null until ExtractStandardParameters
		/// sees a non-empty string or a setter such as MideTecSite or ClientUserAgent creates it.
		/// </summary>
		private StdParameters m_oStandardParameters = null;
		/// <summary>
		/// When true, each StatusPercentage change also persists message, percentage and additional
		/// info.
		/// </summary>
		public bool StoreProgressToFile = false;
		/// <summary>
		/// When true, assigning OperationID also replaces ProcessId.
		/// </summary>
		internal bool UseOperationIDAsProcessID = false;

		public DornenoBackgroundProcess()
		{
			// ProcessId starts as a new GUID string, so each instance has its own key unless
			// OperationID replaces it.
			m_sId = Guid.NewGuid().ToString();
		}

		protected DornenoBackgroundProcess(bool bAbort)
		{
			m_sId = Guid.NewGuid().ToString();
			m_bAbort = bAbort;
			ExtractStandardParameters(Parameters, ref m_oStandardParameters);
		}

		public void SetStartTime()
		{
			m_dtStart = DateTime.Now;
		}

		public string Parameters
		{
			get { return m_sParameters; }
			set { m_sParameters = value; }
		}

		public virtual bool ShouldAbort
		{
			get { return ProcessState == BackgroundProcessState.AbortProcess; }
		}
		public virtual bool Requires32Bit
		{
			get
			{
				// Without Allow64bitMode the job needs 32-bit; otherwise a Force32Bit registry
				// list can still demand it.
				bool b = !m_App.Config.Allow64bitMode;
				if (!b)
				{
					string c = null;
					using (RegistryKey r = Registry.LocalMachine.OpenSubKey(DornenoGlobal.GetMachineWow6432RegistryKey(LANTALIAREGISTRYKEY)))
					{
						if (r != null)
						{
							c = r.GetValue("Force32Bit") as string;
						}
					}
					if (!string.IsNullOrEmpty(c))
					{
						// List and name are wrapped in pipes so only whole entries match. For
						// example "X|Y" becomes "|X|Y|", and a job named
						// CONTINUOUSBACKGROUNDSERVICE_Y is cut to "Y" and matches, while "YZ"
						// would not; the comparison is case-sensitive.
						c = "|" + c + "|";
						string sProcess = this.GetName();
						if (sProcess.StartsWith("CONT"))
							sProcess = sProcess.Replace("CONTINUOUSBACKGROUNDSERVICE_", "");
						b = c.IndexOf("|" + sProcess + "|") >= 0;
					}
				}
				return b;
			}
		}

		public abstract void Work();
		public abstract string GetName();
		
		private BackgroundProcessState m_BackgroundProcessState;
		public virtual BackgroundProcessState ProcessState
		{
			get { return m_BackgroundProcessState; }
			set { m_BackgroundProcessState = value; }
		} 
		public void SetParameters(string sParameters)
		{
			// The standard key=value parameters are removed first, and only the remainder is kept
			// as Parameters. A job therefore never sees MideTecsite, Apm, Check and the other
			// standard keys in its own parameters.
			this.Parameters = DornenoBackgroundProcess.ExtractStandardParameters(sParameters, ref m_oStandardParameters);
			// Runs after the extraction so the customer and site come from the new values.
			SetDornenoAppParameters();
		}
		public StdParameters StandardParameters { get { return m_oStandardParameters; } }
		protected void SetDornenoAppParameters()
		{
			if (m_oStandardParameters != null)
			{
				// Changing the customer reconnects m_App to that customer when an App already
				// exists (see the DornenoOnlineCustomer setter).
				DornenoOnlineCustomer = DornenoApp.ConfigDornenoOnline.GetDornenoOnlineCustomerFromMideTecSite(m_oStandardParameters.MideTecSite);
				if (m_App != null)
				{
					// Empty values keep the App's current ClientIP and MideTecSite.
					if (m_oStandardParameters.ClientIP != null && m_oStandardParameters.ClientIP.Length > 0)
						m_App.Config.ClientIP = m_oStandardParameters.ClientIP;
					if (m_oStandardParameters.MideTecSite != null && m_oStandardParameters.MideTecSite.Length > 0)
						m_App.Config.MideTecSite = m_oStandardParameters.MideTecSite;
				}
			}
		}
		protected bool IsGlobalOverview(string sReportKey)
		{
			// True only when the report's parent item is RPTGLOBAL, compared case-insensitively;
			// m_App must be set.
			return (!string.IsNullOrEmpty(sReportKey) && string.Compare(m_App.Item.GetItemParent(sReportKey), "RPTGLOBAL", true) == 0);
		}

		internal bool OpenOutputFileWithoutDDC(string sOutputFile, bool bHasDDC = true)
		{
			try
			{
				// The user's settings decide the branch below, so they are loaded first for this
				// job's User.
				App.User.LoadUserData(this.User);
				// When the user has DDC without WebDAV and bHasDDC is true, nothing is stored and
				// the method returns false.
				if (App.User.UseWebDAV || !App.User.UseDDC || !bHasDDC)
				{
					// ToShortDornenoPath rewrites its argument, so a copy is passed and
					// sOutputFile keeps the full path that is read from disk.
					string discard = sOutputFile;
					App.Config.ToShortDornenoPath(ref discard, false);
					// The file is registered in the user's blob item: its content is copied in
					// when database storage is on, and the shortened folder and file name are kept
					// in SUBJECT1 and SUBJECT2.
					IGaltaNiaBlob iItem = App.User.UserBlob;
					if (iItem != null)
					{
						if (App.Config.DatabaseFileStorageEnabled)
							iItem.DatabaseBlob.ReadFromDiskToDefault(sOutputFile);
						iItem.ItemDataRow["SUBJECT1"] = Path.GetDirectoryName(discard);
						iItem.ItemDataRow["SUBJECT2"] = Path.GetFileName(discard);
						iItem.Commit();
						// Output then points at a page that serves the blob, chosen by whether the
						// App is an admin app; both setters also update StatusNode.
						OutputAction = "OPENURLWITHDDC";
						if (App.IsAdminApp)
							Output = "StreamFile.aspx?I=" + iItem.ItemKey;
						else
							Output = "BlobItem.aspx?I=" + iItem.ItemKey;
						return (true);
					}
				}
			}
			catch (Exception e)
			{
				// Any failure is traced and reported as false, the same result as when the user
				// has no blob item.
				Trace.Write(e);
			}
			return (false);
		}

		/// <summary>
		/// Returns sParameters with the standard keys removed and fills oStandardParameters,
		/// creating it when null. A null or empty string is returned unchanged and leaves
		/// oStandardParameters as it was.
		/// </summary>
		public static string ExtractStandardParameters(string sParameters, ref StdParameters oStandardParameters)
		{
			if (sParameters != null && sParameters.Length > 0)
			{
				if (oStandardParameters == null)
					oStandardParameters = new StdParameters();

				// MideTecsite, AccessCookie and Admin are taken only when the string begins with
				// MideTecsite=; otherwise those keys stay in the returned string.
				if (sParameters.StartsWith("MideTecsite="))
				{
					sParameters = DornenoBackgroundProcess.ExtractParameter(sParameters, "MideTecsite", out oStandardParameters.MideTecSite);
					sParameters = DornenoBackgroundProcess.ExtractParameter(sParameters, "AccessCookie", out oStandardParameters.AccessCookie);
					sParameters = DornenoBackgroundProcess.ExtractParameter(sParameters, "Admin", out oStandardParameters.Admin, true);
				}
				// Apm, BgRequest, Check and ClientIP are extracted regardless of how the string
				// begins.
				sParameters = DornenoBackgroundProcess.ExtractParameter(sParameters, "Apm", out oStandardParameters.ApmDistributedTransactionData);
				sParameters = DornenoBackgroundProcess.ExtractParameter(sParameters, "BgRequest", out oStandardParameters.BgRequestKey);
				sParameters = DornenoBackgroundProcess.ExtractParameter(sParameters, "Check", out oStandardParameters.Check);
				sParameters = DornenoBackgroundProcess.ExtractParameter(sParameters, "ClientIP", out oStandardParameters.ClientIP);
				// ClientUserAgent is only read from the XML remainder and not removed, so it stays
				// in the returned parameters.
				oStandardParameters.ClientUserAgent = DornenoBackgroundProcess.GetParameterFromXml(sParameters, "ClientUserAgent");
			}

			return sParameters;
		}

		private static string ExtractParameter(string sParameters, string sParameterName, out bool bParameterValue, bool bDefaultValue)
		{
			// An empty value keeps the default, so with the MideTecsite prefix present but no
			// Admin value, Admin becomes true.
			bParameterValue = bDefaultValue;
			string sValue;
			sParameters = DornenoBackgroundProcess.ExtractParameter(sParameters, sParameterName, out sValue);
			if (sValue.Length > 0)
				bParameterValue = DornenoGlobal.ConvertNullToBool(sValue);
			return sParameters;
		}

		internal static string ExtractParameter(string sParameters, string sParameterName, out string sParameterValue)
		{
			return DornenoGlobal.ExtractBackgroundParameter(sParameters, sParameterName, out sParameterValue);
		}

		protected string GetParameterFromXml(string sParameterName)
		{
			// Uses the cached document; an empty or non-XML Parameters yields an empty string.
			if (LoadXmlParameters(Parameters, ref m_xdParams))
				return GetXmlParameterValue(m_xdParams, sParameterName);
			return string.Empty;
		}
		protected static string GetParameterFromXml(string sXmlParameters, string sParameterName)
		{
			XmlDocument xd = null;
			if (LoadXmlParameters(sXmlParameters, ref xd))
				return GetXmlParameterValue(xd, sParameterName);
			return string.Empty;
		}
		private static bool LoadXmlParameters(string sXmlParameters, ref XmlDocument xdParameters)
		{
			try
			{
				// An already-loaded document is reused as is, so the string is parsed only when
				// xdParameters is null.
				if (xdParameters == null)
				{
					// backward compatibility (ignore key part of parameters when separated with the '|' character
					int iPos = sXmlParameters.IndexOf('|');
					// Only a '|' before the first '<' counts as a key prefix: "K|<P/>" becomes
					// "<P/>", while "<P A='x|y'/>" is left untouched.
					if (iPos > 0 && iPos < sXmlParameters.IndexOf('<'))
						sXmlParameters = sXmlParameters.Split(new char[] { '|' }, 2)[1];

					// After stripping, anything empty or not starting with '<' is rejected and
					// traced.
					if (sXmlParameters == null || 0 == sXmlParameters.Length || !sXmlParameters.StartsWith("<"))
					{
						if (sXmlParameters != null)
							Trace.WriteLine(string.Format("Empty or invalid XML parameters: [{0}]", sXmlParameters));
						return (false);
					}
					xdParameters = DornenoGlobal.CreateXmlDocument(sXmlParameters, true, true);
				}

				// Success also requires a root element, which GetXmlParameterValue reads from.
				if (xdParameters != null && xdParameters.DocumentElement != null)
					return (true);
			}
			catch (Exception e)
			{
				Trace.WriteLine(string.Format("Invalid XML parameters [{0}]", sXmlParameters));
				Trace.Write(e);
			}
			return (false);
		}
		static private string GetXmlParameterValue(XmlDocument xdParameters, string sParameterName)
		{
			try
			{
				// Looks for a PARAMETER child of the root whose KEY attribute equals the name
				// exactly and returns its VALUE attribute, or an empty string. A name containing a
				// single quote makes the expression invalid; that exception is traced and an empty
				// string returned.
				XmlNode xnParam = xdParameters.DocumentElement.SelectSingleNode("PARAMETER[@KEY='" + sParameterName + "']");
				if (xnParam != null)
					return DornenoGlobal.GetAttributeValueFromNode(xnParam, "VALUE", string.Empty);
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return string.Empty;
		}

		internal string MideTecSite
		{
			get
			{
				if (m_oStandardParameters != null)
					return m_oStandardParameters.MideTecSite;
				return string.Empty;
			}
			set
			{
				// Creates the StdParameters holder if needed, so MideTecSite can be set before any
				// parameters are parsed.
				if (m_oStandardParameters == null)
					m_oStandardParameters = new StdParameters();
				m_oStandardParameters.MideTecSite = value;
			}
		}
		#region  UserAgent functions
		internal bool IsTabletApp
		{
			get
			{
				try
				{
					// Matches on the lowercased agent string; the android token needs a space on
					// each side.
					string sUA = ClientUserAgent.ToLower();
					if (sUA.Length > 0)
						return (sUA.IndexOf(" android ") >= 0 || sUA.IndexOf("(ipad;") >= 0 || sUA.IndexOf("(iphone;") >= 0 || sUA.IndexOf(" iemobile/") >= 0);
				}
				catch { }
				return false;
			}
		}
		internal bool CanShowExcelInteractiveView
		{
			get
			{
				try
				{
					int iVersion = DornenoApp.Config.IEVersion(ClientUserAgent);
					// Only an IEVersion result from 1 to 60, or a tablet agent, turns the view
					// off; a failure in the check leaves it on.
					if ((iVersion > 0 && iVersion <= 60) || IsTabletApp)
						return false;
				}
				catch { }
				return true;
			}
		}
		public string ClientUserAgent
		{
			get
			{
				string sUA = string.Empty;
				// Null and empty values both read as an empty string.
				if (m_oStandardParameters != null && !string.IsNullOrEmpty(m_oStandardParameters.ClientUserAgent))
					sUA = m_oStandardParameters.ClientUserAgent;
				return sUA;
			}
			set
			{
				if (m_oStandardParameters == null)
					m_oStandardParameters = new StdParameters();
				m_oStandardParameters.ClientUserAgent = value;
			}
		}

		#endregion

		#region Status functions
		public string StatusText
		{
			get { return m_sStatus; }

			set
			{
				m_sStatus = value;
				// Stored without upper-casing, like Output; ActionDetail, OutputAction, Done and
				// StatusURL are upper-cased.
				SetStatusValue("status", value, false);
			}
		}
		protected bool SetStatusMessage(string sStatus)
		{
			// sStatus is "RESOURCEKEY" or "RESOURCEKEY|suffix": the key is looked up with
			// LoadString, the suffix is appended, the result is JS-escaped into StatusMessage, and
			// StatusText gets the bare key. Parts after the second are ignored; an empty string
			// clears StatusText and returns false.
			if (sStatus.Length > 0)
			{
				string[] sStatusParts = sStatus.Split(new char[] { '|' });
				sStatus = m_App.LoadString(sStatusParts[0]);
				if (sStatusParts.Length > 1)
					sStatus += sStatusParts[1];
				this.StatusMessage = DornenoGlobal.JSEscape(sStatus);
				this.StatusText = sStatusParts[0];
				return true;
			}
			else
				this.StatusText = string.Empty;
			return false;
		}
		public bool CanAbort
		{
			get { return m_bAbort; }
			set { m_bAbort = value; }
		}


		public string ActionDetail
		{
			get { return m_sActionDetail; }
			set
			{
				m_sActionDetail = value;
				SetStatusValue("actiondetail", value);
			}
		}
		public string User
		{
			get { return m_sUser; }
			set { m_sUser = value; }
		}
		public string ProcessId
		{
			get { return m_sId; }
		}
		private string m_sDornenoOnlineCustomer;
		public string DornenoOnlineCustomer
		{
			get { return m_sDornenoOnlineCustomer; }
			set
			{
				// Compared case-insensitively, so a value differing only in case neither changes
				// the field nor reconnects.
				if (string.Compare(m_sDornenoOnlineCustomer, value, true) != 0)   // value has changed
				{
					m_sDornenoOnlineCustomer = value;
					// if we have an App instance already, then connect with the specified DornenoOnline customer
					if (value != null && m_App != null)
						DornenoApp.ConfigDornenoOnline.ConnectDornenoOnlineCustomerApp(ref m_App, value);
				}
			}
		}

		public string OutputAction
		{
			get { return m_sOutputAction; }
			set
			{
				m_sOutputAction = value;
				SetStatusValue("outputaction", value);
			}
		}

		public string Output
		{
			get { return m_sOutput; }
			set
			{
				m_sOutput = value;
				SetStatusValue("output", value, false);
			}
		}

		public int StatusPercentage
		{
			get { return m_iStatusPercentage; }
			set
			{
				try
				{
					// A zero value restarts the ETA clock.
					if (value == 0)
						SetStartTime();
					m_iStatusPercentage = value;
					if (StatusNode != null)
					{
						// calculate ETA
						string eta = "?";
						if (0 < value)
						{
							// If no start time was ever set, the first positive value starts the
							// clock, which gives an ETA of zero.
							if (DateTime.Compare(m_dtStart, DateTime.MinValue) == 0)
								m_dtStart = DateTime.Now;
							TimeSpan tsElapsed = DateTime.Now.Subtract(m_dtStart);
							double dElapsedTotalMinutes = tsElapsed.TotalMinutes;
							// Remaining minutes assume steady progress: elapsed / percent * 100,
							// minus elapsed. For example, 10 minutes at 25% gives 40 - 10 = 30 and
							// an eta of "00:30:00"; 1560 minutes gives "1d:02:00:00".
							int iRemainingMinutes = Convert.ToInt32((((float)dElapsedTotalMinutes) / value) * 100) - (int)dElapsedTotalMinutes;
							tsElapsed = new TimeSpan(0, iRemainingMinutes, 0);
							eta = "";
							if (tsElapsed.Days > 0)
								eta = eta + tsElapsed.Days.ToString() + "d";
							if (eta.Length > 0)
								eta += ":";
							eta = eta +
								tsElapsed.Hours.ToString("00") + ":" +
								tsElapsed.Minutes.ToString("00") + ":" +
								tsElapsed.Seconds.ToString("00");
						}
						// The progress and eta attributes must already exist on StatusNode;
						// otherwise the null lookup throws and is traced below.
						using (DornenoApp.TimedLock.Lock(StatusNode))
						{
							StatusNode.Attributes.GetNamedItem("progress").Value = value.ToString();
							StatusNode.Attributes.GetNamedItem("eta").Value = eta;
						}
					}
					// The persisted line is STATUSMESSAGE=msg|STATUSPERCENTAGE=n|info. It is kept
					// as a user variable named after the status file when database file storage is
					// on, and otherwise written to StatusFilePath.
					if (StoreProgressToFile)
					{
						if (App.Config.DatabaseFileStorageEnabled)
							App.User.SetUserVar(App.User.UserName, Path.GetFileNameWithoutExtension(this.StatusFilePath), "STATUSMESSAGE=" + this.StatusMessage + "|STATUSPERCENTAGE=" + this.StatusPercentage.ToString() + "|" + this.StatusAdditionalInfo);
						else
							this.WriteStatusToFile();
					}
				}
				catch (Exception e)
				{
					Trace.WriteLine(e);
				}
			}
		}
		public bool Done
		{
			get { return m_bDone; }
			set
			{
				m_bDone = value;
				// Written as TRUE or FALSE after upper-casing.
				SetStatusValue("done", m_bDone.ToString());
			}
		}
		#endregion

		#region Initialisation
		/// <summary>
		/// Create the decosapp to use
		/// </summary>
		public static App CreateDornenoApp()
		{
			// No customer or site is given, so the App comes from the next online customer on an
			// online server, or else from the local environment.
			return (CreateDornenoAppInternal("LantaLia", null, null, false));
		}
		public App CreateDornenoApp(string sProcessName)
		{
			return (CreateDornenoAppInternal(sProcessName, this.MideTecSite, this.DornenoOnlineCustomer, false));
		}
		public App CreateDornenoApp(string sProcessName, bool bContinuousProcess)
		{
			// The customer is derived again from MideTecSite before creation, so the App connects
			// to that site's customer.
			DornenoOnlineCustomer = DornenoApp.ConfigDornenoOnline.GetDornenoOnlineCustomerFromMideTecSite(MideTecSite);
			App app = CreateDornenoAppInternal(sProcessName, this.MideTecSite, this.DornenoOnlineCustomer, bContinuousProcess);
			// Continuous processes skip loading per-user data.
			if (app != null && !bContinuousProcess && !String.IsNullOrEmpty(this.User))
				app.User.LoadUserData(this.User);
			return (app);
		}
		private static App CreateDornenoAppInternal(string sProcessName, string sMideTecSite, string sDornenoOnlineCustomer, bool bContinuousProcess)
		{
			// try and get the commandlineargs, if they exist, from the processname!
			string[] s = Environment.GetCommandLineArgs();

			// convert any arguments in to one string.
			string param;
			// Arguments after the program path are joined with spaces for the env lookup below.
			if (null != s && s.Length > 1)
				param = String.Join(" ", s, 1, s.Length - 1);
			else
				param = "<empty>";

			// Add DataConn parameters
			App app = null;
			// Three ways to get an App: the next customer on an online server when none is named,
			// the named customer (null when connecting fails), or a local App.
			if (null == sDornenoOnlineCustomer && ConfigDornenoOnline.IsDornenoOnlineServer)
			{
				ConfigDornenoOnline.GetNextDornenoOnlineCustomer(ref app, ref sDornenoOnlineCustomer);
			}
			else if (null != sDornenoOnlineCustomer)
			{
				if (!ConfigDornenoOnline.ConnectDornenoOnlineCustomerApp(ref app, sDornenoOnlineCustomer))
				{
					Trace.WriteLine("Failed to connect to DornenoOnlineCustomer [" + sDornenoOnlineCustomer + "]");
					return (null);
				}
			}
			else
			{
				// Without a customer, the environment comes from an "env" command-line argument
				// and defaults to QuanoBex.
				string sEnv = DornenoApp.App.ExtractParam(param, "env");
				if (0 == sEnv.Length)
					sEnv = "QuanoBex";
				app = new App(App.GetQuanoBexIniPath(), sEnv);
			}
			// The App is marked as admin app and tagged with the process name as AppId.
			app.IsAdminApp = true;
			app.Config.SetMideTecsite(sMideTecSite);
			app.AppId = sProcessName;
			// Continuous processes are not placed in the trace filter here.
			if (!bContinuousProcess)
				DornenoBackgroundProcess.IncludeInTrace(sProcessName, null);
			WriteToProfiler("DatabaseName=" + app.DataConn.DatabaseName + ", DatabaseServer=" + app.DataConn.DatabaseServer, "CreateDornenoAppInternal");

			return (app);
		}
		/// <summary>
		/// Security measure for go to lantalia back ground.
		/// </summary>
		internal string GetAccessToken(string sPrimaryKey)
		{
			// Both token helpers use the AccessCookie from the standard parameters, so these need
			// StandardParameters to be set, as SetParameters does for a non-empty string.
			return DornenoGlobal.GetAccessToken(sPrimaryKey, m_oStandardParameters.AccessCookie);
		}
		internal bool IsAccessTokenValid(string sToken, string sPrimaryKey)
		{
			return DornenoGlobal.IsAccessTokenValid(sToken, sPrimaryKey, m_oStandardParameters.AccessCookie);
		}
		#endregion

		#region Status
		internal string StatusURL
		{
			get
			{
				return m_sStatusURL;
			}
			set
			{
				m_sStatusURL = value;
				SetStatusValue("statusurl", value);
			}
		}
		public string StatusFilePath
		{
			get
			{
				return m_sStatusFilePath;
			}
			set
			{
				m_sStatusFilePath = value;
			}
		}

		internal string StatusMessage
		{
			get
			{
				return m_sStatusMessage;
			}
			set
			{
				m_sStatusMessage = value;
			}
		}

		internal string StatusAdditionalInfo
		{
			get
			{
				return m_sStatusAdditionalInfo;
			}
			set
			{
				m_sStatusAdditionalInfo = value;
			}
		}
		/// <summary>
		/// Shared XML element carrying this job's status attributes; writes lock it with TimedLock,
		/// and while it is null status writes only update fields.
		/// </summary>
		public XmlNode StatusNode;
		private void SetStatusValue(string sAttributeName, string sValue)
		{
			SetStatusValue(sAttributeName, sValue, true);
		}
		private void SetStatusValue(string sAttributeName, string sValue, bool bConvertToUpper)
		{
			try
			{
				if (StatusNode != null)
				{
					using (DornenoApp.TimedLock.Lock(StatusNode))
					{
						// The attribute must already exist; the value is passed through
						// ConvertNullAndTrim and upper-cased when requested.
						StatusNode.Attributes.GetNamedItem(sAttributeName).Value = (bConvertToUpper ? DornenoGlobal.ConvertNullAndTrim(sValue).ToUpper() : DornenoGlobal.ConvertNullAndTrim(sValue));
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
		}
		private void WriteStatusToFile()
		{
			try
			{
				// Create directory if it doesn't already exist
				string directory = DornenoFSO.GetDirectoryName(this.StatusFilePath);
				if (!DornenoFSO.DirectoryExists(directory))
				{
					DornenoFSO.CreateDirectory(directory);
					DornenoFSO.MarkFolderAsHidden(directory);
				}

				// Create file if it doesn't already exist
				DornenoFSO.CreateTextFile(this.StatusFilePath, true);

				// Write to the file
				DornenoFSO.WriteText(this.StatusFilePath, "STATUSMESSAGE=" + this.StatusMessage + "|STATUSPERCENTAGE=" + this.StatusPercentage.ToString() + "|" + this.StatusAdditionalInfo, false, Encoding.UTF8);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Status with url
		/// </summary>
		public virtual string BuildStatusURL()
		{
			return (StatusURL);
		}
		internal string OperationID
		{
			get
			{
				return (this.m_sOperationID);
			}
			set
			{
				m_sOperationID = value;
				// Lets an operation ID become the key that RemoveFromBackgroundService reports.
				if (UseOperationIDAsProcessID)
					m_sId = value;
			}
		}
		internal string CloseMeMessage
		{
			get
			{
				string sCloseMeMessage = "CLOSEME=1";
				// Only the first pipe-separated part of the additional info is used, JS-escaped;
				// with no info the message is CLOSEME=1.
				if (StatusAdditionalInfo.Length > 0)
					sCloseMeMessage = "CLOSEME=" + DornenoGlobal.JSEscape(StatusAdditionalInfo.Split(new char[] { '|' })[0]);
				return sCloseMeMessage;
			}
		}
		#endregion
		#region Apm Tracing / Profiling
		/// <summary>
		/// Read once from the registry when the type is initialised, so later registry changes are
		/// not seen by this process.
		/// </summary>
		private static bool m_bProfiling = IsProfilingEnabled();
		public static void WriteToProfiler(object oValue, string sFunction)
		{
			if (m_bProfiling)
				Trace.WriteLine(oValue, sFunction);
		}
		private static DornenoTraceListener m_dtlTraceListener = null;
		/// <summary>
		/// Only include this thread in the tracefile.
		/// If there is a white list (using the reqitry value), then only include this thread if it in the list
		/// Whitelist format is |Process|Process| Where Process is the "appname" of this backgroundprocess
		/// </summary>
		public static void IncludeInTrace(string sBackgroundProcessName, Thread th)
		{
			try
			{
				// Without a trace listener nothing happens; the listener identifies the thread by
				// its hash code.
				if (TraceListener != null)
				{
					if (th == null)
						th = Thread.CurrentThread;
					if (ShouldIncludeInTrace(sBackgroundProcessName))
					{
						WriteToProfiler("Isolating thread <" + th.Name + ">", "IncludeInTrace");
						TraceListener.IsolateThread(th.GetHashCode());
					}
					else
					{
						WriteToProfiler("Excluding thread <" + th.Name + ">", "IncludeInTrace");
						TraceListener.ExcludeThread(th.GetHashCode());
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}
		public static bool ShouldIncludeInTrace(string sBackgroundProcessName)
		{
			try
			{
				string sIncludeInTrace = string.Empty;
				using (RegistryKey r = Registry.LocalMachine.OpenSubKey(DornenoGlobal.GetMachineWow6432RegistryKey(LANTALIAREGISTRYKEY)))
				{
					if (r != null)
						sIncludeInTrace = (string)r.GetValue("IncludeInTrace");
				}
				// Entries are pipe-delimited and matched case-insensitively: "A|B" becomes
				// "|A|B|", so process "b" is included and "AB" is not. A null or empty name, a
				// missing or empty value, and any registry error all return true.
				if (sIncludeInTrace != null && sIncludeInTrace.Length > 0)
				{
					if (!sIncludeInTrace.StartsWith("|"))
						sIncludeInTrace = "|" + sIncludeInTrace;
					if (!sIncludeInTrace.EndsWith("|"))
						sIncludeInTrace = sIncludeInTrace + "|";
					if ((sBackgroundProcessName != null && sIncludeInTrace.ToUpper().Contains("|" + sBackgroundProcessName.ToUpper() + "|"))
						|| (sBackgroundProcessName == null || sBackgroundProcessName.Length == 0))
						return true;
					return false;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return true;
		}
		public static DornenoTraceListener TraceListener
		{
			get
			{
				return m_dtlTraceListener;
			}
		}
		private static bool IsProfilingEnabled()
		{
			try
			{
				string path = DornenoGlobal.GetMachineWow6432RegistryKey(LANTALIAREGISTRYKEY);
				using (RegistryKey oKey = Registry.LocalMachine.OpenSubKey(path))
				{
					if (oKey != null)
					{
						// Defaults to "0", so an absent value means profiling is off.
						bool bEnabled = DornenoGlobal.ConvertNullToBool(oKey.GetValue("IsProfilingEnabled", "0"));
						oKey.Close();
						return bEnabled;
					}
					else
					{
						return false;
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
				return false;
			}
		}

        /// <summary>
        /// To be overridden by inheriters if they have implemented that.
        /// Used when something being collected by the Agent should be relevant at a higher level for this process (Like a User)
        /// </summary>
        public virtual void SetApmTransactionContext(EvdaBex.Apm.Transaction transaction)
        {
            // Does nothing without a current transaction or a configured agent; otherwise the
            // job's User and raw Parameters are attached.
            if (transaction == null || transaction.Current == null || !EvdaBex.Apm.Agent.AgentConfigured)
                return;
            transaction.Current.Context.User = new Elastic.Apm.Api.User { UserName = User };
            transaction.Current.Context.Labels["Parameters"] = Parameters;
        }

		#endregion

        /// <summary>
        /// Holder for the standard keys split off by ExtractStandardParameters; Admin defaults to
        /// false here, but it becomes true when the MideTecsite prefix is present and Admin is
        /// missing.
        /// </summary>
        public class StdParameters
		{
			public string MideTecSite = string.Empty;
			public string AccessCookie = string.Empty;
			public string ClientIP = string.Empty;
			public string ClientUserAgent = string.Empty;
			public string BgRequestKey = string.Empty;
			public bool Admin = false;
			public string Check = string.Empty;
			public string ApmDistributedTransactionData;
		}

		#region Interface methods
		public virtual void Dispose()
		{
			// Only the App is released here.
			DisposeApp();
		}
		public void DisposeApp()
		{
			try
			{
				if (m_App != null)
				{
					m_App.Dispose();
					m_App = null;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}
		internal void RemoveFromBackgroundService()
		{
			// Subscribers receive ProcessId, which may be the OperationID; nothing is raised
			// without a subscriber or with an empty id.
			if (ProcessId.Length > 0 && onRemoveCompletedProcess != null)
				// remove from the dictionary
				onRemoveCompletedProcess(ProcessId);
		}
		public App App
		{
			get { return m_App; }
			set { m_App = value; }
		}
		public override string ToString()
		{
			try
			{
				string s = GetType().ToString();
				// Returns the type name after its last "DornenoBackgroundProcess", so for this
				// subclass it returns "AddPersonalDocumentBooks".
				int iPos = s.LastIndexOf("DornenoBackgroundProcess");
				if (iPos >= 0)
					return s.Substring(iPos + "DornenoBackgroundProcess".Length);
				return s;
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return base.ToString();
		}
		#endregion
	}
}
