// The user administration's privilege lists, which the Join management controllers (205) and the site's services
// (395) ask of QuanoBexRights and no file declared; written from those callers and from where QuanoBexGlobal's
// UpdateUserItemDataRowByRightsXml stores what they send back: on the user item, the special rights in BOL1 (edit
// user info), BOL7 (delegate to a colleague) and NUM5's bit 64 (view other users' folders), the admin-menu rights
// in NUM1, the bulk-action rights in NUM2 and the action-button rights in NUM4. A right's name carries its bit as
// its number (RIGHT_<n>: bit 2^n; for the special rights the n+1-th), as the XML's "bit" attribute takes it back.
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex
{
	public partial class QuanoBexRights
	{
		private static readonly int[] s_aiSpecialRights = { 0, 1, 2 };
		private static readonly int[] s_aiAdminMenuRights = { 0, 1, 2 };

		/// <summary>The privilege lists, every right unset: [0] special, [1] admin menu, [2] bulk actions, [3] action
		/// buttons (DataTables of RIGHT_NAME, RIGHT_VALUE, RIGHT_DESC), [4] the right to change an action's handler;
		/// [5] and [6] are left to the caller. With bWithDescriptions the descriptions are the parts after the
		/// category's name in the string USERRIGHT_SPECIAL, _ADMIN, _BULK, _ACTBTN (else the right's name).</summary>
		public object[] GetRightsForUser(bool bWithDescriptions)
		{
			object[] arr = new object[7];
			arr[0] = RightsTable("SPECIAL_RIGHT", "USERRIGHT_SPECIAL", s_aiSpecialRights, null, bWithDescriptions);
			arr[1] = RightsTable("ADMINMENU_RIGHT", "USERRIGHT_ADMIN", s_aiAdminMenuRights, null, bWithDescriptions);
			arr[2] = RightsTable("BULK_RIGHT", "USERRIGHT_BULK", null, typeof(DornenoUser.PritaNorRights), bWithDescriptions);
			arr[3] = RightsTable("ACT_RIGHT", "USERRIGHT_ACTBTN", null, typeof(DornenoUser.DornenoActionButtonRights), bWithDescriptions);
			arr[4] = false;
			return arr;
		}

		private DataTable RightsTable(string sPrefix, string sStringKey, int[] aiBits, Type tFlags, bool bWithDescriptions)
		{
			DataTable dt = new DataTable(sPrefix);
			dt.Columns.Add("RIGHT_NAME", typeof(string));
			dt.Columns.Add("RIGHT_VALUE", typeof(int));
			dt.Columns.Add("RIGHT_DESC", typeof(string));
			List<KeyValuePair<int, string>> bits = new List<KeyValuePair<int, string>>();
			if (aiBits != null)
				foreach (int i in aiBits)
					bits.Add(new KeyValuePair<int, string>(i, sPrefix + "_" + i));
			else
				foreach (string sName in Enum.GetNames(tFlags))
				{
					long lValue = Convert.ToInt64(Enum.Parse(tFlags, sName));
					int iBit = lValue == 0 || (lValue & (lValue - 1)) != 0 ? -1 : (int)Math.Round(Math.Log(lValue, 2));
					// the user item's rights field is an int: rights on higher bits are an administrator's only
					if (iBit >= 0 && iBit < 31 && !bits.Exists(kv => kv.Key == iBit))
						bits.Add(new KeyValuePair<int, string>(iBit, sName));
				}
			string[] asDesc = bWithDescriptions ? m_App.LoadString(sStringKey).Split('|') : new string[0];
			for (int i = 0; i < bits.Count; i++)
				dt.Rows.Add(sPrefix + "_" + bits[i].Key, 0, !bWithDescriptions ? string.Empty : i + 1 < asDesc.Length && asDesc[i + 1].Trim().Length > 0 ? asDesc[i + 1].Trim() : bits[i].Value);
			return dt;
		}

		/// <summary>Fills the lists of <see cref="GetRightsForUser"/> from the users' items (a user's ITEM row, or the
		/// rows of a profile's users when bUserProfile): a right is set when every user (bAllUsersMustHold) or one
		/// user holds it; with bMarkMixed a right that some users hold and others do not is 2.</summary>
		public void EvaluateUserRightsFromUsers(DataTable dtUsers, object[] arrRights, bool bUserProfile, bool bMarkMixed, bool bAllUsersMustHold)
		{
			if (dtUsers == null || arrRights == null || arrRights.Length < 5)
				return;
			for (int iTable = 0; iTable < 4; iTable++)
			{
				DataTable dt = arrRights[iTable] as DataTable;
				if (dt == null)
					continue;
				foreach (DataRow drRight in dt.Rows)
				{
					int iBit = DornenoGlobal.ConvertNullToInt32(DornenoGlobal.NumericPart(DornenoGlobal.ConvertNullAndTrim(drRight["RIGHT_NAME"])));
					int iHolders = 0;
					foreach (DataRow drUser in dtUsers.Rows)
						if (UserHolds(drUser, iTable, iBit))
							iHolders++;
					drRight["RIGHT_VALUE"] = Evaluate(iHolders, dtUsers.Rows.Count, bMarkMixed, bAllUsersMustHold);
				}
			}
			int iHandlerHolders = 0;
			foreach (DataRow drUser in dtUsers.Rows)
				if (dtUsers.Columns.Contains("BOL4") && DornenoGlobal.ConvertNullToBool(drUser["BOL4"]))
					iHandlerHolders++;
			arrRights[4] = Evaluate(iHandlerHolders, dtUsers.Rows.Count, false, bAllUsersMustHold) == 1;
		}

		private static int Evaluate(int iHolders, int iUsers, bool bMarkMixed, bool bAllUsersMustHold)
		{
			if (iUsers == 0 || iHolders == 0)
				return 0;
			if (iHolders == iUsers)
				return 1;
			return bMarkMixed ? 2 : bAllUsersMustHold ? 0 : 1;
		}

		private static bool UserHolds(DataRow drUser, int iTable, int iBit)
		{
			switch (iTable)
			{
				case 0:
					if (iBit == 0)
						return DornenoGlobal.ConvertNullToBool(Field(drUser, "BOL1"));
					if (iBit == 1)
						return DornenoGlobal.ConvertNullToBool(Field(drUser, "BOL7"));
					return (DornenoGlobal.ConvertNullToInt32(Field(drUser, "NUM5")) & 64) != 0;
				case 1:
					return (DornenoGlobal.ConvertNullToInt32(Field(drUser, "NUM1")) & (1 << iBit)) != 0;
				case 2:
					return (DornenoGlobal.ConvertNullToInt32(Field(drUser, "NUM2")) & (1 << iBit)) != 0;
				default:
					return (DornenoGlobal.ConvertNullToInt32(Field(drUser, "NUM4")) & (1 << iBit)) != 0;
			}
		}

		private static object Field(DataRow dr, string sColumn)
		{
			return dr.Table.Columns.Contains(sColumn) ? dr[sColumn] : null;
		}
	}
}
