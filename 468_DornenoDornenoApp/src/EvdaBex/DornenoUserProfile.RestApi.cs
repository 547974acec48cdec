// User profile members the REST API (173) calls and the engine declared nowhere, written from those callers.
using System;
using System.Data;
using System.Linq;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUserProfile
	{
		/// <summary>The user profiles (but the default profile): ITEM_KEY (the profile's key) and PROFILE_NAME.</summary>
		public DataTable GetAllUserProfiles()
		{
			return GetAllUserProfiles(null);
		}

		/// <summary>As above, those of the keys given as a quoted-list fragment ("K1','K2"); none when it holds no key.</summary>
		public DataTable GetAllUserProfiles(string sQuotedKeys)
		{
			string[] keys = sQuotedKeys == null ? null : sQuotedKeys.Split(new[] { "','" }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim('\'', ' ')).Where(k => k.Length > 0).ToArray();
			DataTable dt;
			if (keys != null && keys.Length == 0)
			{
				dt = new DataTable("USERPROFILE");
				dt.Columns.Add("USERPROFILE_KEY");
				dt.Columns.Add("ITEM_KEY");
				dt.Columns.Add("PROFILE_NAME");
			}
			else
			{
				var ds = new DataSet();
				Application.DataConn.SqlQuery(GetAllUserProfilesQuery(keys).Append(" ORDER BY U.PROFILE_NAME").ToString(), ds, "USERPROFILE");
				dt = ds.Tables[0];
			}
			return dt;
		}
	}
}
