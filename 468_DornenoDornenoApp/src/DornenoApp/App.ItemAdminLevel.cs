// The administration levels' rights on the management site's tree (the site's users, roles and formulas get the default
// rights of each level when they are made): declared in no file, written from its callers (395). The work is done by the
// ADMINLEVEL item plug-in (304's OGaltaNiaAdminLevel), found as the other GaltaNia items are.
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private IGaltaNiaAdminLevel m_ItemAdminLevel;

		/// <summary>The administration level item working on this application.</summary>
		public IGaltaNiaAdminLevel ItemAdminLevel
		{
			get
			{
				if (m_ItemAdminLevel == null)
				{
					m_ItemAdminLevel = (IGaltaNiaAdminLevel)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("ADMINLEVEL");
					m_ItemAdminLevel.Application = this;
				}
				return m_ItemAdminLevel;
			}
		}
	}
}
