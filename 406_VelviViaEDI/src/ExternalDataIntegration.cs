/*
 * Connects an item container to an external data source set up by an EDI subscription. The source
 * is reached either through a SOAP web endpoint opened with a WCF channel factory or through a
 * class loaded from an assembly and called by reflection. Init checks the remote system once.
 * After that, the container framework's list, count and link calls query external entities and
 * turn them into item rows through the entity definition's field mappings. Those rows become the
 * container's ItemDataSet or are stored as local items, and fetched entities stay for a minute in
 * the application's expiring cache. The shared flag m_bRelEntity makes EntityDefinition return the
 * related definition, so related-item calls set it before their work and clear it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Apm;
using Dorneno.GaltaNia;
using VelviVia.Mapping;
using VelviVia.EDI.Subscription;
using EntitiesDV = VelviVia.Entities;
using EDIFilterDV = VelviVia.EDI.Interface.Filter;
using EDIClientDV = VelviVia.EDI.Interface.IEDIClient;
using ConnectCredentials = VelviVia.EDI.Interface.ConnectCredentials;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Security.Cryptography;
using GaltaNia = Dorneno.GaltaNia;
using ItemIncludeDeletedRecords = Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords;

namespace VelviVia.EDI
{
  /// <summary>
  /// Each instance serves the subscription item named by ItemKey. Init must run before any other
  /// member, because EDISubscription and EntityDefinition are built lazily from ItemKey and
  /// Application.
  /// </summary>
  public class ExternalDataIntegration : Dorneno.GaltaNias.OGaltaNiaContainer
  {
    /// <summary>
    /// Filled lazily by the EDISubscription property and kept for the life of this object.
    /// </summary>
    EDISubscription m_esRepositoryData;
    EntityDefinition m_entityDefinition;
    /// <summary>
    /// Set by Init through ValidateSystem. Every list, count and link entry point returns early
    /// with an empty or false result while it is false.
    /// </summary>
    private bool m_bValidSystem = false;
    /// <summary>
    /// Property name sent to the external side for any identifier-like item field; see
    /// GetMappedFieldsOrProperties.
    /// </summary>
    private const string IdentifierFieldProperty = "IDENTIFIER";
    /// <summary>
    /// Item column name treated as an identifier alias. It is also returned in place of IT_SEQUENCE
    /// when properties are mapped back to fields.
    /// </summary>
    private const string D5IdentifierField = "SEQUENCE";
    private EntityDefinition m_relatedEntityDefinition;
    /// <summary>
    /// While true, the EntityDefinition property returns the related definition instead of the main
    /// one.
    /// </summary>
    private bool m_bRelEntity = false;
    /// <summary>
    /// Marker compared against each entity's DornenoUniqueID in EntityListToDataSet; a matching
    /// entity carries a message instead of data.
    /// </summary>
    private const string LASTENTITYDECOSUNIQUEID = "0000000000000000000000000000";
    #region Interface
    public ExternalDataIntegration()
    {
    }

    public void Init(string sItemKey, App app)
    {
      // ItemKey and Application are set first because ValidateSystem reads EDISubscription, which
      // needs both.
      base.ItemKey = sItemKey;
      base.Application = app;
      // Validation runs only while no earlier call has succeeded. A failed check is retried on the
      // next Init, and a passed one is never repeated.
      if (!m_bValidSystem)
        m_bValidSystem = ValidateSystem();
    }

    /// <summary>
    /// The setter lets a caller override the outcome of ValidateSystem.
    /// </summary>
    public bool ValidSystem
    {
      get { return m_bValidSystem; }
      set { m_bValidSystem = value; }
    }

    /// <summary>
    /// Flag that indicates if the EDI plugin should notify the external specification 
    /// that the ID is currently being used.
    /// </summary>
    private bool m_bShouldNotifyExternalSource = true;
    /// <summary>
    /// When false, NotifyExternalSource skips the remote call and reports true.
    /// </summary>
    public bool ShouldNotifyExternalSource
    {
      get { return m_bShouldNotifyExternalSource; }
      set { m_bShouldNotifyExternalSource = value; }
    }
    /// <summary>
    /// Filled by ValidateSystem on success. It is copied into the main entity definition only when
    /// that definition is first built.
    /// </summary>
    private string m_sSystemKey = string.Empty;
    /// <summary>
    /// Built on first use. A throwaway instance looks up the subscription key that belongs to
    /// ItemKey, and the kept instance is then loaded with that key.
    /// </summary>
    private EDISubscription EDISubscription
    {
      get 
      {
        if (m_esRepositoryData == null)
        {
          EDISubscription oEDISubscription = new EDISubscription(Application);
          m_esRepositoryData = new EDISubscription(Application, oEDISubscription.GetEDISubscriptionKey(ItemKey, true));
        }
        return m_esRepositoryData;
      }
    }
    /// <summary>
    /// Returns the related definition while m_bRelEntity is set and the main one otherwise. Each
    /// definition is created once and reused afterwards.
    /// </summary>
    private EntityDefinition EntityDefinition
    {
      get 
      {
        if (m_bRelEntity)
        {
          if (m_relatedEntityDefinition == null)
          {
            m_relatedEntityDefinition = new EntityDefinition(Application, EDISubscription.RelatedEntityDefinitionKey, false);
            m_relatedEntityDefinition.ConnectSystem = EntityDefinition.ConnectSystem;
          }
          return m_relatedEntityDefinition;
        }
        if (m_entityDefinition == null)
        {
          EntityDefinition oEntityDefinition = new EntityDefinition(Application);
          // The system key is copied only at creation, so ValidateSystem must have run before the
          // first access for the key to reach the ConnectSystem.
          oEntityDefinition.ConnectSystem.SystemKey = m_sSystemKey;
          string sEntityDefinitionKey = string.Empty;
          // The subscription's own definition key wins. Only when it is empty is a key looked up
          // from ItemKey.
          if (EDISubscription != null &&
              EDISubscription.EntityDefinitionKey.Length > 0)
          {
            sEntityDefinitionKey = EDISubscription.EntityDefinitionKey;
          }
          if (string.IsNullOrEmpty(sEntityDefinitionKey))
          {
            sEntityDefinitionKey = oEntityDefinition.GetEntityDefinitionKey(ItemKey);
          }
          m_entityDefinition = new EntityDefinition(Application, sEntityDefinitionKey, true);
          m_entityDefinition.ConnectSystem.SystemKey = m_sSystemKey;
        }
        return m_entityDefinition;
      }
    }
    /// <summary>
    /// Fills ItemDataSet with one page of external entities matching the container's Filter and
    /// OrderBy. The child type, relation type, include-deleted value and table alias are not used
    /// by this body.
    /// </summary>
    public override void SetItemFromParent(string sChildType, string sRelType, int iStartRecord, int iMaxRecords, ItemIncludeDeletedRecords idrIncludeDeleted, string sTableAlias)
    {
      try
      {
        Trace.WriteLine("SetItemFromParent " + sChildType);
        if (!m_bValidSystem)
        {
          return;
        }
        // The container's Filter is translated into external property names. The paging values
        // pass through unchanged, with iMaxRecords used as EndRecord.
        EDIFilterDV oFilter = GetFilterCondition();
        oFilter.StartRecord = iStartRecord;
        oFilter.EndRecord = iMaxRecords;
        string sProperty = string.Empty;
        bool bOrder = false;
        // SplitOrderBy turns OrderBy into an entity property and a descending flag; see there for
        // a worked example.
        SplitOrderBy(out sProperty, out bOrder);
        List<EntitiesDV.Entity> lstEntities = QueryExternalEntities(oFilter, sProperty, bOrder);
        // The results are cached under the LIST format, so a following one-argument
        // GetExternalEntityById for one of them within a minute needs no round trip.
        InsertEntitiesIntoCache(lstEntities, EDIOutputFormat.LIST);
        ItemDataSet = EntityListToDataSet(lstEntities);
      }
      catch (FaultException faultException)
      {
        // Service faults go on to the caller. Any other failure is only traced and leaves an empty
        // data set.
        Trace.WriteLine(faultException);
        throw faultException;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      finally
      {
        // This also runs after the early return for an invalid system, so callers always get a
        // DataSet, possibly with no tables.
        if (ItemDataSet == null)
          ItemDataSet = new System.Data.DataSet();
      }
    }

    public override void SetItemFromParent(string sChildType, string sRelType, int iStartRecord, int iMaxRecords, ItemIncludeDeletedRecords idrIncludeDeleted)
    {
      this.SetItemFromParent(sChildType, sRelType, iStartRecord, iMaxRecords, ItemIncludeDeletedRecords.NOT_DEL_ONLY, string.Empty);
    }

    /// <summary>
    /// The overloads without paging pass -1 for the start and the maximum record, and all overloads
    /// end in the six-parameter form.
    /// </summary>
    public override void SetItemFromParent(string sChildType)
    {
      this.SetItemFromParent(sChildType, string.Empty, -1, -1, ItemIncludeDeletedRecords.NOT_DEL_ONLY, string.Empty);
    }

    public override void SetItemFromParent(string sChildType, int iStartRecord, int iMaxRecords)
    {
      this.SetItemFromParent(sChildType, string.Empty, iStartRecord, iMaxRecords, ItemIncludeDeletedRecords.NOT_DEL_ONLY, string.Empty);
    }

    public override void SetItemFromParent(string sChildType, string sRelType)
    {
      this.SetItemFromParent(sChildType, sRelType, -1, -1, ItemIncludeDeletedRecords.NOT_DEL_ONLY, string.Empty);      
    }

    public override void SetItemFromParent(string sChildType, string sRelType, ItemIncludeDeletedRecords idrIncludeDeleted)
    {
      this.SetItemFromParent(sChildType, sRelType, -1, -1, idrIncludeDeleted, string.Empty);
    }

    public override void SetItemFromParent(string sChildType, string sRelType, int iStartRecord, int iMaxRecords)
    {
      this.SetItemFromParent(sChildType, sRelType, iStartRecord, iMaxRecords, ItemIncludeDeletedRecords.NOT_DEL_ONLY, string.Empty);
    }

    /// <summary>
    /// The child and relation types are ignored. The result is the external source's total from
    /// GetEntitiesCount, and any failure reads as zero.
    /// </summary>
    public override int CountChildren(string sChildType, string sRelType)
    {
      try
      {
        if (!m_bValidSystem)
        {
          return 0;
        }
        return GetEntitiesCount();
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return 0;
    }

    /// <summary>
    /// On entry sChildItemKey holds the external identifier. On success it is replaced by the key
    /// of the local item that now holds the entity's data.
    /// </summary>
    public override bool PrepareChildItemForLink(ref string sChildItemKey)
    {
      bool success = false;
      try
      {
        if (!m_bValidSystem)
        {
          return false;
        }
        if (Application.Config.IsProfiling)
        {
          Trace.WriteLine("PrepareChildItemForLink called for " + sChildItemKey);
        }
        // The FORM format gives this single-entity fetch a cache entry apart from LIST results,
        // unless ReuseExternalEntities is on.
        EntitiesDV.Entity eEntity = GetExternalEntityById(sChildItemKey, EDIOutputFormat.FORM);
        if (Application.Config.IsProfiling)
        {
          Trace.WriteLine("Entity received " + eEntity.Identifier);
        }
        // A null item tells StoreEntityInDorneno to find an existing item by identifier or to
        // create one.
        success = StoreEntityInDorneno(eEntity, null, out sChildItemKey);
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      return success;
    }

    /// <summary>
    /// Overwrites the given existing item with the entity's mapped fields. Passing an item skips
    /// the identifier check and the search for a matching item.
    /// </summary>
    public bool UpdateEntityInDorneno(EntitiesDV.Entity eEntity, IGaltaNia oItem)
    {
      string sItemKey;
      return StoreEntityInDorneno(eEntity, oItem, out sItemKey);
    }

    /// <summary>
    /// Values come from the local item when one exists under this key. Otherwise they come from a
    /// transient row built from the external entity, which comes from NewRow and is never added to
    /// the table.
    /// </summary>
    public override object[] GetRelatedFields(string sChildItemKey, string[] sSourceFields)
    {
      object[] saFieldValues = null;
      try
      {
        if (!m_bValidSystem)
        {
          return null;
        }
        // The key is first tried as a local item of the container's ItemType2.
        IGaltaNia iItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sChildItemKey, Application, ItemType2);
        DataRow drItemRow = null;
        if (iItem != null && iItem.Exists)
        {
          drItemRow = iItem.ItemDataRow;
        }
        else
        { // try external
          EntitiesDV.Entity extEntity = GetExternalEntityById(sChildItemKey);
          if (extEntity != null)
          {
            drItemRow = Application.Item.ItemDataTable.NewRow();
            Type entityType = extEntity.GetType();
            EntityToDataRow(extEntity, ref drItemRow, entityType);
          }
        }
        if (drItemRow != null)
        {
          saFieldValues = new object[sSourceFields.Length];
          for (int i = 0; i < sSourceFields.Length; i++)
          {
            // Each requested name must be a column of the item row. The values come back in the
            // order of sSourceFields.
            saFieldValues[i] = drItemRow[sSourceFields[i]];
          }
        }
        // The external source is told the key is in use whether or not a row was found.
        NotifyExternalSource(sChildItemKey);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return saFieldValues;
    }

    /// <summary>
    /// Replaces ItemDataSet with the entities related to the parent item, using the related entity
    /// definition for filter and row mapping.
    /// </summary>
    public override void SetRelatedItems(string sParentKey)
    {
      try
      {
        IGaltaNia di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentKey, Application);
        // This read happens before m_bRelEntity is set, so the parent's identifier comes from the
        // main definition's identifier field.
        string sParentId = DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow[EntityDefinition.IdentifierField]);
        // From here on, EntityDefinition returns the related definition, which GetFilterOnSurname
        // and EntityListToDataSet then use.
        m_bRelEntity = true;
        List<EntitiesDV.Entity> entityList = null;
        if (EDISubscription.RelatedEntityDefinitionKey.Length > 0)
        {
          if (di != null && di.ItemDataRow != null)
          {
            EDIFilterDV oFilter = GetFilterOnSurname();
            // A non-empty endpoint URL selects the web service; otherwise the configured assembly
            // class is called by reflection. Every external call below makes the same choice.
            if (EDISubscription.EndpointURL.Length > 0)
            {
              EDIClientDV ediClient = null;
              try
              {
                ediClient = CreateChannel(EDISubscription.EndpointURL);
                entityList = ediClient.QueryRelated(sParentId, oFilter);
              }
              finally
              {
                // Close proper
                CloseClientConnection(ediClient);
              }
            }
            else
            {
              Type interfaceType;
              object request = CreateAnObjectInstance(out interfaceType, EDISubscription.EndpointAssembly, EDISubscription.ClassName);
              object[] parameters = new object[] { sParentId, oFilter };
              // The member is invoked by name on the loaded type, so the class must expose a
              // public QueryRelated taking these two arguments.
              entityList = (List<EntitiesDV.Entity>)interfaceType.InvokeMember("QueryRelated", BindingFlags.InvokeMethod, null, request, parameters);
            }
            ItemDataSet = EntityListToDataSet(entityList);
          }
          else
          {
            Trace.WriteLine("di is null or no ItemDataRow");
          }
        }
        else
        {
          Trace.WriteLine("EDISubscription.RelatedEntityDefinitionKey is empty");
        }
        // Clearing the flag returns later calls to the main definition.
        m_bRelEntity = false;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Only channels made by CreateChannel implement IClientChannel. A null client or a failing
    /// Close is tolerated, so this can run in finally blocks.
    /// </summary>
    void CloseClientConnection(EDIClientDV client)
    {
      if (client != null &&
          client is IClientChannel)
      {
        try
        {
          ((ICommunicationObject) ((IClientChannel) client)).Close();
        } catch(Exception ex)
        {
          Trace.Write(ex);
        }
      }
    }

    /// <summary>
    /// Stores the related entity while the flag is set, so its fields map through the related
    /// definition. It then links the stored item to sParentKey with relation ADRCON1, unless
    /// ItemRelExists already reports that link.
    /// </summary>
    public override bool PrepareRelChildItemForLink(ref string sChildItemKey, string sParentKey)
    {
      bool success = false;
      m_bRelEntity = true;
      try
      {
        if (!m_bValidSystem)
        {
          return false;
        }
        EntitiesDV.Entity eEntity = GetExternalRelEntityById(sChildItemKey);
        // On success the ref key now holds the local item key, which the checks below use.
        success = StoreEntityInDorneno(eEntity, null, out sChildItemKey);
        if (success &&
            sChildItemKey.Length > 0 &&
            Application.Item.ItemExists(sChildItemKey) &&
            !Application.Item.ItemRelExists(sParentKey, sChildItemKey, "ADDRESS", "CONTACT", "ADRCON1"))
        {
          Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sChildItemKey, Application).LinkItemByKey(sParentKey, "ADRCON1", true);
        }

      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      m_bRelEntity = false;
      return success;
    }

    /// <summary>
    /// Same lookup as GetRelatedFields, except that the external entity comes from
    /// GetExternalRelEntityById and is converted under the related definition.
    /// </summary>
    public override object[] GetRelatedItemRelatedFields(string sChildItemKey, string[] sSourceFields)
    {
      object[] saFieldValues = null;
      try
      {
        if (!m_bValidSystem)
        {
          return null;
        }
        IGaltaNia iItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sChildItemKey, Application, ItemType2);
        DataRow drItemRow = null;
        if (iItem != null && iItem.Exists)
        {
          drItemRow = iItem.ItemDataRow;
        }
        else
        { // try external
          EntitiesDV.Entity extEntity = GetExternalRelEntityById(sChildItemKey);
          if (extEntity != null)
          {
            // The flag is set only around the conversion, so the local lookup above used the main
            // definition's settings.
            m_bRelEntity = true;
            drItemRow = Application.Item.ItemDataTable.NewRow();
            Type entityType = extEntity.GetType();
            EntityToDataRow(extEntity, ref drItemRow, entityType);
            m_bRelEntity = false;
          }
        }

        // Copy values
        if (drItemRow != null)
        {
          saFieldValues = new object[sSourceFields.Length];
          for (int i = 0; i < sSourceFields.Length; i++)
          {
            saFieldValues[i] = drItemRow[sSourceFields[i]];
          }
        }
        NotifyExternalSource(sChildItemKey);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return saFieldValues;
    }
    #endregion
    /// <summary>
    /// Defaults to the LIST format, matching the entries InsertEntitiesIntoCache writes for list
    /// results.
    /// </summary>
    public EntitiesDV.Entity GetExternalEntityById(string sExternalId)
    {
      return GetExternalEntityById(sExternalId, EDIOutputFormat.LIST);
    }

    /// <summary>
    /// Looks in the cache first. On a miss it fetches from the web endpoint or the assembly class
    /// and, unless ReuseExternalEntities is on, caches the result for one minute.
    /// </summary>
    public EntitiesDV.Entity GetExternalEntityById(string sExternalId, EDIOutputFormat ediOutputFormat)
    {
      EntitiesDV.Entity eDVEntity = GetExternalEntityFromCache(sExternalId, ediOutputFormat);
      if (eDVEntity != null)
      {
        return eDVEntity;
      }
      if (EDISubscription.EndpointURL.Length > 0)
      {
        EDIClientDV client = null;
        try
        {
          client = CreateChannel(EDISubscription.EndpointURL);
          // PrepareClientHMAC first makes a credentials round trip on this same channel. Its
          // result is sent as the X-Dorneno-HMAC header on the GetEntity request.
          string clientHMAC = PrepareClientHMAC(client);
          using (new OperationContextScope((IContextChannel)client))
          {
            OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = new HttpRequestMessageProperty()
            {
              Headers = 
            {
              { "X-Dorneno-HMAC", clientHMAC }
            }
            };
            Agent.AddApmHeaderToCurrentWcfScope();
            // With no EDIAuthenticationField configured, the login name is sent. Otherwise the
            // trimmed value of the column with that name on the current user's item row is sent,
            // or an empty string when there is no user item.
            string exportingUserName = string.Empty;
            if(string.IsNullOrWhiteSpace(Application.Config.EDIAuthenticationField))
            {
              exportingUserName = Application.User.UserName; 
            }
            else if(Application.User != null && Application.User.UserItem != null)
            {
              exportingUserName = DornenoGlobal.ConvertNullAndTrim(Application.User.UserItem.ItemDataRow[Application.Config.EDIAuthenticationField]);
            }
            eDVEntity = client.GetEntity(sExternalId, exportingUserName);
          }
        }
        finally
        {
          // Close proper
          CloseClientConnection(client);
        }
      }
      else
      {
        Type interfaceType;
        object request = CreateAnObjectInstance(out interfaceType, EDISubscription.EndpointAssembly, EDISubscription.ClassName);
        Object[] parameters = null;
        Type[] parameterTypes = new Type[] { typeof(string), typeof(string) };
        // The runtime type is probed for GetEntity(string, string). If it has one, the login name
        // is passed as well; otherwise only the id is passed.
        if(UserInterfaceContainsMethod(request.GetType(), parameterTypes, "GetEntity"))
        {
          parameters = new object[] { sExternalId, Application.User.UserName };
        }
        else
        {
          parameters = new object[] { sExternalId };
        }
        eDVEntity = (EntitiesDV.Entity)interfaceType.InvokeMember("GetEntity",
          BindingFlags.InvokeMethod, null, request, parameters);
      }
      if (Application.Cache.ExpiringCache != null &&
          eDVEntity != null &&
          !Application.Config.ReuseExternalEntities)
      {
        // The key uses the returned Identifier, so a later lookup hits only when the requested id
        // equals it. The expiry is absolute, one minute from now, and reads do not extend it.
        Application.Cache.ExpiringCache.Insert(GetEntityCacheKey(eDVEntity.Identifier, ediOutputFormat),
                                               eDVEntity, null,
                                               DateTime.Now.AddMinutes(1),
                                               System.Web.Caching.Cache.NoSlidingExpiration);
      }
      return eDVEntity;
    }

    private EntitiesDV.Entity GetExternalEntityFromCache(string sExternalId, EDIOutputFormat ediOutputFormat)
    {
      try
      {
        // Returns null on a miss, on a value that is not an entity, or on any cache error, so
        // callers simply fall back to a fetch.
        if (Application.Cache.ExpiringCache != null)
        {
          EntitiesDV.Entity entityFromCache = Application.Cache.ExpiringCache[GetEntityCacheKey(sExternalId, ediOutputFormat)] as EntitiesDV.Entity;
          if (entityFromCache != null)
          {
            return entityFromCache;
          }
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      return null;
    }

    /// <summary>
    /// Inserts the entities into the cache
    /// </summary>
    /// <param name="lstEntities"></param>
    private void InsertEntitiesIntoCache(List<EntitiesDV.Entity> lstEntities, EDIOutputFormat ediOutputFormat)
    {
      try
      {
        // Each entity is stored for one minute under its own Identifier and the given format,
        // whatever ReuseExternalEntities says. A null list does nothing.
        if (Application.Cache.ExpiringCache != null &&
            lstEntities != null)
        {
          foreach (EntitiesDV.Entity entity in lstEntities)
          {
            Application.Cache.ExpiringCache.Insert(GetEntityCacheKey(entity.Identifier, ediOutputFormat), entity, null,
                                                        DateTime.Now.AddMinutes(1),
                                                        System.Web.Caching.Cache.NoSlidingExpiration);
          }
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
    }

    /// <summary>
    /// Keys are scoped by subscription item, item type and user. With ItemKey K1, ItemType T, user
    /// u1 and id 42, FORM gives EXT_ENT_K1_T_u1_42_FORM. With ReuseExternalEntities on, both
    /// formats give EXT_ENT_K1_T_u1_42 and so share one entry.
    /// </summary>
    private string GetEntityCacheKey(string sEntityId, EDIOutputFormat ediOutputFormat)
    {
      string sEntityCacheKey = string.Empty;
      if (Application.Config.ReuseExternalEntities)
      {
        sEntityCacheKey = "EXT_ENT_" + ItemKey + "_" + ItemType + "_" + Application.User.UserName + "_" + sEntityId;
      }
      else
      {
        string formatKey = ediOutputFormat.ToString();
        sEntityCacheKey = "EXT_ENT_" + ItemKey + "_" + ItemType + "_" + Application.User.UserName + "_" + sEntityId + "_" + formatKey;
      }
      return sEntityCacheKey;
    }
    /// <summary>
    /// Asks the external source for its total entity count, without any filter. Exceptions go on to
    /// the caller.
    /// </summary>
    internal int GetEntitiesCount()
    {
      int count;
      if (EDISubscription.EndpointURL.Length > 0)
      {
        EDIClientDV client = null;
        try
        {
          client = CreateChannel(EDISubscription.EndpointURL);
          using (new OperationContextScope((IContextChannel)client))
          {
            Agent.AddApmHeaderToCurrentWcfScope();
            count = client.CountEntities();
          }
        }
        finally
        {
          // Close proper
          CloseClientConnection(client);
        }
      }
      else
      {
        Type interfaceType;
        object request = CreateAnObjectInstance(out interfaceType, EDISubscription.EndpointAssembly, EDISubscription.ClassName);
        count = (int)interfaceType.InvokeMember("CountEntities",
          BindingFlags.InvokeMethod, null, request, null);
      }
      return count;
    }

    /// <summary>
    /// Tells the external side that an identifier is in use and returns its answer. It returns true
    /// when notification is off, or when neither an endpoint URL nor an assembly and class are
    /// configured.
    /// </summary>
    internal bool NotifyExternalSource(string sExternalId)
    {
      bool bRetValue = true;
      if(ShouldNotifyExternalSource)
      {
        if (EDISubscription.EndpointURL.Length > 0)
        {
          bRetValue = CreateChannel(EDISubscription.EndpointURL).EntityInUse(sExternalId);
        }
        else if (!string.IsNullOrEmpty(EDISubscription.EndpointAssembly) &&
                 !string.IsNullOrEmpty(EDISubscription.ClassName))
        {
          Type interfaceType;
          object request = CreateAnObjectInstance(out interfaceType, EDISubscription.EndpointAssembly, EDISubscription.ClassName);
          object[] parameters = new object[] { sExternalId };
          bRetValue = (bool)interfaceType.InvokeMember("EntityInUse",
                    BindingFlags.InvokeMethod, null, request, parameters);
        }
      }
      return bRetValue;
    }

    /// <summary>
    /// Fetches one related entity. Unlike GetExternalEntityById, it uses no cache and sends no HMAC
    /// header or user name.
    /// </summary>
    internal EntitiesDV.Entity GetExternalRelEntityById(string sExternalId)
    {
      EntitiesDV.Entity eEntityDV = null;
      if (EDISubscription.EndpointURL.Length > 0)
      {
        EDIClientDV client = null;
        try
        {
          client = CreateChannel(EDISubscription.EndpointURL);
          eEntityDV = client.GetRelEntity(sExternalId);
        }
        finally
        {
          // Close proper
          CloseClientConnection(client);
        }
      }
      else
      {
        Type interfaceType;
        object request = CreateAnObjectInstance(out interfaceType, EDISubscription.EndpointAssembly, EDISubscription.ClassName);
        object[] parameters = new object[] { sExternalId };
        eEntityDV = (EntitiesDV.Entity)interfaceType.InvokeMember("GetRelEntity",
                  BindingFlags.InvokeMethod, null, request, parameters);
      }
      return eEntityDV;
    }

    /// <summary>
    /// Maps the entity into a fresh row, then writes the mapped columns into an item: the one
    /// given, an existing item found by identifier, or a newly created one. It returns true only
    /// after Commit, and sItemKey then holds the item's key; any exception is traced and gives
    /// false.
    /// </summary>
    private bool StoreEntityInDorneno(EntitiesDV.Entity eEntity, IGaltaNia oItem, out string sItemKey)
    {
      sItemKey = string.Empty;
      bool success = false;
      try
      {
        if (!m_bValidSystem ||
            eEntity == null)
        {
          return false;
        }
        // A usable Identifier is required only when no target item is given, because it is then
        // the key for finding or creating the item.
        if (oItem == null)
        {
          if (eEntity.Identifier == null ||
              eEntity.Identifier.Trim().Length == 0)
          {
            Trace.WriteLine("Attempt to store entity with empty identifier.");
            return false;
          }
        }

//TRACE ENTITIES
if (Application.Config.IsProfiling)
{
  Trace.WriteLine("Storing Entity " + eEntity.Identifier);
}

        // Create item data row
        DataRow drNewRow = Application.Item.ItemDataTable.NewRow();

        // Fill NewRow with data
        List<string> lstMappedFields = new List<string>();
        // lstMappedFields collects the upper-cased item fields that received a mapped value. Only
        // those columns are copied further down.
        if (EntityToDataRow(eEntity, ref drNewRow, eEntity.GetType(), lstMappedFields))
        {
          bool bNewItem = false;
          if (oItem != null)
          {
            sItemKey = oItem.ItemKey;
            oItem.ItemDataRow["ITEM_TIMESTAMP"] = DornenoGlobal.TimestampString(); // Needed for offline access !!!
          }
          else
          {
            sItemKey = string.Empty;
            // The definition's book key is the parent container that is searched and under which
            // new items are created.
            string sParentKey = EntityDefinition.DornenoBookKey;
            IGaltaNiaContainer di = (IGaltaNiaContainer)GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentKey, Application);
            if (di != null)
            {
              // Matches the identifier without regard to case by upper-casing the value and
              // passing the column through UpperWhenNeeded. The first matching row's ITEM_KEY is
              // taken, so duplicates resolve to whichever row comes first.
              di.Filter.FilterSql = Application.DataConn.UpperWhenNeeded(EntityDefinition.IdentifierField) + " = " + Application.DataConn.SqlEncode(eEntity.Identifier.ToUpper());
              di.SetItemFromParent(di.ItemType2, di.RelType);
              // Filter datarow
              if (di.ItemDataSet != null &&
                  di.ItemDataSet.Tables.Count > 0 &&
                  di.ItemDataSet.Tables[0].Rows.Count > 0)
              {
                sItemKey = DornenoGlobal.ConvertNullAndTrim(di.ItemDataSet.Tables[0].Rows[0]["ITEM_KEY"]);
if (Application.Config.IsProfiling)
{
  Trace.WriteLine("Existing item found " + sItemKey);
}
              }
            }
            // Create the item in case we need it
            oItem = GaltaNia.GaltaNia.GetIGaltaNiaFromType(di.ItemType2);
            oItem.Application = Application;
            oItem.ItemKey = sItemKey;
            oItem.DisableUpdateLinkedMathMacros = true;
            oItem.DisplayContext["DisableAutomaticWorkflow"] = true;
            // A soft-deleted match is restored and reused rather than a second item being created.
            if(oItem.IsDeleted)
            {
              if (Application.Config.IsProfiling)
              {
                Trace.WriteLine("Undeleting existing item");
              }
              oItem.UndeleteItem();
            }
            else if (!oItem.Exists)
            {
              // When the identifier field is ITEM_KEY, the external Identifier becomes the item
              // key itself, so 42 gives item key 42. Otherwise a fresh unique id is used, and the
              // Identifier is written into the identifier field.
              if (string.Compare(EntityDefinition.IdentifierField, "ITEM_KEY", true) == 0)
              {
                sItemKey = eEntity.Identifier;
              }
              else
              {
                sItemKey = DornenoGlobal.DornenoGetUID();
              }
  if (Application.Config.IsProfiling)
  {
    Trace.WriteLine("Creating new item " + sItemKey);
  }

              bNewItem = oItem.NewItem(sParentKey, di.ItemType2, sItemKey);
              oItem.ItemDataRow[EntityDefinition.IdentifierField] = eEntity.Identifier;
              // The external id goes into IT_EXTID as type, underscore and id, for example
              // TYPE_123, when an id type is configured, the column exists and the item is not a
              // user. Otherwise it goes into ITEMPROFILE_KEY2.
              if(!string.IsNullOrEmpty(EntityDefinition.ExternalIdType) &&
                Application.Config.ExternalIdColumnExists && 
                !(oItem is IGaltaNiaUser))
              {
                oItem.ItemDataRow["IT_EXTID"] = EntityDefinition.ExternalIdType + "_" + eEntity.ExternalId;
              }
              else
              {
                oItem.ItemDataRow["ITEMPROFILE_KEY2"] = eEntity.ExternalId;
              }
            }
          }

          if (Application.Config.IsProfiling)
          {
            Trace.WriteLine("Syncing " + drNewRow.Table.Columns.Count + " fields");
            Trace.WriteLine("Mapped fields: " + string.Join(", ", lstMappedFields.ToArray()));
          }
          // Sync
          foreach (DataColumn dc in drNewRow.Table.Columns)
          {
            string sColumnName = SequenceToItSequence(dc.ColumnName);
            if(Application.Config.IsProfiling)
            {
              Trace.WriteLine("Syncing '" + sColumnName + "'");
            }
            // Only columns whose original name does not start with IT, that are item fields, and
            // that appear in lstMappedFields are copied. Unmapped and system columns of the fresh
            // row therefore never reach the item.
            if (!dc.ColumnName.StartsWith("IT") &&
                Application.Item.IsItemField(sColumnName)
                && lstMappedFields.Contains(sColumnName.ToUpper()))
            {
              bool bCanSyncField = true;
              DornenoField oField = oItem.FormFields.FindField(sColumnName);
              // For an existing company or person with AllowEditPluginItems on, an empty incoming
              // value is not written to an editable field, so a value kept there is not replaced
              // by an empty one.
              if (!bNewItem)
              {
                if (eEntity is EntitiesDV.Company ||
                    eEntity is EntitiesDV.Person)
                {
                  if (Application.Config.AllowEditPluginItems &&
                      oField != null &&
                      !oField.ReadOnly &&
                      DornenoGlobal.ConvertNullAndTrim(drNewRow[sColumnName]).Length == 0)
                  {
                    bCanSyncField = false;
                  }
                }
              }
              if (bCanSyncField )
              {
                // BARCODE goes through SetBarcodeValue, which fills it only when the item has
                // none.
                if (string.Compare(sColumnName, "BARCODE", true) == 0)
                {
                  SetBarcodeValue(DornenoGlobal.ConvertNullAndTrim(drNewRow[dc.ColumnName]), oItem);
                }
                else
                {
                  if (Application.Config.IsProfiling)
                  {
                    Trace.WriteLine("Parsing " + DornenoGlobal.ConvertNullAndTrim(drNewRow[dc.ColumnName]) + " into field " + sColumnName);
                  }
                  oItem.ItemDataRow[sColumnName] = DornenoGlobal.Parse(sColumnName, drNewRow[dc.ColumnName]);
                }
              }
              else if (Application.Config.IsProfiling)
              {
                Trace.WriteLine("Syncing skipped for '" + sColumnName + "' field");
              }
            }
          }
          // The XML payload, its schema and its stylesheet name are copied only when XmlData is
          // not empty.
          if (!string.IsNullOrEmpty(eEntity.XmlData))
          {

            oItem.XsdSchema = eEntity.XmlDataXsdSchema;
            oItem.XslFileName = eEntity.XmlDataXslFileName;
            oItem.XmlData = eEntity.XmlData;
          }
         oItem.Commit();
if (Application.Config.IsProfiling)
{
  Trace.WriteLine("Item committed");
}
          success = true;
          // Notification follows a successful commit; its result does not change the return value.
          NotifyExternalSource(eEntity.Identifier);
        }
        else
        {
          Trace.WriteLine("Entity not created since the datarow was not properly filled");
        }

      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return success;
    }

    /// <summary>
    /// Builds a one-table data set in the item table layout, with one row per entity. A null list
    /// gives the table with no rows, and an entity that fails to convert is traced and skipped.
    /// </summary>
    private DataSet EntityListToDataSet(List<EntitiesDV.Entity> elEntityList)
    {
      if (elEntityList == null)
      {
        Trace.WriteLine("elEntityList is null");
      }
      DataSet dsRetValue = new DataSet();
      DataTable dtData = Application.Item.EmptyItemDataTable;
      if (elEntityList != null)
      {
        foreach (EntitiesDV.Entity eEntity in elEntityList)
        {
          try
          {
            if (eEntity is EntitiesDV.Government.BAGObject)
            {
              // BAG objects get their address parts written to the trace; every other entity
              // traces only its identifiers.
              EntitiesDV.Government.BAGObject oBAG = (EntitiesDV.Government.BAGObject)(eEntity as EntitiesDV.Government.BAGObject);
              Trace.WriteLine(string.Format("Entity ID={0} \tExternalID={1} \t{2} \t{3} \t{4} \t{5} \t{6} \t{7}",
                                             oBAG.Identifier, DornenoGlobal.ConvertNullAndTrim(eEntity.ExternalId),
                                             oBAG.MailAddress, oBAG.Zipcode, oBAG.HouseNumber, oBAG.HouseLetter, oBAG.HouseNumberAddition, oBAG.City));
            }
            else
            {
              Trace.WriteLine(string.Format("Entity ID={0} \tExternalID={1}",
                                             eEntity.Identifier, DornenoGlobal.ConvertNullAndTrim(eEntity.ExternalId)));
            }
            DataRow drNewRow = dtData.NewRow();
            Type entityType = eEntity.GetType();
            // An entity whose DornenoUniqueID equals LASTENTITYDECOSUNIQUEID, ignoring case,
            // yields no row. Instead, its first comment text, if there is one, is placed in
            // DisplayContext under EDIMessageWithResult.
            bool bWorkComment = false;
            if(eEntity.DornenoUniqueID != null &&
              string.Compare(eEntity.DornenoUniqueID, LASTENTITYDECOSUNIQUEID, true) == 0)
            {
              bWorkComment = true;
            }
            if(!bWorkComment)
            {
              EntityToDataRow(eEntity, ref drNewRow, entityType);
              dtData.Rows.Add(drNewRow);
            }
            if (bWorkComment &&
              eEntity.Comments != null &&
              eEntity.Comments.Count > 0)
            {
              DisplayContext["EDIMessageWithResult"] = eEntity.Comments[0].Text;
            }
          }
          catch (Exception ex)
          {
            Trace.WriteLine(ex);
          }
        }
      }
      dsRetValue.Tables.Add(dtData);
      return dsRetValue;
    }

    /// <summary>
    /// Overload for callers that do not need the list of mapped fields.
    /// </summary>
    private bool EntityToDataRow(EntitiesDV.Entity oEntity, ref DataRow dr, Type oType)
    {
      return EntityToDataRow(oEntity, ref dr, oType, null);
    }
    /// <summary>
    /// Returns false when the entity, row, definition, identifier field or book key is missing, or
    /// when an exception escapes. Errors on single properties are traced and skipped.
    /// </summary>
    private bool EntityToDataRow(EntitiesDV.Entity oEntity, ref DataRow dr, Type oType, List<string> lsMappedFields)
    {
      try
      {
if (Application.Config.IsProfiling)
{
  Trace.WriteLine("Converting entity to data row: " + oEntity.Identifier);
}
        // With a null type nothing is checked or written and true is returned. The recursion below
        // reaches this case when a base type is null.
        if (oType != null)
        {
          if (oEntity == null)
          {
            Trace.WriteLine("Entity is null");
            return false;
          }
          if (dr == null)
          {
            Trace.WriteLine("DataRow is null");
            return false;
          }
          if (oEntity.Identifier == null)
          {
            Trace.WriteLine("Empty Identifier");
            return false;
          }
          if (EntityDefinition == null)
          {
            Trace.WriteLine("No entity definition for entity " + oEntity.Identifier
                                               + " with collection identifier " + DornenoGlobal.ConvertNullAndTrim(oEntity.CollectionIdentifier) +
                                               "  with entity type " + oType.ToString());
            return false;
          }
          if (EntityDefinition.IdentifierField == null)
          {
            Trace.WriteLine("No Identifier field");
            return false;
          }
          if (EntityDefinition.DornenoBookKey == null)
          {
            Trace.WriteLine("No Dorneno BookKey");
            return false;
          }
          // Walks the type chain. For C deriving from B deriving from Entity, the call for C first
          // recurses into B. At B's level, extended properties and the identifier field are
          // handled, then B's own properties. Back at C's level, C's own properties follow. Each
          // level maps only DeclaredOnly properties, and the result of the recursive call is
          // ignored.
          if(string.Compare((oType.BaseType != null ? oType.BaseType.Name : string.Empty), "Entity", true) != 0)
          {
            EntityToDataRow(oEntity, ref dr, oType.BaseType, lsMappedFields);
          }
          else
          {
            // Extended properties are mapped by name like regular properties and are written
            // before any regular property, which matters for the text appending below.
            if(oEntity.ExtendedProperties != null)
            {
              foreach(EntitiesDV.ExtendedPropertyValue extProp in oEntity.ExtendedProperties)
              {
                try
                {
                  FieldMapping fm = FindFieldMapping(extProp.Name);
                  if(fm != null)
                  {
                    if(lsMappedFields != null)
                    {
                      lsMappedFields.Add(fm.DornenoField.ToUpper());
                    }
                    dr[fm.DornenoField] = TranslateExtendedProperty(extProp);
if (Application.Config.IsProfiling)
{
  Trace.WriteLine("Extend property mapping applied " + fm.EntityProperty + " to " + fm.DornenoField +
    " with value " + DornenoGlobal.ConvertNullAndTrim(dr[fm.DornenoField]));
}
                  }
                }
                catch (Exception ex)
                {
                  Trace.WriteLine(ex);
                }
              }
            }

            // When the identifier field is ITEM_KEY, it is covered by the ITEM_KEY assignment that
            // follows at every level.
            if (string.Compare(EntityDefinition.IdentifierField, "ITEM_KEY", true) != 0)
            {
              dr[EntityDefinition.IdentifierField] = oEntity.Identifier;
            }
          }

          dr["ITEM_KEY"] = oEntity.Identifier;
          dr["IT_PARENT_KEY"] = EntityDefinition.DornenoBookKey;

          // Loop over all properties
          foreach (PropertyInfo pi in oType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
          {
            try
            {
              // The Subscribed property is never mapped.
              if (string.Compare(pi.Name, "Subscribed", true) == 0)
              {
                continue;
              }
              FieldMapping fm = FindFieldMapping(pi.Name);
              if (fm != null)
              {
                if (lsMappedFields != null)
                {
                  lsMappedFields.Add(fm.DornenoField.ToUpper());
                }
                // Text fields accumulate. If the column already holds text, the new value is
                // appended after a space and the result is trimmed. With Street set to Main and
                // Number set to 5, both mapped to one text field, the field ends up as Main 5.
                if (App.ItemFieldType(fm.DornenoField) == App.FieldType.TEXT_FIELD)
                {
                  string sFieldValue = DornenoGlobal.ConvertNullAndTrim(dr[fm.DornenoField]);
                  if (sFieldValue.Length == 0)
                  {
                    dr[fm.DornenoField] = DornenoGlobal.ConvertNullAndTrim(pi.GetValue(oEntity, null));
                  }
                  else
                  {
                    sFieldValue = sFieldValue + " " + DornenoGlobal.ConvertNullAndTrim(pi.GetValue(oEntity, null));
                    dr[fm.DornenoField] = DornenoGlobal.ConvertNullAndTrim(sFieldValue);
                  }
                }
                else if (App.ItemFieldType(fm.DornenoField) == App.FieldType.DATE_FIELD)
                {
                  DateTime dt = DornenoGlobal.ConvertNullToDate(pi.GetValue(oEntity, null));
                  // A date equal to DateTime.MinValue after conversion is stored as DBNull instead
                  // of the raw value.
                  if(DateTime.Compare(dt, DateTime.MinValue) != 0)
                  {
                    dr[fm.DornenoField] = pi.GetValue(oEntity, null);
                  }
                  else
                  {
                    dr[fm.DornenoField] = DBNull.Value;
                  }
                }
                else if(App.ItemFieldType(fm.DornenoField) == App.FieldType.NUMERIC_FIELD &&
                        pi.PropertyType == typeof(string))
                {
                  dr[fm.DornenoField] = DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(pi.GetValue(oEntity, null)));
                }
                else
                {
                  dr[fm.DornenoField] = pi.GetValue(oEntity, null);
                }
if (Application.Config.IsProfiling)
{
  Trace.WriteLine("Regular mapping applied " + fm.EntityProperty + " to " + fm.DornenoField
    + " with value " + DornenoGlobal.ConvertNullAndTrim(dr[fm.DornenoField]));
}
              }
            }
            catch (Exception ex)
            {
              Trace.WriteLine(ex);
            }
          }
        }
        return true;
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      return false;
    }

    /// <summary>
    /// Returns the first mapping whose EntityProperty equals the name, ignoring case. A mapping
    /// whose target is not an item field is treated as no mapping.
    /// </summary>
    private FieldMapping FindFieldMapping(string sPropertyName)
    {
      FieldMapping oFieldMapping = EntityDefinition.FieldMappings.Find(delegate(FieldMapping oFM)
      {
        bool bRetValue = false;
        if (oFM != null)
        {
          bRetValue = string.Compare(oFM.EntityProperty, sPropertyName, true) == 0;
        }
        return bRetValue;
      });
      if (oFieldMapping != null &&
          !Application.Item.IsItemField(oFieldMapping.DornenoField))
      {
        oFieldMapping = null;
      }
      return oFieldMapping;
    }

    /// <summary>
    /// Picks the typed Value by the runtime class name. A null argument or an unlisted subclass
    /// yields null.
    /// </summary>
    private object TranslateExtendedProperty(EntitiesDV.ExtendedPropertyValue oEPV)
    {
      object oValue = null;
      if (oEPV != null)
      {
        switch (oEPV.GetType().Name)
        {
          case "ExtendedPropertyStringValue":
            oValue = ((EntitiesDV.ExtendedPropertyStringValue)oEPV).Value;
            break;
          case "ExtendedPropertyIntegerValue":
            oValue = ((EntitiesDV.ExtendedPropertyIntegerValue)oEPV).Value;
            break;
          case "ExtendedPropertyDateTimeValue":
            oValue = ((EntitiesDV.ExtendedPropertyDateTimeValue)oEPV).Value;
            break;
          case "ExtendedPropertyBooleanValue":
            oValue = ((EntitiesDV.ExtendedPropertyBooleanValue)oEPV).Value;
            break;
          case "ExtendedPropertyDoubleValue":
            oValue = ((EntitiesDV.ExtendedPropertyDoubleValue)oEPV).Value;
            break;
        }
      }
      return oValue;
    }
    /// <summary>
    /// Runs a filtered, sorted query for the definition's EntityTypeKey. The web path sends the
    /// HMAC header and the exporting user name. The assembly path uses the five-argument Query with
    /// the login name when the class has one, and the four-argument form otherwise.
    /// </summary>
    private List<EntitiesDV.Entity> QueryExternalEntities(EDIFilterDV fFilterConditions, string sProperty,
      bool bSortDescending)
    {
      List<EntitiesDV.Entity> entityList = null;
      if (EDISubscription.EndpointURL.Length > 0)
      {

        EDIClientDV client = null;
        try
        {
          client = CreateChannel(EDISubscription.EndpointURL);
          string clientHMAC = PrepareClientHMAC(client);
        Trace.WriteLine("Query external entities from " + EDISubscription.EndpointURL);
        using (new OperationContextScope((IContextChannel)client))
        {
            // Set HTTP Header for HMAC key
            OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = new HttpRequestMessageProperty()
            {
              Headers = 
            {
              { "X-Dorneno-HMAC", clientHMAC }
            }
            };
            Agent.AddApmHeaderToCurrentWcfScope();
            string exportingUserName = string.Empty;
            if (string.IsNullOrWhiteSpace(Application.Config.EDIAuthenticationField))
            {
              exportingUserName = Application.User.UserName;
            }
            else if (Application.User != null && Application.User.UserItem != null)
            {
              exportingUserName = DornenoGlobal.ConvertNullAndTrim(Application.User.UserItem.ItemDataRow[Application.Config.EDIAuthenticationField]);
            }
            entityList = client.Query(EntityDefinition.EntityTypeKey, fFilterConditions, sProperty, bSortDescending, exportingUserName);
          }
        }
        finally
        {
          // Close proper
          CloseClientConnection(client);
        }
      }
      else
      {
        Type interfaceType;
        object request = CreateAnObjectInstance(out interfaceType, EDISubscription.EndpointAssembly, EDISubscription.ClassName);
        Object[] parameters = null;
        Type[] parameterTypes = new Type[] { typeof(string), typeof(EDIFilterDV), typeof(string), typeof(bool), typeof(string) };
        if(UserInterfaceContainsMethod(request.GetType(), parameterTypes, "Query"))
        {
          parameters = new object[] { EntityDefinition.EntityTypeKey, fFilterConditions, sProperty, bSortDescending, Application.User.UserName };
          entityList = (List<EntitiesDV.Entity>)interfaceType.InvokeMember("Query",
            BindingFlags.InvokeMethod, null, request, parameters);
        }
        else
        {
          parameters = new object[] { EntityDefinition.EntityTypeKey, fFilterConditions, sProperty, bSortDescending };
          entityList = (List<EntitiesDV.Entity>)interfaceType.InvokeMember("Query",
            BindingFlags.InvokeMethod, null, request, parameters);
        }
      }
      return entityList;
    }
    /// <summary>
    /// Loads the assembly from the given path and invokes the first constructor that
    /// GetConstructors returns with no arguments, so that constructor must take none. Any failure,
    /// including a missing type, is traced and yields null.
    /// </summary>
    private object CreateAnObjectInstance(out Type tType, string sAssemblyName, string sTypeObject)
    {
      object objRetVal = null;
      tType = null;
      try
      {
        Trace.WriteLine("Creating instance of " + sTypeObject + " from assembly " + sAssemblyName);
        Assembly oAssembly = Assembly.LoadFrom(sAssemblyName);
        tType = oAssembly.GetType(sTypeObject);
        objRetVal = tType.GetConstructors()[0].Invoke(null);
        Trace.WriteLine("Created instance of " + sTypeObject + " from assembly " + sAssemblyName);
      }
      catch (Exception ex)
      {
        Trace.WriteLine("Failed to create instance of " + sTypeObject + " from assembly " + sAssemblyName);
        Trace.WriteLine(ex);
      }
      return objRetVal;
    }
    /// <summary>
    /// Creates a basic HTTP channel and returns null if the address or the factory cannot be
    /// created.
    /// </summary>
    private static EDIClientDV CreateChannel(string sUrl)
    {
      EDIClientDV client = null;
      // Create a channel factory
      BasicHttpBinding binding = new BasicHttpBinding();
      // An https URL turns on transport security; any other URL uses the binding's default
      // security mode.
      if (sUrl.StartsWith("https://"))
        binding.Security.Mode = BasicHttpSecurityMode.Transport;
      // The message size, buffer pool and string content limits are raised to Int32.MaxValue so
      // that large entity lists can be received.
      binding.MaxReceivedMessageSize = Int32.MaxValue;
      binding.MaxBufferPoolSize = Int32.MaxValue;
      XmlDictionaryReaderQuotas xmlReaderQuotas = new XmlDictionaryReaderQuotas();
      xmlReaderQuotas.MaxStringContentLength = Int32.MaxValue;
      binding.ReaderQuotas = xmlReaderQuotas;

      try
      {
        EndpointAddress endpointAddress = new EndpointAddress(sUrl);
        ChannelFactory<EDIClientDV> factory = new ChannelFactory<EDIClientDV>(binding, endpointAddress);
        client = factory.CreateChannel();
      }
      catch(Exception ex)
      {
        Trace.WriteLine("Failed to establish connection to " + sUrl);
        Trace.WriteLine(ex);
      }
      return client;
    }

    #region Filter, Order by and field mapping on externally created query

    /// <summary>
    /// Translates names in one direction: with bGetMappedProperties true, item fields become entity
    /// properties, and with it false, properties become item fields. The output keeps the input's
    /// length and order, and a name without a mapping leaves null at its index. A null or empty
    /// input returns null.
    /// </summary>
    private string[] GetMappedFieldsOrProperties(string[] saFieldsProperties, bool bGetMappedProperties)
    {
      string[] retFieldsOrProperties = null;
      try
      {
        if (saFieldsProperties != null &&
            saFieldsProperties.Length > 0)
        {
          string sIdentifier = EntityDefinition.IdentifierField;
          retFieldsOrProperties = new string[saFieldsProperties.Length];
          for (int i = 0; i <= saFieldsProperties.Length - 1; i++)
          {
            // The alias checks ignore case and surrounding spaces. With identifier field
            // IT_SEQUENCE and input SEQUENCE, CITY, true gives IDENTIFIER and CITY's property,
            // while false turns IDENTIFIER into SEQUENCE.
            if (string.Compare(sIdentifier, saFieldsProperties[i].Trim(), true) == 0 ||
                string.Compare("ITEM_KEY", saFieldsProperties[i].Trim(), true) == 0 ||
                string.Compare(D5IdentifierField, saFieldsProperties[i].Trim(), true) == 0 ||
                string.Compare(IdentifierFieldProperty, saFieldsProperties[i].Trim(), true) == 0) // In case sequence is the identifier of the entity
            {
              retFieldsOrProperties[i] = (bGetMappedProperties
                ? IdentifierFieldProperty
                : (string.Compare("IT_SEQUENCE", sIdentifier, true) == 0
                    ? D5IdentifierField
                    : sIdentifier));
            }
            else
            {
              if (bGetMappedProperties)
              {
                FieldMapping oFieldMapping;
                oFieldMapping = EntityDefinition.FieldMappings.Find(delegate(FieldMapping fm)
                {
                  // Unlike the alias checks, these lookups compare trimmed names with case.
                  return string.Compare(fm.DornenoField.Trim(), saFieldsProperties[i].Trim()) == 0;
                });
                if (oFieldMapping != null)
                {
                  retFieldsOrProperties[i] = oFieldMapping.EntityProperty;
                }
              }
              else
              {
                FieldMapping oFieldMapping;
                oFieldMapping = EntityDefinition.FieldMappings.Find(delegate(FieldMapping fm)
                {
                  return string.Compare(fm.EntityProperty.Trim(), saFieldsProperties[i].Trim()) == 0;
                });
                if (oFieldMapping != null)
                {
                  retFieldsOrProperties[i] = oFieldMapping.DornenoField;
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return retFieldsOrProperties;
    }

    /// <summary>
    /// Hands the container's Filter to EDIFilter together with the external property names at
    /// matching positions, and EDIFilter builds the external filter.
    /// </summary>
    private EDIFilterDV GetFilterCondition()
    {
      // fields to properties
      string[] saPropertyNames = GetMappedFieldsOrProperties(Filter.FilterFields, true);
      EDIFilter oEDIFilter = new EDIFilter(Application, this);
      EDIFilterDV oEDIFilterDV = oEDIFilter.GetEDIFilter(Filter, saPropertyNames);

      return oEDIFilterDV;
    }

    /// <summary>
    /// OrderBy SURNAME DESC splits into two words. SURNAME's mapped property becomes sProperty, and
    /// bOrder is true because a second word exists, whatever that word says. An unmapped first word
    /// equal to the identifier field gives Identifier; anything else leaves sProperty empty.
    /// </summary>
    private void SplitOrderBy(out string sProperty, out bool bOrder)
    {
      bOrder = false;
      sProperty = string.Empty;
      if (OrderBy.Length > 0)
      {
        string[] saProp = OrderBy.TrimEnd(' ').Split(' ');
        if (saProp != null)
        {
          FieldMapping oFieldMapping;
          oFieldMapping = EntityDefinition.FieldMappings.Find(delegate(FieldMapping oFM)
          {
            bool bRetValue = false;
            if (oFM != null)
            {
              bRetValue = string.Compare(oFM.DornenoField, saProp[0], true) == 0;
            }
            return bRetValue;
          });
          if (oFieldMapping == null && string.Compare(saProp[0], EntityDefinition.IdentifierField, true) == 0)
          {
            sProperty = "Identifier";
          }

          if (oFieldMapping != null && Application.Item.IsItemField(oFieldMapping.DornenoField))
          {
            sProperty = oFieldMapping.EntityProperty;
          }

          // bOrder is passed on as the sort-descending argument of the query.
          bOrder = saProp.Length > 1;
        }
      }
    }
    #endregion //Filter, Order by and field mapping on externally created query

    #region Security
    /// <summary>
    /// Sends the nonce in base64 as X-Dorneno-Nonce and calls ReturnCredentials. It returns the
    /// credentials together with the X-Dorneno-HMAC and X-Dorneno-Nonce response headers, either of
    /// which can be null, and returns null when no endpoint URL is configured.
    /// </summary>
    private Tuple<ConnectCredentials, string, string> GetCredentialsFromWebEDI(byte[] nonce, EDIClientDV client = null)
    {
      if (EDISubscription.EndpointURL.Length <= 0)
      {
        return null;
      }
      ConnectCredentials oCred;
      string clientHMAC = null;
      string responseNonce = null;
      client = client != null ? client : CreateChannel(EDISubscription.EndpointURL);
      using (new OperationContextScope((IContextChannel)client))
      {
        OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = new HttpRequestMessageProperty()
        {
          Headers = 
            {
              { "X-Dorneno-Nonce", Convert.ToBase64String(nonce) }
            }
        };
        Agent.AddApmHeaderToCurrentWcfScope();
        oCred = client.ReturnCredentials();
        // The response properties are read inside the scope, because OperationContext.Current
        // belongs to that scope.
        clientHMAC = (OperationContext.Current.IncomingMessageProperties?[HttpResponseMessageProperty.Name] as HttpResponseMessageProperty)?.Headers.Get("X-Dorneno-HMAC");
        responseNonce = (OperationContext.Current.IncomingMessageProperties?[HttpResponseMessageProperty.Name] as HttpResponseMessageProperty)?.Headers.Get("X-Dorneno-Nonce");
      }
      return new Tuple<ConnectCredentials, string, string>(oCred, clientHMAC, responseNonce);
    }

    /// <summary>
    /// Builds the request proof by signing the server's response nonce, decoded from base64, with
    /// HMAC-SHA256. It returns null when the secret column does not exist or the server sent no
    /// nonce. The local nonce sent out is not checked here.
    /// </summary>
    private string PrepareClientHMAC(EDIClientDV client = null)
    {
      ConnectSystem cs = new ConnectSystem(Application);
      if(!cs.ApiClientSecretColumnExists)
      {
        return null;
      }
      Tuple<ConnectCredentials, string, string> oCred = GetCredentialsFromWebEDI(Guid.NewGuid().ToByteArray(), client);
      string clientHMAC = null;
      if (!string.IsNullOrWhiteSpace(oCred?.Item3))
      {
        string sysCode, myUserName;
        cs.SplitSystemAndUserName(oCred.Item1?.SystemIdentifier, out sysCode, out myUserName, false);
        cs.SystemCode = sysCode;
        // The secret is stored base64-encoded; decoding it gives the HMAC key bytes.
        HMACSHA256 hmac = new HMACSHA256(Convert.FromBase64String(cs.ApiClientSecret));
        clientHMAC = Convert.ToBase64String(hmac.ComputeHash(Convert.FromBase64String(oCred.Item3)));
      }
      return clientHMAC;
    }

    /// <summary>
    /// Accepts the remote system when the HMAC it returned over our nonce matches one computed with
    /// the stored secret. Failing that, it accepts the system when ConnectSystem.ValidateSystem
    /// accepts the returned system code, password and user name. Only the web path can supply an
    /// HMAC, so the assembly path relies on the password check.
    /// </summary>
    private bool ValidateSystem()
    {
      bool bValid = false;
      try
      {
        ConnectCredentials oCred;
        string clientHMAC = null;
        // A fresh 16-byte nonce for each validation ties the returned HMAC to this exchange.
        byte[] nonce = Guid.NewGuid().ToByteArray();
        if (EDISubscription.EndpointURL.Length > 0)
        {
          Tuple<ConnectCredentials, string, string> result = GetCredentialsFromWebEDI(nonce);
          oCred = result?.Item1;
          clientHMAC = result?.Item2;
        }
        else
        {
          Type interfaceType;
          object request = CreateAnObjectInstance(out interfaceType,
                                            EDISubscription.EndpointAssembly, EDISubscription.ClassName);
          object[] parameters = new object[] { };
          oCred = (ConnectCredentials)interfaceType.InvokeMember("ReturnCredentials",
            BindingFlags.InvokeMethod, null, request, parameters);
        }
        if (oCred != null)
        {
          ConnectSystem cs = new ConnectSystem(Application);
          string sSystemCode;
          string myUsername;
          cs.SplitSystemAndUserName(oCred.SystemIdentifier, out sSystemCode, out myUsername, false);
          cs.SystemCode = sSystemCode;
          if(!string.IsNullOrEmpty(clientHMAC) && cs.ApiClientSecretColumnExists)
          {
            HMACSHA256 hmac = new HMACSHA256(Convert.FromBase64String(cs.ApiClientSecret));
            bValid = Convert.ToBase64String(hmac.ComputeHash(nonce)) == clientHMAC;
          }
          // The password check runs only when the HMAC check has not already passed.
          bValid = bValid || cs.ValidateSystem(sSystemCode, oCred.Password, myUsername);
          if (bValid)
          {
            cs.SystemCode = sSystemCode;
            // The system key recorded here is what EntityDefinition later copies into its
            // ConnectSystem.
            m_sSystemKey = cs.SystemKey;
            // When impersonation is allowed and the system identifier carries a user name,
            // validity is narrowed to whether that user may view the item at ItemKey.
            if (cs.AllowSystemImpersonation &&
                myUsername.Length > 0)
            {
              DornenoUser user = new DornenoUser(Application, myUsername);
              DornenoRights rights = new DornenoRights(Application, Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(ItemKey, Application), user);
              bValid = rights.MayView;
              if (!bValid)
              {
                Trace.WriteLine("Client system failed to authenticate. Given user does not have access to book.");
              }
            }
          }
          else
          {
            Trace.WriteLine("Client system failed to authenticate. Invalid credentials received.");
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return bValid;
    }
    #endregion
    /// <summary>
    /// Dorneno 5 does not have a UserInterface call to support multiple parameters in the specified
    /// types.
    /// </summary>
    /// <param name="oType"></param>
    /// <param name="oParams"></param>
    /// <param name="sMethodName"></param>
    /// <returns></returns>
    private bool UserInterfaceContainsMethod(Type oType, Type[] oParams, string sMethodName)
    {
      bool bRetValue = false;
      try
      {
        // GetMethod with an exact list of parameter types finds only a public method with that
        // signature. An ambiguity or any other error is traced and reads as false.
        if (oType.GetMethod(sMethodName, oParams) != null)
        {
          bRetValue = true;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return bRetValue;
    }

    /// <summary>
    /// Builds an external filter with at most one condition, for the first SURNAME field found, and
    /// takes its value from the same position in FilterValues. The container's Filter is cleared
    /// whenever it had fields, with or without a match.
    /// </summary>
    private EDIFilterDV GetFilterOnSurname()
    {
      EDIFilterDV oEDIFilter = new EDIFilterDV();
      try
      {
        if (Filter != null)
        {
          string[] Fields = Filter.FilterFields;
          string[] Values = Filter.FilterValues;
          if (Fields != null && Fields.Length > 0)
          {
            for (int i = 0; i < Fields.Length; i++)
            {
              if (string.Compare(Fields[i], "SURNAME", true) == 0)
              {
                VelviVia.EDI.Interface.FilterCondition oFC = new VelviVia.EDI.Interface.FilterCondition();
                // The mapping comes from the current EntityDefinition, which is the related one
                // while m_bRelEntity is set.
                oFC.PropertyName = EntityDefinition.FindFieldMapping(Fields[i], true).EntityProperty;
                if (Values != null && Values.Length > i)
                {
                  oFC.PropertyValue = Values[i];
                }
                oEDIFilter.Add(oFC);
                break;
              }
            }

            Filter.ClearFilter();
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return oEDIFilter;
    }

    /// <summary>
    /// Counts related items by loading all of them through SetRelatedItems, which replaces
    /// ItemDataSet as a side effect. Any error gives zero.
    /// </summary>
    private int GetRelatedCount(string sParentKey)
    {
      int iReturn = 0;
      try
      {
        SetRelatedItems(sParentKey);
        if (ItemDataSet != null &&
            ItemDataSet.Tables.Count > 0 &&
            ItemDataSet.Tables[0].Rows.Count > 0)
        {
          iReturn = ItemDataSet.Tables[0].Rows.Count;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return iReturn;
    }
    #region bc
    /// <summary>
    /// Only an item with an empty BARCODE is changed. An empty incoming value makes the item
    /// generate a barcode, and any other value is used only when FindItemByBarcode finds no item
    /// that already holds it.
    /// </summary>
    private void SetBarcodeValue(string sBarcodeValue, IGaltaNia diItem)
    {
      try
      {
        if (diItem != null &&
            diItem.ItemDataRow != null &&
            DornenoGlobal.ConvertNullAndTrim(diItem.ItemDataRow["BARCODE"]).Length == 0)
        {
          if (sBarcodeValue != null &&
              sBarcodeValue.Length == 0)
          {
            diItem.ItemDataRow["BARCODE"] = diItem.GenerateBarcode();
          }
          else
          {
            string sItemKey = string.Empty;
            if (!Application.Item.FindItemByBarcode(sBarcodeValue, out sItemKey))
            {
              diItem.ItemDataRow["BARCODE"] = sBarcodeValue;
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    #endregion bc

    #region-- added for EDI connector config
    /// <summary>
    /// Fetches the external source's introduction text in the current user's language. Failures are
    /// traced and give an empty string.
    /// </summary>
    public string GetIntroductionText()
    {
      string introductionText = string.Empty;
      try
      {
        if (EDISubscription.EndpointURL.Length > 0)
        {
          EDIClientDV client = null;
          try
          {
            client = CreateChannel(EDISubscription.EndpointURL);
            using (new OperationContextScope((IContextChannel)client))
            {
            Agent.AddApmHeaderToCurrentWcfScope();
                introductionText = client.GetIntroductionText(Application.User.Language);
            }
          }
          finally
          {
            // Close proper
            CloseClientConnection(client);
          }
        }
        else
        {
          Type interfaceType;
          object request = CreateAnObjectInstance(out interfaceType, EDISubscription.EndpointAssembly, EDISubscription.ClassName);
          object[] parameters = new object[] { Application.User.Language };
          introductionText = (string)interfaceType.InvokeMember("GetIntroductionText",
            BindingFlags.InvokeMethod, null, request, parameters);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return introductionText;
    }

    /// <summary>
    /// Returns the item fields that can be searched on, separated by pipes. An empty answer or *
    /// gives an empty string.
    /// </summary>
    public string GetSearchableFields()
    {
      string externalFields = string.Empty;
      string dornenoFields = string.Empty;
      try
      {
        if (EDISubscription.EndpointURL.Length > 0)
        {
          EDIClientDV client = null;
          try
          {
            client = CreateChannel(EDISubscription.EndpointURL);
            using (new OperationContextScope((IContextChannel)client))
            {
            Agent.AddApmHeaderToCurrentWcfScope();
                externalFields = client.GetSearchableProperties();
            }
          }
          finally
          {
            // Close proper
            CloseClientConnection(client);
          }
        }
        else
        {
          Type interfaceType;
          object request = CreateAnObjectInstance(out interfaceType, EDISubscription.EndpointAssembly, EDISubscription.ClassName);
          object[] parameters = new object[] { };
          externalFields = (string)interfaceType.InvokeMember("GetSearchableProperties",
            BindingFlags.InvokeMethod, null, request, parameters);
        }
        if (!string.IsNullOrEmpty(externalFields) && externalFields != "*")
        {
          string[] extSplit = externalFields.Split('|');
          // Each external property name is mapped to its item field, so Surname|City with both
          // mapped gives SURNAME|CITY before AddPipeIfMissing. An unmapped name leaves an empty
          // slot between pipes.
          List<string> lDornenoFields = new List<string>(GetMappedFieldsOrProperties(extSplit, false));
          if (lDornenoFields != null)
          {
            dornenoFields = string.Join("|", lDornenoFields.ToArray());
          }
          DornenoGlobal.AddPipeIfMissing(ref dornenoFields);
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return dornenoFields;
    }

    /// <summary>
    /// Counts the related items of a parent by its main identifier, which is read before the flag
    /// switches EntityDefinition to the related definition.
    /// </summary>
    public int CountRelated(string sParentKey)
    {
      int relatedCount = 0;
      try
      {
        IGaltaNia di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentKey, Application);

        string sParentId = DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow[EntityDefinition.IdentifierField]);
        m_bRelEntity = true;
        if (EDISubscription.RelatedEntityDefinitionKey.Length > 0 &&
            di != null && di.ItemDataRow != null)
        {
          EDIFilterDV oFilter = GetFilterOnSurname();
          if (EDISubscription.EndpointURL.Length > 0)
          {
            EDIClientDV client = null;
            try
            {
              client = CreateChannel(EDISubscription.EndpointURL);
              using (new OperationContextScope((IContextChannel)client))
              {
              Agent.AddApmHeaderToCurrentWcfScope();
                  relatedCount = client.CountRelated(sParentId, oFilter);
              }
            }
            finally
            {
              // Close proper
              CloseClientConnection(client);
            }
          }
          else
          {
            Type interfaceType;
            object request = CreateAnObjectInstance(out interfaceType, EDISubscription.EndpointAssembly, EDISubscription.ClassName);
            Type[] parameterTypes = new Type[] { typeof(string), typeof(EDIFilterDV) };
            // An assembly class without CountRelated(string, Filter) falls back to loading the
            // related items and counting their rows.
            if(UserInterfaceContainsMethod(request.GetType(), parameterTypes, "CountRelated"))
            {
              object[] parameters = new object[] { sParentId, oFilter };
              relatedCount = (int)interfaceType.InvokeMember("CountRelated",
              BindingFlags.InvokeMethod, null, request, parameters);
            }
            else
            {
              relatedCount = GetRelatedCount(sParentKey);
            }
          }
        }
        m_bRelEntity = false;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
        // A web endpoint that rejects the CountRelated action, recognised by the exception's type
        // name, falls back to the same row count.
        if(string.Compare(ex.GetType().Name, "ActionNotSupportedException", true) == 0)
        {
          return GetRelatedCount(sParentKey);
        }
      }
      return relatedCount;
    }

    #endregion

    /// <summary>
    /// Keeps entities fetched for lists and those fetched for a single form in separate cache
    /// entries while ReuseExternalEntities is off.
    /// </summary>
    public enum EDIOutputFormat
    {
      LIST = 0,
      FORM = 1
    }
  }
}
