// What the management site's rights service (395) asks the book handlers after a profile's choice changed, written from
// its caller (UpdateUserProfileHandlerRights hands the table to the page when other profiles are affected).
using System.Collections.Generic;
using System.Data;

namespace Dorneno.EvdaBex
{
	public partial class DornenoBookHandlerRightsCache
	{
		/// <summary>A profile's choice changed while other profiles are handlers of the book too (their users' handling shows
		/// beside it).</summary>
		public bool OtherProfileAffected
		{
			get
			{
				bool bProfileChanged = false;
				foreach (string s in m_changed)
					bProfileChanged |= s.StartsWith("P|");
				if (!bProfileChanged)
					return false;
				foreach (KeyValuePair<string, DornenoRights.HandleRights> kv in m_dicProfiles)
					if (!m_changed.Contains("P|" + kv.Key) && (kv.Value & DornenoRights.HandleRights.galtaNiaHandlerYes) != 0)
						return true;
				return false;
			}
		}

		/// <summary>The book's profile handlers: USERPROFILE_KEY and HANDLER (1 a handler, 0 one taken away).</summary>
		public DataTable UserProfilesAsTable()
		{
			DataTable dt = new DataTable("USERPROFILES");
			dt.Columns.Add("USERPROFILE_KEY", typeof(string));
			dt.Columns.Add("HANDLER", typeof(int));
			foreach (KeyValuePair<string, DornenoRights.HandleRights> kv in m_dicProfiles)
				dt.Rows.Add(kv.Key, (kv.Value & DornenoRights.HandleRights.galtaNiaHandlerYes) != 0 ? 1 : 0);
			return dt;
		}
	}
}
