// Web helpers the TorraDex site (319, 349) and its pages call and no file declared, written from their callers.
using System.Collections;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWeb
	{

		/// <summary>When the user's photo (the user's own file item, AB_BLOB_&lt;user&gt;) last changed, as its timestamp, so
		/// that the photo's address changes with it; empty when the user has none.</summary>
		public static string GetUserPhotoModifiedDate(string sUserName)
		{
			App app = DornenoApp;
			string sBlobKey = new DornenoUser(app, System.Web.HttpUtility.UrlDecode(sUserName ?? string.Empty)).UserBlobItemKey;
			return app.Item.QueryField("ITEM_TIMESTAMP", sBlobKey);
		}
	}
}
