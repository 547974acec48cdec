/*
 * Runs a Windows service, or a console host, that connects to the database through an App and
 * calls the derived class's Process method on a background thread. OnStart sets up tracing, builds
 * the App and starts either a polling loop or a single run, chosen by NoPolling. The loop logs
 * each change in database connection state and sleeps WorkInterval seconds between cycles. OnStop
 * sets the shared quit flag that both the loop and OnConsoleStart watch. Per-customer helpers
 * track which customer the App is bound to and when each customer was last processed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Win32;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

namespace Dorneno.ServiceBase
{
	/// <summary>
	/// Base class for Dorneno services
	/// </summary>
	public abstract class BaseD5Service : System.ServiceProcess.ServiceBase
	{
		/// <summary>
		/// Disposed in Dispose(true).
		/// </summary>
		private Container components = null; /* Required designer variable. */
		/// <summary>
		/// Static, so it is shared by every service instance; CommandLineArguments must set it
		/// before OnStart reads the "env" parameter from it.
		/// </summary>
		protected static string m_sArgs = string.Empty;
		/// <summary>
		/// Set by OnStart when a trace location is found, and cleared again when the configuration
		/// asks for exceptions only.
		/// </summary>
		private static bool m_bTracingEnabled = false;
		private static bool m_bIsProfiling = false;

		private App m_App = null;              /* High level dorneno connection. */
		private Thread m_tWatch = null;        /* The service watch thread. */
		/// <summary>
		/// Written by OnStop and the Stopping setter, and polled by WatchLoop, ProcessOnce and
		/// OnConsoleStart.
		/// </summary>
		private bool m_bQuit = false;          /* Should we stop? */
		private bool m_bSharedDornenoOnlineService;
		private string m_sFirstDornenoOnlineCustomer;
		private string m_sDornenoOnlineCustomer;
		/// <summary>
		/// Created on first use by CheckDornenoOnlineNeedsProcessing; keyed by customer name.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, DateTime> m_dicDornenoOnlineLastProcessed;
		private bool m_bNoPolling = false;
		/// <summary>
		/// Lets WatchLoop and DatabaseConnectionDown log only the transitions between down and
		/// restored, not every failed check.
		/// </summary>
		private bool m_bDatabaseConnectionDown = false;

		[DllImport("kernel32.dll")]
		private static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);

		protected abstract void Process(App app);

		protected abstract string ShortServiceName	{ get;	}
		protected abstract string LongServiceName	{ get;	}
		protected abstract int WorkInterval			{ get;	}

		public BaseD5Service()
		{
			/* This call is required by the Windows.Forms Designer. */
			InitializeComponent();
		}

		/// <summary>
		/// Runs from the base constructor, so the derived LongServiceName getter runs before the
		/// derived constructor body; the name is cut to its first 80 characters.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			string tmp = LongServiceName;
			if(tmp.Length > 80)
				tmp = tmp.Substring(0, 80);
			this.ServiceName = tmp;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (this.components != null))
				this.components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lets the service run in a console: it starts normally, then blocks, checking the quit
		/// flag every 2.5 seconds, until something sets Stopping.
		/// </summary>
		public void OnConsoleStart(string[] args)
		{
			OnStart(args);
			while(!Stopping)
				System.Threading.Thread.Sleep(2500);
		}
		
		protected override void OnStart(string[] args)
		{
			try
			{
				App.ConfigureTracing();
				Dorneno.EvdaBex.Apm.Agent.InitAgentForStandaloneApplication();
				string traceFileNamePrefix = ShortServiceName;
				string velviViaAppId = App.ExtractParam(m_sArgs, "env");
				DornenoGlobal.EnsureSecurityProtocol();

				this.m_bSharedDornenoOnlineService = ConfigDornenoOnline.IsDornenoOnlineServer && velviViaAppId.Length == 0;

				// May change both the app id and the file prefix through ref; an empty path leaves
				// tracing disabled.
				string sTracePath = DornenoTraceListener.GetTraceLocation(ref velviViaAppId, ref traceFileNamePrefix);
				if (sTracePath.Length > 0)
				{
					App.ConfigureTracing(traceFileNamePrefix, sTracePath, false, null, null);
					try
					{
						EventLog.WriteEntry(LongServiceName + " [" + velviViaAppId + "] started. Tracing to: " + sTracePath);
					}
					catch { }
					m_bTracingEnabled = true;
				}

				Trace.WriteLine("Connecting to database... args: " + m_sArgs);
				if (SharedDornenoOnlineService)
				{
					this.GetNextDornenoOnlineCustomer();
				}
				else
				{
					m_App = new App(App.GetQuanoBexIniPath(), velviViaAppId);
					if (DornenoGlobal.ConvertNullToBool(this.GetRegistrySetting("Profiling")))
					{
						m_App.Config.EnableProfilingForCurrentProcess();
					}
				}

				// When the connection fails, the error is only logged, and the worker thread still
				// starts below.
				if (m_App.DataConn.DatabaseConnectionError)
				{
					Trace.WriteLine("Could not connect to database");
					Trace.WriteLine("Connection error: " + m_App.DataConn.DatabaseConnectionErrorMessage);
				}
				else
				{
					m_bIsProfiling = m_App.Config.IsProfiling;
					if (m_bIsProfiling)
					{
						Trace.WriteLine("Connection OK - profiling enabled.");
					}
					else
					{
						Trace.WriteLine("Connection OK");
					}

					// Hands filtering to the listener: TracingEnabled then reads false, while
					// exceptions are still written.
					if (m_bTracingEnabled && m_App.Config.TraceOnlyExceptions)
					{
						m_bTracingEnabled = false;
						ObleRixTraceListener.TraceOnlyExceptions = true;
					}
				}
				m_App.Config.ConfigureWebProxy();

				Trace.WriteLine("Starting thread");
				// NoPolling must be set before OnStart, because it chooses the thread body once:
				// one Process call, or the repeating WatchLoop.
				this.m_tWatch = new Thread(this.NoPolling ? new ThreadStart(this.ProcessOnce) : new ThreadStart(this.WatchLoop));
				this.m_tWatch.Start();
			}
			catch(Exception e)
			{
				// Any startup failure goes to the event log, because the trace listener may not be
				// configured yet.
				EventLog.WriteEntry(e.Message + "\r\n" + e.StackTrace,
					EventLogEntryType.Error);
			}
		}

		/// <summary>
		/// Reads a value from the machine key for this service, under the path given by
		/// GetMachineWow6432RegistryKey. It returns null inside a container, when the key is
		/// missing or on any exception. It returns an empty string when the key exists but the
		/// value does not.
		/// </summary>
		private string GetRegistrySetting(string sSetting)
		{
			try
			{
				if (DornenoGlobal.RunningInContainer())
				{
					// Running in a container, ignore all Dorneno registry settings
					return null;
				}

				string service = "Software\\Dorneno\\" + ShortServiceName;
				string regpath = DornenoGlobal.GetMachineWow6432RegistryKey(service);
				DornenoGlobal.CheckRegistryPath(Registry.LocalMachine, regpath);
				using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(regpath))
				{
					if (regKey != null)
					{
						return regKey.GetValue(sSetting, "").ToString();
					}
				}
			}
			catch(Exception exception)
			{
				Trace.WriteLine(exception);
			}
			return null;
		}

		protected override void OnStop()
		{
			this.m_bQuit = true;
			if (this.m_tWatch != null)
			{
				// Waits at most four rounds of 500 ms, about two seconds, for the thread to notice
				// the quit flag before aborting it.
				for (int i = 0; i < 4 && this.m_tWatch.IsAlive; i++)
				{
					Thread.Sleep(500);
				}
				if (this.m_tWatch.IsAlive)
				{
					this.m_tWatch.Abort();
				}
				this.m_tWatch = null;
			}

			Dorneno.EvdaBex.Apm.Agent.Flush();

			Trace.WriteLine("Service stopped");
			Trace.Flush();
		}
		
		/// <summary>
		/// Each cycle checks the connection, then opens it, runs Process and closes it. Errors
		/// inside one cycle are logged and the loop carries on. An error outside them ends the
		/// thread.
		/// </summary>
		private void WatchLoop()
		{
			m_bDatabaseConnectionDown = false;
			try 
			{
				while (!m_bQuit) 
				{
					this.GetNextDornenoOnlineCustomer();
					if(m_App.DataConn.ValidConnection())
					{
						try 
						{
							if (m_bDatabaseConnectionDown)
							{
								m_bDatabaseConnectionDown = false;
								Trace.WriteLine("Database connection restored");
							}
							// App ids that start with "CONNECT-" are kept; every other id is
							// replaced by the short service name.
							if(!m_App.AppId.StartsWith("CONNECT-"))
								m_App.AppId = this.ShortServiceName;
							m_App.DataConn.OpenDatabaseConnection();
							m_App.DataConn.RemoveSession();
							Process(m_App);
							m_App.DataConn.CloseDatabaseConnection();
						} 
						catch(Exception exception) 
						{
							Trace.WriteLine(exception);
						}
					}
					else
					{
						if (!m_bDatabaseConnectionDown)
						{
							m_bDatabaseConnectionDown = true;
							Trace.WriteLine("Database connection went down");
						}
					}

					// Sleeps in one-second steps so that a stop is noticed within about a second;
					// for example, a WorkInterval of 60 gives up to 60 checks of the quit flag.
					for (int i = 0; i < WorkInterval && !m_bQuit; ++i) 
						Thread.Sleep(1000);

					App.GCCollect(0, true, true, true);
				}
			} 
			catch (Exception exception) 
			{
				Trace.WriteLine(exception);
			}
		}

		private void ProcessOnce() 
		{
			try 
			{
				if (!m_bQuit)
					Process(m_App);
			} 
			catch (Exception exception) 
			{
				Trace.WriteLine(exception);
			}
		}

		public string[] CommandLineArguments
		{
			set
			{
				// Arguments are joined with single spaces; a null or empty array is stored as
				// "<empty>" and not as an empty string.
				if (value != null && value.Length > 0)
					m_sArgs = string.Join(" ", value);
				else
					m_sArgs = "<empty>";
			}
		}

		protected App DornenoApp
		{
			get { return m_App; }
			set { m_App = value; }
		}

		protected bool NoPolling
		{
			get { return m_bNoPolling; }
			set { m_bNoPolling = value; }
		}

		/// <summary>
		/// While the flag is set, each read checks the connection again and clears the flag once it
		/// is valid. If that check throws, the flag stays set.
		/// </summary>
		public bool DatabaseConnectionDown
		{
			get
			{
				if (m_bDatabaseConnectionDown)
				{
					try
					{
						if (m_App.DataConn.ValidConnection())
						{
							m_bDatabaseConnectionDown = false;
							Trace.WriteLine("Database connection restored");
						}
					}
					catch
					{
					}
				}
				return m_bDatabaseConnectionDown;
			}
		}

		protected bool Stopping
		{
			get { return m_bQuit; }
			set { m_bQuit = value; }
		}

		protected bool SharedDornenoOnlineService
		{
			get { return false; }
		}

		protected string DornenoOnlineCustomer
		{
			get { return m_sDornenoOnlineCustomer; }
			set
			{
				// The case-insensitive compare skips reconnecting when only the letter case
				// differs. The App is rebound only for a non-null name and an existing App.
				if (string.Compare(m_sDornenoOnlineCustomer, value, true) != 0)
				{
					m_sDornenoOnlineCustomer = value;
					if (value != null && m_App != null)
					{
						ConfigDornenoOnline.ConnectDornenoOnlineCustomerApp(ref m_App, value);
					}
				}
			}
		}

		protected string FirstDornenoOnlineCustomer
		{
			get { return m_sFirstDornenoOnlineCustomer; } 
		}

		protected bool GetNextDornenoOnlineCustomer()
		{
			bool bFound = false;
			if (this.SharedDornenoOnlineService)
			{
				string sNextCustomer = this.DornenoOnlineCustomer;
				bFound = ConfigDornenoOnline.GetNextDornenoOnlineCustomer(this.ServiceName, ref m_App, ref sNextCustomer);
				if(bFound)
				{
					// The first customer found while none is set is remembered as
					// FirstDornenoOnlineCustomer.
					if(this.DornenoOnlineCustomer == null)
					{
						this.m_sFirstDornenoOnlineCustomer = sNextCustomer;
					}
					this.DornenoOnlineCustomer = sNextCustomer;
					if (DornenoGlobal.ConvertNullToBool(this.GetRegistrySetting("Profiling")))
					{
						m_App.Config.EnableProfilingForCurrentProcess();
					}
				}
			}
			return bFound;
		}

		/// <summary>
		/// Returns true when no customer is set. A customer's first call records the time and
		/// returns true. A later call returns true only once the given number of seconds has
		/// passed, and then resets the timestamp. For example, with 300 and a last run 240 seconds
		/// ago, it returns false and keeps the old time.
		/// </summary>
		protected bool CheckDornenoOnlineNeedsProcessing(int iIntervalSeconds)
		{
			if (!String.IsNullOrEmpty(this.DornenoOnlineCustomer))
			{
				bool bNeedsProcessing = true;
				if(m_dicDornenoOnlineLastProcessed == null)
				{
					m_dicDornenoOnlineLastProcessed = new Dictionary<string, DateTime>();
				}
				DateTime processed;
				if(m_dicDornenoOnlineLastProcessed.TryGetValue(this.DornenoOnlineCustomer, out processed))
				{
					bNeedsProcessing = DateTime.Now.Subtract(processed).TotalSeconds >= iIntervalSeconds;
					if(bNeedsProcessing)
					{
						m_dicDornenoOnlineLastProcessed[this.DornenoOnlineCustomer] = DateTime.Now;
					}
				}
				else
				{
					m_dicDornenoOnlineLastProcessed.Add(this.DornenoOnlineCustomer, DateTime.Now);
				}
				return bNeedsProcessing;
			}
			return true;
		}

		public static bool TracingEnabled
		{
			get { return m_bTracingEnabled; }
		}

		public static bool IsProfiling
		{
			get { return m_bIsProfiling; }
		}
	}
}
