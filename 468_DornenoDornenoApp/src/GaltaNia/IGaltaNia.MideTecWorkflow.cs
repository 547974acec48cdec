// The workflow members the MideTec site's (011) pending-item pages ask, declared in no file: written from their callers.
namespace Dorneno.GaltaNia
{
	public partial interface IGaltaNiaWFInstance
	{
		/// <summary>The days a postponement lasts by default (the workflow file's PostponementDuration); 0 when none.</summary>
		int PostponementDuration { get; }
	}

	public partial interface IGaltaNiaWFLinkInstance
	{
		/// <summary>The key of the step's handler: its user role, else the handling user (USRINFO); empty when none.</summary>
		string ActionHandlerKey { get; }
		/// <summary>After the case was completed: the main item's step that now waits to be handled; null when none.</summary>
		IGaltaNiaWFLinkInstance HandleCaseTypeWorkflow(Dorneno.DornenoApp.WFCompleteMode mode);
		/// <summary>Marks the step handled in its row (status, done), for the caller to commit.</summary>
		void UpdateItemDataRowForHandling();
	}
}
