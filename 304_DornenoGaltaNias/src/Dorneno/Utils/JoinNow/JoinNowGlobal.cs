// The JoinNow client's helpers (JoinNowGlobal) that the object model (304) and the web parts use, declared nowhere in
// the first commit; the members are those the object model calls.
using JoinNow.Entities;
using Newtonsoft.Json;

namespace Dorneno.Utils.JoinNow
{
	public static partial class JoinNowGlobal
	{
		/// <summary>The step change as the JSON object the client's step script (ShowJoinNowStep) takes.</summary>
		public static string GetJoinNowStepChangeJSON(JoinNowStepChangedArgs args)
		{
			return JsonConvert.SerializeObject(args);
		}

		/// <summary>The link that opens the new-item step for the book the data names.</summary>
		public static string GetNewItemScript(JoinNowNewItemData newItemData)
		{
			var args = new JoinNowStepChangedArgs
			{
				BookKey = newItemData.Itemkey,
				ItemType = newItemData.ItemType,
				Title = newItemData.Title,
				NewStep = JoinNowStep.NewItem,
				NewItemData = newItemData
			};
			return "javascript:ShowJoinNowStep(" + GetJoinNowStepChangeJSON(args) + ");";
		}

		/// <summary>The link that lists the documents linked to the case (the folder's items).</summary>
		public static string GetCaseLinkedDocumentsUrl(Dorneno.GaltaNia.IGaltaNiaFolder diFolder, Dorneno.DornenoApp.App app)
		{
			var args = new JoinNowStepChangedArgs
			{
				BookKey = diFolder.ItemKey,
				ItemType = diFolder.ItemType,
				NewStep = JoinNowStep.ItemList,
				PreviousStep = JoinNowStep.RecentList,
				Action = "CaseLinkedDocuments"
			};
			return "javascript:ShowJoinNowStep(" + GetJoinNowStepChangeJSON(args) + ");";
		}
	}
}
