using System;
using System.Data;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;

namespace Dorneno.Zgw.Events
{
  /// <summary>
  /// This class implements the EvdaBex ITEMEVENT table. Can be used to insert, 
  /// delete an item event and retrieve the item event data from ITEMEVENT table.
  /// </summary>
  public class ItemEvent
  {
    /// <summary>
    /// Enumeration identifying the event types.
    /// </summary>
    public enum EventType
    {
      /// <summary>
      /// None is the unset marker. The Type getter treats it as a signal to read EVENTTYPE_KEY from
      /// the stored row, and validation rejects it.
      /// </summary>
      None = 0,
      New,
      Update,
      Delete
    }

    /// <summary>
    /// Application key under which the ZGW item events are registered.
    /// </summary>
    public const string ZGW_EVENT_APPID = "ZGWEVENT";

    /// <summary>
    /// Holds a flag to identify whether the ITEMEVENT table has 
    /// EVENT_SEQ column or not.
    /// </summary>
    private static int m_iHasSeqColumn = -1;

    /// <summary>
    /// Holds a flag to identify whether the ITEMEVENT table exists or not.
    /// </summary>
    private static int m_iTableExists = -1;

    /// <summary>
    /// Holds a flag to identify whether there is an index on APPLICATION_KEY 
    /// column on ITEMEVENT table.
    /// </summary>
    private static int m_iApplicationKeyIndexExists = -1;

    /// <summary>
    /// Will hold the instance of DornenoApp object.
    /// </summary>
    private Dorneno.DornenoApp.App m_oAppObject = null;

    /// <summary>
    /// Will hold the type of the item event.
    /// </summary>
    private EventType m_evtEventType = EventType.None;

    /// <summary>
    /// Will hold a DataRow containing the item event information.
    /// </summary>
    private DataRow m_drItemEvent = null;

    /// <summary>
    /// Initializes a new instance of the ItemEvent class with the provided 
    /// DornenoApp instance.
    /// </summary>
    /// <param name="oApp">Instance of DornenoApp object.</param>
    public ItemEvent(Dorneno.DornenoApp.App oApp)
      : this(oApp, string.Empty)
    { }

    /// <summary>
    /// Will hold the unique identifier of the item event. When internal event dispatcher 
    /// pushes an item event to the event queue, this value needs to be set so that it can 
    /// be used to pour the item event from ITEMEVENT table. 
    /// </summary>
    private string m_sItemEventKey = string.Empty;

    /// <summary>
    /// Will hold the name of the Dorneno user if the item event was caused by a Dorneno user.
    /// </summary>
    private string m_sUserName = string.Empty;

    /// <summary>
    /// Will hold the unique identifier of the item (folder book, document book or document)
    /// that raised the event.
    /// </summary>
    private string m_sItemKey = string.Empty;

    /// <summary>
    /// Will hold the Dorneno item type of the item that raised the event.
    /// </summary>
    private string m_sItemType = string.Empty;

    /// <summary>
    /// Will hold the value of the EVENT_TIMESTAMP column value.
    /// </summary>
    private string m_sEventTimeStamp = string.Empty;

    /// <summary>
    /// Will hold the value of the item event data column of ITEMEVENT table.
    /// </summary>
    private string m_sEventData = string.Empty;

    /// <summary>
    /// Will be assigned when the event is caused by system rather than a 
    /// Dorneno user.
    /// </summary>
    private string m_sSystemUserName = string.Empty;

    /// <summary>
    /// Will hold the delay period in seconds between the current item event 
    /// processing and item event instertion.
    /// </summary>
    private int m_iItemEventDelay = -1;

    /// <summary>
    /// Will hold the failed reason.
    /// </summary>
    private string m_sFailedReason = string.Empty;

    /// <summary>
    /// Initializes a new instance of the ItemEvent class with the provided 
    /// DornenoApp instance and the unique identifier of the item event.
    /// </summary>
    /// <param name="oApp">Instance of DornenoApp object.</param>
    /// <param name="sItemEventKey">
    /// Unique identifier of the event to be retrieved from ITEMEVENT table.
    /// </param>
    public ItemEvent(Dorneno.DornenoApp.App oApp, string sItemEventKey)
    {
      this.m_oAppObject = oApp;
      this.m_sItemEventKey = sItemEventKey;

      // An empty key means an event that has not been stored yet, so no row is read.
      if (!String.IsNullOrEmpty(sItemEventKey))
      {
        this.InitializeItemEventDataRow();
      }
    }

