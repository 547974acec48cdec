/*
 * Reads, writes and deletes rows of the ITEMEVENT table and rebuilds Entity objects from stored
 * events. An instance is bound to an app object and, optionally, an event key. Its properties load
 * lazily from that event's row or EVENT_DATA blob the first time they are read, unless a setter
 * ran first, so a new event can be built with setters and then stored with Insert. Static members
 * build the event-queue SQL (priority ordering, TOP limit, index hint), copy reader rows into a
 * shared DataTable and cache schema checks once per process. The entity methods resolve an entity
 * definition, retrieve the entity, then replay field data from matching stored events onto it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Text;

using VelviVia.Entities;
using VelviVia.Entities.Library;
using VelviVia.Exceptions;
using VelviVia.Mapping;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using GaltaNia = Dorneno.GaltaNia;

namespace VelviVia.Events
{
	/// <summary>
	/// Summary description for ItemEvent.
	/// </summary>
	public class ItemEvent
	{
		#region "attributes"

		#region "public enums"

		/// <summary>
		/// Event types supported by the connect configuration tables
		/// </summary>
		public enum EventType
		{
			/// <summary>
			/// Insert stores both the name (Type.ToString()) as EVENTTYPE_KEY and the numeric
			/// value. The Type getter treats None as "not yet loaded" and re-parses the row each
			/// time, and ValidateEventData rejects None.
			/// </summary>
			None		 = 0,
			New          = 1,
			Update       = 2,
			UpdateBlob   = 3,
			Delete       = 4,
			Link         = 5,
			Unlink	     = 6,
			CheckOut     = 7,
			CheckIn      = 8,
			Handle		 = 9,
			FinalUnlink	 = 10,
			Upload		 = 11,
			UnDelete	 = 12,
			Destroy		 = 13
		};

		#endregion

		#region "private"

		/// <summary>
		/// Supplies the data connection, configuration and item services used by every query here;
		/// subclasses reach it through the protected DornenoApp property.
		/// </summary>
		Dorneno.DornenoApp.App				m_oAppObject;

		private EventType			m_evtEventType; 

		/// <summary>
		/// Row loaded by InitializeItemEventDataRow. It holds every event column except EVENT_DATA,
		/// which EventData reads separately as a blob. It stays null until first needed, and also
		/// when no row matches the key.
		/// </summary>
		private DataRow				m_drItemEvent;

		/// <summary>
		/// An empty string means "not loaded", so each lazy getter goes back to the row whenever
		/// its cached value is empty, including when the stored column itself is empty.
		/// </summary>
		private string				m_sItemEventKey      = string.Empty;
		private string				m_sSourceApplication = string.Empty;
		private string				m_sUserName          = string.Empty;
		private string				m_sItemKey           = string.Empty;
		private string				m_sItemType          = string.Empty;
		private string				m_sEventTimeStamp    = string.Empty;
		private string				m_sEventData         = string.Empty;
		private string				m_sSystemUserName    = string.Empty;

		#endregion
		#endregion

		#region "constructors"


		public ItemEvent(Dorneno.DornenoApp.App oApp )
			: this( oApp, string.Empty )
		{
		}

		/// <summary>
		/// With a non-empty key the row is queried at once. With an empty key nothing is read, and
		/// the instance is expected to be filled through setters before Insert.
		/// </summary>
		public ItemEvent(Dorneno.DornenoApp.App oApp,
						 string       sItemEventKey)
		{
			m_oAppObject    = oApp;
			m_sItemEventKey = sItemEventKey;

			if( !string.IsNullOrEmpty(sItemEventKey) )
			{
				InitializeItemEventDataRow();
			}
		}

		#endregion

		#region "properties"

		protected Dorneno.DornenoApp.App DornenoApp
		{
			get {
					return m_oAppObject;
				}

			set {
					m_oAppObject = value;
				}
		}

		/// <summary>
		/// Creates ITEMEVENT_IDX1 on ITEM_KEY and ITEMEVENT_IDX2 on APPLICATION_KEY when they are
		/// missing. Failures are only traced, so repeated calls, or calls made before the table
		/// exists, do not throw.
		/// </summary>
		public static void CreateIndexes(Dorneno.DornenoApp.App app)
		{
			CreateIndex(app, "IDX1", "ITEM_KEY");
			CreateIndex(app, "IDX2", "APPLICATION_KEY");
		}

		private static void CreateIndex(Dorneno.DornenoApp.App app, string sIdx, string sField)
		{
			try
			{
				// "IDX1" becomes "ITEMEVENT_IDX1", the same name GetEventsForItem passes as its
				// index hint.
				string sName = "ITEMEVENT" + "_" + sIdx;

				if (!app.DataConn.IndexExists(sName, false))
				{
					string sSql = "CREATE INDEX " + sName +
								  " ON ITEMEVENT(" + sField + ")";

					app.DataConn.SqlExec(sSql);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}

		public string ItemEventKey
		{
			get
			{
				return (m_sItemEventKey);
			}

			set
			{
				m_sItemEventKey = value;
			}
		}


		public EventType Type
		{
			get
			{
				if( m_evtEventType == ItemEvent.EventType.None )
				{
					// Enum.Parse with ignoreCase accepts the name in any case, such as "UPDATE" or
					// "update" (both give Update), and also accepts a numeric string.
					m_evtEventType = (ItemEvent.EventType) System.Enum.Parse( typeof(ItemEvent.EventType),
																			 ItemEventDataRow["EVENTTYPE_KEY"].ConvertNullAndTrim(),
																			 true );
				}
				return (m_evtEventType);
			}

			set
			{
				m_evtEventType = value;
			}
		}


		public string SourceApplication
		{
			get
			{
				if( string.IsNullOrEmpty(m_sSourceApplication) )
				{
					// ItemEventDataRow can be null (when the item has been deleted)
					if (ItemEventDataRow != null)
					{
						m_sSourceApplication = ItemEventDataRow["APPLICATION_KEY"].ConvertNullAndTrim();
					}
					else
					{
						// With no row the value becomes "DUMMY". It is non-empty, so it is cached
						// like a loaded value and passes the SourceApplication check in
						// ValidateEventData.
						m_sSourceApplication = "DUMMY";
					}
				}
				return (m_sSourceApplication);
			}

			set
			{
				m_sSourceApplication = value;
			}
		}

		public string UserName
		{
			get
			{
				if( string.IsNullOrEmpty(m_sUserName) )
				{
					// ItemEventDataRow can be null (when the item has been deleted)
					if (ItemEventDataRow != null)
					{
						m_sUserName = ItemEventDataRow["USER_NAME"].ConvertNullAndTrim();
					}
					else if (!string.IsNullOrEmpty(m_sSourceApplication))
					{
						m_sUserName = SourceApplication;
					}
				}
				return (m_sUserName);
			}

			set
			{
				m_sUserName = value;
			}
		}

		public string ItemKey
		{
			get
			{
				if( string.IsNullOrEmpty(m_sItemKey) )
				{
					// ItemKey, ItemType and EventTimeStamp index the row directly with no null
					// check, so they depend on ItemEventDataRow having found a row.
					m_sItemKey = ItemEventDataRow["ITEM_KEY"].ConvertNullAndTrim();
				}

				return (m_sItemKey);
			}

			set
			{
				m_sItemKey = value;
			}
		}


		public string ItemType
		{
			get
			{
				if( string.IsNullOrEmpty(m_sItemType) )
				{
					m_sItemType = ItemEventDataRow["ITEMTYPE_KEY"].ConvertNullAndTrim();
				}
				return (m_sItemType);
			}

			set
			{
				m_sItemType = value;
			}
		}


		public string EventTimeStamp
		{
			get
			{
				if( string.IsNullOrEmpty(m_sEventTimeStamp) )
				{
					m_sEventTimeStamp = ItemEventDataRow["EVENT_TIMESTAMP"].ConvertNullAndTrim();
				}
				return (m_sEventTimeStamp);
			}

			set
			{
				m_sEventTimeStamp = value;
			}
		}

		public virtual string EventData
		{
			get
			{
				if( string.IsNullOrEmpty(m_sEventData) )
				{
					// Reads the EVENT_DATA blob by ItemEventKey. This is a separate round trip,
					// because the row query in InitializeItemEventDataRow leaves this column out.
					m_sEventData = DornenoApp.DataConn.GetBlobColumn( "ITEMEVENT",
																	"ITEMEVENT_KEY",
																	this.ItemEventKey,
																	"EVENT_DATA" );

				}
				return (m_sEventData);
			}

			set
			{
				m_sEventData = value;
			}
		}


		public string SystemUserName
		{
			get
			{
				// Never loaded from the database. GetEntity copies it into the definition's
				// ConnectSystem.SystemUserName before retrieval.
				return (m_sSystemUserName);
			}

			set
			{
				m_sSystemUserName = value;
			}
		}

		/// <summary>
		/// Tri-state cache: -1 unknown, 0 absent, 1 present. It is static, so it is checked once
		/// per process with whichever app object reads it first, and every instance shares the
		/// answer.
		/// </summary>
		private static int m_iHasSeqColumn = -1;

		public bool HasSequenceColumn
		{
			get
			{
				if (m_iHasSeqColumn < 0)
				{
					// The column check is skipped, and the answer is cached as 0, when the table
					// itself is missing.
					m_iHasSeqColumn = (TableExists && m_oAppObject.DataConn.ColumnExists("EVENT_SEQ", "ITEMEVENT", "ITEMEVENT_KEY")) ? 1 : 0;
				}
				return (m_iHasSeqColumn > 0);
			}
		}

		/// <summary>
		/// Same tri-state, process-wide cache as m_iHasSeqColumn; several queries and both Delete
		/// paths are skipped when it is 0.
		/// </summary>
		private static int m_iTableExists = -1;

		public bool TableExists
		{
			get
			{
				if (m_iTableExists < 0)
				{
					m_iTableExists = (m_oAppObject.DataConn.TableExists("ITEMEVENT")) ? 1 : 0;
				}
				return (m_iTableExists > 0);
			}
		}

		protected virtual DataRow ItemEventDataRow
		{
			get
			{
				// While no row has been found the query is repeated on every access, so a missing
				// event costs one lookup per property read.
				if( m_drItemEvent == null )
				{
					InitializeItemEventDataRow();
				}
				return (m_drItemEvent);
			}
		}


		#endregion


		#region "public methods"

		/// <summary>
		/// For Link, Unlink and FinalUnlink events whose item's parent is not the definition's
		/// book, the entity comes from the related item named in the event data. For every other
		/// case it is the event's own item, built with new values.
		/// </summary>
		public Entity GetEntityFromEvent( string sEntityDefinitionKey )
		{
			if( IsParentEntity(ItemKey,
						sEntityDefinitionKey, Type) == false)
			{
				return GetRelEntityFromEvent( sEntityDefinitionKey );
			}
			return GetEntityFromEvent( sEntityDefinitionKey, false );
		}


		public Entity GetOldEntityFromEvent( string sEntityDefinitionKey )
		{
			// Only Update events have an old state; it is rebuilt from the old-value slot of each
			// stored update. Every other type returns null.
			if (Type == ItemEvent.EventType.Update )
			{
				return (GetEntityFromEvent( sEntityDefinitionKey, true ));
			}
			return (null);
		}

		/// <summary>
		/// Mirror of GetEntityFromEvent's test. When the event is a parent event (including every
		/// non-link type), the related item from the event data is returned. Otherwise the entity
		/// for the event's own item is built, possibly under the definition registered for its
		/// parent.
		/// </summary>
		public Entity GetLinkedUnlinkedEntityFromEvent(string sEntityDefinitionKey)
		{
			if (IsParentEntity(ItemKey,
						sEntityDefinitionKey, Type) == true)
			{
				return GetRelEntityFromEvent(sEntityDefinitionKey);
			}

			// Alleen gelinkt items haben een parent, daarom een aparte behandeling van dit event.

			EntityDefinition oEntityDefinitionForLinkedItem = new EntityDefinition(DornenoApp, sEntityDefinitionKey, false);
			// The system key is kept so that a blank definition for the same system can look up
			// which definition applies to the parent item.
			string sSystemKeyForEntityDefinition = oEntityDefinitionForLinkedItem.ConnectSystem.SystemKey;
			string sParentKey = DornenoApp.Item.GetItemParent(this.ItemKey);

			// SearchEntityDefinition answers false only when the item is a folder inside the
			// definition's own book, and in that case the caller's key is kept.
			bool bSearchEntityDefinition = SearchEntityDefinition(oEntityDefinitionForLinkedItem.DornenoBookKey, this.ItemKey);
			oEntityDefinitionForLinkedItem = new EntityDefinition(DornenoApp);
			oEntityDefinitionForLinkedItem.ConnectSystem.SystemKey = sSystemKeyForEntityDefinition;

			if (bSearchEntityDefinition)
			{
				sEntityDefinitionKey = oEntityDefinitionForLinkedItem.GetEntityDefinitionKey(sParentKey);
			}

			return GetEntityFromEvent(sEntityDefinitionKey, false);
		}

		/// <summary>
		/// Validates the properties, then inserts them under a freshly generated key; the
		/// instance's own ItemEventKey is left unchanged. Returns false when validation fails or an
		/// exception is traced, and otherwise the result of InsertItemEvent.
		/// </summary>
		public virtual bool Insert()
		{
			bool bRetVal = false;

			try
			{
				if( ValidateEventData() )
				{
					string sItemEventKey = DornenoGlobal.DornenoGetUID();


					InsertItemEventContext oInsertCtx = new InsertItemEventContext
															 {
																DornenoApp        = DornenoApp
															 };

					ItemEventParameters oParameters = oInsertCtx;
					oParameters.ItemEventKey        = sItemEventKey;
					oParameters.EventTypeKey        = Type.ToString();
					oParameters.ApplicationKey      = SourceApplication;
					oParameters.UserName            = UserName;
					oParameters.ItemTypeKey         = ItemType;
					oParameters.ItemKey             = ItemKey;
					oParameters.EventTimeStamp      = EventTimeStamp;
					// The reads below go through the lazy getters, so any property that is still
					// empty may trigger a query by ItemEventKey.
					oParameters.ItemEventObjectType = ItemEventType.Unknown;
					oParameters.EventType           = (Int32) Type;
					oParameters.EventData           = EventData;

					bRetVal = DornenoApp.InsertItemEvent(oInsertCtx);
				}
				else
				{
					Trace.WriteLine( "Data is invalid. Event data not added to the database." );
				}
			}
			catch( Exception oException )
			{
				Trace.WriteLine( oException );
			}
			return (bRetVal);
		}

		private bool ValidateEventData()
		{
			// Every check runs even after one fails, so each invalid field gets its own trace
			// line. Reading the properties may itself load them from the database.
			bool bRetVal = true;

			if( Type == ItemEvent.EventType.None )
			{
				bRetVal = false;
				Trace.WriteLine( "Type of the raised event is invalid." );
			}

			if( SourceApplication == null ||
				SourceApplication.Length == 0 )
			{
				bRetVal = false;
				Trace.WriteLine( "Source application that caused the event is invalid." );
			}

			if( UserName == null ||
				UserName.Length == 0 )
			{
				bRetVal = false;
				Trace.WriteLine( "Dorneno user is invalid." );
			}

			if( ItemType == null ||
				ItemType.Length == 0 )
			{
				bRetVal = false;
				Trace.WriteLine( "Dorneno item type of the item that raised the event is invalid." );
			}

			if( ItemKey == null ||
				ItemKey.Length == 0 )
			{
				bRetVal = false;
				Trace.WriteLine( "Dorneno unique identifier of the item that raised the event is invalid." );
			}

			if( EventData == null ||
				EventData.Length == 0 )
			{
				bRetVal = false;
				Trace.WriteLine( "String containing the data about the event is invalid." );
			}

			if( EventTimeStamp == null ||
				EventTimeStamp.Length == 0 )
			{
				bRetVal = false;
				Trace.WriteLine( "Timestamp the event is added to the database is invalid." );
			}

			return ( bRetVal );
		}

		public IDataReader GetItemEvents()
		{
			try
			{
				if (TableExists)
				{
					// (MIRB-1339) Prioritize ConnectEvents to Connect Connector-System (e.g. to KCC)
					string sSql = string.Format("SELECT {2}" + ItemEventFields + " FROM ITEMEVENT WHERE APPLICATION_KEY <> '{1}' AND EVENT_DATA IS NOT NULL ORDER BY {0}", ItemEventOrderBy, ZGW_EVENT_APPID, ItemEventLimit);

					if (DornenoApp.DataConn.DbType == Dorneno.DornenoApp.Db.DbProvider.SqlServer)
					{
						// The index hint is added only for SQL Server, unlike GetEventsForItem,
						// which always calls AddIndexHint.
						sSql = DornenoApp.DataConn.AddIndexHint(sSql, Dorneno.DornenoApp.Db.Index.ItemEvent_IDX1);
					}

					// Returns null when the table is missing or the query fails, so callers must
					// check before reading.
					return (GetDataReader(sSql));
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		// (MIRB-1339) Prioritize ConnectEvents to Connect Connector-System (e.g. to KCC)
		private string ItemEventOrderBy
		{
			get
			{
				// EVENT_SEQ is preferred when that column exists; otherwise EVENT_TIMESTAMP is
				// used.
				string sItemEventOrderBy = HasSequenceColumn ? "EVENT_SEQ" : "EVENT_TIMESTAMP";

				try
				{
					if (DornenoApp.Config.PriorityItemEventProcessing)
					{
						if (DornenoApp.DataConn.DbType == Dorneno.DornenoApp.Db.DbProvider.SqlServer
							|| DornenoApp.DataConn.DbType == Dorneno.DornenoApp.Db.DbProvider.Oracle
							|| DornenoApp.DataConn.DbType == Dorneno.DornenoApp.Db.DbProvider.SqlAnyWhere)
						{
							// Priority rows sort as 0 and the rest as 1, and the original order
							// applies within each group, for example "CASE WHEN APPLICATION_KEY
							// LIKE 'CONNECT%' THEN 0 ELSE 1 END,EVENT_SEQ".
							sItemEventOrderBy = "CASE WHEN " + PriorityItemEventFilterSQL(DornenoApp) + " THEN 0 ELSE 1 END," + sItemEventOrderBy;
						}
					}
				}
				catch (Exception e)
				{
					Trace.Write(e);
				}
				return (sItemEventOrderBy);
			}
		}

		public string ItemEventLimit
		{
			get
			{
				try
				{
					if (DornenoApp.Config.MaxConnectEventsForwardedAtOnce > 0
						&& DornenoApp.DataConn.DbType == Dorneno.DornenoApp.Db.DbProvider.SqlServer)
					{
						// The trailing space lets the prefix sit directly before the field list.
						// Every other provider, and a limit of zero or less, yields an empty
						// prefix and therefore no row cap.
						return (string.Format("TOP {0} ", DornenoApp.Config.MaxConnectEventsForwardedAtOnce));
					}
				}
				catch (Exception e)
				{
					Trace.Write(e);
				}

				return (string.Empty);
			}
		}

		/// Gets a sql fragment with a block of item events with priority.
		/// When indexing should be done mostly in the same way, as in priority queue processing,
		/// please use this fragment in the where-clause that selects the list of items to index.
		///
		public static string PriorityItemEventFilterSQL(Dorneno.DornenoApp.App app)
		{
			// Built once and cached in a static field, so the app passed on later calls is
			// ignored. The default is set before the try block, so a failure leaves the LIKE
			// 'CONNECT%' filter cached.
			if (m_sPriorityItemEventFilterSQL == null)
			{
				m_sPriorityItemEventFilterSQL = "APPLICATION_KEY LIKE 'CONNECT%'";
				try
				{
					if (!string.IsNullOrEmpty(app.Config.PriorityItemEventApplicationKeys))
					{
						List<string> aPriorityAppKeys = GetNormalizedListOfPriorityApplicationKeys(app.Config.PriorityItemEventApplicationKeys);
						StringBuilder sbIPFilterSQL = new StringBuilder();

						foreach (string sAppKey in aPriorityAppKeys)
						{
							if (sbIPFilterSQL.Length > 0)
							{
								// The separator goes in before each key after the first, giving
								// "(APPLICATION_KEY=<a> OR APPLICATION_KEY=<b>)", where <a> and
								// <b> are the SqlEncode forms of the normalized keys.
								sbIPFilterSQL.Append(" OR APPLICATION_KEY=");
							}
							if (!string.IsNullOrWhiteSpace(sAppKey))
							{
								sbIPFilterSQL.Append(app.DataConn.SqlEncode(sAppKey));
							}
						}
						if (sbIPFilterSQL.Length > 0)
						{
							m_sPriorityItemEventFilterSQL = "(APPLICATION_KEY=" + sbIPFilterSQL.ToString() + ")";
						}
					}
				}
				catch (Exception e)
				{
					Trace.Write(e);
				}
			}
			return (m_sPriorityItemEventFilterSQL);
		}

		private static string m_sPriorityItemEventFilterSQL = null;

		/// <summary>
		/// Splits on '|', sorts, cuts each key at its first backslash and drops a key equal to the
		/// one kept just before it. For example, "B|A\x|A" sorts to A, A\x, B; A\x is cut to A and
		/// removed as a duplicate, leaving [A, B]. A null input is traced and returns null.
		/// </summary>
		public static List<string> GetNormalizedListOfPriorityApplicationKeys(string sPriorityItemEventApplicationKeys)
		{
			List<string> a_sPriorityApplicationKeys = null;
			try
			{
				a_sPriorityApplicationKeys = new List<string>(sPriorityItemEventApplicationKeys.Split('|'));
				a_sPriorityApplicationKeys.Sort();

				string[] a_sAppKeys = a_sPriorityApplicationKeys.ToArray();
				string sPriorAppKey = null;
				// i walks the unchanging array snapshot while iInList tracks the same entry's
				// position in the list being shrunk, so RemoveAt and the replacement hit the right
				// slot.
				int iInList = 0;

				for (int i = 0; i < a_sAppKeys.Length; i++)
				{
					string sAppKey = a_sAppKeys[i];
					int iSlashPos = sAppKey.IndexOf('\\');
					// A backslash at position 0 leaves the key as it is.
					if (iSlashPos > 0)
					{
						sAppKey = sAppKey.Substring(0, iSlashPos);
					}
					if (sAppKey == sPriorAppKey)
					{
						a_sPriorityApplicationKeys.RemoveAt(iInList);
					}
					else
					{
						if (iSlashPos > 0)
						{
							a_sPriorityApplicationKeys[iInList] = sAppKey;
						}
						sPriorAppKey = sAppKey;
						iInList++;
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return (a_sPriorityApplicationKeys);
		}

		private IDataReader GetDataReader( string sSql )
		{
			try
			{
				// Streaming mode: the command runs on DataConn.Connection with a 600-second
				// timeout. CloseConnection ties that connection to the reader, so disposing the
				// reader closes it. A null connection yields null.
				if (DornenoApp.Config.UseDataReaderInItemEventProcessor)
				{
					if (DornenoApp.DataConn.Connection == null)
					{
						return (null);
					}

					/*
					 * When executing the query, it pushes data to the connection (for privacy reasons) being Asynchronous. 
					 * Therefore a transaction is opened, when the ItemEventProcessor continues to work, the datareader will be locked because the data isnt completely retrieved yet at the moment of starting a new transaction. 
					 * For that reason a seperate DB connection is created outside any transation block. (and closed when DataReader has been destroyed)
					*/
					IDbCommand oCommand = DornenoApp.DataConn.Connection.CreateCommand();
					oCommand.CommandText = sSql;
					oCommand.Connection.TryOpen();
					oCommand.CommandTimeout = 600; // timeout after 10 min
					return (oCommand.ExecuteReader(CommandBehavior.CloseConnection));
				}

				// Buffered mode loads the whole result into memory and returns a DataTable reader,
				// so nothing stays open on the connection while the caller iterates.
				DataSet oDataSet = new DataSet( "ITEMEVENT" );
				DornenoApp.DataConn.SqlQuery( sSql, oDataSet, "ITEMEVENT" );

				if( oDataSet.Tables != null &&
					oDataSet.Tables.Count > 0 )
				{
					return (oDataSet.Tables[0].CreateDataReader());
				}
			}
			catch( Exception oException )
			{
				Trace.Write( oException );
			}
			return (null);
		}

		public static int ItemEventDataReaderFieldIndex( string sFieldName )
		{
			// The lookup ignores case and follows the order of ItemEventFields, for example
			// "item_key" gives 5. A name outside the eight fields gives -1.
			return ( Array.IndexOf<string>( m_asItemEventFields, sFieldName.ToUpper() ) );
		}

		public static DataRow DataRowFromReader( IDataReader drItemEvents )
		{
			try
			{
				// The shared table is created once with one column per event field, and its
				// structure is reused for every row.
				if (m_dtItemEvent == null)
				{
					m_dtItemEvent = new DataTable();

					foreach (string sFieldName in m_asItemEventFields)
					{
						m_dtItemEvent.Columns.Add(sFieldName);
					}
				}

				// The returned row is detached: NewRow does not add it to m_dtItemEvent.Rows. The
				// reader must expose all eight fields by name; otherwise the exception is traced
				// and null is returned.
				DataRow drEvent = m_dtItemEvent.NewRow();

				foreach (string sFieldName in m_asItemEventFields)
				{
					drEvent[sFieldName] = drItemEvents[sFieldName];
				}

				return (drEvent);
			}
			catch( Exception oException )
			{
				Trace.Write( oException );
			}
			return ( null );
		}

		public static void ResetDataRows()
		{
			try
			{
				if( m_dtItemEvent != null )
				{
					// Only the rows are cleared; the columns built by DataRowFromReader stay for
					// reuse.
					m_dtItemEvent.Rows.Clear();
				}
			}
			catch( Exception oException )
			{
				Trace.Write( oException );
			}
		}

		public IDataReader GetEventsForItem(string sItemKey)
		{
			try
			{
				if (!string.IsNullOrEmpty(sItemKey))
				{
					// (MIRB-1339) Prioritize ConnectEvents to Connect Connector-System (e.g. to KCC)
					string sSql = "SELECT ITEMEVENT_KEY,EVENTTYPE_KEY,APPLICATION_KEY,USER_NAME,ITEMTYPE_KEY,ITEM_KEY,EVENT_TIMESTAMP,EVENT_DATA FROM ITEMEVENT WHERE ITEM_KEY=" + DornenoApp.DataConn.SqlEncode(sItemKey) + " AND APPLICATION_KEY <> 'ZGWEVENT' AND EVENT_DATA IS NOT NULL ORDER BY " + (HasSequenceColumn ? "EVENT_SEQ" : "EVENT_TIMESTAMP");

					return (GetDataReader(DornenoApp.DataConn.AddIndexHint(sSql, "ITEMEVENT_IDX1")));
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return (null);
		}

		/// <summary>
		/// For performance it is best to REMOVE ITEMEVENTS once in a while.
		/// Particularly for item events with empty EVENT_DATA, because those events
		/// will be dismissed anyway and hence clutter the indexes.
		/// Luckily we can usually delete them safely. 
		/// We take care not to remove rows that were added just when we delete. 
		/// </summary>
		public void RemoveItemEventsWithNullEventData()
		{
			try
			{
				string sSqlDelete = "DELETE FROM ITEMEVENT WHERE EVENT_DATA IS NULL";

				if (HasSequenceColumn)
				{
					// The upper bound is read before deleting, and the strict "<" spares the
					// newest row and anything inserted after this read. For example, a maximum
					// EVENT_SEQ of 1200 adds "AND EVENT_SEQ < 1200". A maximum of 0 adds no bound.
					int iMaxSeq = DornenoApp.DataConn.SqlFirstNum("SELECT MAX(EVENT_SEQ) FROM ITEMEVENT");
					if (iMaxSeq > 0)
					{
						sSqlDelete += " AND EVENT_SEQ < " + iMaxSeq;
					}
				}
				else
				{
					string sMaxEvtTSUsed = DornenoApp.DataConn.SqlFirstString("SELECT MAX(EVENT_TIMESTAMP) FROM ITEMEVENT");
					if (!string.IsNullOrEmpty(sMaxEvtTSUsed))
					{
						// The timestamp is appended exactly as returned by SqlFirstString, with no
						// SqlEncode.
						sSqlDelete += " AND EVENT_TIMESTAMP < " + sMaxEvtTSUsed;
					}
				}

				int iDeleted = DornenoApp.DataConn.SqlExec(sSqlDelete);

				if (iDeleted > 0)
				{
					Trace.WriteLine(string.Format("Deleted {0} ITEMEVENT record(s) with empty EVENT_DATA", iDeleted));
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}



		public virtual bool Delete()
		{
			try
			{
				// Returns false without querying when the table is missing.
				if (TableExists)
				{
					return (Delete(DornenoApp, ItemEventKey));
				}
			}
			catch (Exception oException)
			{
				Trace.WriteLine(oException);
			}

			return (false);
		}

		public static bool Delete(Dorneno.DornenoApp.App app, string sItemEventKey)
		{
			try
			{
				string sSql = "DELETE FROM ITEMEVENT WHERE ITEMEVENT_KEY = " + app.DataConn.SqlEncode(sItemEventKey);

				// True only when at least one row was deleted; no match or an error gives false.
				return app.DataConn.SqlExec(sSql) > 0;
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return (false);
		}

		#endregion


		#region "private methods"

		private void InitializeItemEventDataRow()
		{
			if (TableExists)
			{
				// EVENT_DATA is left out here and fetched on demand by EventData. SqlFirstRow's
				// result becomes m_drItemEvent, and when the table is missing the field stays
				// null.
				string sSql = "SELECT ITEMEVENT_KEY, EVENTTYPE_KEY, APPLICATION_KEY, USER_NAME, ITEMTYPE_KEY, ITEM_KEY, EVENT_TIMESTAMP FROM ITEMEVENT WHERE ITEMEVENT_KEY = " + DornenoApp.DataConn.SqlEncode(ItemEventKey);

				m_drItemEvent = DornenoApp.DataConn.SqlFirstRow(sSql);
			}
		}


		private Entity GetEntityFromEvent( string sEntityDefinitionKey,
										   bool   bOldEntity )
		{
			Entity oEntity = null;
			EntityDefinition oMapping;

			try
			{
				// GetEntity returns the current entity. For old entities and for New and Destroy
				// events, the stored events of the same type on this item are then replayed over
				// it.
				oEntity = GetEntity(sEntityDefinitionKey, this.ItemKey, this.ItemType, out oMapping);

				// Empty entity will be returned for update event if all field mappings containing mandatory fields and
				// for entities other then update event entity with only identifier will be returned.

				if( oEntity != null && TableExists)
				{
					if ( bOldEntity ||
						 Type == ItemEvent.EventType.New ||
						 Type == ItemEvent.EventType.Destroy)
					{
						// {0} item key, {1} EVENTTYPE_KEY (possibly upper-cased for the provider),
						// {2} the type name in upper case such as 'NEW', {3} the order column, {4}
						// the excluded app id. DESC returns the newest event first.
						string sSql = string.Format("SELECT ITEMEVENT_KEY FROM ITEMEVENT WHERE APPLICATION_KEY <> '{4}' AND ITEM_KEY = {0} AND {1} = {2} AND EVENT_DATA IS NOT NULL ORDER BY {3} DESC", DornenoApp.DataConn.SqlEncode(oEntity.DornenoUniqueID), DornenoApp.DataConn.UpperWhenNeeded("EVENTTYPE_KEY"), DornenoApp.DataConn.SqlEncode(Type.ToString().ToUpper()), HasSequenceColumn ? "EVENT_SEQ" : "EVENT_TIMESTAMP" , ZGW_EVENT_APPID);

						DataSet oDs = new DataSet();

						DornenoApp.DataConn.SqlQuery(sSql, oDs, "EVENTS");

						if (oDs != null && oDs.Tables.Count > 0)
						{
							if (Type == ItemEvent.EventType.New)
							{
								// For New, every mapped field is first reset to an empty value, so
								// fields absent from the event data do not keep values from the
								// retrieved entity.
								oEntity = FillEntityWithEmptyData(oEntity, sEntityDefinitionKey);
							}

							// Events are applied newest first, so an older event later in the loop
							// overwrites any field it also carries. For the old entity this leaves
							// the oldest update's old values.
							foreach (DataRow drEvent in oDs.Tables["EVENTS"].Rows)
							{
								oEntity = FillEntityWithData(oEntity, drEvent["ITEMEVENT_KEY"].ConvertNullAndTrim(),
														bOldEntity, oMapping.Clone(DornenoApp));
							}
						}
					}
				}
			}
			catch (BussinessException)
			{
				// Business exceptions such as NotAuthorized reach the caller. Other errors are
				// traced, and the entity as built so far (possibly null) is returned.
				throw;
			}
			catch (Exception oException)
			{
				Trace.WriteLine( oException );
			}

			return ( oEntity );
		}

		private Entity GetEntity( string sEntityDefinitionKey, string sItemKey, string sItemType, out EntityDefinition oEntityDefinition )
		{
			Entity oEntity = null;
			oEntityDefinition = null;

			try
			{
				oEntityDefinition = new EntityDefinition(DornenoApp, sEntityDefinitionKey, false);

				oEntityDefinition.ConnectSystem.SystemUserName = this.SystemUserName;


				string sEntityTypeKey = oEntityDefinition.EntityTypeKey;
				// A BLOB item always becomes a FILE entity, whatever type the definition names.
				if( string.Compare(sItemType, "BLOB", true) == 0)
				{
					sEntityTypeKey = "FILE";
				}

				if (sEntityTypeKey.Length > 0)
				{
					// Invoke(null) calls the first declared constructor with no arguments, so that
					// constructor must take none.
					oEntity = (Entity)new EntityType(DornenoApp, sEntityTypeKey).Entity.GetConstructors()[0].Invoke(null);

					if( oEntity != null )
					{
						oEntity.DornenoUniqueID = sItemKey;

						IGaltaNia galtaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApp);

						if (galtaNia != null && string.Compare(galtaNia.ItemType, "FOLDER", true) == 0)
						{
							// Reads the field instead of Type. The public entry points read Type
							// first, so by this point it holds the loaded type.
							if (this.m_evtEventType == ItemEvent.EventType.Delete ||
								this.m_evtEventType == ItemEvent.EventType.FinalUnlink)
							{
								galtaNia.AllowDeleted = true;
							}

							if (galtaNia.Container != null)
							{
								IGaltaNiaContainer container = (IGaltaNiaContainer)galtaNia.Container;

								if (string.Compare(oEntityDefinition.DornenoBookKey, container.ItemKey) == 0 ||
									(container.IsHierarchicalBook &&
									 string.Compare(container.HierarchicalRootBookKey, oEntityDefinition.DornenoBookKey) == 0))
								{
									// Marks the entity as belonging to this definition when the
									// folder sits directly in the definition's book or under it as
									// hierarchical root.
									oEntity.CollectionIdentifier = oEntityDefinition.MappingDefinitionID;
								}
							}
						}
						// Destroy events skip retrieval and return a bare entity carrying only its
						// key and collection identifier.
						if (Type != ItemEvent.EventType.Destroy)
						{
							AppEntity oAppEntity = AppEntity.GetAppEntityFromEntity(DornenoApp, oEntity,
																					oEntityDefinition.ConnectSystem, null, true);

							oAppEntity.ThrowIdentifierNullBusinessException = false;

							if (oEntityDefinition != null && !(oAppEntity is AppFile))
							{
								oAppEntity.Mapping = oEntityDefinition;
							}

							// Delete, FinalUnlink, and Unlink of an item already deleted are
							// retrieved including deleted data; everything else requires
							// SystemMayView or throws NotAuthorized.
							if (m_evtEventType == ItemEvent.EventType.Delete || m_evtEventType == ItemEvent.EventType.FinalUnlink
								|| (m_evtEventType == ItemEvent.EventType.Unlink && galtaNia != null && galtaNia.IsDeleted))
							{
								oEntity = oAppEntity.Retrieve( true );
							}
							else if (oAppEntity.SystemMayView)
							{
								oEntity = oAppEntity.Retrieve();
							}
							else
							{
								throw new BussinessException(BussinessExceptionType.NotAuthorized,
															 DornenoApp.User.Language);
							}
						}
					}
				}
			}
			catch (BussinessException)
			{
				throw;
			}
			catch( Exception oException )
			{
				Trace.WriteLine( oException );
			}

			return ( oEntity );
		}

		private bool IsParentEntity(string sItemKey, string sEntityDefinitionKey, ItemEvent.EventType eventType )
		{
			bool bIsParentEntity = false;

			try
			{
				// Every type except Link, Unlink and FinalUnlink counts as a parent event with no
				// lookup.
				bIsParentEntity = (eventType != ItemEvent.EventType.Link &&
								   eventType != ItemEvent.EventType.Unlink &&
								   eventType != ItemEvent.EventType.FinalUnlink);

				if( !bIsParentEntity )
				{
					string sParentKey = DornenoApp.Item.GetItemParent(sItemKey);
					string sBookKey = new EntityDefinition(DornenoApp, sEntityDefinitionKey, false).DornenoBookKey;

					// For link types the result is true only when the item's parent key equals the
					// definition's book key, ignoring case. An exception during the lookup leaves
					// false.
					bIsParentEntity = string.Compare( sParentKey, sBookKey, true) == 0;
				}
			}
			catch( Exception oException )
			{
				Trace.WriteLine( oException );
			}
			
			return ( bIsParentEntity );
		}

		private Entity GetRelEntityFromEvent( string sEntityDefinitionKey )
		{
			Entity oEntity = null;

			try
			{
				if( m_evtEventType == ItemEvent.EventType.Link      ||
					m_evtEventType == ItemEvent.EventType.Unlink    ||
					m_evtEventType == ItemEvent.EventType.FinalUnlink )
				{
					string sEventData = EventData;

					if( sEventData.Length > 0 )
					{
						// Link-type event data starts with the related item's type and key,
						// separated by \x0002. Fewer than two parts, or empty data, returns null.
						string[] asData = sEventData.Split( '\x0002' );

						if (asData != null && asData.Length > 1)
						{
							string sItemType = DornenoGlobal.ConvertNullAndTrim(asData[0]);
							string sItemKey  = DornenoGlobal.ConvertNullAndTrim(asData[1]);

							EntityDefinition oEntityDefinition = new EntityDefinition(DornenoApp, sEntityDefinitionKey, false);
							bool bSearchEntityDefinition = SearchEntityDefinition(oEntityDefinition.DornenoBookKey, sItemKey);

							string sSystemKeyForEntityDefinition = oEntityDefinition.ConnectSystem.SystemKey;
							oEntityDefinition = new EntityDefinition(DornenoApp);
							oEntityDefinition.ConnectSystem.SystemKey = sSystemKeyForEntityDefinition;

							if (bSearchEntityDefinition)
							{
								// As in GetLinkedUnlinkedEntityFromEvent, the definition may
								// switch to the one registered for the related item's parent
								// before the entity is retrieved.
								sEntityDefinitionKey = oEntityDefinition.GetEntityDefinitionKey(DornenoApp.Item.GetItemParent(sItemKey));
							}

							EntityDefinition oMapping;
							oEntity = GetEntity(sEntityDefinitionKey, sItemKey, sItemType, out oMapping);
						}
					}
				}
			}
			catch (BussinessException)
			{
				throw;
			}
			catch(Exception oException )
			{
				Trace.WriteLine( oException );
			}

			return ( oEntity );
		}

		private Entity FillEntityWithEmptyData( Entity  oEntity,
											    string   sEntityDefinitionKey )
		{
			// Passes an empty value and no AppEntity through each field mapping, so ExternalId
			// properties also have their identifier type cleared.
			EntityDefinition oMapping = new EntityDefinition(DornenoApp, sEntityDefinitionKey, true);

			foreach( FieldMapping oFM in oMapping.FieldMappings )
			{
				oEntity = FillEntityData( oEntity,
										  oFM,
										  string.Empty,
										  null,
                                          string.Empty);
			}
			
			return ( oEntity );
		}

		private Entity FillEntityWithData( Entity            oEntity,
										   string      sItemEventKey,
										   bool              bOldEntity,
										   EntityDefinition  oEntityDefinition )
		{
			// A separate instance is used so the event's blob is read by its own key without
			// touching this event's cached data.
			ItemEvent   oItemEvent = new ItemEvent( DornenoApp, sItemEventKey );
			string      sEventData = oItemEvent.EventData;

			if( sEventData.Length == 0 )
			{
				return ( oEntity );
			}

			// Data layout: a type key, then \x0002-separated segments, each
			// "field\x0003old\x0003new". For example, "CASE␂TITLE␃Old␃New" yields the segment
			// "TITLE␃Old␃New" after the prefix is removed.
			string[] asEventData = sEventData.Split( '\x0002' );

			if( asEventData == null    ||
				asEventData.Length == 0 )
			{
				return ( oEntity );
			}

			string sEntityTypeKey   = DornenoGlobal.ConvertNullAndTrim( asEventData[0] );

			// Data holding only the type key, such as "CASE", has nothing after a separator, and
			// Substring would run past the end, so the entity is returned unchanged.
			if (sEventData.Length <= sEntityTypeKey.Length)
			{
				return (oEntity);
			}

			sEventData = DornenoGlobal.ConvertNullAndTrim(sEventData.Substring(sEntityTypeKey.Length + 1));

			string[] asData = sEventData.Split( '\x0002' );

			if( asData == null )
			{
				return ( oEntity );
			}

			AppEntity oAppEntity = null;

			bool noAppExternalId = false;

			if( oEntity is File )
			{
				oAppEntity = Type == ItemEvent.EventType.Destroy ? new AppFile( DornenoApp, oEntity, false ) : new AppFile( DornenoApp, oEntity );

				noAppExternalId = true;
			}
			else
			{
				oAppEntity = new AppEntity( DornenoApp, oEntity, false );
			}

			if (noAppExternalId && Type == EventType.Destroy && oEntityDefinition != null)
			{
				// For a destroyed file the AppFile keeps its own mapping, and only the passed
				// definition's ExternalIdType is copied into it; that mapping is then used for the
				// fields.
				string  sExternalIdTypeOfDefinition = oEntityDefinition.ExternalIdType;
				oAppEntity.Mapping.ExternalIdType = sExternalIdTypeOfDefinition;
				oEntityDefinition = oAppEntity.Mapping;
			}
			else if (oEntityDefinition != null)
			{
				oAppEntity.Mapping = oEntityDefinition;
			}
			else
			{
				oEntityDefinition = oAppEntity.Mapping;
			}

			if( oEntityDefinition != null )
			{
				FieldMapping oFM = null;
				string[] asFieldData = null;

				for( int i = 0; i < asData.Length; i++ )
				{
					asFieldData = asData[i].Split( '\x0003' );

					if( asFieldData != null &&
						asFieldData.Length > 2 )
					{
						oFM = oEntityDefinition.FindFieldMapping( asFieldData[0], true );

                        oEntity = FillEntityData( oEntity,
									              oFM,
									              bOldEntity ? asFieldData[1] : asFieldData[2],
									              oAppEntity,
									              asFieldData[0]);

						if (bOldEntity || Type == ItemEvent.EventType.Destroy)
						{
							// A parent change on a case, during old-state or Destroy replay,
							// refreshes its CaseType from the old parent key in slot 1.
							if (oEntity is Case && asFieldData[0] == "IT_PARENT_KEY")
							{
								UpdateCaseType(oEntity as  Case, asFieldData[1], oEntityDefinition);
							}
						}
					}
				}
			}

			return ( oEntity );
		}

        //If the case isn't assigned to a previous case type we need to update it in case the move is being reverted
		private void UpdateCaseType(Case caseEntity, string sParentKey, EntityDefinition oEntityDefinition)
		{

			try
			{
				// Quietly returns when the old parent is not a container or has no metadata item.
				// Otherwise it retrieves the case type under either the system's CASETYPE
				// definition (when the case has none) or the existing type's collection
				// identifier. Errors are only traced.
				var caseParent = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentKey, DornenoApp, "CONTAINER") as IGaltaNiaContainer;

				if (caseParent == null)
				{
					return;
				}

				var sParentItemKey = caseParent.MetaDataItem?.ItemKey;
				
				if (sParentItemKey == null)
				{
					return;
				}

                //If the case is already assigned to a previous case type, we retrieve that type, otherwise we get the entitydefintion
				 string sCaseTypeEntityDefinition = string.Empty;

				if (caseEntity.CaseType == null)
				{
					  sCaseTypeEntityDefinition = DornenoApp.Item.GetEntityDefinitionByTypeForSystem(oEntityDefinition.ConnectSystem.SystemKey, "CASETYPE");
				}
				else
				{
					sCaseTypeEntityDefinition = caseEntity.CaseType?.CollectionIdentifier;
				}

				var oCaseType = new CaseType { DornenoUniqueID = sParentItemKey, CollectionIdentifier = sCaseTypeEntityDefinition };

				var oFwMsg = new AppCaseType(DornenoApp, oCaseType).Retrieve(); 

				// Assigned only when retrieval really yields a CaseType, so the case keeps its
				// current type otherwise.
				if (oFwMsg != null && oFwMsg is CaseType)
				{
				  caseEntity.CaseType = oFwMsg as CaseType;
				}
			}
			catch (Exception oException)
			{
				Trace.WriteLine(oException);
			}
		}

		private Entity FillEntityData(   Entity       oEntity,
                                         FieldMapping oFM,
                                         string       sFieldData,
                                         AppEntity    oAppEntity,
                                         string       sDornenoField)
		{
			string sExternalIdType = string.Empty;

			if( oAppEntity != null &&
				oAppEntity.Mapping != null )
			{
				sExternalIdType = oAppEntity.Mapping.ExternalIdType;
			}

			if( oFM != null )
			{
				// Extended properties are matched by name ignoring case, and the value is
				// converted according to the concrete property class; any unlisted class is cast
				// as a string property.
				if( oFM.ExtendedProperty )
				{
					if( oEntity.ExtendedProperties != null )
					{
						for( int iIndex = 0; iIndex < oEntity.ExtendedProperties.Count; iIndex++ )
						{
							ExtendedPropertyValue oEPV = oEntity.ExtendedProperties[iIndex];

							if( string.Compare( oEPV.Name, oFM.EntityProperty, true ) == 0 )
							{
								switch( oEPV.GetType().Name )
								{
									case "ExtendedPropertyBooleanValue":
										( (ExtendedPropertyBooleanValue) oEPV ).Value = DornenoGlobal.ConvertNullToBool( sFieldData );
										break;
									case "ExtendedPropertyDateTimeValue":
										( (ExtendedPropertyDateTimeValue) oEPV ).Value = DornenoDate.StringToDate( sFieldData );
										break;
									case "ExtendedPropertyIntegerValue":
										( (ExtendedPropertyIntegerValue) oEPV ).Value = DornenoGlobal.ConvertNullToInt32( DornenoGlobal.ConvertStrToNum( sFieldData ) );
										break;
									case "ExtendedPropertyDoubleValue":
										( (ExtendedPropertyDoubleValue) oEPV ).Value = DornenoGlobal.ConvertStrToNum( DornenoGlobal.ConvertNullAndTrim( sFieldData ) );
										break;
									default:
										( (ExtendedPropertyStringValue) oEPV ).Value = DornenoGlobal.ConvertNullAndTrim( sFieldData );
										break;
								}

								// The search stops at the first matching name, except for integer
								// properties, which let scanning continue and set later same-named
								// entries too.
								if( string.Compare( oEPV.GetType().Name, "ExtendedPropertyIntegerValue", true ) != 0 )
								{
									break;
								}
							}
						}
					}
				}
				else
				{
					FillEntityPropertyValue( oFM.EntityProperty,
											 oFM.DornenoField,
											 sFieldData,
											 oEntity,
                                             sExternalIdType);
				}
			}
			else if( oAppEntity != null)
			{
				// With no field mapping, the property name is resolved from the Dorneno field
				// through the app entity.
				FillEntityPropertyValue( oAppEntity.GetMappedDornenoFieldOrPropertyName( sDornenoField, false ),
										 sDornenoField,
										 sFieldData,
										 oEntity,
                                         sExternalIdType);
			}

			return ( oEntity );
		}

		private bool SearchEntityDefinition(string sBookKey, string sItemKey)
		{
			bool bSearchEntityDefinition = true;
			// Returns false only for a folder located in the given book or its hierarchical root.
			// Any other item, including one not found, returns true. For Delete and FinalUnlink it
			// also sets AllowDeleted on the looked-up object.
			IGaltaNia galtaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApp);

			if (galtaNia != null && string.Compare(galtaNia.ItemType, "FOLDER", true) == 0)
			{
			  	if (this.m_evtEventType == ItemEvent.EventType.Delete ||
					this.m_evtEventType == ItemEvent.EventType.FinalUnlink)
				{
					galtaNia.AllowDeleted = true;
				}

				if (galtaNia.Container != null)
				{
					IGaltaNiaContainer container = (IGaltaNiaContainer)galtaNia.Container;

					if (string.Compare(sBookKey, container.ItemKey) == 0 ||
						(container.IsHierarchicalBook &&
						string.Compare(container.HierarchicalRootBookKey, sBookKey) == 0))
					{
						bSearchEntityDefinition = false;
					}
				}
			}

			return bSearchEntityDefinition;
		}

		private void FillEntityPropertyValue(string sProperty, string sDornenoField, string sFieldData, Entity oEntity, string sExternalIdType)
		{
			try
			{
				if (oEntity != null && !string.IsNullOrEmpty(sProperty) && !string.IsNullOrEmpty(sDornenoField))
				{
					// ExternalId values such as "DMS_4711", with a mapping that has an identifier
					// type, are split at the first underscore into type "DMS" and id "4711". Data
					// without an underscore falls through to the plain assignment below.
					if( string.Compare( sProperty, "ExternalId", true) == 0 )
					{
						if( !string.IsNullOrEmpty( sExternalIdType ) )
						{
							int iPos = sFieldData.IndexOf("_");
							if( iPos > -1 )
							{
								oEntity.ExternalId = sFieldData.Substring(iPos + 1);
								oEntity.ExternalIdentifierType = sFieldData.Substring(0, iPos);
								return;
							}
						}
						else
						{
							oEntity.ExternalIdentifierType = string.Empty;
						}

					}

					// Boolean, date and number fields are converted only when the property has the
					// matching CLR type. Other combinations go to the string branch, where a
					// non-string property makes SetValue throw and the failure is traced.
					PropertyInfo propertyInfo = oEntity.GetType().GetProperty(sProperty);

					if( propertyInfo != null && sDornenoField.Length > 0 )
					{
						Dorneno.DornenoApp.App.FieldType fieldType = Dorneno.DornenoApp.App.ItemFieldType(sDornenoField);

						if (fieldType == Dorneno.DornenoApp.App.FieldType.Boolean &&
							propertyInfo.PropertyType == typeof(bool))
						{
							propertyInfo.SetValue(oEntity, DornenoGlobal.ConvertNullToBool(sFieldData), null);
						}
						else if (fieldType == Dorneno.DornenoApp.App.FieldType.Date &&
								 propertyInfo.PropertyType == typeof(DateTime))
						{
							propertyInfo.SetValue(oEntity, DornenoDate.StringToDate(sFieldData), null);
						}
						else if (fieldType == Dorneno.DornenoApp.App.FieldType.Number &&
								 propertyInfo.PropertyType == typeof(int))
						{
							propertyInfo.SetValue(oEntity, DornenoGlobal.ConvertNullToInt32(DornenoGlobal.ConvertStrToNum(sFieldData)), null);
						}
							// don't set a property for a complex type (entity)!!!!
							// see also RFE 1103.004
						else if (!propertyInfo.PropertyType.FullName.StartsWith("VelviVia.Entities"))
						{
							// ITEM_TIMESTAMP -> Modified date field, need to convert timestamp to date time
							if (string.Compare(sDornenoField, "ITEM_TIMESTAMP", true) == 0)
							{
								// ITEM_TIMESTAMP data is parsed with DornenoGlobal.StringToDate,
								// not DornenoDate.StringToDate as used for Date fields.
								propertyInfo.SetValue(oEntity, DornenoGlobal.StringToDate(sFieldData), null);
							}
							else
							{
								propertyInfo.SetValue(oEntity, DornenoGlobal.ConvertNullAndTrim(sFieldData), null);
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				Trace.WriteLine( string.Format( "FillEntityPropertyValue failed for Property : {0} - DornenoField : {1} - FieldData : {2} - check if mapping is correct", sProperty, sDornenoField, sFieldData ) );
				Trace.WriteLine( exception );
			}
		}


		/// <summary>
		/// For creating Datatable used for fetching data from the reader.
		/// </summary>
		private static readonly String[] m_asItemEventFields = ItemEventFields.Split(',');
		/// <summary>
		/// Shared template table created by DataRowFromReader and cleared by ResetDataRows; its
		/// rows are never added to it.
		/// </summary>
		private static DataTable m_dtItemEvent = null;
		/// <summary>
		/// Excluded from the queue and replay queries; GetEventsForItem writes the same value as a
		/// literal.
		/// </summary>
		private const string ZGW_EVENT_APPID = "ZGWEVENT";

		/// <summary>
		/// The order defines the indices ItemEventDataReaderFieldIndex returns and the column list
		/// of GetItemEvents. As a const it is available to the static field initializer above
		/// regardless of declaration order.
		/// </summary>
		private const string ItemEventFields = "ITEMEVENT_KEY,EVENTTYPE_KEY,APPLICATION_KEY,USER_NAME,ITEMTYPE_KEY,ITEM_KEY,EVENT_TIMESTAMP,EVENT_DATA";

		#endregion
	}
}
