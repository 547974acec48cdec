// The addresses a signing request may be copied to, as the site's autocomplete (012) asks them: declared in no file.
using System.Collections.Generic;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Signing
	{
		/// <summary>The e-mail addresses of the live users and contacts that have one (not only those that can sign), by address.</summary>
		public static string[] GetSignCopyToList(App app)
		{
			var lst = new List<string>();
			foreach (DataRow dr in app.ParamQuery("ITEM", "SELECT DISTINCT EMAIL1 FROM ITEM WHERE ITEMTYPE_KEY IN ('USRINFO', 'CONTACT') AND ITEM_DELETED IS NULL AND EMAIL1 IS NOT NULL ORDER BY EMAIL1").Rows)
			{
				string sEmail = DornenoGlobal.ConvertNullAndTrim(dr[0]);
				if (sEmail.Length > 0)
					lst.Add(sEmail);
			}
			return lst.ToArray();
		}
	}
}
