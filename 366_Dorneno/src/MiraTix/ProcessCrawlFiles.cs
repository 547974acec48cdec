using System;
using System.Diagnostics;
using System.Collections.Specialized;
using System.IO;

namespace Dorneno.MiraTix
{
	/// <summary>
	/// Class to check file attributes in order to detect changes
	/// </summary>
	public class ProcessCrawlFiles
	{
		/// <summary>
		/// Created on first use by MayProcessFile or AddFile, so it stays null until a file is
		/// seen.
		/// </summary>
		private HybridDictionary m_CrawlFiles;
		private TimeSpan		 m_tsDelay;

		public ProcessCrawlFiles(TimeSpan tsDelay)
		{
			m_tsDelay = tsDelay;
		}

		/// <summary>
		/// A file needs at least two calls before it can pass: the first stores its attributes, a
		/// later equal call starts the clock, and only after the delay does it return true.
		/// </summary>
		public bool MayProcessFile(string sFile)
		{
			ScanFileAttributes oScanFileAttr = new ScanFileAttributes(sFile);
			if ( m_CrawlFiles == null )
			{
				m_CrawlFiles = new HybridDictionary();
			}
			ScanFileAttributes oFileAttr = (ScanFileAttributes)m_CrawlFiles[sFile];

			// Any change in size or write time replaces the entry, so the unchanged period
			// restarts from zero.
			if ( oFileAttr == null || !oFileAttr.IsEqualTo(oScanFileAttr) )
			{
				// File changed or not in list, update attributes and return false
				m_CrawlFiles[sFile] = oScanFileAttr;
				return false;
			}
			// File not changed, check if unchanged for m_tsDelay
			return oFileAttr.UnchangedFor(m_tsDelay);
		}

		// return true if file not existing, returns false if file already existed
		public bool AddFile(string sFile)
		{
			ScanFileAttributes oScanFileAttr = new ScanFileAttributes(sFile);
			if (m_CrawlFiles == null)
			{
				m_CrawlFiles = new HybridDictionary();
			}
			ScanFileAttributes oFileAttr = (ScanFileAttributes)m_CrawlFiles[sFile];

			// Overwriting resets the stability timestamp even when the file already existed.
			m_CrawlFiles[sFile] = oScanFileAttr;

			return (oFileAttr == null);
		}

		public void RemoveCrawlFile(string sFile)
		{
			if (m_CrawlFiles != null)
			{
				if (m_CrawlFiles[sFile] != null)
				{
					m_CrawlFiles.Remove(sFile);
				}
			}
		}

		public string[] AllFiles
		{
			get
			{
                if (m_CrawlFiles != null && m_CrawlFiles.Count > 0)
                {
                    try
                    {
                        string[] files = new string[m_CrawlFiles.Count];
                        m_CrawlFiles.Keys.CopyTo(files, 0);
                        return files;
                    }
                    catch (Exception e)
                    {
                        Trace.Write(e);
                    }
                }
				// Null, not an empty array, when nothing is tracked or copying fails.
				return null;
			}
		}

		public int Count
		{
			get
			{
				if (m_CrawlFiles != null)
				{
					return m_CrawlFiles.Count;
				}
				return 0;
			}
		}

		/// <summary>
		/// Helper class to store file attributes
		/// </summary>
		private class ScanFileAttributes
		{
			protected DateTime		FileTime;
			protected Int64			FileSize;
			protected DateTime		TimeEqual;

			public ScanFileAttributes(string sFile)
			{
				FileTime  = File.GetLastWriteTime(sFile);
				// A missing file reads as size 0, so it compares equal to another missing read.
				FileSize  = FileLength(sFile);
				// MaxValue marks "not yet seen unchanged"; UnchangedFor never passes while it
				// holds.
				TimeEqual = DateTime.MaxValue;
			}

			public bool IsEqualTo( ScanFileAttributes oScanFileAttr )
			{
				if ( this.FileSize == oScanFileAttr.FileSize && 
					 this.FileTime == oScanFileAttr.FileTime )
				{
					// file is equal
					if ( this.TimeEqual == DateTime.MaxValue )
					{	// store date and time of first after equal detection
						// Set only once per unchanged run, so the delay counts from the first
						// equal check. Example: equal at 10:00 with a 5 second delay passes from
						// 10:00:05.
						TimeEqual = DateTime.Now;
					}
					return true;
				}
				// not equal, reset equal timestamp
				this.TimeEqual = DateTime.MaxValue;
				return false;
			}

			public bool UnchangedFor( TimeSpan tsDelay )
			{
				return this.TimeEqual != DateTime.MaxValue && this.TimeEqual.Add(tsDelay) <= DateTime.Now;
			}

			private static Int64 FileLength(string sPath)
			{
				if ( !File.Exists(sPath) )
				{
					return 0;
				}
				FileInfo fi    = new FileInfo(sPath);;
				return fi.Length;
			}
		}


	}
}
