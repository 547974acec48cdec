// The service host of the background services (LantaLia), which no file held: written from its callers, 223's
// BackgroundServiceCall (the remoting object that the web parts reach at BACKGROUNDSERVICEURL) and 460's jobs.
// It opens the engine as every Dorneno service does (250's BaseD5Service), serves BackgroundServiceCall, runs a call's
// one-shot job (a DornenoBackgroundProcess of that name) on a thread of its own with its status node in
// BackgroundServiceCall.xdStatus (the newest job first, as 011's bulk action reads it; a job waiting for the running one of its kind), keeps each scheduled continuous process of 460 running in its worker (AldeRix.exe),
// serves the health probes (460's HealthServer) and runs the on-demand scan queue (460's OnDemandScanQueue).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Xml;
using Microsoft.Win32;
using Dorneno.BackgroundServices;
using Dorneno.BackgroundServices.ContinuousBackgroundServices;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.ServiceBase;

namespace Dorneno.BagTools
{
	public class BaseService : BaseD5Service
	{
		private static BaseService m_oService;
		private static readonly string[] STATUSATTRIBUTES = { "id", "name", "username", "status", "actiondetail", "outputaction", "output", "progress", "eta", "done", "call", "parameters" };

		private readonly Dictionary<string, DornenoBackgroundProcess> m_dicProcesses = new Dictionary<string, DornenoBackgroundProcess>();
		private readonly Dictionary<string, DornenoContinuousBackgroundProcess> m_dicContinuous = new Dictionary<string, DornenoContinuousBackgroundProcess>(StringComparer.OrdinalIgnoreCase);
		private Dictionary<string, Type> m_dicJobTypes;
		/// <summary>One lock a job kind: its calls are queued, as the PDF conversions (401) need, which share their print
		/// queue folders and take a PDF still being written there for a failed one.</summary>
		private readonly Dictionary<string, object> m_dicJobKindLocks = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		private TcpChannel m_oChannel;

		protected override string ShortServiceName { get { return "LantaLia"; } }
		protected override string LongServiceName { get { return "Dorneno JOIN Background Service"; } }
		protected override int WorkInterval { get { return 10; } }

		/// <summary>The engine the service opened (null before it started).</summary>
		public static App App
		{
			get { return m_oService == null ? null : m_oService.DornenoApp; }
		}

		protected override void OnStart(string[] args)
		{
			m_oService = this;
			CommandLineArguments = args;
			BackgroundServiceCall.xdStatus = new XmlDocument();
			BackgroundServiceCall.xdStatus.LoadXml("<root runningProcesses=\"0\" />");
			BgRequest.OnCallReceived += OnCallReceived;
			BackgroundServiceCall.onRemoveCompletedProcess += RemoveProcess;
			BackgroundServiceCall.onRestartContinuousProcess += RestartContinuousProcess;
			BackgroundServiceCall.onToggleEnableContinuousProcess += ToggleEnableContinuousProcess;
			base.OnStart(args);
			if (DornenoApp != null)
			{
				RegisterChannel(DornenoApp.Config.BackgroundServiceUrl);
				// The probes of the service (460's HealthServer, on HEALTHAPIPORT): a port in use is only traced.
				new HealthServer(DornenoApp).StartHealthServer();
				// The worker of the scan page processor's on-demand scan passes (SPROCESSONDEMAND).
				OnDemandScanQueue.Initialize();
			}
		}

		protected override void OnStop()
		{
			lock (m_dicContinuous)
			{
				foreach (var dcbp in m_dicContinuous.Values)
				{
					dcbp.BackgroundServiceIsStopping = true;
					dcbp.OnServiceStop();
				}
			}
			OnDemandScanQueue.Terminate();
			if (m_oChannel != null)
				ChannelServices.UnregisterChannel(m_oChannel);
			base.OnStop();
		}

