// The caption of an item's thumbnail in the site's title list (012's book table), declared in no file: the item's
// description (its ItemDescription, the name the lists show for it); no file names the "remarks" field the caller's
// comment mentions.
using System;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial class DornenoThumbnail
	{
		/// <summary>The item's description; empty when there is no such item.</summary>
		public static string GetThumbnailDesc(App app, string sItemKey)
		{
			if (app == null || string.IsNullOrEmpty(sItemKey))
				return string.Empty;
			try
			{
				IGaltaNia di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, app);
				if (di != null && di.Exists)
					return (di.ItemDescription ?? string.Empty).Trim();
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return string.Empty;
		}
	}
}
