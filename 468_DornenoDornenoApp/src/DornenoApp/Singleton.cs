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

		public Singleton(App app, SingletonTask task) : this(app, task.ToString())
		{
		}

		/// <summary>A task named by its caller (the background services name theirs by class).</summary>
		public Singleton(App app, string sTaskId)
		{
			string sApp = app == null ? "default" : Convert.ToString(app.AppId);
			m_sLockFile = Path.Combine(Path.GetTempPath(), "Dorneno." + sApp + "." + sTaskId + ".lock");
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
					m_fsLock = new FileStream(m_sLockFile, FileMode.CreateNew, FileAccess.Write, FileShare.Read);
					byte[] abPid = System.Text.Encoding.ASCII.GetBytes(Process.GetCurrentProcess().Id.ToString());
					m_fsLock.Write(abPid, 0, abPid.Length);
					m_fsLock.Flush();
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

		/// <summary>Frees the tasks of the application that the process holds (before it is stopped), so that the next
		/// holder need not wait until they are stale.</summary>
		public static void DeleteSingletonForPID(App app, int iPid)
		{
			string sApp = app == null ? "default" : Convert.ToString(app.AppId);
			foreach (string sFile in Directory.GetFiles(Path.GetTempPath(), "Dorneno." + sApp + ".*.lock"))
			{
				try
				{
					using (var fs = new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
					using (var sr = new StreamReader(fs))
						if (sr.ReadToEnd().Trim() != iPid.ToString())
							continue;
					File.Delete(sFile);
				}
				catch (IOException e)
				{
					Trace.Write(e);
				}
			}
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
