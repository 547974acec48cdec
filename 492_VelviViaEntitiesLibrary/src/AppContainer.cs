using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using Dorneno.DornenoApp;

using VelviVia.Mapping;
using VelviVia.Exceptions;

using Dorneno.EvdaBex;
using Dorneno.GaltaNia;


namespace VelviVia.Entities.Library
{
  /// <summary>
  /// This class represents entity of type Dorneno Container.
  /// </summary>
  public class AppContainer : AppEntity
  {

    /// <summary>
    /// Set reference to the entity mapping.
    /// </summary>
    private EntityDefinition m_EntityMapping;

    private IGaltaNia m_Item;
    /// <summary>
    /// Base constructor of Entity.
    /// </summary>
    /// <param name="oApp">Reference to EvdaBex Object</param>
    /// <param name="oEntity">Reference to related Entity</param>
    public AppContainer(App oApp, Entity oEntity)
      : base(oApp, oEntity, false)
    { }

    #region Properties
    /// <summary>
    /// Reference to mapping definition of entity.
    /// </summary>    
    public override EntityDefinition Mapping
    {
      get
      {
        if ((this.m_EntityMapping == null) && (this.Entity != null))
        {
          this.m_EntityMapping = new EntityDefinition(
            Application,
            CollectionIdentifier,
            this.Entity.GetType().Name,
            ConnectSystem);

          //Set dorneno book key defined on mapping level
          if ("|CASEDOCUMENT|CASEDECISION|".IndexOf("|" + this.Mapping.EntityTypeKey + "|") > -1)
          {
            IGaltaNiaContainer galtaNiaContainer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(this.Mapping.DornenoBookKey, Application, "CONTAINER") as IGaltaNiaContainer;
            // The exclusive document book has priority; the decision book is used only when the
            // container has no exclusive document book.
            if (galtaNiaContainer != null && galtaNiaContainer.RootExclusiveDocumentBook != null)
            {
              this.Mapping.DornenoBookKey = DornenoGlobal.ConvertNullAndTrim(galtaNiaContainer.RootExclusiveDocumentBook.ItemKey);
            }
            else if (galtaNiaContainer != null && galtaNiaContainer.RootDecisionBook != null)
            {
              this.Mapping.DornenoBookKey = DornenoGlobal.ConvertNullAndTrim(galtaNiaContainer.RootDecisionBook.ItemKey);
            }
          }
        }

        return this.m_EntityMapping;
      }
    }

    /// <summary>
    /// Reference to related dorneno item.
    /// </summary>    
    protected internal override IGaltaNia Item
    {
      get 
      {
        if (this.m_Item == null)
        {
          // For root item types the item is the container loaded from the book key; for other
          // types the book key becomes the entity's unique id and the base item is used.
          if (this.Application.Item.RootItemTypes.IndexOf("|" + this.Mapping.GaltaNiaType + "|") > -1)
          {
            this.m_Item = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(this.Mapping.DornenoBookKey, Application, "CONTAINER") as IGaltaNiaContainer;
          }
          else
          {
            this.Entity.DornenoUniqueID = this.Mapping.DornenoBookKey;
            this.m_Item = base.Item;
          }
        }
        return this.m_Item;
      }
    }
    #endregion

    #region Retrieve Methods

    /// <summary>
    /// Retrieves a list of Entities.
    /// </summary>
    /// <param name="dctFilters">A dictionary of filter keys and filter values, 
    /// when key = 'DeletedOn' and value = Boolean then this parameter is evaluated.
    /// When key = '', then all filter criteria are removed.</param>
    /// <param name="iStartRecord">Counter value of the start record of the list of Items 
    /// </param>
    /// <param name="iMaxRecords">Number of items to retrieve.</param>
            /// <returns>Returns a list of Entities.</returns>
    public List<Entity> GetEntities(Dictionary<string, string> dctFilters, int iStartRecord, int iMaxRecords)
    {
      int iRecordCount = 0;

      return GetEntities(dctFilters, iStartRecord, iMaxRecords, out iRecordCount);
    }

