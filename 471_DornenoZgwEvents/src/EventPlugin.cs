using System;
using System.Web.Caching;
using System.Reflection;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Drc.Interfaces;
using Dorneno.Zgw.Common;

namespace Dorneno.Zgw.Events
{
  /// <summary>
  /// This class implements the plugin that will handle the EvdaBex 
  /// events and insert them into ITEMEVENT table for further processing.
  /// </summary>
  public class EventPlugin
  {
    /// <summary>
    /// Will hold the instance of DornenoApp object.
    /// </summary>
    private Dorneno.DornenoApp.App m_oApp;

    /// <summary>
    /// Gets the instance of the DornenoApp object.
    /// </summary>
    public Dorneno.DornenoApp.App DornenoApp
    {
      get { return this.m_oApp; }
    }

    /// <summary>
    /// Will hold the pipe separated list of events that the 
    /// plugin supports.
    /// </summary>
    private string SupportedZgwEvents
    {
      // The name list starts and ends with a pipe, so a lookup of "|NEW|" matches only a whole
      // name and never part of a longer one. Callers upper-case the event type before the lookup.
      get { return "|NEW|UPDATE|DELETE|"; }
    }

    /// <summary>
    /// Initializes OnEvent event of the App object.
    /// </summary>
    /// <param name="oAppObject">
    /// Instance of the App object raised the OnEvent event.
    /// </param>
    public void Init(object oAppObject)
    {
      try
      {
        this.m_oApp = (Dorneno.DornenoApp.App)oAppObject;
        // The handler is bound by its method name through reflection. Renaming App_OnEvent or
        // changing its signature makes CreateDelegate throw, and the exception is only traced, so
        // no events are captured at all.
        EventInfo oEventInfo = oAppObject.GetType().GetEvent("OnEvent");
        Delegate oEventHandler = Delegate.CreateDelegate(
          oEventInfo.EventHandlerType, this, "App_OnEvent");
        oEventInfo.AddEventHandler(oAppObject, oEventHandler);
      }
      catch (Exception oEx)
      {
        System.Diagnostics.Trace.WriteLine(oEx);
      }
    }

    /// <summary>
    /// Handles the OnEvent event of the App object.
    /// </summary>
    /// <param name="sEventName">
    /// The name of the raised event.
    /// </param>
    /// <param name="oEventData">
    /// String array that holds the following element with the corresponding 
    /// element indexes.
    ///   0. Event Type
    ///   1. Source Application Key
    ///   2. User Name
    ///   3. Item Type
    ///   4. Item Key
    ///   5. Event Data
    /// </param>
    private void App_OnEvent(string sEventName, object oEventData)
    {
      string[] saEventData = null;
      try
      {
        // Only a string array is accepted. Any other payload leaves saEventData null and is
        // reported as invalid data.
        if (oEventData != null &&
          String.Compare(oEventData.GetType().Name, "String[]", true) == 0)
        {
          saEventData = (string[])oEventData;
        }

        // Index 5 is read below, so at least six elements are needed.
        if (saEventData != null && saEventData.Length > 5)
        {
          // This check runs before the type is parsed. It may rewrite saEventData[0] to "NEW" for
          // documents created by the integration.
          if (this.ZtcSyncedBooks(saEventData))
          {
            ItemEvent oEvent = new ItemEvent(this.DornenoApp);
            // The parse ignores case, so "update" maps to Update. An unknown name throws, and the
            // catch below drops the event.
            oEvent.Type = (ItemEvent.EventType)Enum.Parse(typeof(ItemEvent.EventType),
              DornenoGlobal.ConvertNullAndTrim(saEventData[0]), true);
            oEvent.ItemKey = DornenoGlobal.ConvertNullAndTrim(saEventData[4]);
            oEvent.ItemType = DornenoGlobal.ConvertNullAndTrim(saEventData[3]);
            oEvent.UserName = DornenoGlobal.ConvertNullAndTrim(saEventData[2]);
            // The queue timestamp is the moment the event is handled, not a value carried in the
            // event data.
            oEvent.EventTimeStamp = DornenoGlobal.TimestampString();
            oEvent.EventData = DornenoGlobal.ConvertNullAndTrim(saEventData[5]);

            // A failed insert is only traced. The event is not retried here.
            if (oEvent.Insert())
            {
              if (this.DornenoApp.Config.IsProfiling)
              {
                Trace.WriteLine("ZGW Event registered successfully.");
              }
            }
            else
            {
              Trace.WriteLine("ZGW Event was not registered.");
            }
          }
        }
        else
        {
          Trace.WriteLine("ZGW Event data is invalid.");
        }
      }
      catch (Exception oEx)
      {
        System.Diagnostics.Trace.WriteLine(oEx);
      }
    }