		/// <summary>Serves BackgroundServiceCall at the port and name of the URL (tcp://host:port/name).</summary>
		private void RegisterChannel(string sUrl)
		{
			try
			{
				if (string.IsNullOrEmpty(sUrl))
				{
					Trace.WriteLine("BACKGROUNDSERVICEURL is not set: the background service takes no calls.");
					return;
				}
				var uri = new Uri(sUrl);
				m_oChannel = new TcpChannel(uri.Port);
				ChannelServices.RegisterChannel(m_oChannel, false);
				RemotingConfiguration.RegisterWellKnownServiceType(typeof(BackgroundServiceCall), uri.AbsolutePath.Trim('/'), WellKnownObjectMode.SingleCall);
				Trace.WriteLine("Background service listening on port " + uri.Port);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		/// <summary>Keeps every scheduled continuous process running: one not running is started again once its interval
		/// has elapsed (its worker then runs a round).</summary>
		protected override void Process(App app)
		{
			DornenoContinuousBackgroundProcess.ConvertScheduledContinuousProcessesRegistryValue(app);
			lock (m_dicContinuous)
			{
				if (m_dicContinuous.Count == 0)
				{
					foreach (Type t in typeof(DornenoContinuousBackgroundProcess).Assembly.GetTypes()
						.Where(t => !t.IsAbstract && typeof(DornenoContinuousBackgroundProcess).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null))
					{
						try
						{
							var dcbp = (DornenoContinuousBackgroundProcess)Activator.CreateInstance(t);
							dcbp.AdminSection = App.ExtractParam(m_sArgs, "env");
							dcbp.BaseServiceCommandLineArguments = m_sArgs;
							m_dicContinuous[dcbp.GetName()] = dcbp;
						}
						catch (Exception ex)
						{
							Trace.WriteLine(ex);
						}
					}
				}
				foreach (var dcbp in m_dicContinuous.Values)
				{
					if (dcbp.Disabled || dcbp.Running || !dcbp.IsScheduled(app) || (dcbp.HasStarted && (!dcbp.Done || !dcbp.IntervalElapsed)))
						continue;
					try
					{
						if (!dcbp.HasStarted)
							dcbp.Initialize();
						if (!dcbp.CanAddService)
							continue;
						var th = new Thread(dcbp.Start) { IsBackground = true, Name = dcbp.GetName() };
						dcbp.ProcessThread = th;
						th.Start();
					}
					catch (Exception ex)
					{
						Trace.WriteLine(ex);
					}
				}
			}
		}

		/// <summary>A call of the web client: runs the one-shot job of that name (BACKGROUNDSERVICE_&lt;call&gt; or the
		/// call itself), or, with the action KILL, aborts the job whose id the parameters name.</summary>
		private void OnCallReceived(string sCall, string sAction, string sParameters, string sUserName, bool bQueued)
		{
			if (string.Compare(sAction, "KILL", true) == 0)
			{
				var oStd = new DornenoBackgroundProcess.StdParameters();
				string sId = DornenoBackgroundProcess.ExtractStandardParameters(sParameters, ref oStd).Trim('|');
				lock (m_dicProcesses)
				{
					if (m_dicProcesses.TryGetValue(sId, out DornenoBackgroundProcess dbpKill) && dbpKill.CanAbort)
						dbpKill.ProcessState = DornenoBackgroundProcess.BackgroundProcessState.AbortProcess;
				}
				return;
			}
			Type t = JobType(sCall);
			if (t == null)
			{
				Trace.WriteLine("No background process for call " + sCall, "WARNING");
				return;
			}
			var dbp = (DornenoBackgroundProcess)Activator.CreateInstance(t);
			dbp.User = sUserName;
			dbp.SetParameters(sParameters);
			// The job loads its user and names its status file (and, for some, its id) for the client.
			dbp.BuildStatusURL();
			XmlNode xn;
			using (TimedLock.Lock(BackgroundServiceCall.xdStatus))
			{
				XmlDocument xd = BackgroundServiceCall.xdStatus;
				xn = xd.CreateElement("process");
				foreach (string sAttribute in STATUSATTRIBUTES)
					xn.Attributes.Append(xd.CreateAttribute(sAttribute));
				xn.Attributes["id"].Value = dbp.ProcessId;
				xn.Attributes["name"].Value = dbp.GetName();
				xn.Attributes["username"].Value = sUserName ?? string.Empty;
				xn.Attributes["call"].Value = sCall;
				xn.Attributes["parameters"].Value = dbp.Parameters ?? string.Empty;
				xd.DocumentElement.PrependChild(xn);
				SetRunningProcesses(xd);
			}
			dbp.StatusNode = xn;
			dbp.ActionDetail = sAction;
			dbp.onRemoveCompletedProcess += sId => RemoveProcess(sId);
			lock (m_dicProcesses)
				m_dicProcesses[dbp.ProcessId] = dbp;
			object oKindLock;
			lock (m_dicJobKindLocks)
				if (!m_dicJobKindLocks.TryGetValue(dbp.GetName(), out oKindLock))
					m_dicJobKindLocks[dbp.GetName()] = oKindLock = new object();
			dbp.ProcessThread = new Thread(() => { lock (oKindLock) dbp.Work(); }) { IsBackground = true, Name = dbp.GetName() };
			dbp.ProcessThread.Start();
		}

		private Type JobType(string sCall)
		{
			lock (m_dicProcesses)
			{
				if (m_dicJobTypes == null)
				{
					m_dicJobTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
					foreach (Type t in typeof(DornenoBackgroundProcess).Assembly.GetTypes()
						.Where(t => !t.IsAbstract && typeof(DornenoBackgroundProcess).IsAssignableFrom(t) && !typeof(DornenoContinuousBackgroundProcess).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null))
					{
						try
						{
							using (var dbp = (DornenoBackgroundProcess)Activator.CreateInstance(t))
								m_dicJobTypes[dbp.GetName()] = t;
							// Callers also name a job by its class name after "BackgroundProcess" (CustomButtonImages, MailRequest).
							const string sPrefix = "BackgroundProcess";
							int iPrefix = t.Name.IndexOf(sPrefix, StringComparison.Ordinal);
							string sClassName = iPrefix < 0 ? string.Empty : t.Name.Substring(iPrefix + sPrefix.Length);
							if (sClassName.Length > 0 && !m_dicJobTypes.ContainsKey(sClassName))
								m_dicJobTypes[sClassName] = t;
						}
						catch (Exception ex)
						{
							Trace.WriteLine(ex);
						}
					}
				}
				Type tJob;
				if (m_dicJobTypes.TryGetValue(sCall, out tJob) || m_dicJobTypes.TryGetValue("BACKGROUNDSERVICE_" + sCall, out tJob))
					return tJob;
				return null;
			}
		}

		private bool RemoveProcess(string sProcessID)
		{
			lock (m_dicProcesses)
				m_dicProcesses.Remove(sProcessID);
			using (TimedLock.Lock(BackgroundServiceCall.xdStatus))
			{
				XmlDocument xd = BackgroundServiceCall.xdStatus;
				foreach (XmlNode xn in xd.DocumentElement.ChildNodes)
				{
					if (xn.Attributes["id"].Value == sProcessID)
					{
						xd.DocumentElement.RemoveChild(xn);
						SetRunningProcesses(xd);
						return true;
					}
				}
			}
			return false;
		}

		private static void SetRunningProcesses(XmlDocument xd)
		{
			((XmlElement)xd.DocumentElement).SetAttribute("runningProcesses", xd.DocumentElement.ChildNodes.Count.ToString());
		}

		private bool RestartContinuousProcess(string sId)
		{
			DornenoContinuousBackgroundProcess dcbp = ContinuousProcess(sId);
			if (dcbp == null)
				return false;
			dcbp.OnServiceStop();
			dcbp.LastRun = DateTime.MinValue;
			return true;
		}

		private bool ToggleEnableContinuousProcess(string sId)
		{
			DornenoContinuousBackgroundProcess dcbp = ContinuousProcess(sId);
			if (dcbp == null)
				return false;
			dcbp.Disabled = !dcbp.Disabled;
			if (dcbp.Disabled)
				dcbp.OnServiceStop();
			return true;
		}

		private static DornenoContinuousBackgroundProcess ContinuousProcess(string sId)
		{
			if (m_oService == null || sId == null)
				return null;
			lock (m_oService.m_dicContinuous)
			{
				m_oService.m_dicContinuous.TryGetValue(sId, out DornenoContinuousBackgroundProcess dcbp);
				return dcbp;
			}
		}

		/// <summary>The continuous processes of the service: &lt;root&gt; with a PROCESS per process (ACTIVE, with its last
		/// and next round, while its worker runs).</summary>
		public static string GetContinuousBackgroundProcStatus()
		{
			var xd = new XmlDocument();
			xd.LoadXml("<root />");
			if (m_oService != null)
			{
				lock (m_oService.m_dicContinuous)
				{
					foreach (var dcbp in m_oService.m_dicContinuous.Values)
					{
						XmlNode xn = dcbp.GetStatus(xd, dcbp.Running);
						if (xn != null)
							xd.DocumentElement.AppendChild(xn);
					}
				}
			}
			return xd.OuterXml;
		}

		/// <summary>Turns tracing of a process on or off: its name in the service's IncludeInTrace list.</summary>
		public static void ToggleTracingForProcess(string sId)
		{
			try
			{
				string sKey = DornenoGlobal.GetMachineWow6432RegistryKey(@"SOFTWARE\Dorneno\LantaLia");
				using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(sKey))
				{
					var names = DornenoGlobal.ConvertNullAndTrim(rk.GetValue("IncludeInTrace")).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
					int i = names.FindIndex(s => string.Compare(s, sId, true) == 0);
					if (i >= 0)
						names.RemoveAt(i);
					else
						names.Add(sId.ToUpper());
					rk.SetValue("IncludeInTrace", string.Join("|", names));
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		/// <summary>The status that the worker of a continuous process last wrote, as XML.</summary>
		public static string GetRemoteContinuousProcessXml(string sProcessName)
		{
			DornenoContinuousBackgroundProcess dcbp = ContinuousProcess(sProcessName);
			XmlNode xn = dcbp == null ? null : dcbp.GetStatusFromDb();
			return xn == null ? string.Empty : xn.OuterXml;
		}
	}
}
