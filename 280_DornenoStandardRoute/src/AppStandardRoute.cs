/*
 * Counts undeleted standard-route items under the parent key built from an item type, using the
 * App passed to Init; returns -1 if Init never ran or the query throws, and 0 for types missing
 * from MainItemTypes.
 */
using Dorneno.DornenoApp;

namespace Dorneno.StandardRoute
{
	public class AppStandardRoute : IAppStandardRoute
	{
		private App m_App;

		public void Init(App a)
		{
			m_App = a;
		}

		public int StandardRouteCountForType(string sItemType)
		{
			if (m_App == null)
			{
				return -1;
			}
			int routeCount = 0;
			if (m_App.MainItemTypes.IndexOf(sItemType) >= 0)
			{
				// Doubling single quotes keeps the type inside the SQL literal.
				string cmd = string.Format("SELECT COUNT(*) FROM ITEM WHERE IT_PARENT_KEY = 'STDROUTE_{0}' AND ITEMTYPE_KEY = 'STDROUTE' AND ITEM_DELETED IS NULL", sItemType == null ? null : sItemType.Replace("'", "''"));
				try
				{
					routeCount = m_App.DataConn.SqlFirstNum(cmd);
				}
				catch
				{
					routeCount = -1;
				}
			}
			return routeCount;
		}
	}
}
