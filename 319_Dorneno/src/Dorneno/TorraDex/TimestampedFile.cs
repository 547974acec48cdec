// A file that the DDC stream handler and the upload write through timestamped copies, written from their callers: a
// new version is written beside the file as "<file>.<ticks>" (NewTimestampedFilePath) and takes the file's place when
// the writer is done (Dispose), so that a reader meanwhile reads the file as it was (NewestCopy; the newest copy when the file is not there).
using System;
using System.IO;
using System.Linq;
using Dorneno.DornenoApp;

namespace Dorneno.TorraDex
{
	public class TimestampedFile : IDisposable
	{
		private readonly App m_App;
		private readonly string m_sPath;
		private string m_sNewPath;

		public TimestampedFile(App app, string sPath)
		{
			m_App = app;
			m_sPath = sPath;
		}

		/// <summary>Where to write the new version (made on first asking).</summary>
		public string NewTimestampedFilePath
		{
			get { return m_sNewPath ?? (m_sNewPath = m_sPath + "." + DateTime.UtcNow.Ticks); }
		}

		/// <summary>The file itself; when it is not there, its newest timestamped copy not being written by this object.</summary>
		public string NewestCopy
		{
			get
			{
				if (File.Exists(m_sPath))
					return m_sPath;
				string sDir = Path.GetDirectoryName(m_sPath);
				string sName = Path.GetFileName(m_sPath) + ".";
				if (string.IsNullOrEmpty(sDir) || !Directory.Exists(sDir))
					return m_sPath;
				long lNewest = -1;
				string sNewest = m_sPath;
				foreach (string sFile in Directory.GetFiles(sDir, sName + "*"))
				{
					long lTicks;
					if (sFile != m_sNewPath && long.TryParse(Path.GetFileName(sFile).Substring(sName.Length), out lTicks) && lTicks > lNewest)
					{
						lNewest = lTicks;
						sNewest = sFile;
					}
				}
				return sNewest;
			}
		}

		/// <summary>The new version written takes the file's place.</summary>
		public void Dispose()
		{
			if (m_sNewPath == null || !File.Exists(m_sNewPath))
				return;
			if (File.Exists(m_sPath))
				File.Delete(m_sPath);
			File.Move(m_sNewPath, m_sPath);
		}
	}
}
