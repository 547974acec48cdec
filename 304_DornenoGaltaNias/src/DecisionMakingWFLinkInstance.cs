// A step of a decision-making workflow (IDecisionMakingWFLinkInstance), which the TorraDex site (012, 319) and the blob's
// editing check ask for and no file holds: written from its callers. It is a WORKFLOWLINKINSTANCE whose ITEMTYPE_KEY2
// names a decision-making kind (Item.DecisionMakingAction, as 319's action menu and 012's book table read a step's
// kind); the item factory makes it for such a step.
namespace Dorneno.GaltaNias
{
	using System;
	using System.Collections.Generic;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	public partial class DecisionMakingWFLinkInstance : OGaltaNiaWFLinkInstance, IDecisionMakingWFLinkInstance
	{
		public DecisionMakingWFLinkInstance() : base() { }

		/// <summary>The item is a step (read as a plain step) whose ITEMTYPE_KEY2 names a decision-making kind.</summary>
		internal static bool IsDecisionMakingStep(IGaltaNia it)
		{
			var diStep = it as OGaltaNiaWFLinkInstance;
			return diStep != null && !(diStep is DecisionMakingWFLinkInstance) && diStep.Application != null && diStep.ItemDataRow != null
				&& diStep.ItemDataRow.Table.Columns.Contains("ITEMTYPE_KEY2")
				&& diStep.Application.Item.DecisionMakingAction(DornenoGlobal.ConvertNullAndTrim(diStep.ItemDataRow["ITEMTYPE_KEY2"]));
		}

		/// <summary>The step's kind, by name from its ITEMTYPE_KEY2; (DecisionMakingLinkType)(-1) when it names none.</summary>
		public DecisionMakingLinkType DecisionMakingLinkInstanceType
		{
			get
			{
				DecisionMakingLinkType type;
				string sKind = ItemDataRow == null ? string.Empty : DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEMTYPE_KEY2"]);
				return Application.Item.DecisionMakingAction(sKind) && Enum.TryParse(sKind, true, out type) ? type : (DecisionMakingLinkType)(-1);
			}
		}

		/// <summary>The current user may edit the decision document (in status sStatus, the document's TEXT5) through this
		/// step while the step is open (neither done nor postponed) and the user handles it (its handler, or in the
		/// handler's role). sMessage says why not; it is empty when editing is allowed.</summary>
		public bool AllowedToEdit(out string sMessage, string sStatus)
		{
			sMessage = string.Empty;
			if (!IsActive)
				sMessage = "The step is " + (IsCompleted ? "done" : "postponed") + "; the decision document (" + sStatus + ") is not edited through it.";
			else if (Application.User == null || !CanHandleActivity(Application.User, true))
				sMessage = "The step is handled by " + DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT3"]) + ".";
			return sMessage.Length == 0;
		}

		/// <summary>The answer was given in a feedback activity, not in this step: the feedback activities still open (the
		/// steps added by hand to the same workflow) are done (PROCESSED).</summary>
		public void HandleFeedbackActivities()
		{
			foreach (IGaltaNiaWFLinkInstance diLink in OtherSteps())
			{
				if (!diLink.IsManual || diLink.IsCompleted)
					continue;
				diLink.ItemDataRow["PROCESSED"] = "J";
				diLink.Commit();
			}
		}

		/// <summary>The notes of the decision-making steps of the step's workflow, this one's included.</summary>
		public IEnumerable<Note> LoadDecisionMakingActivityNotes()
		{
			var lstNotes = new List<Note>(ItemNotes);
			foreach (IGaltaNiaWFLinkInstance diLink in OtherSteps())
				if (diLink is IDecisionMakingWFLinkInstance)
					lstNotes.AddRange(diLink.ItemNotes);
			return lstNotes;
		}

		private IEnumerable<IGaltaNiaWFLinkInstance> OtherSteps()
		{
			var diInstance = WorkflowInstance as OGaltaNiaWFInstance;
			if (diInstance == null)
				yield break;
			foreach (string sKey in diInstance.LinkInstanceKeys)
			{
				var diLink = sKey == ItemKey ? null : Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, Application, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
				if (diLink != null)
					yield return diLink;
			}
		}
	}
}
