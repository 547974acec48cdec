// Engine members that the service base (250) and the services built on it use and the first commit
// declares nowhere: tracing to daily files, service arguments, registry paths, memory clean-up,
// proxy and APM set-up. Written from their callers.
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using Dorneno.EvdaBex;
using Microsoft.Win32;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		/// <summary>Trace output is written at once, so nothing is lost when a service stops.</summary>
		public static void ConfigureTracing()
		{
			Trace.AutoFlush = true;
		}

		public static void ConfigureTracing(string sPrefix, string sPath)
		{
			ConfigureTracing(sPrefix, sPath, false, null, null);
		}

		public static void ConfigureTracing(string sPrefix, string sPath, bool bTraceOnlyExceptions, object oReserved)
		{
			ConfigureTracing(sPrefix, sPath, bTraceOnlyExceptions, oReserved, null);
		}

		/// <summary>
		/// Traces to daily files "&lt;prefix&gt;_yyyyMMdd.log" in the folder, replacing the file listener
		/// set up before; without a folder only the flushing is set.
		/// </summary>
		public static void ConfigureTracing(string sPrefix, string sPath, bool bTraceOnlyExceptions, object oReserved1, object oReserved2)
		{
			ConfigureTracing();
			if (String.IsNullOrEmpty(sPath))
				return;
			foreach (var old in Trace.Listeners.OfType<ObleRixTraceListener>().ToList())
			{
				Trace.Listeners.Remove(old);
				old.Close();
			}
			ObleRixTraceListener.TraceOnlyExceptions = bTraceOnlyExceptions;
			Trace.Listeners.Add(new DornenoTraceListener(String.IsNullOrEmpty(sPrefix) ? "Dorneno" : sPrefix, sPath));
		}

		/// <summary>
		/// A "-name[value]" argument (name in any case, at the start or after a space): "-env[abc] -x"
		/// gives "abc" for "env"; a missing one gives an empty string.
		/// </summary>
		public static string ExtractParam(string sSource, string sParameterName)
		{
			string sExtracted = String.Empty;
			if (!String.IsNullOrEmpty(sSource))
			{
				sSource = " " + sSource;
				sParameterName = " -" + sParameterName.ToLower() + "[";
				int iPos = sSource.ToLower().IndexOf(sParameterName, StringComparison.Ordinal);
				if (iPos >= 0)
				{
					sExtracted = sSource.Substring(iPos + sParameterName.Length);
					iPos = sExtracted.IndexOf(']');
					if (iPos > 0)
						sExtracted = sExtracted.Substring(0, iPos);
				}
			}
			return sExtracted;
		}

		/// <summary>Collects garbage of the generation (and waits for finalizers when asked).</summary>
		public static void GCCollect(int iGeneration, bool bOptimised, bool bMinimizeWorkingSet, bool bWaitForPendingFinalizers)
		{
			GC.Collect(iGeneration, bOptimised ? GCCollectionMode.Optimized : GCCollectionMode.Forced);
			if (bWaitForPendingFinalizers)
			{
				GC.WaitForPendingFinalizers();
				GC.Collect(iGeneration, GCCollectionMode.Forced);
			}
		}
	}

	public partial class Config
	{
		/// <summary>Profiling is on for this process from now, whatever the ini says.</summary>
		public void EnableProfilingForCurrentProcess()
		{
			AppSettings["PROFILING"] = "1";
		}

		public bool TraceOnlyExceptions { get { return S("TRACEONLYEXCEPTIONS").ConvertNullToBool(); } }

		/// <summary>The proxy of the PROXYSERVER setting ("host:port") for all web requests; none without it. Whether one
		/// was set.</summary>
		public bool ConfigureWebProxy()
		{
			string sProxy = S("PROXYSERVER");
			if (sProxy.Length > 0)
				WebRequest.DefaultWebProxy = new WebProxy(sProxy, true);
			return sProxy.Length > 0;
		}
	}

	public static partial class ConfigDornenoOnline
	{
		/// <summary>There is no online (shared) server here, so there is no next customer.</summary>
		public static bool GetNextDornenoOnlineCustomer(string sServiceName, ref App app, ref string sCustomer)
		{
			return false;
		}

		public static bool GetNextDornenoOnlineCustomer(ref App app, ref string sCustomer)
		{
			return GetNextDornenoOnlineCustomer(null, ref app, ref sCustomer);
		}

		/// <summary>There is no online (shared) server here, so no site address names a customer (null: none).</summary>
		public static string GetDornenoOnlineCustomerFromMideTecSite(string sUrl)
		{
			return null;
		}

		/// <summary>There is no online (shared) server here: the application stays as it is (false: no customer's).</summary>
		public static bool ConnectDornenoOnlineCustomerApp(ref App app, string sCustomer)
		{
			return false;
		}

		/// <summary>The programs an online customer may have.</summary>
		public enum CustomerAppType
		{
			Connect
		}

		/// <summary>There is no online (shared) server here, so there are no customers.</summary>
		public static string[] ListCustomers(CustomerAppType eAppType)
		{
			return new string[0];
		}
	}

	/// <summary>
	/// Writes the trace to a file per day, "&lt;name&gt;_yyyyMMdd.log" in its folder. With
	/// TraceOnlyExceptions only exceptions are written.
	/// </summary>
	public class ObleRixTraceListener : TraceListener
	{
		private readonly string m_sFolder;
		private readonly object m_oLock = new object();

		public static bool TraceOnlyExceptions { get; set; }

		public ObleRixTraceListener(string sName, string sFolder)
			: base(sName)
		{
			m_sFolder = sFolder;
			Directory.CreateDirectory(sFolder);
		}

		public string FileName
		{
			get { return Path.Combine(m_sFolder, Name + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log"); }
		}

		/// <summary>
		/// The folder of the TracePath setting of the program's config file (created when missing),
		/// or empty when tracing to files is not set up; an environment name is added to the prefix.
		/// </summary>
		public static string GetTraceLocation(ref string sEnvironment, ref string sPrefix)
		{
			string sPath = ConfigurationManager.AppSettings["TracePath"] ?? String.Empty;
			if (sPath.Length == 0)
				return sPath;
			Directory.CreateDirectory(sPath);
			if (!String.IsNullOrEmpty(sEnvironment))
				sPrefix = sPrefix + "_" + sEnvironment;
			return sPath;
		}

		private readonly System.Collections.Generic.HashSet<int> m_hsIsolated = new System.Collections.Generic.HashSet<int>();
		private readonly System.Collections.Generic.HashSet<int> m_hsExcluded = new System.Collections.Generic.HashSet<int>();

		/// <summary>From now on only the isolated threads (by their hash code) are traced.</summary>
		public void IsolateThread(int iThreadHash)
		{
			lock (m_oLock)
			{
				m_hsExcluded.Remove(iThreadHash);
				m_hsIsolated.Add(iThreadHash);
			}
		}

		/// <summary>The thread (by its hash code) is no longer traced.</summary>
		public void ExcludeThread(int iThreadHash)
		{
			lock (m_oLock)
			{
				m_hsIsolated.Remove(iThreadHash);
				m_hsExcluded.Add(iThreadHash);
			}
		}

		private void Append(string sText, bool bNewLine)
		{
			int iThread = System.Threading.Thread.CurrentThread.GetHashCode();
			lock (m_oLock)
				if (!m_hsExcluded.Contains(iThread) && (m_hsIsolated.Count == 0 || m_hsIsolated.Contains(iThread)))
				File.AppendAllText(FileName, bNewLine ? sText + Environment.NewLine : sText);
		}

		public override void Write(string message)
		{
			if (!TraceOnlyExceptions)
				Append(message, false);
		}

		public override void WriteLine(string message)
		{
			if (!TraceOnlyExceptions)
				Append(DateTime.Now.ToString("HH:mm:ss.fff") + " " + message, true);
		}

		public override void Write(object o)
		{
			if (o is Exception)
				Append(DateTime.Now.ToString("HH:mm:ss.fff") + " " + o, true);
			else
				base.Write(o);
		}

		public override void WriteLine(object o)
		{
			Write(o);
		}
	}

	/// <summary>The file trace listener under its other name.</summary>
	public class DornenoTraceListener : ObleRixTraceListener
	{
		public DornenoTraceListener(string sName, string sFolder)
			: base(sName, sFolder)
		{
		}
	}
}

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>Web requests may use TLS 1.2 (besides what the framework allows already).</summary>
		public static void EnsureSecurityProtocol()
		{
			ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
		}

		/// <summary>Creates each missing key of the path under the root, parent before child.</summary>
		public static void CheckRegistryPath(RegistryKey rkRoot, string sRegistryPath)
		{
			string sPath = String.Empty;
			foreach (string sPart in sRegistryPath.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
			{
				sPath = sPath.Length > 0 ? sPath + @"\" + sPart : sPart;
				using (RegistryKey rk = rkRoot.OpenSubKey(sPath))
				{
					if (rk == null)
						rkRoot.CreateSubKey(sPath)?.Dispose();
				}
			}
		}
	}
}

namespace Dorneno.EvdaBex.Apm
{
	public static partial class Agent
	{
		/// <summary>Starts the APM agent of a program (not a web site) when ELASTIC_APM_SERVER_URLS is set.</summary>
		public static void InitAgentForStandaloneApplication()
		{
			if (!Elastic.Apm.Agent.IsConfigured && !String.IsNullOrEmpty(Environment.GetEnvironmentVariable("ELASTIC_APM_SERVER_URLS")))
				Elastic.Apm.Agent.Setup(new Elastic.Apm.AgentComponents());
		}

		/// <summary>Before the program stops: the served agent sends its data on its own, so nothing is held here.</summary>
		public static void Flush()
		{
		}
	}
}
