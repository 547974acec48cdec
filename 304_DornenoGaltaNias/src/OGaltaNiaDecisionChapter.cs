namespace Dorneno.GaltaNias
{
	using Dorneno.DornenoApp;
	using Dorneno.GaltaNia;

	/// <summary>A chapter of a decision (DECISIONCHAPTER); it takes its images from its parent.</summary>
	public class OGaltaNiaDecisionChapter : OGaltaNia, IGaltaNiaDecisionChapter
	{
		public OGaltaNiaDecisionChapter() : base() { }

		public OGaltaNiaDecisionChapter(string sItemKey, App app) : base(sItemKey, app) { }
	}
}