    /// <summary>
    /// Gets or sets the failed reason
    /// </summary>
    /// <value>The failed reason.</value>
    public string FailedReason
    {
      get
      {
        // The reason is loaded lazily from ITEMEVENTFAILED. While it is empty, every get queries
        // the database again.
        if (String.IsNullOrEmpty(m_sFailedReason))
        {
          m_sFailedReason =
            this.DornenoApp.DataConn.GetBlobColumn("ITEMEVENTFAILED",
            "ITEMEVENT_KEY", ItemEventKey, "FAILEDREASON");
        }

        return m_sFailedReason;
      }

      set
      {
        m_sFailedReason = value;
      }
    }

    /// <summary>
    /// Gets or sets the instance of the DornenoApp object.
    /// </summary>
    protected Dorneno.DornenoApp.App DornenoApp
    {
      get { return this.m_oAppObject; }
      set { this.m_oAppObject = value; }
    }

    /// <summary>
    /// Gets or sets the unique identifier of the item event.
    /// </summary>
    public string ItemEventKey
    {
      get { return this.m_sItemEventKey; }
      set { this.m_sItemEventKey = value; }
    }

    /// <summary>
    /// Gets or sets the type of the event.
    /// </summary>
    public EventType Type
    {
      get
      {
        // Reading Type on an event with no stored row goes through ItemEventDataRow. A null row
        // makes the indexer throw.
        if (this.m_evtEventType == EventType.None)
        {
          this.m_evtEventType = (EventType)Enum.Parse(typeof(EventType),
            DornenoGlobal.ConvertNullAndTrim(this.ItemEventDataRow["EVENTTYPE_KEY"]),
            true);
        }

        return this.m_evtEventType;
      }
      set { this.m_evtEventType = value; }
    }

    /// <summary>
    /// Gets the application key of the source application.
    /// </summary>
    public string SourceApplication
    {
      get { return ZGW_EVENT_APPID; }
    }

    /// <summary>
    /// Gets or sets the Dorneno user name if the item event was caused by 
    /// a Dorneno user.
    /// </summary>
    public string UserName
    {
      get
      {
        if (String.IsNullOrEmpty(this.m_sUserName))
        {
          // Without a stored row the user falls back to ZGW_EVENT_APPID, so an unset user name
          // still passes validation.
          if (this.ItemEventDataRow != null)
          {
            this.m_sUserName =
              DornenoGlobal.ConvertNullAndTrim(this.ItemEventDataRow["USER_NAME"]);
          }
          else
          {
            this.m_sUserName = this.SourceApplication;
          }
        }

        return this.m_sUserName;
      }
      set { this.m_sUserName = value; }
    }

    /// <summary>
    /// Gets or sets the unique identifier of the item (folder book, document 
    /// book or document) that raised the event.
    /// </summary>
    public string ItemKey
    {
      get
      {
        // Unlike UserName, there is no null-row check here, so a missing row throws.
        if (String.IsNullOrEmpty(this.m_sItemKey))
        {
          this.m_sItemKey =
            DornenoGlobal.ConvertNullAndTrim(this.ItemEventDataRow["ITEM_KEY"]);
        }

        return this.m_sItemKey;
      }
      set { this.m_sItemKey = value; }
    }

    /// <summary>
    /// Gets or sets the Dorneno item type of the item that raised the event.
    /// </summary>
    public string ItemType
    {
      get
      {
        if (String.IsNullOrEmpty(this.m_sItemType))
        {
          this.m_sItemType =
            DornenoGlobal.ConvertNullAndTrim(this.ItemEventDataRow["ITEMTYPE_KEY"]);
        }

        return this.m_sItemType;
      }
      set { this.m_sItemType = value; }
    }

    /// <summary>
    /// Gets or sets the value of the EVENT_TIMESTAMP column value.
    /// </summary>
    public string EventTimeStamp
    {
      get
      {
        if (String.IsNullOrEmpty(this.m_sEventTimeStamp))
        {
          this.m_sEventTimeStamp = DornenoGlobal.ConvertNullAndTrim(
            this.ItemEventDataRow["EVENT_TIMESTAMP"]);
        }

        return this.m_sEventTimeStamp;
      }
      set { this.m_sEventTimeStamp = value; }
    }

