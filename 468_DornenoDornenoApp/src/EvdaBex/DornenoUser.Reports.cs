// Whether the user has any bulk-action right, as 011's report page asks before it shows the bulk action control: a
// bit of the user item's NUM2 (DornenoUser.BulkRights.cs), or the user is an administrator.
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		public bool HasBulkRights
		{
			get
			{
				string sItemKey = UserItemKey;
				int iRights = sItemKey.Length == 0 ? 0 : (int)DornenoGlobal.ConvertNullToDouble(m_App.Item.QueryField("NUM2", sItemKey));
				return iRights != 0 || IsAdminUser();
			}
		}
	}
}
