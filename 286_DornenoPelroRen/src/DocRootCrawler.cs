/*
 * Runs a long-lived indexing loop that, on each pass, picks the content items due for full-text
 * indexing and stores their extracted text and last write time. StartLoop builds an App for each
 * outer pass, takes a Singleton, and then takes one of four paths: selected books during
 * reindexing, file versions in database file storage, item key ranges through ItemKeyIterator, or
 * book directories read from ITEM containers. State shared between passes lives in the static stop
 * and looping flags, in ReindexingMode.Current, in the LASTINDEXCRAWLDATE global variable, and in
 * a registry key that holds a fallback crawl date and the last finished directory, so an
 * interrupted pass can resume. StopLoop sets the stop flag that every loop polls.
 */
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Dorneno.PelroRen
{
	/// <summary>
	/// Crawls the Doc Root and adds any new items found there.
	/// </summary>
	public class DocRootCrawler
	{
		/// <summary>
		/// Trims the working set of a process to release some memory
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint="SetProcessWorkingSetSize")] 
		public static extern bool SetProcessWorkingSetSize(IntPtr proc,int min, int max); 

		/// <summary>
		/// Static, so one StopLoop call stops every crawler instance in the process; nothing in
		/// this class sets it back to false, so once set, StartLoop returns for good.
		/// </summary>
		private static bool m_bStopService = false;
		/// <summary>
		/// True while the inner do-while in StartLoop should take another pass; written by
		/// StartLoop and ShouldRunNow and polled by StopLoop to know when work has ended.
		/// </summary>
		private static bool m_bLooping = false;
		private string m_sEnv = "";
		private Dorneno.DornenoApp.App m_App;
		private int m_iFilesCrawled;							// count of files crawled in this pass
		private string m_sSkipIndexExtensions = string.Empty;
		private string m_sLastWriteTimeField;
		/// <summary>
		/// Cached result of MemoIsText: -1 not yet determined, 0 MEMO is not a text type, 1 it is;
		/// being static, the column type is looked up once per process.
		/// </summary>
		private static int m_iMemoIsText = -1;
		/// <summary>
		/// Set at the start of each incremental pass when no last crawl date exists, which makes
		/// InsertFileInDatabase index every file without comparing write times.
		/// </summary>
		private bool m_bFullReindex;
        /// <summary>
        /// These three flags make each registry SecurityException warning appear in the trace only
        /// once per instance.
        /// </summary>
        private bool m_bGetLastCrawlDate;
		private bool m_bGetLastCrawlDir;
        private bool m_bSetLastCrawlDir;
		/// <summary>
		/// True while the BLOBINDEXBOOKKEYSCOMPLETE global variable is not yet set; forces
		/// directory crawling and indexing of every found item until a full pass completes.
		/// </summary>
		private bool m_bIndexAllBookKeys;
		/// <summary>
		/// Null until key-range mode runs; once set it stays set, and from then on IndexOneBlobItem
		/// updates its counters and MinimizeMemory uses the shorter sleep.
		/// </summary>
		private Dorneno.GaltaNia.ItemKeyIterator m_Iterator;
		private const string LASTITERATION = "DataIndexerLastIteration"; // global variable for storing the iteration number of the key range
		private const string PROCESS_NAME = "DATAINDEXER"; // process name for iterator
		/// <summary>
		/// Refreshed on each outer pass; decide which index hints FetchBlobRecords adds and whether
		/// the idle wait counts changes with CountChangedBlobs or by re-reading directories.
		/// </summary>
		private bool IdxData1Exists;
		private bool IdxData2Exists;
		private const string DATE8 = "DATE8"; // compare with App.Config.LastWriteTimeField 'LAST_WRITE_TIME_FIELD'

		public DocRootCrawler(string sSection)
		{
			m_sEnv=sSection;
			System.Diagnostics.Trace.WriteLine("Created DocRootCrawler(" + m_sEnv + "), RegistryPath=" + RegistryPath);
		}

		/// <summary>
		/// Registry key under HKLM holding the fallback crawl date (default value) and the last
		/// crawled directory; a non-empty section name adds a subkey, e.g. section "TEST" gives
		/// SOFTWARE\Dorneno\DataIndex\TEST.
		/// </summary>
		private string RegistryPath
		{
			get
			{
				string sRegistryPath = @"SOFTWARE\Dorneno\DataIndex";
				if (m_sEnv!=null && m_sEnv.Length>0)
				{
					sRegistryPath += @"\" + m_sEnv;
				}
				return sRegistryPath;
			}
		}

		/// <summary>
		/// Stop the service as soon as possible!
		/// </summary>
		public void StopLoop()
		{
			// Waits for the running pass to clear m_bLooping, at most 15 sleeps of 500 ms, so
			// about 7.5 seconds; the do-while always sleeps at least once even when nothing is
			// running.
			try
			{
				int i=0;
				m_bStopService=true;
				do 
				{
					i++;
					System.Threading.Thread.Sleep(500);
				} while(m_bLooping && i<15);
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Start crawler thread
		/// </summary>
		public void StartLoop()
		{
			// When the environment variable converts to true, the calling thread is parked for
			// good and no indexing is ever done.
			bool bDisableDataIndex = DornenoGlobal.ConvertNullToBool(Environment.GetEnvironmentVariable("DORRITIA_DISABLEDATAINDEX"));
			if (bDisableDataIndex)
			{
				System.Threading.Thread.Sleep(Timeout.Infinite);
			}
			string sAuditingSuspended = string.Empty;
			// Each outer iteration builds a fresh App, runs inner passes until m_bLooping turns
			// false, and then disposes that App in the finally block.
			while(!m_bStopService)
			{
				try
				{
					bool bUseAdminConnect = true;
					try 
					{
						// Als er geen UseAdminConnect key bestaat of als die = 0 is, 
						// dan wordt er geen gebruik gemaakt van Admin.ini!!!
						bUseAdminConnect = DornenoGlobal.ConvertNullAndTrim(ConfigurationSettings.AppSettings["UseAdminConnect"]) != "0";
					}
					catch 
					{
					}

					// UseAdminConnect missing, unreadable or anything but "0" means the App reads
					// its connection from the ini path; only "0" uses the application settings.
					if (bUseAdminConnect) 
					{
						m_App = new Dorneno.DornenoApp.App(Dorneno.DornenoApp.App.GetQuanoBexIniPath());
					} 
					else 
					{
						m_App = new Dorneno.DornenoApp.App(ConfigurationSettings.AppSettings);
					}

					// On a connection error the thread waits a minute; the continue still runs the
					// finally block, so this App is disposed before the next attempt.
					if(m_App.DataConn.DatabaseConnectionError)
					{
						System.Threading.Thread.Sleep(60000);
						continue;
					}

					IdxData1Exists = m_App.DataConn.IndexExists(Index.DATA1);
					IdxData2Exists = m_App.DataConn.IndexExists(Index.DATA2);
					// The token returned here is handed back to ResumeAuditing in the finally
					// block, so auditing is restored even when the pass throws.
					sAuditingSuspended = m_App.Config.SuspendAuditing();
					int iInterval = GetDataIndexerInterval();
					// Taken once before the inner loop, so the remaining interval on later inner
					// passes is measured from the first pass of this outer iteration.
					DateTime dtStart = DateTime.Now;
					do
					{
						using (Singleton sng = new Singleton(m_App, SingletonTask.DocRootCrawler))
						{
							try
							{
								// When the Singleton cannot be had, work goes ahead only in
								// reindexing mode; otherwise the thread waits and the inner loop
								// ends.
								bool bAcquired = sng.Acquire(120);
								// Because m_bLooping is cleared first, this continue jumps to the
								// do-while test and ends the inner loop, so the Singleton is
								// disposed and the outer loop builds a new App after the
								// one-minute wait.
								if(!bAcquired && !ReindexingMode.Current.Reindexing)
								{
									m_bLooping = false;
									System.Threading.Thread.Sleep(60000);
									continue;
								}
								if(ReindexingMode.Current.Reindexing || bAcquired)
								{
									m_bLooping = true;
									if (!m_App.DataConn.FullTextEnabled)
									{
										m_App.DataConn.ResetFullTextEnabled();
									}
									if(m_App.DataConn.ValidConnection())
									{
										// A reindex request with a book list handles only those
										// books and skips the crawl date bookkeeping below, so
										// LASTINDEXCRAWLDATE is left untouched.
										if(ReindexingMode.Current.Reindexing && ReindexingMode.Current.BookItemKeys != null)
										{
											Trace.WriteLine("Reindexing selected book item keys: " + string.Join("; ", ReindexingMode.Current.BookItemKeys));
											ReindexBooks();
											Trace.WriteLine("Stopped reindexing selected book item keys.");
										}
										else
										{
											CheckIndexAllBookKeys();
											// dtNewLastCrawl is taken before any indexing starts,
											// so items changed while this pass runs are newer than
											// the saved date and are picked up by the next pass.
											DateTime dtLastCrawl = GetLastCrawl();
											DateTime dtNewLastCrawl = DateTime.Now;
                                            m_bFullReindex = false;
                                            // A missing last crawl date outside reindexing is
                                            // treated as a full reindex; the event log gets start,
                                            // stop and end entries for it.
                                            if(!ReindexingMode.Current.Reindexing && dtLastCrawl.CompareTo(DateTime.MinValue) == 0)
											{
												DornenoGlobal.WriteEventLog("DbFullText", "PelroRen start full reindex", EventLogEntryType.Information, (int)ModuleEventId.FulltextIndexFullReindexingStarted);
                                                m_bFullReindex = true;
                                            }
											// Only traces the state; the indexing paths below
											// still run and IndexOneBlobItem checks the same flags
											// before extracting content.
											if(!m_App.DataConn.FullTextEnabled && !m_App.DbFullText.IndexCreationIsScheduled && !m_App.Config.UseExternalSearchEngine)
											{
												string sMessage = string.Format("Skipping content indexing [FulltextEnabled={0} IndexCreationIsScheduled={1}]",
													m_App.DataConn.FullTextEnabled.ToString(),
													m_App.DbFullText.IndexCreationIsScheduled.ToString());
												Trace.WriteLine(sMessage);
											}
											// With database file storage, FILEVERSION rows drive
											// the work; otherwise the Doc Root is crawled only
											// when one of the four conditions below holds.
											if(m_App.Config.DatabaseFileStorageEnabled)
											{
												DoDbFileStorageIndexing(dtLastCrawl, sng);
											}
											else
											{
												Trace.WriteLine("Start indexing '" + m_App.Config.DocRoot + "' from " + DornenoDate.DateFormat(dtLastCrawl, true));
												// use the current orphan crawl alghoritm when FullReIndex is on
												// or full text update is not direct
												// or IndexAllBookKeys is on
												// or the webserver has to create thumbnails for converted files
												if(m_bFullReindex || !m_App.Config.FullTextDirectUpdate || m_bIndexAllBookKeys || m_App.Config.DoNotGenerateThumbnailsInWeb)
												{
													// ShouldRunNow is asked again after the wait because
													// the wait also ends on a stop request, which must
													// not start a crawl.
													if(!ShouldRunNow())
													{
														WaitUntilTimeToRun(sng);
													}
													if(ShouldRunNow())
													{
														// A positive file age chooses key-range iteration
														// over recent items; zero or less crawls book
														// directories starting from level 0.
														if(m_App.Config.DataIndexerFileAgeInDays > 0)
														{
															LoopThroughBlobsByItemKey(sng);
														}
														else
														{
															DoRecursiveLoop(m_App.Config.DocRoot, dtLastCrawl, 0, sng);
														}
													}
												}
											}
											// Full-text population is started after every non-book
											// pass, including one that was stopped.
											if(m_App.DataConn.FullTextEnabled || m_App.DbFullText.IndexCreationIsScheduled)
											{
												m_App.DbFullText.ExecuteScheduledPopulation();
											}
											// When stopped, neither the last crawl date nor the
											// last directory is cleared, so the next run starts
											// from the old date and resumes after the stored
											// directory.
											if(m_bStopService)
											{
												Trace.WriteLine("PelroRen service was stopped.");
												if(dtLastCrawl.CompareTo(DateTime.MinValue) == 0)
												{
													DornenoGlobal.WriteEventLog("DbFullText", "PelroRen stopped during full reindex", EventLogEntryType.Information, (int)ModuleEventId.FulltextIndexFullReindexingStopped);
												}
											}
											else
											{
												StringBuilder sb = new StringBuilder("Indexing done " + DornenoDate.DateFormat(DateTime.Now, true));
												if(m_Iterator != null)
												{
													sb.Append(string.Format(". Total processed {0} succeeded {1} failed {2}.", m_Iterator.TotalProcessed, m_Iterator.TotalSucceeded, m_Iterator.TotalFailed));
												}
												Trace.WriteLine(sb.ToString());
												// MarkIndexAllBookKeysDone also clears the stored
												// last directory, so the next pass scans all
												// directories from the start with the new crawl
												// date.
												MarkIndexAllBookKeysDone();
												SetLastCrawl(dtNewLastCrawl);
												if(dtLastCrawl.CompareTo(DateTime.MinValue) == 0)
												{
													DornenoGlobal.WriteEventLog("DbFullText", "PelroRen end full reindex", EventLogEntryType.Information, (int)ModuleEventId.FulltextIndexFullReindexingEnded);
												}
												else if(!ReindexingMode.Current.Reindexing)
												{
													// NewSince is the lower bound that CountChangedBlobs
													// and FindDirectoriesToBeIndexed use while idling
													// and on later passes.
													ReindexingMode.Current.NewSince = dtNewLastCrawl;
												}
											}
										}
									}
								}
								// Idle time is the interval minus elapsed minutes, rounded by
								// Convert.ToInt32; e.g. interval 30 and 12.6 minutes elapsed gives
								// 17 minutes, or 1020 one-second sleeps, checking stop each
								// second.
								if(!ReindexingMode.Current.Reindexing && bAcquired)
								{
									int iRemaining = iInterval - Convert.ToInt32(System.DateTime.Now.Subtract(dtStart).TotalMinutes);
									if(iRemaining <= 0)
									{
										m_bLooping = false;
									}
									for(int i=0; i<iRemaining * 60; i++)
									{
										if(m_bStopService)
										{
											m_bLooping = false;
											return;
										}
										System.Threading.Thread.Sleep(1000);
										// The change check runs at i = 59, 119, 179 and so on,
										// once per minute of idling.
										if(i % 60 == 59) // every minute
										{
											// CountChangedBlobs returns -1 when it cannot decide,
											// which is not above zero, so idling goes on; any
											// positive count breaks out early and the inner loop
											// starts another pass.
											int iChanged = IdxData1Exists ? CountChangedBlobs() : FindDirectoriesToBeIndexed().Length;
											if(iChanged > 0)
											{
												Trace.WriteLine(string.Format("Resume indexing because {0} book(s) changed since {1}.", iChanged, ReindexingMode.Current.NewSince));
												break;
											}
										}
									}
								}
								else
								{
									m_bLooping = false;
								}
							}
							catch(Exception ex)
							{
								// Errors in one pass are logged as warnings and the inner loop
								// goes on with whatever m_bLooping holds.
								DornenoGlobal.WriteEventLog("DbFullText", "Exception during operation: " + ex.Message + "\r\n" + ex.StackTrace, EventLogEntryType.Warning, (int)ModuleEventId.FulltextIndexExceptionDataIndexer);
								Trace.Write(ex);
							}
						}
					} while(m_bLooping);
				}
				catch(Exception x)
				{
					Trace.Write(x);
					DornenoGlobal.WriteEventLog("DbFullText", "Exception during operation: " + x.Message + "\r\n" + x.StackTrace, EventLogEntryType.Error, (int)ModuleEventId.FulltextIndexExceptionDataIndexer);
				}
				finally
				{
					// Failures here are swallowed, including when m_App was never assigned because
					// the App constructor threw.
					try
					{
						m_App.Config.ResumeAuditing(sAuditingSuspended);
						m_App.Dispose();
						System.GC.Collect();
					}
					catch {}
				}
			}
		}

		/// <summary>
		/// Has a side effect: it writes its result into m_bLooping. True only when not stopped and
		/// either no schedule is used, the clock is inside the scheduled window, or a reindex is
		/// running.
		/// </summary>
		private bool ShouldRunNow()
		{
			m_bLooping = !m_bStopService && (!m_App.Config.DataIndexerUseSchedule || DornenoDate.IsBetweenTimes(m_App.Config.DataIndexerScheduledStartTime, m_App.Config.DataIndexerScheduledEndTime) || ReindexingMode.Current.Reindexing);
			return m_bLooping;
		}

		/// <summary>
		/// Sleeps in one-minute blocks, calling sng.Update each second, and re-checks the schedule
		/// after each block until it may run or a stop is requested.
		/// </summary>
		private void WaitUntilTimeToRun(Singleton sng)
		{
			do
			{
				for(int i=0; i<60 && !m_bStopService; i++)
				{
					System.Threading.Thread.Sleep(1000);
					sng.Update();
				}
			} while(!ShouldRunNow() && !m_bStopService);
		}

		/// <summary>
		/// Loops through blob items by item key range
		/// </summary>
		private void LoopThroughBlobsByItemKey(Singleton sng)
		{
			Trace.WriteLine("LoopThroughBlobsByItemKey started");
			// Without a reindex start date the lower bound is now minus the configured age, e.g.
			// an age of 7 takes items with ITEM_TIMESTAMP from the last 7 days.
			DateTime dtIndexFrom = ReindexingMode.Current.LastWriteTimeStart != DateTime.MinValue ? ReindexingMode.Current.LastWriteTimeStart : DateTime.Now.AddDays(-m_App.Config.DataIndexerFileAgeInDays);
			DateTime dtIndexTo = ReindexingMode.Current.LastWriteTimeEnd;
			m_Iterator = new Dorneno.GaltaNia.ItemKeyIterator(m_App, PROCESS_NAME, LASTITERATION, 3, 800);
			// Next advances the iterator to its next key range; EndIteration is called even when
			// BeginIteration refuses the range, and ShouldRunNow lets a stop or schedule end cut
			// the loop between ranges.
			while (ShouldRunNow() && m_Iterator.Next())
			{
				if (m_Iterator.BeginIteration())
				{
					IndexBlobsByItemKeyRange(dtIndexFrom, dtIndexTo);
				}
				m_Iterator.EndIteration();
				sng.Update();
			}
			Trace.WriteLine("LoopThroughBlobsByItemKey completed");
		}

		/// <summary>
		/// Index blob items by item key range after date by last write time
		/// </summary>
		private void IndexBlobsByItemKeyRange(DateTime dtIndexFrom, DateTime dtIndexTo)
		{
			try
			{
				// The cached prefix ends in " AND ", so the item key range condition completes the
				// WHERE clause; the date bounds are added only when they differ from MinValue and
				// MaxValue.
				StringBuilder sb = new StringBuilder(IndexBlobsSqlQueryPrefix + m_Iterator.RangeCond("ITEM_KEY"));
				if (dtIndexFrom > DateTime.MinValue)
				{
					sb.Append(" AND ITEM_TIMESTAMP >= " + m_App.DataConn.SqlEncode(DornenoGlobal.TimestampString(dtIndexFrom)));
				}
				if (dtIndexTo < DateTime.MaxValue)
				{
					// The upper bound is exclusive here, unlike the inclusive bound in
					// BuildBlobsInBookSql.
					sb.Append(" AND ITEM_TIMESTAMP < " + m_App.DataConn.SqlEncode(DornenoGlobal.TimestampString(dtIndexTo)));
				}
				using (IDataReader r = GetDataReader(sb.ToString(), Index.PRIMARY))
				{
					if (r != null)
					{
						// Holds the counter at the start so the trace below reports only items
						// processed in this range.
						int iStartProcessed = m_Iterator.TotalProcessed;
						string sLastProcessed = string.Empty;
						while (r.Read())
						{
							sLastProcessed = DornenoGlobal.ConvertNullAndTrim(r[0]);
							IGaltaNiaBlob idib = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sLastProcessed, m_App, ObjectTypeKey.BLOB) as IGaltaNiaBlob;
							// Items whose file no longer exists are skipped without changing any
							// counter.
							string sFile = idib.FileName.ToUpper();
							if (File.Exists(sFile))
							{
								DateTime dtFile = DornenoFSO.GetLastWriteTime(sFile);
								bool bFullyUpdated = IndexOneBlobItem(sFile, dtFile, idib);
								// Thumbnails are made only when none newer than the item exist;
								// the thumbnail result is counted only when IndexOneBlobItem did
								// not commit, so one item is not counted both as indexed and as a
								// thumbnail result.
								if (m_App.Config.DoNotGenerateThumbnailsInWeb || m_App.Config.CreateThumbnailsWhileIndexing)
								{
									if (!HasThumbnails(idib.ItemKey))
									{
										bool succeeded = CreateThumbnails(sFile, idib);
										if (!bFullyUpdated)
										{
											m_Iterator.TotalProcessed++;
											if(succeeded)
												m_Iterator.TotalSucceeded++;
											else
												m_Iterator.TotalFailed++;
										}
									}
								}
								MinimizeMemory();
							}
						}
						int iProcessed = m_Iterator.TotalProcessed - iStartProcessed;
						if (iProcessed > 0)
						{
							Trace.WriteLine(string.Format("{0} blob(s) processed for iteration {1}. Last processed item {2}", iProcessed, m_Iterator.Iteration, sLastProcessed));
						}
					}
					else
					{
						Trace.WriteLine("Failed to create reader: " + sb.ToString());
					}
				}
			}
			catch (Exception x)
			{
				Trace.Write(x);
			}
		}

		/// <summary>
		/// A thumbnail counts only when THUMB_TIMESTAMP is at or after the item's current
		/// timestamp, so thumbnails older than the last change are treated as missing.
		/// </summary>
		private bool HasThumbnails(string sItemKey)
		{
			string sModified = m_App.Item.GetItemTimeStamp(sItemKey); 
			int n = m_App.DataConn.SqlFirstNum(string.Format("SELECT COUNT(*) FROM THUMBNAILS WHERE BLOB_KEY={0} AND THUMB_TIMESTAMP >={1}", m_App.DataConn.SqlEncode(sItemKey), m_App.DataConn.SqlEncode(sModified)));
			return n > 0;
		}

		/// <summary>
		/// Built on first use and then reused for the life of this crawler instance, so changes to
		/// the memo type, thumbnail settings or last write field take effect only with a new
		/// instance.
		/// </summary>
		private string m_sIndexBlobsSqlQueryPrefix;
		private string IndexBlobsSqlQueryPrefix
		{
			get
			{
				if (m_sIndexBlobsSqlQueryPrefix == null)
				{
					// Selects live BLOB items with a file name (SUBJECT2) whose BOL1 is unset or
					// '0' and that either have no indexed text, have no thumbnail when thumbnails
					// are made while indexing, or have no last write time.
					m_sIndexBlobsSqlQueryPrefix = "SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY='BLOB' AND ITEM_DELETED IS NULL AND (BOL1='0' OR BOL1 IS NULL) AND (" + MemoIsNullOrEmptyCondition() + OrNoThumbnailCondition() + " OR " + LastWriteTimeField + " IS NULL)"
						+ " AND SUBJECT2 IS NOT NULL AND "; // sChunkCondition
				}
				return m_sIndexBlobsSqlQueryPrefix;
			}
		}

		private string OrNoThumbnailCondition()
		{
			if (m_App.Config.DoNotGenerateThumbnailsInWeb || m_App.Config.CreateThumbnailsWhileIndexing)
			{
				// Adds the range condition to the subquery so the NOT IN list is limited to
				// thumbnail rows of the current key range.
				return " OR ITEM_KEY NOT IN (SELECT BLOB_KEY FROM THUMBNAILS WHERE " + m_Iterator.RangeCond("BLOB_KEY") + ")";
			}
			return string.Empty;
		}

		/// <summary>
		/// Count changed BLOB items after ReindexingMode.Current.NewSince
		/// </summary>
		/// <returns>number of changed items, -1 when not determined</returns>
		private int CountChangedBlobs()
		{
			try
			{
				// Only possible with the DATA1 index and a known NewSince; otherwise it falls
				// through and returns -1.
				if (IdxData1Exists && ReindexingMode.Current.NewSince != DateTime.MinValue)
				{
					string sTimestamp = DornenoGlobal.TimestampString(ReindexingMode.Current.NewSince);
					string sQryRest = " FROM ITEM WHERE ITEMTYPE_KEY='BLOB' AND SUBJECT1 IS NOT NULL AND ITEM_DELETED IS NULL AND ITEM_TIMESTAMP > " + m_App.DataConn.SqlEncode(sTimestamp);
					int iCount = m_App.DataConn.SqlFirstNum("SELECT COUNT(*)" + sQryRest, Index.DATA1);
					if (iCount > 0)
					{
						string sMinTimestamp = m_App.DataConn.SqlFirstString("SELECT MIN(ITEM_TIMESTAMP)" + sQryRest, Index.DATA1);
						// When the earliest changed timestamp is after NewSince, NewSince is moved
						// up to it and saved as the crawl date, so the next pass starts at the
						// oldest pending change.
						if (string.Compare(sMinTimestamp, sTimestamp) > 0)
						{
							ReindexingMode.Current.NewSince = DornenoGlobal.TimestampToDate(sMinTimestamp);
							SetLastCrawlDateInDb(ReindexingMode.Current.NewSince);
						}
					}
					return iCount;
				}
			}
			catch (Exception x)
			{
				Trace.Write(x);
			}
			return -1;
		}

		/// <summary>
		/// Reindex specified book item keys
		/// </summary>
		private void ReindexBooks()
		{
			// The SQL template is built once and reused for every book key in the list.
			string sBlobsInBookSqlTemplate = BuildBlobsInBookSql();
			foreach (string sBookItemKey in ReindexingMode.Current.BookItemKeys)
			{
				ReindexBook(sBlobsInBookSqlTemplate, sBookItemKey);
			}
		}

		/// <summary>
		/// Build SQL statement for reading blobs grouped by book
		/// </summary>
		/// <returns>SQL statement template with placeholder {0} book (parent folder) item key</returns>
		private string BuildBlobsInBookSql()
		{
			// Unlike the key-range query, this selects only items with empty indexed text,
			// regardless of last write time or thumbnails.
			StringBuilder sb = new StringBuilder("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY='BLOB' AND ITEM_DELETED IS NULL AND (BOL1='0' OR BOL1 IS NULL) AND " + MemoIsNullOrEmptyCondition() + " AND SUBJECT2 IS NOT NULL");
			if (ReindexingMode.Current.LastWriteTimeStart != DateTime.MinValue)
			{
				sb.Append(" AND ITEM_TIMESTAMP >= " + m_App.DataConn.SqlEncode(DornenoGlobal.TimestampString(ReindexingMode.Current.LastWriteTimeStart)));
			}
			if (ReindexingMode.Current.LastWriteTimeEnd != DateTime.MaxValue)
			{
				sb.Append(" AND ITEM_TIMESTAMP <= " + m_App.DataConn.SqlEncode(DornenoGlobal.TimestampString(ReindexingMode.Current.LastWriteTimeEnd)));
			}
			// Matches blobs whose parent is a live child of the book, i.e. items two levels below
			// the book; the {0} placeholder is filled by string.Format, so the rest of the
			// template must hold no other braces.
			sb.Append(" AND IT_PARENT_KEY IN (SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY={0} AND ITEM_DELETED IS NULL) ORDER BY ITEM_TIMESTAMP");
			string sBlobsInBookSqlTemplate = sb.ToString();
			Trace.WriteLine("BLOBS in book SQL statement template: " + sBlobsInBookSqlTemplate);
			return sBlobsInBookSqlTemplate;
		}

		private void ReindexBook(string sBlobsInBookSqlTemplate, string sBookItemKey)
		{
			try
			{
				// Each book runs in its own try block, so a failure in one book is traced and the
				// others still run.
				string sSql = string.Format(sBlobsInBookSqlTemplate, m_App.DataConn.SqlEncode(sBookItemKey));
				using (IDataReader r = GetDataReader(sSql, Index.BLOBIT))
				{
					if (r != null)
					{
						while (r.Read())
						{
							string sItemKey = DornenoGlobal.ConvertNullAndTrim(r[0]);
							IGaltaNiaBlob idib = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App, ObjectTypeKey.BLOB) as IGaltaNiaBlob;
							string sFile = idib.FileName.ToUpper();
							if (File.Exists(sFile))
							{
								DateTime dtFile = DornenoFSO.GetLastWriteTime(sFile);
								IndexOneBlobItem(sFile, dtFile, idib);
								MinimizeMemory();
							}
						}
					}
					else
					{
						Trace.WriteLine("Failed to create data reader for SQL: \r\n" + sSql);
					}
				}
			}
			catch(Exception x)
			{
				Trace.Write(x);
			}
		}

        /// <summary>
        /// Returns null on any failure or when there is no connection, so every caller checks for
        /// null. Index.None sends the SQL as is; any other value wraps it with AddIndexHint.
        /// </summary>
        private IDataReader GetDataReader(string sSql, Index idxHint)
		{
			try
			{
				if (m_App.DataConn.Connection != null)
				{
					IDbCommand c = m_App.DataConn.Connection.CreateCommand();
					c.CommandText = idxHint == Index.None ? sSql : m_App.DataConn.AddIndexHint(sSql, idxHint);
					c.Connection.TryOpen();
					c.CommandTimeout = 600; // sec
					// CloseConnection closes the connection when the reader is disposed, which the
					// callers' using blocks do; long queries get up to 600 seconds.
					return c.ExecuteReader(CommandBehavior.CloseConnection);
				}
			}
			catch (Exception x)
			{
				Trace.Write(x);
			}
			return null;
		}

		/// <summary>
		/// INDEXING USING DOCROOT AS DB FILE STORAGE
		/// </summary>
		/// <param name="dtLastCrawl"></param>
		/// <param name="sng"></param>
		private void DoDbFileStorageIndexing(DateTime dtLastCrawl, Singleton sng) 
		{
			try
			{
				StringBuilder sb = new StringBuilder();
                // Outside reindexing only versions never indexed or modified after their last
                // indexing are taken, limited to changes since the last crawl when one is known.
                if (!ReindexingMode.Current.Reindexing)
                {
                    // niet gebruiken yyyy/mm/dd voor datum in SQL-statement!!!! Slaat nergens op.
                    // loop door FILEVERSION waarbij FV_INDEXED is IS NULL OR FV_INDEXED_DATE < FV_LAST_MODIFIED_DATE => gaan toevoegen aan index
                    sb.Append("SELECT FV_KEY, FV_DF_BLOB_KEY, FV_LAST_MODIFIED_DATE FROM FILEVERSION WHERE (FV_INDEXED_DATE IS NULL OR (FV_LAST_MODIFIED_DATE IS NOT NULL AND FV_INDEXED_DATE < FV_LAST_MODIFIED_DATE))");
                    if (DateTime.Compare(DateTime.MinValue, dtLastCrawl) != 0)
                    {
                        sb.Append(" AND FV_LAST_MODIFIED_DATE >= " + m_App.DataConn.SqlEncode(dtLastCrawl));
                    }
                    sb.Append(" AND FV_VERSION_DELETED IS NULL ORDER BY FV_DF_BLOB_KEY");
                }
                else
                {
                    sb.Append("SELECT FV_KEY, FV_DF_BLOB_KEY, FV_LAST_MODIFIED_DATE FROM ");
                    // In reindexing, a non-empty extension list joins FILEREPRESENTATION and
                    // filters on the upper-cased extensions; each added clause ends in " AND ",
                    // which the final FV_VERSION_DELETED clause completes.
                    if (ReindexingMode.Current.Extensions.Count == 0)
                    {
                        sb.Append("FILEVERSION WHERE ");
                    }
                    else
                    {
                        sb.Append("FILEVERSION, FILEREPRESENTATION WHERE FV_KEY = FR_FV_KEY AND ");
                        sb.Append("FR_EXTENSION IN (");
                        for (int i = 0; i < ReindexingMode.Current.Extensions.Count; i++)
                        {
                            sb.Append(m_App.DataConn.SqlEncode(ReindexingMode.Current.Extensions[i].ToUpper()));
                            if (i < ReindexingMode.Current.Extensions.Count - 1)
                            {
                                sb.Append(", ");
                            }
                        }
                        sb.Append(") AND ");
                    }
                    // Force drops the indexed-state filter, so every version in the date range and
                    // extension list is indexed again.
                    if (!ReindexingMode.Current.Force)
                    {
                        // loop door FILEVERSION waar FV_INDEXED = NULL => indexeren
                        sb.Append("(FV_INDEXED_DATE IS NULL OR (FV_LAST_MODIFIED_DATE IS NOT NULL AND FV_INDEXED_DATE < FV_LAST_MODIFIED_DATE)) AND ");
                    }
                    if (DateTime.Compare(DateTime.MinValue, dtLastCrawl) != 0)
                    {
                        sb.Append("FV_LAST_MODIFIED_DATE >= " + m_App.DataConn.SqlEncode(dtLastCrawl) + " AND ");
                    }
                    if (DateTime.Compare(DateTime.MaxValue, ReindexingMode.Current.LastWriteTimeEnd) != 0)
                    {
                        // LastWriteTimeEnd is an inclusive upper bound on the modification date.
                        sb.Append("FV_LAST_MODIFIED_DATE <= " + m_App.DataConn.SqlEncode(ReindexingMode.Current.LastWriteTimeEnd) + " AND ");
                    }
                    sb.Append("FV_VERSION_DELETED IS NULL ORDER BY FV_DF_BLOB_KEY");
                }
                DataSet dsBlobsToIndex = new DataSet();
				m_App.DbFileStorageDataConn.SqlQuery(sb.ToString(), dsBlobsToIndex, "FILEVERSIONS");
				if(dsBlobsToIndex == null || dsBlobsToIndex.Tables.Count == 0 || dsBlobsToIndex.Tables[0].Rows.Count == 0)
				{
					Trace.WriteLine("Nothing to index");
				}
				// The rows are ordered by blob key, so versions of the same blob arrive together
				// and only the first row of each blob, compared without case, is indexed.
				string sPrevBlobKey = string.Empty; // because there may be multiple versions with same blob
				int iIndexedOK = 0;
				for(int i=0; i<dsBlobsToIndex.Tables[0].Rows.Count; i++)
				{
					string sBlobKey = DornenoGlobal.ConvertNullAndTrim(dsBlobsToIndex.Tables[0].Rows[i]["FV_DF_BLOB_KEY"]);
					DateTime dtLastModified = DornenoGlobal.ConvertNullToDate(dsBlobsToIndex.Tables[0].Rows[i]["FV_LAST_MODIFIED_DATE"]);
					if(String.Compare(sBlobKey, sPrevBlobKey, true) != 0)
					{
						sPrevBlobKey = sBlobKey;
						string sFileVersionKey = DornenoGlobal.ConvertNullAndTrim(dsBlobsToIndex.Tables[0].Rows[i]["FV_KEY"]);
						if(sBlobKey.Length > 0)
						{
							IGaltaNiaBlob idib = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, m_App, ObjectTypeKey.BLOB) as IGaltaNiaBlob;
							idib.DisableMathMacros = true;
							// The version's modification date becomes the item's last write time
							// before indexing, and Commit below stores both.
							idib.ItemDataRow[this.LastWriteTimeField] = dtLastModified;
							if(idib.IndexContentsInMemoField())
							{
								iIndexedOK++;
							}
							if (ReindexingMode.Current.Reindexing) // report indexing result directly if reindexing else wait for some iterrations
							{
								Trace.WriteLine(idib.IndexingResult);
							}
							idib.Commit();
							// FV_INDEXED_DATE is set to now after the commit, which removes this
							// version from the non-forced selection until it is modified again.
							string sSql = "UPDATE FILEVERSION SET FV_INDEXED_DATE = " + m_App.DataConn.SqlEncode(DateTime.Now) + " WHERE FV_KEY = " + m_App.DataConn.SqlEncode(sFileVersionKey);
							m_App.DataConn.SqlExec(sSql);

							if(m_bStopService)
							{
								return;
							}
							// The check keys on the row index, so it runs only when a row at an
							// index divisible by 50 starts a new blob; e.g. row 50 counts only if
							// its blob differs from row 49's.
							if(i % 50 == 0) // elke 50 stukken ff DB en singleton updaten etc.
							{
								if(!m_App.DataConn.ValidConnection())
								{
									// An early return here or on stop skips the summary trace.
									return;
								}
								if(!ReindexingMode.Current.Reindexing)
								{
									sng.Update();
								}
							}
						}
					}
				}
				Trace.WriteLine("Processed " + dsBlobsToIndex.Tables[0].Rows.Count.ToString() + " files, " + iIndexedOK.ToString() + " succesfully");
			}
			catch(Exception x)
			{
				Trace.WriteLine(x);
			}
		}

		private void DoRecursiveLoop(string sDirectory, DateTime dtLastCrawl, int iLevel, Singleton sng) 
		{
			try
			{
				if(m_bStopService || !m_App.DataConn.ValidConnection())
				{
					return;
				}
				// Level 0 gets the book list and recurses into each at level 1; level 1 treats
				// sDirectory as the "SUBJECT1|ITEM_KEY|ItemType" string and indexes its blob
				// records.
				if (iLevel == 0) // initial level, retrieve directories and recurse
				{
					string[] saDirs = FindDirectoriesToBeIndexed();

					// Now we must make sure that the process can be stopped in a proper way. If the process was killed while it was
					// scanning one dir of many, it needs to start were it left off...
					SetLastCrawlDir(string.Empty);

					// After each book its data string is stored, so a restart resumes with books
					// that sort after it; a pass that finishes clears it again in
					// MarkIndexAllBookKeysDone.
					foreach (string sNewBookData in saDirs)
					{
						DoRecursiveLoop(sNewBookData, dtLastCrawl, 1, sng);
						SetLastCrawlDir(sNewBookData);
					}
				}
				else // 1 = Process DIR 
				{
					Trace.WriteLine("Indexing " + sDirectory);
					using (IDataReader drBlobRecords = FetchBlobRecords(sDirectory, dtLastCrawl))
					{
						if (drBlobRecords != null)
						{
							while (drBlobRecords.Read())
							{
								if(m_bStopService)
								{
									Trace.WriteLine("DoRecursiveLoop: stopping");
									return;
								}
								string sBlobItemKey;
								// The path is DocRoot joined with SUBJECT1 and SUBJECT2 from the
								// record; the item key is passed on so InsertFileInDatabase can
								// skip the lookup by file name.
								string sBlobPath = GetBlobPath(drBlobRecords, out sBlobItemKey);
								if (sBlobPath != null)
								{
									InsertFileInDatabase(sBlobPath, sBlobItemKey);
								}
							}
							// The Singleton is updated once per book, after all its records have
							// been read.
							sng.Update();
						}
					}
				}
			}
			catch(Exception x)
			{
				Trace.WriteLine(x);
			}
		}

		/// <summary>
		/// Fetch BLOB records from DB
		/// </summary>
		/// <param name="sBookData"></param>
		/// <param name="dtLastCrawl"></param>
		/// <returns></returns>
		private IDataReader FetchBlobRecords(string sBookData, DateTime dtLastCrawl)
		{
			try
			{
				const string LAST_ITEM_FILED = "ITEM_KEY, SUBJECT1, SUBJECT2 ";
				// sBookData = SUBJECT1|ITEM_KEY|ItemType
				string[] arrQualifiers = sBookData.Split('|');
				// Strings with fewer than three parts return null, which DoRecursiveLoop treats as
				// no records.
				if (arrQualifiers.Length >= 3)
				{
					// A full crawl with no last crawl date takes every item with a timestamp;
					// otherwise only items changed at or after the last crawl.
					string sItemTimestampCondition = "ITEM_TIMESTAMP" + (dtLastCrawl != DateTime.MinValue ? " >= " + m_App.DataConn.SqlEncode(DornenoGlobal.TimestampString(dtLastCrawl)) : " IS NOT NULL");
					string sNotIndexedCondition = LastWriteTimeField + " IS NULL AND " + MemoIsNullOrEmptyCondition();
					string sSubject1 = arrQualifiers[0].Trim('\\').ToUpper();
					// SUBJECT1 may be stored with or without leading and trailing directory separators (as the blob
					// stores it: "\A\B\" on Windows, "/A\B/" under Mono), so both forms are matched. An empty
					// subject matches the root only.
					string sSeparator = Path.DirectorySeparatorChar.ToString();
					string sSubject1Condition = sSubject1.Length == 0 ? "=" + m_App.DataConn.SqlEncode(sSeparator) : " IN (" + m_App.DataConn.SqlEncode(sSubject1) + "," + m_App.DataConn.SqlEncode(sSeparator + (sSubject1 + sSeparator).TrimStart('\\')) + ")"; 
					string sSql = "SELECT " + LAST_ITEM_FILED + "FROM ITEM WHERE ITEMTYPE_KEY='" + ObjectTypeKey.BLOB + "' AND (BOL1 IS NULL OR BOL1='0') AND SUBJECT2 IS NOT NULL AND SUBJECT1" + sSubject1Condition + " AND ITEM_DELETED IS NULL AND ";
					// The two UNION parts get separate hints: DATA1 for the timestamp part, DATA2
					// only when the last write time is stored in DATE8, FOLDER otherwise.
					Index idxHint = IdxData1Exists ? Index.DATA1 : Index.FOLDER; // DATA1 = SUBJECT1, ITEM_TIMESTAMP ipv DATA2 = SUBJECT1, DATE8
					StringBuilder sbSql = new StringBuilder(m_App.DataConn.AddIndexHint(sSql + sItemTimestampCondition, idxHint));
                    // The second part, items never indexed, is added only while NewSince is unset;
                    // UNION drops rows that both parts return.
                    if (ReindexingMode.Current.NewSince == DateTime.MinValue)
                    {
                        sbSql.Append(" \r\nUNION \r\n");
                        idxHint = IdxData2Exists && LastWriteTimeField == DATE8 ? Index.DATA2 : Index.FOLDER; // DATA2 = SUBJECT1, DATE8
                        sbSql.Append(m_App.DataConn.AddIndexHint(sSql + sNotIndexedCondition, idxHint)); // not indexed yet
                    }
					return GetDataReader(sbSql.ToString(), Index.None);
				}
			}
			catch(Exception x)
			{
				Trace.Write(x);
			}
			return null;
		}

		/// <summary>
		/// Get BLOB path from data reader
		/// </summary>
		/// <param name="drBlobRecords"></param>
		/// <param name="sBlobItemKey"></param>
		/// <returns></returns>
		private string GetBlobPath(IDataReader drBlobRecords, out string sBlobItemKey)
		{
			sBlobItemKey = DornenoGlobal.ConvertNullAndTrim(drBlobRecords[0]); // ItemKey
            string fileSubject1 = DornenoGlobal.ConvertNullAndTrim(drBlobRecords[1]);
			string fileSubject2 = DornenoGlobal.ConvertNullAndTrim(drBlobRecords[2]);
			string s = DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(m_App.Config.DocRoot, fileSubject1), fileSubject2);
			return s;
		}

		/// <summary>
		/// Find all directories to be indexed
		/// </summary>
		/// <returns></returns>
		private string[] FindDirectoriesToBeIndexed()
		{
			List<string> arrSubjects = new List<string>();
			try
			{
				string sLastCrawlBookKey = GetLastCrawlDir();
				// Turns the pipe list into an SQL IN list, e.g. "|A|B|" becomes "A','B", which the
				// surrounding quotes make ('A','B').
				string itemTypesExpression = m_App.FileMainItemTypes.Trim('|').Replace("|", "','");
				StringBuilder sbSql = new StringBuilder("SELECT DISTINCT " + m_App.DataConn.UpperWhenNeeded("TEXT2") + ", ITEM_KEY, ITEMTYPE_KEY2, ITEM_TIMESTAMP FROM ITEM WHERE ITEMTYPE_KEY='CONTAINER' AND ITEMTYPE_KEY2 IN ('" + itemTypesExpression + "') AND ITEM_DELETED IS NULL AND TEXT2 IS NOT NULL");
                // The empty-string test on TEXT2 is left out for ODBC connections.
                if (m_App.DataConn.DbType != DbProvider.Odbc)
                {
                    sbSql.Append(" AND TEXT2 <> ''");
                }
				// Resume filter: only books whose upper-cased TEXT2 sorts at or after the stored
				// last book data string are read; the ORDER BY below uses the same expression, so
				// the scan continues in the same order.
				if (sLastCrawlBookKey.Length > 0)
				{
					sbSql.Append(" AND " + m_App.DataConn.UpperWhenNeeded("TEXT2") + " >= " + m_App.DataConn.SqlEncode(sLastCrawlBookKey));
				}
				string sTimestamp = null;
				if (ReindexingMode.Current.NewSince != DateTime.MinValue)
				{
					sTimestamp = DornenoGlobal.TimestampString(ReindexingMode.Current.NewSince);
					sbSql.Append(" AND ITEM_TIMESTAMP >= " + m_App.DataConn.SqlEncode(sTimestamp));
				}
				sbSql.Append(" ORDER BY " + m_App.DataConn.UpperWhenNeeded("TEXT2"));
				using (DataSet ds = new DataSet())
				{
					m_App.DataConn.SqlQuery(sbSql.ToString(), ds, "ITEM", Index.FOLDER);
					if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
					{
						// Tracks the oldest ITEM_TIMESTAMP among the returned books, compared as
						// strings.
						string sMinTimestamp = null;
						foreach (DataRow row in ds.Tables[0].Rows)
						{
							string sBookData = DornenoGlobal.ConvertNullAndTrim(row[0]).ToUpper() + "|" + DornenoGlobal.ConvertNullAndTrim(row[1]) + "|" + DornenoGlobal.ConvertNullAndTrim(row[2]); // SUBJECT, ITEM_KEY, ItemType
							string sDate = DornenoGlobal.ConvertNullAndTrim(row[3]);
							if (sMinTimestamp == null || string.Compare(sDate, sMinTimestamp) < 0)
							{
								sMinTimestamp = sDate;
							}
							arrSubjects.Add(sBookData);
						}
						// With a NewSince filter, an oldest timestamp later than NewSince moves
						// NewSince up to it and saves it as the crawl date.
						if (sTimestamp != null)
						{
							if (string.Compare(sMinTimestamp, sTimestamp) > 0)
                        	{
								ReindexingMode.Current.NewSince = DornenoGlobal.TimestampToDate(sMinTimestamp);
								SetLastCrawlDateInDb(ReindexingMode.Current.NewSince);
                        	}
						}
					}
				}
			}
			catch(Exception x)
			{
				Trace.Write(x);
			}
			return arrSubjects.ToArray();
		}

		/// <summary>
		/// Returns the files in the directory that were written since the last crawl
		/// and, when reindexing, match the reindexing period and extensions
		/// </summary>
		/// <param name="sDirectory"></param>
		/// <param name="dtLastCrawl"></param>
		/// <returns></returns>
		private static string[] GetFilesFromDirectory(string sDirectory, DateTime dtLastCrawl)
		{
			string[] arrFiles = null;
			try
			{
				arrFiles = Directory.GetFiles(sDirectory);
				int nNeed4Index = arrFiles.Length;
				// Files are filtered when there is a last crawl date or a reindex end bound; with
				// neither, every file in the directory is returned. If Directory.GetFiles throws,
				// null is returned.
				if(DateTime.Compare(dtLastCrawl, DateTime.MinValue) != 0 || ReindexingMode.Current.Reindexing && DateTime.Compare(ReindexingMode.Current.LastWriteTimeEnd, DateTime.MaxValue) != 0)
				{
					DirectoryInfo di = new DirectoryInfo(sDirectory);
					Func<FileInfo, bool> func = f => // FileInfo takes the DocRoot path into account
					{
						// Extensions.Contains is case-sensitive on the lowercased extension with
						// its leading dot, so list entries match only in that form, e.g. ".pdf".
						return f.LastWriteTime >= dtLastCrawl && (!ReindexingMode.Current.Reindexing || f.LastWriteTime <= ReindexingMode.Current.LastWriteTimeEnd)
							&& (!ReindexingMode.Current.Reindexing || ReindexingMode.Current.Extensions.Count == 0 || ReindexingMode.Current.Extensions.Contains(f.Extension.ToLower()));
					};
					arrFiles = di.GetFiles().Where(func).Select(f => { return f.FullName; }).ToArray();
					if (arrFiles.Length > 0)
					{
						Trace.WriteLine(string.Format("Indexing {0} out of {1} files in directory {2}", arrFiles.Length, nNeed4Index, sDirectory));
					}
				}
				else
				{
					Trace.WriteLine(string.Format("Indexing {0} files in directory {1}", nNeed4Index, sDirectory));
				}
				if(ReindexingMode.Current.Reindexing && arrFiles != null && arrFiles.Length > 0)
				{
					Trace.WriteLine(string.Format("Found {0} file(s) in {1}", arrFiles.Length, sDirectory));
				}
			}
			catch(Exception x)
			{
				Trace.Write(x);
			}
			return arrFiles;
		}

		private void InsertFileInDatabase(string sFile, string sBlobItemKey = "")
		{
			try
			{
				if (m_App.Config.IndexVerboseLogging)
				{
					Trace.WriteLine("Insert file: " + sFile);
				}
				// Full reindex or forced reindex indexes every found item without comparing write
				// times.
				bool bShouldBeIndexed = m_bFullReindex || (ReindexingMode.Current.Reindexing && ReindexingMode.Current.Force);
				if (m_bStopService)
				{
					return;
				}
				// Temporary merge files are never indexed. The file is read by its own name (a file system may tell case).
				if (sFile.ToUpper().IndexOf("~$MERGE") >= 0) // Is created while merging, exclude these!
				{
					return;
				}
				// An empty key means the item is looked up by its upper-cased file name; an empty
				// result ends with only a verbose trace.
				string sFileItemKey = sBlobItemKey.Length == 0 ? m_App.Item.GetItemKeyFromFile(sFile.ToUpper()) : sBlobItemKey;
				if(sFileItemKey.Length > 0) /* item exists in the Database */
				{
					DateTime dtFile = DornenoFSO.GetLastWriteTime(sFile); // TIJDEN KUNNEN TERUGGESPEELD WORDEN! BIJV. met ROBOCOPY /COPYALL
					// Without forcing, files with a write time in the year 2000 or earlier are not
					// compared and so not indexed here.
					if(!bShouldBeIndexed && dtFile.Year > 2000)
					{
						// take milliseconds into account in the comparison
						// to be backwards compatible always exclude seconds when comparing dates higher
						// than file system accuracy in MiraTixServer code.
						DateTime dtLastWrite = new DateTime(dtFile.Year, dtFile.Month, dtFile.Day, dtFile.Hour, dtFile.Minute, dtFile.Second).AddSeconds(-2);
						// The row is returned when the item has neither indexed text nor last
						// write time, or its stored time is older than the file time cut to whole
						// seconds less 2; e.g. a write time at 30.7 seconds compares against 28
						// seconds.
						string sSql = "SELECT " + LastWriteTimeField + ", ITEMPROFILE_KEY2, IT_PARENT_KEY FROM ITEM WHERE ITEM_KEY=" + m_App.DataConn.SqlEncode(sFileItemKey) + " AND ITEM_DELETED IS NULL AND (( "
							+ MemoIsNullOrEmptyCondition() + " AND " + LastWriteTimeField + " IS NULL) OR " + LastWriteTimeField + " < " + m_App.DataConn.DateToSql(dtLastWrite, true) + ")";
						// bijv. bij nieuw document is LAST_WRITE_TIME nog NULL, verder logica op basis van rondafgeronde datum database <> datum bestand.
						DataRow row = m_App.DataConn.SqlFirstRow(sSql);
						if(row != null)
						{
							bShouldBeIndexed = true; // new, or changed
							// A missing ITEMPROFILE_KEY2 is filled from the parent item when the
							// parent lookup returns a value.
							if(row.IsNull("ITEMPROFILE_KEY2") && !row.IsNull("IT_PARENT_KEY"))
							{
								// set correct item type 2 when not available (occasionally not set when performing bulk import task)
								// must keep it due to hardcoded recalc key (R0501) condition: ITEMTYPE2 IN ('A', 'B')
								string sItemTypeKey2 = m_App.Item.GetItemParent(DornenoGlobal.ConvertNullAndTrim(row["IT_PARENT_KEY"]));
								if (sItemTypeKey2.Length > 0)
								{
									m_App.DataConn.SqlExec("UPDATE ITEM SET ITEMPROFILE_KEY2=" + m_App.DataConn.SqlEncode(sItemTypeKey2) + " WHERE ITEM_KEY=" + m_App.DataConn.SqlEncode(sFileItemKey));
								}
							}
						}
						else if (m_App.Config.IndexVerboseLogging)
						{
							Trace.WriteLine("Unchanged: " + sFile);
						}
					}
					if(bShouldBeIndexed)
					{
						IGaltaNiaBlob idib = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sFileItemKey, m_App, ObjectTypeKey.BLOB) as IGaltaNiaBlob;
						// With direct full-text updates, content is extracted here only for a full
						// reindex or while all book keys are indexed; thumbnails follow the static
						// CreateThumbnails rule.
						if(!m_App.Config.FullTextDirectUpdate || m_bFullReindex || m_bIndexAllBookKeys)
						{
							IndexOneBlobItem(sFile, dtFile, idib);
						}
						if(CreateThumbnails(m_App))
						{
							CreateThumbnails(sFile, idib);
						}
						idib = null;
						MinimizeMemory();
					}
				}
				else if (m_App.Config.IndexVerboseLogging)
				{
					Trace.WriteLine("Could not find item for " + sFile);
				}
			}
			catch (Exception x)
			{
				Trace.WriteLine(x);
			}
		}

		private bool CreateThumbnails(string sFile, IGaltaNiaBlob dib)
		{
			using (DornenoThumbnail thumper = new DornenoThumbnail(m_App))
			{
				bool bCreated = thumper.CreateDornenoThumbnails(dib, sFile);
				if (!bCreated)
				{
					Trace.WriteLine(string.Format("Failed to create thumbnails for {0} {1}", dib.ItemKey, sFile));
					// The inserted row makes the NOT IN condition in OrNoThumbnailCondition stop
					// selecting this item.
					m_App.DataConn.SqlExec(string.Format("INSERT INTO THUMBNAILS (BLOB_KEY, THUMB_TYPE, THUMB_TIMESTAMP) VALUES ({0},1,'99991231235959')", m_App.DataConn.SqlEncode(dib.ItemKey))); // add fake thumbnail info to avoid loop
				}
				return bCreated;
			}
		}

		private string MemoIsNullOrEmptyCondition()
		{
			// Only SQL Server with a text-type MEMO column also treats an empty MEMO as not
			// indexed; other databases test for NULL only.
			if (m_App.DataConn.DbType == DbProvider.SqlServer && MemoIsText(m_App))
			{
				return "(MEMO IS NULL OR LEN(CAST(MEMO AS VARCHAR(MAX))) = 0)"; // cast as VARCHAR(MAX) to ease ITEM.MEMO data type migration (ntext=>varchar(max))
			}
			return "MEMO IS NULL";
		}

		private static bool MemoIsText(Dorneno.DornenoApp.App app)
		{
			try
			{
				// The type is read only while there is no connection problem; a failed or skipped
				// read leaves the cache at -1 so a later call tries again.
				if (m_iMemoIsText < 0 && !app.DataConn.ConnectionProblem)
				{
					string typeName = app.DataConn.GetColumnDatatypeInDatabase("ITEM", "MEMO");
					// Any type name ending in "text", e.g. ntext, gives 1; varchar(max) gives 0.
					m_iMemoIsText = (typeName.EndsWith("text", StringComparison.OrdinalIgnoreCase)) ? 1 : 0; // currently datatypes ntext or varchar(max)
				}
				return m_iMemoIsText > 0;
			}
			catch (Exception x)
			{
				Trace.Write(x);
			}
			return false;
		}

		/// <summary>
		/// Index one Blob item 
		/// </summary>
		/// <param name="sFile">File path for item reference</param>
		/// <param name="dtFile">Last modified time to be updated in item</param>
		/// <param name="dib">Item to be indexed</param>
		/// <returns>was update done</returns>
		private bool IndexOneBlobItem(string sFile, DateTime dtFile, IGaltaNiaBlob dib)
		{
			bool bCommit = false;
			try
			{
				// File times in years before 2000 are replaced by the item's ITEM_TIMESTAMP when
				// it has at least 14 characters, or else by the current time.
				if (dtFile.Year < 2000)
				{
					string sItemTimestamp = DornenoGlobal.ConvertNullAndTrim(dib.ItemDataRow["ITEM_TIMESTAMP"]);
					dtFile = sItemTimestamp.Length >= 14 ? DornenoGlobal.TimestampToDate(sItemTimestamp) : DateTime.Now;
				}
				dib.DisableMathMacros = true;
				if (m_App.DataConn.FullTextEnabled || m_App.DbFullText.IndexCreationIsScheduled || m_App.Config.UseExternalSearchEngine)
				{
					// Nothing is done unless the stored last write time differs from the file time
					// by more than 2 seconds; e.g. stored 28 s and file 30.7 s differ by 2.7 s, so
					// the item is indexed.
					if (Math.Abs(DornenoGlobal.ConvertNullToDate(dib.ItemDataRow[LastWriteTimeField]).Subtract(dtFile).TotalSeconds) > 2)
					{
						// The commit flag is set before the extension check, so a skipped
						// extension still gets its new last write time stored and is not selected
						// again for the same file time.
						bCommit = true;
						dib.ItemDataRow[LastWriteTimeField] = dtFile;
						string sExtension = Path.GetExtension(sFile).ToLower();
						if (SkipIndexExtensions.IndexOf("|" + sExtension + "|") < 0)
						{
							if (m_App.Config.IndexVerboseLogging)
							{
								Trace.WriteLine(string.Format("Start indexing {0} [{1}]", dib.FileName, dib.ItemKey));
							}
							// When the HTML-as-PDF correction reports true and version management
							// is on, a first version file is created before text extraction.
							if (DornenoAspose.TryToCorrectHtmlFileSavedAsPdf(dib.FileName))
							{
								if (dib.UseVersionManagement)
								{
									dib.CreateFirstVersionFile(null);
								}
							}
							// Success is counted only when IndexingResult starts with "Succesful";
							// every other result, null included, counts as failed.
							if (m_Iterator != null)
							{
								m_Iterator.TotalProcessed++;
                            	dib.IndexContentsInMemoField();
								if (dib.IndexingResult != null && dib.IndexingResult.StartsWith("Succesful"))
									m_Iterator.TotalSucceeded++;
								else
									m_Iterator.TotalFailed++;
	                        }
							else
							{
								dib.IndexContentsInMemoField();
							}
							if (m_App.Config.IndexVerboseLogging || ReindexingMode.Current.Reindexing) // report indexing result directly if reindexing else wait for some iterrations
							{
								Trace.WriteLine(dib.IndexingResult);
							}
						}
					}
				}
			}
			catch(Exception x)
			{
				Trace.WriteLine(x);
			}
			finally
			{
				// Commit runs even when indexing threw, so the new last write time is stored and
				// the item is not retried until the file changes; commit errors are swallowed.
				try
				{
					if (bCommit)
					{
						dib.Commit();
					}
				}
				catch
				{
				}
			}
			return bCommit;
		}

		private void LogVerbose(string sPrompt, string sIndexingResult)
		{
			// truncate long file names and error messages
			if (sIndexingResult.Length > 160)
			{
				// Results over 160 characters keep the first and last 80 with " ... " between
				// them, 165 characters in all.
				sIndexingResult = sIndexingResult.Substring(0, 80) + " ... " + sIndexingResult.Substring(sIndexingResult.Length - 80);
			}
			Trace.WriteLine(sPrompt + sIndexingResult);
		}

		public static bool CreateThumbnails(Dorneno.DornenoApp.App app)
		{
			// && binds tighter than ||, so this is true when not reindexing with
			// CreateThumbnailsWhileIndexing on, or whenever the reindex request asks for
			// thumbnails.
			return !ReindexingMode.Current.Reindexing && app != null && app.Config.CreateThumbnailsWhileIndexing || ReindexingMode.Current.CreateThumbnails;
		}

		private void MinimizeMemory()
		{
			try
			{
				// Sleeps 50 ms per file in directory mode and 10 ms once the key iterator exists;
				// the counter triggers a collection every 50th file and then restarts at zero.
				System.Threading.Thread.Sleep(m_Iterator == null ? 50 : 10);		// prevent NT 100% CPU problems
				m_iFilesCrawled++;
				if(m_iFilesCrawled % 50 == 0)	// prevent long GC
				{
					m_iFilesCrawled = 0;
					Dorneno.DornenoApp.App.GCCollect(0,true,true,true);
				}
			}
			catch(Exception x)
			{
				System.Diagnostics.Trace.WriteLine(x);
			}
		}

		/// <summary>
		/// Read last crawl timestamp from the database or else the registry
		/// </summary>
		/// <returns>Timestamp</returns>
		private DateTime GetLastCrawl()
		{
			DateTime dtLastCrawl = DateTime.MinValue;
			try
			{
				// In reindexing the requested start date is used as is, with no database or
				// registry lookup.
				if (ReindexingMode.Current.Reindexing)
					return ReindexingMode.Current.LastWriteTimeStart;
				dtLastCrawl = GetLastCrawlDateFromDb(); // use APPLICATIONCONFIG instead of relying on the registry alone
				if (DateTime.Compare(dtLastCrawl, DateTime.MinValue) != 0)
					return dtLastCrawl;
				// The registry default value is read only when the database holds no crawl date; a
				// missing key or empty value leaves MinValue, which StartLoop treats as a full
				// reindex.
				DornenoGlobal.CheckRegistryPath(Registry.LocalMachine, RegistryPath);
				RegistryKey regKey = Registry.LocalMachine.OpenSubKey(RegistryPath);
				if (regKey == null)
					return dtLastCrawl;
				string sDate = DornenoGlobal.ConvertNullAndTrim(regKey.GetValue(""));
				if (sDate.Length > 0)
				{
					dtLastCrawl = DornenoGlobal.TimestampToDate(sDate);
				}
				regKey.Close();
			}
			catch(System.Security.SecurityException)
			{
				// Without registry access the crawl looks back 30 minutes instead of doing a full
				// reindex.
				dtLastCrawl = DateTime.Now.AddMinutes(-30);
				if(!m_bGetLastCrawlDate)
				{
					System.Diagnostics.Trace.Write("Not allowed to read last crawl time from registry: HKLM\\SOFTWARE\\Dorneno\\DataIndex, assuming last crawltime is Now - 30 minutes.");
				}
				m_bGetLastCrawlDate=true;
			}
			return dtLastCrawl;
		}

		private DateTime GetLastCrawlDateFromDb()
		{
			// An empty or missing value returns MinValue, which starts a full reindex.
			string val = m_App.Config.GetGlobalVar("LASTINDEXCRAWLDATE");
			if(string.IsNullOrEmpty(val))
			{
				return DateTime.MinValue;
			}
			return DornenoGlobal.TimestampToDate(val);
		}

		private void SetLastCrawlDateInDb(DateTime dt)
		{
			// Reindexing never writes the crawl date, so the incremental position survives a
			// reindex.
			if (ReindexingMode.Current.Reindexing)
			{
				return;
			}
			m_App.Config.SetGlobalVar("LASTINDEXCRAWLDATE", DornenoGlobal.TimestampString(dt));
		}

		/// <summary>
		/// Check index all book keys flag to know if update of key BOL1 "complete" flag should be performed
		/// </summary>
		private void CheckIndexAllBookKeys()
		{
			if(m_App.DataConn.FullTextEnabled)
			{
				// The flag is raised only while the global variable does not convert to true and
				// full text is enabled; otherwise it stays off.
				m_bIndexAllBookKeys = !DornenoGlobal.ConvertNullToBool(m_App.Config.GetGlobalVar("BLOBINDEXBOOKKEYSCOMPLETE"));
				if(m_bIndexAllBookKeys)
				{
					Trace.WriteLine("Index all book keys in BLOB records on first run after application update.");
				}
			}
			else
			{
				m_bIndexAllBookKeys = false;
			}
		}

		/// <summary>
		/// Mark indexing of all book keys in BLOB records as completed
		/// </summary>
		private void MarkIndexAllBookKeysDone()
		{
			if (m_bIndexAllBookKeys)
			{
				Trace.WriteLine("Indexing of all book keys in BLOB records is completed.");
				m_App.Config.SetGlobalVar("BLOBINDEXBOOKKEYSCOMPLETE", "1");
				m_bIndexAllBookKeys = false;
			}
			// Runs on every finished pass, flag set or not, so the next pass crawls all
			// directories again.
			SetLastCrawlDir(string.Empty);
		}

		/// <summary>
		/// Store last crawl directory info in registry
		/// </summary>
		/// <param name="sDir"></param>
		private void SetLastCrawlDir(string sDir)
		{
			try
			{
				// During reindexing only clearing is allowed; storing a directory is skipped so
				// the incremental resume point stays as it was.
				if (ReindexingMode.Current.Reindexing && !string.IsNullOrEmpty(sDir))
				{
					return;
				}
				DornenoGlobal.CheckRegistryPath(Registry.LocalMachine, RegistryPath);
				RegistryKey regKey = Registry.LocalMachine.OpenSubKey(RegistryPath, true);
				if (regKey == null)
					return;
				// Stored under the value name "|LastDirectory" next to the default value that
				// holds the crawl date.
				regKey.SetValue("|LastDirectory", sDir);
				regKey.Close();
			}
			catch(System.Security.SecurityException)
			{
				if(!m_bSetLastCrawlDir)
				{
					System.Diagnostics.Trace.Write("Not allowed to write last crawl directory to registry: HKLM\\SOFTWARE\\Dorneno\\DataIndex\\LastDirectory");
				}
				m_bSetLastCrawlDir=true;
			}
		}

		/// <summary>
		/// Retrieve last crawl directory from registry
		/// </summary>
		private string GetLastCrawlDir()
		{
			string sDir = "";
			try
			{
				// Reindexing always starts from the first directory.
				if (ReindexingMode.Current.Reindexing)
					return sDir;
				DornenoGlobal.CheckRegistryPath(Registry.LocalMachine, RegistryPath);
				RegistryKey regKey = Registry.LocalMachine.OpenSubKey(RegistryPath);
				if (regKey == null)
					return sDir;
				string sLastDir = DornenoGlobal.ConvertNullAndTrim(regKey.GetValue("|LastDirectory"));
				if (sLastDir.Length > 0)
				{
					// Upper-cased to match the UpperWhenNeeded TEXT2 comparison in
					// FindDirectoriesToBeIndexed.
					sDir = sLastDir.ToUpper();
				}
				regKey.Close();
			}
			catch(System.Security.SecurityException)
			{
				if(!m_bGetLastCrawlDir)
				{
					System.Diagnostics.Trace.Write("Not allowed to read last crawl directory from registry: HKLM\\SOFTWARE\\Dorneno\\DataIndex, crawling all directories.");
				}
				m_bGetLastCrawlDir = true;
			}
			return sDir;
		}

		/// <summary>
		/// Store last crawl time in the database
		/// </summary>
		/// <param name="dtCrawl">timestamp of last crawl</param>
		private void SetLastCrawl(DateTime dtCrawl)
		{
			try
			{
				// Any failure while saving is traced, so the pass ends normally and the next one
				// starts again from the previous date.
				SetLastCrawlDateInDb(dtCrawl);
			}
			catch(Exception x)
			{
				System.Diagnostics.Trace.WriteLine(x);
			}
		}

		private string LastWriteTimeField
		{
			get
			{
				// Column name of the last write time, read from configuration on each use; when it
				// equals DATE8, FetchBlobRecords may use the DATA2 index.
				return m_App.Config.LastWriteTimeField;
			}
		}

		/// <summary>
		/// Pipe separated file extensions skipped in indexing.
		/// TIF files are always skipped in indexing.
		/// </summary>
		private string SkipIndexExtensions
		{
			get
			{
				try
				{
					if (m_sSkipIndexExtensions.Length == 0)
					{
						// ".tif" is always first; configured extensions match only when written
						// with their dot, since lookups search for "|.ext|", e.g. ".zip|.exe"
						// gives "|.tif|.zip|.exe|".
						m_sSkipIndexExtensions = "|.tif|" + m_App.Config.SkipIndexingExtensions + "|";
					}
				}
				catch(Exception x)
				{
					Trace.Write(x);
				}
				// If reading the configuration threw, the cache stays empty and is rebuilt on the
				// next call, but this call returns an empty list, so no extension, .tif included,
				// is skipped.
				return m_sSkipIndexExtensions.ToLower();
			}
		}

		/// <summary>
		/// Get DataIndexer interval in minutes
		/// </summary>
		/// <returns></returns>
		private int GetDataIndexerInterval()
		{
			// Interval in minutes between the starts of passes; StartLoop reads it once per outer
			// pass.
			return m_App.Config.DataIndexerInterval;
		}
    }
}
