// The item events that the event plug-ins (471, 325) write: a row of ITEMEVENT each (key, event type, the
// application it is meant for, user, item type and key, timestamp text, event data), which the plug-in reads back
// for its application once the delay (CONNECTEVENTDELAY seconds) has passed. Written from those callers.
using System;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	/// <summary>The kind of object an item event tells of.</summary>
	public enum ItemEventType
	{
		Unknown
	}

	/// <summary>The values of one ITEMEVENT row.</summary>
	public class ItemEventParameters
	{
		public string ItemEventKey { get; set; }
		public string EventTypeKey { get; set; }
		public string ApplicationKey { get; set; }
		public string UserName { get; set; }
		public string ItemTypeKey { get; set; }
		public string ItemKey { get; set; }
		public string EventTimeStamp { get; set; }
		public ItemEventType ItemEventObjectType { get; set; }
		public int EventType { get; set; }
		public string EventData { get; set; }
	}

	/// <summary>An item event to insert, with the application that inserts it.</summary>
	public class InsertItemEventContext : ItemEventParameters
	{
		public App DornenoApp { get; set; }
	}

	public partial class App
	{
		/// <summary>Inserts the event as a row of ITEMEVENT, under its user name or else the user of the application; true when a row
		/// was written.</summary>
		public bool InsertItemEvent(InsertItemEventContext ctx)
		{
			App app = ctx.DornenoApp ?? this;
			if (app.Config.DisableItemEvents)
				return false;
			IDbCommand cmd = app.DataConn.Connection.CreateCommand();
			cmd.CommandText = "INSERT INTO ITEMEVENT (ITEMEVENT_KEY, EVENTTYPE_KEY, APPLICATION_KEY, USER_NAME, ITEMTYPE_KEY, ITEM_KEY, EVENT_TIMESTAMP, EVENT_DATA)"
				+ " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)";
			object[] aoValues = { ctx.ItemEventKey, ctx.EventTypeKey, ctx.ApplicationKey, ctx.UserName ?? app.UserNameOrAppId, ctx.ItemTypeKey, ctx.ItemKey, ctx.EventTimeStamp, ctx.EventData };
			for (int i = 0; i < aoValues.Length; i++)
			{
				IDbDataParameter par = cmd.CreateParameter();
				par.ParameterName = "@p" + i;
				par.Value = aoValues[i] ?? (object)DBNull.Value;
				cmd.Parameters.Add(par);
			}
			return app.DataConn.SqlExec(cmd) > 0;
		}
	}

	public partial class Config
	{
		/// <summary>Seconds an item event waits before its plug-in reads it.</summary>
		public int ConnectEventDelay { get { return S("CONNECTEVENTDELAY").ConvertNullToInt32(); } }
	}
}
