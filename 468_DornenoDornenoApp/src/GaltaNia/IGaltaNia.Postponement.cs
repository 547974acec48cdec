// A workflow step's postponement, written from its callers (the edit form service's resume, the background service's
// auto resume, the pending item settings page): one POSTPONEMENT row per step instance (WFLINKINSTANCE_KEY), running
// while its ENDDATE is empty.
using System;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.GaltaNia
{
	public partial interface IGaltaNiaWFLinkInstance
	{
		/// <summary>The step's postponement (running or ended, when it had one).</summary>
		Postponement Postponement { get; }
	}

	public partial class Postponement
	{
		private readonly IGaltaNiaWFLinkInstance m_diLink;

		public Postponement(IGaltaNiaWFLinkInstance diLink)
		{
			m_diLink = diLink;
		}

		/// <summary>Resuming adds no note to the main item (the caller writes its own).</summary>
		public bool DoNotAddPostponementNote { get; set; }

		/// <summary>The step's running postponement; null when it is not postponed.</summary>
		public DataRow PostponeDataRow
		{
			get
			{
				DataTable dt = m_diLink.Application.ParamQuery("POSTPONEMENT", "SELECT * FROM POSTPONEMENT WHERE WFLINKINSTANCE_KEY = {0} AND ENDDATE IS NULL", m_diLink.ItemKey);
				return dt.Rows.Count > 0 ? dt.Rows[0] : null;
			}
		}

		/// <summary>Ends the running postponement (its end date and the days it lasted), recomputes the step's due date
		/// unless the postponement says not to, and notes the resume on the main item (ACTIVITY_RESUME_ACTION with the
		/// step's action code) unless told not to. False when the step was not postponed.</summary>
		public bool Resume()
		{
			DataRow dr = PostponeDataRow;
			if (dr == null)
				return false;
			App app = m_diLink.Application;
			DateTime dtNow = DateTime.Now;
			DateTime dtStart = DornenoGlobal.ConvertNullToDate(dr["STARTDATE"]);
			int iDays = dtStart == DateTime.MinValue ? 0 : (int)(dtNow.Date - dtStart.Date).TotalDays;
			app.DataConn.SqlExec(app.ParamCommand("UPDATE POSTPONEMENT SET ENDDATE = {0}, POSTPONED_DAYS = {1} WHERE WFLINKINSTANCE_KEY = {2} AND ENDDATE IS NULL",
				dtNow, iDays, m_diLink.ItemKey));
			if (!DornenoGlobal.ConvertNullToBool(dr["DONOTUPDATEDUEDATE"]))
				m_diLink.CalculateDueDate();
			if (!DoNotAddPostponementNote && m_diLink.MainItem != null)
			{
				string sNote = app.LoadString("ACTIVITY_RESUME_ACTION");
				if (sNote.Length > 0)
				{
					m_diLink.MainItem.AddNote(sNote.Replace("%ACTCODE%", DornenoGlobal.ConvertNullAndTrim(m_diLink.ItemDataRow["TEXT7"])), Note.enNoteType.EntryOnBlob);
					m_diLink.MainItem.Commit();
				}
			}
			return true;
		}
	}
}