    /// <summary>
    /// Examines the event data to identify whether the event raised on 
    /// item that belongs to either ZTC root folder book or ZTC root 
    /// exclusive document book.
    /// </summary>
    /// <param name="saEventData">
    /// String array that holds the following element with the corresponding 
    /// element indexes.
    ///   0. Event Type
    ///   1. Source Application Key
    ///   2. User Name
    ///   3. Item Type
    ///   4. Item Key
    ///   5. Event Data
    /// </param>
    /// <returns>True if the event has to be registered, False otherwise</returns>
    private bool ZtcSyncedBooks(string[] saEventData)
    {
      bool bZtcSynced = false;
      try
      {
        string sEventType = DornenoGlobal.ConvertNullAndTrim(saEventData[0]);
        string sItemKey = DornenoGlobal.ConvertNullAndTrim(saEventData[4]);
        string sItemType = DornenoGlobal.ConvertNullAndTrim(saEventData[3]);
        // For example, "update" becomes "|UPDATE|" and is found. Any other event type leaves the
        // result false.
        if (SupportedZgwEvents.IndexOf("|" + sEventType.ToUpper() + "|") >= 0)
        {
          string sParentKey = this.DornenoApp.Item.GetItemParent(sItemKey);
          // The cache key depends only on the parent. Every item under the same parent shares the
          // cached answer until it expires.
          string sCacheKey = "ZGW_EvenPlugin_ZtcBook_" + sParentKey;
          object oCacheValue = this.DornenoApp.Cache.ExpiringCache[sCacheKey];
          if (oCacheValue == null)
          {
            IGaltaNiaContainer oParent =
              GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sParentKey,
                this.DornenoApp, "CONTAINER") as IGaltaNiaContainer;
            bool bFromIntegration = false;
            switch (sItemType.ToUpper())
            {
              case "FOLDER":
                {
                  // A parent that cannot be loaded leaves the result false.
                  if (oParent != null)
                  {
                    bZtcSynced = oParent.MetaDataItem != null
                      && ZtcCommon.GetZtcCaseTypeInfo(oParent.MetaDataItem) != null;
                  }
                  break;
                }

              case "DOCUMENT":
                {
                  if (oParent != null)
                  {
                    // The null-conditional stops a parent without an exclusive folder book from
                    // throwing. That case counts as not synced.
                    bZtcSynced = oParent.ExclusiveParentFolderBook
                      ?.MetaDataItem != null
                        && ZtcCommon.GetZtcCaseTypeInfo(
                          oParent.ExclusiveParentFolderBook
                            .MetaDataItem) != null;
                  }

                  //If not a case then check whether the event is created as a 
                  //result of the ZGW integration module executed
                  if (!bZtcSynced)
                  {
                    bFromIntegration = bZtcSynced = this.CreatedFromZgwIntegration(
                      sItemKey, saEventData);
                  }
                  break;
                }
            }
            // The parent result is cached even when false. The expiry is sliding, so each read within 30
            // minutes keeps the entry alive.
            this.DornenoApp.Cache.ExpiringCache.Insert(sCacheKey, bZtcSynced && !bFromIntegration, null,
              Cache.NoAbsoluteExpiration, new TimeSpan(0, 30, 0));
          }
          else
          {
            // On a cache hit only the stored flag is used. The parent and its metadata are not
            // reloaded.
            bZtcSynced = DornenoGlobal.ConvertNullToBool(oCacheValue);

            // A cached false does not settle a document. The integration check depends on the
            // document itself, so it runs again for each event.
            if (!bZtcSynced
              && String.Compare(sItemType, "DOCUMENT", true) == 0)
            {
              //If not a case then check whether the event is created as a 
              //result of the ZGW integration module executed
              bZtcSynced = this.CreatedFromZgwIntegration(sItemKey, saEventData);
            }
          }
        }
      }
      catch (Exception oEx)
      {
        // Any failure returns false, so the event is not queued.
        Trace.WriteLine(oEx);
      }
      return bZtcSynced;
    }