    /// <summary>
    /// Gets or sets the value of the item event data column of 
    /// ITEMEVENT table.
    /// </summary>
    public string EventData
    {
      get
      {
        // EVENT_DATA is fetched separately as a blob, because InitializeItemEventDataRow does not
        // select it.
        if (String.IsNullOrEmpty(this.m_sEventData))
        {
          this.m_sEventData = this.DornenoApp.DataConn.GetBlobColumn("ITEMEVENT",
            "ITEMEVENT_KEY", this.ItemEventKey,
            "EVENT_DATA");
        }

        return this.m_sEventData;
      }
      set { this.m_sEventData = value; }
    }

    /// <summary>
    /// Gets or sets the value to be assigned when the event is caused by 
    /// system rather than a Dorneno user.
    /// </summary>
    public string SystemUserName
    {
      get { return this.m_sSystemUserName; }
      set { this.m_sSystemUserName = value; }
    }

    /// <summary>
    /// Checks whether ITEMEVENT table contains EVENT_SEQ column or not. Since ITEMEVENT 
    /// table implements EVENT_SEQ column to keepp the events in order. If that's the case 
    /// this class will use that column in SQL statemens.
    /// </summary>
    public bool HasSequenceColumn
    {
      get
      {
        // -1 means not yet checked. The answer is then stored as 1 or 0 in a static field shared
        // by all instances for the life of the process, so later schema changes are not noticed.
        if (ItemEvent.m_iHasSeqColumn < 0)
        {
          // The column is only looked for when the table exists. A missing table gives 0.
          ItemEvent.m_iHasSeqColumn = (this.TableExists
            && this.m_oAppObject.DataConn.ColumnExists("EVENT_SEQ", "ITEMEVENT",
            "ITEMEVENT_KEY")) ? 1 : 0;
        }
        return ItemEvent.m_iHasSeqColumn > 0;
      }
    }

    /// <summary>
    /// Checks whether the ITEMEVENT table is created on the database or not.
    /// </summary>
    public bool TableExists
    {
      get
      {
        if (ItemEvent.m_iTableExists < 0)
        {
          ItemEvent.m_iTableExists =
            (this.m_oAppObject.DataConn.TableExists("ITEMEVENT")) ? 1 : 0;
        }
        return ItemEvent.m_iTableExists > 0;
      }
    }

    /// <summary>
    /// Checks whether the ITEMEVENT table contains APPLICATION_KEY index or not.
    /// If ITEMEVENT table contains an index on APPLICATION_KEY this class will use 
    /// that index in SQL statemens.
    /// </summary>
    public bool ApplicationKeyIndexExists
    {
      get
      {
        // The index check is cached statically in the same way as the column and table checks.
        if (ItemEvent.m_iApplicationKeyIndexExists < 0)
        {
          ItemEvent.m_iApplicationKeyIndexExists =
            (this.m_oAppObject.DataConn.IndexExists(Index.ItemEvent_ApplicationKey))
              ? 1 : 0;
        }
        return ItemEvent.m_iApplicationKeyIndexExists > 0;
      }
    }

    /// <summary>
    /// Gets a DataRow containing the item event information.
    /// </summary>
    protected virtual DataRow ItemEventDataRow
    {
      get
      {
        if (this.m_drItemEvent == null)
        {
          this.InitializeItemEventDataRow();
        }
        return this.m_drItemEvent;
      }
    }

    /// <summary>
    /// Inserts the item event into ITEMEVENT table after validating 
    /// the item event data.
    /// </summary>
    public virtual bool Insert()
    {
      bool blResult = false;
      try
      {
        if (this.ValidateEventData())
        {
          // A new key is generated on every call. ItemEventKey on this instance is not updated
          // with it.
          string sItemEventKey = DornenoGlobal.DornenoGetUID();
          blResult = this.DornenoApp.InsertItemEvent(new InsertItemEventContext()
          {
            DornenoApp = this.DornenoApp,
            ItemEventKey = sItemEventKey,
            EventTypeKey = this.Type.ToString(),
            ApplicationKey = this.SourceApplication,
            UserName = this.UserName,
            ItemTypeKey = this.ItemType,
            ItemKey = this.ItemKey,
            EventTimeStamp = this.EventTimeStamp,
            ItemEventObjectType = ItemEventType.Unknown,
            EventType = (int)this.Type,
            EventData = this.EventData
          });
        }
        else
        {
          System.Diagnostics.Trace.WriteLine("Data is invalid."
            + " Event data not added to the database.");
        }
      }
      catch (Exception oEx)
      {
        System.Diagnostics.Trace.WriteLine(oEx);
      }
      return blResult;
    }

