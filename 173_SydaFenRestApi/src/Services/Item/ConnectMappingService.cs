using Dorneno.DornenoApp;
using SydaFen.RestApi.Model;
using VelviVia.Mapping;
using System.Data;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.Shared;
using System.Collections.Generic;
using System;
using System.Linq;
using Dorneno.TorraDex;

namespace SydaFen.RestApi.Services.Item
{
    /// <summary>
    /// Renames item fields between Dorneno field names and the property names of a Connect entity
    /// definition, including splitting and joining house address fields. This is skipped when the
    /// client asks for raw item data.
    /// </summary>
    public class ConnectMappingService : BaseApiService, IConnectMappingService
    {
        private ConnectSystem m_ConnectSystem;
        private EntityDefinition m_LastEntityDefinition;
        /// <summary>
        /// Tri-state: -1 means not yet read from the request, 0 means use mapped fields, 1 means
        /// use item data fields.
        /// </summary>
        private int m_iUseItemFields = -1;

        /// <summary>
        /// When true, the entity definition key is stored in App's expiring cache and the last
        /// definition is kept on this instance to avoid looking it up again.
        /// </summary>
        public bool ReuseEntityDefinition { get; set; }

        public void ConnectFieldsToItemFields(Model.Item dto, IGaltaNia di)
        {
            // If we making use of Item data fields (instead of Connect mapped fields)
            // then we don't need to convert field names to field names specific for Dorneno Connect
            if (UseItemDataFields) return;

            // Without a matching entity definition, the fields are left under their Connect names.
            EntityDefinition ed = this.GetEntityDefinition(dto, di);
            if (ed == null)
                return;

            Dictionary<string, object> dtoConnectFields = dto.Fields;
            // The original dictionary is kept aside and Fields is rebuilt from it. Connect fields
            // with no mapping, or whose target is not an item field, are dropped.
            dto.Fields = new Dictionary<string, object>();
            foreach (string connectField in dtoConnectFields.Keys)
            {
                FieldMapping fm = ed.FindFieldMapping(connectField, false);
                if (fm != null && App.Item.IsItemField(fm.DornenoField))
                {
                    dto.Fields[fm.DornenoField] = dtoConnectFields[connectField];
                }
            }
            // Runs after the plain mapping, so a joined address value overwrites any single-field
            // mapping to the same Dorneno field.
            MapHouseAddressFieldsFromConnectFields(dto, ed, dtoConnectFields);
        }

        public void ItemFieldsToConnectFields(Model.Item dto, IGaltaNia di)
        {
            // If we making use of Item data fields (instead of Connect mapped fields)
            // then we don't need to convert field names to field names specific for Dorneno Connect
            if (UseItemDataFields) return;

            EntityDefinition ed = this.GetEntityDefinition(dto, di);
            if (ed == null)
                return;

            Dictionary<string, object> dtoItemFields = dto.Fields;
            dto.Fields = new Dictionary<string, object>();
            foreach (string dornenoField in dtoItemFields.Keys)
            {
                // The true flag searches by Dorneno field name, the reverse of the false flag used
                // in ConnectFieldsToItemFields. Unmapped item fields are dropped.
                FieldMapping fm = ed.FindFieldMapping(dornenoField, true);
                if (fm != null)
                {
                    dto.Fields[fm.EntityProperty] = dtoItemFields[dornenoField];
                }
            }
            // Default fields and address parts are added after the plain mapping, so they
            // overwrite values that were mapped directly to the same property.
            MapDefaultFields(dto, ed, dtoItemFields);
            MapHouseAddressFieldsFromItemFields(dto, ed, dtoItemFields);
        }