    /// <summary>
    /// Examines the event data to identify whether the event is created as a 
    /// result of the ZGW integration module executed
    /// </summary>
    /// <param name="sItemKey">The unique identifier of the item.</param>
    /// <param name="saEventData">String array that holds the following element with the corresponding 
    /// element indexes.
    ///   0. Event Type
    ///   1. Source Application Key
    ///   2. User Name
    ///   3. Item Type
    ///   4. Item Key
    ///   5. Event Data
    ///</param>
    /// <returns>True if the event is created as a 
    /// result of the ZGW integration module executed, False otherwise</returns>
    private bool CreatedFromZgwIntegration(string sItemKey, string[] saEventData)
    {
      try
      {
        IGaltaNiaDocument oDocument = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(
          sItemKey, this.DornenoApp, "DOCUMENT") as IGaltaNiaDocument;
        // Only documents held in the configured exclusive document book qualify. The key
        // comparison ignores case.
        if (oDocument != null
          && String.Compare(oDocument.ContainerItemKey,
            this.DornenoApp.Config.ZtcRootExclusiveDocumentBookKey, true) == 0)
        {
          //First check the memo field
          string sMemo = string.Empty;
          bool bMemoChanged = false;
          // The memo stored on the document takes priority. The event data is parsed only when
          // that memo is empty, and only then can bMemoChanged become true.
          if (!String.IsNullOrEmpty(oDocument.Memo))
          {
            sMemo = oDocument.Memo;
          }
          else
          {
            //If the memo field is not set then check the event data
            bMemoChanged = this.MemoChanged(
                    DornenoGlobal.ConvertNullAndTrim(saEventData[5]), out sMemo);
          }
          if (!string.IsNullOrEmpty(sMemo))
          {
            // A memo counts only if it deserializes into an EnkelvoudigInformatieObject. A memo
            // that fails to deserialize gives false.
            EnkelvoudigInformatieObject oDocumentInfo = Utility
              .DeserializeObject<EnkelvoudigInformatieObject>(sMemo, true, false);
            if (oDocumentInfo != null)
            {
              // This writes into the caller's array. App_OnEvent parses index 0 after this
              // returns, so the event is queued as New.
              if (bMemoChanged)
              {
                //If the event raised when the memo field is changed 
                //change the event type to new so that the plugin will 
                //register the event
                saEventData[0] = "NEW";
              }
              return true;
            }
          }
        }
      }
      catch (Exception oEx)
      {
        Trace.WriteLine(oEx);
      }
      return false;
    }

    /// <summary>
    /// Handles the Event raised when the document is changed.
    /// </summary>
    /// <param name="sEventData">The string presenting the changed data.</param>
    /// <param name="sMemo">The new memo value</param>
    /// <returns>True if the memo field is changed, False otherwise</returns>
    private bool MemoChanged(string sEventData, out string sMemo)
    {
      sMemo = string.Empty;
      bool bResult = false;
      try
      {
        // Empty event data means no memo change was reported.
        if (sEventData.Length == 0)
        {
          return bResult;
        }

        // The data is split on the \x02 separator. The second part holds the changed fields.
        string[] saValues = sEventData.Split(new char[] { '\x02' }, 2);
        if (saValues == null || saValues.Length == 0)
        {
          return bResult;
        }
        if (saValues.Length > 1)
        {
          sEventData = DornenoGlobal.ConvertNullAndTrim(saValues[1]);
          string[] saDetails = sEventData.Split('\x02');
          if (saDetails == null)
          {
            return bResult;
          }
          foreach (string sDetail in saDetails)
          {
            // Each detail is split on \x03, with the field name at index 0 and the new value at
            // index 2.
            string[] saMeta = sDetail.Split('\x03');
            if (saMeta != null)
            {
              // Details are examined only when the first part of the event data is not empty.
              if (!string.IsNullOrEmpty(saValues[0]))
              {
                if (string.Compare("MEMO", saMeta[0], true) == 0)
                {
                  // This needs at least three parts. A shorter MEMO detail throws before bResult
                  // is set, so the method returns false.
                  sMemo = saMeta[2];
                  bResult = true;
                  break;
                }
              }
            }
          }
        }
      }
      catch (Exception oEx)
      {
        Trace.WriteLine(oEx);
      }
      return bResult;
    }
  }
}
