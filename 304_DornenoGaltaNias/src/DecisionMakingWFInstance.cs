namespace Dorneno.GaltaNias
{
	using Dorneno.GaltaNia;

	/// <summary>A step of a decision-making workflow: whether the current user may still edit the decision document in its status.</summary>
	public partial interface IDecisionMakingWFLinkInstance : IGaltaNiaWFLinkInstance
	{
		bool AllowedToEdit(out string sMessage, string sStatus);
		/// <summary>Handles the activities that were filled in in the feedback activities, not in the main one.</summary>
		void HandleFeedbackActivities();
	}

	/// <summary>The workflow of a document in a decision-making book.</summary>
	public class DecisionMakingWFInstance : OGaltaNiaWFInstance
	{
		/// <summary>Starts the book's workflow for a new decision document that has none linked by hand.</summary>
		public void LinkManualWFandChapters(IGaltaNia diDocument)
		{
			diDocument.LinkAutomaticWorkflow();
		}
	}
}
