// Item roles, which the object model (304) and the computer actions (415) use and the first commit declares nowhere:
// a role is a ROLE item (its name SUBJECT1); the role of a related item (an address or contact linked to a case or
// document) is the ROLE linked (ROLEITEMRELEXT) to the extension of that link, as OGaltaNiaRole.LinkRole makes it. A
// role link travels as XML: one element whose attributes are mainitemkey, ismainitemparent, reltypekey, relatedkey
// and rolekey (NONE or empty: no role).
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Xml;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public static class ItemRole
	{
		/// <summary>The live roles (ITEM_KEY, SUBJECT1, and as a table's values VALUEMEMBER/DISPLAYMEMBER) by name, with an
		/// "all" and a "none" row first when asked.</summary>
		public static DataSet GetRoles(App app, bool bAddAllNode, bool bAddNoneNode)
		{
			DataSet ds = new DataSet("ITEMS");
			app.DataConn.SqlQuery(app.ParamCommand("SELECT ITEM_KEY, SUBJECT1 FROM ITEM WHERE ITEMTYPE_KEY = {0} AND ITEM_DELETED IS NULL ORDER BY SUBJECT1", "ROLE"), ds, "ITEM");
			DataTable dt = ds.Tables["ITEM"];
			dt.Columns.Add("VALUEMEMBER", typeof(string));
			dt.Columns.Add("DISPLAYMEMBER", typeof(string));
			foreach (DataRow dr in dt.Rows)
			{
				dr["VALUEMEMBER"] = dr["ITEM_KEY"];
				dr["DISPLAYMEMBER"] = dr["SUBJECT1"];
			}
			if (bAddNoneNode)
				InsertNode(dt, "NONE", app.LoadString("NONE"));
			if (bAddAllNode)
				InsertNode(dt, "ALL", app.LoadString("ALL"));
			return ds;
		}

		/// <summary>The live role of that name (SUBJECT1); null when there is none.</summary>
		public static IGaltaNiaRole GetRoleItemByName(App app, string sName)
		{
			string sKey = DornenoGlobal.ConvertNullAndTrim(app.DataConn.SqlFirstString(app.ParamCommand("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'ROLE' AND SUBJECT1 = {0} AND ITEM_DELETED IS NULL", sName ?? string.Empty)));
			return sKey.Length == 0 ? null : Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, app, "ROLE") as IGaltaNiaRole;
		}

		private static void InsertNode(DataTable dt, string sKey, string sName)
		{
			DataRow dr = dt.NewRow();
			dr["ITEM_KEY"] = dr["VALUEMEMBER"] = sKey;
			dr["SUBJECT1"] = dr["DISPLAYMEMBER"] = sName.Length > 0 ? sName : sKey;
			dt.Rows.InsertAt(dr, 0);
		}

		/// <summary>The XML of a role link: one "linkrole" element with the entries as attributes.</summary>
		public static void GenerateLinkRoleXML(StringDictionary sdLinkRole, ref XmlDocument xdLinkData)
		{
			xdLinkData = xdLinkData ?? new XmlDocument();
			xdLinkData.RemoveAll();
			XmlElement xe = xdLinkData.CreateElement("linkrole");
			foreach (DictionaryEntry de in sdLinkRole)
				xe.SetAttribute((string)de.Key, (string)de.Value ?? string.Empty);
			xdLinkData.AppendChild(xe);
		}

		/// <summary>Gives the link between the main item and the related item the role the XML names (or takes its role
		/// away for NONE or none); false when the XML names no related item or the role cannot be had.</summary>
		public static bool LinkRoleFromXML(IGaltaNia diMainItem, string sXmlLinkData)
		{
			try
			{
				if (diMainItem == null || string.IsNullOrEmpty(sXmlLinkData))
					return false;
				XmlDocument xd = new XmlDocument();
				xd.LoadXml(sXmlLinkData);
				XmlElement xe = xd.DocumentElement;
				App app = diMainItem.Application;
				string sRelatedKey = xe.GetAttribute("relatedkey");
				string sRelType = xe.GetAttribute("reltypekey");
				string sRoleKey = xe.GetAttribute("rolekey");
				if (sRelatedKey.Length == 0)
					return false;
				string sRelatedType = app.Item.GetItemType(sRelatedKey);
				IGaltaNiaRelExtension ext = diMainItem.RelExtension;
				if (xe.GetAttribute("ismainitemparent") == "1")
					ext.SetItemRelExtension(diMainItem.ItemKey, diMainItem.ItemType, sRelatedKey, sRelatedType, sRelType);
				else
					ext.SetItemRelExtension(sRelatedKey, sRelatedType, diMainItem.ItemKey, diMainItem.ItemType, sRelType);
				if (sRoleKey.Length == 0 || string.Compare(sRoleKey, "NONE", true) == 0)
				{
					if (ext.Exists && ext.RoleItem != null)
						ext.RoleItem.UnlinkItemByKey(ext.ItemKey, "ROLEITEMRELEXT", false);
					return true;
				}
				IGaltaNiaRole role = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sRoleKey, app, "ROLE") as IGaltaNiaRole;
				if (role == null)
					return false;
				return role.LinkRole(diMainItem);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return false;
		}
	}
}
