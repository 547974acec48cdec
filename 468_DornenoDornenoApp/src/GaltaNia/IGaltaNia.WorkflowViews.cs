// Step members the TorraDex site's workflow views and edit forms (012, 458) ask and no file declared, written from their callers.
namespace Dorneno.GaltaNia
{
	public partial interface IGaltaNiaWFLinkInstance
	{
		/// <summary>The user role the step is for: the role its handler names, else its design step's handling role; empty when none.</summary>
		string UserRoleKey { get; }
		/// <summary>The name (SUBJECT1) of the step's user role.</summary>
		string UserRoleName { get; }
		/// <summary>A step added by hand that is for a user role.</summary>
		bool IsManualActivityAssignedToUserRole { get; }
		/// <summary>The user of that name is the step's handler, or in the role it is for.</summary>
		bool CanHandleActivity(string sUserName);
		/// <summary>The statuses of the case type (null without one).</summary>
		Dorneno.EvdaBex.Ztc.CaseTypeStatus[] GetCaseTypeStatuses(Dorneno.EvdaBex.Ztc.CaseType oCaseType);
		/// <summary>The main item's field that holds the workflow's status table (the workflow's TITLE); null when none.</summary>
		Dorneno.EvdaBex.DornenoField StatusTableField { get; }
		/// <summary>The status (a value of the workflow's status table) the step's design step sets, and in sNextStatus
		/// the one the next design step sets; empty when none.</summary>
		string GetCurrentStatusFromWFLInstance(out string sNextStatus);
	}

	public partial interface IGaltaNiaDecisionLinkInstance
	{
		/// <summary>Sets the step's outcome (TEXT5) from its checklist's answers (the caller saves it).</summary>
		void CalculateCheckListOutcome();
	}
}
