// What happens to items (LINK, UPLOAD, UNDELETE...), told to whoever listens to the application (the plug-ins
// and services that follow item changes), and the application's other small members its callers use.
using System;
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		public delegate void AppEventHandler(string sEventName, object oEventData);

		/// <summary>Raised for each event of the application; the event plug-ins (325, 471) bind to it by name.</summary>
		public event AppEventHandler OnEvent;

		/// <summary>The answer of the form scan plug-in to the last form scan event raised (FormScanStart, FormscanWordlist...), which it sets.</summary>
		public string FormScanResult { get; set; }

		public void RaiseOnEvent(string sEventName, object oEventData)
		{
			AppEventHandler handler = OnEvent;
			if (handler != null)
				handler(sEventName, oEventData);
		}

		/// <summary>An event on an item: its type, its key and what the event carries; told as "ItemEvent" with the
		/// event type, application, user, item type, item key and data.</summary>
		public void ItemEvent(string sEventType, string sItemType, string sItemKey, string sEventData)
		{
			RaiseOnEvent("ItemEvent", new string[] { sEventType, AppId, UserNameOrAppId, sItemType, sItemKey, sEventData });
		}

		/// <summary>An event on an item; a NEW or UPDATE event carries the item type, then each field (of an update: each
		/// changed one but the engine's ITEM_TIMESTAMP stamp, so that the first change is the caller's, as the ZGW
		/// notifications (460) and the ZGW events (471) read it) with its old and new value (the data the event plug-ins
		/// store and the event forwarder reads).</summary>
		public void ItemEvent(string sEventType, IGaltaNia item)
		{
			if (item == null)
				return;
			string sEventData = string.Empty;
			DataRow dr = item.ItemDataRow;
			if (dr != null && (sEventType == "NEW" || sEventType == "UPDATE"))
			{
				sEventData = item.ItemType;
				foreach (DataColumn col in dr.Table.Columns)
				{
					string sOld = sEventType == "UPDATE" && dr.HasVersion(DataRowVersion.Original) ? DornenoGlobal.ConvertNullAndTrim(dr[col, DataRowVersion.Original]) : string.Empty;
					string sNew = DornenoGlobal.ConvertNullAndTrim(dr[col]);
					if (sOld != sNew && !(sEventType == "UPDATE" && col.ColumnName == "ITEM_TIMESTAMP"))
						sEventData += "\u0002" + col.ColumnName + "\u0003" + sOld + "\u0003" + sNew;
				}
			}
			ItemEvent(sEventType, item.ItemType, item.ItemKey, sEventData);
		}

		/// <summary>The connection for queries only: the application's connection, as no separate read-only database is set up.</summary>
		public IDornenoDataConn ReadOnlyDataConn
		{
			get { return DataConn; }
		}

		/// <summary>The user's name, or the application's id when it works for no user.</summary>
		public string UserNameOrAppId
		{
			get { return String.IsNullOrEmpty(User.UserName) ? AppId : User.UserName; }
		}

		/// <summary>A new, empty item of the type given, from the GaltaNia plug-in, on this application.</summary>
		public IGaltaNia GetItemOfType(string sItemType)
		{
			IGaltaNia item = GaltaNia.GaltaNia.GetIGaltaNiaFromType(sItemType);
			if (item != null)
				item.Application = this;
			return item;
		}
	}
}
