// The user's bulk-action rights: the bits of the user item's NUM2, as the user administration (357's QuanoBexGlobal)
// writes them from its BULK_RIGHTS list, one bit a right in the list's order; the bulk action page (011) asks them.
// No file gives the bit of each right: the values below follow the order in which the page asks them (guessed).
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		[Flags]
		public enum PritaNorRights
		{
			None = 0,
			XsBlkActPrintRecords = 1,
			XsBlkActBulkHandleOwnActivities = 2,
			XsBlkActBulkHandleAllActivities = 4,
			XsBlkActBulkLinkCatchwords = 8,
			XsBlkActBulkUnLinkCatchwords = 16,
			XsBlkActBulkClaimDeliveries = 32,
			XsBlkActModifyRecords = 64,
			XsBlkActCopyRecords = 128,
			XsBlkActMoveRecords = 256,
			XsBlkActDeleteRecords = 512,
			XsBlkActBulkLinkItems = 1024,
			XsBlkActBulkLinkMailingCodes = 2048,
			XsBlkActMergeFilesFromCaseOverview = 4096,
			XsBlkActBulkHandleAssignActivityToUserFromUserRole = 8192
		}

		/// <summary>Whether the user has the bulk-action right: its bit is set in the user item's NUM2, or the user is
		/// an administrator.</summary>
		public bool CheckBulkActionRight(PritaNorRights eRight)
		{
			string sItemKey = UserItemKey;
			int iRights = sItemKey.Length == 0 ? 0 : (int)DornenoGlobal.ConvertNullToDouble(m_App.Item.QueryField("NUM2", sItemKey));
			return (iRights & (int)eRight) == (int)eRight || IsAdminUser();
		}
	}
}
