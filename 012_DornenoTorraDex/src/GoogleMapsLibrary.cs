/*
 * LibrarySettings parses a global variable of the form "NAME=value|NAME=value" into a Hashtable.
 * It caches the table in HttpRuntime.Cache for 15 minutes under "DECOSLB_" plus the settings name,
 * so instances with the same name share one table. Getters fall back to defaults, setters change
 * the shared table and re-insert it, and only Commit writes the table back to the global variable.
 * Reservation uses three such objects (reservation book, lending book, e-mail settings). With them
 * it creates, checks and cancels reservation items linked to a user item and a reserved item,
 * recalculates the reserved item and sends an HTML e-mail.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
  public class LibrarySettings
  {
    /// <summary>
    /// Loading failures are traced and swallowed, so the instance can start with an empty or
    /// partial table whose getters return defaults.
    /// </summary>
    public LibrarySettings(string sSettingsName, string sItemType)
    {
      try
      {
        m_sSettingsName = sSettingsName;
        m_sItemType = sItemType;
        LoadSettings();
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
    }
    #region Private Member Methods
    /// <summary>
    /// A cached table is reused as it is. Only an empty table triggers parsing, and a global
    /// variable that is empty is never cached, so every new instance reads it again.
    /// </summary>
    private void LoadSettings()
    {
      try
      {
        try
        {
          m_htSettings = (System.Collections.Hashtable)HttpRuntime.Cache.Get(SettingsCacheKey);
        }
        catch 
        { 
        }
        if (m_htSettings == null)
        {
          m_htSettings = new System.Collections.Hashtable(10);
        }
        if (m_htSettings.Count == 0)
        {
          string sSettings = Common.DornenoApp.Config.GetGlobalVar(m_sSettingsName);
          if (sSettings.Length > 0)
          {
            string[] sArr = sSettings.Split('|');
            for (int i = 0; i < sArr.Length; i++)
            {
              try
              {
                // Entries without '=' are skipped. The split happens at the first '=', so "X=a=b"
                // stores X as "a=b".
                int iEqPos = sArr[i].IndexOf('=');
                if (iEqPos >= 0)
                {
                  string sName = sArr[i].Substring(0, iEqPos);
                  string sValue = sArr[i].Substring(iEqPos + 1);
                  // Empty names and empty values are dropped. A repeated name makes Hashtable.Add
                  // throw, which the per-entry catch absorbs, so the first occurrence wins.
                  if (sName.Length > 0 && sValue.Length > 0)
                    m_htSettings.Add(sName, sValue);
                }
              }
              catch (Exception ex)
              {
                Trace.Write(ex);
              }
            }
            InsertSettingsIntoCache();
          }
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
    }
    #endregion
    #region Public Member Methods
    /// <summary>
    /// Prefers BOOKKEY. Otherwise it resolves BOOKNAME to a key for this item type, stores the
    /// result in the shared table and re-caches it. With neither setting it returns an empty
    /// string.
    /// </summary>
    public string Key
    {
      get
      {
        string result = String.Empty;
        if (m_htSettings.ContainsKey("BOOKKEY"))
          result = m_htSettings["BOOKKEY"].ToString();
        else if (m_htSettings.ContainsKey("BOOKNAME"))
        {
          result = Common.DornenoApp.Item.GetBookKeyFromName(m_htSettings["BOOKNAME"].ToString(), ItemType);
          lock (m_htSettings.SyncRoot)
          {
            m_htSettings["BOOKKEY"] = result;
          }
          InsertSettingsIntoCache();
        }
        return result;
      }
      // Keeps BOOKNAME in step with the new key by reading the key's TEXT1 field.
      set
      {
        m_htSettings["BOOKKEY"] = value;
        m_htSettings["BOOKNAME"] = Common.DornenoApp.Item.QueryField("TEXT1", value);
        InsertSettingsIntoCache();
      }
    }

    /// <summary>
    /// Reads the stored name, or the TEXT1 field of Key, and memoizes it. Any error yields an empty
    /// string.
    /// </summary>
    public string BookName
    {
      get
      {
        try
        {
          if (m_htSettings.ContainsKey("BOOKNAME"))
            return m_htSettings["BOOKNAME"].ToString();
          string sBookName = Common.DornenoApp.Item.QueryField("TEXT1", Key);
          lock (m_htSettings.SyncRoot)
          {
            m_htSettings["BOOKNAME"] = sBookName;
          }
          InsertSettingsIntoCache();
          return sBookName;
        }
        catch
        {
        }
        return string.Empty;
      }
    }

    public string ItemType
    {
      get { return m_sItemType; }
    }

    /// <summary>
    /// Each field property returns a configured column name or a fixed default. Setters change the
    /// shared cached table, and the change persists only through Commit.
    /// </summary>
    public string DateField
    {
      get { return GetSetting("DATE", "DOCUMENT_DATE"); }
      set
      {
        m_htSettings["DATE"] = value;
        InsertSettingsIntoCache();
      }
    }

    public string TitleField
    {
      get { return GetSetting("TITLE", "SUBJECT1"); }
      set
      {
        m_htSettings["TITLE"] = value;
        InsertSettingsIntoCache();
      }
    }

    public string CheckField
    {
      get { return GetSetting("CHECK", "BOL9"); }
      set
      {
        m_htSettings["CHECK"] = value;
        InsertSettingsIntoCache();
      }
    }

    public string FromEmail
    {
      get { return GetSetting("FROMEMAIL", "noreply@library.example"); }
      set
      {
        m_htSettings["FROMEMAIL"] = value;
        InsertSettingsIntoCache();
      }
    }

    public string FromName
    {
      // The resource default is evaluated on every read, even when FROMNAME is set, because the
      // argument is computed before GetSetting runs.
      get { return GetSetting("FROMNAME", HttpContext.GetGlobalResourceObject("DornenoLibraryAdmin", "AppEmailDisplayName").ToString()); }
      set
      {
        m_htSettings["FROMNAME"] = value;
        InsertSettingsIntoCache();
      }
    }

    public string Subject
    {
      get { return GetSetting("SUBJECT", HttpContext.GetGlobalResourceObject("DornenoLibraryAdmin", "AppEmailSubject").ToString()); }
      set
      {
        m_htSettings["SUBJECT"] = value;
        InsertSettingsIntoCache();
      }
    }
    #endregion

    #region Private Member Methods
    /// <summary>
    /// A missing name, or any error while reading it, returns sDefaultValue.
    /// </summary>
    private string GetSetting(string sName, string sDefaultValue)
    {
      string sValue = sDefaultValue;
      try
      {
        if (m_htSettings.ContainsKey(sName))
          sValue = m_htSettings[sName].ToString();
      }
      catch
      {
      }
      return sValue;
    }
    /// <summary>
    /// Each insert restarts an absolute 15-minute expiry. After it expires, the next load re-parses
    /// the global variable and loses uncommitted changes.
    /// </summary>
    private void InsertSettingsIntoCache()
    {
      DateTime AbsoluteExpiration = System.DateTime.UtcNow.AddMinutes(15D);
      TimeSpan NoSlidingExpiration = System.Web.Caching.Cache.NoSlidingExpiration;
      HttpRuntime.Cache.Insert(SettingsCacheKey, m_htSettings, null, AbsoluteExpiration, NoSlidingExpiration);
    }
    #endregion

    #region Private Data Members
    private System.Collections.Hashtable m_htSettings;
    private string m_sSettingsName;
    private string m_sItemType;
    #endregion

    #region Private Helper Methods
    private string SettingsCacheKey
    {
      get { return "DECOSLB_" + m_sSettingsName; }
    }
    #endregion

    public string SettingsKey
    {
      get { return m_sSettingsName; }
    }
    /// <summary>
    /// BOOKNAME is left out when BOOKKEY exists, since the name can be looked up from the key. For
    /// example, {BOOKKEY=K1, BOOKNAME=Loans, DATE=D} stores "BOOKKEY=K1|DATE=D", in Hashtable
    /// enumeration order. Removing the cache entry makes the next load read the stored value.
    /// </summary>
    public void Commit()
    {
      //Create string with settings
      string sValue = string.Empty;
      foreach (object key in m_htSettings.Keys)
      {
        try
        {
          string sKey = key.ToString();
          string sText = m_htSettings[key].ToString();
          if (String.Compare(sKey, "BOOKNAME") != 0 || !m_htSettings.ContainsKey("BOOKKEY"))
          {
            if (sValue.Length > 0)
              sValue += "|";
            sValue += sKey + "=" + sText;
          }
        }
        catch
        { 
        }
      }
      //Store in variable table
      Common.DornenoApp.Config.SetGlobalVar(m_sSettingsName, sValue);
      //Remove from cache
      HttpContext.Current.Cache.Remove(SettingsCacheKey);
    }
    /// <summary>
    /// Discards uncommitted edits by dropping the cache entry and re-parsing the global variable.
    /// Other instances still hold the old table object.
    /// </summary>
    public void Rollback()
    {
      //Remove from cache
      try 
      {
        HttpContext.Current.Cache.Remove(SettingsCacheKey);
        m_htSettings = null;
        LoadSettings();
      }
      catch (Exception ex) 
      {
        Trace.Write(ex);
      }
    }
  }

  /// <summary>
  /// Reservation operations for one page. The settings objects are created lazily, and the class
  /// keeps a one-item cache of the last reservation lookup.
  /// </summary>
  public class Reservation 
  {
    /// <summary>Constructor</summary>
    /// <param name="Page">This |DornenoBasePage|</param>
    public Reservation(DornenoBasePage Page)
    {
      //Copy supplied values
      m_Page = Page;
    }
    public System.Web.Caching.Cache Cache 
    {
      get {return m_Page.Cache;}
    }

    /// <summary>
    /// Settings that name the book in which reservation items are created and looked up.
    /// </summary>
    private LibrarySettings ReservationBook
    {
      get
      {
        if (m_ReservationBook == null)
          m_ReservationBook = new LibrarySettings("LBRESERVATIONSETTINGS", "DOCUMENT");
        return m_ReservationBook;
      }
    }
    /// <summary>
    /// Settings that name the book searched for open items under the reserved item when e-mail is
    /// sent.
    /// </summary>
    private LibrarySettings LendingBook
    {
      get
      {
        if (m_LendingBook == null)
          m_LendingBook = new LibrarySettings("LBLENDINGSETTINGS", "DOCUMENT");
        return m_LendingBook;
      }
    }
    /// <summary>
    /// Key gives the e-mail layout item, and the From and Subject properties give the header
    /// values.
    /// </summary>
    private LibrarySettings EmailingSettings
    {
      get
      {
        if (m_EmailingSettings == null)
          m_EmailingSettings = new LibrarySettings("LBEMAILINGSETTINGS", "HTMLMAILTEMPLATEMENU");
        return m_EmailingSettings;
      }
    }

    /// <summary>Check if item is reserved</summary>
    /// <param name="sItemKey">Item key to check</param>
    /// <returns>True when reserved, False otherwise</returns>
    public bool IsReserved(string sItemKey)
    {
      //Check supplied item
      if (!string.IsNullOrEmpty(sItemKey))
      {
        //Check if reservation exists
        if (String.Compare(m_sLastCheckedItemKey, sItemKey) != 0)
        {
          // Repeated checks of the same key reuse the last lookup. ReserveItem and
          // CancelReservation clear m_sLastCheckedItemKey, so the next check queries again.
          m_sLastCheckedItemKey = sItemKey;
          m_sLastReservedItemKey = GetReservedItemKey(sItemKey);
        }
        return (m_sLastReservedItemKey.Length > 0);
      }

      //Return false if no or wrong input
      return false;
    }
    /// <summary>
    /// Finds a DOCUMENT child of the item whose parent is the reservation book and that is neither
    /// processed nor deleted. Returns its key or an empty string.
    /// </summary>
    private string GetReservedItemKey(string sItemKey)
    {
      //Check supplied item
      if (!string.IsNullOrEmpty(sItemKey))
      {
        //Check if reservation exists
        return Common.DornenoApp.Item.FindChildItem(
          sItemKey,
          "DOCUMENT",
          "I.IT_PARENT_KEY=" + Common.DornenoApp.DataConn.SqlEncode(ReservationBook.Key) + " AND (I.PROCESSED IS NULL OR I.PROCESSED = 'N') AND I.ITEM_DELETED IS NULL",
          false);
      }

      return string.Empty;
    }

    public string GetReservedItem(string sReservationKey)
    {
      //Check supplied item
      if (!string.IsNullOrEmpty(sReservationKey))
      {
        //First try catalog as parent
        string sParentItem = Common.DornenoApp.Item.FindParentItem(sReservationKey, "LBCATALOG");
        // Falls back to a DOCUMENT parent when no LBCATALOG parent exists.
        if (sParentItem.Length == 0)
          return Common.DornenoApp.Item.FindParentItem(sReservationKey, "DOCUMENT");
        else
          return sParentItem;
      }

      //Return empty string if no or wrong input
      return "";
    }

    /// <summary>Check if item is reserved by a user</summary>
    /// <param name="sUserItemKey">The key of the item that represents the user</param>
    /// <param name="sReservedItemKey">The key of the reserved item</param>
    /// <returns>When reserved by user, False otherwise</returns>
    public bool IsReservedBy(string sUserItemKey, string sReservedItemKey)
    {
      //Check supplied item
      if (!string.IsNullOrEmpty(sUserItemKey) && !string.IsNullOrEmpty(sReservedItemKey))
      {
        string sReservationItemKey = "";
        // Reuses the cached reservation key only when it belongs to the same item. This method
        // never updates the cache.
        if (String.Compare(sReservedItemKey, m_sLastCheckedItemKey) != 0)
        {
          sReservationItemKey = GetReservedItemKey(sReservedItemKey);
        }
        else
        {
          sReservationItemKey = m_sLastReservedItemKey;
        }
        if (sReservationItemKey.Length > 0)
        {
          //Check if reservation exists
          return Common.DornenoApp.Item.ItemRelExists(sUserItemKey, sReservationItemKey, "ADDRESS", "DOCUMENT");
        }
      }

      //Return false if no or wrong input
      return false;
    }

    /// <summary>Add a reservation to item</summary>
    /// <param name="sUserItemKey">The key of the item that represents the user</param>
    /// <param name="sReserveItemKey">The key of the item to reserve</param>
    /// <param name="dtReserveDate">Date of the reservation</param>
    /// <param name="sComments">User comments</param>
    /// <returns>True on success, False otherwise</returns>
    public bool ReserveItem(string sUserItemKey, string sReserveItemKey, DateTime dtReserveDate, string sComments)
    {
      try
      {
        //Check supplied item
        if (!string.IsNullOrEmpty(sUserItemKey) && !string.IsNullOrEmpty(sReserveItemKey))
        {
          //Get some info
          GaltaNiaGeneral digItemToReserve = new GaltaNiaGeneral(sReserveItemKey);
          digItemToReserve.Application = Common.DornenoApp;
          string sReserveItemType = DornenoGlobal.ConvertNullAndTrim(digItemToReserve.ItemDataRow["ITEMTYPE_KEY"]);
          string sTitle = DornenoGlobal.ConvertNullAndTrim(digItemToReserve.ItemDataRow["SUBJECT1"]);
          //Select correct relation type based on item type
          string sRelType = string.Empty;
          // Item types other than DOCUMENT and LBCATALOG leave sRelType empty, so nothing is
          // created and false is returned.
          switch (sReserveItemType)
          {
            case "DOCUMENT": { sRelType = "DOCCOPY"; break; }
            case "LBCATALOG": { sRelType = "LBCATALOGDOC"; break; }
          }

          //Check if we have a valid item type
          if (sRelType.Length > 0)
          {
            //Create reservation item
            GaltaNiaDocument digNewDocument = new GaltaNiaDocument();
            digNewDocument.Application = Common.DornenoApp;
            // The reservation item is created in the reservation book and linked to both the user
            // and the reserved item. Link fields are copied from both, and the title and date are
            // written to the columns named in the settings.
            if (digNewDocument.NewItem(ReservationBook.Key, "DOCUMENT"))
            {
              //Create links to user and item
              digNewDocument.LinkItemByKey(sUserItemKey, "ADDRESSDOC1", true);
              digNewDocument.LinkItemByKey(sReserveItemKey, sRelType, true);
              digNewDocument.CopyLinkFields(sUserItemKey);
              digNewDocument.CopyLinkFields(sReserveItemKey);
              //Set reservation data
              digNewDocument.ItemDataRow[ReservationBook.TitleField] = sTitle;
              digNewDocument.ItemDataRow[ReservationBook.DateField] = dtReserveDate;
              if (sComments.Length > 0)
                digNewDocument.Memo = sComments;
              //Commit to database
              digNewDocument.Commit();
              // Cleared only after Commit, so the next IsReserved call sees the new reservation.
              m_sLastCheckedItemKey = "";
              //Update availability in catalog
              digItemToReserve.RecalcAndCommitMathMacros();
              //Send email
              SendEmailToLender(digItemToReserve);
              //Return succes
              try
              {
                // Cache-reset failures are ignored so they cannot turn a saved reservation into a
                // false result.
                Common.CacheReset(ReservationBook.Key);
              }
              catch
              {
              }
              return true;
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      return false;
    }
    #region Private Methods
    /// <summary>
    /// Looks for an open item in the lending book under the reserved item and marks its CheckField
    /// with "1". It then e-mails that item's ADDRESS parent, with the reserved item as main item.
    /// Without such an item, a user or a layout key, no e-mail is sent, and every error is traced.
    /// </summary>
    private void SendEmailToLender(Dorneno.GaltaNia.GaltaNia digItemToReserve)
    {
      try
      {
        string sCatalogItemKey = digItemToReserve.ItemKey;
        string sItemKey = string.Empty;
        string sUserKey = string.Empty;

        //Find 'ready for lending' item and user to email
        Dorneno.DornenoApp.App app = Common.DornenoApp;
        sItemKey = app.Item.FindChildItem(sCatalogItemKey,
            "DOCUMENT",
            "I.IT_PARENT_KEY=" + app.DataConn.SqlEncode(LendingBook.Key) +
            " AND (I.PROCESSED IS NULL OR I.PROCESSED = 'N') AND I.ITEM_DELETED IS NULL",
            false);
        if (sItemKey.Length > 0)
        {
          //Mark item
          try
          {
            // LoadSettings drops empty values, so CheckField is empty only when its setter was
            // given an empty string.
            if (LendingBook.CheckField.Length > 0)
            {
              GaltaNiaDocument oItem = new GaltaNiaDocument(sItemKey);
              oItem.Application = app;
              oItem.ItemDataRow[LendingBook.CheckField] = "1";
              oItem.Commit();
            }
          }
          catch
          {
          } //Ignore errors, user doesn't need to know this

          //Find user to email
          sUserKey = app.Item.FindParentItem(sItemKey, "ADDRESS");
        }
        if (sUserKey.Length > 0)
        {
          //Get current email settings
          string sEmailLayoutKey = EmailingSettings.Key;
          if (sEmailLayoutKey.Length > 0)
          {
            //Prepare email
            string sMailFrom = EmailingSettings.FromEmail;
            // Builds the From header as "Name <address>".
            string sFrom = EmailingSettings.FromName + " <" + sMailFrom + ">";
            string sSubject = EmailingSettings.Subject;
            DornenoHtmlEmailing doHtmlMail = new DornenoHtmlEmailing(app, sEmailLayoutKey, sFrom, sSubject);
            doHtmlMail.AddMainItem(digItemToReserve);
            doHtmlMail.AddRecipient(sUserKey);
            doHtmlMail.Send();
          }
        }

      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
    }
    #endregion

    /// <summary>Cancel a reservation of item</summary>
    /// <param name="sUserItemKey">The key of the item that represents the user</param>
    /// <param name="sReservationItemKey">The key of the item to reserve</param>
    /// <returns>True on success, False otherwise</returns>
    public bool CancelReservation(string sUserItemKey, string sReservationItemKey)
    {
      // A reservation is deleted only when the user item is related to it. The reserved item is
      // found first, while the reservation still exists, so its availability can be recalculated
      // afterwards.
      try
      {
        //Check supplied item
        if (!string.IsNullOrEmpty(sUserItemKey) &&
            !string.IsNullOrEmpty(sReservationItemKey) &&
            Common.DornenoApp.Item.ItemRelExists(sUserItemKey, sReservationItemKey, "ADDRESS", "DOCUMENT"))
        {
          //Delete reservation item
          string sReservedItem = GetReservedItem(sReservationItemKey);
          GaltaNiaDocument digReservationItem = new GaltaNiaDocument(sReservationItemKey);
          digReservationItem.Application = Common.DornenoApp;
          digReservationItem.DeleteItem();
          m_sLastCheckedItemKey = "";
          //Update availability in catalog
          if (sReservedItem.Length > 0)
          {
            GaltaNiaGeneral digReservedItem = new GaltaNiaGeneral(sReservedItem);
            digReservedItem.Application = Common.DornenoApp;
            digReservedItem.RecalcAndCommitMathMacros();
          }
          try
          {
            Common.CacheReset(ReservationBook.Key);
          }
          catch
          {
          }
          return true;
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      return false;
    }

    #region Private Member Data
    DornenoBasePage m_Page;
    LibrarySettings m_ReservationBook;
    LibrarySettings m_LendingBook;
    LibrarySettings m_EmailingSettings;
    /// <summary>
    /// Together these form a one-entry cache: the last item key checked and its open reservation
    /// key, or empty when there is none.
    /// </summary>
    private string m_sLastCheckedItemKey = "";
    private string m_sLastReservedItemKey = "";
    #endregion
  }
}
