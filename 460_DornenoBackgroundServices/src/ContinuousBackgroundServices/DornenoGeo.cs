/*
 * Geocodes address items in the ITEM table into DECOSGEO records and, when BAG2 is enabled, keeps
 * the BAG object items up to date through the BAG client. Work runs a bounded number of
 * iterations; each calls BAG2Sync and CollectOneAddress, which pulls rows through
 * ItemStartProcessing and ItemDoneProcessing and resolves each address via LookupAddress. Items
 * are scanned in 4096 hexadecimal key buckets until one full pass completes; afterwards only items
 * in recently changed address books are queried. Bucket position, the address-book timestamp and
 * the full-scan flag persist through GetSetting/PutSetting so a later cycle resumes where this one
 * stopped. BAG sync queues object ids in m_BAGSyncQueries and sends them in batches of 50.
 */
namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Diagnostics;
	using System.Management;
	using System.Text;
	using System.Threading;
	using System.Runtime.InteropServices;
	using Microsoft.Win32;

	using Dorneno.Geo;
	using Dorneno.BAG;
	using Dorneno.DornenoApp;
	using Dorneno.BAG.Common;
	using Config = Dorneno.BAG.Common.Config;
	using Db = Dorneno.DornenoApp.Db;
	using Dorneno.EvdaBex;

	using global::BAG.Client;

	/// <summary>
	///  Summary description for DornenoGeo.
	/// </summary>
	public class DornenoGeo: DornenoContinuousBackgroundProcess
	{
		/// <summary>
		/// Registry path handed to the base class's GetServiceRegistryKey to form
		/// ServiceRegistryKey.
		/// </summary>
		private const string SERVICEREGISTRYKEY = "Software\\Dorneno\\DornenoGeoService";

		/// <summary>
		/// Number of item key buckets; bucket n covers keys whose leading three hex characters
		/// equal n, so 4096 buckets cover 000 to FFF.
		/// </summary>
		private const int MAXITEMKEYRANGE = 4096;
		private const int ITEMKEYRANGEDIGITS = 3;

		/// <summary>
		/// Columns selected for each address row; ItemStartProcessing appends G.NUMADDRESS from the
		/// DECOSGEO join.
		/// </summary>
		private const string ITEMFIELDLIST = "I.ITEM_KEY, I.IT_PARENT_KEY, I.ITEM_TIMESTAMP, I.MAILADDRESS, I.ZIPCODE, I.CITY, I.COUNTRY, I.TEXT3, I.TEXT4, I.TEXT5";
		/// <summary>
		/// Pause taken before querying the next bucket when the previous bucket produced no valid
		/// address.
		/// </summary>
		private const int EMPTYRANGESLEEPMS = 250;
		/// <summary>
		/// IDLESLEEPMS times IDLESLEEPCOUNT gives the 30 s idle wait in ItemKeyCond when no address
		/// book has changed; OnServiceStop also polls with it.
		/// </summary>
		private const int IDLESLEEPMS = 1000;
		private const int IDLESLEEPCOUNT = 30;

		/// <summary>
		/// Base iteration count for one Work call; IterationsPerCycle multiplies it by ten in some
		/// initial-scan cases.
		/// </summary>
		private const int ITERATIONSPERCYCLE = 120;

		// BAG2 sync.
		private const string BAG2SYNCITEMKEYRANGES = "BAG2SyncItemKeyRanges";
		/// <summary>
		/// BAG2Sync runs once the processing bucket has moved more than this many buckets away from
		/// the last synchronized bucket.
		/// </summary>
		private const int MINBAGSYNCRANGES = 32;
		/// <summary>
		/// Size of each request sent to FindUpdatedAsync, and the queue length
		/// SynchronizeBAGObjects must exceed before it sends without being told to flush.
		/// </summary>
		private const int BAGSYNCBATCHSIZE = 50;

		/// <summary>
		/// Current bucket; loaded clamped to 0..4096 and kept in 0..4095 by every modulo increment.
		/// </summary>
		private int m_iItemKeyRange;
		/// <summary>
		/// False during the initial bucket-by-bucket pass; once true, ItemKeyCond switches to
		/// changed-address-book queries.
		/// </summary>
		private bool m_bFullScanComplete;
	
		/// <summary>
		/// Only the explicit stop request; the ServiceShouldStop property also folds in MustQuit
		/// and IntervalElapsed.
		/// </summary>
		private bool m_bServiceShouldStop;
		/// <summary>
		/// Set when the database is unreachable; it ends Work's loop and makes Work stop the
		/// service.
		/// </summary>
		private bool m_bConnectionDown;

		/// <summary>
		/// Rows of the bucket or address-book query in progress, walked one at a time via
		/// m_iCurrentRow.
		/// </summary>
		private DataTable m_dtItems;
		private int m_iCurrentRow;

		/// <summary>
		/// Newest address-book ITEM_TIMESTAMP already handled; empty forces ItemKeyCond to restart
		/// a full scan.
		/// </summary>
		private string m_sMaxAddressBookTimestamp = string.Empty;
		/// <summary>
		/// Item key of the previous row, used so a second DECOSGEO row of the same item does not
		/// trigger the opposite-address lookup twice.
		/// </summary>
		private string m_sLastItemKeyProcessed = string.Empty;

		/// <summary>
		/// Accumulated waiting time in milliseconds; Work persists progress and collects garbage
		/// once it exceeds 10000.
		/// </summary>
		private int m_iSleepCount;
		/// <summary>
		/// Counts assembled addresses in the current bucket; zero makes ItemStartProcessing pause
		/// before the next query.
		/// </summary>
		private int m_iValidAddressesInRange;

		private DornenoGMap m_gmap;
		/// <summary>
		/// Rebuilt on every ProcessData read.
		/// </summary>
		private SortedDictionary<string, string> m_ProcessData;

		private int m_iAddressesFound;
		private int m_iAddressesNotFound;

		private Config m_cfg;

		/// <summary>
		/// True only when BAG2 is disabled and a GEOBAG table exists; enables the GEOBAG lookup in
		/// LookupAddress.
		/// </summary>
		private bool m_bUseGeoBAG;

		/// <summary>
		/// Lower and upper bucket of the key window BAGSyncItemKeyRangeSql builds; -1 means no
		/// window has been synchronized yet.
		/// </summary>
		private int m_iBAGSyncPrevItemKeyRange = -1;
		private int m_iBAGSyncItemKeyRange = -1;

		/// <summary>
		/// Pending BAG sync queries keyed by BAG id; non-null only when BAG2 was enabled at the
		/// first Work call, so it doubles as the BAG2-on flag.
		/// </summary>
		private Dictionary<long, BAGSyncItem> m_BAGSyncQueries;
		private BAG2Svc m_BAGSvc;

		/// <summary>
		/// Computed once per Work call; blocks BAG2Sync after a full sync so objects are
		/// synchronized at most once per about a day.
		/// </summary>
		private bool m_bBAG2SyncAlreadyCompletedToday;
		/// <summary>
		/// UTC timestamp taken at the start of Work and stored as the last run time when a full BAG
		/// sync completes during that call.
		/// </summary>
		private string m_sCurrentBAG2SyncRunTimestampUtc;

		protected override string ServiceRegistryKey => GetServiceRegistryKey(SERVICEREGISTRYKEY);

		/// <summary>
		/// The getter is true when stop was requested, DornenoGMap.MustQuit is set or the base
		/// interval elapsed; the setter stores only the request flag.
		/// </summary>
		private bool ServiceShouldStop
		{
			get
			{
				if(this.m_bServiceShouldStop || DornenoGMap.MustQuit || IntervalElapsed)
					return true;
				return false;
			}
			set
			{
				this.m_bServiceShouldStop = value;
			}
		}

		// BAG 2 sync data class
		private class BAGSyncItem
		{
			/// <summary>
			/// Item that represents the BAG object, needed to write sync results back after the
			/// query returns only the BAG id.
			/// </summary>
			public string ItemKey;
			public BAGSyncQuery SyncQuery;
		}

		public override string GetName()
		{
			return "CONTINUOUSBACKGROUNDSERVICE_DECOSGEO";
		}

		public override string DisplayName => "Geo Coordinates";

		/// <summary>
		/// Reports either the found/not-found counters after the full scan, or scan progress as a
		/// percentage of buckets during it.
		/// </summary>
		public override SortedDictionary<string, string> ProcessData
		{
			get
			{
				try
				{
					m_ProcessData = new SortedDictionary<string, string>();
					m_ProcessData.Add("GEO_FULLSCANCOMPLETE", m_bFullScanComplete ? "TRUE" : "FALSE");
					if(m_bFullScanComplete)
					{
						m_ProcessData.Add("GEO_ADDRESSESFOUND", m_iAddressesFound.ToString());
						m_ProcessData.Add("GEO_ADDRESSESNOTFOUND", m_iAddressesNotFound.ToString());
					}
					else
					{
						// Example: bucket 1024 gives 1024/4096 = 0.25, rounded to 3 digits and
						// times 100, shown as "25%".
						string s = (Math.Round((double)m_iItemKeyRange/(double)MAXITEMKEYRANGE, ITEMKEYRANGEDIGITS)*100.0).ToString() + "%";
						m_ProcessData.Add("GEO_ITEMKEYRANGE", s);
					}
					return m_ProcessData;
				}
				catch(Exception e)
				{
					Trace.Write(e);
					return null;
				}
			}
		}

		public DornenoGeo()
		{
			SetInterval();
		}

		/// <summary>
		/// Also called after each successful iteration in Work to restore the interval that
		/// Initialize or Work may have set to double.MaxValue.
		/// </summary>
		private void SetInterval()
		{
			//should never check for settings!!
			Interval = 480;
		}

		/// <summary>
		/// Sets CanAddService false and returns early when geo is unlicensed or disabled, or when
		/// neither BAG2 nor a DECOSGEO table is available.
		/// </summary>
		public override void Initialize()
		{
			if(!Application.Config.GeoBagLicensed)
			{
				Trace.WriteLine("Google Maps functionality is not licensed.");
				CanAddService = false;
				return;
			}
			if(!Application.Config.GMapIsEnabled)
			{
				Trace.WriteLine("Geo functionality is disabled.");
				CanAddService = false;
				return;
			}

			// Created before the DECOSGEO check because later methods use m_gmap for lookups and
			// item type conditions.
			m_gmap = new DornenoGMap(Application);

			bool bAllowed = false;
			// GEOBAG is only consulted when BAG2 is off; with BAG2 on, LookupAddress queries the
			// BAG client directly.
			m_bUseGeoBAG = !Application.Config.BAG2Enabled && Application.DataConn.TableExists("GEOBAG");
			if(Application.Config.BAG2Enabled)
				bAllowed = true;
			else if(Application.DataConn.TableExists("DECOSGEO"))
				bAllowed = Application.Config.GMapIsEnabled;

			if(!bAllowed)
			{
				Trace.WriteLine("Google Maps functionality is not enabled or DECOSGEO table doesn't exist.");
				Interval = double.MaxValue;
				CanAddService = false;
				return;
			}

			// The setting defaults to the current GoogleMapsQueryDelay, so a missing setting
			// leaves the delay unchanged.
			DornenoGMap.GoogleMapsQueryDelay = DornenoGlobal.ConvertNullToInt32(GetSetting("GoogleMapsDelay", DornenoGMap.GoogleMapsQueryDelay.ToString(), true, false));

			// A connection error here sets m_bConnectionDown, so Work's loop runs no iterations
			// and Work stops the service.
			if(Application.DataConn.DatabaseConnectionError)
			{
				Trace.WriteLine("Could not connect to database");
				Trace.WriteLine("Connection error: "+Application.DataConn.DatabaseConnectionErrorMessage);
				m_bConnectionDown = true;
				return;
			}
			else
			{
				Trace.WriteLine("Connection OK");
			}

			Application.WriteLinkVersion("DECOSGEO", "Dorneno Geo Coordinates Service", System.Reflection.Assembly.GetAssembly(typeof(DornenoApp.App)));
		}

		/// <summary>
		/// Disposing m_cfg takes precedence; only without it does the method wait for a running
		/// GEOBAG update in the worker process.
		/// </summary>
		public override void OnServiceStop()
		{
			ServiceShouldStop = true;

			if(m_cfg != null)
			{
				m_cfg.Dispose();
				m_cfg = null;
			}
			else if(HasStarted && BackgroundWorkerProcess != null)
			{
				DateTime dt;
				int progress;
				// A positive progress value means a GEOBAG update is running, so the stop waits up
				// to five seconds for the worker process to exit.
				Application.Config.GeoBAGUpdateInProgress(out dt, out progress);
				if(progress>0)
				{
					for(int i=0; i<5 && BackgroundWorkerProcess != null && !BackgroundWorkerProcess.HasExited; i++)
					{
						Thread.Sleep(IDLESLEEPMS);
					}
				}
			}
			
			base.OnServiceStop();
		}

		[DllImport("kernel32.dll")]
		private static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);

		/// <summary>
		/// One cycle: lazily builds the configuration, restores saved progress, runs up to
		/// IterationsPerCycle geocoding iterations, flushes BAG sync, saves progress and stops the
		/// service.
		/// </summary>
		public override void Work()
		{
			// some devices no longer accept TLS1.1 per May 10 2019. 
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

			// The configuration is built only once per instance; BAG2 mode creates the sync queue
			// and client, otherwise GEOBAG updates run asynchronously with progress reported to
			// OnGeoBAGUpdateProgress.
			if(m_cfg == null)
			{
				m_cfg = new Config(Application);
				if(Application.Config.BAG2Enabled)
				{
					m_BAGSyncQueries = new Dictionary<long, BAGSyncItem>();
					m_BAGSvc = new BAG2Svc();
				}
				else
				{
					m_cfg.AsyncGeoBagUpdate = true;
					m_cfg.OnGeoBAGUpdateProgress += new Dorneno.DornenoApp.Item.ProgressChanged(OnGeoBAGUpdateProgress);
				}
				m_cfg.ConfigureGeoBAG();
			}

			// Clamped to 0..4096; a missing setting yields bucket 0.
			m_iItemKeyRange = Math.Min(MAXITEMKEYRANGE, Math.Max(0, DornenoGlobal.ConvertNullToInt32(GetSetting("ItemKeyRange"))));
			// The sync window starts just below the resumed bucket, so the first BAG2Sync covers
			// the bucket being resumed.
			m_iBAGSyncPrevItemKeyRange = Math.Max(m_iItemKeyRange - 1, 0);
			m_sMaxAddressBookTimestamp = GetSetting("MaxAddressBookTimestamp");
			m_bFullScanComplete = DornenoGlobal.ConvertNullToBool(GetSetting("FullScanComplete", "0", false, false));

			// Evaluated once per cycle, so a full sync finishing elsewhere during this call is not
			// noticed until the next Work call.
			m_bBAG2SyncAlreadyCompletedToday = AlreadyCompletedToday();
			m_sCurrentBAG2SyncRunTimestampUtc = DornenoGlobal.TimestampString(DateTime.UtcNow);

			// A connection lost inside an iteration ends the loop at the next check.
			for(int i=0; i<IterationsPerCycle && !m_bConnectionDown; i++)
			{
				try
				{
					if(ServiceShouldStop) 
						break;

					if(Application.DataConn.ValidConnection())
					{
						if(m_bConnectionDown)
						{
							m_bConnectionDown = false;
							Trace.WriteLine("Database connection restored");
						}
						// The BAG2Sync(true) call is also skipped when geo is switched off at run
						// time, and the interval is pushed out instead.
						if(Application.Config.GMapIsEnabled)
						{
							BAG2Sync(true);
							CollectOneAddress();
							SetInterval();
						}
						else
						{
							Trace.WriteLine("Google Maps functionality is not enabled.");
							Interval = double.MaxValue;
						}
					}
					else
					{
						if(!m_bConnectionDown)
						{
							m_bConnectionDown = true;
							Trace.WriteLine("Database connection went down");
						}
					}

					// GeoSleep's returned value adds to the counter used for the periodic save
					// below.
					m_iSleepCount += DornenoGMap.GeoSleep();

					// Every 10 seconds, clean the heap
					if(m_iSleepCount > 10000)
					{
						// The value saved is one less than the current bucket because
						// ItemStartProcessing increments first, so the next start resumes on this
						// bucket.
						if(m_iItemKeyRange > 0)
							PutSetting("ItemKeyRange", (m_iItemKeyRange-1).ToString(), false);
						PutSetting("MaxAddressBookTimestamp", m_sMaxAddressBookTimestamp, false);
						m_iSleepCount = 0;
						DornenoApp.App.GCCollect(0, true, true, false);
					}
				}
				catch(Exception e)
				{
					Trace.WriteLine(e);
				}
			}

			// Syncs the remaining window and then sends every queued BAG query, including a final
			// batch smaller than BAGSYNCBATCHSIZE.
			BAG2Sync(true);
			SynchronizeBAGObjects(true);

			if(m_iItemKeyRange > 0)
				PutSetting("ItemKeyRange", (m_iItemKeyRange-1).ToString(), false);
			PutSetting("MaxAddressBookTimestamp", m_sMaxAddressBookTimestamp, false);

			// After a connection loss the service stops without waiting for a GEOBAG update
			// thread.
			if(m_bConnectionDown)
			{
				ServiceShouldStop = true;
				return;
			}

			// The GEOBAG update is started in a thread..
			// So if this task stopped in a timely manner, GEOBAG updates would stop prematurely.
			// Currently there is no provision for checking if the thread was really 'stopped', after verification the service automatically quits,
			// and then restarts after the next period has elapsed...

			if (!m_bServiceShouldStop && m_cfg != null && m_cfg.GeoBagUpdateThread != null && m_cfg.GeoBagUpdateThread.IsAlive)
			{
				Trace.WriteLine("Not stopping elapsed GEO background task because GEOBAG update is still in progress");
				// Checks the raw flag rather than ServiceShouldStop, so an elapsed interval alone
				// does not end the wait; only a stop request or the thread finishing does.
				while (!m_bServiceShouldStop && m_cfg.GeoBagUpdateThread.IsAlive)
					Thread.Sleep(5000);
			}

			OnServiceStop();
		}

		/// <summary>
		/// Synchronizes BAG objects for the buckets processed since the last sync and counts those
		/// buckets toward one full daily pass.
		/// </summary>
		private void BAG2Sync(bool bSynRemainingItemKeyRanges = false)
		{
			/* Decide to perform the BAG object synchronization if one of the conditions is met:
			 * - The last key range of the process range is processed, because objects may still need to be synchronized.
			 * - The BAG object synchronization hasn't been completed today.
			 * - The process key range has escaped from the BAG object synchronization key range by at least a number of key ranges.
			 *   Synchronizing BAG objects may take some time and the process range keeps changing. Sync our range when we have moved on.
			 */
			bool bBAGSyncItemKeyRangeEscaped = (bSynRemainingItemKeyRanges && m_iBAGSyncItemKeyRange != m_iItemKeyRange)
											|| Math.Abs(m_iBAGSyncItemKeyRange - m_iItemKeyRange) > MINBAGSYNCRANGES;
			// Example: last sync at bucket 10 and current bucket 43 differ by 33 > 32, so it runs;
			// with the flag true, any difference runs it, and the initial -1 always differs.
			if(!m_bBAG2SyncAlreadyCompletedToday && bBAGSyncItemKeyRangeEscaped && m_BAGSyncQueries != null)
			{
				// On the first run the previous bound stays as set in Work; afterwards the window
				// begins at the previous sync bucket.
				if(m_iBAGSyncItemKeyRange >= 0)
					m_iBAGSyncPrevItemKeyRange = m_iBAGSyncItemKeyRange;
				m_iBAGSyncItemKeyRange = m_iItemKeyRange;

				// Count the number of processed key ranges for BAG object synchronization
				int iProcessedRanges = Math.Max(1, m_iBAGSyncItemKeyRange - m_iBAGSyncPrevItemKeyRange) + DornenoGlobal.ConvertNullToInt32(GetSetting(BAG2SYNCITEMKEYRANGES));
				// Example: previous 10, current 43 adds 33 to the stored count; after a wrap the
				// difference is negative and counts as 1.
				PutSetting(BAG2SYNCITEMKEYRANGES, iProcessedRanges.ToString(), false);

				// Runs even in the call that reaches the full count, so the last window is handled
				// before completion is recorded.
				SyncAndRemoveUnusedBAGObjects();

				// Check if we've processed enough key ranges to say we've completed a full sync
				if(iProcessedRanges >= MAXITEMKEYRANGE)
				{
					// Set the last run timestamp
					Application.Config.BAG2SyncLastRunTimestampUTC = m_sCurrentBAG2SyncRunTimestampUtc;
					// Resets the counter so the next day's pass starts from zero, then flushes the
					// whole queue.
					PutSetting(BAG2SYNCITEMKEYRANGES, "0", false);
					m_bBAG2SyncAlreadyCompletedToday = true;
					SynchronizeBAGObjects(true);
					Trace.WriteLine("BAG object synchronization completed for today.");
				}
			}
		}

		/// <summary>
		/// The tenfold count applies only during the initial scan, when MayUseRegistry is false or
		/// m_gmap forbids the Google geocoder.
		/// </summary>
		private int IterationsPerCycle
		{
			get
			{
				int iDefaultIterationsPerCycle = ITERATIONSPERCYCLE;

				if(!m_bFullScanComplete)
				{
					if(!MayUseRegistry || (m_gmap != null && !m_gmap.MayUseGoogleGeocoder))
						iDefaultIterationsPerCycle = iDefaultIterationsPerCycle*10;
				}

				return iDefaultIterationsPerCycle;
			}
		}

		/// <summary>Event handler called during GEOBAG updates to report progress</summary>
		/// <param name="iProgress">Percentage completed. If -1 then progress is unknown</param>
		/// <param name="status">Optional status message</param>
		private void OnGeoBAGUpdateProgress(int iProgress, string status)
		{
			// Logs unknown or zero progress and every multiple of 5 percent.
			if(iProgress<=0 || iProgress%5==0)
			{
				StringBuilder sb = new StringBuilder("GEOBAG update: ");
				if(!string.IsNullOrEmpty(status))
					sb.Append(status);
				if(iProgress>=0)
					sb.AppendFormat(" - {0}% complete", iProgress);
				Trace.WriteLine(sb.ToString());
			}
		}

		/// <summary>
		/// Repeats until a lookup reports success or a stop is requested; each pass handles at most
		/// one row and then advances via ItemDoneProcessing, even when no row was returned.
		/// </summary>
		private void CollectOneAddress()
		{
			bool bSuccess = false;
			while(!ServiceShouldStop && !bSuccess)
			{
				// Auto-update is checked only while no GEOBAG update thread is running, so a
				// second update is not started on top of one.
				if(m_cfg != null && (m_cfg.GeoBagUpdateThread == null || !m_cfg.GeoBagUpdateThread.IsAlive))
				{
					if(!m_bConnectionDown && Application.DataConn.ValidConnection())
					{
						m_cfg.CheckAutoUpdate();
					}
					else
					{
						m_bConnectionDown = true;
						return;
					}
				}

				DataRow dr = ItemStartProcessing();
				if(dr != null)
				{
					bool bGeoBagUsed;
					// A row with no matching DECOSGEO record, or NUMADDRESS zero or below, has no
					// stored address type and gets both lookups as new records.
					DornenoGMap.DornenoGeoAddressType iAddress = (DornenoGMap.DornenoGeoAddressType)DornenoGlobal.ConvertNullToInt32(dr["NUMADDRESS"]);
					string sItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);

					if(iAddress <= 0)
					{
						// first do the 'post' address
						bSuccess = LookupAddress(dr, DornenoGMap.DornenoGeoAddressType.DornenoGeoAddressPostTo, false, out bGeoBagUsed);
						// The pause between the two lookups is taken only when the first one
						// succeeded without GEOBAG or BAG2, throttling only external geocoder
						// calls.
						if(bSuccess && !bGeoBagUsed)
							m_iSleepCount += DornenoGMap.GeoSleep();
						// now do the 'business' address
						if(LookupAddress(dr, DornenoGMap.DornenoGeoAddressType.DornenoGeoAddressBusiness, false, out bGeoBagUsed))
							bSuccess = true;
					}
					else
					{
						// first try to fill the given address
						bSuccess = LookupAddress(dr, iAddress, true, out bGeoBagUsed);

						// check if there is a next row for the same ITEM_KEY
						// if so, it will already be picked up and handled after LookupAddress()
						if( string.Compare(sItemKey, m_sLastItemKeyProcessed) != 0
						 && string.Compare(sItemKey, GetNextRowItemKey()) != 0)
						{
							// invert address to be searched
							iAddress = iAddress == DornenoGMap.DornenoGeoAddressType.DornenoGeoAddressPostTo ? DornenoGMap.DornenoGeoAddressType.DornenoGeoAddressBusiness : DornenoGMap.DornenoGeoAddressType.DornenoGeoAddressPostTo;
							// Example: an item with only a post-address geo row and no other row
							// for that key gets the business address looked up as a new record.
							if(bSuccess && !bGeoBagUsed)
								m_iSleepCount += DornenoGMap.GeoSleep();

							// fill the new address
							if(LookupAddress(dr, iAddress, false, out bGeoBagUsed))
								bSuccess = true;
						}
					}

					// Recorded after both lookups so the next row of the same item does not repeat
					// the opposite-address lookup.
					m_sLastItemKeyProcessed = sItemKey;
				}
				
				ItemDoneProcessing();
			}
		}

		/// <summary>
		/// Returns true when GEOBAG or BAG2 resolves the address, false on stop or when no address
		/// can be assembled, and otherwise m_gmap.MayUseGoogleGeocoder whatever the geocoder
		/// result.
		/// </summary>
		private bool LookupAddress(DataRow dr, DornenoGMap.DornenoGeoAddressType iAddress, bool bGeoRecordExists, out bool bGeoBagUsed)
		{
			bGeoBagUsed = false;

			if(!ServiceShouldStop)
			{
				string sStreetAddress;
				string sPostalCode;
				string sCity;
				string sCountry;
				string sAddressHint;

				DornenoMacro.HouseAddress address;
				// Only addresses AssembleStreetAddress accepts count toward
				// m_iValidAddressesInRange.
				if(DornenoGMap.AssembleStreetAddress(dr, iAddress, out sStreetAddress, out sPostalCode, out sCity, out sCountry, out sAddressHint))
				{
					m_iValidAddressesInRange++;

					double latitude;
					double longitude;
					string sItemKey;

					//
					// Try to locate the coordinates in the GEOBAG table (optional for the time being)
					// This is a shortcut to prevent querying Google Maps
					// Conditions; we need the postalcode to do the matching, and a housenumber that was parsed from the street
					//
					if(m_bUseGeoBAG || Application.Config.BAG2Enabled)
					{
						// The BAG lookups require a postal code of at least six characters and a
						// house number above zero parsed from the street.
						if (sPostalCode.Length >=6 && sStreetAddress.Length > 0)
						{
							address = DornenoMacro.ExtractHouseAddress(sStreetAddress);
							if (address.HouseNumber > 0)
							{
								//
								// Try first using GEOBAG
								// But if it is not present, then skip this, because we need the BAG2 coordinates
								//
								if(m_bUseGeoBAG)
								{
									// GEOBAG rows are keyed by postcode and house number, with
									// letter and addition encoded separately as the address type.
									long lBAGKey = Dorneno.Geo.GeoBAG.EncodePostcodeHuisnummer(sPostalCode, address.HouseNumber);
									int iBAGAddressType = Dorneno.Geo.GeoBAG.EncodeBAGDataObjectType(address.HouseLetter, address.HouseNumberAddition, string.Empty);

									long lBAGPandID;
									int iBAGPandCount;

									if(m_gmap.LookupInGeoBAG(lBAGKey, iBAGAddressType, out latitude, out longitude, out lBAGPandID, out iBAGPandCount))
									{
										bGeoBagUsed = true;
										m_gmap.StoreGeoData(dr, iAddress, sStreetAddress, sPostalCode, sCity, sCountry, latitude, longitude, lBAGPandID, iBAGPandCount, bGeoRecordExists, true);
										m_iAddressesFound++;
										return true;
									}
								}

								//
								// Next try using BAG2
								//
								BAGPoint point = null;

								// The proxy is configured before creating the BAG client so its
								// web calls go through the configured proxy.
								Application.Config.ConfigureWebProxy();

								using (global::BAG.Client.Client bagClient = new global::BAG.Client.Client())
								{
									point = AsyncHelper.RunSync<BAGPoint>(() => bagClient.FindLocationAsync(new BAGLocationQuery()
									{
										PostalCode = sPostalCode,
										HouseNumber = address.HouseNumber,
										HouseLetter = address.HouseLetter,
										HouseNumberAddition = address.HouseNumberAddition
									}));
								}

								// A null point falls through to the geocoder below.
								if(point != null)
								{
									bGeoBagUsed = true;

									// The BAG point's X and Y are converted to longitude and
									// latitude before storing; no building id or count is known,
									// so zeros are stored.
									Dorneno.Geo.GeoBAG.RDToLatLong(point.X, point.Y, out longitude, out latitude);
									m_gmap.StoreGeoData(dr, iAddress, sStreetAddress, sPostalCode, sCity, sCountry, latitude, longitude, 0, 0, bGeoRecordExists, true);
									m_iAddressesFound++;
									return true;
								}
							}
						}
					}

					Application.Config.ConfigureWebProxy();

					// Only the item key is passed on; a row without an ITEM_KEY column passes
					// null.
					sItemKey = dr.Table.Columns.Contains("ITEM_KEY") ? (string)dr["ITEM_KEY"] : null;
					// The non-short-circuit | makes the geocoder call happen even for existing
					// records; an existing record is stored even when the geocoder found nothing,
					// using the returned out values.
					if(m_gmap.GetPointFromAddress(sAddressHint, out latitude, out longitude, sItemKey) | bGeoRecordExists)
					{
						m_gmap.StoreGeoData(dr, iAddress, sStreetAddress, sPostalCode, sCity, sCountry, latitude, longitude, 0, 0, bGeoRecordExists, true);
						m_iAddressesFound++;
					}
					else
					{
						m_iAddressesNotFound++;
					}

					// The result tells the caller whether geocoding may continue, not whether this
					// address was found.
					return m_gmap.MayUseGoogleGeocoder;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the current row, loading the next non-empty bucket when the current table is
		/// used up; null when nothing is available.
		/// </summary>
		private DataRow ItemStartProcessing()
		{
			bool bConnectionOk = false;
			try
			{
				// move to next item key range
				if(m_dtItems == null || m_dtItems.Rows.Count <= m_iCurrentRow)
				{
					// The finished table is released before moving to the next bucket.
					if(m_dtItems != null)
					{
						m_dtItems.Dispose();
						m_dtItems = null;
					}
					// Advances the bucket only during the initial scan or in BAG2 mode; otherwise
					// ItemKeyCond picks the changed address books.
					IncrementItemKeyRange();

					bool bAreaEmpty;
					do
					{
						// take a pause when running on an 'empty' area
						if(m_iValidAddressesInRange == 0)
						{
							Thread.Sleep(EMPTYRANGESLEEPMS);
							m_iSleepCount += EMPTYRANGESLEEPMS;
						}
						// The previous query's count only decides the pause above, so it resets
						// before the next query.
						m_iValidAddressesInRange = 0;

						Db.Index iIndex;
						// Selects undeleted address items that have any address field and whose
						// geo record is missing, older than the item, or without a geo timestamp.
						string sQuery = "SELECT " + ITEMFIELDLIST + ", G.NUMADDRESS"
									+ " FROM ITEM I"
									+ " LEFT OUTER JOIN DECOSGEO G"
									+ " ON I.ITEM_KEY=G.ITEM_KEY"
									+ " WHERE " + ItemKeyCond("I.ITEM_KEY", out iIndex)
									+ " AND I.ITEMTYPE_KEY" + m_gmap.AddressItemTypeCondition
									+ " AND (I.MAILADDRESS IS NOT NULL"
									+ " OR I.ZIPCODE IS NOT NULL"
									+ " OR I.TEXT3 IS NOT NULL"
									+ " OR I.TEXT4 IS NOT NULL)"
									+ " AND I.ITEM_DELETED IS NULL"
									+ " AND (I.ITEM_TIMESTAMP > G.ITEM_TIMESTAMP"
									+ " OR G.ITEM_TIMESTAMP IS NULL"
									+ " OR G.GEO_TIMESTAMP IS NULL)"
									+ " ORDER BY I.ITEM_KEY, G.NUMADDRESS";

						DataSet ds = new DataSet("ITEM");
						Application.DataConn.SqlQuery(sQuery, ds, "ITEM", iIndex, "I");
						// The index returned by ItemKeyCond is handed to SqlQuery together with
						// the alias I.
						bAreaEmpty = (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0);

						// An empty result counts as a working connection only if ValidConnection
						// confirms it, so a failed query is not taken as an empty bucket.
						bConnectionOk = !bAreaEmpty || Application.DataConn.ValidConnection();

						if(bAreaEmpty)
						{
							// During the initial scan an empty bucket is skipped; in
							// full-scan-complete mode or with a broken connection the method gives
							// up for this pass.
							if(!m_bFullScanComplete && bConnectionOk)
							{
								// Example: bucket 4095 wraps to 0, SetFullScanComplete marks the
								// scan complete and the loop ends because the bucket is 0.
								m_iItemKeyRange = (m_iItemKeyRange+1)%MAXITEMKEYRANGE;
								SetFullScanComplete();
							}
							else
							{
								return null;
							}
						}
						else
						{
							m_dtItems = ds.Tables[0];
						}
					}
					while(bAreaEmpty && m_iItemKeyRange != 0 && !ServiceShouldStop);
				}

				//run through the rows one by one ... 
				if(m_dtItems != null && m_iCurrentRow < m_dtItems.Rows.Count)
				{
					return m_dtItems.Rows[m_iCurrentRow];
				}
			}
			catch(Exception e)
			{
				Trace.Write(e);
				// During the initial scan, step back so the caller's advance and the next start
				// land on the range whose query failed, and it is scanned again.
				if(!m_bFullScanComplete && m_iItemKeyRange > 1)
					m_iItemKeyRange -= 2;
			}
			finally
			{
				// Runs after every successful query or valid connection, including when rows were
				// returned, so BAG sync keeps pace with bucket movement.
				if(bConnectionOk)
					BAG2Sync();
			}
			return null;
		}

		/// <summary>
		/// Moves to the next row, or after the last row advances the bucket and drops the table so
		/// the next start queries anew.
		/// </summary>
		private void ItemDoneProcessing()
		{
			try
			{
				if(m_dtItems != null && m_dtItems.Rows.Count > m_iCurrentRow+1)
				{
					//row done completely
					m_iCurrentRow++;
				}
				else
				{
					//range done completely
					IncrementItemKeyRange();
					if(m_dtItems != null)
					{
						m_dtItems.Dispose();
						m_dtItems = null;
					}
				}
			}
			catch(Exception e)
			{
				Trace.Write(e);
			}
		}

		/// <summary>
		/// Builds the WHERE condition for the address query and picks the matching index,
		/// restarting a full scan when no address-book timestamp is known.
		/// </summary>
		private string ItemKeyCond(string sField, out Db.Index indexToUse)
		{
			string sCond = string.Empty;
			indexToUse = Db.Index.ItemKeyIndex;
			// Resetting to bucket 0 and an incomplete scan makes the next queries cover every
			// bucket again; the reset is persisted only when a timestamp was found.
			if(m_sMaxAddressBookTimestamp.Length == 0)
			{
				Trace.Write("Full scan because MaxAddressBookTimestamp is not present in registry");
				m_iItemKeyRange = 0;
				m_bFullScanComplete = false;
				m_sMaxAddressBookTimestamp = GetMaxAddressBookTimestamp();
				if(m_sMaxAddressBookTimestamp.Length > 0)
				{
					PutSetting("MaxAddressBookTimestamp", m_sMaxAddressBookTimestamp, false);
					PutSetting("ItemKeyRange", "0", false);
					PutSetting("FullScanComplete", "0", false);
				}
			}
			if(m_bFullScanComplete)
			{
				string sNewMaxAddressBookTimestamp;
				string sAddressBookKeys = ListChangedAddressBookKeys(out sNewMaxAddressBookTimestamp);
				// With no changed address books the condition matches nothing and the thread idles
				// up to 30 s unless MustQuit is set.
				if(sAddressBookKeys.Length == 0)
				{
					sCond = "1=0";
					for(int i=0; i<IDLESLEEPCOUNT && !DornenoGMap.MustQuit; i++)
					{
						Thread.Sleep(IDLESLEEPMS);
						m_iSleepCount += IDLESLEEPMS;
					}
				}
				else
				{
					Trace.Write("Last address update: " + sNewMaxAddressBookTimestamp + ", books updated since " + m_sMaxAddressBookTimestamp + ":\r\n" + sAddressBookKeys);
					// A single key gives "=key"; several comma-separated keys give " IN (...)".
					if(sAddressBookKeys.IndexOf(',') >= 0)
					{
						sAddressBookKeys = " IN (" + sAddressBookKeys + ")";
					}
					else
					{
						sAddressBookKeys = "=" + sAddressBookKeys;
					}
					// Uses the old timestamp as the lower bound before advancing it, so items
					// changed since the previous check are included.
					sCond = "I.IT_PARENT_KEY" + sAddressBookKeys + " AND I.ITEM_TIMESTAMP > " + Application.DataConn.SqlEncode(m_sMaxAddressBookTimestamp);
					m_sMaxAddressBookTimestamp = sNewMaxAddressBookTimestamp;
					indexToUse = Db.Index.ItemKeyParentKeyTimeStampIndex;
				}
			}
			else
			{
				// The field name passed in is used for the range condition; the address-book
				// condition always uses I.IT_PARENT_KEY and I.ITEM_TIMESTAMP.
				sCond = ItemKeyRangeSql(sField);
			}
			return sCond;
		}

		/// <summary>
		/// Example: bucket 26 gives "F &gt;= '01A' AND F &lt; '01B'"; bucket 0 omits the lower
		/// bound and bucket 4095 omits the upper bound.
		/// </summary>
		private string ItemKeyRangeSql(string sField)
		{
			string sCond = string.Empty;
			if(m_iItemKeyRange > 0)
				sCond = sField + " >= '" + m_iItemKeyRange.ToString("X" + ITEMKEYRANGEDIGITS) + "'";
			if(m_iItemKeyRange < MAXITEMKEYRANGE-1)
			{
				if(sCond.Length > 0)
					sCond += " AND ";
				sCond +=		 sField + " < '" + (m_iItemKeyRange+1).ToString("X" + ITEMKEYRANGEDIGITS) + "'";
			}
			return sCond;
		}

		/// <summary>
		/// In full-scan-complete mode without BAG2 the bucket stays put; the row index always
		/// resets.
		/// </summary>
		private void IncrementItemKeyRange()
		{
			// BAG2Sync runs between the increment and SetFullScanComplete, so a move past the
			// window threshold triggers a sync.
			if(!m_bFullScanComplete || m_BAGSyncQueries != null)
			{
				m_iItemKeyRange = (m_iItemKeyRange + 1) % MAXITEMKEYRANGE;
				BAG2Sync();
				SetFullScanComplete();
			}
			m_iCurrentRow = 0;
		}

		private void SetFullScanComplete()
		{
			// Only the wrap to bucket 0 during the initial scan marks it complete, persisting "1".
			if(m_iItemKeyRange == 0 && !m_bFullScanComplete)
			{
				m_bFullScanComplete = true;
				PutSetting("FullScanComplete", "1", false);
				Trace.Write("Full scan completed");
			}
		}

		/// <summary>
		/// Returns the next row's trimmed ITEM_KEY, or an empty string when the current row is the
		/// last.
		/// </summary>
		private string GetNextRowItemKey()
		{
			int iNextRow = m_iCurrentRow + 1;
			if(m_dtItems != null && iNextRow < m_dtItems.Rows.Count)
				return DornenoGlobal.ConvertNullAndTrim(m_dtItems.Rows[iNextRow]["ITEM_KEY"]);
			return string.Empty;
		}

		/// <summary>
		/// Lists undeleted address-book containers changed after the stored timestamp and returns
		/// their SQL-encoded keys as a comma-separated list.
		/// </summary>
		private string ListChangedAddressBookKeys(out string sNewMaxAddressBookTimestamp)
		{
			string sAddressBookKeys = string.Empty;

			// Starts from the old timestamp so an empty or failed query leaves it unchanged.
			sNewMaxAddressBookTimestamp = m_sMaxAddressBookTimestamp;

			try
			{
				// Exclude locations powerbook
				string sQuery = "SELECT ITEM_KEY, ITEM_TIMESTAMP FROM ITEM"
								+ " WHERE ITEMTYPE_KEY='CONTAINER'"
								+ " AND ITEMTYPE_KEY2" + m_gmap.AddressItemTypeCondition
								+ " AND IT_PARENT_KEY IS NOT NULL"
								+ " AND ITEMPROFILE_KEY2 IS NOT NULL"
								+ " AND ITEM_DELETED IS NULL"
								+ " AND ITEM_TIMESTAMP > " + Application.DataConn.SqlEncode(m_sMaxAddressBookTimestamp);

				// The configured locations book is excluded when a key is set.
				if(Application.Config.FolderLocationsBookKey.Length > 0)
					sQuery += " AND ITEM_KEY<>" + Application.DataConn.SqlEncode(Application.Config.FolderLocationsBookKey);

				DataSet ds = new DataSet("ITEM");
				Application.DataConn.SqlQuery(sQuery, ds, "ITEM", Db.Index.ItemTypeKey2Index);
				if(ds.Tables != null && ds.Tables.Count > 0)
				{
					foreach(DataRow dr in ds.Tables[0].Rows)
					{
						string sAddressBookKey = DornenoGlobal.ConvertNullAndTrim(dr[0]);
						string sItemTimestamp = DornenoGlobal.ConvertNullAndTrim(dr[1]);
						// Timestamps are compared as strings, relying on their text order matching
						// time order.
						if(string.Compare(sItemTimestamp, sNewMaxAddressBookTimestamp) > 0) sNewMaxAddressBookTimestamp = sItemTimestamp;
						if(sAddressBookKeys.Length > 0) sAddressBookKeys += ", ";
						sAddressBookKeys += Application.DataConn.SqlEncode(sAddressBookKey);
					}
				}
			}
			catch(Exception e)
			{
				Trace.Write(e);
			}

			return sAddressBookKeys;
		}

		/// <summary>
		/// Returns the newest timestamp among address-book containers, or an empty string when the
		/// query fails or finds none.
		/// </summary>
		private string GetMaxAddressBookTimestamp()
		{
			string sMaxAddressBookTimestamp = string.Empty;
			try
			{
				string sQuery = "SELECT MAX(ITEM_TIMESTAMP) FROM ITEM"
								+ " WHERE ITEMTYPE_KEY='CONTAINER'"
								+ " AND ITEMTYPE_KEY2" + m_gmap.AddressItemTypeCondition
								+ " AND IT_PARENT_KEY IS NOT NULL"
								+ " AND ITEMPROFILE_KEY2 IS NOT NULL"
								+ " AND ITEM_DELETED IS NULL";
				sMaxAddressBookTimestamp = Application.DataConn.SqlFirstString(sQuery, Db.Index.ItemTypeKey2Index);
			}
			catch(Exception e)
			{
				Trace.Write(e);
			}
			if(sMaxAddressBookTimestamp.Length == 0) Trace.Write("MaxAddressBookTimestamp could not be retrieved");
			return sMaxAddressBookTimestamp;
		}

		/// <summary>
		/// For the current sync window, deletes unreferenced stale BAG objects, queues the rest for
		/// sync and sends full batches; any error is logged and swallowed.
		/// </summary>
		private void SyncAndRemoveUnusedBAGObjects()
		{
			try
			{
				// The condition matches undeleted COBJECT items in the window whose
				// ITEMPROFILE_KEY2 starts with "bag:" and whose timestamp is older than today
				// minus BAG2SyncPeriodDays.
				string sNotRecentlyModifiedBAGObjectsInItemKeyRangeSql = BAGSyncItemKeyRangeSql("I.ITEM_KEY");

				// The BAG objects (adresseerbaren objecten) may be sub items of an address, so we can't dlete them if they're not referenced.
				// Instead, we'll check their last modification date, or their creation date for the BAG objects which haven't been updated recently.
				// If they're subitems of another item, then the child object item will be updated when the parent is.
				// If we expect parent items to retain an unused link for at least BAG2SyncPeriodDays once the adres is deleted, then this should be sufficient.
				sNotRecentlyModifiedBAGObjectsInItemKeyRangeSql += " AND I.ITEM_DELETED IS NULL"
																+ " AND I.ITEMTYPE_KEY='COBJECT'"
																+ " AND I.ITEMPROFILE_KEY2 LIKE 'bag:%'"
																+ " AND ITEM_TIMESTAMP < " + Application.DataConn.SqlEncode(DornenoGlobal.TimestampString(DateTime.Today.AddDays(-Application.Config.BAG2SyncPeriodDays)));

				// Deletion runs first so objects removed here are not also queued for sync.
				DeleteUnusedBAGObjects(sNotRecentlyModifiedBAGObjectsInItemKeyRangeSql);

				CollectBAGObjectsToBeSynchronized(sNotRecentlyModifiedBAGObjectsInItemKeyRangeSql);

				// Without the flush flag only batches beyond a queue of 50 are sent; the remainder
				// waits for later calls or Work's final flush.
				SynchronizeBAGObjects();
			}
			catch(Exception e)
			{
				Trace.Write(e);
			}
		}

		/// <summary>
		/// Example: previous 5 and current 10 give "F &gt;= '006' AND F &lt; '00C'"; previous 4090
		/// and current 3 wrap to "(F &gt;= 'FFB' OR F &lt; '005')".
		/// </summary>
		private string BAGSyncItemKeyRangeSql(string sField)
		{
			StringBuilder sbCond = new StringBuilder();
			int iPrevRanBAGSyncItemKeyRange = m_iBAGSyncPrevItemKeyRange + 1;
			int iCurRanBAGSyncItemKeyRange = m_iBAGSyncItemKeyRange + 1;
			if(iPrevRanBAGSyncItemKeyRange > 0)
				sbCond.Append(sField + " >= '" + iPrevRanBAGSyncItemKeyRange.ToString("X" + ITEMKEYRANGEDIGITS) + "'");
			if(iCurRanBAGSyncItemKeyRange < MAXITEMKEYRANGE-1)
			{
				// AND when the window does not wrap past bucket 0, OR when it does, so the wrapped
				// window covers both ends of the key space.
				if(sbCond.Length > 0)
					sbCond.Append(iCurRanBAGSyncItemKeyRange >= iPrevRanBAGSyncItemKeyRange ? " AND " : " OR ");
				sbCond.Append(sField + " < '" + (iCurRanBAGSyncItemKeyRange+1).ToString("X" + ITEMKEYRANGEDIGITS) + "'");
			}
			return "(" + sbCond.ToString() + ")";
		}

		private void DeleteUnusedBAGObjects(string sNotRecentlyModifiedBAGObjectsInItemKeyRangeSql)
		{
			// Keys that are the parent of any undeleted ITEMREL row count as in use.
			string sLinkedBAGObjectsSql = "SELECT R.PARENT_KEY FROM ITEMREL R, ITEM I WHERE R.PARENT_KEY = I.ITEM_KEY AND R.ITEMREL_DELETED IS NULL AND " + sNotRecentlyModifiedBAGObjectsInItemKeyRangeSql;
			string sUnusedBAGObjectsInItemKeyRangeSql = "SELECT I.ITEM_KEY FROM ITEM I WHERE " + sNotRecentlyModifiedBAGObjectsInItemKeyRangeSql
													  + " AND I.ITEM_KEY NOT IN (" + Application.DataConn.AddIndexHint(sLinkedBAGObjectsSql, Db.Index.ItemRelParentKeyIndex, "R") + ")";
			using (DataSet ds = new DataSet())
			{
				Application.DataConn.SqlQuery(sUnusedBAGObjectsInItemKeyRangeSql, ds, "ITEM");
				if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
					DateTime dtToday = DateTime.Today;
					foreach (DataRow dr in ds.Tables[0].Rows)
					{
						string sItemKey = DornenoGlobal.ConvertNullAndTrim(dr[0]);
						// Each unused object is loaded as a COBJECT item, deleted with today's
						// date, and its DECOSGEO row removed.
						Dorneno.GaltaNia.IGaltaNia deleteItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, Application, "COBJECT");
						if (deleteItem != null)
						{
							deleteItem.DeleteItem(dtToday);
							Application.DataConn.SqlExec("DELETE FROM DECOSGEO WHERE ITEM_KEY=" + Application.DataConn.SqlEncode(sItemKey));
							Trace.WriteLine("Deleted unused BAG object item: " + sItemKey);
						}
					}
				}
			}
		}

		private void CollectBAGObjectsToBeSynchronized(string sNotRecentlyModifiedBAGObjectsInItemKeyRangeSql)
		{
			// Also reads the configured last-updated column so each query asks only for changes
			// after that date.
			string sRecentlyModifiedBAGObjectsInItemKeyRangeSql = "SELECT I.ITEM_KEY, I.ITEMPROFILE_KEY2, I.ITEM_CREATED, I." + Application.Config.BAG2LastUpdatedDateField + " FROM ITEM I WHERE " + sNotRecentlyModifiedBAGObjectsInItemKeyRangeSql;
			using (DataSet ds = new DataSet())
			{
				Application.DataConn.SqlQuery(sRecentlyModifiedBAGObjectsInItemKeyRangeSql, ds, "ITEM");
				if (ds.Tables.Count > 0)
				{
					foreach (DataRow dr in ds.Tables[0].Rows)
					{
						CollectOneBAGObjectToBeSynchronized(dr);
					}
				}
			}
		}

		private void CollectOneBAGObjectToBeSynchronized(DataRow dr)
		{
			try
			{
				string sBAGObjectItemKey = DornenoGlobal.ConvertNullAndTrim(dr[0]);
				// Ids of zero or below are skipped, and an id already in the queue keeps its first
				// query.
				long iBAGId = BAGObjectItem.ParseBAGIdFromItemProfileKey2(DornenoGlobal.ConvertNullAndTrim(dr[1]));
				DateTime dtItemCreated = DornenoGlobal.ConvertNullToDate(dr[2]);
				DateTime dtItemLastUpdated = DornenoGlobal.ConvertNullToDate(dr[3]);
				if (iBAGId > 0 && !m_BAGSyncQueries.ContainsKey(iBAGId))
				{
					// With no last-updated date the creation date is the sync baseline.
					if (dtItemLastUpdated == DateTime.MinValue)
					{
						dtItemLastUpdated = dtItemCreated;
					}
					m_BAGSyncQueries.Add(iBAGId, new BAGSyncItem() { ItemKey = sBAGObjectItemKey, SyncQuery = new BAGSyncQuery() { Id = iBAGId, UpdatedSince = new DateTimeOffset(dtItemLastUpdated) } });
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}

		/// <summary>
		/// Sends queued BAG queries in batches and writes each answer back to its item: not-found
		/// ids are marked, unchanged ones get the new update date, changed ones get new XML data.
		/// </summary>
		private void SynchronizeBAGObjects(bool bAllRemainingObjects = false)
		{
			Application.Config.ConfigureWebProxy();

			if (m_BAGSyncQueries != null)
			{
				// Every pass removes its whole batch from the queue, so the loop always ends.
				while (ShouldSyncBatch(bAllRemainingObjects))
				{
					// One timestamp per batch, so every not-updated item in the batch gets the
					// same ITEM_TIMESTAMP.
					string sUpdateItemTimestamp = ", ITEM_TIMESTAMP=" + Application.DataConn.SqlEncode(DornenoGlobal.TimestampString());

					BAGSyncQueryResult syncResult = null;
					List<BAGSyncQuery> lSyncBatch = GetSyncBatch();
					using (global::BAG.Client.Client bagClient = new global::BAG.Client.Client())
					{
						// The async client call is run synchronously; the client is disposed
						// before the results are processed.
						syncResult = AsyncHelper.RunSync<BAGSyncQueryResult>(() => bagClient.FindUpdatedAsync(lSyncBatch));
					}

					BAGSyncItem qryItem;

					if (syncResult.NotFound != null)
					{
						foreach (long iBAGObjectId in syncResult.NotFound)
						{
							if (m_BAGSyncQueries.TryGetValue(iBAGObjectId, out qryItem))
							{
								// Each answered id is removed from the queue; ids that get no answer
								// at all leave it after the batch (below).
								m_BAGSyncQueries.Remove(iBAGObjectId);
								Trace.WriteLine(string.Format("BAG object with ID {0} does not exist in the BAGLV", iBAGObjectId));
								// Marking the profile key with 'bag:NOTFOUND' records that the BAG
								// id was not found.
								Application.DataConn.SqlExec("UPDATE ITEM SET ITEMPROFILE_KEY2='bag:NOTFOUND' WHERE ITEM_KEY=" + Application.DataConn.SqlEncode(qryItem.ItemKey));
							}
						}
					}

					if (syncResult.NotUpdated != null)
					{
						foreach (BAGObjectNotUpdated bagObjectNotUpdated in syncResult.NotUpdated)
						{
							if (m_BAGSyncQueries.TryGetValue(bagObjectNotUpdated.Id, out qryItem))
							{
								m_BAGSyncQueries.Remove(bagObjectNotUpdated.Id);
								// Writes the service's last-updated date and bumps ITEM_TIMESTAMP,
								// so the item drops out of the stale-object filter for the next
								// sync period.
								Application.DataConn.SqlExec(string.Format("UPDATE ITEM SET {0}={1}{2} WHERE ITEM_KEY={3}"
													, Application.Config.BAG2LastUpdatedDateField
													, Application.DataConn.DateToSql(bagObjectNotUpdated.LastUpdated.DateTime, true)
													, sUpdateItemTimestamp
													, Application.DataConn.SqlEncode(qryItem.ItemKey)
													));
							}
						}
					}

					if (syncResult.Updated != null)
					{
						foreach (AdresseerbaarObject bagObject in syncResult.Updated)
						{
							if (m_BAGSyncQueries.TryGetValue(bagObject.Id, out qryItem))
							{
								m_BAGSyncQueries.Remove(bagObject.Id);
								// The BAG object is converted to XML by the BAG2Svc and stored in
								// the item under the service's object type.
								System.Xml.XmlDocument xmlDocument = m_BAGSvc.CreateXmlDocumentFromAdresseerbaarObject(bagObject);
								if (xmlDocument != null)
								{
									Dorneno.GaltaNia.IGaltaNia updateItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(qryItem.ItemKey, Application, "COBJECT");
									if (updateItem != null)
									{
										BAGObjectItem.UpdateXmlData(updateItem, xmlDocument, bagObject.Id, ((BAGQuery)m_BAGSvc).ObjectType);
										Trace.WriteLine(string.Format("Updated {0} {1} xml data in item {2}.", ((BAGQuery)m_BAGSvc).ObjectType, bagObject.Id, qryItem.ItemKey));
									}
									else
									{
										Trace.WriteLine("Item not found: " + qryItem.ItemKey);
									}
								}
								else
								{
									Trace.WriteLine(string.Format("Failed to get xml representation for BAG object {0}", bagObject.Id));
								}
							}
						}
					}

					// Ids the reply left unanswered leave the queue; they are collected again
					// when their key range is synchronized next.
					foreach (BAGSyncQuery syncQuery in lSyncBatch)
						m_BAGSyncQueries.Remove(syncQuery.Id);
				}
			}
		}

		private bool ShouldSyncBatch(bool bAllRemainingObjects)
		{
			// Example: 120 queued without flushing sends batches until 50 remain; with flushing it
			// continues until the queue is empty.
			return m_BAGSyncQueries.Count > (bAllRemainingObjects ? 0 : BAGSYNCBATCHSIZE);
		}

		/// <summary>
		/// Takes the first 50 queries in the dictionary's enumeration order.
		/// </summary>
		private List<BAGSyncQuery> GetSyncBatch()
		{
			List<BAGSyncQuery> lSyncBatch = new List<BAGSyncQuery>();
			foreach(BAGSyncItem syncItem in m_BAGSyncQueries.Values)
			{
				lSyncBatch.Add(syncItem.SyncQuery);
				if(lSyncBatch.Count >= BAGSYNCBATCHSIZE)
					break;
			}
			return lSyncBatch;
		}

		/// <summary>
		/// True when the stored last full-sync time lies within the last 23 hours; an empty value
		/// means never completed.
		/// </summary>
		private bool AlreadyCompletedToday()
		{
			string sLastRunTimestampUTC = Application.Config.BAG2SyncLastRunTimestampUTC;
			if(!string.IsNullOrEmpty(sLastRunTimestampUTC))
			{
				DateTime dtLastDateUTC = DornenoGlobal.TimestampToDateUTC(sLastRunTimestampUTC);
				if(dtLastDateUTC.AddHours(23) > DateTime.UtcNow)
				{
					Trace.WriteLine(string.Format("BAG object synchronization was already completed less than 24 hours ago, at {0}", dtLastDateUTC.ToLocalTime()));
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Any exception from the base Dispose is swallowed, and the references are dropped only
		/// when it succeeds.
		/// </summary>
		public override void Dispose()
		{
			try
			{
				base.Dispose();
				m_ProcessData = null;
				m_dtItems = null;
				m_gmap = null;
			}
			catch
			{
			}
		}
	}
}
