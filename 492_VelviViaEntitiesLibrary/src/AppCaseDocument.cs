using System;
using System.Collections.Generic;

using VelviVia.Entities.Library;
using VelviVia.Entities;
using Exceptions = VelviVia.Exceptions;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using GaltaNia = Dorneno.GaltaNia;
using VelviVia.Mapping;

namespace VelviVia.Entities.Library
{
    /// <summary>
    /// Import-layer wrapper for a CaseDocument entity. It validates the parent Case, resolves the
    /// exclusive document book, and links the document to its Case. Retrieved entities are cached
    /// per import run.
    /// </summary>
    public class AppCaseDocument : AppEntity
    {
        /// <summary>
        /// CaseDocument entity instance.
        /// </summary>
        private CaseDocument m_CaseDocumentEntity;


        /// <summary>
        /// Baseclass -> EntityDefinition -> Mapping configuration
        /// </summary>
        private Mapping.EntityDefinition m_oEntityDefinition;

        /// <summary>
        /// Is the value of CaseDocumentEntity.Case valid? When invalid, throws Missing/Invalid Case error.
        /// </summary>
        private bool m_bCaseIsValid;

        /// <summary>
        /// Is CaseDocument to be created New?
        /// </summary>
        private bool m_bNewCaseDocument;

        #region "...Constructors..."
        /// <summary>
        /// Constructor
        /// </summary>
        public AppCaseDocument(Dorneno.DornenoApp.App oApp)
            : base(oApp)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AppCaseDocument(Dorneno.DornenoApp.App oApp, Entity oEntity)
            : base(oApp, oEntity)
        {
        }
        #endregion

        #region "...Properties..."

        /// <summary>
        /// CaseDocument entity object.
        /// </summary>
        private CaseDocument CaseDocumentEntity
        {
            get
            {
                if (m_CaseDocumentEntity == null)
                {
                    // The entity is cast only when the backing field is null. After a Retrieve or
                    // a cache hit, the retrieved object is used instead.
                    m_CaseDocumentEntity = (CaseDocument)this.Entity;
                }
                return m_CaseDocumentEntity;
            }
            set
            {
                m_CaseDocumentEntity = value;
            }
        }

        /// <summary>
        /// Returns this entity's mapping configuration.
        /// </summary>
        public override Mapping.EntityDefinition Mapping
        {
            get
            {
                if (m_oEntityDefinition == null)
                {
                    // The field must be assigned before book resolution, because
                    // SetBookKeyAndTypeForExclusiveDocBooks reads and writes m_oEntityDefinition
                    // directly.
                    m_oEntityDefinition = base.Mapping;
                    // This runs once per instance, so the resolved book key and item type are
                    // fixed from then on.
                    SetBookKeyAndTypeForExclusiveDocBooks();// If ExclusiveDocBooks are configured in DornenoBookKey, get the actual GaltaNiakey and the associated GaltaNiaType from DornenoRepository.
                }
                return m_oEntityDefinition;
            }
        }

        #endregion

        #region "...Methods..."


