namespace Dorneno.DornenoApp
{
	using System;
	using System.Diagnostics;
	using Dorneno.GaltaNia;

	/// <summary>The XML schemas kept as files (BLOB items under XSDSCHEMATEMPLATE), as the schema editor
	/// (ObleRixSchemaControl) opens them by key.</summary>
	public class Xsd
	{
		private readonly App m_App;

		public Xsd(App app)
		{
			m_App = app;
		}

		/// <summary>The path of the schema file of that BLOB item; empty when there is no such item.</summary>
		public string GetFileNameFromKey(string sXsdKey)
		{
			if (m_App == null || String.IsNullOrEmpty(sXsdKey))
				return String.Empty;
			try
			{
				IGaltaNiaBlob di = GaltaNia.GetIGaltaNiaFromKey(sXsdKey, m_App, "BLOB") as IGaltaNiaBlob;
				if (di != null && di.Exists)
					return di.GetFileName() ?? String.Empty;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return String.Empty;
		}
	}
}
