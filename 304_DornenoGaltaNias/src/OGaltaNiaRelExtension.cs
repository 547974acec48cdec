/*
 * Wraps the extension record of an ITEMREL relation, which holds a role name (SUBJECT1), an edit
 * flag (BOL1) and a validity window (DATE1 to DATE2). SetItemRelExtension records the parent,
 * child and relation type; when the relation row already points to an extension, it switches this
 * item to that key. CreateItemRelExtension creates a new item and writes its key into the
 * relation's ITEMREL_EXTENSION_KEY. Creation and lookup do nothing unless the configuration
 * reports that item relation extensions exist. The role, the case relation and the confidentiality
 * table value are reached through relations from this extension item.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;
using System.Data;
using System.Diagnostics;

namespace Dorneno.GaltaNias
{
  /// <summary>
  /// Generates Specific fields of item.
  /// </summary>
  public class OGaltaNiaRelExtension : OGaltaNia, IGaltaNiaRelExtension
  {
    /// <summary>
    /// Holds the relation keys recorded by SetItemRelExtension; the relation lookup and the ITEMREL
    /// update both read them.
    /// </summary>
    GaltaNia.GaltaNia.RelTypeInfo m_relationInfo;
    #region Private Members

    /// <summary>
    /// Once a role is found it is kept for the life of this object.
    /// </summary>
    private IGaltaNiaRole m_diItemRole;
    private IGaltaNia m_diTableValue;
    private string m_sAddressItemKey = string.Empty;
    #endregion
    #region Constructors

    public OGaltaNiaRelExtension()
    {
      m_relationInfo = new GaltaNia.GaltaNia.RelTypeInfo();
    }

    public OGaltaNiaRelExtension(string sItemKey)
      : this(sItemKey, null)
    {
      m_relationInfo = new GaltaNia.GaltaNia.RelTypeInfo();
    }

    public OGaltaNiaRelExtension(string sItemKey, Dorneno.DornenoApp.App app)
      : base(sItemKey, app)
    {
      m_relationInfo = new GaltaNia.GaltaNia.RelTypeInfo();
    }
    #endregion
    #region Public Properties
    public string Role
    {
      
      get
      {
        return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);
      }
      set
      {
        ItemDataRow["SUBJECT1"] = value;
      }
    }
    public bool IsAllowToEdit
    {
      get
      {
        // False for an extension that does not exist, whatever BOL1 holds; the setter stores the
        // flag as "1" or "0".
        return (Exists && DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1"]));
      }
      set
      {
        ItemDataRow["BOL1"] = value ? "1" : "0";
      }
    }
    public DateTime StartDate
    {
      get
      {
        return DornenoGlobal.ConvertNullToDate(ItemDataRow["DATE1"]);
      }
      set
      {
        ItemDataRow["DATE1"] = value;
      }
    }
    public DateTime EndDate
    {
      get
      {
        return DornenoGlobal.ConvertNullToDate(ItemDataRow["DATE2"]);
      }
      set
      {
        ItemDataRow["DATE2"] = value;
      }
    }
    public string AddressItemKey
    {
      get
      {
        return m_sAddressItemKey;
      }
      set
      {
        m_sAddressItemKey = value;
      }
    }
    #endregion
    #region Public Methods
    public bool SetItemRelExtension(string sParentKey, string sParentType, string sChildKey, string sChildType, string sRelTypeKey)
    {
      bool bRes = false;
      try
      {
        m_relationInfo.ParentKey = sParentKey;
        m_relationInfo.ParentType = sParentType;
        m_relationInfo.ChildKey = sChildKey;
        m_relationInfo.ChildType = sChildType;
        m_relationInfo.RelTypeKey = sRelTypeKey;

        // The lookup runs only when parent, child and relation type are all non-empty. Otherwise
        // the relation is only recorded and true is still returned.
        if (m_relationInfo.ParentKey.Length > 0 && m_relationInfo.ChildKey.Length > 0 && m_relationInfo.RelTypeKey.Length > 0)
        {
          DataRow row = this.GetItemRelKeyAndItemRelExtensionKey();
          if (row != null)
          {
            string sItemRelExtensionKey = DornenoGlobal.ConvertNullAndTrim(row["ITEMREL_EXTENSION_KEY"]);
            // Assigning ItemKey points this object at the existing extension record.
            this.ItemKey = sItemRelExtensionKey;
          }
        }

        bRes = true;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return bRes;
    }

    public bool CreateItemRelExtension()
    {
      try
      {
        return CreateItemRelExtension(string.Empty);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return false;
    }

    public bool CreateItemRelExtension(string sItemRelKey)
    {
      return CreateItemRelExtension(sItemRelKey, false);
    }
    /// <summary>
    /// Creates the extension under the recorded parent key, or under an empty parent when
    /// bIgnoreParentKey is set or no parent was recorded. If sItemRelKey is empty, the relation key
    /// is looked up from the recorded relation. The ITEMREL row is updated only when both keys are
    /// known; otherwise false is returned, even though NewItem has already succeeded.
    /// </summary>
    public bool CreateItemRelExtension(string sItemRelKey,bool bIgnoreParentKey)
    {
      try
      {
        if (Application.Config.ItemRelExtensionExist)
        {
          string parentKey = string.Empty;
          if (!bIgnoreParentKey && m_relationInfo.ParentKey != null && m_relationInfo.ParentKey.Length > 0)
          {
            parentKey = m_relationInfo.ParentKey;
          }
          if (NewItem(parentKey, ItemType))
          {
            if (sItemRelKey.Length == 0)
            {
              DataRow row = this.GetItemRelKeyAndItemRelExtensionKey();
              if (row != null)
              {
                sItemRelKey = DornenoGlobal.ConvertNullAndTrim(row["ITEMREL_KEY"]);
              }
            }

            if (sItemRelKey.Length > 0 && ItemKey.Length > 0)
            {
              // Both keys pass through SqlEncode before being placed in the UPDATE statement.
              string sqlItemRel = "UPDATE ITEMREL SET ITEMREL_EXTENSION_KEY =" + Application.DataConn.SqlEncode(this.ItemKey) + " WHERE ITEMREL_KEY=" + Application.DataConn.SqlEncode(sItemRelKey);
              Application.DataConn.SqlExec(sqlItemRel);
              return true;
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return false;

    }

    public bool DeleteItemRelExtension()
    {

      bool bRes = false;
      try
      {
        // An extension that does not exist returns false without deleting anything.
        if (!Exists)
        {
          return false;
        }

        //Delete from ItemRelExtension (not ItemRel)
        DeleteItem();

        bRes = true;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return bRes;
    }
    public bool CanLink()
    {
      bool retval = true;
      try
      {
        // An extension without a key imposes no limit. Otherwise linking is allowed only strictly
        // between the dates that are set: with only DATE1 set to yesterday the result is true, and
        // with DATE2 in the past it is false. An exception keeps the value reached so far.
        if (ItemKey.Length == 0)
        {
          return true;
        }
        if (this.StartDate != DateTime.MinValue)
        {
          retval = DateTime.Now > this.StartDate; ;
        }
        if (retval && this.EndDate != DateTime.MinValue)
        {
          retval = DateTime.Now < this.EndDate;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return retval;
    }
    public bool CreateFromSource(string sItemRelKey, IGaltaNiaRelExtension diSrcItemRelExt)
    {

      bool bRes = false;
      try
      {
        if (Application.Config.ItemRelExtensionExist)
        {
          // Requires a non-empty relation key and a source extension; fields are then copied onto
          // the newly created extension.
          if (sItemRelKey.Length > 0)
          {
            if (diSrcItemRelExt != null)
            {
              // Fields are copied, and true returned, only if creating the extension succeeded.
              if (CreateItemRelExtension(sItemRelKey))
              {
                this.CopyFieldsFromSource(diSrcItemRelExt);
                bRes = true;
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return bRes;
    }

    private DataRow GetItemRelKeyAndItemRelExtensionKey()
    {
      try
      {
        if (Application.Config.ItemRelExtensionExist)
        {
          // Queries only when parent, child and relation type are all set. The result is the first
          // matching non-deleted row, or null when there is none, the feature is off or the query
          // fails.
          if (m_relationInfo.ParentKey.Length > 0 && m_relationInfo.ChildKey.Length > 0 && m_relationInfo.RelTypeKey.Length > 0)
          {
            //Removed PARENT_TYPE, CHILD_TYPE from where because it means that index ITEMREL_XAK3 will not be used. Only use 1 column of this index in query is okay.
            string query = "SELECT ITEMREL_KEY, ITEMREL_EXTENSION_KEY FROM ITEMREL WHERE PARENT_KEY=" + Application.DataConn.SqlEncode(m_relationInfo.ParentKey) + " AND CHILD_KEY=" + Application.DataConn.SqlEncode(m_relationInfo.ChildKey) +
                " AND RELTYPE_KEY=" + Application.DataConn.SqlEncode(m_relationInfo.RelTypeKey) + " AND ITEMREL_DELETED IS NULL";
            return Application.DataConn.SqlFirstRow(query, Dorneno.DornenoApp.Db.Index.Index57);
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return null;
    }
    #endregion
    #region Public Properties
    public IGaltaNiaRole RoleItem
    {
      get
      {
        // Returns null for an extension without a key or one that does not exist; otherwise the
        // first ROLE related through ROLEITEMRELEXT is fetched once and cached.
        if (ItemKey.Length == 0 || !Exists)
        {
          return null;
        }
        else if (m_diItemRole == null)
        {
          string[] sItemKeys = GetRelItemKeys("ROLE", "ROLEITEMRELEXT", false);
          if (sItemKeys != null)
          {
            m_diItemRole = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKeys[0], Application, "ROLE") as IGaltaNiaRole;
          }
        }
        return m_diItemRole;
      }
    }

    public IGaltaNiaCaseRelation CaseRelationItem
    {
      get
      {
        if (ItemKey.Length == 0 || !Exists)
        {
          return null;
        }
        else
        {
          // Unlike RoleItem, the case relation is looked up again on every read and is not cached.
          string[] sItemKeys = GetRelItemKeys("CRELATION", "CRELATIONITEMRELEXT", false);
          if (sItemKeys != null)
          {
            return GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKeys[0], Application, "CRELATION") as IGaltaNiaCaseRelation; ;
          }
        }
        return null;
      }
    }

    public IGaltaNia TableValueItem
    {
      get
      {
        if (ItemKey.Length == 0 || !Exists)
        {
          return null;
        }
        else if (m_diTableValue == null)
        {

          // The TABLECON item related through CONFIDENTIALITYITEMRELEXT is cached after the first
          // lookup that finds keys.
          string[] sItemKeys = GetRelItemKeys("TABLECON", "CONFIDENTIALITYITEMRELEXT", false);
          if (sItemKeys != null)
          {
            m_diTableValue = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKeys[0], Application, "TABLECON");
          }
        }
        return m_diTableValue;
      }
    }

    #endregion

  }
}
