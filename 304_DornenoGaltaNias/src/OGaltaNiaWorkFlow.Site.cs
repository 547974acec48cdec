namespace Dorneno.GaltaNias
{
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	public partial class OGaltaNiaWFLinkInstance
	{
		/// <summary>The step is not done and the user may change handlers (as for an activity: the right to change
		/// handlers or to handle activities), or made the step.</summary>
		public bool CanChangeHandler()
		{
			if (IsCompleted)
				return false;
			DornenoUser user = Application.User;
			return user.MayChangeHandlers || user.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.AfhandelenActiviteit)
				|| string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_CREATED_BY"]), user.UserName, true) == 0;
		}
	}

	public partial class OGaltaNiaWFInstance
	{
		/// <summary>Undoes the link the main item holds to the workflow ("&lt;item type&gt;WF", as the workflow was started).</summary>
		public void UnlinkFromItem()
		{
			IGaltaNia diMain = MainItem;
			if (diMain != null)
				diMain.UnlinkItemByKey(ItemKey, diMain.ItemType + "WF", false);
		}
	}
}