        private void MapDefaultFields(Model.Item dto, EntityDefinition ed, Dictionary<string, object> dtoItemFields)
        {
            if(dto != null && ed != null && dtoItemFields != null) 
            {
                string sIdentifierDornenoField = ed.IdentifierField.ToLower();
                // IT_SEQUENCE as the identifier field is stored in the item fields under the key
                // "sequence".
                if (string.Compare(sIdentifierDornenoField, "IT_SEQUENCE", true) == 0)
                    sIdentifierDornenoField = "sequence";
                // Lookups here are case-sensitive, unlike the case-insensitive match used for
                // address fields.
                if(dtoItemFields.ContainsKey(sIdentifierDornenoField))
                    dto.Fields["Identifier"] = dtoItemFields[sIdentifierDornenoField];
                if (dtoItemFields.ContainsKey("processed"))
                    dto.Fields["IsProcessed"] = dtoItemFields["processed"];
                if (dtoItemFields.ContainsKey("ParentKey"))
                    dto.Fields["ParentKey"] = dtoItemFields["ParentKey"];
            }
        }

        private void MapHouseAddressFieldsFromItemFields(Model.Item dto, EntityDefinition ed, Dictionary<string, object> dtoItemFields)
        {
            if (ed == null || ed.FieldMappings == null) // no mappings -> no action
                return;

            // Note: Because we use a flattened HouseAddress structure, not all fields that contribute to the house address are mapped in the connect FieldMappings
            //       HideAddress macro must be converted to detailed address fields, so it can be mapped to the appropriate properties of the HouseAddress DTO.
            // Start looking for dorneno fields with mapping to 2 or more entity properties (which are potential candidates for a macro)
            foreach (IGrouping<string,FieldMapping> grp in ed.FieldMappings.Where(fld => !string.IsNullOrEmpty(fld.DornenoField)).GroupBy(map => map.DornenoField).Where(grp => grp.Count() > 1))
            {
                string sDornenoField = grp.Key;

                // if exists and a value is set, try to convert the address text to detailed address else OK
                string sDornenoFieldKey = ((IEnumerable<string>)dtoItemFields.Keys).Where(fld => string.Compare(fld, sDornenoField, true) == 0).FirstOrDefault();
                if (!string.IsNullOrEmpty(sDornenoFieldKey))
                {
                    // The value is read with an 'as string' cast, so a value that is not a string
                    // is passed on as null.
                    DornenoMacro.HouseAddress dornenoAddress = DornenoMacro.ExtractHouseAddress(dtoItemFields[sDornenoFieldKey] as string);
                    foreach (FieldMapping map in grp)
                    {
                        // The "Vistiting" spelling must match the entity property names exactly;
                        // renaming it would stop those properties from being filled.
                        switch (map.EntityProperty)
                        {
                            case "MailingStreetName":
                            case "VistitingStreetName":
                                dto.Fields[map.EntityProperty] = dornenoAddress.StreetName;
                                break;
                            case "MailingHouseNumber":
                            case "VistitingHouseNumber":
                                dto.Fields[map.EntityProperty] = dornenoAddress.HouseNumber;
                                break;
                            case "MailingHouseNumberAddition":
                            case "VistitingHouseNumberAddition":
                                dto.Fields[map.EntityProperty] = dornenoAddress.HouseNumberAddition;
                                break;
                            case "MailingHouseLetter":
                            case "VistitingHouseLetter":
                                dto.Fields[map.EntityProperty] = dornenoAddress.HouseLetter;
                                break;
                        }
                    }
                }
            }
        }

