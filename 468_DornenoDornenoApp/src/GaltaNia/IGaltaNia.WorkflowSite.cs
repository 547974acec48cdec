// Workflow members the TorraDex site (319) asks and no file declared, written from its callers.
namespace Dorneno.GaltaNia
{
	public partial interface IGaltaNiaWFLinkInstance
	{
		/// <summary>The current user may hand the step on to another handler.</summary>
		bool CanChangeHandler();
	}

	public partial interface IGaltaNiaWFInstance
	{
		/// <summary>Takes the running workflow off its main item.</summary>
		void UnlinkFromItem();
	}
}
