/*
 * Appends text to a file at a fixed path, opening it in append mode on every call and closing it
 * in finally, so no handle is held between calls and a missing file is created.
 */
using Migrator.Framework.Loggers;
using System.IO;

namespace Dorneno.Kcs.Databases.Logger
{
	public class LogWriter : ILogWriter
	{
		private string logFilePath;

		public LogWriter(string logFilePath)
		{
			this.logFilePath = logFilePath;
		}

		public void Write(string message, params object[] args)
		{
			StreamWriter streamWriter = new StreamWriter(logFilePath, true);
			try
			{
				streamWriter.Write(message, args);
			}
			finally
			{
				streamWriter.Close();
			}
		}

		public void WriteLine(string message, params object[] args)
		{
			StreamWriter streamWriter = new StreamWriter(logFilePath, true);
			try
			{
				streamWriter.WriteLine(message, args);
			}
			finally
			{
				streamWriter.Close();
			}
		}
	}
}
