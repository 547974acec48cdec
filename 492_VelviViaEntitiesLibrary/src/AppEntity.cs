using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Caching;
using System.Xml;
using VelviVia.Entities.Government;
using VelviVia.EDI.Subscription;
using VelviVia.Exceptions;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;
using VelviVia.Mapping;
using Entity = VelviVia.Entities.Entity;
using DornenoApp = Dorneno.DornenoApp;
using VelviVia.EDI;

namespace VelviVia.Entities.Library
{
    /// <summary>
    /// Represents a Connect entity in a DOC-WEB system.
    /// </summary>
    public class AppEntity
    {
        #region Public Events
        #endregion
        #region Public Properties
        /// <summary>
        /// Defaults to true. Update and UpdateIdentifier call ValidateItem before Commit only while
        /// this is true and the configuration's ConnectSkipItemValidation is false. A derived class
        /// can clear it through the protected Validate property so those methods commit without
        /// validating.
        /// </summary>
        private bool m_bValidate = true;
        /// <summary>
        /// define validate requirement of an entity
        /// </summary>
        protected bool Validate
        {
            get
            {
                return this.m_bValidate;
            }

            set
            {
                this.m_bValidate = value;
            }
        }
        /// <summary>
        /// Filled by the UnMappedFields getter the first time it is read, then reused for the life
        /// of the instance. Its entries pair entity property names that are not in the mapping's
        /// FieldMappings with fixed item columns. Through GetMappedDornenoFieldOrPropertyName,
        /// SetFilter and SetOrder can then still filter or sort on those names.
        /// </summary>
        private Dictionary<string, string> m_UnMappedFields = new Dictionary<string, string>();
        /// <summary>
        /// Gets the mapping.
        /// </summary>
        public virtual VelviVia.Mapping.EntityDefinition Mapping
        {
            get
            {
                // Built once per instance and kept in m_EntityMapping; later reads return the
                // stored object until the setter replaces it. The entity type key is found from
                // the entity's namespace-qualified CLR type name, first in the in-memory cache and
                // then with a query on ENTITYTYPE. It is then combined with CollectionIdentifier
                // and ConnectSystem to load the definition, so reading Mapping can run SQL and,
                // through CollectionIdentifier, load the item by key.
                if (this.m_EntityMapping == null)
                {
                    var entityTypeKey = string.Empty;
                    var entityType = this.Entity.GetType().ToString();

                    if (!string.IsNullOrEmpty(entityType))
                    {
                        var entityTypeKeyKey = "ENTITYTYPE_KEY|" + entityType;
                        // Keyed as "ENTITYTYPE_KEY|" plus the type name. A null or empty cached
                        // value counts as a miss. A type with no ENTITYTYPE row is therefore
                        // queried again on every first Mapping read, while a key that was found is
                        // served from memory afterwards.
                        entityTypeKey = Application.Cache.InMemoryCache[entityTypeKeyKey] as string;

                        if (string.IsNullOrEmpty(entityTypeKey))
                        {
                            // Compares the column expression returned by
                            // UpperWhenNeeded("CLASSNAME") with the upper-cased type name passed
                            // through SqlEncode, so the match does not depend on the letter case
                            // stored in CLASSNAME. SqlFirstString takes the first column of the
                            // first row.
                            var sSql = string.Concat(
                                "SELECT ENTITYTYPE_KEY FROM ENTITYTYPE ",
                                "WHERE ",
                                this.Application.DataConn.UpperWhenNeeded("CLASSNAME"),
                                " = ",
                                this.Application.DataConn.SqlEncode(entityType.ToUpper()));
                            entityTypeKey = this.Application.DataConn.SqlFirstString(sSql);
                            Application.Cache.InMemoryCache[entityTypeKeyKey] = entityTypeKey;
                        }

                        // With the mapping cache enabled, definitions are shared between AppEntity
                        // instances through ExpiringCache. With it disabled, each instance builds
                        // its own definition on first access.
                        if (m_App.Config.DisableEntityMappingCache == false)
                        {
                            // The key joins the upper-cased collection identifier (or the text
                            // NULL), the upper-cased entity type key and the system user name. For
                            // example, collection identifier "cases", type key "case" and user
                            // name U give "ENTITYDEFINITION_MAPPING_CASES_CASE_U". Two
                            // ConnectSystem objects with the same user name therefore share an
                            // entry.
                            var mapCacheKey = string.Format("ENTITYDEFINITION_MAPPING_{0}_{1}_{2}",
                                            CollectionIdentifier == null ? "NULL" : CollectionIdentifier.ToUpper(),
                                            entityTypeKey.ToUpper(),
                                            ConnectSystem.SystemUserName);

                            // ExpiringCache may be null. The cache read is then skipped, and the
                            // definition built below is not stored.
                            if (Application.Cache.ExpiringCache != null)
                            {
                                this.m_EntityMapping = Application.Cache.ExpiringCache[mapCacheKey] as VelviVia.Mapping.EntityDefinition;
                            }

                            if (this.m_EntityMapping == null)
                            {
                                this.m_EntityMapping = new VelviVia.Mapping.EntityDefinition(
                                Application,
                                this.CollectionIdentifier,
                                entityTypeKey,
                                this.ConnectSystem);

                                if (Application.Cache.ExpiringCache != null)
                                {
                                    // The cache receives the result of Clone(m_App), not the
                                    // instance kept in m_EntityMapping. Later changes this
                                    // AppEntity makes to its own mapping, such as ExternalIdType
                                    // or ConnectSystem, are therefore made on a different object
                                    // than the cached one. The entry expires 15 seconds after
                                    // insertion, with no sliding renewal.
                                    Application.Cache.ExpiringCache.Insert(mapCacheKey,
                                            this.m_EntityMapping.Clone(m_App),
                                            null,
                                            DateTime.Now.AddSeconds(15),
                                            Cache.NoSlidingExpiration);
                                }
                            }
                            else
                            {
                                // A cache hit is also passed through Clone, and the clone gets
                                // this instance's ConnectSystem. The cached entry carries
                                // whichever ConnectSystem the first caller had, and its key holds
                                // only the system user name.
                                this.m_EntityMapping = this.m_EntityMapping.Clone(m_App);
                                this.m_EntityMapping.ConnectSystem = ConnectSystem;
                            }
                        }
                        else
                        {
                            // With caching disabled, the definition is built directly from the
                            // current CollectionIdentifier, type key and ConnectSystem.
                            this.m_EntityMapping = new VelviVia.Mapping.EntityDefinition(
                                Application,
                                this.CollectionIdentifier,
                                entityTypeKey,
                                this.ConnectSystem);
                        }
                    }
                }

                return this.m_EntityMapping;
            }

            set
            {
                // Lets a caller or subclass inject a definition. Assigning null makes the next
                // read rebuild it through the cache logic above.
                this.m_EntityMapping = value;
            }
        }

        /// <summary>
        /// Gets Entity from instance
        /// </summary>
        protected Entity Entity
        {
            get { return this.m_Entity; }
            set { this.m_Entity = value; }
        }

        /// <summary>
        /// Gets the application.
        /// </summary>
        /// <value>The application.</value>
        protected Dorneno.DornenoApp.App Application
        {
            get { return this.m_App; }
        }

        /// <summary>
        /// Gets the collection identifier.
        /// </summary>
        /// <value>The collection identifier.</value>
        protected virtual string CollectionIdentifier
        {
            // Returns the entity's CollectionIdentifier, filling it once when it is null. The
            // lookup runs only when the entity also has a DornenoUniqueID. The item is loaded by
            // that key, its entity definition row is found for this system key and the entity's
            // short type name, and the row's MARK column is written back into the entity so later
            // reads skip the lookup. An empty string is kept as it is, because only null triggers
            // the lookup.
            get
            {
                var sItemKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(this.Entity.DornenoUniqueID);
                if (this.Entity.CollectionIdentifier == null && !string.IsNullOrEmpty(sItemKey))
                {
                    var itItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.Application);
                    if (itItem != null)
                    {
                        // Copies the current deleted-item setting, so the definition row of a
                        // deleted item can still be found when deleted items are allowed.
                        itItem.AllowDeleted = AllowDeletedItem;
                        var dr = Application.Item.GetEntityDefinitionRow(itItem, this.ConnectSystem.SystemKey, this.Entity.GetType().Name);
                        if (dr != null)
                        {
                            this.Entity.CollectionIdentifier = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["MARK"]);
                        }
                    }
                }

