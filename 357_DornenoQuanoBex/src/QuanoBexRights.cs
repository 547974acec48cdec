// The management site's rights helper, which its list providers (DornenoListProvider.RightsData), QuanoBexGlobal,
// the Join management controllers (205) and the site's web services (395) create on the application and the first
// commit declares nowhere; written from those callers on the engine's rights (468's DornenoRights). An
// administration level sees in a management list what its ADMINLEVELRIGHT links (ITEMREL from the ADMINLEVEL item,
// SEQUENCE 1 allowed, 0 denied, as 304's OGaltaNiaAdminLevel writes them) do not deny; the super administrators'
// level sees all.
using System;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex
{
	public partial class QuanoBexRights : DornenoRights
	{
		private readonly App m_App;

		public QuanoBexRights(App app) : base(app)
		{
			m_App = app;
		}

		/// <summary>Adds to the list's query the condition that leaves out the rows (by their key field) that the
		/// administration level is denied; bNoWhere tells whether the query has no WHERE yet and is cleared once
		/// it has.</summary>
		public void HandleAdminLevel(StringBuilder sbQuery, string sKeyFieldName, string sAdminLevelKey, ref bool bNoWhere)
		{
			sAdminLevelKey = (sAdminLevelKey ?? string.Empty).Trim();
			if (sAdminLevelKey.Length == 0 || string.Compare(sAdminLevelKey, "SUPERADMINLEVEL", true) == 0)
				return;
			sbQuery.Append(DornenoGlobal.ClauseConcat(ref bNoWhere) + sKeyFieldName + " NOT IN (SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = " + m_App.DataConn.SqlEncode(sAdminLevelKey)
				+ " AND CHILD_TYPE = 'ADMINLEVELRIGHT' AND SEQUENCE = 0 AND ITEMREL_DELETED IS NULL)");
		}
	}
}
