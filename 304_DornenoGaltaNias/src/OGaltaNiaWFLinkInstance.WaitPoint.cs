// A workflow step is a wait point (its link's NUM1 4) for 460's wait-link monitor, which no file implemented:
// written from its callers. What the wait point waits for is its due date: DATE3, which the wait-link due date job
// (460) sets from the item's field the link names; a wait without a due date waits on (a guess: no file says more).
namespace Dorneno.GaltaNias
{
	using System;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	public partial class OGaltaNiaWFLinkInstance : IGaltaNiaWaitPointLinkInstance
	{
		public bool WaitCompleted()
		{
			DateTime dtDue = DornenoGlobal.ConvertNullToDate(ItemDataRow["DATE3"]);
			return dtDue != DateTime.MinValue && dtDue <= DateTime.Now;
		}

		public bool IsUnlinked
		{
			get { return Dorneno.GaltaNia.WorkFlow.IsLinkInstanceForUnlinkedWorkflow(Application, ItemKey); }
		}
	}
}