                return this.Entity.CollectionIdentifier;
            }
        }

        /// <summary>
        /// Gets the GaltaNia through the item key
        /// </summary>
        protected internal virtual Dorneno.GaltaNia.IGaltaNia Item
        {
            get
            {
                // Resolved once and cached in m_Item. Without a DornenoUniqueID, SetItem searches
                // the mapping's book for the entity's Identifier and a found key is written back
                // to the entity. With a DornenoUniqueID, only the item type is read for that key.
                // The IGaltaNia instance is then created from the type name, so an unknown or
                // empty type leaves the property null.
                if (this.m_Item == null)
                {
                    var sItemKey = string.Empty;
                    var sItemType = string.Empty;
                    if (string.IsNullOrEmpty(this.Entity.DornenoUniqueID))
                    {
                        this.SetItem(ref sItemKey, ref sItemType);
                        if (!string.IsNullOrEmpty(sItemKey))
                        {
                            // Writing the found key back lets CollectionIdentifier and any later
                            // code that reads DornenoUniqueID work with the matched item.
                            this.Entity.DornenoUniqueID = sItemKey;
                        }
                    }
                    else
                    {
                        sItemKey = this.Entity.DornenoUniqueID;
                        sItemType = Application.Item.GetItemType(sItemKey);
                    }

                    this.m_Item = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType(sItemType);
                    if (this.m_Item != null)
                    {
                        // ItemKey is assigned even when it is empty, which happens when the lookup
                        // found no match. Insert and Update then choose between creating and
                        // updating through Item.Exists.
                        this.m_Item.AllowDeleted = m_bAllowDeletedItem;
                        this.m_Item.Application = Application;
                        this.m_Item.ItemKey = sItemKey;
                    }
                }

                return this.m_Item;
            }

            set
            {
                this.m_Item = value;
            }
        }

        private Dictionary<string, string> UnMappedFields
        {
            get
            {
                // Filled on first use only. Reading it can resolve Mapping and Item, because the
                // ExternalId, LastModifiedBy and Identifier entries depend on them. Each entry
                // maps an entity property name to an item column, and
                // GetMappedDornenoFieldOrPropertyName searches the dictionary in both directions.
                if (this.m_UnMappedFields.Count == 0)
                {
                    this.m_UnMappedFields.Add("CreatedBy", "ITEM_CREATED_BY");
                    this.m_UnMappedFields.Add("DateCreated", "ITEM_CREATED");
                    this.m_UnMappedFields.Add("DornenoSequence", "IT_SEQUENCE");
                    this.m_UnMappedFields.Add("IsArchived", "ARCHIVED");
                    this.m_UnMappedFields.Add("IsProcessed", "PROCESSED");
                    this.m_UnMappedFields.Add("LastModifiedDate", "ITEM_TIMESTAMP");
                    // ExternalId maps to IT_EXTID only when the mapping has an external ID type;
                    // otherwise it maps to ITEMPROFILE_KEY2. This matches how
                    // TranslateEntityDTOToGaltaNia stores it.
                    this.m_UnMappedFields.Add("ExternalId", this.Mapping != null && !string.IsNullOrEmpty(this.Mapping.ExternalIdType) ? "IT_EXTID" : "ITEMPROFILE_KEY2");
                    this.m_UnMappedFields.Add("DornenoUniqueID", "ITEM_KEY");

                    // The null-conditional chain yields null when there is no item or no form
                    // fields. LastModifiedBy is then mapped to an empty column name, which callers
                    // of GetMappedDornenoFieldOrPropertyName treat as no mapping.
                    var sLastModifiedByField = this.Item?.FormFields?.GetMacroField(LASTCHANGEDBYMACRO);
                    this.m_UnMappedFields.Add("LastModifiedBy", sLastModifiedByField != null ? sLastModifiedByField.Field : string.Empty);
                    this.m_UnMappedFields.Add("Identifier", this.Mapping.IdentifierField);

                    this.m_UnMappedFields.Add("DeletedOn", "ITEM_DELETED"); //Need to do this so that deleted on and deleted works.
                    this.m_UnMappedFields.Add("ITEMTYPE_KEY2", "ITEMTYPE_KEY2"); //Need to do this so that merge works.
                }

                return this.m_UnMappedFields;
            }
        }

        /// <summary>
        /// Gets the connect system.
        /// </summary>
        /// <value>The connect system.</value>
        public ConnectSystem ConnectSystem
        {
            get
            {
                // Created from the application on first read when none has been assigned.
                // GetAppEntityFromEntity always assigns the caller's ConnectSystem, so every
                // instance made by that factory shares one object, and a change to its SystemKey
                // is seen by all of them.
                if (this.m_oConnectSystem == null)
                {
                    this.m_oConnectSystem = new ConnectSystem(this.Application);
                }

                return this.m_oConnectSystem;
            }

            set { this.m_oConnectSystem = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [allow deleted item].
        /// </summary>
        /// <value><c>true</c> if [allow deleted item]; otherwise, <c>false</c>.</value>
        protected bool AllowDeletedItem
        {
            get { return this.m_bAllowDeletedItem; }
            set { this.m_bAllowDeletedItem = value; }
        }

        /// <summary>
        /// When true, AddEntityByDataRow gives each retrieved case document the Case kept in
        /// m_oParentCase instead of the one loaded for that document. GetLinkedEntities resets it
        /// for every row and sets it only after a parent case has been captured.
        /// </summary>
        private bool m_bReuseCaseEntity;
        public bool ReuseCaseEntity
        {
            get { return this.m_bReuseCaseEntity; }
            set { this.m_bReuseCaseEntity = value; }
        }

        /// <summary>
        /// Defaults to true, so InitEntityDTOFromDataRow throws IdentifierIsEmpty when the mapped
        /// identifier column is empty, except for items of type BOOKDATA. Setting it to false makes
        /// an empty identifier produce only a trace line.
        /// </summary>
        private bool m_bThrowIdentifierNullBusinessException = true;
        public bool ThrowIdentifierNullBusinessException
        {
            get { return this.m_bThrowIdentifierNullBusinessException; }
            set { this.m_bThrowIdentifierNullBusinessException = value; }
        }

        /// <summary>
        /// Passed to every BypassConnectScenario check (XML data, notes, geolocations, memo and
        /// barcode), so configuration can skip that work when many entities are loaded in one
        /// request. AddEntityByKey and AddEntityByDataRow set it to true on the instances they
        /// create.
        /// </summary>
        private bool m_bMultipleEntitiesInvolved;
        public bool MultipleEntitiesInvolved
        {
            get { return this.m_bMultipleEntitiesInvolved; }
            set { this.m_bMultipleEntitiesInvolved = value; }
        }

        /// <summary>
        /// Comma-separated property names, each optionally followed by DESC. GetLinkedEntities
        /// passes the value to SetOrder before querying related items.
        /// </summary>
        public string OrderBy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the rights check is skipped.
        /// </summary>
        public bool SkipRightsCheck
        {
            // When true, InitEntityDTOFromDataRow sets MayUpdate and MayDelete to false without
            // reading item rights, and SystemMayView returns true for an impersonated system.
            // AddEntityByKey and AddEntityByDataRow set it on every entity they load.
            get { return this.m_bSkipRightsCheck; }
            set { this.m_bSkipRightsCheck = value; }
        }

        /// <summary>
        /// Gets the item key of the current item.
        /// </summary>
        public string CurrentItemKey
        {
            get
            {
                // Reading Item resolves it on first use, which can run an identifier lookup. An
                // unresolved item gives an empty string.
                if (this.Item != null)
                {
                    return this.Item.ItemKey;
                }

                return string.Empty;
            }
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Leaves the entity null. Entity must therefore be assigned before Mapping, Item or
        /// CollectionIdentifier is read, since each of them dereferences it.
        /// </summary>
        public AppEntity(Dorneno.DornenoApp.App oApp)
            : this(oApp, null, false)
        {
        }

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="AppEntity"/> class.
        /// </summary>
        /// <param name="oApp">The o app.</param>
        /// <param name="oEntity">The o entity.</param>
        /// <param name="bAllowDeleted">allow deleted entity</param>
        public AppEntity(Dorneno.DornenoApp.App oApp, Entity oEntity, bool bAllowDeleted = false)
        {
            this.m_App = oApp;
            this.m_Entity = oEntity;
            // bAllowDeleted becomes the AllowDeleted flag of the item that the Item getter
            // creates. Insert, Retrieve and ItemExists overwrite this field later.
            this.m_bAllowDeletedItem = bAllowDeleted;
        }
        #endregion

        /// <summary>
        /// Gets the property value.
        /// </summary>
        /// <param name="sDornenoField">The s dorneno field.</param>
        /// <param name="oPropertyVal">The o property val.</param>
        /// <returns></returns>
        private object GetPropertyValue(string sDornenoField, object oPropertyVal)
        {
            // Converts an entity value into the form stored in the item row, chosen by the
            // column's field type. YesNo becomes the text "1" or "0", Number goes through
            // ConvertStrToNum on the trimmed text, and Date keeps the value only when it is a
            // DateTime other than DateTime.MinValue. A null result is returned as DBNull.Value, so
            // assigning it clears the column. For example, a Date column given DateTime.MinValue,
            // or given a string, yields DBNull.Value.
            object result = null;
            switch (Dorneno.DornenoApp.App.ItemFieldType(sDornenoField))
            {
                case Dorneno.DornenoApp.App.FieldType.YesNo:
                    result = (DornenoGlobal.ConvertNullToBool(oPropertyVal)) ? "1" : "0";
                    break;
                case Dorneno.DornenoApp.App.FieldType.Number:
                    result = DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(oPropertyVal));
                    break;
                case Dorneno.DornenoApp.App.FieldType.Date:
                    if (oPropertyVal != null && oPropertyVal.GetType() == typeof(DateTime) && ((DateTime)oPropertyVal) != DateTime.MinValue)
                    {
                        result = oPropertyVal;
                    }

                    break;
                default:
                    // For BARCODE, SetBarcodeValue first decides what is stored: it generates a
                    // barcode for an empty value and skips a value already used by another item.
                    // The value returned is then taken from the row, so the caller's later
                    // assignment does not overwrite that decision with the raw entity value.
                    if (string.Compare(sDornenoField, "BARCODE", true) == 0)
                    {
                        this.SetBarcodeValue(DornenoGlobal.ConvertNullAndTrim(oPropertyVal), false);

                        //ConnectProcessService is setting to "optional" but this still needs to be set.
                        oPropertyVal = DornenoGlobal.ConvertNullAndTrim(this.Item.ItemDataRow["BARCODE"]);
                    }

                    result = oPropertyVal;
                    break;
            }

            if (result == null)
            {
                return DBNull.Value;
            }

            return result;
        }

        /// <summary>
        /// Gets the extended property value from collection.
        /// </summary>
        /// <param name="sPropertyName">Name of the s property.</param>
        /// <returns></returns>
        protected object GetExtendedPropertyValueFromCollection(string sPropertyName)
        {
            // Finds the first extended property whose Name equals sPropertyName, ignoring case,
            // and returns its value. A null list, a name with no match or an unrecognised value
            // class all give null.
            object result = null;
            if (this.Entity.ExtendedProperties != null)
            {
                result = GetExtendedPropertyValue(this.Entity.ExtendedProperties.Find(delegate (ExtendedPropertyValue oEPV)
                {
                    return oEPV != null && string.Compare(oEPV.Name, sPropertyName, true) == 0;
                }));
            }

            return result;
        }

        /// <summary>
        /// Gets the extended property value.
        /// </summary>
        /// <param name="oExtPropValue">The o ext prop value.</param>
        /// <returns></returns>
        private static object GetExtendedPropertyValue(ExtendedPropertyValue oExtPropValue)
        {
            object result = null;
            if (oExtPropValue != null)
            {
                // Dispatches on the runtime class name rather than on type tests, so only these
                // five exact class names are read; any other ExtendedPropertyValue subclass yields
                // null. Value types come back boxed.
                switch (oExtPropValue.GetType().Name)
                {
                    case "ExtendedPropertyStringValue":
                        result = ((ExtendedPropertyStringValue)oExtPropValue).Value;
                        break;
                    case "ExtendedPropertyIntegerValue":
                        result = ((ExtendedPropertyIntegerValue)oExtPropValue).Value;
                        break;
                    case "ExtendedPropertyDateTimeValue":
                        result = ((ExtendedPropertyDateTimeValue)oExtPropValue).Value;
                        break;
                    case "ExtendedPropertyBooleanValue":
                        result = ((ExtendedPropertyBooleanValue)oExtPropValue).Value;
                        break;
                    case "ExtendedPropertyDoubleValue":
                        result = ((ExtendedPropertyDoubleValue)oExtPropValue).Value;
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Translates the entity DTO to dorneno item.
        /// </summary>
        protected void TranslateEntityDTOToGaltaNia()
        {
            // Copies the entity into the item's row in a fixed order. First the reflected entity
            // properties, base classes first; then extended properties, archive and processed
            // flags, external ID, deletion date, file merge status, notes and location. Nothing is
            // committed here; Update validates and commits afterwards.
            TranslateEntityDTOToGaltaNia(this.Entity.GetType());
            foreach (FieldMapping oFM in this.Mapping.FieldMappings)
            {
                object oGenericValue = null;
                // Extended properties are written to an item column only when a value exists.
                // BARCODE is the exception: it always goes through GetPropertyValue, so a barcode
                // can be generated for an empty value. A MEMO mapping goes to Item.Memo instead of
                // a column.
                if (oFM.ExtendedProperty)
                {
                    if (Application.Item.IsItemField(oFM.DornenoField))
                    {
                        oGenericValue = GetExtendedPropertyValueFromCollection(oFM.EntityProperty);
                        if (oGenericValue != null || string.Compare(oFM.DornenoField, "BARCODE", true) == 0)
                        {
                            this.Item.ItemDataRow[oFM.DornenoField] = GetPropertyValue(oFM.DornenoField, oGenericValue);
                        }
                    }
                    else if (string.Compare(oFM.DornenoField, "MEMO", true) == 0)
                    {
                        oGenericValue = GetExtendedPropertyValueFromCollection(oFM.EntityProperty);
                        if (oGenericValue != null)
                        {
                            this.Item.Memo = DornenoGlobal.ConvertNullAndTrim(oGenericValue);
                        }
                    }
                }
            }

            if (this.Item != null)
            {
                // Archive is called on every save with the entity's flag. The processed flag is
                // asymmetric: true goes through SetItemAsProcessed, while false writes the
                // character 'N' straight into the PROCESSED column.
                this.Item.Archive(this.Entity.IsArchived);
                if (this.Entity.IsProcessed)
                {
                    this.Item.SetItemAsProcessed(true);
                }
                else
                {
                    this.Item.ItemDataRow["PROCESSED"] = 'N';
                }
            }

            if (this.Entity != null)
            {
                // A blank ExternalId leaves every external ID column untouched, so clearing the ID
                // on the entity does not clear it on the item.
                var sExternalID = DornenoGlobal.ConvertNullAndTrim(this.Entity.ExternalId);
                if (sExternalID.Length > 0)
                {
                    // A FILE whose own mapping has no ExternalIdType borrows the type from its
                    // parent's definition, loaded from the file's ParentCollectionIdentifier and
                    // ParentEntityType. To load it, the shared ConnectSystem's SystemKey is
                    // switched to ParentSystemKey. The key stays switched afterwards, for every
                    // object that shares that ConnectSystem.
                    if (m_App.Config.ExternalIdColumnExists &&
                        string.Compare(this.Entity.GetType().Name, "FILE", true) == 0 &&
                        string.IsNullOrEmpty(Mapping.ExternalIdType))
                    {
                        var oFile = this.Entity as File;
                        if (oFile != null)
                        {
                            this.ConnectSystem.SystemKey = this.ConnectSystem.ParentSystemKey;
                            var oEM = new EntityDefinition(m_App, oFile.ParentCollectionIdentifier, oFile.ParentEntityType, ConnectSystem);
                            Mapping.ExternalIdType = oEM.ExternalIdType;
                        }
                    }

                    // IT_EXTID stores type and ID joined by an underscore when three conditions
                    // hold: an external ID type is known (or the entity is a FILE), the column
                    // exists, and the item is not a user. Type "T" with ID "42" gives "T_42", and
                    // a FILE with no type gives "_42". InitEntityDTOFromDataRow splits on the
                    // first underscore to restore both parts.
                    if ((!string.IsNullOrEmpty(this.Mapping.ExternalIdType) || string.Compare(this.Entity.GetType().Name, "FILE", true) == 0) &&
                        this.m_App.Config.ExternalIdColumnExists && !(this.Item is IGaltaNiaUser))
                    {
                        this.Item.ItemDataRow["IT_EXTID"] = DornenoGlobal.ConvertNullAndTrim(this.Mapping.ExternalIdType) + "_" + DornenoGlobal.ConvertNullAndTrim(this.Entity.ExternalId);
                    }
                    else
                    {
                        // Without IT_EXTID, the plain ID goes to ITEMTYPE_KEY2 for files and to
                        // ITEMPROFILE_KEY2 for everything else. InitEntityDTOFromDataRow reads the
                        // same two columns back.
                        if (string.Compare(this.Entity.GetType().Name, "FILE", true) == 0)
                        {
                            this.Item.ItemDataRow["ITEMTYPE_KEY2"] = sExternalID;
                        }
                        else
                        {
                            this.Item.ItemDataRow["ITEMPROFILE_KEY2"] = sExternalID;
                        }
                    }
                }

                // Written on every save, whatever DeletedOn holds. Update then deletes the item
                // itself when DeletedOn is later than DateTime.MinValue or Deleted is set.
                this.Item.ItemDataRow["ITEM_DELETED"] = this.Entity.DeletedOn;

                if (string.Compare(this.Entity.GetType().Name, "FILE", true) == 0)
                {
                    var oFile = this.Entity as File;
                    if (oFile != null)
                    {
                        // The merge status and merge description column names come from
                        // configuration. MergeCompleted is stored as an integer through
                        // ConvertNullToInt32.
                        var sMergeStatusField = this.m_App.Config.ConnectMergeStatusField;
                        this.Item.ItemDataRow[sMergeStatusField] = DornenoGlobal.ConvertNullToInt32(oFile.MergeCompleted);

                        sMergeStatusField = this.m_App.Config.ConnectMergeDescriptionField;
                        this.Item.ItemDataRow[sMergeStatusField] = DornenoGlobal.ConvertNullAndTrim(oFile.MergeStatusDescription);
                    }
                }

                // Notes are merged by key rather than replaced. The location is written only for
                // Case or Folder entities with non-zero coordinates.
                this.SetNotesToGaltaNia(this.Entity.Comments);
                this.SetGaltaNiaLocationFromEntity(this.Item.ItemKey, this.Item.ItemType);
            }
        }

        /// <summary>
        /// Translates the entity DTO to dorneno item.
        /// </summary>
        /// <param name="oType">Type of the o.</param>
        private void TranslateEntityDTOToGaltaNia(Type oType)
        {
            // Copies the properties declared on oType into the item row. It first recurses to the
            // base type, stopping at the class derived directly from a class named Entity, so
            // base-class properties are written before derived ones. DeclaredOnly makes each
            // property handled once, at its declaring level. Work happens only when the item
            // exists and the mapping has field mappings. A failure on one property is traced and
            // the loop continues; any other failure is traced and swallowed.
            try
            {
                if (this.Item != null && this.Item.Exists && this.Mapping != null && this.Mapping.FieldMappings != null && oType != null)
                {
                    if (string.Compare(oType.BaseType.Name, "Entity", true) != 0)
                    {
                        this.TranslateEntityDTOToGaltaNia(oType.BaseType);
                    }

                    // Holds one FieldMapping for each item column that more than one mapping
                    // targets, added after the first property has written that column. A later
                    // property for the same column then appends to a TextSingleLine column instead
                    // of overwriting it. For any other field type, the later property is dropped.
                    var lstUsedMetadata = new List<FieldMapping>();

                    // Get the name of all properties that are explicity defined in the Entity
                    var slTableFields = new SortedList<string, string>();
                    var lstProperties = oType.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly);
                    foreach (var p in lstProperties)
                    {
                        try
                        {
                            var oFieldMapping = GetFieldMappingByPropertyName(p.Name);
                            if (oFieldMapping != null)
                            {
                                if (Application.Item.IsItemField(oFieldMapping.DornenoField))
                                {
                                    object oEntityPropertyValue = null;
                                    // Example: two properties mapped to one single-line text
                                    // column, with values "A" and "B". The first writes "A" and is
                                    // recorded in lstUsedMetadata. The second finds it there and
                                    // stores "A" + prefix + "B", where
                                    // GetPropertyConcatenationPrefix derives the prefix from the
                                    // second property's name and value.
                                    if (lstUsedMetadata.FindAll(f => f.DornenoField == oFieldMapping.DornenoField).Count > 0)
                                    {
                                        var fieldType = Dorneno.DornenoApp.App.ItemFieldType(oFieldMapping.DornenoField);
                                        if (fieldType == Dorneno.DornenoApp.App.FieldType.TextSingleLine) //If already there concat to it.
                                        {
                                            oEntityPropertyValue = p.GetValue(this.Entity, null);
                                            var propertyConcatenationPrefix = DornenoMacro.HouseAddress.GetPropertyConcatenationPrefix(p.Name, oEntityPropertyValue);
                                            this.Item.ItemDataRow[oFieldMapping.DornenoField] = DornenoGlobal.ConvertNullAndTrim(
                                                    this.Item.ItemDataRow[oFieldMapping.DornenoField]) + propertyConcatenationPrefix +
                                                    this.GetPropertyValue(oFieldMapping.DornenoField, oEntityPropertyValue);
                                        }
                                    }
                                    else
                                    {
                                        var resetFieldValueToEmpty = string.IsNullOrEmpty(Entity.DornenoUniqueID); //If creating new file then property values should not have the existing value
                                        oEntityPropertyValue = this.GetPropertyValue(oFieldMapping.DornenoField, p.GetValue(Entity, null));
                                        // For a new entity, only non-null values are written and
                                        // FileName is never written, so the new item keeps the
                                        // values its item type gives it. For an existing entity,
                                        // every mapped value is written, and a null value clears
                                        // the column through DBNull.Value.
                                        if (!resetFieldValueToEmpty || (oEntityPropertyValue != DBNull.Value && p.Name != "FileName"))
                                        {
                                            this.Item.ItemDataRow[oFieldMapping.DornenoField] = oEntityPropertyValue;
                                        }
                                    }

                                    //This effects wfactions to be sent in tasks. Because date2 is set to ""
                                    if (String.Compare(oType.Name, "TASK", true) == 0 &&
                                        String.Compare(oFieldMapping.DornenoField, "DATE2", true) == 0 &&
                                        Dorneno.EvdaBex.DornenoGlobal.ConvertNullToDate(Item.ItemDataRow[oFieldMapping.DornenoField]) == DateTime.MinValue)
                                        Item.ItemDataRow[oFieldMapping.DornenoField] = System.DBNull.Value;

                                    // Check if this metadata field is already used in this entity
                                    if (this.Mapping.FieldMappings.FindAll(f => f.DornenoField == oFieldMapping.DornenoField).Count > 1 &&
                                        lstUsedMetadata.FindAll(f => f.DornenoField == oFieldMapping.DornenoField).Count < 1)
                                    {
                                        // A column is recorded only when more than one field
                                        // mapping targets it and it is not yet recorded. That is
                                        // what sends the second and later properties into the
                                        // append branch above.
                                        lstUsedMetadata.Add(oFieldMapping);
                                    }

                                    // Table-backed fields, which have a TableKey and a level above
                                    // 0, feed the dependent-value fill. Level 1 columns are
                                    // gathered into slTableFields for FillLowerLevelTableValues at
                                    // the end of this type. A deeper level only sets the flag that
                                    // makes Update run
                                    // FillLowerLevelTableValuesAfterMacroExecution after Commit.
                                    // SortedList.Add throws on a duplicate column name, and the
                                    // per-property catch traces it.
                                    string sTableFieldValue = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow[oFieldMapping.DornenoField]);
                                    if ((Item.FormFields.Contains(oFieldMapping.DornenoField)) && (Item.FormFields[oFieldMapping.DornenoField, true].TableKey.Length > 0) && (Item.FormFields[oFieldMapping.DornenoField, true].TableLevel > 0))
                                    {
                                        if (Item.FormFields[oFieldMapping.DornenoField, true].TableLevel == 1)
                                        {
                                            slTableFields.Add(oFieldMapping.DornenoField, sTableFieldValue);
                                        }
                                        else
                                        {
                                            this.m_bFillLowerLevelTableValuesAfterMacroExecution = true;
                                        }
                                    }
                                }
                                else if (string.Compare(oFieldMapping.DornenoField, "MEMO", true) == 0)
                                {
                                    // MEMO is not a row column. Its value goes through the item's
                                    // Memo property as trimmed text.
                                    Item.Memo = DornenoGlobal.ConvertNullAndTrim(p.GetValue(this.Entity, null));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.Write(ex);
                        }
                    }

                    //If XML value is cleared in Connect, hence no need to set XML data, Xsd Schema and Xml Stylesheet in Dorneno Item.
                    if (!String.IsNullOrEmpty(Entity.XmlData))
                    {
                        // Schema and stylesheet are copied only together with non-empty XML. Empty
                        // XML clears all three, matching how InitEntityDTOFromGaltaNia reads them
                        // back.
                        Item.XmlData = Entity.XmlData;
                        Item.XsdSchema = Entity.XmlDataXsdSchema;
                        Item.XslFileName = Entity.XmlDataXslFileName;
                    }
                    else
                    {
                        Item.XmlData = String.Empty;
                        Item.XsdSchema = String.Empty;
                        Item.XslFileName = String.Empty;
                    }

                    // Runs once per level of the type hierarchy, each time with only the level-1
                    // table fields declared at that level.
                    this.FillLowerLevelTableValues(slTableFields);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Set by TranslateEntityDTOToGaltaNia when a mapped column is a table field below level 1.
        /// Update checks it after Commit to refill the dependent levels. It is only ever assigned
        /// true, so once set it stays set for this instance.
        /// </summary>
        private bool m_bFillLowerLevelTableValuesAfterMacroExecution = false;

        /// <summary>
        /// Merges entity notes into the item by Key. An entity note with no item note of the same
        /// Key is added as a new normal note, and its Key is not passed on. A matching note whose
        /// Text differs, compared case-sensitively, is updated. Item notes absent from the list are
        /// left alone, and a null or empty list changes nothing.
        /// </summary>
        private void SetNotesToGaltaNia(List<Note> lstNote)
        {
            try
            {
                if (lstNote != null && lstNote.Any())
                {
                    var itemNotes = this.Item.ItemNotes;
                    foreach (var note in lstNote)
                    {
                        var galtaNiaNote = itemNotes.FirstOrDefault(x => x.Key.CompareTo(note.Key) == 0);
                        if (galtaNiaNote == null)
                        {
                            this.Item.AddNote(note.Text, Dorneno.GaltaNia.Note.enNoteType.NormalNote);
                        }
                        else
                        {
                            if (string.Compare(galtaNiaNote.Text, note.Text, false) != 0)
                            {
                                // UpdateNote returns a status text. Anything other than OK,
                                // ignoring case, is traced as a rights failure, and the loop moves
                                // on to the next note.
                                if (string.Compare(this.Item.UpdateNote(note.Key.ToString(), note.Text, false), "OK", true) != 0)
                                {
                                    Trace.WriteLine(string.Format("'{0}' user is not authorized to update note. Key={1}", this.m_App.User.UserName, note.Key));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Fills the lower level table values.
        /// </summary>
        /// <param name="slTableFields">The sl table fields.</param>
        private void FillLowerLevelTableValues(SortedList<string, string> slTableFields)
        {
            // For each level-1 table field, collects every form field on the same table key,
            // ordered by level, and walks the levels top to bottom so each level stays consistent
            // with the one above. An empty value is replaced by the first table value under the
            // parent's selected key. So is an unchanged value under a changed parent, when the
            // field allows only table values. A non-empty value is looked up to find its key, and
            // is cleared when not found in a field that allows only table values.
            try
            {
                // Walk through all found table keys
                foreach (string sTableField in slTableFields.Keys)
                {
                    // Get the tables associated with this table and order by level
                    SortedList<int, DornenoField> slTables = new SortedList<int, DornenoField>();
                    for (int i = 0; i < Item.FormFields.Count; i++)
                    {
                        if (string.Compare(Item.FormFields[i].TableKey, Item.FormFields[sTableField, true].TableKey, true) == 0)
                        {
                            // The list is keyed by level, so two form fields with the same table
                            // key and level make Add throw. The outer catch then traces the
                            // exception and stops processing the remaining table fields.
                            slTables.Add(Item.FormFields[i].TableLevel, Item.FormFields[i]);
                        }
                    }

                    // Are there lower table levels associated?
                    if (slTables.Count > 0)
                    {
                        // Yes we have lower level fields
                        Dorneno.GaltaNias.OGaltaNiaTable dornenoTable = new Dorneno.GaltaNias.OGaltaNiaTable(Item.FormFields[sTableField, true].TableKey, Application);
                        string sSelectedValueKey = string.Empty;
                        string sSelectedValue = string.Empty;
                        // sValueChanged records whether the level just processed changed, which
                        // decides whether the next level's value still fits. It starts false, so
                        // the top level is never replaced merely for being unchanged.
                        bool sValueChanged = false;

                        // Loop through all tables and between all fields to see which value has select key
                        for (int y = 0; y < slTables.Count; y++)
                        {
                            int iLevel = slTables.Keys[y];
                            string sValue = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow[slTables[iLevel].Field]);
                            // Compared with DataRowVersion.Original to tell edited values from
                            // loaded ones. A row with no Original version makes DataRow throw
                            // here, which ends the fill through the outer catch.
                            string originalValue = DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow[slTables[iLevel].Field, DataRowVersion.Original]);
                            if (string.IsNullOrEmpty(sValue) || (sValueChanged && string.Compare(sValue, originalValue, true) == 0 && Item.FormFields[slTables[iLevel].Field, true].OnlyTableValues))
                            {
                                if (sSelectedValueKey.Length > 0)
                                {
                                    // GetFirstTableValue returns text of the form key|value. For
                                    // example, "K7|Red" stores "Red" in this level's column and
                                    // keeps "K7" as the key the next level searches under. A
                                    // result without a '|' after its first character clears both.
                                    sSelectedValue = dornenoTable.GetFirstTableValue(Item.FormFields[sTableField, true].TableKey, "TABLECON", sSelectedValueKey, iLevel);
                                }
                                else
                                {
                                    sSelectedValue = string.Empty;
                                }

                                if (sSelectedValue.Length > 0 && sSelectedValue.IndexOf('|') > 0)
                                {
                                    string[] asValues = sSelectedValue.Split('|');
                                    sSelectedValueKey = asValues[0];
                                    sSelectedValue = asValues[1];
                                }
                                else
                                {
                                    sSelectedValueKey = sSelectedValue = string.Empty;
                                }

                                Item.ItemDataRow[slTables[iLevel].Field] = sSelectedValue;
                                sValueChanged = true;
                            }
                            else
                            {
                                // A non-empty value is turned back into its table key, so the next
                                // level can be checked against it. FindTableValueKey accepts
                                // either a plain value or parentkey|value.
                                sSelectedValueKey = FindTableValueKey(Item.FormFields[slTables[iLevel].Field, true].TableKey, Item.FormFields[slTables[iLevel].Field, true].TableLevel, sValue);
                                if (string.IsNullOrEmpty(sSelectedValueKey) && Item.FormFields[slTables[iLevel].Field, true].OnlyTableValues)
                                {
                                    Item.ItemDataRow[slTables[iLevel].Field] = string.Empty;
                                    sValueChanged = true;
                                }
                                else
                                {
                                    // Counts as changed only when the value differs, ignoring
                                    // case, from the Original row version.
                                    sValueChanged = (string.Compare(sValue, originalValue, true) != 0);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Finds the table value key.
        /// </summary>
        /// <param name="sTableKey">The s table key.</param>
        /// <param name="iTableLevel">The i table level.</param>
        /// <param name="sSelectedValue">The s selected value.</param>
        /// <returns></returns>
        private string FindTableValueKey(string sTableKey, int iTableLevel, string sSelectedValue)
        {
            // Looks up the key of a table value at the given level. Input "P|V" searches for value
            // V under parent key P; input without a '|' after its first character searches with an
            // empty parent key. Any failure is traced and yields an empty string, which callers
            // treat as not found.
            try
            {
                Dorneno.GaltaNias.OGaltaNiaTable oGaltaNiaTable = new Dorneno.GaltaNias.OGaltaNiaTable(sTableKey, Application);
                if (sSelectedValue.IndexOf('|') > 0)
                {
                    string[] asValues = sSelectedValue.Split('|');
                    return oGaltaNiaTable.FindTableValueKey(asValues[0], iTableLevel, asValues[1]);
                }

                return oGaltaNiaTable.FindTableValueKey(string.Empty, iTableLevel, sSelectedValue);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// Adds the extended property to collection.
        /// </summary>
        /// <param name="oFM">The o FM.</param>
        /// <param name="oValue">The o value.</param>
        private void AddExtendedPropertyToCollection(FieldMapping oFM, object oValue)
        {
            // Stores a value read from the item into the entity's extended property for oFM,
            // creating the list and the property when they are absent. The conversion follows
            // oFM.ExtendedPropertyValueType as written on the mapping. When that is empty,
            // GetExtendedPropertyByType still creates a property of the default type, but no case
            // below matches and its value stays as constructed. Failures are traced and swallowed.
            try
            {
                if (this.Entity.ExtendedProperties == null)
                {
                    this.Entity.ExtendedProperties = new List<ExtendedPropertyValue>();
                }

                if (!string.IsNullOrEmpty(oFM.EntityProperty))
                {
                    var oEPValue = this.GetExtendedPropertyByType(oFM);
                    if (oEPValue == null)
                    {
                        return;
                    }

                    switch (oFM.ExtendedPropertyValueType)
                    {
                        case "String":
                            ((ExtendedPropertyStringValue)oEPValue).Value = DornenoGlobal.ConvertNullAndTrim(oValue);
                            break;
                        case "Double":
                            ((ExtendedPropertyDoubleValue)oEPValue).Value = DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(oValue));
                            break;
                        case "Integer":
                            ((ExtendedPropertyIntegerValue)oEPValue).Value = DornenoGlobal.ConvertNullToInt32(oValue);
                            break;
                        case "DateTime":
                            var dateValue = (ExtendedPropertyDateTimeValue)oEPValue;
                            // A string goes through DornenoDate.StringToDate; any other value,
                            // including null, goes through ConvertNullToDate.
                            if (oValue is string)
                            {
                                dateValue.Value = DornenoDate.StringToDate(oValue);
                                break;
                            }

                            dateValue.Value = DornenoGlobal.ConvertNullToDate(oValue);
                            break;
                        case "Boolean":
                            ((ExtendedPropertyBooleanValue)oEPValue).Value = DornenoGlobal.ConvertNullToBool(oValue);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Initializations the entity DTO from dorneno item.
        /// </summary>
        protected virtual void InitEntityDTOFromGaltaNia()
        {
            // Fills the entity from the item's current row, then the XML data unless the XmlData
            // scenario is bypassed. It then records a view audit for main item types and workflow
            // link instances. A BussinessException is rethrown; any other exception is traced,
            // leaving the entity partly filled and skipping the audit.
            try
            {
                this.InitEntityDTOFromDataRow(this.Item.ItemDataRow);
                string sXmlData = string.Empty;
                if (!m_App.Config.BypassConnectScenario(ConnectScenario.XmlData, Mapping.EntityDefinitionKey, ConnectSystem.SystemCode, MultipleEntitiesInvolved))
                {
                    sXmlData = this.Item.XmlData;
                }

                if (sXmlData != null && sXmlData.Length > 0)
                {
                    var xmlDoc = new XmlDocument();
                    // LoadXml throws on malformed XML. That exception lands in the generic catch,
                    // so the XML fields and the audit are skipped while the rest of the entity
                    // stays filled.
                    xmlDoc.LoadXml(sXmlData);

                    this.Entity.XmlDataXsdSchema = this.Item.XsdSchema;
                    this.Entity.XmlDataXslFileName = this.Item.XslFileName;

                    // A root element named xmldata is unwrapped, so "<xmldata><a/></xmldata>"
                    // gives "<a/>". Any other document is passed through whole.
                    XmlNode n = xmlDoc.SelectSingleNode("/xmldata");

                    if (n != null)
                    {
                        this.Entity.XmlData = n.InnerXml;
                    }
                    else
                    {
                        this.Entity.XmlData = xmlDoc.InnerXml;
                    }
                }
                else
                {
                    this.Entity.XmlData = string.Empty;
                    this.Entity.XmlDataXsdSchema = string.Empty;
                    this.Entity.XmlDataXslFileName = string.Empty;
                }

                if (Item.IsMainItemType || Item is IGaltaNiaWFLinkInstance)
                {
                    this.m_App.Audit.Data.AddViewItemAudit(this.Item.ItemKey);
                }
            }
            catch (BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Initializes the entity DTO from data row.
        /// </summary>
        /// <param name="dr">The dr.</param>
        private void InitEntityDTOFromDataRow(DataRow dr)
        {
            // Combines two sources. Mapped property values and extended properties come through
            // GetPropertyValue, which reads this.Item.ItemDataRow, while the system fields below
            // come from dr. Callers of Retrieve(DataRow) therefore need the entity's
            // DornenoUniqueID set, so that Item resolves to the same item as dr. Rights,
            // identifier, collection identifier, external ID, notes and location follow. A
            // BussinessException is rethrown; other exceptions are traced and end the fill early.
            try
            {
                this.InitEntityDTOFromGaltaNia(this.Entity.GetType());

                foreach (FieldMapping oFM in this.Mapping.FieldMappings)
                {
                    if (oFM.ExtendedProperty)
                    {
                        var oPropertyVal = GetPropertyValue(oFM.DornenoField);
                        AddExtendedPropertyToCollection(oFM, oPropertyVal);
                    }
                }

                // System columns are copied unconditionally. A column absent from dr makes the
                // DataRow indexer throw, which ends the fill through the generic catch.
                this.Entity.DornenoSequence = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(dr["IT_SEQUENCE"]);
                this.Entity.DornenoUniqueID = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                this.Entity.DateCreated = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToDate(dr["ITEM_CREATED"]);

                // ITEM_TIMESTAMP is stored as text and converted through TimestampToDate.
                this.Entity.LastModifiedDate = Dorneno.EvdaBex.DornenoGlobal.TimestampToDate(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_TIMESTAMP"]));

                this.Entity.CreatedBy = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_CREATED_BY"]);
                this.SetDeletedFields(dr);

                // With SkipRightsCheck, both flags are set to false instead of being computed, so
                // bulk-loaded entities never claim edit or delete rights. Otherwise they copy the
                // item's rights.
                if (this.SkipRightsCheck)
                {
                    Entity.MayDelete = false;
                    Entity.MayUpdate = false;
                }
                else
                {
                    Entity.MayUpdate = Item.Rights.MayEdit;
                    Entity.MayDelete = Item.Rights.MayDelete;
                }

                this.Entity.IsProcessed = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(dr["PROCESSED"]); // "PROCESSED";
                this.Entity.IsArchived = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(dr["ARCHIVED"]); //"ARCHIVED";
                // The URL is the configured ItemPageFullUrl with the item key appended directly.
                this.Entity.EntityUrl = this.Application.Config.ItemPageFullUrl + this.Entity.DornenoUniqueID;

                string ltskBefolderingMacroFieldName = null; 
                string sItemType = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]);
                if (m_App.Item.RootItemTypes.IndexOf(sItemType) >= 0) //In case the item is of type folder, foldereq, documtent, doccopy, address and we need last change by field then this is following logic.
                {
                    string sParentItemKey = DornenoGlobal.ConvertNullAndTrim(dr["IT_PARENT_KEY"]);
                    // Cached per parent item key. Every root-type item under the same parent
                    // reuses the macro field name found for the first one, including a null result
                    // once it is stored. Nothing is cached when the item has no form fields.
                    string sCacheKey = "LastChangeByField_" + sParentItemKey;
                    if (m_App.Cache.InMemoryCache.Contains(sCacheKey))
                    {
                        ltskBefolderingMacroFieldName = m_App.Cache.InMemoryCache[sCacheKey] as string;
                    }
                    else
                    {
                        if (Item.FormFields != null)
                        {
                            DornenoField oTskBefolderingMacro = Item.FormFields.GetMacroField(LASTCHANGEDBYMACRO);
                            if (oTskBefolderingMacro != null)
                            {
                                ltskBefolderingMacroFieldName = oTskBefolderingMacro.Field;
                            }

                            m_App.Cache.InMemoryCache[sCacheKey] = ltskBefolderingMacroFieldName;
                        }
                    }
                }
                else
                { 
                    if (Item.FormFields != null)
                    {
                        DornenoField oTskBefolderingMacro = Item.FormFields.GetMacroField(LASTCHANGEDBYMACRO);
                        if (oTskBefolderingMacro != null)
                        {
                            ltskBefolderingMacroFieldName = oTskBefolderingMacro.Field;
                        }
                    }
                }

                // Read only when a macro field was found and dr has that column, so rows from a
                // narrower query leave LastModifiedBy unchanged.
                if (ltskBefolderingMacroFieldName != null && dr.Table.Columns.Contains(ltskBefolderingMacroFieldName))
                {
                    this.Entity.LastModifiedBy = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr[ltskBefolderingMacroFieldName]);
                }

                // The mapping's IdentifierField names the dr column that holds the identifier. If
                // dr lacks that column the indexer throws, ending the fill through the generic
                // catch before the check below.
                string sIdentifier = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr[this.Mapping.IdentifierField]);

                if (sIdentifier.Length > 0)
                {
                    this.Entity.Identifier = sIdentifier;
                }
                else
                {
                    Trace.WriteLine(string.Format("Identifier: {0}, ItemKey : {1}, ItemType: {2}, Entity type: {3}, EntityDefinition: {4}, ConnectSystem: {5}", this.Mapping.IdentifierField, dr["ITEM_KEY"], sItemType, this.Mapping.GaltaNiaType, this.Mapping.Description, this.Mapping.ConnectSystem.Description));

                    // An empty identifier throws IdentifierIsEmpty only while
                    // ThrowIdentifierNullBusinessException is true and the item type is not
                    // BOOKDATA. The BussinessException catch rethrows it to the caller.
                    if (this.ThrowIdentifierNullBusinessException && string.Compare(sItemType, "BOOKDATA", true) != 0)
                    {
                        throw new BussinessException(BussinessExceptionType.IdentifierIsEmpty, Application.User.Language);
                    }
                }

                if (string.IsNullOrEmpty(this.Entity.CollectionIdentifier))
                {
                    // Fallback, so an entity loaded without a collection identifier reports the
                    // mapping's definition ID.
                    this.Entity.CollectionIdentifier = this.Mapping.MappingDefinitionID;
                }

                if (this.Entity != null)
                {
                    // IT_EXTID is read only when configuration says the column exists. Otherwise
                    // the text stays empty, and only the ExternalIdType test below can enter the
                    // split branch.
                    string sExtID = m_App.Config.ExternalIdColumnExists ? Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["IT_EXTID"]) : string.Empty;

                    if (!string.IsNullOrEmpty(this.Mapping.ExternalIdType) || (sExtID.Length > 0 && string.Compare(this.Entity.GetType().Name, "FILE", true) == 0))
                    {
                        // Splits on the first underscore, reversing the write in
                        // TranslateEntityDTOToGaltaNia. "T_42" gives type "T" and ID "42", "T_4_2"
                        // gives "T" and "4_2", and "_42" gives an empty type. Text with no
                        // underscore leaves both properties as they were.
                        int iExtIDLength = sExtID.IndexOf("_");
                        if (iExtIDLength > -1)
                        {
                            this.Entity.ExternalId = sExtID.Substring(iExtIDLength + 1);
                            this.Entity.ExternalIdentifierType = sExtID.Substring(0, iExtIDLength);
                        }
                    }
                    else
                    {
                        string sParentSeq = string.Empty;

                        // Hardcoded for:Process fase starttakens onderliggende file  (External ID  is opgeslagen in Parent Subject)
                        if (string.Compare(this.Entity.GetType().Name, "FILE", true) == 0)
                        {
                            sParentSeq = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"]);
                        }
                        else
                        {
                            sParentSeq = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEMPROFILE_KEY2"]);
                        }

                        // Only a non-empty fallback column sets ExternalId, and it always clears
                        // ExternalIdentifierType.
                        if (sParentSeq.Length > 0)
                        {
                            this.Entity.ExternalId = sParentSeq;
                            this.Entity.ExternalIdentifierType = string.Empty;
                        }
                    }

                    // Notes are not loaded for File entities, or when the Notes scenario is
                    // bypassed. In both cases Comments keeps its previous value.
                    if (!m_App.Config.BypassConnectScenario(ConnectScenario.Notes, Mapping.EntityDefinitionKey, ConnectSystem.SystemCode, MultipleEntitiesInvolved) && !(this.Entity is File))
                    {
                        this.Entity.Comments = this.GetNotes();
                    }

                    if (!m_App.Config.BypassConnectScenario(ConnectScenario.GeoLocations, Mapping.EntityDefinitionKey, ConnectSystem.SystemCode, MultipleEntitiesInvolved))
                    {
                        this.SetEntityLocationFromGaltaNia(this.Entity.DornenoUniqueID, sItemType);
                    }
                }
            }
            catch (BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Sets the entity location from dorneno item.
        /// </summary>
        /// <param name="sItemKey">The s item key.</param>
        /// <param name="sItemType">Type of the s item.</param>
        /// <returns></returns>
        private bool SetEntityLocationFromGaltaNia(string sItemKey, string sItemType)
        {
            // Requires an item key and a configured FolderLocationsBookKey. The NUMXLNG column
            // goes to LocationLongitude and NUMYLAT to LocationLatitude. A point with both values
            // zero counts as no location: the method returns false and the entity's coordinates
            // stay as they were. It returns true only when the coordinates were set.
            try
            {
                if (!string.IsNullOrEmpty(sItemKey) && m_App.Config.FolderLocationsBookKey.Length > 0)
                {
                    DataRow drGeoLocation = Dorneno.EvdaBex.DornenoGMap.GetGeoLocationForItem(m_App, sItemKey, sItemType);

                    if (drGeoLocation != null)
                    {
                        double dLat = DornenoGlobal.ConvertNullToDouble(drGeoLocation["NUMXLNG"]);
                        double dLon = DornenoGlobal.ConvertNullToDouble(drGeoLocation["NUMYLAT"]);
                        if (dLat != 0 || dLon != 0)
                        {
                            this.Entity.LocationLongitude = dLat;
                            this.Entity.LocationLatitude = dLon;
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return false;
        }

        /// <summary>
        /// Sets the dorneno item location from entity.
        /// </summary>
        /// <param name="sItemKey">The s item key.</param>
        /// <param name="sItemType">Type of the s item.</param>
        private bool SetGaltaNiaLocationFromEntity(string sItemKey, string sItemType)
        {
            // Writes only for Case or Folder entities whose longitude or latitude is non-zero. If
            // the stored point is already within 0.000029 in longitude and 0.000018 in latitude of
            // the entity's values, nothing is written and true is returned. Otherwise, when
            // FolderLocationsBookKey is configured, the point is written, and the result is true
            // only if SetLocationFromPoint returned non-empty text.
            if (this.Entity.LocationLongitude != 0 || this.Entity.LocationLatitude != 0)
            {
                if (this.Entity is Case || this.Entity is Folder)
                {
                    DataRow drGeoLocation = Dorneno.EvdaBex.DornenoGMap.GetGeoLocationForItem(m_App, sItemKey, sItemType);
                    if (drGeoLocation != null)
                    {
                        double dLat = DornenoGlobal.ConvertNullToDouble(drGeoLocation["NUMXLNG"]);
                        double dLon = DornenoGlobal.ConvertNullToDouble(drGeoLocation["NUMYLAT"]);

                        if (Math.Abs(dLat - this.Entity.LocationLongitude) <= 0.000029 && Math.Abs(dLon - this.Entity.LocationLatitude) <= 0.000018)
                        {
                            return true;
                        }
                    }

                    if (this.m_App.Config.FolderLocationsBookKey.Length > 0)
                    {
                        return Dorneno.EvdaBex.DornenoGMap.SetLocationFromPoint(
                            this.m_App,
                            sItemKey,
                            sItemType,
                            this.Entity.LocationLongitude,
                            this.Entity.LocationLatitude).Length > 0;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the notes.
        /// </summary>
        /// <returns></returns>
        private List<Note> GetNotes()
        {
            // Returns null when the item has no notes. Otherwise it returns a list, possibly
            // empty, of the InPerson and NormalNote notes. Each becomes an entity Note whose
            // NoteType is parsed from the item note type's name. Enum.Parse throws for a name the
            // entity enum lacks, and the catch then returns the notes converted so far.
            List<Note> lstNote = null;
            try
            {
                if (this.Item != null && this.Item.ItemNotes != null && this.Item.ItemNotes.Any())
                {
                    var itemNotes = this.Item.ItemNotes.Where(x => x.NoteType == Dorneno.GaltaNia.Note.enNoteType.InPerson || x.NoteType == Dorneno.GaltaNia.Note.enNoteType.NormalNote);
                    if (itemNotes != null)
                    {
                        lstNote = new List<Note>();
                    }

                    foreach (var itemNote in itemNotes)
                    {
                        var note = new Note()
                        {
                            Date = itemNote.Date,
                            Key = itemNote.Key,
                            NoteType = (NoteType)Enum.Parse(typeof(NoteType), itemNote.NoteType.ToString()),
                            Text = itemNote.Text,
                            UserName = itemNote.UserName
                        };
                        lstNote.Add(note);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return lstNote;
        }

        /// <summary>
        /// Sets the deleted fields.
        /// </summary>
        /// <param name="dr">The dr.</param>
        private void SetDeletedFields(DataRow dr)
        {
            if (dr != null)
            {
                // Deleted is true only when the converted ITEM_DELETED date is later than
                // DateTime.MinValue.
                this.Entity.DeletedOn = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToDate(dr["ITEM_DELETED"]);
                this.Entity.Deleted = this.Entity.DeletedOn > DateTime.MinValue;
            }
        }

        /// <summary>
        /// Initializes the entity DTO from dorneno item.
        /// </summary>
        /// <param name="oType">Type of the o.</param>
        private void InitEntityDTOFromGaltaNia(Type oType)
        {
            // Sets the entity properties declared on oType from the item row, after first handling
            // the base types, with the same stopping rule as TranslateEntityDTOToGaltaNia. A null
            // or DBNull value leaves the property untouched. A string property mapped to a Number
            // column receives ConvertNumToStr of the number; any other value is assigned as read.
            // A type mismatch or a read-only property makes SetValue throw, and only that property
            // is skipped.
            try
            {
                if (oType != null)
                {
                    if (string.Compare(oType.BaseType.Name, "Entity", true) != 0)
                    {
                        this.InitEntityDTOFromGaltaNia(oType.BaseType);
                    }

                    var lstProperties = oType.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly);
                    foreach (var p in lstProperties)
                    {
                        try
                        {
                            var sPropertyName = p.Name;

                            var oFieldMapping = GetFieldMappingByPropertyName(sPropertyName);
                            if (oFieldMapping != null)
                            {
                                var oPropertyVal = GetPropertyValue(oFieldMapping.DornenoField);

                                if (oPropertyVal != null && !(oPropertyVal is DBNull))
                                {
                                    if (p.PropertyType == typeof(string) && Dorneno.DornenoApp.App.ItemFieldType(oFieldMapping.DornenoField) == Dorneno.DornenoApp.App.FieldType.Number)
                                    {
                                        p.SetValue(
                                          this.Entity,
                                          DornenoGlobal.ConvertNumToStr(oPropertyVal),
                                          null);
                                    }
                                    else
                                    {
                                        p.SetValue(
                                            this.Entity,
                                            oPropertyVal,
                                            null);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.Write(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Gets the field mapping by property name.
        /// </summary>
        /// <param name="sPropertyName">Name of the s property.</param>
        /// <returns></returns>
        protected FieldMapping GetFieldMappingByPropertyName(string sPropertyName)
        {
            // Returns the first field mapping whose EntityProperty equals the name, ignoring case,
            // or null. When entries are duplicated, only the first is ever used.
            return Mapping.FieldMappings.Find(delegate (FieldMapping oFM)
            {
                bool bResult = false;
                if (oFM != null)
                {
                    bResult = string.Compare(oFM.EntityProperty, sPropertyName, true) == 0;
                }

                return bResult;
            });
        }

        /// <summary>
        /// Gets the property value.
        /// </summary>
        /// <param name="sDornenoField">The s dorneno field.</param>
        /// <returns></returns>
        private object GetPropertyValue(string sDornenoField)
        {
            // Reads one mapped value from this.Item's row, converted for the entity: YesNo to bool
            // and Number to a number. Other column types are returned raw, with DBNull turned into
            // null. Names that are not row columns are handled separately: MEMO reads Item.Memo
            // unless bypassed, BOOKNAME reads TEXT1 of the parent container, and anything else
            // gives null. It returns null when there is no item or row, and after any traced
            // exception.
            object oPropertyVal = null;
            try
            {
                if (Item == null || Item.ItemDataRow == null)
                {
                    return null;
                }

                if (Item.ItemDataRow.Table.Columns.Contains(sDornenoField))
                {
                    switch (Dorneno.DornenoApp.App.ItemFieldType(sDornenoField))
                    {
                        case Dorneno.DornenoApp.App.FieldType.YesNo:
                            oPropertyVal = DornenoGlobal.ConvertNullToBool(Item.ItemDataRow[sDornenoField]);
                            break;
                        case Dorneno.DornenoApp.App.FieldType.Number:
                            oPropertyVal = DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow[sDornenoField]));
                            break;
                        default:
                            if (string.Compare(sDornenoField, "BARCODE", true) == 0)
                            {
                                // Reading BARCODE can write. When the row's BARCODE is empty,
                                // SetBarcodeValue generates a barcode and saves it immediately
                                // through UpdateItemField, so loading an entity may assign it a
                                // barcode.
                                this.SetBarcodeValue(string.Empty, true);
                            }

                            oPropertyVal = Item.ItemDataRow[sDornenoField] != DBNull.Value ? Item.ItemDataRow[sDornenoField] : null;
                            break;
                    }
                }
                else if (string.Compare(sDornenoField, "MEMO", true) == 0)
                {
                    if (!m_App.Config.BypassConnectScenario(ConnectScenario.MemoFields, Mapping.EntityDefinitionKey, ConnectSystem.SystemCode, MultipleEntitiesInvolved))
                    {
                        oPropertyVal = Item.Memo;
                    }
                }
                else if (string.Compare(sDornenoField, "BOOKNAME", true) == 0)
                {
                    // Using ParentItem instead of ItemKey.
                    var sParentItemKey = this.Item.ParentItem;
                    if (this.Entity is CaseType)
                    {
                        // For a CaseType, the metadata container of its book data replaces the
                        // parent item. BOOKNAME then shows that container's TEXT1 when one is
                        // found.
                        var oParentBookDataObjCaseType = this.GetMetaDataContainerFromCaseType((CaseType)this.Entity);
                        if (oParentBookDataObjCaseType != null && oParentBookDataObjCaseType.ItemKey.Length > 0)
                        {
                            sParentItemKey = oParentBookDataObjCaseType.ItemKey;
                        }
                    }

                    // The container comes from the expiring cache. If the key does not give a
                    // container, the cast yields null and the read below throws, which is traced
                    // and returns null.
                    var oParentBookDataObj = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sParentItemKey, Application, "CONTAINER") as Dorneno.GaltaNia.IGaltaNiaContainer;
                    oPropertyVal = ((IGaltaNiaContainer)oParentBookDataObj).ItemDataRow["TEXT1"];
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return oPropertyVal;
        }

        /// <summary>
        /// Writes the message.
        /// </summary>
        /// <param name="sFunctionName">Name of the s function.</param>
        /// <param name="sMessage">The s message.</param>
        /// <param name="sEntityName">Name of the s entity.</param>
        /// <param name="sCategory">The s category.</param>
        private void WriteMessage(string sFunctionName, string sMessage, string sEntityName, string sCategory)
        {
            // Messages are emitted only when connect profiling is enabled, with sCategory as the
            // trace category.
            if (Dorneno.DornenoApp.Config.IsConnectProfilingEnabled)
            {
                Trace.WriteLine(sFunctionName + ":" + sMessage + ":" + sEntityName, sCategory);
            }
        }

        /// <summary>
        /// Inserts a entity in DossierWeb.h
        /// </summary>
        /// <returns>The item key of the newly created item.</returns>
        public virtual VelviVia.Entities.Entity Insert()
        {
            // Creates the item for the entity, or restores it when a deleted item with the same
            // key exists. It then calls Update to copy the entity's values, validate, commit and
            // re-read. An item that exists and is not deleted gives ItemAlreadyExists. On any
            // other BussinessException, or any other exception, the partly created item is deleted
            // again before the exception propagates. m_bAllowDeletedItem is reset to false only on
            // success.
            try
            {
                var sItemKey = DornenoGlobal.ConvertNullAndTrim(this.Item.ItemKey);
                this.WriteMessage("Insert", "Insert request received for entity with ItemKey " + sItemKey, this.Item.ItemType, "Info");

                // From here on, lookups that read this flag, such as SetItemKeyAndType, include
                // deleted items.
                this.m_bAllowDeletedItem = true;
                if (!this.Item.Exists || this.Item.IsDeleted)
                {
                    // A deleted item is undeleted only when its key matches the entity's own
                    // DornenoUniqueID. A deleted item reached some other way, such as through the
                    // identifier, is not reused, and a new item is created instead.
                    if (this.Item.IsDeleted && string.Compare(this.Item.ItemKey, this.Entity.DornenoUniqueID, true) == 0)
                    {
                        this.WriteMessage("Insert", "Item request received for entity with ItemKey " + sItemKey + " already exists", this.Item.ItemType, "Info");
                        this.Item.UndeleteItem();
                        // Reset reloads the item after the undelete, and SetDeletedFields
                        // refreshes Deleted and DeletedOn from the reloaded row. The Update below,
                        // which deletes when DeletedOn is set, therefore sees the restored state.
                        this.Item.Reset();
                        this.SetDeletedFields(this.Item.ItemDataRow);
                        this.WriteMessage("Insert", "Item request received for entity with ItemKey " + sItemKey + " already exists, restore is done.", this.Item.ItemType, "Info");
                    }
                    else
                    {
                        // Ensure the new item always gets the external ID that was provided
                        if (!string.IsNullOrEmpty(Entity.ExternalId) && !string.IsNullOrEmpty(Mapping.ExternalIdType))
                        {
                            // Uses the same type_ID format as IT_EXTID; for example, type "T" and
                            // ID "42" give "T_42".
                            Item.DisplayContext["ProvidedExtId"] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Mapping.ExternalIdType) + "_" + Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Entity.ExternalId);
                        }

                        // The new item goes into the mapping's book. The exception is a Case whose
                        // CaseType belongs to the collection mapped for the CASETYPE property: it
                        // is placed in that case type's metadata container.
                        var sParentKey = this.Mapping.DornenoBookKey;
                        if (this.Entity is Case)
                        {
                            var oCaseType = ((Case)this.Entity).CaseType;
                            var sCaseTypeCollID = GetMappedCollectionIdentifierByPropertyName("CASETYPE");
                            if (!string.IsNullOrEmpty(sCaseTypeCollID))
                            {
                                var oParentBookDataObj = this.GetMetaDataContainerFromCaseType(oCaseType);
                                if (oParentBookDataObj != null && oParentBookDataObj.ItemKey.Length > 0 && string.Compare(oCaseType.CollectionIdentifier, sCaseTypeCollID, true) == 0)
                                {
                                    sParentKey = oParentBookDataObj.ItemKey;
                                }
                            }
                        }

                        var sUniqueID = this.Entity.DornenoUniqueID;
                        // A DornenoUniqueID is kept only when it is exactly 32 hexadecimal
                        // characters. Otherwise the key is the Identifier when the identifier
                        // field is ITEM_KEY, or a new UID. For example, "abc" is replaced, while a
                        // 32-character hexadecimal string becomes the new item's key.
                        if (sUniqueID == null || sUniqueID.Length != 32 || !DornenoGlobal.IsHexaDecimal(sUniqueID))
                        {
                            sUniqueID = (string.Compare(this.Mapping.IdentifierField, "ITEM_KEY", true) == 0 ? this.Entity.Identifier : DornenoGlobal.DornenoGetUID()); // BUG 35003:GUID is generated properly 
                        }

                        this.WriteMessage("Insert", "Creating new item entity with ItemKey " + sItemKey + " started", this.Item.ItemType, "Info");
                        // NewItem returning false is reported as ItemAlreadyExists, which the
                        // catch below rethrows without deleting anything.
                        if (Item.NewItem(sParentKey, this.Mapping.GaltaNiaType, sUniqueID))
                        {
                            this.WriteMessage("Insert", "Creating new item entity with ItemKey " + sItemKey + " completed", this.Item.ItemType, "Info");
                            this.Item.Reset();
                            // An IT_SEQUENCE identifier is produced when the item is created, so
                            // it is read back into the entity. Any other non-empty identifier is
                            // written into its column before Update.
                            if (string.Compare(Mapping.IdentifierField, "IT_SEQUENCE", true) == 0)
                            {
                                Entity.Identifier = DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow[Mapping.IdentifierField]);
                            }
                            else if (Entity.Identifier.Length > 0)
                            {
                                Item.ItemDataRow[Mapping.IdentifierField] = Entity.Identifier;
                            }
                        }
                        else
                        {
                            throw new BussinessException(BussinessExceptionType.ItemAlreadyExists, Application.User.Language);
                        }
                    }

                    // Runs for both the restored and the new item. Update then translates,
                    // validates and commits the entity into this item.
                    this.Update();
                }
                else
                {
                    throw new BussinessException(BussinessExceptionType.ItemAlreadyExists, Application.User.Language);
                }

                this.m_bAllowDeletedItem = false;
            }
            catch (BussinessException bex)
            {
                // ItemAlreadyExists means nothing was created here. Only other business failures,
                // such as a validation error, delete the new item.
                if (bex.ExceptionType != BussinessExceptionType.ItemAlreadyExists)
                {
                    this.Delete();
                }

                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                this.Delete();
                throw;
            }

            return this.Entity;
        }

        /// <summary>
        /// Updates a entity in DossierWeb.h
        /// </summary>
        public virtual VelviVia.Entities.Entity Update()
        {
            // Item may be null, hence the null-conditional reads for the log message.
            string sItemKey = DornenoGlobal.ConvertNullAndTrim(Item?.ItemKey);
            WriteMessage("Update", "Updating item entity with ItemKey " + sItemKey + " received", Item?.ItemType, "Info");

            try
            {
                // When the item exists, the entity is translated, validated unless disabled, and
                // committed. Lower table levels are refilled if needed, the item is deleted when
                // the entity is marked deleted, and the entity is re-read to reflect what was
                // stored. When the item does not exist, Insert creates it and calls back into
                // Update. A null Item returns the entity unchanged.
                if (this.Item != null)
                {
                    if (this.Item.Exists)
                    {
                        this.TranslateEntityDTOToGaltaNia();
                        WriteMessage("Update", "Updating item entity with ItemKey " + sItemKey + " validation started", Item.ItemType, "Info");
                        // Validation runs only while Validate is true and configuration does not
                        // skip it. A non-empty message becomes ItemNotValid with the message
                        // attached, and nothing is committed.
                        if (this.Validate && !m_App.Config.ConnectSkipItemValidation)
                        {
                            string sValidateMsg = string.Empty;

                            //Call ValidateItem with overload method,
                            //for WFLINKINSTANCE only, with list of item fields;
                            //so, prevent retrieving all macro fields of the instance
                            //in order to get better performance.
                            if (String.Compare(this.Item.ItemType, "WORKFLOWLINKINSTANCE", true) == 0)
                            {
                                sValidateMsg = Item.ValidateItem(
                                    Item.FormFields.GetItemFields(Item),
                                    Dorneno.EvdaBex.DornenoProfile.ValidateItemFormat.NotifyBookValidationErrors);
                            }
                            else
                            {
                                sValidateMsg = this.Item.ValidateItem(Dorneno.EvdaBex.DornenoProfile.ValidateItemFormat.NotifyBookValidationErrors).Trim();
                            }

                            if (sValidateMsg.Length > 0)
                            {
                                throw new BussinessException(BussinessExceptionType.ItemNotValid, Application.User.Language, sValidateMsg);
                            }
                        }

                        WriteMessage("Update", "Updating item entity with ItemKey " + sItemKey + " validation ended and update started", Item.ItemType, "Info");
                        // The deferred lower-level fill runs only after this Commit, and it
                        // commits a second time when it finds table fields.
                        this.Item.Commit();

                        WriteMessage("Update", "Updating item entity with ItemKey " + sItemKey + " update completed", Item.ItemType, "Info");

                        if (this.m_bFillLowerLevelTableValuesAfterMacroExecution)
                        {
                            WriteMessage("Update", "Updating item entity with ItemKey " + sItemKey + ", FillLowerLevelTableValuesAfterMacroExecution started", Item.ItemType, "Info");
                            this.FillLowerLevelTableValuesAfterMacroExecution(this.Entity.GetType());
                            WriteMessage("Update", "Updating item entity with ItemKey " + sItemKey + ", FillLowerLevelTableValuesAfterMacroExecution ended", Item.ItemType, "Info");
                        }

                        // Deletion follows the commit, so field changes are saved before the item
                        // is deleted.
                        if (this.Entity.Deleted || this.Entity.DeletedOn > DateTime.MinValue)
                        {
                            WriteMessage("Update", "Updating item entity with ItemKey " + sItemKey + ", deletion started", Item.ItemType, "Info");
                            this.Delete();
                            WriteMessage("Update", "Updating item entity with ItemKey " + sItemKey + ", deletion ended", Item.ItemType, "Info");
                        }

                        // Re-reading after the commit overwrites the entity's properties with the
                        // stored values, including values the item produced itself.
                        this.InitEntityDTOFromGaltaNia();
                    }
                    else
                    {
                        WriteMessage("Update", "Updating item entity with ItemKey " + sItemKey + ", Insert started", Item.ItemType, "Info");
                        this.Insert();
                        WriteMessage("Update", "Updating item entity with ItemKey " + sItemKey + ", Insert ended", Item.ItemType, "Info");
                    }
                }
            }
            catch (BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw;
            }

            return this.Entity;
        }

        /// <summary>
        /// Updates the identifier.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        public virtual bool UpdateIdentifier(string identifier)
        {
            // Writes only the identifier column and commits it. It returns false without changes
            // when the item is absent, or when the identifier field is IT_SEQUENCE or ITEM_KEY,
            // whose values the item assigns. Validation failures throw ItemNotValid; other
            // exceptions are traced and give false.
            bool bSuccess = false;
            try
            {
                if (this.Item != null && this.Item.Exists)
                {
                    if (
                        string.Compare(this.Mapping.IdentifierField, "IT_SEQUENCE", true) == 0 ||
                        string.Compare(this.Mapping.IdentifierField, "ITEM_KEY", true) == 0)
                    {
                        return bSuccess;
                    }

                    this.Item.ItemDataRow[this.Mapping.IdentifierField] = identifier;

                    if (this.Validate && !m_App.Config.ConnectSkipItemValidation)
                    {
                        string sMessage = this.Item.ValidateItem(Dorneno.EvdaBex.DornenoProfile.ValidateItemFormat.NotifyBookValidationErrors).Trim();
                        if (sMessage.Length > 0)
                        {
                            throw new BussinessException(BussinessExceptionType.ItemNotValid, Application.User.Language, sMessage);
                        }
                    }

                    this.Item.Commit();
                    bSuccess = true;
                }
            }
            catch (BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bSuccess;
        }

        /// <summary>
        /// Retrieves the entity from DossierWeb.h , for specified itemkey of entity.
        /// </summary>
        /// <param name="bAllowDeleted">if set to <c>true</c> [allow deleted].</param>
        /// <returns>
        /// If exists , a valid entity reference.
        /// If not exist , a null reference.
        /// </returns>
        public virtual Entity Retrieve(bool bAllowDeleted)
        {
            try
            {
                // Stored before the existence check, so an Item created by that check honours it.
                // A missing item sets Entity to null and returns null; exceptions are traced and
                // the current Entity is returned.
                this.m_bAllowDeletedItem = bAllowDeleted;
                if (this.ItemExists(bAllowDeleted))
                {
                    this.InitEntityDTOFromGaltaNia();
                }
                else
                {
                    this.Entity = null;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return this.Entity;
        }

        /// <summary>
        /// Retrieves the specified item data row.
        /// </summary>
        /// <param name="drItemDataRow">The item data row.</param>
        /// <returns></returns>
        public virtual Entity Retrieve(DataRow drItemDataRow)
        {
            try
            {
                // No existence or rights check is made. The row supplies the system fields, and
                // the item resolved from the entity's DornenoUniqueID supplies the mapped
                // properties.
                this.InitEntityDTOFromDataRow(drItemDataRow);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return this.Entity;
        }

        /// <summary>
        /// Check if the item exists
        /// </summary>
        /// <param name="bAllowDeleted">if set to <c>true</c> [allow deleted].</param>
        /// <returns></returns>
        public bool ItemExists(bool bAllowDeleted)
        {
            bool bExists = false;
            try
            {
                this.m_bAllowDeletedItem = bAllowDeleted;
                if (this.Item != null)
                {
                    // ExistsOrDeleted is used when deleted items are allowed, and Exists
                    // otherwise. A null Item or an exception gives false.
                    if (bAllowDeleted)
                    {
                        bExists = this.Item.ExistsOrDeleted;
                    }
                    else
                    {
                        bExists = this.Item.Exists;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bExists;
        }

        /// <summary>
        /// Check if the item exists
        /// </summary>
        /// <param name="bAllowDeleted">if set to <c>true</c> [allow deleted].</param>
        /// <param name="sSystemId">The s system id.</param>
        /// <returns></returns>
        public bool ItemExists(bool bAllowDeleted, string sSystemId)
        {
            bool bExists = false;
            try
            {
                // IsAuthorized runs first and, as a side effect, changes Application.AppId and
                // possibly the application user. An unauthorized system throws InvalidSystem.
                if (this.IsAuthorized(sSystemId))
                {
                    bExists = this.ItemExists(bAllowDeleted);
                }
                else
                {
                    throw new BussinessException(BussinessExceptionType.InvalidSystem, Application.User.Language);
                }
            }
            catch (BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bExists;
        }

        /// <summary>
        /// Gets the Connect entity for the specified item key.
        /// </summary>
        /// <returns>
        /// If exists , a valid Entity reference.
        /// If not exist , a null reference.
        /// </returns>
        public virtual Entity Retrieve()
        {
            // Same as Retrieve(false), so deleted items are not returned.
            return this.Retrieve(false);
        }

        /// <summary>
        /// Deletes a entity in DossierWEb.h
        /// </summary>
        /// <returns>True when success, False if not</returns>
        public bool Delete()
        {
            // Returns true whenever no exception occurred, including when the item did not exist
            // and nothing was deleted. Only a traced exception gives false.
            var sItemKey = DornenoGlobal.ConvertNullAndTrim(this.Item?.ItemKey);
            this.WriteMessage("Delete", "Delete item entity with ItemKey " + sItemKey + " reecieved", this.Item?.ItemType, "Info");

            var bRet = false;
            try
            {
                this.WriteMessage("Delete", "Delete item entity with ItemKey " + sItemKey + " started", this.Item.ItemType, "Info");
                if (this.Item != null && this.Item.Exists)
                {
                    this.Item.DeleteItem();
                }

                bRet = true;
                this.WriteMessage("Delete", "Delete item entity with ItemKey " + sItemKey + " completed", this.Item.ItemType, "Info");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bRet;
        }

        /// <summary>
        /// Links the entity with the current entity.
        /// </summary>
        /// <param name="ent">The enTity.</param>
        /// <returns>True when success, False if not</returns>
        public virtual bool LinkEntity(Entity ent)
        {
            // Uses a Simple relation with no extension key and no role.
            return this.LinkUnlinkEntity(ent, true, null);
        }

        /// <summary>
        /// UnLinks the entity with the current entity.
        /// </summary>
        /// <param name="ent">The enTity.</param>
        /// <returns>True when success, False if not</returns>
        public virtual bool UnLinkEntity(Entity ent)
        {
            return this.LinkUnlinkEntity(ent, false, null);
        }

        /// <summary>
        /// Links or unlinks the entity with the current entity.
        /// </summary>
        /// <param name="ent">The ent.</param>
        /// <param name="blinkEntity">if set to <c>true</c> the entity is linked, otherwise unlinked.</param>
        /// <param name="enumEntityRelation">The entity relation type.</param>
        /// <param name="sItemRelExtensionKey">The s item rel extension key.</param>
        /// <param name="oRole">The o role.</param>
        /// <returns>True when success, False if not</returns>
        private bool LinkUnlinkEntity(Entity ent, bool blinkEntity, EntityRelationType enumEntityRelation, string sItemRelExtensionKey, Role oRole)
        {
            // Links or unlinks this entity and ent. GetRelType supplies the relation type and
            // which side is the parent, and both entities must be viewable with at least one of
            // them editable. Linking creates the relation on this item unless it exists, copies
            // link fields into the child and applies the role. Unlinking removes either the role
            // or the relation. The child side's item is committed. A missing relation type throws
            // a plain Exception, which the generic catch traces, so the method returns false
            // instead of propagating it.
            bool bSuccess = false;
            try
            {
                bool bCurrentEntityIsParent = false;
                string sRelType = string.Empty;
                string sItemType = this.Mapping.GaltaNiaType;
                // The other entity gets its own AppEntity sharing this ConnectSystem. Its Item is
                // resolved lazily, which can search its book by Identifier.
                AppEntity oLinkedAppEntity = GetAppEntityFromEntity(Application, ent, ConnectSystem);
                string sLinkedItemType = oLinkedAppEntity.Mapping.GaltaNiaType;
                sRelType = GetRelType(sItemType, sLinkedItemType, ref bCurrentEntityIsParent, enumEntityRelation, sItemRelExtensionKey, ent, true);
                if (!string.IsNullOrEmpty(sRelType))
                {
                    // Example: both sides viewable, with this side editable and the other not,
                    // passes. Either side not viewable, or neither side editable, throws
                    // InsufficientRights.
                    if (!this.SystemMayView || !oLinkedAppEntity.SystemMayView || (!this.SystemMayEdit && !oLinkedAppEntity.SystemMayEdit))
                    {
                        throw new BussinessException(BussinessExceptionType.InsufficientRights, Application.User.Language);
                    }

                    if (blinkEntity)
                    {
                        string sChildKey = string.Empty;
                        string sParentKey = string.Empty;
                        string sChildType = string.Empty;
                        string sParentType = string.Empty;
                        // bCurrentEntityIsParent decides which key is the parent and which the
                        // child for the existence check below.
                        if (!bCurrentEntityIsParent)
                        {
                            sChildKey = this.Item.ItemKey;
                            sChildType = this.Mapping.GaltaNiaType;
                            sParentKey = oLinkedAppEntity.Item.ItemKey;
                            sParentType = oLinkedAppEntity.Mapping.GaltaNiaType;
                        }
                        else
                        {
                            sParentKey = this.Item.ItemKey;
                            sParentType = this.Mapping.GaltaNiaType;
                            sChildKey = oLinkedAppEntity.Item.ItemKey;
                            sChildType = oLinkedAppEntity.Mapping.GaltaNiaType;
                        }

                        bool bRelExists = oLinkedAppEntity.Application.Item.ItemRelExists(sParentKey, sChildKey, sParentType, sChildType, sRelType);
                        bool bMovedToMetaDataBook = false;
                        // When exactly one side is a CaseType, the other entity's item is moved
                        // into the case type's metadata container, provided one is found, and no
                        // relation is created. When both or neither are CaseTypes, the normal link
                        // path runs.
                        if (!(ent is CaseType) || !(this.Entity is CaseType))
                        {
                            if (ent is CaseType || this.Entity is CaseType)
                            {
                                var oMetaDataContainer = GetMetaDataContainerFromCaseType((CaseType)(ent is CaseType ? ent : this.Entity));
                                if (oMetaDataContainer != null && oMetaDataContainer.ItemKey.Length > 0)
                                {
                                    bMovedToMetaDataBook = true;
                                    if (ent is CaseType)
                                    {
                                        this.MoveItem(oMetaDataContainer.ItemKey);
                                    }
                                    else
                                    {
                                        oLinkedAppEntity.MoveItem(oMetaDataContainer.ItemKey);
                                    }
                                }
                            }
                        }

                        if (!bMovedToMetaDataBook)
                        {
                            // An existing relation is reused silently only when a role is
                            // supplied, so the role can be set on it. Without a role, a duplicate
                            // link throws RelationAlreadyExists.
                            if (!bRelExists)
                            {
                                // The relation is created from this item and passes
                                // !bCurrentEntityIsParent, matching the direction GetRelType
                                // chose.
                                this.Item.LinkItemByKey(ent.DornenoUniqueID, sRelType, !bCurrentEntityIsParent, string.Empty, sItemRelExtensionKey);
                            }
                            else if (oRole == null)
                            {
                                throw new BussinessException(BussinessExceptionType.RelationAlreadyExists, Application.User.Language);
                            }
                        }

                        // Link fields are copied from the parent into the child, and only when the
                        // child side may be edited. The role is then applied with the child as the
                        // main item.
                        if (bCurrentEntityIsParent)
                        {
                            if (oLinkedAppEntity.SystemMayEdit)
                            {
                                oLinkedAppEntity.Item.CopyLinkFields(this.Item.ItemKey);
                            }

                            this.LinkUnlinkRole(oLinkedAppEntity, this, oRole, sRelType, !bCurrentEntityIsParent, blinkEntity);
                        }
                        else
                        {
                            if (this.SystemMayEdit)
                            {
                                this.Item.CopyLinkFields(ent.DornenoUniqueID);
                            }

                            this.LinkUnlinkRole(this, oLinkedAppEntity, oRole, sRelType, !bCurrentEntityIsParent, blinkEntity);
                        }
                    }
                    else if (oRole != null && DornenoGlobal.ConvertNullAndTrim(oRole.Name).Length == 0)
                    {
                        if (bCurrentEntityIsParent)
                        {
                            this.LinkUnlinkRole(oLinkedAppEntity, this, oRole, sRelType, !bCurrentEntityIsParent, blinkEntity);
                        }
                        else
                        {
                            this.LinkUnlinkRole(this, oLinkedAppEntity, oRole, sRelType, !bCurrentEntityIsParent, blinkEntity);
                        }
                    }
                    else
                    {
                        this.Item.UnlinkItemByKey(oLinkedAppEntity.Item.ItemKey, sRelType, !bCurrentEntityIsParent, sItemRelExtensionKey);
                    }

                    // The child side's item is committed: the linked item when this entity is the
                    // parent, otherwise this item.
                    if (bCurrentEntityIsParent)
                    {
                        oLinkedAppEntity.Item.Commit();
                    }
                    else
                    {
                        this.Item.Commit();
                    }

                    bSuccess = true;
                }
                else
                {
                    throw new Exception("Entities don't have a valid reltype");
                }
            }
            catch (BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bSuccess;
        }

        /// <summary>
        /// Gets the relation type between the current item type and the related item type.
        /// </summary>
        /// <param name="sItemType">Type of the current item.</param>
        /// <param name="sRelItemType">Type of the related item.</param>
        /// <param name="bCurrentEntityIsParent">Set to <c>true</c> when the current entity is the parent.</param>
        /// <param name="enumEntityType">The entity relation type.</param>
        /// <param name="sItemRelExtensionKey">The s item rel extension key.</param>
        /// <param name="oRelEntity">The related entity.</param>
        /// <param name="bSkipCopyToRelation">if set to <c>true</c> the copy relation is skipped.</param>
        /// <returns>The relation type.</returns>
        private string GetRelType(string sItemType, string sRelItemType, ref bool bCurrentEntityIsParent, EntityRelationType enumEntityType, string sItemRelExtensionKey, Entity oRelEntity, bool bSkipCopyToRelation)
        {
            // Starts by assuming this entity is the parent. Two FOLDER items take their direction
            // from their entity classes, with a CaseType as parent of a Case, and a FOLDER mapped
            // as CASEDOCUMENT is looked up as DOCUMENT. The pair is looked up as (current,
            // related) first. When no type is found it is looked up reversed and this entity
            // becomes the child, overriding any direction set above. CorrectRelType then
            // normalises the type for the requested relation kind.
            string sRelType = string.Empty;
            bCurrentEntityIsParent = true;
            if (string.Compare(sRelItemType, "FOLDER", true) == 0 && string.Compare(sItemType, "FOLDER", true) == 0)
            {
                if (oRelEntity is Case && this.Entity is CaseType)
                {
                    bCurrentEntityIsParent = true;
                }
                else if (oRelEntity is CaseType && this.Entity is Case)
                {
                    bCurrentEntityIsParent = false;
                }
            }
            else if (string.Compare(sItemType, "FOLDER", true) == 0 && string.Compare(this.Mapping.EntityTypeKey, "CASEDOCUMENT", true) == 0)
            {
                sItemType = "DOCUMENT";
            }

            sRelType = Application.Item.GetRelType(sItemType, sRelItemType);
            if (string.IsNullOrEmpty(sRelType))
            {
                sRelType = Application.Item.GetRelType(sRelItemType, sItemType);
                bCurrentEntityIsParent = false;
            }

            this.CorrectRelType(ref sRelType, ref bCurrentEntityIsParent, enumEntityType, sItemRelExtensionKey, bSkipCopyToRelation);
            return sRelType;
        }

        /// <summary>
        /// Gets the application entity that belongs to the type of the entity.
        /// </summary>
        /// <param name="oApp">The o app.</param>
        /// <param name="oEntityObject">The entity.</param>
        /// <param name="oConnectSystem">The connect system.</param>
        /// <param name="oParentEntity">The parent entity.</param>
        /// <param name="bAllowDeleted">if set to <c>true</c> [allow deleted].</param>
        /// <returns>The application entity.</returns>
        public static AppEntity GetAppEntityFromEntity(Dorneno.DornenoApp.App oApp, Entity oEntityObject, VelviVia.Mapping.ConnectSystem oConnectSystem, Entity oParentEntity = null, bool bAllowDeleted = false)
        {
            // Factory keyed on the upper-cased short class name. Each listed name gets its own
            // AppEntity subclass, COMPANY and COMPANYNHR share AppCompany, and any other name gets
            // a plain AppEntity. Only FILE receives oParentEntity and bAllowDeleted. A null entity
            // gives null.
            AppEntity oAppEntity = null;
            if (oEntityObject != null)
            {
                switch (oEntityObject.GetType().Name.ToUpper())
                {
                    case "CITIZEN":
                        oAppEntity = new AppCitizen(oApp, oEntityObject);
                        break;
                    case "PERSON":
                        oAppEntity = new AppPerson(oApp, oEntityObject);
                        break;
                    case "CASE":
                        oAppEntity = new AppCase(oApp, oEntityObject);
                        break;
                    case "COMPANY":
                    case "COMPANYNHR":
                        oAppEntity = new AppCompany(oApp, oEntityObject);
                        break;
                    case "FILE":
                        oAppEntity = new AppFile(oApp, oEntityObject, oConnectSystem, oParentEntity, bAllowDeleted);
                        break;
                    case "TOPIC":
                        oAppEntity = new AppTopic(oApp, oEntityObject);
                        break;
                    case "TASK":
                        oAppEntity = new AppTask(oApp, oEntityObject);
                        break;
                    case "CASEDOCUMENT":
                        oAppEntity = new AppCaseDocument(oApp, oEntityObject);
                        break;
                    case "CASEDECISION":
                        oAppEntity = new AppCaseDecision(oApp, oEntityObject);
                        break;
                    case "CASETYPE":
                        oAppEntity = new AppCaseType(oApp, oEntityObject);
                        break;
                    default:
                        oAppEntity = new AppEntity(oApp, oEntityObject, false);
                        break;
                }

                // Assigned after construction for every result, FILE included, so all AppEntity
                // objects made here share the caller's ConnectSystem.
                oAppEntity.ConnectSystem = oConnectSystem;
            }

            return oAppEntity;
        }

        /// <summary>
        /// Determines whether the specified system is authorized for this entity.
        /// </summary>
        /// <param name="sSystem">The system.</param>
        /// <returns><c>true</c> if authorized; otherwise, <c>false</c>.</returns>
        public bool IsAuthorized(string sSystem)
        {
            // An empty system name returns false before anything changes. Otherwise
            // Application.AppId becomes CONNECT- plus the upper-cased system name, for example
            // "abc" gives "CONNECT-ABC", even when the method then returns false. Mappings whose
            // ConnectSystem key is FILE or MAILINGCODE are always authorized. Others need an
            // entity definition key and a SystemKey equal, case-sensitively, to the mapping's.
            if (string.IsNullOrEmpty(sSystem))
            {
                return false;
            }

            Application.AppId = "CONNECT-" + sSystem.ToUpper();
            bool bAuthorized;
            if (string.Compare(this.Mapping.ConnectSystem.SystemKey, "FILE") == 0 || string.Compare(this.Mapping.ConnectSystem.SystemKey, "MAILINGCODE") == 0)
            {
                bAuthorized = true;
            }
            else
            {
                bAuthorized = this.Mapping.EntityDefinitionKey.Length > 0 && string.Compare(this.ConnectSystem.SystemKey, this.Mapping.ConnectSystem.SystemKey, false) == 0;
            }

            // Once authorized, the application user switches to the system's identity. An
            // impersonated mapping updates the application user through its ConnectSystem;
            // otherwise a user named after AppId is created, unless the current user already has
            // that name.
            if (bAuthorized && this.ConnectSystem.SystemCode.Length > 0 && string.Compare(Application.User.UserName, Application.AppId, true) != 0)
            {
                if (this.Mapping.ConnectSystem.IsImpersonated)
                {
                    this.Mapping.ConnectSystem.UpdateApplicationUser();
                }
                else if (Application.User == null || Application.User.UserName != Application.AppId)
                {
                    Application.User = new Dorneno.EvdaBex.DornenoUser(Application, Application.AppId);
                }
            }

            if (!bAuthorized)
            {
                // The trace lists the connect systems, definition key and collection identifier
                // that the decision above compared.
                Trace.WriteLine(
                    string.Format(
                        "system code '{0}' Connect System Code of Entity Definition '{1}' impersonated '{2}' application id '{3}' application user '{4}' System Key '{5}' Connect System Key of Entity Definition '{6}' Entity Definition key '{7}' Collection Identifier '{8}'",
                        this.ConnectSystem.SystemCode,
                        this.Mapping.ConnectSystem.SystemCode,
                        this.Mapping.ConnectSystem.IsImpersonated,
                        Application.AppId,
                        Application.User.UserName,
                        this.ConnectSystem.SystemKey,
                        this.Mapping.ConnectSystem.SystemKey,
                        this.Mapping.EntityDefinitionKey,
                        this.CollectionIdentifier ?? "(NULL)"),
                    "WARNING");
            }

            return bAuthorized;
        }

        /// <summary>
        /// Checks the item in.
        /// </summary>
        /// <returns>The entity.</returns>
        public virtual Entity CheckIn()
        {
            try
            {
                // false checks the item in and true checks it out. Failures are traced, and the
                // entity is returned either way.
                this.Item.UpdateCheckInOutStatus(false);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return this.Entity;
        }

        /// <summary>
        /// Checks the item out.
        /// </summary>
        /// <returns>The entity.</returns>
        public virtual Entity CheckOut()
        {
            try
            {
                this.Item.UpdateCheckInOutStatus(true);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return this.Entity;
        }

        /// <summary>
        /// Gets a value indicating whether the system may view the entity.
        /// </summary>
        public bool SystemMayView
        {
            get
            {
                // A system that is not impersonated may always view. An impersonated one uses the
                // item's MayView right, unless SkipRightsCheck is set.
                if (this.ConnectSystem.IsImpersonated)
                {
                    if (this.SkipRightsCheck)
                    {
                        return true;
                    }

                    return this.Item.Rights.MayView;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the system may edit the entity.
        /// </summary>
        public bool SystemMayEdit
        {
            get
            {
                // An impersonated system is checked against user rights, with special cases. A
                // CaseType in a metadata book uses the mapping's MayEdit, a TASK needs book
                // activity handling or the EditActivity button right, and a CASEDOCUMENT defers to
                // its case. Other types use the item's MayEdit. A system that is not impersonated
                // uses the mapping's MayEdit.
                if (this.ConnectSystem.IsImpersonated)
                {
                    if (string.Compare(this.Entity.GetType().Name, "CASETYPE", true) == 0 && this.Mapping.MetaDataBook)
                    {
                        return this.Mapping.MayEdit;
                    }

                    if (string.Compare(this.Entity.GetType().Name, "TASK", true) == 0)
                    {
                        return Application.User.CanHandleBookActivity(this.Mapping.DornenoBookKey) ||
                            Application.User.CheckActionButtonRight(Dorneno.EvdaBex.DornenoUser.DornenoActionButtonRights.EditActivity);
                    }

                    if (string.Compare(this.Entity.GetType().Name, "CASEDOCUMENT", true) == 0)
                    {
                        return this.CheckCaseDocumentRights((CaseDocument)this.Entity, ItemRights.MayEdit);
                    }

                    return this.Item.Rights.MayEdit;
                }

                return this.Mapping.MayEdit;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the system may add the entity.
        /// </summary>
        public bool SystemMayAdd
        {
            get
            {
                // For an impersonated system, the special cases are: a CaseType in a metadata book
                // and the MAILINGCODE system (mapping's MayAdd), TASK (AddActivity button right),
                // CASEDOCUMENT (its case's edit right) and CASE (see CheckCaseRights). Other types
                // use the mapping's user rights. A system that is not impersonated uses the
                // mapping's MayAdd.
                if (this.ConnectSystem.IsImpersonated)
                {
                    if (string.Compare(this.Entity.GetType().Name, "CASETYPE", true) == 0 && this.Mapping.MetaDataBook)
                    {
                        return this.Mapping.MayAdd;
                    }

                    if (string.Compare(this.Mapping.ConnectSystem.SystemKey, "MAILINGCODE") == 0)
                    {
                        return this.Mapping.MayAdd;
                    }

                    if (string.Compare(this.Entity.GetType().Name, "TASK", true) == 0)
                    {
                        return Application.User.CheckActionButtonRight(Dorneno.EvdaBex.DornenoUser.DornenoActionButtonRights.AddActivity);
                    }

                    if (string.Compare(this.Entity.GetType().Name, "CASEDOCUMENT", true) == 0)
                    {
                        return this.CheckCaseDocumentRights((CaseDocument)this.Entity, ItemRights.MayAdd);
                    }

                    if (string.Compare(this.Entity.GetType().Name, "CASE", true) == 0)
                    {
                        return this.CheckCaseRights((Case)this.Entity, ItemRights.MayAdd);
                    }

                    return this.Mapping.UserRights.MayAdd;
                }

                return this.Mapping.MayAdd;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the system may delete the entity.
        /// </summary>
        public bool SystemMayDelete
        {
            get
            {
                // The impersonated special cases match SystemMayEdit, with the DeleteActivity
                // button right for TASK. Other types use the item's MayDelete.
                if (this.ConnectSystem.IsImpersonated)
                {
                    if (string.Compare(this.Entity.GetType().Name, "CASETYPE", true) == 0 && this.Mapping.MetaDataBook)
                    {
                        return this.Mapping.MayDelete;
                    }

                    if (string.Compare(this.Entity.GetType().Name, "TASK", true) == 0)
                    {
                        return Application.User.CheckActionButtonRight(Dorneno.EvdaBex.DornenoUser.DornenoActionButtonRights.DeleteActivity);
                    }

                    if (string.Compare(this.Entity.GetType().Name, "CASEDOCUMENT", true) == 0)
                    {
                        return this.CheckCaseDocumentRights((CaseDocument)this.Entity, ItemRights.MayDelete);
                    }

                    return this.Item.Rights.MayDelete;
                }

                // For a system that is not impersonated, a FOLDER, DOCUMENT or BLOB entity with an
                // active collaboration session may not be deleted. The type name is wrapped in
                // bars before searching, so "Document" matches "|DOCUMENT|" while a partial name
                // such as FOLD does not match.
                if ("|FOLDER|DOCUMENT|BLOB|".IndexOf("|" + this.Entity.GetType().Name.ToUpper() + "|") > -1 &&
                    DornenoGlobal.IsCollaborationSessionActive(m_App, this.CurrentItemKey, this.Entity.GetType().Name.ToUpper()))
                {
                    return false;
                }

                return this.Mapping.MayDelete;
            }
        }

        /// <summary>
        /// Checks the rights of a case document through its case.
        /// </summary>
        /// <param name="oCaseDocument">The case document.</param>
        /// <param name="oRightstoCheck">The rights to check.</param>
        /// <returns><c>true</c> if allowed; otherwise, <c>false</c>.</returns>
        private bool CheckCaseDocumentRights(CaseDocument oCaseDocument, ItemRights oRightstoCheck)
        {
            // A case document's rights come from its case: add and edit use the case's
            // SystemMayEdit, delete uses its SystemMayDelete, and MayView gives false. A document
            // without a Case is first reloaded through Retrieve. If that yields nothing, the
            // resulting exception is traced and false is returned.
            bool bRetVal = false;
            try
            {
                if (oCaseDocument != null)
                {
                    if (oCaseDocument.Case == null)
                    {
                        oCaseDocument = (CaseDocument)this.Retrieve();
                    }

                    AppEntity oCaseAppEntity = GetAppEntityFromEntity(Application, oCaseDocument.Case, this.ConnectSystem);
                    switch (oRightstoCheck)
                    {
                        case ItemRights.MayAdd:
                        case ItemRights.MayEdit:
                            bRetVal = oCaseAppEntity.SystemMayEdit;
                            break;
                        case ItemRights.MayDelete:
                            bRetVal = oCaseAppEntity.SystemMayDelete;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bRetVal;
        }

        /// <summary>
        /// Checks the rights of a case through the metadata book of its case type.
        /// </summary>
        /// <param name="entity">The case.</param>
        /// <param name="oRightstoCheck">The rights to check.</param>
        /// <returns><c>true</c> if allowed; otherwise, <c>false</c>.</returns>
        private bool CheckCaseRights(Case entity, ItemRights oRightstoCheck)
        {
            // The case type is read from this.Entity. When that case type belongs to the
            // collection mapped for the CASETYPE property and has a metadata container, the
            // container's rights decide; otherwise the mapping's rights do. MayView is not handled
            // and gives false.
            CaseType oCaseType = (this.Entity as Case).CaseType;
            string sCaseTypeCollID = GetMappedCollectionIdentifierByPropertyName("CASETYPE");
            bool bRetVal = false;
            bool bUseMappingRights = true;
            if (!string.IsNullOrEmpty(sCaseTypeCollID) && oCaseType != null)
            {
                var oMetaDataContainer = this.GetMetaDataContainerFromCaseType(oCaseType);
                if (oMetaDataContainer != null && oMetaDataContainer.ItemKey.Length > 0 && string.Compare(oCaseType.CollectionIdentifier, sCaseTypeCollID, true) == 0)
                {
                    bUseMappingRights = false;
                    switch (oRightstoCheck)
                    {
                        case ItemRights.MayAdd:
                            bRetVal = oMetaDataContainer.Rights.MayAdd;
                            break;
                        case ItemRights.MayEdit:
                            bRetVal = oMetaDataContainer.Rights.MayEdit;
                            break;
                        case ItemRights.MayDelete:
                            bRetVal = oMetaDataContainer.Rights.MayDelete;
                            break;
                    }
                }
            }

            if (bUseMappingRights)
            {
                switch (oRightstoCheck)
                {
                    case ItemRights.MayAdd:
                        bRetVal = this.Mapping.MayAdd;
                        break;
                    case ItemRights.MayEdit:
                        bRetVal = this.Mapping.MayEdit;
                        break;
                    case ItemRights.MayDelete:
                        bRetVal = this.Mapping.MayDelete;
                        break;
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Links the Entity based on relextension properties
        /// </summary>
        /// <param name="oMainItemAppEntity">The o main item app entity.</param>
        /// <param name="oLinkedItemAppEntity">The linked item app entity.</param>
        /// <param name="oRole">The Role.</param>
        /// <param name="sRelType">Type of the s rel.</param>
        /// <param name="bLinkUnlinkAsParent">if link/unlink as parent item.</param>
        /// <param name="bLinkRole">if link/unlink with item.</param>
        private void LinkUnlinkRole(AppEntity oMainItemAppEntity, AppEntity oLinkedItemAppEntity, Role oRole, string sRelType, bool bLinkUnlinkAsParent, bool bLinkRole)
        {
            // Does nothing without a role, and the linked item's type must accept roles. The
            // relation extension between the main and linked items for sRelType is loaded. A named
            // role is found by name and linked, and its name and dates are committed only when
            // LinkRole reports a change. An unknown role name is traced, not thrown. A nameless
            // role while unlinking detaches the current role item and commits an empty Role.
            try
            {
                if (oRole != null)
                {
                    IGaltaNiaRelExtension oDIRE = null;

                    // Check if role can be linked to the entity.
                    if (!this.Application.Item.IsValidItemTypeForRole(oLinkedItemAppEntity.Mapping.GaltaNiaType))
                    {
                        throw new BussinessException(BussinessExceptionType.ItemRoleInvalid, Application.User.Language);
                    }

                    // Retrieve rel extension item linking two items
                    oMainItemAppEntity.Item.SetItemRelExtension(oLinkedItemAppEntity.Item.ItemKey, string.Empty,
                         sRelType, true);
                    oDIRE = oMainItemAppEntity.Item.RelExtension;
                    if (oDIRE != null)
                    {
                        if (Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oRole.Name).Length > 0)
                        {
                            IGaltaNiaRole oIDIR = DornenoApp.ItemRole.GetRoleItemByName(this.m_App, oRole.Name);

                            if (oIDIR != null)
                            {
                                bool bRelHasChanged = false;
                                if (!bLinkUnlinkAsParent)
                                {
                                    bRelHasChanged = oIDIR.LinkRole(oMainItemAppEntity.Item);
                                }
                                else
                                {
                                    // When bLinkUnlinkAsParent is true, the role is linked to
                                    // this.Item rather than to the main item. LinkUnlinkEntity
                                    // passes !bCurrentEntityIsParent here.
                                    bRelHasChanged = oIDIR.LinkRole(this.Item);
                                }

                                if (bRelHasChanged)
                                {
                                    this.CommitRelExtension(oDIRE, oRole);
                                }
                            }
                            else
                            {
                                Trace.WriteLine("No Role exist in the system with name " + oRole.Name);
                            }
                        }
                        else if (!bLinkRole && oDIRE.RoleItem != null)
                        {
                            // Removes the ROLEITEMRELEXT link from the role item to this
                            // extension, then commits empty role values.
                            oDIRE.RoleItem.UnlinkItemByKey(oDIRE.ItemKey, "ROLEITEMRELEXT", false);
                            this.CommitRelExtension(oDIRE, new Role());
                        }
                    }
                }
            }
            catch (BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Gets the mapped collection identifier by property name.
        /// </summary>
        /// <param name="sEntityType">Type of the s entity.</param>
        /// <returns></returns>
        protected string GetMappedCollectionIdentifierByPropertyName(string sEntityType)
        {
            // The field mapping for sEntityType (such as CASETYPE) holds, in its DornenoField, the
            // text used to load another entity definition, and that definition's
            // MappingDefinitionID is returned. No mapping, an empty field or a failure gives an
            // empty string.
            var sCollectionIdentifier = string.Empty;
            try
            {
                var oFieldMapping = GetFieldMappingByPropertyName(sEntityType);
                if (oFieldMapping != null)
                {
                    var strPropertyName = DornenoGlobal.ConvertNullAndTrim(oFieldMapping.DornenoField);
                    if (strPropertyName.Length > 0)
                    {
                        var oEM = new VelviVia.Mapping.EntityDefinition(Application, strPropertyName, false);
                        if (oEM != null)
                        {
                            oEM.ConnectSystem = ConnectSystem;
                            sCollectionIdentifier = oEM.MappingDefinitionID;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sCollectionIdentifier;
        }

        /// <summary>
        /// Commits the rel extension.
        /// </summary>
        /// <param name="diRelExtension">The di rel extension.</param>
        /// <param name="oRole">The o role.</param>
        private void CommitRelExtension(IGaltaNiaRelExtension diRelExtension, Role oRole)
        {
            try
            {
                // Copies the role's name and dates onto the extension and commits it. Failures are
                // only traced.
                diRelExtension.Role = oRole.Name;
                diRelExtension.StartDate = oRole.StartDate;
                diRelExtension.EndDate = oRole.EndDate;
                diRelExtension.Commit();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Gets the extended property by type.
        /// </summary>
        /// <param name="oFM">The o FM.</param>
        /// <returns></returns>
        private ExtendedPropertyValue GetExtendedPropertyByType(FieldMapping oFM)
        {
            // Finds the entity's extended property with the same name, ignoring case, and exactly
            // the resolved value class, creating and appending one when none matches. A same-named
            // property of a different class is left in place, and the new one is appended beside
            // it. Returns null when the type cannot be resolved, or when the entity, the list or
            // the property name is absent.
            ExtendedPropertyValue oEPValue = null;
            Type tExtendedPropertyType = this.GetExtendedPropertyType(oFM);
            if (tExtendedPropertyType != null)
            {
                if (this.Entity == null || this.Entity.ExtendedProperties == null || oFM == null || string.IsNullOrEmpty(oFM.EntityProperty))
                {
                    return null;
                }

                oEPValue = this.Entity.ExtendedProperties.Find(delegate (ExtendedPropertyValue oExtendedProperty)
                {
                    return oExtendedProperty != null && string.Compare(oExtendedProperty.Name, oFM.EntityProperty, true) == 0 && oExtendedProperty.GetType() == tExtendedPropertyType;
                });
                try
                {
                    if (oEPValue == null)
                    {
                        switch (tExtendedPropertyType.Name)
                        {
                            case "ExtendedPropertyStringValue":
                                oEPValue = new ExtendedPropertyStringValue();
                                break;
                            case "ExtendedPropertyIntegerValue":
                                oEPValue = new ExtendedPropertyIntegerValue();
                                break;
                            case "ExtendedPropertyDateTimeValue":
                                oEPValue = new ExtendedPropertyDateTimeValue();
                                break;
                            case "ExtendedPropertyBooleanValue":
                                oEPValue = new ExtendedPropertyBooleanValue();
                                break;
                            case "ExtendedPropertyDoubleValue":
                                oEPValue = new ExtendedPropertyDoubleValue();
                                break;
                        }

                        oEPValue.Name = oFM.EntityProperty;
                        this.Entity.ExtendedProperties.Add(oEPValue);
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
            }

            return oEPValue;
        }

        /// <summary>
        /// Gets the type of the extended property.
        /// </summary>
        /// <param name="oFM">The o FM.</param>
        /// <returns></returns>
        private Type GetExtendedPropertyType(FieldMapping oFM)
        {
            // An empty value type on the mapping falls back to
            // FieldMapping.DefaultExtendedPropertyValueType for the column. Any name other than
            // the five handled gives null, which makes AddExtendedPropertyToCollection return
            // without change.
            var sExtendedPropertyValueType = oFM.ExtendedPropertyValueType;
            if (string.IsNullOrEmpty(sExtendedPropertyValueType))
            {
                sExtendedPropertyValueType = FieldMapping.DefaultExtendedPropertyValueType(oFM.DornenoField);
            }

            switch (sExtendedPropertyValueType)
            {
                case "String":
                    return typeof(ExtendedPropertyStringValue);
                case "DateTime":
                    return typeof(ExtendedPropertyDateTimeValue);
                case "Boolean":
                    return typeof(ExtendedPropertyBooleanValue);
                case "Integer":
                    return typeof(ExtendedPropertyIntegerValue);
                case "Double":
                    return typeof(ExtendedPropertyDoubleValue);
            }

            return null;
        }

        /// <summary>
        /// Links the Entity based on relextension properties
        /// </summary>
        /// <param name="enumRelationType">Type of the enum relation.</param>
        /// <param name="lstLinkedEntities">The list of linked entities.</param>
        /// <param name="sRelType">Type of the s rel.</param>
        protected void AddLinkedEntities(EntityRelationType enumRelationType, List<Entity> lstLinkedEntities, string sRelType)
        {
            // Loads the entities linked through sRelType in the collection mapped for that
            // property. It appends those whose DornenoUniqueID, ignoring case, is not yet in the
            // list. Failures are traced.
            Entity[] oEntityArray = null;
            try
            {
                oEntityArray = GetLinkedEntities(sRelType, GetMappedCollectionIdentifierByPropertyName(sRelType), enumRelationType);
                if (oEntityArray != null && oEntityArray.Length > 0)
                {
                    if (lstLinkedEntities == null)
                    {
                        lstLinkedEntities = new List<Entity>();
                    }

                    foreach (Entity oEntity in oEntityArray)
                    {
                        if (lstLinkedEntities.FindIndex(delegate (Entity item)
                        {
                            return string.Compare(item.DornenoUniqueID, oEntity.DornenoUniqueID, true) == 0;
                        }) == -1)
                        {
                            lstLinkedEntities.Add(oEntity);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [external source subscribed].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [external source subscribed]; otherwise, <c>false</c>.
        /// </value>
        public bool SubscribedToExternalSource
        {
            get
            {
                bool bExternalSourceSubscribed = false;
                try
                {
                    // Only a shared-EDI mapping for a BAGObject, Citizen or CompanyNHR entity can
                    // be subscribed. The value is the mapped Subscribed column, read from the item
                    // as a boolean.
                    if (Mapping.SharedEDI && this.Entity != null &&
                        (this.Entity is BAGObject || this.Entity is Citizen || this.Entity is CompanyNHR))
                    {
                        var oFM = GetFieldMappingByPropertyName("Subscribed");
                        if (oFM != null && oFM.DornenoField.Length > 0)
                        {
                            bExternalSourceSubscribed = DornenoGlobal.ConvertNullToBool(GetPropertyValue(oFM.DornenoField));
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }

                return bExternalSourceSubscribed;
            }
        }

        /// <summary>
        /// Retrieve EDI entity
        /// </summary>
        /// <param name="sIdentifier">Identifier value</param>
        /// <returns></returns>
        public Entity RetrieveEDIEntity(string sIdentifier)
        {
            // Replaces this.Entity with the entity fetched from the external source for
            // sIdentifier. When external subscriptions are allowed, the current entity is kept as
            // the local copy; if the item exists, that copy's values fill the gaps in the fetched
            // entity. Every path that fetches no entity sets Entity to null, and the result is
            // Entity.
            try
            {
                Entity localEntity = null;
                if (m_App.Config.AllowExternalSubscriptions)
                {
                    localEntity = this.Entity;
                }

                if (sIdentifier.Length > 0)
                {
                    // Continues when the item does not exist locally, or when a local copy is kept
                    // for merging.
                    if (!ItemExists(this.m_bAllowDeletedItem) || localEntity != null)
                    {
                        // Reads m_EntityMapping directly rather than Mapping. It continues only
                        // when the mapping was already loaded on this instance and its definition
                        // has an EDI subscription.
                        if (this.m_EntityMapping != null && this.EDISubscriptionExistsByEntityDefinationName(this.m_EntityMapping.MappingDefinitionID, this.m_EntityMapping.EntityTypeKey))
                        {
                            var oEDI = GetEDIObject(this.m_EntityMapping.DornenoBookKey);
                            if (oEDI != null)
                            {
                                WriteMessage("RetrieveEDIEntity", "Retrieving external entity with Identifier " + sIdentifier, Item.ItemType, "Info");
                                this.Entity = oEDI.GetExternalEntityById(sIdentifier);
                                if (this.Entity != null)
                                {
                                    WriteMessage("RetrieveEDIEntity", "Retrieving external entity with Identifier " + sIdentifier + " completed", Item.ItemType, "Info");

                                    // The fetched entity is tagged with this mapping's definition
                                    // ID.
                                    this.Entity.CollectionIdentifier = this.m_EntityMapping.MappingDefinitionID;

                                    if (localEntity != null && ItemExists(this.m_bAllowDeletedItem))
                                    {
                                        // Base-class properties are merged first, then extended
                                        // properties. Local values fill only what the fetched
                                        // entity lacks.
                                        MergeLocalEntityWithEDI(localEntity.GetType(), localEntity);
                                        MergeExtendedPropertiesWithEDI(localEntity);
                                    }
                                }
                                else
                                {
                                    Trace.WriteLine("External entity didn't find for identifier '" + sIdentifier + "'");
                                }
                            }
                        }
                        else
                        {
                            this.Entity = null;
                        }
                    }
                    else
                    {
                        this.Entity = null;
                    }
                }
                else
                {
                    this.Entity = null;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                this.Entity = null;
            }

            return this.Entity;
        }

        /// <summary>
        /// Merges the local entity with EDI.
        /// </summary>
        /// <param name="oLocalType">Type of the o local.</param>
        /// <param name="oLocalEntity">The o local entity.</param>
        private void MergeLocalEntityWithEDI(Type oLocalType, Entity oLocalEntity)
        {
            // Recurses up to the class whose base is Object, so properties declared on Entity
            // itself are included; Subscribed is always skipped. A property is considered when it
            // is mapped, or when it is declared on Entity. The local value replaces the fetched
            // one only when the fetched value is null, or is a DateTime equal to
            // DateTime.MinValue.
            if (string.Compare(oLocalType.BaseType.Name, "Object", true) != 0)
            {
                this.MergeLocalEntityWithEDI(oLocalType.BaseType, oLocalEntity);
            }

            //From all the properties in this class...
            var lstProperties = oLocalType.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly);
            foreach (var p in lstProperties)
            {
                try
                {
                    var sPropertyName = p.Name;
                    if (string.Compare(sPropertyName, "Subscribed", true) == 0)
                    {
                        continue;
                    }

                    var oFM = GetFieldMappingByPropertyName(sPropertyName); //From the other map, determine the dorneno location.
                    if (oFM != null || string.Compare(oLocalType.Name, "Entity", true) == 0)
                    {
                        object oEntityPropVal = p.GetValue(this.Entity, null);
                        object oGivenPropVal = p.GetValue(oLocalEntity, null);

                        var oRetVal = false;
                        // Value-type properties other than DateTime are never null, so for them
                        // the fetched value always stays. Example: a fetched null Name with local
                        // "X" becomes "X", and a fetched DateTime.MinValue takes the local date. A
                        // fetched integer 0 stays 0.
                        if (oGivenPropVal != null && oEntityPropVal == null)
                        {
                            oRetVal = true;
                        }
                        else if (oEntityPropVal != null && p.PropertyType == typeof(DateTime) && (DateTime)oEntityPropVal == DateTime.MinValue)
                        {
                            oRetVal = true;
                        }

                        if (oRetVal)
                        {
                            if (p.PropertyType == typeof(string) && oFM != null && Dorneno.DornenoApp.App.ItemFieldType(oFM.DornenoField) == Dorneno.DornenoApp.App.FieldType.Number)
                            {
                                p.SetValue(
                                  this.Entity,
                                  DornenoGlobal.ConvertNumToStr(oGivenPropVal),
                                  null);
                            }
                            else
                            {
                                p.SetValue(
                                    this.Entity,
                                    oGivenPropVal,
                                    null);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }

            }
        }

        /// <summary>
        /// Merges the extended properties with EDI.
        /// </summary>
        /// <param name="oLocalEntity">The o local entity.</param>
        private void MergeExtendedPropertiesWithEDI(Entity oLocalEntity)
        {
            //Merge the extendedproperties
            try
            {
                // For each local extended property that has a field mapping, the fetched entity's
                // value of the same name is compared with the local value. When the fetched entity
                // lacks it, or holds DateTime.MinValue for a DateTime mapping, the local value is
                // written into the fetched entity through AddExtendedPropertyToCollection.
                if (oLocalEntity.ExtendedProperties != null)
                {
                    //For each extended property see, if the configure this extended properties.
                    foreach (var oEP in oLocalEntity.ExtendedProperties)
                    {
                        var oFM = GetFieldMappingByPropertyName(oEP.Name);
                        if (oFM != null)
                        {
                            object oGivenExtendedPropertyValue = GetExtendedPropertyValueFromCollection(oEP.Name);
                            object oEntityExtendedPropertyValue = GetExtendedPropertyValue(oEP);

                            var oRetVal = false;
                            if (oGivenExtendedPropertyValue == null && oEntityExtendedPropertyValue != null)
                            {
                                oRetVal = true;
                            }
                            else if (oGivenExtendedPropertyValue != null && string.Compare(oFM.ExtendedPropertyValueType, "DateTime", true) == 0 && (DateTime)oGivenExtendedPropertyValue == DateTime.MinValue)
                            {
                                oRetVal = true;
                            }

                            if (oRetVal)
                            {
                                this.AddExtendedPropertyToCollection(oFM, oEntityExtendedPropertyValue);
                            }
                        }

                        Console.WriteLine(oEP.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Check if item have subscription object
        /// </summary>
        /// <param name="sEntityDefinitionKey">The s entity definition key.</param>
        /// <returns></returns>
        private bool EDISubscriptionExists(string sEntityDefinitionKey)
        {
            // Caches the subscription key per definition key in memory. An empty string from
            // GetEDISubscriptionKey is cached too and counts as a hit, so a definition without a
            // subscription is not queried again. Only a null result leads to a new query next
            // time.
            try
            {
                if (sEntityDefinitionKey.Length > 0)
                {
                    string sKey = "EDISUBSCRIPTIONKEY_" + sEntityDefinitionKey;

                    string sEDISubscriptionKey = this.Application.Cache.InMemoryCache[sKey] as string;
                    if (null == sEDISubscriptionKey)
                    {
                        sEDISubscriptionKey = new EDISubscription(this.Application).GetEDISubscriptionKey(sEntityDefinitionKey);
                        Application.Cache.InMemoryCache[sKey] = sEDISubscriptionKey;
                    }

                    if (!string.IsNullOrEmpty(sEDISubscriptionKey))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return false;
        }

        /// <summary>
        /// Checks the entity and retrieve from source subscription id required.
        /// </summary>
        /// <param name="oEntity">The entity.</param>
        /// <returns>App Entity for linking.</returns>
        public AppEntity PrepareEntityForLink(Entity oEntity)
        {
            // Returns the AppEntity to link to, first fetching the item from its external source
            // when needed. The source is consulted when external subscriptions are allowed and the
            // mapping is shared, or when the item is absent locally and a subscription exists.
            // After a successful PrepareChildItemForLink, a fresh AppEntity is built and
            // retrieved; a failed one returns null. Without an EDI object, the first AppEntity
            // built is returned.
            AppEntity oChkAppEntity = GetAppEntityFromEntity(this.Application, oEntity, this.ConnectSystem);
            string sEntityType = oChkAppEntity.Entity.GetType().Name;
            try
            {
                bool bCheckEntity = false;
                if (m_App.Config.AllowExternalSubscriptions && oChkAppEntity.Mapping.SharedEDI)
                {
                    bCheckEntity = true;
                }
                else if (!oChkAppEntity.ItemExists(m_bAllowDeletedItem) &&
                    oChkAppEntity.EDISubscriptionExistsByEntityDefinationName(oChkAppEntity.CollectionIdentifier, sEntityType))
                {
                    bCheckEntity = true;
                }

                if (bCheckEntity)
                {
                    string sIdentifyingVal = oChkAppEntity.Entity.Identifier;

                    if (string.IsNullOrEmpty(sIdentifyingVal))
                    {
                        // The identifying value is the Identifier when there is one. Otherwise it
                        // is the external ID, prefixed when the mapping has an ExternalIdType:
                        // type "T" and ExternalId "42" give "T_42", and without a type the bare
                        // "42" is used.
                        sIdentifyingVal = (!string.IsNullOrEmpty(oChkAppEntity.Mapping.ExternalIdType)) ? oChkAppEntity.Mapping.ExternalIdType + "_" + oChkAppEntity.Entity.ExternalId : oChkAppEntity.Entity.ExternalId;
                    }

                    var oEDI = GetEDIObject(oChkAppEntity.Mapping.DornenoBookKey);
                    if (oEDI != null)
                    {
                        if (oEDI.PrepareChildItemForLink(ref sIdentifyingVal))
                        {
                            oChkAppEntity = GetAppEntityFromEntity(this.Application, oChkAppEntity.Entity, this.ConnectSystem);
                            oChkAppEntity.Retrieve(m_bAllowDeletedItem);
                        }
                        else
                        {
                            oChkAppEntity = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return oChkAppEntity;
        }

        /// <summary>
        /// Gets the  EDI object.
        /// </summary>
        /// <param name="sBookKey">The s book key.</param>
        /// <returns></returns>
        private VelviVia.EDI.ExternalDataIntegration GetEDIObject(string sBookKey)
        {
            // One initialized ExternalDataIntegration is kept per book key in the in-memory cache
            // and reused by later calls. An empty key or a failure gives null.
            VelviVia.EDI.ExternalDataIntegration oEDI = null;
            try
            {
                if (sBookKey.Length > 0)
                {
                    string sKey = "EDIOBJECT_" + sBookKey;

                    oEDI = this.Application.Cache.InMemoryCache[sKey] as VelviVia.EDI.ExternalDataIntegration;
                    if (oEDI == null)
                    {
                        oEDI = new VelviVia.EDI.ExternalDataIntegration();
                        oEDI.Init(sBookKey, this.Application);
                        Application.Cache.InMemoryCache[sKey] = oEDI;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return oEDI;
        }

        /// <summary>
        /// Gets the bookdata object.
        /// </summary>
        /// <param name="oCaseType"></param>
        /// <returns></returns>
        protected Dorneno.GaltaNia.IGaltaNiaBookData GetBookDataContainerFromCaseType(CaseType oCaseType)
        {
            // Finds the book data item for a case type, trying three sources in order. First the
            // case type's own DornenoUniqueID. Then this item, when this entity is a CaseType
            // stored as BOOKDATA. Then the item behind an AppEntity built for the case type, when
            // that is BOOKDATA. The key is loaded as BOOKDATA and cast, and a failed cast or no
            // key gives null.
            try
            {
                if (oCaseType != null)
                {
                    string sBookDataObjKey = string.Empty;
                    if (!string.IsNullOrEmpty(oCaseType.DornenoUniqueID))
                    {
                        sBookDataObjKey = oCaseType.DornenoUniqueID;
                    }
                    else
                    {
                        // Try to see if the casetype passed is of type BOOKDATA
                        if (this.Entity is CaseType && string.Compare(DornenoGlobal.ConvertNullAndTrim(this.Item.ItemDataRow["ITEMTYPE_KEY"]), "BOOKDATA", true) == 0)
                        {
                            sBookDataObjKey = this.Item.ItemKey;
                        }

                        // Try to fetch from the AppEntity (Rather then copying this one every time just do it to get the item key from the virtual app entity
                        if (sBookDataObjKey.Length == 0)
                        {
                            AppEntity oCaseTypeAE = GetAppEntityFromEntity(this.Application, oCaseType, this.ConnectSystem);
                            if (oCaseTypeAE != null && string.Compare(DornenoGlobal.ConvertNullAndTrim(oCaseTypeAE.Item.ItemDataRow["ITEMTYPE_KEY"]), "BOOKDATA", true) == 0)
                            {
                                sBookDataObjKey = oCaseTypeAE.Item.ItemKey;
                            }
                        }
                    }

                    // Check if we found an item key
                    if (sBookDataObjKey.Length > 0)
                    {
                        Dorneno.GaltaNia.IGaltaNia oItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookDataObjKey, Application, "BOOKDATA");
                        return oItem as Dorneno.GaltaNia.IGaltaNiaBookData;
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
        /// Gets the Metadata book (top container) from a casetype
        /// </summary>
        /// <param name="oCaseType"></param>
        /// <returns></returns>
        protected Dorneno.GaltaNia.IGaltaNiaContainer GetMetaDataContainerFromCaseType(CaseType oCaseType)
        {
            Dorneno.GaltaNia.IGaltaNiaContainer oGaltaNiaContainer = null;
            try
            {
                if (oCaseType != null)
                {
                    Dorneno.GaltaNia.IGaltaNiaBookData oBookData = GetBookDataContainerFromCaseType(oCaseType);
                    if (oBookData != null)
                    {
                        // The metadata container is the book data's MetaDataContainerItem. The
                        // result is null when no book data is found.
                        oGaltaNiaContainer = oBookData.MetaDataContainerItem;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return oGaltaNiaContainer;
        }

        /// <summary>
        /// Moves the type of the dorneno item in to target book depending on the item
        /// </summary>
        /// <param name="sTargetBookKey">The target book key.</param>
        /// <returns></returns>
        protected bool MoveItem(string sTargetBookKey)
        {
            // Moves the item only when the target differs, case-sensitively, from the current
            // parent. For a Case, automatic workflow is disabled during the move and then
            // re-enabled and allowed to start, and the item is committed. Other entities are not
            // committed here. Failures are traced and give false.
            bool bMoveItem = false;
            try
            {
                if (!string.IsNullOrEmpty(sTargetBookKey) && string.Compare(this.Item.ParentItem, sTargetBookKey) != 0)
                {
                    var bMoveWorkFlow = false;
                    if (this.Entity is Case)
                    {
                        this.Item.DisplayContext["DisableAutomaticWorkflow"] = true;
                    }

                    bMoveItem = this.Item.MoveItem(sTargetBookKey, ref bMoveWorkFlow);
                    if (this.Entity is Case)
                    {
                        this.Item.DisplayContext["DisableAutomaticWorkflow"] = false;
                        this.Item.DisplayContext["AllowToStartAutomaticWorkflow"] = true;
                        this.Item.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return bMoveItem;
        }

        /// <summary>
        /// Decides whether an EDI subscription exists for this entity. The definition key comes
        /// from the mapping when it has one. Otherwise a definition shared with or owned by this
        /// ConnectSystem is looked up by name and type through ENTITY_SHARES, cached, and installed
        /// as this instance's mapping. The subscription key is then taken from that query, from
        /// GetEDISubscriptionKey or from the cache, and true is returned only when it is non-empty.
        /// More than one matching definition throws MultipleEntityDefinitionsFound.
        /// </summary>
        public bool EDISubscriptionExistsByEntityDefinationName(string sEntityDefinitionName, string sEntityType)
        {
            string sEntityDefinitionKey = string.Empty;
            bool bShared = false;
            string sEDISubscriptionKey = string.Empty;

            try
            {
                if (this.Mapping.EntityDefinitionKey.Length > 0)
                {
                    sEntityDefinitionKey = this.Mapping.EntityDefinitionKey;
                    bShared = this.Mapping.SharedEDI;
                }
                else
                {
                    if (sEntityDefinitionName.Length > 0 && sEntityType.Length > 0 &&
                        this.Application.Config.EntitySharesTableExists)
                    {
                        //try to get the EntityDefinition Key 
                        string sKey = string.Format("ENTITYDEFINITION_KEY_{0}_{1}_{2}",
                            sEntityDefinitionName.ToUpper(),
                            sEntityType.ToUpper(),
                            this.ConnectSystem.SystemKey);

                        // Example key: name "cases", type "case" and system key S give
                        // "ENTITYDEFINITION_KEY_CASES_CASE_S". An empty cached value counts as a
                        // miss.
                        sEntityDefinitionKey = this.Application.Cache.InMemoryCache[sKey] as string;

                        if (string.IsNullOrEmpty(sEntityDefinitionKey))
                        {
                            DataSet dsEntityDef = new DataSet();
                            string sSql = "SELECT EN.ENTITYDEFINITION_KEY , EN.MARK , EN.SYSTEM_KEY, ED.EDISUBSCRIPTION_KEY";

                            sSql = sSql + " FROM ENTITYDEFINITION EN , EDISUBSCRIPTION ED, ENTITY_SHARES ES";

                            // The definition must belong to this system or be shared with it
                            // through ENTITY_SHARES. Both name and type are compared upper-cased.
                            sSql = sSql + " WHERE ED.ENTITYDEFINITION_KEY = EN.ENTITYDEFINITION_KEY AND ES.EDISUBSCRIPTION_KEY= ED.EDISUBSCRIPTION_KEY AND (ES.SYSTEM_KEY=" + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey) + " OR EN.SYSTEM_KEY=" + Application.DataConn.SqlEncode(this.ConnectSystem.SystemKey) + ") AND ";
                            sSql = sSql + Application.DataConn.UpperWhenNeeded("MARK") + " = " + Application.DataConn.SqlEncode(sEntityDefinitionName.ToUpper()) + " AND " + Application.DataConn.UpperWhenNeeded("ENTITYTYPE_KEY") + " = " + Application.DataConn.SqlEncode(sEntityType.ToUpper());
                            Application.DataConn.SqlQuery(sSql, dsEntityDef, "ENTITYDEFINITION");
                            if (dsEntityDef != null && dsEntityDef.Tables.Count > 0 && dsEntityDef.Tables[0].Rows.Count > 0)
                            {
                                // Two or more rows make the choice ambiguous, so the lookup fails
                                // instead of picking one.
                                if (dsEntityDef.Tables[0].Rows.Count > 1)
                                {
                                    throw new BussinessException(BussinessExceptionType.MultipleEntityDefinitionsFound, Application.User.Language);
                                }

                                DataRow dr = dsEntityDef.Tables[0].Rows[0];
                                sEntityDefinitionKey = DornenoGlobal.ConvertNullAndTrim(dr["ENTITYDEFINITION_KEY"]);
                                sEDISubscriptionKey = DornenoGlobal.ConvertNullAndTrim(dr["EDISUBSCRIPTION_KEY"]);
                            }

                            if (sEntityDefinitionKey != null && sEntityDefinitionKey.Length > 0)
                            {
                                Application.Cache.InMemoryCache[sKey] = sEntityDefinitionKey;

                                // Replaces m_EntityMapping with the shared definition, so the
                                // Mapping property returns it from now on; the lines below already
                                // read its key through Mapping.
                                this.m_EntityMapping = new VelviVia.Mapping.EntityDefinition(
                                Application,
                                sEntityDefinitionName,
                                sEntityType,
                                this.ConnectSystem, true);

                                bShared = true;
                                string sMHK = string.Format("ENTITYDEFINITION_HASSHAREDEDI_{0}", Mapping.EntityDefinitionKey);
                                // Records, under the definition key, which system key found the
                                // shared definition.
                                Application.Cache.InMemoryCache[sMHK] = this.ConnectSystem.SystemKey;
                            }
                        }
                    }
                }

                if (sEntityDefinitionKey.Length > 0)
                {
                    string sEDISubscriptionKeyKey = "EDISUBSCRIPTIONKEY_" + sEntityDefinitionKey;
                    string sSubcriptionKey = Application.Cache.InMemoryCache[sEDISubscriptionKeyKey] as string;
                    EDISubscription oEDISubscription = new EDISubscription(this.Application);
                    // A key found by the ENTITY_SHARES query or by GetEDISubscriptionKey is
                    // preferred, and the cached value is used only when neither produced one.
                    // GetEDISubscriptionKey is called only on a cache miss.
                    if (string.IsNullOrEmpty(sSubcriptionKey))
                    {
                        sEDISubscriptionKey = oEDISubscription.GetEDISubscriptionKey(sEntityDefinitionKey);
                    }

                    if (bShared)
                    {
                        oEDISubscription.SharedSystemKeys = this.ConnectSystem.SystemKey;
                    }

                    if (string.IsNullOrEmpty(sEDISubscriptionKey))
                    {
                        sEDISubscriptionKey = sSubcriptionKey;
                    }

                    if (!string.IsNullOrEmpty(sEDISubscriptionKey))
                    {
                        Application.Cache.InMemoryCache[sEDISubscriptionKeyKey] = sEDISubscriptionKey;
                        return true;
                    }
                }
            }
            catch (BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return false;
        }

        /// <summary>
        /// Gets the dorneno field mapped to a property name, or the property name mapped to a dorneno field.
        /// </summary>
        /// <param name="sName">The property name or dorneno field.</param>
        /// <param name="bGetDornenoField">if set to <c>true</c> the dorneno field is returned, otherwise the property name.</param>
        /// <returns>The mapped name.</returns>
        public string GetMappedDornenoFieldOrPropertyName(string sName, bool bGetDornenoField)
        {
            // Translates between entity property names and item columns, in either direction, for
            // names outside the field mappings. When the mapping has no ExternalIdType, it first
            // takes the configured default; this also steers the ExternalId entry if
            // UnMappedFields is built later. Forward lookups ignore case; reverse lookups ignore
            // case and keep the last matching entry. Example: "externalid" gives IT_EXTID when a
            // type is set, and reverse "ITEM_KEY" gives DornenoUniqueID. No match gives an empty
            // string.
            string sRetVal = string.Empty;
            if (string.IsNullOrEmpty(this.Mapping.ExternalIdType))
            {
                string sDefaultExternalIdType = m_App.Config.DefaultExternalExternalIdentifierType;
                if (sDefaultExternalIdType != null)
                {
                    this.Mapping.ExternalIdType = sDefaultExternalIdType;
                }
            }

            if (!string.IsNullOrEmpty(sName) && this.UnMappedFields.Count > 0)
            {
                if (bGetDornenoField)
                {
                    string sKey = this.UnMappedFields.Keys.FirstOrDefault(x => string.Compare(sName, x, true) == 0);
                    if (!string.IsNullOrEmpty(sKey))
                    {
                        sRetVal = this.UnMappedFields[sKey];
                    }
                }
                else
                {
                    foreach (KeyValuePair<string, string> kvpField in this.UnMappedFields)
                    {
                        if (string.Compare(sName, kvpField.Value, true) == 0)
                        {
                            sRetVal = kvpField.Key;
                        }
                    }
                }
            }

            return sRetVal;
        }

        /// <summary>
        /// Sets the filter on the item.
        /// </summary>
        /// <param name="dctFilters">The filters by property name.</param>
        /// <param name="iStartRecord">The start record.</param>
        /// <param name="iMaxRecords">The maximum records.</param>
        /// <param name="sCollectionIdentifier">The collection identifier.</param>
        /// <param name="sRelEntity">The related entity type.</param>
        public void SetFilter(Dictionary<string, string> dctFilters, int iStartRecord, int iMaxRecords, string sCollectionIdentifier, string sRelEntity)
        {
            // Adds one filter on this.Item per entry. The field is looked up in this mapping, or
            // in the definition for sCollectionIdentifier and sRelEntity when both are given.
            // TradeRegistrationNumber and ChamberOfCommerceNumber are each tried as the other's
            // alias. Names not in the mapping fall back to UnMappedFields, and unknown names are
            // ignored.
            try
            {
                if (dctFilters != null && dctFilters.Count > 0)
                {
                    VelviVia.Mapping.EntityDefinition oMapping = this.Mapping;
                    if (!string.IsNullOrEmpty(sCollectionIdentifier) && !string.IsNullOrEmpty(sRelEntity))
                    {
                        oMapping = new VelviVia.Mapping.EntityDefinition(Application, sCollectionIdentifier, sRelEntity, this.ConnectSystem);
                    }

                    foreach (string sPropertyName in dctFilters.Keys)
                    {
                        FieldMapping oFieldMapping = oMapping.FindFieldMapping(sPropertyName, false);
                        if (oFieldMapping == null)
                        {
                            if (string.Compare(sPropertyName, "TradeRegistrationNumber", true) == 0)
                            {
                                oFieldMapping = oMapping.FindFieldMapping("ChamberOfCommerceNumber", false);
                            }
                            else if (string.Compare(sPropertyName, "ChamberOfCommerceNumber", true) == 0)
                            {
                                oFieldMapping = oMapping.FindFieldMapping("TradeRegistrationNumber", false);
                            }
                        }

                        if (oFieldMapping != null)
                        {
                            // Mapped fields are filtered on the raw value; only the unmapped path
                            // goes through GetFilterValue.
                            this.Item.Filter.AddFilter(oFieldMapping.DornenoField, dctFilters[sPropertyName]);
                        }
                        else
                        {
                            string sMappedDornenoField = this.GetMappedDornenoFieldOrPropertyName(sPropertyName, true);
                            if (!string.IsNullOrEmpty(sMappedDornenoField))
                            {
                                this.Item.Filter.AddFilter(sMappedDornenoField, this.GetFilterValue(sMappedDornenoField, dctFilters[sPropertyName]));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Gets the filter value for the mapped dorneno field.
        /// </summary>
        /// <param name="sMappedDornenoField">The mapped dorneno field.</param>
        /// <param name="sFilterValue">The filter value.</param>
        /// <returns>The filter value.</returns>
        private string GetFilterValue(string sMappedDornenoField, string sFilterValue)
        {
            // Applies only to IT_EXTID when the mapping uses the configured default external ID
            // type. The text after the first underscore of the configured prefix, preceded by a
            // space, is replaced by a space and the whole prefix. Example: prefix "AB_CD" and
            // value "X CD9" give "X AB_CD9". Only the first occurrence changes, and an occurrence
            // at the very start is ignored.
            if (sMappedDornenoField == "IT_EXTID" && this.Mapping.ExternalIdType == m_App.Config.DefaultExternalExternalIdentifierType)
            {
                string sPrefix = m_App.Config.DefaultExternalIdentifierPrefix;
                int iSeparator = sPrefix.IndexOf('_');
                if (iSeparator > 0)
                {
                    string sPrefixPart = " " + sPrefix.Substring(iSeparator + 1);
                    int iIndex = sFilterValue.IndexOf(sPrefixPart);
                    if (iIndex > 0)
                    {
                        sFilterValue = sFilterValue.Substring(0, iIndex) + " " + sPrefix + sFilterValue.Substring(iIndex + sPrefixPart.Length);
                    }
                }
            }

            return sFilterValue;
        }

        /// <summary>
        /// Sets the order on the item.
        /// </summary>
        /// <param name="sOrderBy">The order by properties, comma separated.</param>
        public void SetOrder(string sOrderBy)
        {
            try
            {
                if (!string.IsNullOrEmpty(sOrderBy))
                {
                    // Names are upper-cased and split on commas. A part ending in " DESC" sorts
                    // descending, and that suffix is removed before the lookup.
                    string[] asOrderBy = sOrderBy.ToUpper().Split(',');
                    VelviVia.Mapping.EntityDefinition oMapping = this.Mapping;
                    foreach (string sOrder in asOrderBy)
                    {
                        if (!string.IsNullOrEmpty(sOrder.Trim()))
                        {
                            string sPropertyName = sOrder.Trim();
                            bool bDescending = sPropertyName.EndsWith(" DESC");
                            if (bDescending)
                            {
                                // Removes the five characters of " DESC", then trims what remains.
                                sPropertyName = sPropertyName.Substring(0, sPropertyName.Length - 5).Trim();
                            }

                            FieldMapping oFieldMapping = oMapping.FindFieldMapping(sPropertyName, false);
                            string sDornenoField;
                            if (oFieldMapping != null)
                            {
                                sDornenoField = oFieldMapping.DornenoField;
                            }
                            else
                            {
                                sDornenoField = this.GetMappedDornenoFieldOrPropertyName(sPropertyName, true);
                            }

                            if (!string.IsNullOrEmpty(sDornenoField))
                            {
                                if (bDescending)
                                {
                                    sDornenoField += " DESC";
                                }

                                // Each call appends to Item.OrderBy instead of replacing it, so
                                // repeated calls on the same item accumulate. Example: "Name desc,
                                // DateCreated", with Name mapped to TEXT1, gives "TEXT1 DESC,
                                // ITEM_CREATED" through the DateCreated entry of UnMappedFields.
                                if (!string.IsNullOrEmpty(this.Item.OrderBy))
                                {
                                    this.Item.OrderBy += ", " + sDornenoField;
                                }
                                else
                                {
                                    this.Item.OrderBy = sDornenoField;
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
        }

        /// <summary>
        /// Gets the linked files of the documents related to the entity.
        /// </summary>
        /// <param name="oEntity">The entity.</param>
        /// <param name="sCollectionIdentifier">The collection identifier.</param>
        /// <returns>The linked files by document.</returns>
        public Dictionary<Entity, List<File>> GetLinkedFiles(Entity oEntity, string sCollectionIdentifier)
        {
            // Returns each relevant document with the files linked to it. A Case contributes its
            // linked CASEDOCUMENT entities, a Document or CaseDocument is its own only document,
            // and any other entity contributes its linked DOCUMENT entities. Business exceptions
            // propagate; others are traced and the dictionary built so far is returned. GC.Collect
            // runs after every call, whatever the outcome.
            try
            {
                var dctLinkedFiles = new Dictionary<Entity, List<File>>();
                try
                {
                    if (oEntity != null && GetAppEntityFromEntity(Application, oEntity, this.ConnectSystem) != null)
                    {
                        Entity[] arDocuments = null;
                        if (oEntity is Case)
                        {
                            arDocuments = this.GetLinkedEntities(this.GetEntityObjectByEntityType("CASEDOCUMENT"), sCollectionIdentifier);
                        }
                        else if (oEntity is Document || oEntity is CaseDocument)
                        {
                            arDocuments = new Entity[] { oEntity };
                        }
                        else
                        {
                            arDocuments = this.GetLinkedEntities(this.GetEntityObjectByEntityType("DOCUMENT"), sCollectionIdentifier);
                        }

                        if (arDocuments != null && arDocuments.Count() > 0)
                        {
                            foreach (Entity oDocument in arDocuments)
                            {
                                List<File> lstFiles = this.GetLinkedFilesForDocument(oDocument);
                                // Keys are entity references, so each document instance gets its
                                // own entry, even when two refer to the same item.
                                dctLinkedFiles.Add(oDocument, lstFiles);
                            }
                        }
                    }
                }
                catch (BussinessException bex)
                {
                    throw bex;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }

                return dctLinkedFiles;
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Gets the files linked to a document.
        /// </summary>
        /// <param name="oEntity">The document.</param>
        /// <returns>The linked files.</returns>
        private List<File> GetLinkedFilesForDocument(Entity oEntity)
        {
            // Loads all files linked to the document, without paging, through an AppEntity for
            // that document and the document's own collection identifier. The shared
            // ConnectSystem's SystemKey is saved first and written back once files are found.
            var lstFiles = new List<File>();
            try
            {
                if (oEntity != null)
                {
                    string sSystemKey = this.ConnectSystem.SystemKey;
                    AppEntity oDocumentAppEntity = GetAppEntityFromEntity(Application, oEntity, this.ConnectSystem);
                    if (oDocumentAppEntity != null)
                    {
                        Entity[] arFiles = oDocumentAppEntity.GetLinkedEntities(this.GetEntityObjectByEntityType("File"), oEntity.CollectionIdentifier, EntityRelationType.Simple, -1, -1);
                        if (arFiles != null && arFiles.Count() > 0)
                        {
                            foreach (File oFile in arFiles)
                            {
                                lstFiles.Add(oFile);
                            }

                            this.ConnectSystem.SystemKey = sSystemKey;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return lstFiles;
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Sets the barcode of the item.
        /// </summary>
        /// <param name="sEntityBarcodeValue">The s entity barcode value.</param>
        /// <param name="bCommit">if set to <c>true</c> [b commit].</param>
        private void SetBarcodeValue(string sEntityBarcodeValue, bool bCommit)
        {
            // Acts only when the barcode scenario is not bypassed and the row's BARCODE is empty,
            // so an existing barcode is never replaced. An empty value makes the item generate
            // one; a non-empty value is stored only when no item already has it. With bCommit, the
            // value is saved at once through UpdateItemField, outside the item's own Commit, and a
            // barcode already used elsewhere cancels that save.
            try
            {
                if (m_App.Config.BypassConnectScenario(ConnectScenario.Barcode, Mapping.EntityDefinitionKey, ConnectSystem.SystemCode, MultipleEntitiesInvolved))
                {
                    return;
                }

                if (this.Item != null && this.Item.ItemDataRow != null &&
                    Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(this.Item.ItemDataRow["BARCODE"]).Length == 0)
                {
                    if (sEntityBarcodeValue != null && sEntityBarcodeValue.Length == 0)
                    {
                        sEntityBarcodeValue = Item.GenerateBarcode();
                        Item.ItemDataRow["BARCODE"] = sEntityBarcodeValue;
                    }
                    else
                    {
                        string sFoundItemKey = string.Empty;
                        if (!Application.Item.FindItemByBarcode(sEntityBarcodeValue, out sFoundItemKey))
                        {
                            Item.ItemDataRow["BARCODE"] = sEntityBarcodeValue;
                        }
                        else if (bCommit)
                        {
                            bCommit = false;
                        }
                    }

                    if (bCommit)
                    {
                        Application.Item.UpdateItemField(Item.ItemKey, "BARCODE", sEntityBarcodeValue);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Tests whether a text value fits the column's field type. Single-line text always passes
        /// and unlisted field types always fail. For such columns SetItemKeyAndType therefore skips
        /// the identifier search and goes straight to its fallbacks.
        /// </summary>
        private bool ValidateFieldData(string sFieldName, string sValue)
        {
            bool bRetVal = false;
            try
            {
                switch (Dorneno.DornenoApp.App.ItemFieldType(sFieldName))
                {
                    case Dorneno.DornenoApp.App.FieldType.YesNo:
                        bRetVal = Dorneno.EvdaBex.DornenoGlobal.IsBoolean(sValue);
                        break;
                    case Dorneno.DornenoApp.App.FieldType.Number:
                        bRetVal = Dorneno.EvdaBex.DornenoGlobal.IsNumeric(sValue);
                        break;
                    case Dorneno.DornenoApp.App.FieldType.Date:
                        bRetVal = Dorneno.EvdaBex.DornenoGlobal.IsDate(sValue);
                        break;
                    case Dorneno.DornenoApp.App.FieldType.TextSingleLine:
                        bRetVal = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bRetVal;
        }

        /// <summary>
        /// Stores the case relation key as the user's app status for this item, under SELECTEDROLE_
        /// plus the item type (for example SELECTEDROLE_FOLDER). An empty key stores nothing.
        /// </summary>
        private void SetCaseRelationTypeFilter(EntityRelationType eEntityRelationType)
        {
            try
            {
                string sCaseTypeRelationKey = GetCaseTypeRelationKey(eEntityRelationType);
                if (sCaseTypeRelationKey.Length > 0 && this.Application.User != null && this.Item != null)
                {
                    this.Application.User.SetAppStatus(this.Item.ItemKey, 0, string.Format("SELECTEDROLE_{0}", this.Item.ItemType), sCaseTypeRelationKey);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private bool IsCaseRelationType(EntityRelationType eEntityRelationType)
        {
            // True for the seven case-relation values listed. CorrectRelType uses it to route
            // FOLDERFOLD links into its case-relation branch.
            bool bRetVal = false;
            try
            {
                switch (eEntityRelationType)
                {
                    case EntityRelationType.CaseTypeOnly:
                    case EntityRelationType.RelatedCaseTypeOnly:
                    case EntityRelationType.DependentCaseTypeOnly:
                    case EntityRelationType.CauseCaseTypeOnly:
                    case EntityRelationType.SubstantiatedCaseTypeOnly:
                    case EntityRelationType.CaseRelation:
                    case EntityRelationType.CaseRelationAll:
                        {
                            bRetVal = true;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bRetVal;
        }

        private string GetCaseTypeRelationKey(EntityRelationType eEntityRelationType)
        {
            // Maps a relation kind to a case relation key through a CRELATION item.
            // CaseRelationAll gives ALL, SubstantiatedCaseTypeOnly gives UNKNOWN, the other listed
            // kinds ask GetCaseRelationByRelationType, and anything else gives an empty string.
            string sRetVal = string.Empty;
            try
            {
                IGaltaNiaCaseRelation oCaseRelationItem = (Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("CRELATION") as IGaltaNiaCaseRelation);
                if (oCaseRelationItem != null)
                {
                    oCaseRelationItem.Application = Application;
                    switch (eEntityRelationType)
                    {
                        case EntityRelationType.CaseRelationAll:
                            {
                                sRetVal = "ALL";
                                break;
                            }
                        case EntityRelationType.CaseRelation:
                            {
                                sRetVal = oCaseRelationItem.GetCaseRelationByRelationType(CaseTypeRelation.CaseTypeRelationType.Substantiates);
                                break;
                            }
                        case EntityRelationType.CauseCaseTypeOnly:
                            {
                                sRetVal = oCaseRelationItem.GetCaseRelationByRelationType(CaseTypeRelation.CaseTypeRelationType.Depends);
                                break;
                            }
                        case EntityRelationType.DependentCaseTypeOnly:
                            {
                                sRetVal = oCaseRelationItem.GetCaseRelationByRelationType(CaseTypeRelation.CaseTypeRelationType.Is_Cause);
                                break;
                            }
                        case EntityRelationType.RelatedCaseTypeOnly:
                            {
                                sRetVal = oCaseRelationItem.GetCaseRelationByRelationType(CaseTypeRelation.CaseTypeRelationType.Relates_To);
                                break;
                            }
                        case EntityRelationType.CaseTypeOnly:
                            {
                                sRetVal = oCaseRelationItem.GetCaseRelationByRelationType(CaseTypeRelation.CaseTypeRelationType.Is_Substantiated);
                                break;
                            }
                        case EntityRelationType.SubstantiatedCaseTypeOnly:
                            {
                                sRetVal = "UNKNOWN";
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRetVal;
        }

        /// <summary>
        /// Runs after Commit when a deeper table level was mapped. Unlike the translation pass, it
        /// reads only properties declared on oType itself, without base classes, and collects table
        /// fields of every level above 0. If any are found, the levels are refilled and the item is
        /// committed again.
        /// </summary>
        private void FillLowerLevelTableValuesAfterMacroExecution(Type oType)
        {
            try
            {
                SortedList<string, string> slTableFields = new SortedList<string, string>();
                if (oType != null)
                {
                    // Get the name of all properties that are explicity defined in the Entity
                    var lstProperties = oType.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly);
                    foreach (var p in lstProperties)
                    {
                        FieldMapping oFieldMapping = GetFieldMappingByPropertyName(p.Name);
                        if (oFieldMapping != null && Application.Item.IsItemField(oFieldMapping.DornenoField))
                        {
                            string sTableFieldValue = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow[oFieldMapping.DornenoField]);
                            if ((Item.FormFields.Contains(oFieldMapping.DornenoField)) && (Item.FormFields[oFieldMapping.DornenoField, true].TableKey.Length > 0)
                            && (Item.FormFields[oFieldMapping.DornenoField, true].TableLevel > 0))
                            {
                                slTableFields.Add(oFieldMapping.DornenoField, sTableFieldValue);
                            }
                        }
                    }

                    if (slTableFields.Count > 0)
                    {
                        FillLowerLevelTableValues(slTableFields);
                        Item.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Returns value-to-display pairs for a property's lookup list. MergeTemplates lists the
        /// templates in the item's parent folder, keyed by ITEM_KEY and showing TEXT1. Other
        /// properties use the table behind the mapped column, filtered by a prefix and the chosen
        /// upper-level values. Empty and duplicate value members are skipped, and the first display
        /// text wins.
        /// </summary>
        public Dictionary<string, string> GetPossibleTableValues(string sPropertyName, string sStartsWith, List<string> lstUpperLevelValues)
        {
            Dictionary<string, string> dctPossibleValues = new Dictionary<string, string>();
            try
            {
                if (sPropertyName == "MergeTemplates")
                {
                    Dorneno.GaltaNias.OGaltaNiaTemplate galtaNiaTemplate = new Dorneno.GaltaNias.OGaltaNiaTemplate();
                    galtaNiaTemplate.Application = this.Application;
                    string sTemplateFolderKey = Item.ParentItem;
                    DataSet dsTemplates = galtaNiaTemplate.GetTemplates(sTemplateFolderKey);
                    if (dsTemplates != null && dsTemplates.Tables.Count > 0)
                    {
                        foreach (DataRow drTemplates in dsTemplates.Tables[0].Rows)
                        {
                            string sKey = DornenoGlobal.ConvertNullAndTrim(drTemplates["ITEM_KEY"]);

                            if (sKey.Length > 0 && !dctPossibleValues.ContainsKey(sKey))
                            {
                                dctPossibleValues.Add(
                                    DornenoGlobal.ConvertNullAndTrim(drTemplates["ITEM_KEY"]),
                                    DornenoGlobal.ConvertNullAndTrim(drTemplates["TEXT1"]));
                            }
                        }
                    }
                }
                else
                {
                    FieldMapping oFieldMapping = GetFieldMappingByPropertyName(sPropertyName);
                    if (oFieldMapping != null)
                    {
                        string sTableKey = string.Empty;
                        string sUsedChildKey = string.Empty;
                        int iTableLevel = 0;
                        DornenoField oTableField = null;
                        if (Item.FormFields == null)
                        {
                            // Item is likely concepted, use figure out TableKey by using the known item type
                            if (DornenoGlobal.ConvertNullAndTrim(this.Mapping.DornenoBookKey).Length > 0)
                            {
                                IGaltaNiaContainer oItemContainer = (IGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(this.Mapping.DornenoBookKey, Application);
                                if (oItemContainer != null && oItemContainer.FormFields != null)
                                {
                                    oTableField = oItemContainer.FormFields.FindField(oFieldMapping.DornenoField);
                                }
                            }
                        }
                        else
                        {
                            oTableField = Item.FormFields[oFieldMapping.DornenoField, true];
                        }

                        // ITEM_APPLIES_TO is not a table field. It always uses the APPLIES_TO
                        // table at level 0 with child key TABLECON.
                        if (string.Compare(oFieldMapping.DornenoField, "ITEM_APPLIES_TO") == 0)
                        {
                            sTableKey = "APPLIES_TO";
                            iTableLevel = 0;
                            sUsedChildKey = "TABLECON";
                        }
                        else if (oTableField != null)
                        {
                            sTableKey = oTableField.TableKey;
                            iTableLevel = oTableField.TableLevel;
                        }

                        Hashtable htAssosiation = new Hashtable();
                        int y = 0;
                        if (lstUpperLevelValues != null)
                        {
                            foreach (string sValue in lstUpperLevelValues)
                            {
                                // Upper-level values are numbered from 1, so ["A", "B"] becomes
                                // {1: "A", 2: "B"}.
                                y++;
                                htAssosiation.Add(y, sValue);
                            }
                        }

                        Dorneno.GaltaNias.OGaltaNiaTable galtaNiaTable = new Dorneno.GaltaNias.OGaltaNiaTable(sTableKey, Application);
                        if (sUsedChildKey.Length == 0)
                        {
                            // Otherwise the child key comes from the table, with USERROLE as the
                            // fallback for the USERROLE table.
                            sUsedChildKey = galtaNiaTable.ChildType;
                        }

                        if (sUsedChildKey.Length == 0 && sTableKey == "USERROLE")
                        {
                            sUsedChildKey = "USERROLE";
                        }

                        // A fast table needs a prefix at least LookupLength long; with
                        // LookupLength 3, "ab" throws TooManyPossibleLookupValues.
                        if (oTableField != null && oTableField.FastTable && sStartsWith.Length < Application.Config.LookupLength)
                        {
                            throw new BussinessException(BussinessExceptionType.TooManyPossibleLookupValues, Application.User.Language);
                        }

                        //Effects actioncode in "taken"
                        //If entity is taak, actioncode particularly is of this entity.
                        if (String.Compare(this.Mapping.EntityTypeKey, "TASK", true) == 0 && String.Compare(sPropertyName, "Actioncode", true) == 0)
                            sTableKey = DornenoGlobal.ConvertNullAndTrim(this.Mapping.GaltaNiaType + "ACTION");

                        DataSet dsTableValues = galtaNiaTable.GetTableValues(
                            sTableKey,
                            sUsedChildKey,
                            sStartsWith,
                            oTableField != null && oTableField.FastTable,
                            iTableLevel,
                            htAssosiation,
                            string.Empty,
                            false);

                        if (dsTableValues != null && dsTableValues.Tables.Count > 0)
                        {
                            foreach (DataRow drItemLevels in dsTableValues.Tables[0].Rows)
                            {
                                string sValueMember = DornenoGlobal.ConvertNullAndTrim(drItemLevels["VALUEMEMBER"]);

                                if (sValueMember.Length > 0 && !dctPossibleValues.ContainsKey(sValueMember))
                                {
                                    dctPossibleValues.Add(DornenoGlobal.ConvertNullAndTrim(drItemLevels["VALUEMEMBER"]),
                                        DornenoGlobal.ConvertNullAndTrim(drItemLevels["DISPLAYMEMBER"]));
                                }
                            }
                        }
                    }
                }
            }
            catch (BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return dctPossibleValues;
        }

        /// <summary>
        /// Normalises a relation type for the requested relation kind and may flip the parent side.
        /// Paired types collapse onto one member depending on Simple, HierarchicalBook, Equal or
        /// Hierarchical; combinations not allowed throw InvalidRelationType, and unlisted types
        /// pass unchanged. The Hierarchical branches apply only when bSkipCopyToRelation is false.
        /// GetLinkedEntities passes false and LinkUnlinkEntity passes true, so linking with
        /// Hierarchical throws where listing is allowed.
        /// </summary>
        private void CorrectRelType(ref string sRelType, ref bool bIsParent, EntityRelationType enumEntityType, string sItemRelExtensionKey, bool bSkipCopyToRelation)
        {
            if (sRelType.Length > 0)
            {
                string sRT = sRelType.ToUpper();
                switch (sRT)
                {
                    case "CONTACTDOC1":
                    case "CONTACTDOC2":
                        {
                            // Example: CONTACTDOC1 with Simple becomes CONTACTDOC2 only when
                            // AllowMultiConBook is set. Without that setting, Simple falls through
                            // to the exception.
                            if (Application.Config.AllowMultiConBook && enumEntityType == EntityRelationType.Simple)
                            {
                                sRelType = "CONTACTDOC2";
                            }
                            else if (enumEntityType == EntityRelationType.HierarchicalBook)
                            {
                                sRelType = "CONTACTDOC1";
                            }
                            else
                            {
                                throw new BussinessException(BussinessExceptionType.InvalidRelationType, Application.User.Language);
                            }
                        }

                        break;
                    case "CONTACTFOLD":
                    case "CONTACTFOLD2":
                        {
                            if (enumEntityType == EntityRelationType.Simple)
                            {
                                sRelType = "CONTACTFOLD2";
                            }
                            else if (enumEntityType == EntityRelationType.HierarchicalBook)
                            {
                                sRelType = "CONTACTFOLD";
                            }
                            else
                            {
                                throw new BussinessException(BussinessExceptionType.InvalidRelationType, Application.User.Language);
                            }
                        }

                        break;
                    case "CONTEXTRADR":
                        {
                            sRelType = "ADRCON1";  //ADR contacts don´t have a foldereq at this moment
                            bIsParent = false; //BUG #26973
                        }

                        break;
                    case "CONTACTMAIL1":
                    case "CONTACTMAIL2":
                        {
                            if (Application.Config.AllowMultiConBook && enumEntityType == EntityRelationType.Simple)
                            {
                                sRelType = "CONTACTMAIL2";
                            }
                            else if (enumEntityType == EntityRelationType.HierarchicalBook)
                            {
                                // A hierarchical mail contact link also needs an item relation
                                // extension key; without one, NoRoleSpecifiedForEntityLink is
                                // thrown.
                                sRelType = "CONTACTMAIL1";
                                if (string.IsNullOrEmpty(sItemRelExtensionKey))
                                {
                                    throw new BussinessException(BussinessExceptionType.NoRoleSpecifiedForEntityLink, Application.User.Language);
                                }
                            }
                            else
                            {
                                throw new BussinessException(BussinessExceptionType.InvalidRelationType, Application.User.Language);
                            }
                        }

                        break;

                    // Documents

                    case "DOCCOPY":
                    case "DOCUMENTDOCUMENTEQU":
                        {
                            if (enumEntityType == EntityRelationType.Simple)
                            {
                                sRelType = "DOCCOPY";
                            }
                            else if (enumEntityType == EntityRelationType.Equal)
                            {
                                sRelType = "DOCUMENTDOCUMENTEQU";
                            }
                            else if (enumEntityType == EntityRelationType.Hierarchical && !bSkipCopyToRelation)
                            {
                                // Hierarchical keeps the type that was found and makes this entity
                                // the parent.
                                bIsParent = true;
                            }
                            else
                            {
                                throw new BussinessException(BussinessExceptionType.InvalidRelationType, Application.User.Language);
                            }
                        }

                        break;

                    // Folders
                    case "FOLDERFOLD":
                    case "FOLDERFOLDEREQU":
                        {
                            if (enumEntityType == EntityRelationType.Simple || enumEntityType == EntityRelationType.AllCaseTypes)
                            {
                                sRelType = "FOLDERFOLD";
                            }
                            else if (enumEntityType == EntityRelationType.AllCaseTypesReverse)
                            {
                                sRelType = "FOLDERFOLD";
                                bIsParent = false;
                            }
                            else if (enumEntityType == EntityRelationType.Equal)
                            {
                                sRelType = "FOLDERFOLDEREQU";
                            }
                            else if ((enumEntityType == EntityRelationType.Hierarchical) && (!bSkipCopyToRelation))
                            {
                                bIsParent = true;
                            }

                            // From this line the processing of case relation some are handled above.
                            else if (string.Compare(sRelType, "FOLDERFOLD", true) == 0 && this.IsCaseRelationType(enumEntityType))
                            {
                                // Only a type that is already FOLDERFOLD reaches this branch, so
                                // FOLDERFOLDEREQU combined with a case relation kind throws
                                // InvalidRelationType.
                                sRelType = "FOLDERFOLD";

                                //Case is always parent case relation
                                bIsParent = true;

                                //Set case type relation filter for role item.
                                SetCaseRelationTypeFilter(enumEntityType);
                            }
                            else
                            {
                                throw new BussinessException(BussinessExceptionType.InvalidRelationType, Application.User.Language);
                            }
                        }

                        break;

                    // Address
                    case "ADDRESSDOC1":
                    case "ADDRESSDOC2":
                        {
                            if (enumEntityType == EntityRelationType.Simple)
                            {
                                sRelType = "ADDRESSDOC1";  // relation type for simple item - simple item
                            }
                            else if (enumEntityType == EntityRelationType.Hierarchical)
                            {
                                sRelType = "ADDRESSDOC2";
                            }
                            else
                            {
                                throw new BussinessException(BussinessExceptionType.InvalidRelationType, Application.User.Language);
                            }
                        }

                        break;
                    case "ADDRESSFOLD":
                    case "FOLDERDOC1":
                        {
                            if (enumEntityType == EntityRelationType.AllCaseTypes || enumEntityType == EntityRelationType.AllCaseTypesReverse)
                            {
                                throw new BussinessException(BussinessExceptionType.InvalidRelationType, Application.User.Language); // Code added for ECM-22620 . In case user linking Case to Addresss Book and Case Relation filter to All then system should throw Invalid Relation Type exception .
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Links the entity with the specified role.
        /// </summary>
        /// <param name="ent">The ent.</param>
        /// <param name="enumEntityRelation">The entity relation type.</param>
        /// <param name="sItemRelExtensionKey">The s item rel extension key.</param>
        /// <param name="oRole">The o role.</param>
        /// <returns>True when success, False if not</returns>
        public bool LinkEntity(Entity ent, EntityRelationType enumEntityRelation, string sItemRelExtensionKey, Role oRole)
        {
            // Routes to LinkUnlinkEntity with an explicit relation kind, extension key and role.
            return this.LinkUnlinkEntity(ent, true, enumEntityRelation, sItemRelExtensionKey, oRole);
        }

        /// <summary>
        /// Unlinks the entity with the specified Role.
        /// </summary>
        /// <param name="ent">The ent.</param>
        /// <param name="enumEntityRelation">The entity relation type.</param>
        /// <param name="sItemRelExtensionKey">The s item rel extension key.</param>
        /// <param name="oRole">The o role.</param>
        /// <returns>True when success, False if not</returns>
        public bool UnLinkEntity(Entity ent, EntityRelationType enumEntityRelation, string sItemRelExtensionKey, Role oRole)
        {
            return this.LinkUnlinkEntity(ent, false, enumEntityRelation, sItemRelExtensionKey, oRole);
        }

        /// <summary>
        /// Link/Unlink the entity with the specified Role.
        /// </summary>
        /// <param name="ent">The ent.</param>
        /// <param name="blinkEntity">if set to <c>true</c> [blink entity].</param>
        /// <param name="oRole">The o role.</param>
        /// <returns>True when success, False if not</returns>
        private bool LinkUnlinkEntity(Entity ent, bool blinkEntity, Role oRole)
        {
            return this.LinkUnlinkEntity(ent, blinkEntity, EntityRelationType.Simple, string.Empty, oRole);
        }

        /// <summary>
        /// Links the Entity based on relationshiptype
        /// </summary>
        /// <param name="sRelEntityType">Type of the s rel entity.</param>
        /// <param name="sCollectionIdentifier">The s collection identifier.</param>
        /// <returns></returns>
        public Entity[] GetLinkedEntities(string sRelEntityType, string sCollectionIdentifier)
        {
            var oRelEntity = GetEntityObjectByEntityType(sRelEntityType); //Ex: citizen entity.
            return this.GetLinkedEntities(oRelEntity, sCollectionIdentifier);
        }

        /// <summary>
        /// Links the Entity based on relationshiptype
        /// </summary>
        /// <param name="sRelEntityType">Type of the s rel entity.</param>
        /// <param name="sCollectionIdentifier">The s collection identifier.</param>
        /// <param name="entityRelType">relation type for linked entity as e.g case related etc</param>
        /// <returns>List of linked entities.</returns>
        public Entity[] GetLinkedEntities(string sRelEntityType, string sCollectionIdentifier, EntityRelationType entityRelType)
        {
            var oRelEntity = GetEntityObjectByEntityType(sRelEntityType);
            return this.GetLinkedEntities(oRelEntity, sCollectionIdentifier, entityRelType);
        }

        /// <summary>
        /// Links the Entity based on relationshiptype
        /// </summary>
        /// <param name="sRelEntityType">Type of the s rel entity.</param>
        /// <param name="sCollectionIdentifier">The s collection identifier.</param>
        /// <param name="entityRelType">relation type for linked entity as e.g case related etc</param>
        /// <param name="iStartRecord">Starting index</param>
        /// <param name="iEndRecord">Last index</param>
        /// <returns>List of linked entities.</returns>
        public Entity[] GetLinkedEntities(string sRelEntityType, string sCollectionIdentifier, EntityRelationType entityRelType, int iStartRecord, int iEndRecord)
        {
            var oRelEntity = GetEntityObjectByEntityType(sRelEntityType);
            return this.GetLinkedEntities(oRelEntity, sCollectionIdentifier, entityRelType, iStartRecord, iEndRecord);
        }

        /// <summary>
        /// Links the Entity based on relationshiptype
        /// </summary>
        /// <param name="oRelEntity">The Entity Object</param>
        /// <param name="sCollectionIdentifier">The target entity definition id</param>
        /// <returns>List of linked entities.</returns>
        public Entity[] GetLinkedEntities(Entity oRelEntity, string sCollectionIdentifier)
        {
            return this.GetLinkedEntities(oRelEntity, sCollectionIdentifier, EntityRelationType.Simple);
        }

        /// <summary>
        /// Links the Entity based on relationshiptype
        /// </summary>
        /// <param name="oRelEntity">The Entity Object</param>
        /// <param name="sCollectionIdentifier">The target entity definition id</param>
        /// <param name="entityRelType">relation type for linked entity as e.g case related etc</param>
        /// <returns>List of linked entities.</returns>
        public Entity[] GetLinkedEntities(Entity oRelEntity, string sCollectionIdentifier, EntityRelationType entityRelType)
        {
            return GetLinkedEntities(oRelEntity, sCollectionIdentifier, entityRelType, -1, -1);
        }

        /// <summary>
        /// Links the Entity based on relationshiptype
        /// </summary>
        /// <param name="oRelEntity">The Entity Object</param>
        /// <param name="sCollectionIdentifier">The target entity definition id</param>
        /// <param name="entityRelType">relation type for linked entity as e.g case related etc</param>
        /// <param name="iStartRecord">Starting index</param>
        /// <param name="iEndRecord">Last index</param>
        /// <returns>List of linked entities.</returns>
        public Entity[] GetLinkedEntities(Entity oRelEntity, string sCollectionIdentifier, EntityRelationType entityRelType, int iStartRecord, int iEndRecord)
        {
            // Lists the entities of oRelEntity's class that are related to this item. It applies
            // OrderBy, works out the relation type and direction, and checks view rights for root
            // item types. It builds filter SQL from the parent, archived and applies-to conditions
            // plus Item.Filter, fetches either keys or full rows, and turns each into an entity
            // through AddEntityByKey or AddEntityByDataRow. A null oRelEntity or any non-business
            // exception gives null; exceeding ConnectMaxEntitiesToReturn throws.
            var lstLinkedEntity = new List<Entity>();

            string[] arItemKeys = null;

            try
            {
                if (oRelEntity == null)
                {
                    return null;
                }

                // SetOrder appends to Item.OrderBy, so calling this method twice on one instance
                // repeats the order terms.
                this.SetOrder(this.OrderBy);

                string sItemType = this.Mapping.GaltaNiaType;
                // Changes the caller's oRelEntity: its CollectionIdentifier becomes
                // sCollectionIdentifier.
                oRelEntity.CollectionIdentifier = sCollectionIdentifier;

                AppEntity oRelEntityAppEntity = GetAppEntityFromEntity(Application, oRelEntity, ConnectSystem, this.Entity, false);
                string sRelItemType = oRelEntityAppEntity.Mapping.GaltaNiaType;

                bool bCurrentEntityIsParent = false;
                string sRelType = GetRelType(sItemType, sRelItemType, ref bCurrentEntityIsParent, entityRelType, string.Empty, oRelEntity, false);

                string sItemOrderBy = Item.OrderBy;
                if (string.Compare(sItemType, "DOCUMENT", true) == 0 && string.Compare(sRelItemType, "ADDRESS", true) == 0 ||
                    string.Compare(sItemType, "FOLDER", true) == 0 && string.Compare(sRelItemType, "DOCUMENT", true) == 0)
                {
                    // Document-to-address and folder-to-document lists are ordered by the relation
                    // extension's NUM2 column when this entity is the parent, and NUM1 otherwise.
                    // Sequence descending and item key follow.
                    Item.OrderByItemRelExtensionField = bCurrentEntityIsParent ? "NUM2" : "NUM1";
                    if (!string.IsNullOrEmpty(sItemOrderBy))
                    {
                        sItemOrderBy += ", I.IT_SEQUENCE DESC, I.ITEM_KEY";
                    }
                    else
                    {
                        sItemOrderBy = "I.IT_SEQUENCE DESC, I.ITEM_KEY";
                    }
                }

                // Retrieval of documents if run on Task (BLOB)
                string sParentItemKey = (string.Compare(sRelItemType, "BLOB", true) == 0) ?
                    this.Entity.DornenoUniqueID :
                    oRelEntityAppEntity.Mapping.DornenoBookKey;

                // The parent is this entity's key for BLOB lists and the related mapping's book
                // for everything else. Address-to-contact lists drop the parent condition when
                // multiple contact books are not allowed.
                if (string.Compare(sItemType, "ADDRESS", true) == 0 && string.Compare(sRelItemType, "CONTACT", true) == 0 && !m_App.Config.AllowMultiConBook)
                {
                    sParentItemKey = string.Empty;
                }

                // oItem is the item whose relations are queried. The Case-from-CaseType branch
                // below swaps it for the metadata container.
                Dorneno.GaltaNia.IGaltaNia oItem = this.Item;

                Dorneno.GaltaNia.IGaltaNiaContainer oDic = (Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(oRelEntityAppEntity.Mapping.DornenoBookKey, m_App, "CONTAINER") as Dorneno.GaltaNia.IGaltaNiaContainer);

                // Check if the item type is of the type who has either archive or filemanagement
                if (m_App.Item.RootItemTypes.IndexOf(sRelItemType) >= 0 && oRelEntityAppEntity.Mapping.DornenoBookKey.Length > 0)
                {
                    // check in case of document and documents are being saved through
                    // connectprocessservice in hierarchical book folder.User may not
                    // have rights on parent folder or foldereq of book.All documents
                    // linked to a folder/foldereq in this case are not being retrieved
                    // as we are checking mayview rights availablility for user on
                    // hierarchical book and not foldereq of it. Hence added below mentioned check. As case item type is not a root item type hence will not come in this checking block
                    // BUG #35884
                    bool bIsBotProcessAgent = false;
                    if (((string.Compare(m_App.AppId, "CONTINUOUSBACKGROUNDSERVICE_CONNECTEVENTS", true) == 0 && !String.IsNullOrEmpty(m_App.User.UserName)) ||
                         (m_App.AppId.StartsWith("CONNECT-") && !m_App.User.UserName.StartsWith("CONNECT-"))) && //DossierWeb.E goes in this section so we don't see always the bot process agent.
                        (oDic != null) && (!oDic.IsHierarchicalBook))
                    {
                        // Example: AppId "CONNECT-ABC" with a user name that does not start with
                        // CONNECT- qualifies, and so does the background service AppId with any
                        // non-empty user name. Both also need a container that is not a
                        // hierarchical book.
                        bIsBotProcessAgent = true;
                    }

                    // For such callers, view rights are checked on the container, or on this
                    // folder when listing case documents, instead of on the mapping. A missing
                    // view right returns null rather than an empty array.
                    if (bIsBotProcessAgent)
                    {
                        // BUG #41008 - changed the check to get DIC from CR fileolder
                        if ((oRelEntity is CaseDocument) && (Item is IGaltaNiaFolder))
                        {
                            if (Item != null && !Item.Rights.MayView)
                            {
                                return null;
                            }
                        }
                        else if (oDic != null && !oDic.Rights.MayView)
                        {
                            //based on the decision whether we should return all cases including the one on which the user doesn't have mayview rights or nothing.
                            return null;
                        }
                    }
                    else if (!oRelEntityAppEntity.Mapping.MayView)
                    {
                        return null;
                    }
                }

                bool bReturnedCaseTypeISMetaBook = false;
                if (oRelEntity is CaseType && (oDic != null) &&
                    (string.Compare(oDic.ParentItem, "BOOKDATA", true) == 0) &&
                    (Item != null) && (Item.Container != null) &&
                    (Item.Container.MetaDataItem != null))
                {
                    // The metadata case type key is cached per parent of this item, so later calls
                    // skip reading the container.
                    var sKey = "METADATACASETYPEKEY|" + Item.ParentItem;

                    var sMetadataCaseTypeKey = Application.Cache.InMemoryCache[sKey] as string;
                    if (string.IsNullOrEmpty(sMetadataCaseTypeKey))
                    {
                        sMetadataCaseTypeKey = Item.Container.MetaDataItem.ItemKey;
                        Application.Cache.InMemoryCache[sKey] = sMetadataCaseTypeKey;
                    }

                    AddEntityByKey(lstLinkedEntity, sMetadataCaseTypeKey, oRelEntity.GetType(), sCollectionIdentifier);
                    return lstLinkedEntity.ToArray(); // If the case is in a metadata book the case type has no rel type, so only the case type of the metadata book is returned.
                }
                else if (oRelEntity is Case && this.Entity is CaseType && oDic != null && oDic.MetaDataItem != null)
                {
                    // A Case list for a CaseType is read from the case type's metadata container,
                    // without a relation type and with this entity as parent, reusing this item's
                    // filter. For this path, the I. alias is removed from the SQL further down.
                    oDic = GetMetaDataContainerFromCaseType((CaseType)this.Entity);
                    oItem = oDic;
                    oItem.Filter = Item.Filter;
                    bReturnedCaseTypeISMetaBook = true;
                    sRelType = string.Empty;
                    bCurrentEntityIsParent = true;
                }

                string sCondition = string.Empty;
                bool bEncapsulatedBook = false;
                if (oDic != null && oDic.IsHierarchicalBook)
                {
                    bEncapsulatedBook = true;
                }
                else if (!string.IsNullOrEmpty(sParentItemKey))
                {
                    // Limits results to items whose IT_PARENT_KEY is the chosen parent key, passed
                    // through SqlEncode. Hierarchical books skip this condition and filter the
                    // rows afterwards instead.
                    sCondition = " (I.IT_PARENT_KEY = " + m_App.DataConn.SqlEncode(sParentItemKey) + " )";
                }

                bool bIsArchivedFilterSet = false;
                if (oItem.Filter.FilterFields != null)
                {
                    foreach (string sFilterField in oItem.Filter.FilterFields)
                    {
                        if (string.Compare(sFilterField, "ARCHIVED", true) == 0)
                        {
                            bIsArchivedFilterSet = true;
                            break;
                        }
                    }
                }

                // The default archived condition is added only when the caller has not filtered on
                // ARCHIVED.
                if (!bIsArchivedFilterSet)
                {
                    sCondition += this.Application.Item.ItemArchivedCond(sRelItemType, "I");
                }

                if (sCondition.StartsWith(" AND "))
                {
                    // Removes a leading AND when there was no parent condition: " AND X" becomes "
                    // X", keeping the leading space.
                    sCondition = sCondition.Substring(4, sCondition.Length - 4);
                }

                sCondition += this.m_App.Item.ItemAppliesToCond(sItemType, "I");

                bool bItemsFetched = true;
                // Without filter fields, the SQL is the built condition alone. Otherwise
                // Item.Filter's SQL is joined with AND, so condition C and filter F give "C AND
                // F".
                oItem.Filter.FilterSql = (oItem.Filter.FilterFields == null) ? sCondition : sCondition + " AND " + oItem.Filter.GetFilterSQL();
                if (bReturnedCaseTypeISMetaBook)
                {
                    oItem.Filter.FilterSql = oItem.Filter.FilterSql.Replace("I.", string.Empty);
                }

                if (string.Compare(oRelEntityAppEntity.Mapping.EntityTypeKey, "TASK", true) == 0)
                {
                    // Task lists come from the item's visible workflow link instances. An empty
                    // key string splits into one empty key.
                    arItemKeys = GetAllWFLinkInstanceKeys(oItem).Split('|');
                }
                else if ((m_App.Item.RootItemTypes.IndexOf("|" + sRelItemType + "|") >= 0))
                {
                    // BUG #31055-Mail,Document: AI field fill/transfer (to xsd) only picks up the first
                    // #31055 - moved from getRelItem to here because this is needed for Bookdata object and doesn't affect getRelItems flow
                    oItem.OrderBy = sItemOrderBy;
                    // Root item types are loaded as full rows through SetItemFromRel and handed to
                    // AddEntityByDataRow. Deleted relations are included only when this item is
                    // itself deleted.
                    oItem.AllFields = true;
                    if (oItem.IsDeleted)
                    {
                        oItem.SetItemFromRel(
                            sRelItemType,
                            sRelType,
                            bCurrentEntityIsParent,
                            iStartRecord,
                            iEndRecord,
                            Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords.Both);
                    }
                    else
                    {
                        oItem.SetItemFromRel(sRelItemType, sRelType, bCurrentEntityIsParent, iStartRecord, iEndRecord, Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords.IncludeOnlyExisting);
                    }

                    bItemsFetched = false;
                }
                else if (sRelItemType.Length != 0)
                {
                    var oParameters = new GetRelItemKeysParameters();
                    oParameters.ItemFilterCondition = oItem.Filter.FilterSql;
                    oParameters.OrderBy = sItemOrderBy;
                    // Other types return only keys, which AddEntityByKey turns into entities one
                    // at a time.
                    arItemKeys = oItem.GetRelItemKeys(sRelItemType, sRelType, bCurrentEntityIsParent, oParameters);

                    // BUG #50931 - Documenten en dossier stuk - koppeling beschikking verwerken
                    // Linked decision attachments should also appear as linked documents in WEB-Connect Linked documents
                    if ((oRelEntity is File) && (this.Entity is CaseDocument) && Item != null && Item.Container.DecisionMakingDocumentBook)
                    {
                        oItem.Filter.FilterSql = null; //To remove the item bookkey condition from the filter
                        oParameters.ItemFilterCondition = oItem.Filter.GetFilterSQL("I");
                        // Keys of BLOB items related through DECISIONATTACHMENT are merged in,
                        // without duplicates.
                        arItemKeys = GetAllLinkedFiles(arItemKeys, oParameters);
                    }
                }

                var maxEntities = m_App.Config.ConnectMaxEntitiesToReturn;
                if (bItemsFetched)
                {
                    if (arItemKeys != null)
                    {
                        // A limit of 0 or less means no limit. Example: with a limit of 500, 600
                        // keys throw ToManyEntitiesFoundOnRelease before any entity is built.
                        if (maxEntities > 0 && arItemKeys.Length > maxEntities)
                        {
                            throw new BussinessException(BussinessExceptionType.ToManyEntitiesFoundOnRelease, Application.User.Language);
                        }

                        WarnManyEntitities(arItemKeys.Length);

                        for (int i = 0; i < arItemKeys.Length; i++)
                        {
                            AddEntityByKey(lstLinkedEntity, arItemKeys[i], oRelEntity.GetType(), sCollectionIdentifier);
                        }
                    }
                }
                else
                {
                    if (oItem.ItemDataSet != null && oItem.ItemDataSet.Tables.Count > 0 && oItem.ItemDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (maxEntities > 0 && oItem.ItemDataSet.Tables[0].Rows.Count > maxEntities)
                        {
                            throw new BussinessException(BussinessExceptionType.ToManyEntitiesFoundOnRelease, Application.User.Language);
                        }

                        WarnManyEntitities(oItem.ItemDataSet.Tables[0].Rows.Count);

                        // In case the _oRelEntity_ is of type CaseDocument,
                        // it needs to be assigned its Case object, but only the
                        // first time for a list of returned documents, because Case is
                        // always the same fore each document from the list.
                        // Otherwise, Case object for each document is fetched from DOC,
                        // which is very time consuming.
                        bool bRelEntityIsCaseDocument = false;
                        if ((this.Entity is Case) && (oRelEntity is CaseDocument))
                        {
                            bRelEntityIsCaseDocument = true;
                        }

                        foreach (DataRow drItemDataRow in oItem.ItemDataSet.Tables[0].Rows)
                        {
                            // In a hierarchical book, a row is kept only when its parent is a
                            // valid position in that book's hierarchy.
                            if (
                                (!bEncapsulatedBook) ||
                                (m_App.Item.IsPossibleHierarchicalBookKey(
                                 oDic.ItemKey,
                                 DornenoGlobal.ConvertNullAndTrim(drItemDataRow["IT_PARENT_KEY"]))))
                            //If filtered based on hierarchy folders don't fetch those folders.
                            {
                                ReuseCaseEntity = false;
                                if (bRelEntityIsCaseDocument)
                                    ReuseCaseEntity = (m_oParentCase != null); //Don't reuse entity if case is just created.
                                AddEntityByDataRow(
                                    lstLinkedEntity,
                                    drItemDataRow,
                                    oRelEntity.GetType(),
                                    sCollectionIdentifier, bRelEntityIsCaseDocument);
                            }
                        }
                    }
                }

                return lstLinkedEntity.ToArray();
            }
            catch (VelviVia.Exceptions.BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return null;
            }
            finally
            {
                // Runs on every exit. Clearing the list does not affect the array already returned
                // by ToArray. Above WARNENTITIESCOUNT items, the references are dropped and a full
                // collection is forced.
                int iSize = 0;
                if (arItemKeys != null)
                {
                    iSize = arItemKeys.Length;
                }

                iSize = Math.Max(lstLinkedEntity.Count, iSize);
                lstLinkedEntity.Clear();
                if (iSize > WARNENTITIESCOUNT)
                {
                    arItemKeys = null;
                    lstLinkedEntity = null;
                    GC.Collect();
                }
            }
        }
        /// <summary>
        /// The threshold, 1000, is used both for the warning and for the forced collection in
        /// GetLinkedEntities.
        /// </summary>
        private const int WARNENTITIESCOUNT = 1000;

        private void WarnManyEntitities(int iEntities)
        {
            // Warns at 1000 or more entities. Inside a container, the current stack trace is
            // appended to show the caller.
            if (iEntities >= WARNENTITIESCOUNT)
            {
                var sMsg = string.Format(
                    "GetLinkedEntities for {0} {1} will return {2} related entities",
                    this.Item.ItemType,
                    this.Item.ItemKey,
                    iEntities);

                if (DornenoGlobal.RunningInContainer())
                {
                    sMsg += System.Environment.NewLine + System.Environment.StackTrace;
                }

                Trace.WriteLine(sMsg, "WARNING");
            }
        }

        /// <summary>
        /// Gets all case document having links with the case which are also linked with a file i.e those documents are also displayed in xaml attached. This is done to achieve the BUG #50931 - Documenten en dossier stuk - koppeling beschikking verwerken. To achieve this oParameters is required to fetch those documents
        /// </summary>
        /// <param name="asRelItemKeys">All item keys which are received are seems like proper and valid</param>
        /// <param name="oParameters">Parameters to get Item Keys where only item filter condition is set which is filter condition to get all case documents with a file link.</param>
        /// <returns>All keys whose attachment coming to be a blob/file.</returns>
        private string[] GetAllLinkedFiles(string[] asRelItemKeys, GetRelItemKeysParameters oParameters)
        {
            // Adds the keys of BLOB items related to this item through DECISIONATTACHMENT to the
            // given keys, skipping duplicates. An empty result gives null, and a failure returns
            // the given keys unchanged. The shared parameters object keeps the IT_SEQUENCE order
            // set here.
            var lstItemKeys = new List<string>();

            if (asRelItemKeys != null && asRelItemKeys.Length > 0)
            {
                lstItemKeys = asRelItemKeys.ToList();
            }

            try
            {
                oParameters.OrderBy = "IT_SEQUENCE"; //No IT_SEQUENCE in blobs with null parent.
                string[] arItemKeys = Item.GetRelItemKeys("BLOB", "DECISIONATTACHMENT", true, oParameters);

                if (arItemKeys != null && arItemKeys.Length > 0)
                {
                    foreach (string sItemKey in arItemKeys)
                    {
                        if (!lstItemKeys.Contains(sItemKey))
                        {
                            lstItemKeys.Add(sItemKey);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return asRelItemKeys;
            }

            if (lstItemKeys.Count == 0)
            {
                return null;
            }

            return lstItemKeys.ToArray();
        }

        private void AddEntityByDataRow(List<Entity> lstResult, DataRow drItemDataRow, Type tEntityType, string sCollectionIdentifier, bool bRelEntityIsCaseDocument = false)
        {
            try
            {
                // Builds a fresh entity of the wanted class carrying only the row's ITEM_KEY, then
                // loads it through its own AppEntity with rights computation skipped and the bulk
                // flags set. Retrieve(DataRow) takes the system fields from the row and the mapped
                // properties from the item found by that key. The entity is added only when the
                // system may view it and it belongs to the requested collection (ignoring case) or
                // is a BLOB.
                Entity oEntity = GetEntityObjectByEntityType(tEntityType);
                oEntity.Identifier = string.Empty;
                oEntity.CollectionIdentifier = sCollectionIdentifier;
                oEntity.DornenoUniqueID = DornenoGlobal.ConvertNullAndTrim(drItemDataRow["ITEM_KEY"]);

                var oEntityToRetrieve = GetAppEntityFromEntity(Application, oEntity, ConnectSystem);
                oEntityToRetrieve.SkipRightsCheck = true;
                oEntityToRetrieve.ReuseCaseEntity = ReuseCaseEntity;
                oEntityToRetrieve.MultipleEntitiesInvolved = true; //In case of many entities we don't want to do all not needed thing..

                oEntity = oEntityToRetrieve.Retrieve(drItemDataRow);

                // assign parent case only in case of - multiple request & first time of loop (bug 39516)
                if (bRelEntityIsCaseDocument && oEntity != null)
                {
                    // The first case document's Case is kept in m_oParentCase. Later documents,
                    // with ReuseCaseEntity set, receive that same Case object.
                    if (!ReuseCaseEntity && (m_oParentCase == null))
                    {
                        m_oParentCase = ((CaseDocument)oEntity).Case;
                    }

                    if (ReuseCaseEntity && (m_oParentCase != null))
                    {
                        ((CaseDocument)oEntity).Case = m_oParentCase;
                    }
                }

                if (oEntity != null && oEntityToRetrieve != null)
                {
                    if (
                        string.Compare(oEntity.CollectionIdentifier, sCollectionIdentifier, true) == 0 ||
                        string.Compare(oEntityToRetrieve.Mapping.GaltaNiaType, "BLOB", true) == 0)  //See overwritten prop
                    {
                        if (oEntityToRetrieve.SystemMayView)
                        {
                            lstResult.Add(oEntity);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Like AddEntityByDataRow, but loads by key; for a key of the form key|rest, only the part
        /// before the first bar is used. A File gets this entity's class name and collection as its
        /// parent data and an empty collection identifier. This entity is also passed to AppFile as
        /// its parent. Deleted items are not returned, and the same collection and view checks
        /// apply.
        /// </summary>
        private void AddEntityByKey(List<Entity> lstResult, string sGaltaNiaKey, Type tEntityType, string sCollectionIdentifier)
        {
            try
            {
                Entity oEntity = this.GetEntityObjectByEntityType(tEntityType);
                oEntity.Identifier = string.Empty;

                bool bIsFile = string.Compare(tEntityType.Name, "FILE", true) == 0;
                if (bIsFile)
                {
                    var oFile = oEntity as File;
                    if (oFile != null)
                    {
                        oFile.ParentEntityType = this.Entity.GetType().Name;
                        oFile.ParentCollectionIdentifier = this.Entity.CollectionIdentifier;
                    }

                    oEntity = oFile;
                    oEntity.CollectionIdentifier = string.Empty;
                }
                else
                {
                    oEntity.CollectionIdentifier = sCollectionIdentifier;
                }

                if (sGaltaNiaKey.Contains("|"))
                {
                    oEntity.DornenoUniqueID = sGaltaNiaKey.Substring(0, sGaltaNiaKey.IndexOf("|"));
                }
                else
                {
                    oEntity.DornenoUniqueID = sGaltaNiaKey;
                }

                Entity oParentEntity = null;

                if (bIsFile)
                {
                    oParentEntity = this.Entity;
                }

                AppEntity oAppEntity = GetAppEntityFromEntity(Application, oEntity, ConnectSystem, oParentEntity);
                oAppEntity.MultipleEntitiesInvolved = true;
                oAppEntity.SkipRightsCheck = true;
                oEntity = oAppEntity.Retrieve();

                if (oEntity != null && oAppEntity != null)
                {
                    if (string.Compare(oEntity.CollectionIdentifier, sCollectionIdentifier, true) == 0 ||
                        string.Compare(oAppEntity.Mapping.GaltaNiaType, "BLOB", true) == 0)  //See overwritten prop.
                    {
                        if (oAppEntity.SystemMayView)
                        {
                            lstResult.Add(oEntity);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Gets the entity object by type of the entity key.
        /// </summary>
        /// <param name="sEntityType">Type of the s entity key.</param>
        /// <returns></returns>
        private Entity GetEntityObjectByEntityType(string sEntityType)
        {
            Entity entity = null;

            try
            {
                // Resolves the CLR class registered for the entity type name and creates an
                // instance. Failures are traced and give null.
                VelviVia.Mapping.EntityType connectEntityType = new VelviVia.Mapping.EntityType(this.Application, sEntityType);
                if (connectEntityType != null)
                {
                    entity = GetEntityObjectByEntityType(connectEntityType.Entity);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return entity;
        }

        /// <summary>
        /// Gets the entity object by type of the entity key.
        /// </summary>
        /// <param name="tEntityType">Type of the t entity key.</param>
        /// <returns></returns>
        private Entity GetEntityObjectByEntityType(Type tEntityType)
        {
            Entity entity = null;
            try
            {
                if (tEntityType != null)
                {
                    // Needs a public parameterless constructor; otherwise the failure is traced
                    // and null is returned.
                    entity = (Entity)Activator.CreateInstance(tEntityType);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return entity;
        }

        /// <summary>
        /// Looks up the item key and item type of the entity in the container.
        /// </summary>
        /// <param name="dic">The container.</param>
        /// <param name="sIdentifierField">The identifier field.</param>
        /// <param name="sIdentifierValue">The identifier value.</param>
        /// <param name="sItemKey">The found item key.</param>
        /// <param name="sItemType">The found item type.</param>
        private void SetItemKeyAndType(Dorneno.GaltaNia.IGaltaNiaContainer dic, string sIdentifierField, string sIdentifierValue, ref string sItemKey, ref string sItemType)
        {
            // Finds the key and type of the item in container dic whose sIdentifierField equals
            // sIdentifierValue. A value that does not fit the field type skips the search, and an
            // empty value only sets the type, which means a new item. The search uses SQL across a
            // hierarchical DOCUMENT or CDECISION root book, an ITEMREL join for book data under
            // ZtcRootBookKey, or the container's own SetItemFromParent. If nothing is found it
            // tries the Identifier as an item key, then the external identifier, then falls back
            // to the mapping's type.
            if (this.ValidateFieldData(sIdentifierField, sIdentifierValue))
            {
                if (string.IsNullOrWhiteSpace(sIdentifierValue))
                {
                    sItemType = this.Mapping.GaltaNiaType;
                    return;
                }

                dic.Filter.ConnectIdentityFilter = true;
                // Equality filter; for example, value 42 becomes the filter text "=42".
                dic.Filter.AddFilter(sIdentifierField, "=" + sIdentifierValue);
                if (string.Compare(sIdentifierField, "ITEM_KEY", true) == 0)
                {
                    // Marking an ITEM_KEY filter sends the search to SetItemFromParent, because
                    // both SQL routes require this flag to be unset.
                    dic.Filter.IsSpecialItemKeyFilter = true;
                }

                if (!dic.Filter.IsSpecialItemKeyFilter && dic.IsHierarchicalBook &&
                    "|DOCUMENT|CDECISION|".IndexOf("|" + dic.ItemType2 + "|") >= 0 &&
                    dic.HierarchicalRootBookKey == dic.ItemKey &&
                    !dic.Filter.UseExternalSearchEngine)
                {
                    string sSql = string.Empty;
                    if (m_App.DataConn.DbType == Dorneno.DornenoApp.Db.DbProvider.Oracle)
                    {
                        // The Oracle variant joins ITEMREL, while the other uses a subquery whose
                        // UNION adds the root key itself. Both exclude deleted and archived items
                        // and order by ITEM_KEY.
                        sSql = string.Format(
                            "SELECT DISTINCT ITEM_KEY, IT_PARENT_KEY, {0} FROM ITEM INNER JOIN ITEMREL ON IT_PARENT_KEY = CHILD_KEY AND PARENT_TYPE = 'CONTAINER' WHERE {1} AND ITEMTYPE_KEY = {3} AND ITEM_DELETED IS NULL AND (ARCHIVED IS NULL OR ARCHIVED = '0' OR ARCHIVED = 'N') AND(PARENT_KEY = {2} OR It_parent_key = {2}) AND ITEMREL_DELETED IS NULL AND RELTYPE_KEY IN('FOLDEXCLDOCBOOK', 'FILEOFFILE') ORDER BY ITEM_KEY",
                            sIdentifierField,
                            dic.Filter.FilterSql,
                            m_App.DataConn.SqlEncode(dic.ItemKey),
                            m_App.DataConn.SqlEncode(dic.ItemType2));
                    }
                    else
                    {
                        sSql = string.Format(
                            "SELECT ITEM_KEY, IT_PARENT_KEY, {0} FROM ITEM WHERE {1} AND ITEMTYPE_KEY={4} AND ITEM_DELETED IS NULL AND (ARCHIVED IS NULL OR ARCHIVED = '0' OR ARCHIVED = 'N') AND IT_PARENT_KEY IN (SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = {2} AND CHILD_TYPE = 'CONTAINER' AND ITEMREL_DELETED IS NULL UNION SELECT {2} {3}) ORDER BY ITEM_KEY",
                            sIdentifierField,
                            dic.Filter.FilterSql,
                            m_App.DataConn.SqlEncode(dic.ItemKey),
                            m_App.DataConn.DbType == Dorneno.DornenoApp.Db.DbProvider.Oracle ? "FROM DUAL" : "",
                            m_App.DataConn.SqlEncode(dic.ItemType2));
                    }

                    string sIndexHint = m_App.DataConn.FindBestIndexHint(dic.Filter.FilterSql, string.Empty, Dorneno.DornenoApp.Db.Index.Default);
                    if (string.IsNullOrEmpty(sIndexHint))
                    {
                        // ITEM_IDX7 is used when FindBestIndexHint proposes no hint.
                        sIndexHint = "ITEM_IDX7";
                    }

                    sSql = Application.DataConn.AddIndexHint(sSql, sIndexHint);
                    DataSet dsItems = new DataSet();
                    m_App.DataConn.SqlQuery(sSql, dsItems, "ITEM");
                    if (dsItems != null && dsItems.Tables.Count > 0 && dsItems.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < dsItems.Tables[0].Rows.Count; i++)
                        {
                            DataRow drItem = dsItems.Tables[0].Rows[i];
                            string sParentKey = DornenoGlobal.ConvertNullAndTrim(drItem["IT_PARENT_KEY"]);
                            // The first row, in ITEM_KEY order, whose parent is a valid place in
                            // the hierarchy wins.
                            if (m_App.Item.IsPossibleHierarchicalBookKey(dic.ItemKey, sParentKey))
                            {
                                sItemKey = DornenoGlobal.ConvertNullAndTrim(drItem["ITEM_KEY"]);
                                sItemType = dic.ItemType2;
                                break;
                            }
                        }
                    }
                }
                else if (!dic.Filter.IsSpecialItemKeyFilter &&
                    string.Compare(dic.HierarchicalRootBookKeyOfMetaData, m_App.Config.ZtcRootBookKey, true) == 0 &&
                    string.Compare("BOOKDATA", dic.ItemType2) == 0 &&
                    string.Compare("CONTAINER", dic.ItemType) == 0)
                {
                    this.WriteMessage("SetItemKeyAndType", "Started fetching caseType metadata information with ITEMREL join", "BOOKDATA", "Info");
                    // With deleted items allowed, the deleted conditions on both ITEMREL and ITEM
                    // are left out. Only the first row is used.
                    string sSql = string.Format(
                        "SELECT ITEM_KEY, ITEMTYPE_KEY FROM ITEMREL, ITEM WHERE PARENT_KEY = {0} AND CHILD_TYPE = 'BOOKDATA'" +
                        (m_bAllowDeletedItem ? string.Empty : " AND ITEMREL_DELETED IS NULL") +
                        " AND ITEM_KEY = CHILD_KEY AND ITEMTYPE_KEY='BOOKDATA'" +
                        (m_bAllowDeletedItem ? string.Empty : " AND ITEM_DELETED IS NULL") +
                        " AND {1} ORDER BY ITEM_KEY",
                        m_App.DataConn.SqlEncode(dic.ItemKey),
                        dic.Filter.FilterSql);
                    DataSet dsBookData = new DataSet();
                    m_App.DataConn.SqlQuery(sSql, dsBookData, "ITEM");
                    if (dsBookData != null && dsBookData.Tables.Count > 0 && dsBookData.Tables[0].Rows.Count > 0)
                    {
                        DataRow drBookData = dsBookData.Tables[0].Rows[0];
                        sItemKey = DornenoGlobal.ConvertNullAndTrim(drBookData["ITEM_KEY"]);
                        sItemType = DornenoGlobal.ConvertNullAndTrim(drBookData["ITEMTYPE_KEY"]);
                    }

                    this.WriteMessage("SetItemKeyAndType", "Ended fetching caseType metadata information with ITEMREL join", "BOOKDATA", "Info");
                }
                else
                {
                    dic.SetItemFromParent(
                        dic.ItemType2,
                        dic.RelType,
                        m_bAllowDeletedItem ? Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords.Both : Dorneno.GaltaNia.GaltaNia.ItemIncludeDeletedRecords.NotDeleted);
                    if (dic.ItemDataSet != null && dic.ItemDataSet.Tables.Count > 0 && dic.ItemDataSet.Tables[0].Rows.Count > 0)
                    {
                        sItemKey = DornenoGlobal.ConvertNullAndTrim(dic.ItemDataSet.Tables[0].Rows[0]["ITEM_KEY"]);
                        sItemType = DornenoGlobal.ConvertNullAndTrim(dic.ItemDataSet.Tables[0].Rows[0]["ITEMTYPE_KEY"]);
                    }
                }
            }

            if (string.IsNullOrEmpty(sItemKey))
            {
                if (!string.IsNullOrEmpty(this.Entity.Identifier) && Application.Item.ItemExists(this.Entity.Identifier, dic.ItemKey, false))
                {
                    // Retries with the Identifier as an ITEM_KEY value, and the guard keeps that
                    // nested call out of this branch. The nested call takes the SetItemFromParent
                    // route, which fills the dic.ItemDataSet read next. Identifier is then
                    // replaced by the item's real identifier value.
                    if (sIdentifierField != "ITEM_KEY" || this.Entity.Identifier != sIdentifierValue)
                    {
                        dic.Filter.ClearFilter();
                        this.SetItemKeyAndType(dic, "ITEM_KEY", this.Entity.Identifier, ref sItemKey, ref sItemType);
                        if (dic.ItemDataSet.Tables[0].Columns.Contains(this.Mapping.IdentifierField))
                        {
                            this.Entity.Identifier = DornenoGlobal.ConvertNullAndTrim(dic.ItemDataSet.Tables[0].Rows[0][this.Mapping.IdentifierField]);
                            return;
                        }

                        this.Entity.Identifier = m_App.Item.QueryField(this.Mapping.IdentifierField, sItemKey, true);
                        return;
                    }
                }

                if (!string.IsNullOrEmpty(sIdentifierValue) && !string.IsNullOrEmpty(this.Mapping.ExternalIdType))
                {
                    // Looks up by external identifier in the mapping's book. A hit stores the
                    // loaded item in m_Item and returns its key.
                    this.m_Item = Application.Item.GetItemByExternalIdentifier(this.Mapping.ExternalIdType, sIdentifierValue, string.Empty, this.Mapping.DornenoBookKey);
                    if (this.m_Item != null && this.m_Item.ItemDataRow != null)
                    {
                        sItemKey = DornenoGlobal.ConvertNullAndTrim(this.m_Item.ItemDataRow["ITEM_KEY"]);
                        return;
                    }

                    sItemType = this.Mapping.GaltaNiaType;
                    return;
                }

                // An empty identifier with no type found leaves the mapping's type, which means a
                // new item.
                if (string.IsNullOrEmpty(sIdentifierValue) && string.IsNullOrEmpty(sItemType))
                {
                    sItemType = this.Mapping.GaltaNiaType;
                }
            }
        }

        /// <summary>
        /// Gets the keys of all visible workflow link instances of the item.
        /// </summary>
        /// <param name="itRoot">The item.</param>
        /// <returns>The keys, separated by '|'.</returns>
        private string GetAllWFLinkInstanceKeys(Dorneno.GaltaNia.IGaltaNia itRoot)
        {
            string sKeys = string.Empty;
            try
            {
                DataSet dsInstances = new DataSet();
                // Collects the keys of all visible workflow link instances of the item through the
                // returned table's DataSet. No rows, or a failure, give an empty string.
                DataTable dtInstances = m_App.WorkFlow.GetAllVisibleWorkflowLinkInstancesFromItem(itRoot.ItemKey);
                if (dtInstances != null)
                {
                    dsInstances = dtInstances.DataSet;
                }

                if (dsInstances != null && dsInstances.Tables.Count > 0 && dsInstances.Tables[0].Rows.Count > 0)
                {
                    sKeys += DornenoGlobal.GetStringFromDataSet(dsInstances, "ITEM_KEY");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sKeys;
        }

        /// <summary>
        /// Sets the item key and item type from the book of the mapping.
        /// </summary>
        /// <param name="sItemKey">The item key.</param>
        /// <param name="sItemType">The item type.</param>
        private void SetItem(ref string sItemKey, ref string sItemType)
        {
            // Searches the mapping's book for the entity's Identifier. When the book cannot be
            // loaded, both references stay as they were.
            var oContainer = (Dorneno.GaltaNia.IGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(this.Mapping.DornenoBookKey, Application, "CONTAINER");
            if (oContainer != null)
            {
                this.SetItemKeyAndType(oContainer, this.Mapping.IdentifierField, this.Entity.Identifier, ref sItemKey, ref sItemType);
            }
        }
        #endregion

        #region Private Constants
        /// <summary>
        /// Holds two macro names joined by a bar, passed whole to GetMacroField when looking for
        /// the last-changed-by field.
        /// </summary>
        private const string LASTCHANGEDBYMACRO = "LASTCHANGEDBY()|LASTCHANGEBY()";
        #endregion Private Constants

        #region Private Variables
        private Dorneno.DornenoApp.App m_App;
        private VelviVia.Mapping.EntityDefinition m_EntityMapping; //Contains the mapping in the connect domain.
        private Entity m_Entity; //Contains the entity data
        private Dorneno.GaltaNia.IGaltaNia m_Item; //Contains the GaltaNia in the Dorneno domain.
        private bool m_bAllowDeletedItem;
        private bool m_bSkipRightsCheck;
        private VelviVia.Mapping.ConnectSystem m_oConnectSystem;
        /// <summary>
        /// The Case captured from the first case document in a listing, reused for later documents
        /// while ReuseCaseEntity is set. It is never cleared, so it carries over to later listings
        /// on the same instance.
        /// </summary>
        private Case m_oParentCase;
        #endregion

        #region Error Codes


        /// <summary>
        /// Static, so one value is shared by every instance and thread.
        /// </summary>
        public static Exception UncaughtException
        {
            get
            {
                return _uncaughtException;
            }

            set
            {
                _uncaughtException = value;
            }
        }
        /// <summary>
        /// Public static field, shared process-wide in the same way as UncaughtException.
        /// </summary>
        public static Thread UncaughtExceptionThread;
        private static Exception _uncaughtException;

        #region Item Rights
        /// <summary>
        /// Possible access rights on item.
        /// </summary>
        public enum ItemRights
        {
            /// <summary>
            /// Specifies if an item can be only viewed.
            /// </summary>
            MayView,

            /// <summary>
            /// Specifies if item can be added
            /// </summary>
            MayAdd,

            /// <summary>
            /// Specifies if an item can be edited.
            /// </summary>
            MayEdit,

            /// <summary>
            /// Specifies if item can be deleted.
            /// </summary>
            MayDelete
        }
        #endregion
        #endregion
    }
}