    /// <summary>
    /// Retrieves a list of Entities.
    /// </summary>
    /// <param name="dctFilters">A dictionary of filter keys and filter values, 
    /// when key = 'DeletedOn' and value = Boolean then this parameter is evaluated.
    /// When key = '', then all filter criteria are removed.</param>
    /// <param name="iStartRecord">Counter value of the start record of the list of Items 
    /// </param>
    /// <param name="iMaxRecords">Number of items to retrieve.</param>
    /// <param name="iRecordCount">Output parameter</param>
    /// <returns>Returns a list of Entities.</returns>
    public List<Entity> GetEntities(Dictionary<string, string> dctFilters, int iStartRecord, int iMaxRecords, out int iRecordCount)
    {
      List<Entity> lEntities = new List<Entity>();
      iRecordCount = 0;
      try
      {
        SetItemDataSet(dctFilters, iStartRecord, iMaxRecords);

        DataSet ItemDataSet = Item.ItemDataSet;

        if (
          (ItemDataSet != null) &&
          (ItemDataSet.Tables.Count > 0) &&
          (ItemDataSet.Tables[0].Rows.Count > 0))
        {
          // When CountFullDataSetCount is set, the count covers the full data set rather than the
          // unfiltered count, so it may differ from the number of entities returned.
          iRecordCount = (Item.CountFullDataSetCount) ? Item.FullDataSetCount : Item.UnfilteredRecordCount;
          string sItemKey = string.Empty;
          string sItemKeyFieldName = "ITEM_KEY";
          // Book data rows carry their key in BOOKDATAITEMKEY instead of ITEM_KEY.
          if (string.Compare(Item.ItemType2, "BOOKDATA", /*ignoreCase*/true) == 0)
          {
            sItemKeyFieldName = "BOOKDATAITEMKEY";
          }
          // Only the presence of the DeletedOn key matters here; its value is not read. A null
          // dctFilters throws, and the catch below returns an empty list.
          bool bDeleted = dctFilters.ContainsKey("DeletedOn");

          foreach (DataRow dr in ItemDataSet.Tables[0].Rows)
          {
            sItemKey = DornenoGlobal.ConvertNullAndTrim(dr[sItemKeyFieldName]);
            // Rows with an empty key are skipped without being logged.
            if (!string.IsNullOrEmpty(sItemKey))
            {
              Entity newEntity = (Entity)new EntityType(Application, this.Entity.GetType().Name).EntityInstance;
              newEntity.CollectionIdentifier = this.Entity.CollectionIdentifier;
              newEntity.DornenoUniqueID = sItemKey;
              AppEntity appEntity = GetAppEntityFromEntity(Application, newEntity, ConnectSystem, null, /*bSkipRowCheck*/false);
              if ((appEntity != null) && (appEntity.ConnectSystem != null))
              {
                // Impersonated systems skip the rights check when deleted records are requested,
                // so SystemMayView can pass for those rows.
                if (appEntity.ConnectSystem.IsImpersonated && bDeleted)
                {
                  /* 
                   * Added this fragment or caseFile will not be retrieved 
                   * bij Mailroom Update Retrieve Screen 'Selectie'
                   */
                  appEntity.SkipRightsCheck = true;
                }
                // Rows that the calling system may not view are left out of the list and only
                // traced, so the list can be shorter than iRecordCount.
                if (appEntity.SystemMayView)
                {
                  newEntity = appEntity.Retrieve(bDeleted);
                  lEntities.Add(newEntity);
                }
                else
                {
                  Trace.WriteLine("Failed to retrieve and add Entity to list, due to system insufficient rights :" + newEntity.DornenoUniqueID);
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

      return lEntities;
    }
    /// <summary>
    /// Fills Item.ItemDataSet, either from the sub books of a document book or from the parent
    /// item. Errors are only traced, so the caller may read a stale or empty data set.
    /// </summary>
    private void SetItemDataSet(Dictionary<string, string> dctFilters, int iStartRecord, int iMaxRecords)
    {
      try
      {
        // The filter and order are set before either load runs, so both paths use them.
        this.SetFilter(dctFilters, iStartRecord, iMaxRecords, null, null);
        this.SetOrder(OrderBy);
        bool bDocumentBook = false;
        string sOwnerKey = string.Empty;
        if (string.Compare(this.Entity.GetType().Name, "CASETYPE", /*ignoreCase*/true) == 0)
        {
          IGaltaNiaContainer galtaNiaContainer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(Item.ItemKey, Application, "CONTAINER") as IGaltaNiaContainer;
          // Bit 512 of BookProperties selects the document book path; without it the records are
          // loaded from the parent item.
          if ((galtaNiaContainer != null) && (((int)galtaNiaContainer.BookProperties & 512) == 512))
          {
            string owner = string.Empty;
            // Only the first related HIERARBOOKDATA key is used as the owner; any further related
            // keys are ignored.
            string[] relKeys = galtaNiaContainer.GetRelItemKeys("CONTAINER", "HIERARBOOKDATA", false);
            if ((relKeys != null) && (relKeys.Length > 0))
            {
              owner = relKeys[0];
              sOwnerKey = Item.ItemKey;
              // Item.ItemKey is switched to the owner so that SearchSubBooks runs against the
              // owning book; it is put back after the search.
              Item.ItemKey = owner;
              bDocumentBook = true;
            }
          }
        }
        if (bDocumentBook)
        {
          Item.SearchSubBooks(iStartRecord, iMaxRecords, "R");
          // Restores the key saved before the switch. If SearchSubBooks throws, this line is
          // skipped and Item keeps the owner key.
          Item.ItemKey = sOwnerKey;
        }
        else
        {
          if (dctFilters.ContainsKey("DeletedOn"))
          {
            Item.SetItemFromParent(Item.ItemType2, Item.RelType, iStartRecord, iMaxRecords, Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords.All);
          }
          else
          {
            Item.SetItemFromParent(Item.ItemType2, Item.RelType, iStartRecord, iMaxRecords);
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    #endregion
  }
}
