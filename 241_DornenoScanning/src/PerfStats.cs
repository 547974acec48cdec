/*
 * Collects the per-hour scan performance figures reported by a ScanJobMonitor and keeps them in a
 * tab-separated file for each day in the monitor's stats directory. The constructor reloads
 * today's file so the counts carry on after a restart. It then subscribes to the monitor's event
 * and starts a repeating timer. Each event merges its figures into the entry for the current hour,
 * and a null event forces a write. The timer rewrites the file, and on the first call after
 * midnight the old day is written to its own file and the table is emptied. Dispose detaches both
 * and writes one last time.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using Timer = System.Timers.Timer;

namespace Dorneno.Scanning
{
    public class PerfStats : IDisposable
    {
        const String HEADERLINE = "Hour\tScans\tPages\tTime (ms):\tBarcode\tTotal\tPer page:\tBarcode\tTotal\r\n";
        /// <summary>
        /// Under the "Time (ms):" and "Per page:" header labels, the data columns hold a blank
        /// spacer, so each data line has nine tab-separated fields.
        /// </summary>
        const String DATALINE = "{0}\t{1}\t{2}\t \t{3}\t{4}\t \t{5}\t{6}\r\n";
        readonly ConcurrentDictionary<int, PerfStat> m_PerfStats = new ConcurrentDictionary<int, PerfStat>();
        readonly ScanJobMonitor m_sjm;
        DateTime m_dtPerfStatsDate;
        /// <summary>
        /// Minimum field count ParseLine accepts, which covers the highest index it reads (Total =
        /// 5).
        /// </summary>
        int DATACOLUMNS = 7;
        Timer m_RefreshTimer;
        readonly object m_DateLock = new object();

        public PerfStats(ScanJobMonitor sjm)
        {
            // The date must be set before ReadFromFile, because CurrentFilePath is built from it.
            m_dtPerfStatsDate = DateTime.Today;
            m_sjm = sjm;
            ReadFromFile();
            m_sjm.OnPerfStatAdded += OnPerfStatAdded;

            // Timer rejects a zero interval, so the setting needs to be at least one minute.
            m_RefreshTimer = new Timer(new TimeSpan(0, m_sjm.PerfStatsUpdateFreqMinutes, 0).TotalMilliseconds);
            m_RefreshTimer.Elapsed += RefreshTimer_Elapsed;
            m_RefreshTimer.AutoReset = true;
            m_RefreshTimer.Enabled = true;
        }

        void RefreshTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // When the day has rolled over, UpdateCurrentDate has already flushed and cleared, so
            // no second write is done.
            if (!UpdateCurrentDate()) Flush();
        }

        void OnPerfStatAdded(ScanJobMonitor sender, PerfStat perfStat)
        {
            try
            {
                if (perfStat != null)
                {
                    UpdateCurrentDate();
                    // The first report in an hour is stored as a clone, so clearing the sender's
                    // object below leaves the stored copy intact. Later reports in that hour are
                    // merged into the stored entry.
                    m_PerfStats.AddOrUpdate(DateTime.Now.Hour, PerfStat.Clone(perfStat), (key, value) => value.Update(perfStat));
                    perfStat.Clear();
                }
                else
                    Flush();
            }
            catch (Exception e) { System.Diagnostics.Trace.Write(e); }
        }

        /// <summary>
        /// The lock lets only one thread, either the timer or an event, flush the finished day and
        /// reset. Flush runs before the date changes, so the old figures go to the old day's file.
        /// </summary>
        bool UpdateCurrentDate()
        {
            lock (m_DateLock)
            {
                if (DateTime.Today != m_dtPerfStatsDate)
                {
                    Flush();
                    //Reset date and stats
                    m_dtPerfStatsDate = DateTime.Today;
                    m_PerfStats.Clear();
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Positions of the fields in a split data line. TimeMs falls on the blank spacer and has
        /// no case below.
        /// </summary>
        enum ColumnIndex
        {
            Hour,
            Scans,
            Pages,
            TimeMs,
            Barcode,
            Total
        }

        void Flush()
        {
            try
            {
                StringBuilder sb = new StringBuilder(HEADERLINE);
                PerfStat psTotal = new PerfStat();
                for (int hour = 0; hour < 24; hour++)
                {
                    PerfStat perfStats;
                    // Hours with no pages are left out of both the rows and the total. For
                    // example, hour 9 with 3 pages and hour 10 with 5 pages give a Total row of 8
                    // pages.
                    if (m_PerfStats.TryGetValue(hour, out perfStats) && perfStats.Pages > 0)
                    {
                        psTotal.Update(perfStats);
                        sb.Append(String.Format(DATALINE, hour, perfStats.Scans, perfStats.Pages, perfStats.BarcodeTimeMs, perfStats.TotalTimeMs, perfStats.AveragePerPageBarcodeTimeMs, perfStats.AveragePerPageTotalTimeMs));
                    }
                }
                sb.Append(String.Format(DATALINE, "Total", psTotal.Scans, psTotal.Pages, psTotal.BarcodeTimeMs, psTotal.TotalTimeMs, psTotal.AveragePerPageBarcodeTimeMs, psTotal.AveragePerPageTotalTimeMs));
                // The whole day is rewritten each time, not appended.
                File.WriteAllText(CurrentFilePath, sb.ToString());
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
        }

        void ReadFromFile()
        {
            try
            {
                m_PerfStats.Clear();
                String sFileName = CurrentFilePath;
                if (File.Exists(sFileName))
                {
                    using (StreamReader streamReader = File.OpenText(sFileName))
                    {
                        String sLine;
                        while ((sLine = streamReader.ReadLine()) != null)
                            ParseLine(sLine);
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
        }

        void ParseLine(String sLine)
        {
            try
            {
                // Only lines that start with a digit are hour rows. This skips the header and the
                // "Total" line, and the per-page averages are not read back.
                if (sLine.Length > 0 && Char.IsDigit(sLine[0]))
                {
                    String[] sa = sLine.Split(new char[] { '\t' });
                    if (sa.Length >= DATACOLUMNS)
                    {
                        int iHour = 0;
                        PerfStat perfStats = new PerfStat();
                        foreach (var enumVal in Enum.GetValues(typeof(ColumnIndex)))
                        {
                            ColumnIndex colIndex = (ColumnIndex)enumVal;
                            String sVal = sa[(int)colIndex];
                            int iVal;
                            if (sVal.Length > 0 && int.TryParse(sVal, out iVal))
                            {
                                switch (colIndex)
                                {
                                    case ColumnIndex.Hour:
                                        iHour = iVal;
                                        break;
                                    case ColumnIndex.Scans:
                                        perfStats.Scans = iVal;
                                        break;
                                    case ColumnIndex.Pages:
                                        perfStats.Pages = iVal;
                                        break;
                                    case ColumnIndex.Barcode:
                                        perfStats.BarcodeTimeMs = iVal;
                                        break;
                                    case ColumnIndex.Total:
                                        perfStats.TotalTimeMs = iVal;
                                        break;
                                }
                            }
                        }
                        // If an hour appears twice, the first line read is kept.
                        m_PerfStats.TryAdd(iHour, perfStats);
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
        }

        // Current stat's file
        string CurrentFilePath => Path.Combine(m_sjm.PerfStatsDirectory, $"Scanmonitor-stats-{m_dtPerfStatsDate:yyyyMMdd}.txt");

        public void Dispose()
        {
            try
            {
                // The event and the timer are detached before the final Flush, so no further
                // figures arrive during the last write.
                m_sjm.OnPerfStatAdded -= OnPerfStatAdded;
                m_RefreshTimer.Stop();
                m_RefreshTimer.Elapsed -= RefreshTimer_Elapsed;
                m_RefreshTimer.Dispose();
                Flush();
                m_PerfStats.Clear();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
        }
    }
}
