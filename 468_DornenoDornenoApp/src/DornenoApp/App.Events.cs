// What happens to items (LINK, UPLOAD, UNDELETE...), told to whoever listens to the application (the plug-ins
// and services that follow item changes), and the application's other small members its callers use.
using System;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		public delegate void ItemEventHandler(string sEventType, string sItemType, string sItemKey, string sEventData);

		/// <summary>Raised for each item event.</summary>
		public event ItemEventHandler OnItemEvent;

		/// <summary>An event on an item: its type, its key and what the event carries.</summary>
		public void ItemEvent(string sEventType, string sItemType, string sItemKey, string sEventData)
		{
			ItemEventHandler handler = OnItemEvent;
			if (handler != null)
				handler(sEventType, sItemType, sItemKey, sEventData);
		}

		public void ItemEvent(string sEventType, IGaltaNia item)
		{
			if (item != null)
				ItemEvent(sEventType, item.ItemType, item.ItemKey, string.Empty);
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

		/// <summary>A new, empty item of the type given, from the GaltaNia plug-in.</summary>
		public IGaltaNia GetItemOfType(string sItemType)
		{
			return GaltaNia.GaltaNia.GetIGaltaNiaFromType(sItemType);
		}
	}
}
