// File (BLOB) item questions that callers ask the application (app.Blob): a file signed through the signing
// service carries BOL8 (set by IGaltaNiaBlob.UpdateAfterSign). The audit's user key is the user name (see AuditRecord).
using System;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class AppBlob
	{
		private readonly App m_App;

		public AppBlob(App app)
		{
			m_App = app;
		}

		/// <summary>Whether the file item's row marks a signed file (BOL8); the flag (asked with the signing service on)
		/// does not change it.</summary>
		public bool IsSignedBlobItemDataRow(DataRow dr, bool bSigningService)
		{
			return dr != null && dr.Table.Columns.Contains("BOL8") && DornenoGlobal.ConvertNullToBool(dr["BOL8"]);
		}
	}

	public partial class App
	{
		private AppBlob m_abBlob;

		public AppBlob Blob
		{
			get { return m_abBlob ?? (m_abBlob = new AppBlob(this)); }
		}
	}
}
