// The user's management-menu and feature rights: the bits of the user item's NUM1, where the user administration
// (357's QuanoBexRights) keeps the admin-menu rights; the sites (011, 012, 319, 395, 458) ask them. No file gives the
// bit of each right beyond the three admin-menu bars (1, 2, 4, as 395 walks them): the values are guessed, powers of
// two in the order below.
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		[Flags]
		public enum QuanoBexMenuRights
		{
			None = 0,
			StandardRoutes = 1,
			Tables = 2,
			AddNewTab = 4,
			dashboard = 8,
			favorites = 16,
			FavMenu_In_Tree = 32,
			CANEDITDESKTOP = 64,
			all_admin_qrsplitterpage = 128
		}

		/// <summary>Whether the user has the menu right: its bit is set in the user item's NUM1, or the user is an
		/// administrator.</summary>
		public bool CheckAdminMenuRight(QuanoBexMenuRights eRight)
		{
			string sItemKey = UserItemKey;
			int iRights = sItemKey.Length == 0 ? 0 : (int)DornenoGlobal.ConvertNullToDouble(m_App.Item.QueryField("NUM1", sItemKey));
			return (iRights & (int)eRight) == (int)eRight || IsAdminUser();
		}
	}
}