    /// <summary>
    /// Validates the item event data that will be inserted into 
    /// ITEMEVENT table.
    /// </summary>
    /// <returns>
    /// true if the data valid and the item event is ready to be 
    /// inserted into the ITEMEVENT table; false otherwise.
    /// </returns>
    private bool ValidateEventData()
    {
      // Every field is checked, not just up to the first failure, so all problems are traced.
      // Reading a property that is still empty may query the database.
      bool isValid = true;
      if (this.Type == EventType.None)
      {
        isValid = false;
        System.Diagnostics.Trace.WriteLine("Type of the raised event is invalid.");
      }
      if (String.IsNullOrEmpty(this.SourceApplication))
      {
        isValid = false;
        System.Diagnostics.Trace.WriteLine(
          "Source application that caused the event is invalid.");
      }
      if (String.IsNullOrEmpty(this.UserName))
      {
        isValid = false;
        System.Diagnostics.Trace.WriteLine("Dorneno user is invalid.");
      }
      if (String.IsNullOrEmpty(this.ItemType))
      {
        isValid = false;
        System.Diagnostics.Trace.WriteLine(
          "Dorneno item type of the item that raised the event is invalid.");
      }
      if (String.IsNullOrEmpty(this.ItemKey))
      {
        isValid = false;
        System.Diagnostics.Trace.WriteLine(
          "Dorneno unique identifier of the item that raised the event is invalid.");
      }
      if (String.IsNullOrEmpty(this.EventData))
      {
        isValid = false;
        System.Diagnostics.Trace.WriteLine(
          "String containing the data about the event is invalid.");
      }
      if (String.IsNullOrEmpty(this.EventTimeStamp))
      {
        isValid = false;
        System.Diagnostics.Trace.WriteLine(
          "Timestamp the event is added to the database is invalid.");
      }

      return isValid;
    }

    /// <summary>
    /// Returns the events stored in DataTable in the provided database connection.
    /// </summary>    
    /// <returns>
    /// The events stored in the DataTable.
    /// </returns>
    public DataTable GetItemEvents()
    {
      string sSqlStatement = string.Empty;
      DataTable dtResult = null;

      try
      {
        // The delay is read from configuration once per instance and reused by later calls.
        if (m_iItemEventDelay < 0)
        {
          m_iItemEventDelay = this.DornenoApp.Config.ConnectEventDelay;
        }

        // With a delay of 30 seconds and a current time of 10:00:30, only events stamped at or
        // before 10:00:00 are returned. Newer ones wait for a later poll.
        string sEndTimestamp = DornenoGlobal.TimestampString(
          DateTime.Now.AddSeconds(-1 * m_iItemEventDelay));
        if (this.TableExists)
        {
          // Placeholder {2} takes the application key, {0} the encoded end timestamp, and {1} the
          // ordering column. EVENT_SEQ keeps insertion order when it exists.
          sSqlStatement = String.Format("SELECT ITEMEVENT_KEY,EVENTTYPE_KEY," +
            "APPLICATION_KEY,USER_NAME,ITEMTYPE_KEY,ITEM_KEY,EVENT_TIMESTAMP,EVENT_DATA " +
            "FROM ITEMEVENT WHERE APPLICATION_KEY = '{2}' AND EVENT_TIMESTAMP <= {0} " +
            "ORDER BY {1}",
            this.DornenoApp.DataConn.SqlEncode(sEndTimestamp),
            (this.HasSequenceColumn)
              ? "EVENT_SEQ"
              : "EVENT_TIMESTAMP",
            ZGW_EVENT_APPID);

          DataSet ds = new DataSet("ITEMEVENT");
          // The query gets an index hint. The application key index wins when it exists, otherwise
          // the timestamp index is used on SQL Server and no particular index elsewhere.
          Index iIndex = (this.DornenoApp.DataConn.DbType == DbProvider.SQLSERVER) ?
            Index.ItemEvent_EventTimestamp : Index.ItemEvent_Unknown;
          if (ApplicationKeyIndexExists)
          {
            iIndex = Index.ItemEvent_ApplicationKey;
          }
          this.DornenoApp.DataConn.SqlQuery(sSqlStatement, ds,
            "ITEMEVENT", iIndex);
          // The result stays null when the table is missing or the query fails.
          if (ds != null && ds.Tables.Count > 0)
          {
            dtResult = ds.Tables[0];
          }
        }
      }
      catch (Exception oEx)
      {
        System.Diagnostics.Trace.WriteLine(oEx);
      }

      return dtResult;
    }//	GetItemEvents()

