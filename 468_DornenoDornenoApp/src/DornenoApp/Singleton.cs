// The task lock that the first commit uses and declares nowhere, written from its callers: one
// process at a time holds a task (a database upgrade, a background task) for an application; the
// holder keeps its activity mark fresh with Update, and a mark older than StaleAfter is taken over.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Dorneno.DornenoApp
{
	public enum SingletonTask
	{
		DbUpgrade,
		DocRootCrawler,
		EmailNotifyTask,
		EmailReceiveTask,
		EmailSendTask,
		PDFConversion,
		VelviViaForwardItemEvents,
		ZtcSync
	}

	public class Singleton : IDisposable
	{
		public static TimeSpan StaleAfter = TimeSpan.FromMinutes(10);
		private readonly string m_sLockFile;
		private FileStream m_fsLock;

		public Singleton(App app, SingletonTask task)
		{
			string sApp = app == null ? "default" : Convert.ToString(app.AppId);
			m_sLockFile = Path.Combine(Path.GetTempPath(), "Dorneno." + sApp + "." + task + ".lock");
		}

		/// <summary>Waits up to iSeconds for the task; true when this object holds it.</summary>
		public bool Acquire(int iSeconds)
		{
			DateTime dtEnd = DateTime.UtcNow.AddSeconds(iSeconds);
			do
			{
				try
				{
					if (File.Exists(m_sLockFile) && DateTime.UtcNow - File.GetLastWriteTimeUtc(m_sLockFile) > StaleAfter)
						File.Delete(m_sLockFile);
					m_fsLock = new FileStream(m_sLockFile, FileMode.CreateNew, FileAccess.Write, FileShare.None);
					return true;
				}
				catch (IOException)
				{
					Thread.Sleep(500);
				}
			}
			while (DateTime.UtcNow < dtEnd);
			return false;
		}

		/// <summary>Marks the task as still active.</summary>
		public void Update()
		{
			if (m_fsLock != null)
				File.SetLastWriteTimeUtc(m_sLockFile, DateTime.UtcNow);
		}

		public void Dispose()
		{
			if (m_fsLock == null)
				return;
			try
			{
				m_fsLock.Dispose();
				File.Delete(m_sLockFile);
			}
			catch (IOException e)
			{
				Trace.Write(e);
			}
			m_fsLock = null;
		}
	}
}
