// The application's end, as the background processes and services call it (app.Dispose()): its database connection
// is closed. The object model (304) hands out an application that was disposed only after opening it again.
using System;

namespace Dorneno.DornenoApp
{
	public partial class App : IDisposable
	{
		public bool IsDisposed { get; private set; }

		public void Dispose()
		{
			if (IsDisposed)
				return;
			if (m_dcDataConn != null)
				m_dcDataConn.CloseDatabaseConnection();
			IsDisposed = true;
		}

		/// <summary>Opens the database connection of a disposed application again; true when it is usable.</summary>
		public bool TryUndispose()
		{
			if (!IsDisposed)
				return true;
			if (m_dcDataConn == null || !m_dcDataConn.OpenDatabaseConnection())
				return false;
			IsDisposed = false;
			return true;
		}
	}
}
