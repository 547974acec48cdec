// The e-mail field's suggestions on the site (012's AutoCompleteService.GetEmailList), written from its caller.
using System;
using System.Collections;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp.Email
{
	public partial class AppEmail
	{
		/// <summary>The user's recent addresses followed by the configured mailboxes' addresses (the mailbox books'
		/// URL, see GetAllEmailAddresses) that start with the prefix, each address once.</summary>
		public ArrayList MergeUserVarEmailWithIniEmail(ArrayList userVarEmailList, string sPrefix)
		{
			ArrayList lst = new ArrayList();
			string sStart = (sPrefix ?? string.Empty).Trim();
			foreach (object o in userVarEmailList ?? new ArrayList())
				AddAddress(lst, Convert.ToString(o), sStart);
			foreach (DataRow dr in GetAllEmailAddresses().Rows)
				AddAddress(lst, DornenoGlobal.ConvertNullAndTrim(dr["URL"]), sStart);
			return lst;
		}

		private static void AddAddress(ArrayList lst, string sAddress, string sStart)
		{
			sAddress = (sAddress ?? string.Empty).Trim();
			if (sAddress.Length == 0 || !sAddress.StartsWith(sStart, StringComparison.OrdinalIgnoreCase))
				return;
			foreach (object o in lst)
				if (string.Equals((string)o, sAddress, StringComparison.OrdinalIgnoreCase))
					return;
			lst.Add(sAddress);
		}
	}
}
