// Workflow members the TorraDex site's decision, postponement and workflow detail pages (012, 458) ask and no file
// declared, written from their callers (implemented by 304's OGaltaNiaWorkFlow.DecisionMaking.cs).
using System;
using System.Collections.Generic;
using System.Data;

namespace Dorneno.GaltaNia
{
	public partial interface IGaltaNiaWFInstance
	{
		/// <summary>The item (case or document) the workflow runs for.</summary>
		IGaltaNia MainItem { get; set; }
		/// <summary>The key of the item the workflow runs for.</summary>
		string MainItemKey { get; }
		/// <summary>The workflow the instance runs (its parent WORKFLOW); null for a manual workflow.</summary>
		IGaltaNiaWorkFlow Workflow { get; }
		/// <summary>The workflow lets its steps be postponed.</summary>
		bool AllowPostponement { get; }
		/// <summary>The postponements of the instance's steps (STARTDATE, ACTIVITY, ENDDATE, REASON), oldest first.</summary>
		DataSet PostponementOverviewDataSet { get; }
		/// <summary>For each status the done steps set, when the last of them was done.</summary>
		Dictionary<string, DateTime> GetStatusCompletionDates();
	}

	public partial interface IGaltaNiaWFLink
	{
		/// <summary>The step's handler: %HANDLER%, %PREVHANDLER% or the full name of the user it names; empty when it is for a role.</summary>
		string ActionHandler { get; }
		/// <summary>The name of the step's handling role; empty when none.</summary>
		string UserRoleName { get; }
		/// <summary>To whom the step may be handed on.</summary>
		Dorneno.DornenoApp.WorkFlow.ForwardType ForwardType { get; }
		/// <summary>The step's processing time in days (an hour counting 0.04), as the designer keeps it.</summary>
		double StandardTime { get; }
		/// <summary>The processing time counts working days.</summary>
		bool UseWeekDays();
	}

	public partial interface IGaltaNiaWorkFlow
	{
		/// <summary>The workflow's step where the case's result is chosen; null when it has none.</summary>
		IGaltaNiaWFLink ResultLink { get; }
	}

	public partial interface IGaltaNiaWFLinkInstance
	{
		/// <summary>Handling the step asks the user to authenticate (its action code says so).</summary>
		bool IsAuthenticationRequired { get; }
		/// <summary>Whether the step's decision table, read empty, holds values after all (so that reading it again is worth it).</summary>
		bool CorrectEmptyDecisionTable();
	}

	public partial class Postponement
	{
		/// <summary>The step is postponed, so it may be resumed.</summary>
		public bool ShowResume()
		{
			return PostponeDataRow != null;
		}
	}
}