        private void MapHouseAddressFieldsFromConnectFields(Model.Item dto, EntityDefinition ed, Dictionary<string, object> dtoConnectFields)
        {
            if (ed == null || ed.FieldMappings == null) // no mappings -> no action
                return;

            // Note: Because we use a flattened HouseAddress structure, not all fields that contribute to the house address are mapped in the connect FieldMappings
            //       All detailed HouseAddress fields must be converted to an address text field that reflects the HideAddress macro (with the name specified in dorneno field).
            // Start looking for dorneno fields with mapping to 2 or more entity properties (which are potential house address candidates)
            foreach (IGrouping<string, FieldMapping> grp in ed.FieldMappings.Where(fld => !string.IsNullOrEmpty(fld.DornenoField)).GroupBy(map => map.DornenoField).Where(grp => grp.Count() > 1))
            {
                string sDornenoField = grp.Key;
                string sLeftOvers = string.Empty;
                bool bIsAddress = false;

                // if any present with value, store the relevant ones in the address DornenoMacro structure and if address, remove fields from leftovers
                DornenoMacro.HouseAddress dornenoAddress = new DornenoMacro.HouseAddress();
                // Properties are sorted by name so the leftover text is built in a stable order.
                foreach (FieldMapping map in grp.OrderBy(fld => fld.EntityProperty))
                {
                    if (dtoConnectFields.ContainsKey(map.EntityProperty))
                    {
                        switch (map.EntityProperty)
                        {
                            case "MailingStreetName":
                            case "VistitingStreetName":
                                bIsAddress = true;
                                dornenoAddress.StreetName = dtoConnectFields[map.EntityProperty] as string;
                                break;
                            case "MailingHouseNumber":
                            case "VistitingHouseNumber":
                                bIsAddress = true;
                                // The house number is taken only when it arrives boxed as Int32. A
                                // long, or a string such as "12", leaves HouseNumber unset.
                                if (dtoConnectFields[map.EntityProperty] is Int32)
                                    dornenoAddress.HouseNumber = (Int32)dtoConnectFields[map.EntityProperty];
                                break;
                            case "MailingHouseNumberAddition":
                            case "VistitingHouseNumberAddition":
                                bIsAddress = true;
                                dornenoAddress.HouseNumberAddition = dtoConnectFields[map.EntityProperty] as string;
                                break;
                            case "MailingHouseLetter":
                            case "VistitingHouseLetter":
                                bIsAddress = true;
                                dornenoAddress.HouseLetter = dtoConnectFields[map.EntityProperty] as string;
                                break;
                            default:                                                                                  // all not recognized leftophers are joined into a text value
                                // Unrecognised properties are joined into the leftover text, which
                                // is used only when no address part is present.
                                sLeftOvers += DornenoMacro.HouseAddress.GetPropertyConcatenationPrefix(map.EntityProperty, dtoConnectFields[map.EntityProperty]) + dtoConnectFields[map.EntityProperty];
                                break;
                        }
                    }
                }
                if (bIsAddress)
                {
                    dto.Fields[sDornenoField] = dornenoAddress.ToString();
                }
                else
                {
                    // When none of the grouped properties is present, this still writes an empty
                    // string under the Dorneno field.
                    dto.Fields[sDornenoField] = sLeftOvers;
                }
            }
        }

        private EntityDefinition GetEntityDefinition(Model.Item dto, IGaltaNia di = null)
        {
            EntityDefinition ed = null;
            // The dto key is used only when no item is passed. If both are missing, the result is
            // null.
            if (di == null && !string.IsNullOrEmpty(dto.Key))
            {
                ed = GetEntityDefintionFromItem(dto.Key);
            }
            else if (di != null)
            {
                ed = GetEntityDefintionFromItem(di);
            }
            
            return ed;
        }

