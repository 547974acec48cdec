// What the TorraDex site's decision-making controls (012) ask of a decision-making step and of the decision document's
// chapters, declared in no file: written from their callers. A step's decision-making kind is read by name from its
// ITEMTYPE_KEY2 (as Item.DecisionMakingAction reads it); (DecisionMakingLinkType)(-1) when it names none. A decision
// document's chapters are the chapter set of its book (IGaltaNiaContainer.ChapterSetId) as the case type sync (414)
// keeps it in global memos: the names, and each chapter's default text.
namespace Dorneno.GaltaNias
{
	using System;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	public partial interface IDecisionMakingWFLinkInstance
	{
		/// <summary>The step's kind in the decision-making process.</summary>
		DecisionMakingLinkType DecisionMakingLinkInstanceType { get; }
		/// <summary>The notes of the step's decision-making activities, shown with the main item's notes.</summary>
		System.Collections.Generic.IEnumerable<Note> LoadDecisionMakingActivityNotes();
	}

	public partial class OGaltaNiaWFLinkInstance
	{
		/// <summary>The sub workflow a sub-workflow step runs: the workflow whose key its design step keeps in TEXT1 (as
		/// the designer (476) stores it); false, and "", when the step has none.</summary>
		public bool GetSubWorkflowKey(out string sWorkflowKey)
		{
			IGaltaNiaWFLink diLink = WorkflowLink;
			sWorkflowKey = diLink == null ? string.Empty : DornenoGlobal.ConvertNullAndTrim(diLink.ItemDataRow["TEXT1"]);
			if (sWorkflowKey.Length > 0 && string.Compare(Application.Item.GetItemType(sWorkflowKey), "WORKFLOW", true) != 0)
				sWorkflowKey = string.Empty; // TEXT1 of other steps holds the handler's profile
			return sWorkflowKey.Length > 0;
		}
	}
}

namespace Dorneno.GaltaNia
{
	using System;
	using Dorneno.DornenoApp;
	using Dorneno.EvdaBex;

	/// <summary>A step of a decision-making workflow as the concept control uses it: it makes the decision document's chapters.</summary>
	public interface IDecisionMakingWFLink
	{
		/// <summary>Makes the decision document's chapters (DECISIONCHAPTER items linked below it by DOCUMENTCHAPTER, in the
		/// order of its chapter set, each with its name and default text); none when its book has no chapter set.</summary>
		void CreateDecisionChapterItems(IGaltaNia diDecision);
	}

	public class DecisionMakingWFLink : IDecisionMakingWFLink
	{
		public void CreateDecisionChapterItems(IGaltaNia diDecision)
		{
			if (diDecision == null || !diDecision.Exists || diDecision.Container == null)
				return;
			App app = diDecision.Application;
			string sSetId = (diDecision.Container.ChapterSetId ?? string.Empty).ToUpperInvariant();
			string sUnitId = (diDecision.OrganizationalUnitId ?? string.Empty).ToUpperInvariant();
			if (sSetId.Length == 0)
				return;
			string sNames = app.Config.GetGlobalMemo(app.Config.GetZTCChaptersMemoKey(sUnitId, sSetId, string.Empty)) ?? string.Empty;
			long lSequence = 0;
			foreach (string sName in sNames.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
			{
				var diChapter = new Dorneno.GaltaNias.OGaltaNiaDecisionChapter();
				diChapter.Application = app;
				if (!diChapter.NewItem(diDecision.ItemKey, "DECISIONCHAPTER"))
					continue;
				diChapter.ItemDataRow["SUBJECT1"] = sName;
				diChapter.Commit();
				string sDefault = app.Config.GetGlobalMemo(app.Config.GetZTCChaptersMemoKey(sUnitId, sSetId, "DEFAULTTEXT" + sName));
				if (!string.IsNullOrEmpty(sDefault))
				{
					diChapter.Memo = sDefault;
					diChapter.CommitMemo();
				}
				diDecision.LinkItemByKey(diChapter.ItemKey, "DOCUMENTCHAPTER", true, ++lSequence); // as GetRelItemKeys(..., true) reads them back
			}
		}
	}
}
