// Due-date states of list rows (012's book table colours the dates of late rows and marks the term of a step), declared
// in no file: written from those callers. A workflow step's row holds its start in DATE2 and its due date in DATE3, an
// activity's row its start in DATE1 and its due date in DATE2 (the columns 012 colours for each). No file gives the
// rule for "behind schedule": here it is a row whose term is more than half gone and not yet over.
using System;
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public enum DueStatus
	{
		NotDue,
		BehindSchedule,
		Late
	}

	public interface IDueDateCalculation
	{
		DueStatus CalculateDueStatus(App app, DataRow dr);

		/// <summary>Also gives the days left until the due date (negative when late, 0 without a due date).</summary>
		DueStatus CalculateDueStatus(App app, DataRow dr, out int iDueDays);
	}

	public abstract class DueDateCalculatorBase : IDueDateCalculation
	{
		protected abstract string StartField { get; }
		protected abstract string DueField { get; }

		public DueStatus CalculateDueStatus(App app, DataRow dr)
		{
			int iDueDays;
			return CalculateDueStatus(app, dr, out iDueDays);
		}

		public DueStatus CalculateDueStatus(App app, DataRow dr, out int iDueDays)
		{
			iDueDays = 0;
			DateTime? dtDue = DateOf(dr, DueField);
			if (dtDue == null)
				return DueStatus.NotDue;
			DateTime dtToday = DateTime.Today;
			iDueDays = (dtDue.Value.Date - dtToday).Days;
			if (iDueDays < 0)
				return DueStatus.Late;
			DateTime? dtStart = DateOf(dr, StartField);
			if (dtStart != null && dtStart.Value.Date < dtDue.Value.Date
				&& (dtToday - dtStart.Value.Date).TotalDays * 2 > (dtDue.Value.Date - dtStart.Value.Date).TotalDays)
				return DueStatus.BehindSchedule;
			return DueStatus.NotDue;
		}

		private static DateTime? DateOf(DataRow dr, string sField)
		{
			if (dr == null || !dr.Table.Columns.Contains(sField) || dr[sField] == DBNull.Value)
				return null;
			if (dr[sField] is DateTime)
				return (DateTime)dr[sField];
			DateTime dt;
			return DateTime.TryParse(Convert.ToString(dr[sField]), out dt) ? dt : (DateTime?)null;
		}
	}

	/// <summary>Workflow steps: start DATE2, due DATE3.</summary>
	public class WorkflowDueDateCalculator : DueDateCalculatorBase
	{
		protected override string StartField { get { return "DATE2"; } }
		protected override string DueField { get { return "DATE3"; } }
	}

	/// <summary>Activities: start DATE1, due DATE2.</summary>
	public class ActivityDueDateCalculator : DueDateCalculatorBase
	{
		protected override string StartField { get { return "DATE1"; } }
		protected override string DueField { get { return "DATE2"; } }
	}
}