        /// <summary>
        /// Inserts an entity in Connect Database and the related Dorneno Document in the Dorneno Document Repository.
        /// </summary>
        /// <returns>instance of Entity (after inserting) or Null</returns>        
        public override Entity Insert()
        {
            Entity oRetEntity = null;
            try
            {
                // An invalid Case makes Insert return null without throwing, unless ValidateCase
                // itself throws a collection mismatch error.
                if (ValidateCase())
                {
                    // These flags let the following Update skip re-validation and copy the link
                    // fields that only a new document gets.
                    m_bCaseIsValid = true;
                    m_bNewCaseDocument = true;
                    // Both flags are set before base.Insert. If the insert fails, they stay true
                    // for this instance.
                    oRetEntity = base.Insert();
                }
            }
            catch (Exceptions.BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return oRetEntity;
        }

        /// <summary>
        /// Updates an entity in Connect Database and the related Dorneno Document in the Dorneno Document Repositor.
        /// </summary>
        /// <returns>
        /// Instance of Entity (after updating).
        /// </returns>
        public override Entity Update()
        {
            Entity oRetEntity = null;
            // This becomes false when the exclusive-document path has already linked the Case, so
            // the generic LinkCase is skipped.
            bool bLinkUnlinkParentCridentlijst = true;
            try
            {
                // Validation is skipped after a successful Insert on the same instance. Otherwise
                // a missing or invalid Case throws CaseNotFound before anything is written.
                if (!m_bCaseIsValid && !ValidateCase())
                {
                    throw new Exceptions.BussinessException(Exceptions.BussinessExceptionType.CaseNotFound, this.Application.User.Language);
                }

                //Move the Item based on meta-data values
                if (this.Item != null && String.Compare(DornenoGlobal.ConvertNullAndTrim(this.Item.ContainerItemKey), this.Mapping.DornenoBookKey, true) != 0)
                {
                    bool isSuccess = false;
                    // The item is moved into the resolved book before base.Update. The move's
                    // success flag is not checked.
                    this.Item.MoveItem(this.Mapping.DornenoBookKey, "CONTAINER", "DOCUMENT", ref isSuccess);
                }

                // Copy #E fields from parent folder to the created document.

                if(m_bNewCaseDocument && this.Item != null && this.CaseDocumentEntity !=null && this.CaseDocumentEntity.Case != null)
                {
                    // Fields are copied from the Case folder only for documents created by this
                    // instance, and this happens before base.Update.
                    this.Item.CopyLinkFields(this.CaseDocumentEntity.Case.DornenoUniqueID);
                }
                if (String.Compare(this.Mapping.GaltaNiaType, "DOCUMENT", true) == 0) // TYPE: Document
                {
                    // The expiring cache is used here, whereas GetLinkedCase reads the item
                    // directly by key.
                    IGaltaNiaDocument decDocument = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(this.Item.ItemKey, this.Application, "DOCUMENT") as IGaltaNiaDocument;
                    if (decDocument != null && decDocument.IsExclusiveDocumentItem)
                    {
                        // This relink happens before base.Update, so it runs even if the update
                        // fails afterwards.
                        LinkUnlinkExclusiveDocWithParentCase(decDocument.ExclusiveParentFolderItem);
                        bLinkUnlinkParentCridentlijst = false;
                    }
                }
                
                oRetEntity = base.Update();
                if (oRetEntity != null && bLinkUnlinkParentCridentlijst)
                {
                    // This fallback link is added only after a successful update of a
                    // non-exclusive document.
                    LinkCase();
                }
            }
            catch (Exceptions.BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return oRetEntity;
        }


        /// <summary>
        /// Gets the Entity instance from the system
        /// </summary>
        /// <param name="bAllowDeleted"></param>
        /// <returns></returns>
        public override Entity Retrieve(bool bAllowDeleted)
        {
            try
            {
                CaseDocument oEntity = null;

                // Quick check for the CaseDocument entity cache. This reduces the processing
                // time significantly as the base.Retrieve(...) is a time consuming call. Only
                // already retrieved entities are returned from the cache so no problems are expected
                // with this. The actual objects are stored in the expiring cache (which is released
                // at the end of each import config) using the following cache keys:
                // 1. CollectionIdentifier|Identifier
                // 2. CollectionIdentifier|DornenoUniqueID

                if (!String.IsNullOrEmpty(this.Entity.CollectionIdentifier))
                {
                    // The Identifier key is tried first, then the DornenoUniqueID key. Both need a
                    // non-empty CollectionIdentifier.
                    if (!String.IsNullOrEmpty(this.Entity.Identifier))
                    {
                        // Example key: collection "DOCS" with identifier "42" gives "DOCS|42".
                        oEntity = this.Application.Cache.ExpiringCache.Get(this.Entity.CollectionIdentifier + "|" + this.Entity.Identifier) as CaseDocument;
                    }

                    if (oEntity == null && !String.IsNullOrEmpty(this.Entity.DornenoUniqueID))
                    {
                        oEntity = this.Application.Cache.ExpiringCache.Get(this.Entity.CollectionIdentifier + "|" + this.Entity.DornenoUniqueID) as CaseDocument;
                    }
                }

                if (oEntity != null)
                {
                    // A cache hit skips GetLinkedCase, so the Case stored on the cached object is
                    // reused as-is.
                    CaseDocumentEntity = oEntity;
                }
                else
                {
                    // Nothing on the shown path writes to the expiring cache. The cache only
                    // returns entries stored elsewhere.
                    CaseDocumentEntity = (CaseDocument)base.Retrieve(bAllowDeleted);
                    if (CaseDocumentEntity != null)
                    {
                        CaseDocumentEntity.Case = GetLinkedCase();
                    }
                }
            }
            catch (Exceptions.BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return CaseDocumentEntity;
        }

        /// <summary>
        /// Creates the link between imported CaseDocument and the Case.
        /// If it is exclusive document then it is being linked to both 
        /// Case and Exclusive Document Folder
        /// </summary>
        private void LinkUnlinkExclusiveDocWithParentCase(IGaltaNiaFolder fold)
        {
            try
            {
                bool needsCaseLink = true;
                if (fold != null)
                {
                    needsCaseLink = false;
                    // This assumes Case is non-null. Update validates the Case before reaching
                    // this point.
                    if (String.Compare(fold.ItemKey, this.CaseDocumentEntity.Case.DornenoUniqueID, true) != 0)
                    {
                        //Firstly unlink from other exclusive folder.
                        this.Item.UnlinkItemByKey(fold.ItemKey, "FOLDERDOC1", true);
                        // A document already in this Case's folder is left alone, and no
                        // recalculation happens.
                        needsCaseLink = true;
                    }
                }
                
                if (needsCaseLink)
                {
                    // Linking with FOLDERDOC1 makes the Case folder the exclusive parent, since
                    // any other exclusive folder has just been unlinked.
                    this.Item.LinkItemByKey(this.CaseDocumentEntity.Case.DornenoUniqueID, "FOLDERDOC1", true);

                    //Force calculation of math macros after linking the document.
                    this.Item.DisableUpdateLinkedMathMacros = false;
                    this.Item.RecalcAndCommitMathMacros();
                }
            }
            catch (Exceptions.BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Creates the link between imported CaseDocument and the Case.
        /// </summary>
        private void LinkCase()
        {
            try
            {
                // This searches the Up, Down and NonHierarchical relations for CASE entities and
                // returns null when there are none.
                Entity[] oColEntities = GetLinkedEntities();
                bool needsCaseLink = true;
                if (oColEntities != null && oColEntities.Length > 0)
                {
                    foreach (Entity entity in oColEntities)
                    {
                        // The match is done on DornenoUniqueID, ignoring case, so an existing link
                        // to the same Case is never duplicated.
                        if (String.Compare(entity.DornenoUniqueID, this.CaseDocumentEntity.Case.DornenoUniqueID, true) == 0)
                        {
                            needsCaseLink = false;
                            break;
                        }
                    }
                }
                if (needsCaseLink)
                {
                    this.LinkEntity(this.CaseDocumentEntity.Case);
                }
            }
            catch (Exceptions.BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Sets m_oEntityDefinition.DornenoBookKey and m_oEntityDefinition.GaltaNiaType from the ExclusiveDocument book settings in DornenoBookKey.
        /// </summary>
        private void SetBookKeyAndTypeForExclusiveDocBooks()
        {
            try
            {
                String sGaltaNiaType = DornenoGlobal.ConvertNullAndTrim(m_oEntityDefinition.GaltaNiaType);
                String sDornenoBookKey = DornenoGlobal.ConvertNullAndTrim(m_oEntityDefinition.DornenoBookKey);

                // Resolution only applies to a FOLDER-type mapping with a non-empty book key.
                // Other mappings keep their configured values.
                if (sDornenoBookKey.Length > 0 && String.Compare(sGaltaNiaType, "FOLDER", true) == 0)
                {
                    IGaltaNiaContainer diContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDornenoBookKey, this.Application, "CONTAINER") as IGaltaNiaContainer;
                    // The container must define exclusive document books. Otherwise the item type
                    // stays FOLDER and the exclusive path in Update is skipped.
                    if (diContainer != null && diContainer.ExclusiveDocumentBooks != null && diContainer.ExclusiveDocumentBooks.Count > 0)
                    {
                        if (diContainer.IsHierarchicalBook)
                        {
                            List<FieldMapping> lsFieldMapping = this.m_oEntityDefinition.FieldMappings;
                            String sSubExclDocuBookName = String.Empty;//ExclusiveDocument book name
                            if (lsFieldMapping != null && lsFieldMapping.Count > 0)
                            {
                                foreach (FieldMapping fMapping in lsFieldMapping)
                                {
                                    // Only the first BOOKNAME mapping is used, read from either an
                                    // extended property or an entity property via reflection.
                                    if (String.Compare(fMapping.DornenoField, "BOOKNAME", true) == 0)//ExclusiveDocument name
                                    {
                                        if (fMapping.ExtendedProperty)
                                        {
                                            sSubExclDocuBookName = DornenoGlobal.ConvertNullAndTrim(GetExtendedPropertyValueFromCollection(fMapping.EntityProperty));
                                            break;
                                        }
                                        else
                                        {
                                            // If EntityProperty names no public property,
                                            // GetProperty returns null and the call throws. The
                                            // exception is traced and the mapping stays
                                            // unresolved.
                                            sSubExclDocuBookName = DornenoGlobal.ConvertNullAndTrim(this.CaseDocumentEntity.GetType().GetProperty(fMapping.EntityProperty).GetValue(CaseDocumentEntity, null));
                                            break;
                                        }
                                    }
                                }
                            }
                            SetBookKeyAndItemTypeByFolderHierarchy(diContainer.RootExclusiveDocumentBook, sSubExclDocuBookName);
                        }
                        else
                        {
                            SetBookKeyAndItemTypeForRootFolder(diContainer.RootExclusiveDocumentBook);
                        }
                    }
                }
            }
            catch (Exceptions.BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// The documents are saved in a ExclusiveDocumentBook, which is in turn relative to a Case.
        /// This method sets BookKey and ItemType of the CaseDocument to Root ExclusiveDocumentBook,
        /// which is relative to the Case. If the ExclusiveDocumentBook is not successfully configured, 
        /// Import tries to Look-up Root ExclusiveDocumentBook Key itself based on the existing Case.
        /// </summary>
        /// <param name="diRootExclusiveDocumentBook">
        /// The Root ExclusiveDocumentBook, which is relative to the Case.
        /// </param>
        private void SetBookKeyAndItemTypeForRootFolder(IGaltaNiaContainer diRootExclusiveDocumentBook)
        {
            try
            {
                // When the root book is null, the configured key is kept, but the item type still
                // becomes DOCUMENT.
                if (diRootExclusiveDocumentBook != null)
                {
                    m_oEntityDefinition.DornenoBookKey = DornenoGlobal.ConvertNullAndTrim(diRootExclusiveDocumentBook.ItemKey);
                }
                m_oEntityDefinition.GaltaNiaType = "DOCUMENT";
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// The documents are saved in ExclusiveDocumentBooks, which are relative to Case.
        /// This method sets BookKey and ItemType to appropiate Subbooks according to
        /// hierarchial path configured in ExclusiveDocumentBooks.
        /// </summary>
        /// <param name="diRootExclusiveDocumentBook">
        /// Root ExclusiveDocumentBook of the Case
        /// </param>
        /// <param name="sSubExclusiveDocumentBookName">
        /// Configured hierarchial path value in DornenoBookKey, which points
        /// to a appropriate subbook inside Root ExclusiveDocumentBook.
        /// </param>
        private void SetBookKeyAndItemTypeByFolderHierarchy(IGaltaNiaContainer diRootExclusiveDocumentBook, string sSubExclusiveDocumentBookName)
        {
            try
            {
                bool bSetBookKekAndItemType = true;
                // ValidateCase can throw an invalid-collection business exception here. That
                // exception escapes through the first Mapping access.
                if (ValidateCase())
                {
                    string strParent = this.CaseDocumentEntity.Case.DornenoUniqueID;
                    // Books are searched under the Case's parent item, which is the container
                    // holding the Case folder.
                    String sCaseParentKey = this.Application.Item.GetItemParent(this.CaseDocumentEntity.Case.DornenoUniqueID);
                    if (sCaseParentKey != null && sCaseParentKey.Length > 0)
                    {
                        // The cache key combines the parent and the name. For example, parent "P1"
                        // and name "Letters" give "ExclDocBook_P1_Letters". The cache is
                        // in-memory, so it lasts beyond a single import config.
                        string sExclDocBookCacheKey = String.Format("ExclDocBookCache_{0}_{1}", sCaseParentKey, sSubExclusiveDocumentBookName);
                        string sExclDocBookKeyFromCache = this.Application.Cache.InMemoryCache[sExclDocBookCacheKey] as string;
                        if (String.IsNullOrEmpty(sExclDocBookKeyFromCache))
                        {
                            string sQueryString =
                                String.Format("SELECT CHILD_KEY FROM ITEMREL INNER JOIN ITEM ON CHILD_KEY = ITEM_KEY WHERE "
                                + "PARENT_KEY = {0} AND CHILD_TYPE = 'CONTAINER' AND RELTYPE_KEY = 'FOLDEXCLDOCBOOK' AND"
                                + " {1} = {2} AND ITEMREL_DELETED IS NULL",
                                this.Application.DataConn.SqlEncode(sCaseParentKey, true), this.Application.DataConn.UpperWhenNeeded("TEXT1"), this.Application.DataConn.SqlEncode(sSubExclusiveDocumentBookName.ToUpper()));//SHORT_TITLE

                            // Set "0" as default, if the query gave no results this avoids
                            // quering the database each time. This is interesting when a lot
                            // of documents come on at a time for which there is no folder present.
                            sExclDocBookKeyFromCache =
                                this.Application.DataConn.SqlFirstString(sQueryString, Index.ITEMREL_1);
                            if (String.IsNullOrEmpty(sExclDocBookKeyFromCache))
                            {
                                // A "0" entry records a miss. Later documents with the same parent
                                // and name fall back to the root book without querying, even if
                                // the book is created later.
                                this.Application.Cache.InMemoryCache[sExclDocBookCacheKey] = "0";
                            }
                            else
                            {
                                this.Application.Cache.InMemoryCache[sExclDocBookCacheKey] = sExclDocBookKeyFromCache;
                            }
                        }

                        // A cached "0" counts as not found.
                        if (!String.IsNullOrEmpty(sExclDocBookKeyFromCache) && String.Compare(sExclDocBookKeyFromCache, "0", true) != 0)
                        {
                            m_oEntityDefinition.DornenoBookKey = sExclDocBookKeyFromCache;
                            m_oEntityDefinition.GaltaNiaType = "DOCUMENT";
                            bSetBookKekAndItemType = false;
                        }
                    }
                }
                if (bSetBookKekAndItemType)
                {
                    // An invalid Case, no parent, or no matching book all fall back to the root
                    // exclusive book.
                    SetBookKeyAndItemTypeForRootFolder(diRootExclusiveDocumentBook);
                }
            }
            catch (Exceptions.BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Validates and updates Case Entity
        /// </summary>
        /// <returns>FALSE when Case is missing or invalid CollectionIdentifier, TRUE otherwise</returns>
        private bool ValidateCase()
        {
            bool bValid = true;
            try
            {
                Case oCase = this.CaseDocumentEntity.Case;
                if (oCase == null)
                {
                    bValid = false;
                }
                else
                {
                    // The Case's collection identifier is always checked, unlike in
                    // AppCaseDecision. A mismatch throws a configuration error instead of
                    // returning false.
                    string sMappedCollectionIdentifierForCase = this.GetMappedCollectionIdentifierByPropertyName("CASE");

                    // If case has collection identifier then make sure that it matches
                    // with CollectionIdentifier. We buildup the CaseDocument object by 
                    // consolidating the information from documents CollectionIdentifier,
                    // Case Identifier and Case collectionidentifier fields. If someone enters
                    // Docuemnt, case identifer and makes mistake in case collection, we 
                    // want to throw a proper error. Othewise it will be treated as actual 
                    // BussinessExceptionType.CaseNotFound, which is misleading.
                    if (String.Compare(oCase.CollectionIdentifier, sMappedCollectionIdentifierForCase, true) != 0)
                    {
                        // This assignment has no effect, because the throw on the next line ends
                        // validation.
                        bValid = false;

                        string exceptionDetails = string.Format("Invalid CaseDocument CollectionIdentifier [{0}], expected [{1}]", oCase.CollectionIdentifier, sMappedCollectionIdentifierForCase);
                        throw new Exceptions.BussinessException(Exceptions.BussinessExceptionType.EntityConfigurationInvalidCollectionIdentifierMapping, this.Application.User.Language, exceptionDetails);
                    }

                    // If the c_case entity is not uniquely identified by DornenoKey,
                    // then try a lookup and set the correct cases DornenoKey
                    if (string.IsNullOrEmpty(oCase.DornenoUniqueID))
                    {
                        if (oCase.Identifier.Length > 0)
                        {
                            //Since CaseDocument Entity don't have facility to retrieve
                            //1. Retrieve the Case associated on runtime.
                            //2. Fill the Case property of CaseDocument.
                            AppEntity oAppEntity = AppEntity.GetAppEntityFromEntity(this.Application, oCase, this.ConnectSystem);
                            // A failed lookup leaves Case null, so later reads see no Case. Update
                            // then throws CaseNotFound.
                            CaseDocumentEntity.Case = (Case)oAppEntity.Retrieve();

                            if (CaseDocumentEntity.Case == null)
                            {
                                bValid = false;
                            }
                        }
                        else
                        {
                            bValid = false;
                        }
                    }
                }
            }
            catch (Exceptions.BussinessException bex)
            {
                throw bex;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                bValid = false;
            }
            return bValid;
        }

        /// <summary>
        /// Gets the parent case.
        /// </summary>
        /// <returns></returns>
        private Case GetLinkedCase()
        {
            Case oCase = null;
            try
            {
                bool bDefaultCase = true;
                //Check Item is of ItemType Document 
                if (String.Compare(this.Mapping.GaltaNiaType, "DOCUMENT", true) == 0)
                {
                    IGaltaNiaDocument decDocument = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(this.Item.ItemKey, this.Application, "DOCUMENT") as IGaltaNiaDocument;
                    if (decDocument != null)
                    {
                        if (this.AllowDeletedItem && decDocument.IsDeleted)
                        {
                            decDocument.AllowDeleted = true;
                        }
                        
                        // Only exclusive documents derive their Case from the exclusive parent
                        // folder. All others fall back to GetCase.
                        if (decDocument.IsExclusiveDocumentItem) //Check Document is Exclusive type
                        {
                            IGaltaNiaFolder exlFolder = decDocument.ExclusiveParentFolderItem;
                            if (exlFolder != null)
                            {
                                // Validate parent appliesto field.
                                // Import can't create a document in not allowed parent folder.
                                if (CheckItemAppliesTo(exlFolder))
                                {
                                    oCase = new Case();
                                    oCase.Identifier = String.Empty;
                                    oCase.CollectionIdentifier = GetMappedCollectionIdentifierByPropertyName("CASE");
                                    oCase.DornenoUniqueID = DornenoGlobal.ConvertNullAndTrim(exlFolder.ItemKey);
                                    AppEntity oAppCase = AppEntity.GetAppEntityFromEntity(this.Application, oCase, this.ConnectSystem);
                                    // Rights are not checked when loading the parent Case, so a
                                    // document can still be tied to a Case the user may not read.
                                    oAppCase.SkipRightsCheck = true;
                                    oAppCase.MultipleEntitiesInvolved = true;
                                    oCase = (Case)oAppCase.Retrieve();
                                }
                                // This is set even when the applies-to check fails, so the
                                // linked-entity fallback never overrides the exclusive folder.
                                bDefaultCase = false;
                            }
                        }
                    }
                }
                if (bDefaultCase)
                {
                    oCase = GetCase();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return oCase;
        }

        /// <summary>
        /// Returns true when no applies-to condition is configured for the folder type. Otherwise
        /// returns true only if exactly one ITEM row matches both the key and the condition.
        /// </summary>
        private bool CheckItemAppliesTo(IGaltaNiaFolder fold)
        {
            string subCondition = this.Application.Item.ItemAppliesToCond(fold.ItemType);
            if (String.IsNullOrEmpty(subCondition))
            {
                return true;
            }
            // subCondition is appended to the WHERE clause as-is, so it must begin with its own
            // connector such as AND.
            string query = String.Format("SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = {0} {1}", this.Application.DataConn.SqlEncode(fold.ItemKey, true), subCondition);
            int count = this.Application.DataConn.SqlFirstNum(query, Index.ITEM_1);
            return count == 1;
        }

        /// <summary>
        /// Gets the parent case.
        /// </summary>
        /// <returns></returns>
        private Case GetCase()
        {
            Case oCase = null;
            try
            {
                Entity[] arrEntities = GetLinkedEntities();
                if (arrEntities != null && arrEntities.Length > 0 && arrEntities[0] != null)
                {
                    // The cast assumes the CASE filter only yields Case instances. A mismatch is
                    // traced and null is returned.
                    oCase = (Case)arrEntities[0];
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return oCase;
        }

        #region "...Utilities..."
        /// <summary>
        /// Gets the list of linked entities.
        /// </summary>
        /// <returns></returns>
        private Entity[] GetLinkedEntities()
        {
            Entity[] oReturn = null;
            try
            {
                List<Entity> oEntities = new List<Entity>();
                this.AddLinkedEntities(EntityRelationType.Up, oEntities, "CASE");
                this.AddLinkedEntities(EntityRelationType.Down, oEntities, "CASE");
                this.AddLinkedEntities(EntityRelationType.NonHierarchical, oEntities, "CASE");
                if (oEntities.Count > 0)
                {
                    // Null rather than an empty array is returned when nothing is linked.
                    oReturn = oEntities.ToArray();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return oReturn;
        }


        /// <summary>
        /// Gets the Entity instance from the system by passing DataRow instance
        /// </summary>
        /// <param name="drItemDataRow"></param>
        /// <returns></returns>
        public override Entity Retrieve(System.Data.DataRow drItemDataRow)
        {
            CaseDocumentEntity = (CaseDocument)base.Retrieve(drItemDataRow);
            // With ReuseCaseEntity set, the Case is neither re-linked nor required, and whatever
            // the base produced is returned.
            if (CaseDocumentEntity != null && !ReuseCaseEntity)
            {
                CaseDocumentEntity.Case = GetLinkedCase();
            }


            // We return null if unable to link to case
            if (!ReuseCaseEntity && CaseDocumentEntity != null && CaseDocumentEntity.Case == null)
            {
                // A document without a resolvable Case is reported as not found rather than
                // returned half-built. There is no try/catch, so errors from base.Retrieve
                // propagate.
                return null;
            }

            return CaseDocumentEntity;
        }

        #endregion

        #endregion
    }
}