        /// <summary>
        /// Returns true only if m_LastEntityDefinition can be used for the key in the expiring
        /// cache. When a different definition is already loaded, it returns false, so the caller
        /// looks the definition up again instead of swapping it here.
        /// </summary>
        private bool ReuseEntityDefinitionFromCache(string sCacheKey)
        {
            bool bUsedEntityDefinitionFromCache = false;
            string sEntityDefinitionKey = DornenoGlobal.ConvertNullAndTrim(App.Cache.ExpiringCache[sCacheKey]);
            if(!string.IsNullOrEmpty(sEntityDefinitionKey))
            {
                if (m_LastEntityDefinition != null && string.Compare(sEntityDefinitionKey, m_LastEntityDefinition.EntityDefinitionKey, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    bUsedEntityDefinitionFromCache = true;
                }
                else if (m_LastEntityDefinition == null)
                {
                    m_LastEntityDefinition = new EntityDefinition(App, sEntityDefinitionKey, true);
                    bUsedEntityDefinitionFromCache = true;
                }
            }
            return bUsedEntityDefinitionFromCache;
        }

        public EntityDefinition GetEntityDefintionFromItem(IGaltaNia di)
        {
            // Containers use their own key in the cache key; other types use their container key,
            // so items in one container share a single entry.
            string sCacheKey = "ENTITYDEFINITIONKEY_" + ConnectSystemKey + "_" + di.ItemType + "_" +
                                            (string.Compare(di.ItemType, "CONTAINER", StringComparison.OrdinalIgnoreCase) != 0 ? di.ContainerItemKey : di.ItemKey);

            // try to get from in memory cache first if allowed
            if (ReuseEntityDefinition && string.Compare(di.ItemType, "BLOB", true) != 0 && ReuseEntityDefinitionFromCache(sCacheKey))
                return m_LastEntityDefinition;

            EntityDefinition ed = null;
            DataRow[] dataRows = null;

            string sToFolderLevel = string.Empty;
            string sItemKey = string.Empty;
            if (string.Compare(di.ItemType, "CONTAINER", true) == 0)
            {
                sToFolderLevel = di.ItemType2.ToUpper();            // CONTAINERITEMTYPE, BOOK, FOLDER 
                sItemKey = di.ItemKey;
                IGaltaNiaContainer dic = di as IGaltaNiaContainer;
                // An exclusive document book takes its definition from its parent folder book, or
                // from the hierarchical root book, at FOLDER level.
                if (dic?.ExclusiveParentFolderBook != null && dic.IsExclusiveDocumentBook)
                {
                    sToFolderLevel = "FOLDER"; // unfortunately, there is no enumeration for FOLDER, BOOK, CONTAINER ?
                    sItemKey = dic.ExclusiveParentFolderBook.IsHierarchicalBook ? dic.ExclusiveParentFolderBook.HierarchicalRootBookKey : dic.ExclusiveParentFolderBook.ItemKey;
                }
                dataRows = App.Item.GetEntityDefinitionDataRow(di, ConnectSystemKey, sToFolderLevel, sItemKey);
            }
            else if (string.Compare(di.ItemType, "BLOB", true) == 0) // always take the conainer's entity definition for any BLOB encountered, and if supports put / post -> generate the specific ED_FILE
            {
                IGaltaNia container = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(di.ParentItem, App);
                dataRows = App.Item.GetEntityDefinitionRows(container, ConnectSystemKey);
                if (dataRows != null && dataRows.Length > 0)
                {
                    EntityDefinition edContainer = new EntityDefinition(App, DornenoGlobal.ConvertNullAndTrim(dataRows[0]["ENTITYDEFINITION_KEY"]), true);
                    ed = new EntityDefinition(App, "ED_FILE", true); // Note: It is not allow to define an item for item type BLOB in the connect database!
                    ed.Rights = edContainer.Rights; // inherit container's rights
                    // store in cache
                    if (ReuseEntityDefinition)
                        App.Cache.ExpiringCache[sCacheKey] = ed.EntityDefinitionKey;
                    return ed;
                }
                return null;
            }
            else
            {
                dataRows = App.Item.GetEntityDefinitionRows(di, ConnectSystemKey);
            }
            if (dataRows != null && dataRows.Length > 0)
            {
                // Only the first matching row is used when several definitions match.
                ed = new EntityDefinition(App, DornenoGlobal.ConvertNullAndTrim(dataRows[0]["ENTITYDEFINITION_KEY"]), true);

                // store in cache
                if (ReuseEntityDefinition)
                    App.Cache.ExpiringCache[sCacheKey] = ed.EntityDefinitionKey;
            }

            // store last and used entity definition
            if(ReuseEntityDefinition)
                m_LastEntityDefinition = ed;

            return ed;
        }

        private EntityDefinition GetEntityDefintionFromItem(string sItemKey, string sItemType = null)
        {
            return GetEntityDefintionFromItem(GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKey, App, sItemType));
        }

