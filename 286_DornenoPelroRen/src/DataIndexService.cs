using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Timers;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Threading;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

namespace Dorneno.PelroRen
{
	/// <summary>
	/// Runs the DocRootCrawler loop on its own thread. The process exits once that loop returns.
	/// </summary>
	public class DataIndexService : System.ServiceProcess.ServiceBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DocRootCrawler m_drc;
		private System.Threading.Thread m_trd=null;
		private System.Timers.Timer m_tTimer;
		private static string m_sArgs = string.Empty;
		private bool m_bStopping;

		public DataIndexService()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		// The main entry point for the process
		static void Main(string[] args)
		{
			DornenoGlobal.ExitApplicationIfRunningForDaemonSet();

			if (args != null && args.Length > 0)
			{
				// Kept static because OnStart reads the environment from these joined arguments,
				// not from its own parameter. As a service, they come from the ImagePath that the
				// installer extends.
				m_sArgs = string.Join (" ", args);
			}
			else
			{
				m_sArgs = "<empty>";
			}

			if (DornenoGlobal.RunningAsConsoleApp())
			{
				// Reindexing options are parsed only in console mode. As a service, Current keeps
				// its defaults, so Reindexing is false.
				ReindexingMode.ParseCommandLine (args);
				DataIndexService dir = new DataIndexService();
				dir.OnStart (args);
				// Checked every 2.5 s. Outside reindexing this is always true, and the process
				// ends through the timer handler's Environment.Exit.
				while (dir.ShouldContinue)
				{
					System.Threading.Thread.Sleep (2500);
				}
				dir.OnStop();
			}
			else
			{
				// Load all services in this process
				System.ServiceProcess.ServiceBase[] ServicesToRun;
				ServicesToRun = new System.ServiceProcess.ServiceBase[] { new DataIndexService () };
				System.ServiceProcess.ServiceBase.Run(ServicesToRun);
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// DataIndexService
			// 
			this.components = new System.ComponentModel.Container();
			this.ServiceName  = "Dorneno Document Index Service";
		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Set things in motion so your service can do its work.
		/// </summary>
		protected override void OnStart(string[] args)
		{
			try
			{
				string sEnv = App.ExtractParam (m_sArgs, "env");

				if (ReindexingMode.Current.Reindexing)
				{
					// Configure the tracing
					App.ConfigureTracing ("PelroRen.Reindex", DornenoGlobal.BaseDirectory);
				}
				else
				{
					// Configure the tracing
					App.ConfigureTracing();
					string sAreaName = "DataIndex";
					string sTraceFullPath = DornenoTraceListener.GetTraceLocation (ref sEnv, ref sAreaName);

					if (sTraceFullPath.Length > 0)
					{
						// Write tracing to a single file
						App.ConfigureTracing (sAreaName, sTraceFullPath);

						// Write event log entry, so that we know how to find out the tracing location
						try
						{
							// Cannot simply write sTraceFullPath, because we must use the same naming algo as writing the fulltext start/end messages
							EventLog.WriteEntry ("Dorneno Document Fulltext Service for Files [" + sEnv + "] started. Tracing to: " + sTraceFullPath);
						}
						catch
						{ }
					}
				}

				// Timer must be initialized prior to starting the DocRootCrawler
				m_tTimer = new System.Timers.Timer(10000d);
				m_tTimer.Elapsed += new ElapsedEventHandler(m_tTimer_Elapsed);
				// Fires once, 10 s after start. The handler then blocks until the crawler thread
				// ends.
				m_tTimer.AutoReset = false;
				m_tTimer.Start ();

				Trace.WriteLine ("Starting threads");
				m_drc = new DocRootCrawler (sEnv);
				m_trd = new System.Threading.Thread(new ThreadStart(m_drc.StartLoop));
				// Lower priority for the Thread causing: "Not enough storage is available to complete this operation"
				// Unable to create event handler, timer or registry notification."
				// See: https://support.microsoft.com/en-us/help/824195/description-of-the-performance-improvement-in-the-timerqueue-timer-complete-and-registrywaitcompleted-callback-functions-that-are-available-in-windows-vista-and-in-windows-server-2008
				// This also prevents high memory consumption and blocking of other applications when starting at a high volume
				m_trd.Priority = System.Threading.ThreadPriority.BelowNormal;
				// The thread is a foreground thread, since IsBackground is not set, so it keeps
				// the process alive.
				m_trd.Start();
				Trace.WriteLine ("Threads started");
			}
			catch (Exception e)
			{
				// The exception is rethrown after logging, so a failed startup is reported as
				// such.
				EventLog.WriteEntry (e.Message + "\r\n" + e.StackTrace, EventLogEntryType.Error);
				throw;
			}
		}

		private void m_tTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// If startup failed before the thread was created, nothing happens here.
			if (m_trd != null && m_drc != null)
			{
				m_trd?.Join ();

				// Set by OnStop, so a regular stop neither calls OnStop a second time nor forces
				// the process to exit.
				if (!m_bStopping)
				{
					OnStop();
					Environment.Exit (0);
				}
			}
		}

		/// <summary>
		/// Stop this service.
		/// </summary>
		protected override void OnStop()
		{
			Trace.WriteLine ("Stopping ...");

			try
			{
				m_bStopping = true;
				m_drc.StopLoop ();
				m_trd = null;

				if (m_tTimer != null && m_tTimer.Enabled)
				{
					m_tTimer.Stop ();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine ("Exception caught : " + e.Message, "OnStop");
			}
		}

		public bool ShouldContinue
		{
			get
			{
				// Example: Until 22:00 gives true at 21:59 and false from 22:00 on.
				return !ReindexingMode.Current.Reindexing || DateTime.Compare (DateTime.Now, ReindexingMode.Current.Until) < 0;
			}
		}
	}

	/// <summary>
	/// ReindexingMode contains the parameters used to reindexing the Join documents. In this mode, the index will be rebuild until a specific time.
	/// Note: will switch to reindexingmode when the /r parameter is used on the commandline. The service can also be ran from the command prompt.
	/// </summary>
	public class ReindexingMode
	{
		#region Static variables and methods

		private static ReindexingMode m_riCurrent;

		/// <summary>
		/// Every call resets Current to defaults. A value switch sets a flag, and the next
		/// non-switch argument is consumed as its value. Non-switch arguments with no flag pending
		/// are ignored.
		/// </summary>
		public static void ParseCommandLine (string[] args)
		{
			m_riCurrent = GetDefaultReindexingMode();
			if (args == null || args.Length == 0) return;
			bool bUntilFollows = false;
			bool bExtensionsFollow = false;
			bool bLwsFollows = false;
			bool bLweFollows = false;
			bool bBooksFollow = false;

			foreach (string sArg in args) 
			{
				switch (sArg.ToLower())
				{
					case "/r":
					case "/reindex":
						Current.Reindexing = true;
						break;

					case "/f":
					case "/force":
						Current.Force = true;
						break;

					case "/u":
					case "/until":
						bUntilFollows = true;
						break;

					case "/e":
					case "/extensions":
						bExtensionsFollow = true;
						break;

					case "/lws":
					case "/lastwritetimestart":
						bLwsFollows = true;
						break;

					case "/lwe":
					case "/lastwritetimeend":
						bLweFollows = true;
						break;

					case "/th":
					case "/thumbnails":
						Current.CreateThumbnails = true;
						break;

					case "/books":
					case "/b":
						bBooksFollow = true;
						break;

					default:
						if (bUntilFollows)
						{
							Current.Until = ParseUntilArg (sArg);
							bUntilFollows = false;
						}
						if (bExtensionsFollow)
						{
							Current.Extensions = ParseExtensionsArg (sArg);
							bExtensionsFollow = false;
						}
						if (bLwsFollows)
						{
							Current.LastWriteTimeStart = ParseDateTimeArg (sArg, DateTime.MinValue);
							bLwsFollows = false;
						}
						if (bLweFollows)
						{
							Current.LastWriteTimeEnd = ParseDateTimeArg (sArg, DateTime.MaxValue);
							bLweFollows = false;
						}
						if (bBooksFollow)
						{
							Current.BookItemKeys = ParseBooksArg (sArg);
							bBooksFollow = false;
						}
						break;
				}
			}
			// Without /r, every other option such as /f or /th is discarded.
			if (!Current.Reindexing)
			{
				// parsing parameters is useless, they are only used for 'reindexing'
				m_riCurrent = GetDefaultReindexingMode();
			}
		}

		private static ReindexingMode GetDefaultReindexingMode()
		{
			// BookItemKeys stays null unless /b is given. NewSince keeps DateTime.MinValue.
			return new ReindexingMode
				       {
					       Reindexing = false,
					       Extensions = new List<string>(),
					       Force = false,
					       LastWriteTimeEnd = DateTime.MaxValue,
					       LastWriteTimeStart = DateTime.MinValue,
					       Until = DateTime.MaxValue,
					       CreateThumbnails = false
				       };
		}

		private static DateTime ParseDateTimeArg (string arg, DateTime dtDefault)
		{
			// Only an 8-character value is accepted, and six zeros are appended as the time part.
			// Any other length gives the default, which leaves that end of the range open.
			if (String.IsNullOrEmpty (arg) || arg.Length != 8) return dtDefault;
			return DornenoGlobal.TimestampToDate (arg + "000000");
		}

		private static List<string> ParseExtensionsArg (string arg)
		{
			List<string> sList = new List<string>();
			string[] arrExtensions = arg.Split(new Char[] { ';' });
			foreach (string sExt in arrExtensions)
			{
				// Example: "PDF;.docx" gives ".pdf" and ".docx". An empty segment gives ".".
				sList.Add ("." + sExt.ToLower().TrimStart(".".ToCharArray()));
			}
			return sList;
		}

        private static List<string> ParseBooksArg(string arg)
        {
            List<string> itemkeyList = new List<string>();
            string[] arrKeys = arg.Split(new Char[] { ';' });
            foreach (string key in arrKeys)
            {
				// previously escaped!
				string s_key = key.Trim('\'');
				// a book key must be 32 characters, hexadecimal
				if (s_key.Length == 32 && DornenoGlobal.IsHexaDecimal(s_key)) itemkeyList.Add (s_key);
            }
            return itemkeyList;
        }

		/// <summary>
		/// Converts command line arguments to a timestamp. Possible forms are
		/// HH and HH:mm
		/// </summary>
		/// <param name="arg"></param>
		/// <returns></returns>
		private static DateTime ParseUntilArg(string arg)
		{
			// Format 22 or 22:52
			string[] arrTime = arg.Split(new Char[] { ':' });
			int nHour = DornenoGlobal.ConvertNullToInt32(arrTime[0]);
			
            int nMinutes = 0;
			if (arrTime.Length == 2) nMinutes = DornenoGlobal.ConvertNullToInt32(arrTime[1]);

			// The hour must be 0–23 and the minutes 0–59, otherwise the DateTime constructor
			// throws.
			DateTime dtToday = DateTime.Today;
			DateTime dtUntil = new DateTime(dtToday.Year, dtToday.Month, dtToday.Day, nHour, nMinutes, 0);
			// Example: at 23:10, "22" means 22:00 tomorrow, while "23:30" means 23:30 today.
			if (dtUntil < DateTime.Now) dtUntil = dtUntil.AddDays(1);

			return dtUntil;
		}

		public static ReindexingMode Current
		{
			get 
			{
				// Lazily created so service mode gets defaults without ParseCommandLine ever being
				// called.
				if (m_riCurrent == null)
				{
					m_riCurrent = GetDefaultReindexingMode();
				}
				return m_riCurrent; 
			}
		}

		#endregion

		public bool Reindexing { get; set; }
		public bool Force { get; set; }
		public DateTime Until { get; set; }
		public List<string> Extensions { get; set; }
		public List<string> BookItemKeys {get; set; }
		public bool CreateThumbnails { get; set; }
		public DateTime LastWriteTimeStart { get; set; } = DateTime.MinValue;
		public DateTime LastWriteTimeEnd { get; set; } = DateTime.MaxValue;
		public DateTime NewSince { get; internal set; } = DateTime.MinValue;
	}
}