    /// <summary>
    /// Deletes the event from queue in the ITEMEVENT table.
    /// </summary>
    /// <param name="sItemEventKey">
    /// Item Event Key of the event that is to be deleted from the ITEMEVENT table.
    /// </param>
    /// <returns>True if the event was deleted, False otherwise</returns>
    public virtual bool Delete(string sItemEventKey)
    {
      try
      {
        if (this.TableExists)
        {
          // The result is false when the table is missing, when no row matches, or on error.
          string sSqlStatement = "DELETE FROM ITEMEVENT WHERE ITEMEVENT_KEY = " +
            this.DornenoApp.DataConn.SqlEncode(sItemEventKey);
          return this.DornenoApp.DataConn.SqlExec(sSqlStatement) > 0;
        }
      }
      catch (Exception oEx)
      {
        System.Diagnostics.Trace.WriteLine(oEx);
      }

      return false;
    }//	Delete()

    /// <summary>
    /// Inserts the event into ITEMEVENTFAILED table together with its 
    /// event data and failed reason.
    /// </summary>
    /// <returns>True if the event was inserted, False otherwise</returns>
    public bool InsertFailedEvents()
    {
      bool result = false;
      try
      {
        // This key is new and separate from the ITEMEVENT key. The local variable hides the
        // ItemEventKey property inside this method.
        string ItemEventKey = DornenoGlobal.DornenoGetUID();
        string sSqlStatement = "INSERT INTO ITEMEVENTFAILED" +
          "(ITEMEVENT_KEY, EVENTTYPE_KEY, APPLICATION_KEY, USER_NAME, ITEMTYPE_KEY, ITEM_KEY," +
          "EVENT_TIMESTAMP) VALUES (" +
          this.DornenoApp.DataConn.SqlEncode(ItemEventKey) + ", " +
          this.DornenoApp.DataConn.SqlEncode((object)this.Type) + ", " +
          this.DornenoApp.DataConn.SqlEncode(this.SourceApplication) + ", " +
          this.DornenoApp.DataConn.SqlEncode(this.UserName) + ", " +
          this.DornenoApp.DataConn.SqlEncode(this.ItemType) + ", " +
          this.DornenoApp.DataConn.SqlEncode(this.ItemKey) + ", " +
          this.DornenoApp.DataConn.SqlEncode(this.EventTimeStamp) + ")";

        // The blobs are written only after the row exists. A failed blob update does not change
        // the returned result.
        if (this.DornenoApp.DataConn.SqlExec(sSqlStatement) > 0)
        {
          result = true;
          string sItemEventData = this.EventData;
          this.DornenoApp.DataConn.UpdateBlobColumn("ITEMEVENTFAILED", "ITEMEVENT_KEY",
            ItemEventKey, sItemEventData, "EVENT_DATA");
          // The field is used rather than the property, so an empty reason does not trigger a read
          // from ITEMEVENTFAILED.
          this.DornenoApp.DataConn.UpdateBlobColumn("ITEMEVENTFAILED", "ITEMEVENT_KEY",
            ItemEventKey, this.m_sFailedReason, "FAILEDREASON");
        }
      }
      catch (Exception oEx)
      {
        System.Diagnostics.Trace.WriteLine(oEx);
      }
      return result;
    }//	InsertFailedEvents()

    /// <summary>
    /// Initializes the DataRow which holds the item event information.
    /// </summary>
    private void InitializeItemEventDataRow()
    {
      // When the table is missing the row stays null. Property getters that index the row will
      // then throw.
      if (this.TableExists)
      {
        string sSqlStatement = "SELECT ITEMEVENT_KEY" +
          ", EVENTTYPE_KEY" +
          ", APPLICATION_KEY" +
          ", USER_NAME" +
          ", ITEMTYPE_KEY" +
          ", ITEM_KEY" +
          ", EVENT_TIMESTAMP" +
          " FROM ITEMEVENT" +
          " WHERE ITEMEVENT_KEY" +
          " = " + this.DornenoApp.DataConn.SqlEncode(this.ItemEventKey);
        // EVENT_DATA is left out of this select and read on demand by the EventData getter.
        this.m_drItemEvent = this.DornenoApp.DataConn.SqlFirstRow(sSqlStatement);
      }
    }
  }
}