        public string ItemFieldFromConnectField(string sField, IGaltaNia di)
        {
            // If we making use of Item data fields (instead of Connect mapped fields)
            // then we don't need to convert field names to field names specific for Dorneno Connect
            if (UseItemDataFields)
                return sField;

            EntityDefinition ed = GetEntityDefintionFromItem(di);
            if (ed == null)
                return sField;

            // Check the default fields first
            var mappedDefaultField = MapConnectDefaultFields(ed, sField);
            if (!string.IsNullOrEmpty(mappedDefaultField))
            {
                return mappedDefaultField;
            }

            // First look for existing 'overrides'
            FieldMapping fm = ed.FindFieldMapping(sField, false);
            // An unmapped field is returned unchanged rather than rejected.
            if (fm == null)
                return sField;

            return fm.DornenoField;
        }

        private string MapConnectDefaultFields(EntityDefinition ed, string sField)
        {
            var retVal = string.Empty;

            /*
             * Identifier		                Connect     >   Identifier
             * IsProcessed	VIRTUAL? FIELD      Connect     >   processed    
             * DateCreated	ITEM DATE           Connect     >   item_created    
             * CreatedBy	            ""          ""          item_created_by    
             * IsArchived               ""          ""          archived
             * */

            switch (sField.ToLower())
            {
                case "identifier":
                    // Unlike MapDefaultFields, IT_SEQUENCE is not turned into "sequence" here.
                    retVal = ed.IdentifierField.ToLower();
                    break;
                case "isprocessed":
                    retVal = "processed";
                    break;
                case "datecreated":
                    retVal = "item_created";
                    break;
                case "createdby":
                    retVal = "item_created_by";
                    break;
                case "isarchived":
                    retVal = "archived";
                    break;
                default:
                    break;
            }

            return retVal;
        }

        private ConnectSystem ConnectSystem
        {
            get
            {
                if (m_ConnectSystem == null)
                {
                    m_ConnectSystem = new ConnectSystem(App, ConnectSystemKey);
                }
                return m_ConnectSystem;
            }
        }

        public bool GetItemKeyFromEntityCollectionId(string sCollectionIdentifer, string sEntityType, out string sItemKey, out string sRelItemType)
        {
            sItemKey = null;
            sRelItemType = null;
            // The collection id is checked before it is put into SQL. Both values are passed
            // through SqlEncode and upper-cased, because MARK and ENTITYTYPE_KEY are compared in
            // upper case.
            if (!App.IsValidEntityCollectionId(sCollectionIdentifer)) return false;

            DataSet ds = new DataSet();
            var sMarkField = App.DataConn.UpperWhenNeeded("MARK");
            string sSQL = "SELECT ITEM_KEY, ITEMTYPE_KEY FROM ENTITYDEFINITION WHERE " + sMarkField + " = " + App.DataConn.SqlEncode(sCollectionIdentifer.ToUpper())
                            + " AND SYSTEM_KEY = " + App.DataConn.SqlEncode(ConnectSystemKey) + " AND ENTITYTYPE_KEY = " + App.DataConn.SqlEncode(sEntityType.ToUpper());
            App.DataConn.SqlQuery(sSQL, ds, "ENTITYTYPES");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                sItemKey = DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[0]["ITEM_KEY"]);
                sRelItemType = DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[0]["ITEMTYPE_KEY"]);
                return true;
            }

            return false;
        }

        /// <summary>
        /// True if we are making use of Item Data fields, false when we are using mapped fields
        /// </summary>
        private bool UseItemDataFields
        {
            get
            {
                // Should we use Item Data fields? 
                // Read only the first time (this is fixed during the lifetime of a service
                if ( m_iUseItemFields < 0)
                {
                    // Decided once per service instance from the Accept header. A later change to
                    // the request has no effect. Contains is case-sensitive, so
                    // "application/ItemData" does not match.
                    m_iUseItemFields = (RequestParameters != null && RequestParameters.AcceptHeader.Contains("application/itemdata")) ? 1 : 0;
                }
                return m_iUseItemFields == 1;
            }
        }
    }
}
