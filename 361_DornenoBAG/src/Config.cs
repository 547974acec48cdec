// The GEOBAG update, which the geo background service (460's DornenoGeo) runs and the first commit declares nowhere,
// written from its caller: the national address list in the GEOBAG table (PCHN: postcode and house number, BAGID,
// DOT: the BAG data object type, RDX, RDY, as 304's DornenoGMap reads it) is filled from the list file named by the
// setting GEOBAGUPDATEFILE (lines "postcode;house number;house letter;addition;BAG id;RDX;RDY"; the form is a choice,
// no file gives the list's) whenever the file is newer than the last update (global variable GEOBAGLASTUPDATE). While
// it runs, the global variable GEOBAGUPDATEINPROGRESS holds its start and percentage ("timestamp|percentage").
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.BAG.Common
{
	public class Config : IDisposable
	{
		private readonly App m_App;
		private volatile bool m_bStop;

		public Config(App app)
		{
			m_App = app;
		}

		/// <summary>The update runs on its own thread (GeoBagUpdateThread) instead of in the caller's.</summary>
		public bool AsyncGeoBagUpdate { get; set; }

		/// <summary>The update's progress (percentage, status).</summary>
		public event Item.ProgressChanged OnGeoBAGUpdateProgress;

		/// <summary>The thread of a running asynchronous update; null when none was started.</summary>
		public Thread GeoBagUpdateThread { get; private set; }

		/// <summary>Makes the GEOBAG table when it is missing, and updates it when its list file is newer.</summary>
		public void ConfigureGeoBAG()
		{
			if (!m_App.DataConn.TableExists("GEOBAG"))
				m_App.DataConn.SqlExec("CREATE TABLE GEOBAG (PCHN BIGINT NOT NULL, BAGID BIGINT, DOT INT, RDX INT, RDY INT)");
			CheckAutoUpdate();
		}

		/// <summary>Starts the update when the list file is newer than the last update and none is running.</summary>
		public void CheckAutoUpdate()
		{
			string sFile = m_App.Config.S("GEOBAGUPDATEFILE");
			if (sFile.Length == 0 || !File.Exists(sFile) || (GeoBagUpdateThread != null && GeoBagUpdateThread.IsAlive))
				return;
			string sFileTime = DornenoGlobal.TimestampString(File.GetLastWriteTimeUtc(sFile));
			if (String.CompareOrdinal(sFileTime, m_App.Config.GetGlobalVar("GEOBAGLASTUPDATE")) <= 0)
				return;
			if (AsyncGeoBagUpdate)
			{
				GeoBagUpdateThread = new Thread(() => Update(sFile, sFileTime)) { IsBackground = true, Name = "GeoBAGUpdate" };
				GeoBagUpdateThread.Start();
			}
			else
				Update(sFile, sFileTime);
		}

		private void Update(string sFile, string sFileTime)
		{
			string sStart = DornenoGlobal.TimestampString();
			try
			{
				string[] asLines = File.ReadAllLines(sFile);
				m_App.DataConn.SqlExec("DELETE FROM GEOBAG");
				int iDone = 0, iLastPercentage = -1;
				foreach (string sLine in asLines)
				{
					if (m_bStop)
						return;
					string[] a = sLine.Split(';');
					int iHouseNumber, iRDx, iRDy;
					long lBAGId;
					if (a.Length >= 7 && Int32.TryParse(a[1], out iHouseNumber) && Int64.TryParse(a[4], out lBAGId) && Int32.TryParse(a[5], out iRDx) && Int32.TryParse(a[6], out iRDy))
					{
						IDbCommand cmd = m_App.DataConn.Connection.CreateCommand();
						cmd.CommandText = "INSERT INTO GEOBAG (PCHN, BAGID, DOT, RDX, RDY) VALUES (@p0, @p1, @p2, @p3, @p4)";
						object[] aoValues = { Dorneno.Geo.GeoBAG.EncodePostcodeHuisnummer(a[0].Replace(" ", String.Empty), iHouseNumber), lBAGId,
							Dorneno.Geo.GeoBAG.EncodeBAGDataObjectType(a[2], a[3], String.Empty), iRDx, iRDy };
						for (int i = 0; i < aoValues.Length; i++)
						{
							IDbDataParameter par = cmd.CreateParameter();
							par.ParameterName = "@p" + i;
							par.Value = aoValues[i];
							cmd.Parameters.Add(par);
						}
						m_App.DataConn.SqlExec(cmd);
					}
					int iPercentage = ++iDone * 100 / asLines.Length;
					if (iPercentage != iLastPercentage)
					{
						iLastPercentage = iPercentage;
						m_App.Config.SetGlobalVar("GEOBAGUPDATEINPROGRESS", sStart + "|" + iPercentage);
						OnGeoBAGUpdateProgress?.Invoke(iPercentage, "GEOBAG " + iDone + "/" + asLines.Length);
					}
				}
				m_App.Config.SetGlobalVar("GEOBAGLASTUPDATE", sFileTime);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			finally
			{
				m_App.Config.SetGlobalVar("GEOBAGUPDATEINPROGRESS", String.Empty);
			}
		}

		/// <summary>Stops a running update.</summary>
		public void Dispose()
		{
			m_bStop = true;
			if (GeoBagUpdateThread != null && GeoBagUpdateThread.IsAlive)
				GeoBagUpdateThread.Join(5000);
		}
	}
}
