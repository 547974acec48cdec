using System;
using System.Collections;
using System.Collections.Generic;

using Dorneno.GaltaNia;
using GaltaNia = Dorneno.GaltaNia;
using VelviVia.Entities.Library;
using VelviVia.Entities;
using Exceptions=VelviVia.Exceptions;
using Dorneno.DornenoApp;
using System.Diagnostics;
using Dorneno.EvdaBex;
using VelviVia.Mapping;
using System.Data;

namespace VelviVia.Entities.Library
{
    /// <summary>
    /// Import-layer wrapper for a CaseDecision entity. Before saving, it resolves the decision book
    /// the record goes into, and after saving it links the record to its parent Case.
    /// </summary>
    public class AppCaseDecision : AppEntity
    {
        #region "...Private Attributes..."
        /// <summary>
        /// CaseDecision entity instance.
        /// </summary>
        private CaseDecision m_CaseDecisionEntity;


        /// <summary>
        /// Baseclass -> EntityDefinition -> Mapping configuration
        /// </summary>
        private Mapping.EntityDefinition m_oEntityDefinition;
        #endregion




        #region "...Constructors..."
        /// <summary>
        /// Constructor
        /// </summary>
        public AppCaseDecision(Dorneno.DornenoApp.App oApp)
            : base(oApp)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AppCaseDecision(Dorneno.DornenoApp.App oApp, Entity oEntity)
            : base(oApp, oEntity)
        {
        }
        #endregion




        #region "...Properties..."
        /// <summary>
        /// CaseDecision entity object.
        /// </summary>
        private CaseDecision CaseDecisionEntity
        {
            // The entity is cast only when the backing field is null. Once a Retrieve has set the
            // field, this.Entity is no longer consulted.
            get
            {
                if (m_CaseDecisionEntity == null)
                {
                    m_CaseDecisionEntity = (CaseDecision)this.Entity;
                }
                return m_CaseDecisionEntity;
            }
            set
            {
                m_CaseDecisionEntity = value;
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
                    // The field must be assigned before the book lookup runs, because
                    // SetBookKeyAndTypeForDecisionBooks reads and writes m_oEntityDefinition
                    // directly.
                    m_oEntityDefinition = base.Mapping;
                    // This runs only once per instance. Whatever book key and item type it
                    // resolves stay cached for the instance's lifetime, even if the Case changes
                    // later.
                    SetBookKeyAndTypeForDecisionBooks(); // If Decisionbooks are configured in DornenoBookKey, get the actual GaltaNiakey and the associated GaltaNiaType from DornenoRepository.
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
            // Null means the insert failed with a non-business error. Such errors are only traced,
            // while BussinessException is rethrown to the caller.
            Entity oRetEntity = null;
            try
            {
                // Insert does no case validation or linking. The linking happens in Update, which
                // only links when base.Update returns non-null.
                oRetEntity = base.Insert();
            }
            catch (Exceptions.BussinessException bex)
            {
                // Business errors are rethrown so the import can report them. Every other
                // exception is swallowed after tracing.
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
            // This stays null when any non-business exception occurs, so callers cannot tell a
            // swallowed failure apart from "nothing updated".
            Entity oRetEntity = null;
            try
            {
                //Move the Item based on meta-data values
                if (this.Item != null && String.Compare(DornenoGlobal.ConvertNullAndTrim(this.Item.ContainerItemKey), this.Mapping.DornenoBookKey, true) != 0)
                {
                    // The outcome of the move is written to isSuccess but never checked. The
                    // update continues either way.
                    bool isSuccess = false;
                    // The item is moved before base.Update whenever its current container differs
                    // from the resolved book key (compared case-insensitively and after trimming).
                    // Reading Mapping here may trigger the one-time book resolution.
                    this.Item.MoveItem(this.Mapping.DornenoBookKey, "CONTAINER", "CDECISION", ref isSuccess);
                }
                oRetEntity = base.Update();
                if (oRetEntity != null)
                {
                    // Linking depends on base.Update succeeding. When Case validation fails here,
                    // a MissingCase business exception is thrown after the update has already been
                    // committed.
                    LinkUnlinkParentCaseType();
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
                // This sets the backing field, so later reads of CaseDecisionEntity return the
                // retrieved object rather than this.Entity.
                CaseDecisionEntity = (CaseDecision)base.Retrieve(bAllowDeleted);
                if (CaseDecisionEntity != null)
                {
                    // The parent Case is not stored on the decision record. It is rebuilt from the
                    // repository links on every retrieve.
                    CaseDecisionEntity.Case = GetLinkedCase();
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
            return CaseDecisionEntity;
        }

        /// <summary>
        /// Creates links between imported CaseDecision and the Case.
        /// </summary>
        private void LinkUnlinkParentCaseType()
        {
            try
            {
                // ValidateCase may replace CaseDecisionEntity.Case with a fully retrieved Case, so
                // the Case must be read only after this call.
                if (ValidateCase())
                {
                    // needsCaseLink remains true, falling back to a plain entity link, when the item is not
                    // a decision or when either the decision item or the Case is missing.
                    bool needsCaseLink = true;
                    if (String.Compare(this.Mapping.GaltaNiaType, "CDECISION", true) == 0) // TYPE: Decision
                    {
                        IGaltaNiaDecision decDecision = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(this.Item.ItemKey, this.Application, "CDECISION") as IGaltaNiaDecision;
                        if (decDecision != null && this.CaseDecisionEntity.Case != null)
                        {
                            // The decision path manages its own FOLDERCDECISION link, so the
                            // generic LinkCase fallback is skipped.
                            needsCaseLink = false;
                            //Check if the Case Decision Item is exclusive Decision Item
                            bool IsLinkedCaseDecision = true;
                            IGaltaNiaFolder fold = decDecision.ExclusiveParentFolderItem;
                            if (fold != null)
                            {
                                // When the exclusive parent is already this Case, nothing changes.
                                // A relink happens only when the item has no exclusive parent or a
                                // different one.
                                IsLinkedCaseDecision = false;
                                if (String.Compare(fold.ItemKey, this.CaseDecisionEntity.Case.DornenoUniqueID, true) != 0)
                                {
                                    // The old exclusive parent is unlinked before the new Case is
                                    // linked, so the decision never has two exclusive parent
                                    // folders at once.
                                    this.Item.UnlinkItemByKey(fold.ItemKey, "FOLDERCDECISION", true);
                                    IsLinkedCaseDecision = true;
                                }
                            }
                            if (IsLinkedCaseDecision)
                            {
                                this.Item.LinkItemByKey(this.CaseDecisionEntity.Case.DornenoUniqueID, "FOLDERCDECISION", true);
                            }
                        }
                    }
                    if (needsCaseLink)
                    {
                        LinkCase();
                    }
                }
                else
                {
                    // A missing Case, an unresolvable Case, or a collection identifier mismatch
                    // (when no unique ID is set) all surface as MissingCase.
                    throw new Exceptions.BussinessException(Exceptions.BussinessExceptionType.MissingCase, this.Application.User.Language);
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
        /// Creates link between imported CaseDecision and the Case.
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
                        if (String.Compare(entity.DornenoUniqueID, this.CaseDecisionEntity.Case.DornenoUniqueID, true) == 0)
                        {
                            needsCaseLink = false;
                            break;
                        }
                    }
                }
                if (needsCaseLink)
                {
                    // This assumes Case is non-null. Callers only reach this point after
                    // ValidateCase has returned true.
                    this.LinkEntity(this.CaseDecisionEntity.Case);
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
        /// Sets m_oEntityDefinition.DornenoBookKey , m_oEntityDefinition.GaltaNiaType from Decisionbook settings in DornenoBookKey
        /// </summary>
        private void SetBookKeyAndTypeForDecisionBooks()
        {
            try
            {
                // Trimming and null-to-empty conversion make the Length and Compare checks below
                // safe when the mapping values are unset.
                String sGaltaNiaType = DornenoGlobal.ConvertNullAndTrim(this.m_oEntityDefinition.GaltaNiaType);
                String sDornenoBookKey = DornenoGlobal.ConvertNullAndTrim(this.m_oEntityDefinition.DornenoBookKey);

                // Resolution only applies when the mapping points to a FOLDER-type book with a
                // non-empty key. Any other mapping keeps its configured values.
                if (sDornenoBookKey.Length > 0 && String.Compare(sGaltaNiaType, "FOLDER", true) == 0)
                {
                    IGaltaNiaContainer diContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDornenoBookKey, this.Application, "CONTAINER") as IGaltaNiaContainer;
                    // The container must define at least one decision book. Otherwise the mapping
                    // is left untouched and the item type stays FOLDER.
                    if (diContainer != null && diContainer.DecisionBooks != null && diContainer.DecisionBooks.Count > 0)
                    {
                        if (diContainer.IsHierarchicalBook)
                        {
                            List<FieldMapping> lsFieldMapping = this.m_oEntityDefinition.FieldMappings;
                            String sSubDecisionBookName = String.Empty;
                            if (lsFieldMapping != null && lsFieldMapping.Count > 0)
                            {
                                foreach (FieldMapping fMapping in lsFieldMapping)
                                {
                                    // Only the first BOOKNAME mapping is used. It is read either
                                    // from the extended properties or, through reflection, from
                                    // the named entity property.
                                    if (String.Compare(fMapping.DornenoField, "BOOKNAME", true) == 0)//Decisionbook name
                                    {
                                        if (fMapping.ExtendedProperty)
                                        {
                                            sSubDecisionBookName = DornenoGlobal.ConvertNullAndTrim(GetExtendedPropertyValueFromCollection(fMapping.EntityProperty));
                                            break;
                                        }
                                        else
                                        {
                                            // The reflection lookup throws if EntityProperty does
                                            // not name a public property. That exception is traced
                                            // and the mapping is left unresolved.
                                            sSubDecisionBookName = DornenoGlobal.ConvertNullAndTrim(this.CaseDecisionEntity.GetType().GetProperty(fMapping.EntityProperty).GetValue(CaseDecisionEntity, null));
                                            break;
                                        }
                                    }
                                }
                            }
                            // The book name may be empty here. In that case the hierarchy lookup
                            // skips its search and falls back to the root decision book.
                            SetBookKeyAndItemTypeByFolderHierarchy(diContainer.RootDecisionBook, sSubDecisionBookName);
                        }
                        else
                        {
                            SetBookKekAndItemTypeForRootFolder(diContainer.RootDecisionBook);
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
        /// Decisionbooks are relative to Case, this method sets BookKey and ItemType to Root Decisionbook.
        /// If Decisionbook Key not configured successfully, Import try to Lookup Root Decisionbook Key from already existing Case
        /// [In this case, the Case exists already], this method sets BookKey and ItemType to appropiate SubDecisionbook.
        /// </summary>
        /// <param name="diRootDecisionBook">Root Decisionbook</param>
        private void SetBookKekAndItemTypeForRootFolder(IGaltaNiaContainer diRootDecisionBook)
        {
            try
            {
                //To support various Case types- there might be different SubDecisionbooks inside Root Decisionbook
                if (diRootDecisionBook != null)
                {
                    // When the root book is null, the configured book key is kept, but the item
                    // type still changes to CDECISION.
                    m_oEntityDefinition.DornenoBookKey = DornenoGlobal.ConvertNullAndTrim(diRootDecisionBook.ItemKey);
                }
                // After this, Mapping reports CDECISION, so Update and GetLinkedCase take the
                // decision-specific paths.
                m_oEntityDefinition.GaltaNiaType = "CDECISION";
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Decisionbooks are relative to Case, this method sets BookKey and ItemType to appropiate SubDecisionbook according to
        /// hierarchial path configured in Root Decisionbook.
        /// </summary>
        /// <param name="diRootDecisionBook">Root Decisionbook of the Case</param>
        /// <param name="sSubDecisionBookName">configured hierarchial path value in DornenoBookKey which points to a SubDecisionbook inside Root Decisionbook</param>
        private void SetBookKeyAndItemTypeByFolderHierarchy(IGaltaNiaContainer diRootDecisionBook, string sSubDecisionBookName)
        {
            try
            {
                bool bSetBookKekAndItemType = true;
                // ValidateCase reads CaseDecisionEntity.Case and may retrieve it. Because this
                // runs inside the first Mapping access, the entity must already carry its Case at
                // that point.
                if (ValidateCase())
                {
                    if (CaseDecisionEntity != null && CaseDecisionEntity.Case != null)
                    {
                        // The sub-books are searched under the Case's parent container, not under
                        // the configured container. A missing Case item falls back to the root
                        // decision book.
                        var oCaseItem = global::Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(CaseDecisionEntity.Case.DornenoUniqueID, Application);
                        string sCaseParentKey = oCaseItem != null ? oCaseItem.ParentItem : null;
                        if (sCaseParentKey != null && sCaseParentKey.Length > 0)
                        {
                            IGaltaNiaContainer diRootFolder = global::Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sCaseParentKey, this.Application, "CONTAINER") as IGaltaNiaContainer;
                            if (diRootFolder != null && diRootFolder.DecisionBooks != null && diRootFolder.DecisionBooks.Count > 0 && sSubDecisionBookName.Length > 0)
                            {
                                string sChildDornenoKey = String.Empty;
                                foreach (DictionaryEntry deSubDecisionBook in diRootFolder.DecisionBooks)
                                {
                                    sChildDornenoKey = DornenoGlobal.ConvertNullAndTrim(deSubDecisionBook.Key);
                                    if (sChildDornenoKey.Length > 0)
                                    {
                                        IGaltaNiaContainer diSubDecisionBook = global::Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sChildDornenoKey, this.Application, "CONTAINER") as IGaltaNiaContainer;
                                        // A sub-book matches when its TEXT1 value equals the
                                        // requested name, ignoring case. The first match in
                                        // dictionary order wins.
                                        if (diSubDecisionBook != null && diSubDecisionBook.ItemDataRow != null && String.Compare(DornenoGlobal.ConvertNullAndTrim(diSubDecisionBook.ItemDataRow["TEXT1"]), sSubDecisionBookName, true) == 0)//SHORT_TITLE
                                        {
                                            m_oEntityDefinition.DornenoBookKey = sChildDornenoKey;
                                            m_oEntityDefinition.GaltaNiaType = "CDECISION";
                                            bSetBookKekAndItemType = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Any failure to find a matching sub-book falls back to the root decision book.
                // That includes an invalid Case, an empty name, or no match.
                if (bSetBookKekAndItemType)
                {
                    SetBookKekAndItemTypeForRootFolder(diRootDecisionBook);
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
                // This reads the property, which can cast this.Entity, so calling it before the
                // entity exists would throw inside the try and be traced.
                Case oCase = CaseDecisionEntity.Case;
                if (oCase == null)
                {
                    bValid = false;
                }
                else if (oCase.DornenoUniqueID.Length == 0)
                {
                    // The collection identifier is only checked when there is no unique ID. A Case
                    // that has a unique ID passes unchecked, and a Case with a blank
                    // DornenoUniqueID is treated as needing a lookup.
                    if (String.Compare(oCase.CollectionIdentifier, this.GetMappedCollectionIdentifierByPropertyName("CASE"), true) != 0)
                    {
                        bValid = false;
                    }
                    // The Case may still be retrieved after a collection mismatch. The result is
                    // false either way, but CaseDecisionEntity.Case is still replaced.
                    if (oCase.Identifier.Length > 0)
                    {
                        //Since CaseDecision Entity don't have facility to retrieve
                        //1. Retrieve the Case associated on runtime.
                        //2. Fill the Case property of CaseDecision.
                        AppEntity oAppEntity = AppEntity.GetAppEntityFromEntity(this.Application, oCase, this.ConnectSystem);
                        // Retrieve returning null overwrites the Case with null, so later callers
                        // see no Case at all.
                        CaseDecisionEntity.Case = (Case)oAppEntity.Retrieve();
                        if (CaseDecisionEntity.Case == null)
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
                //Check Item is of ItemType Decision
                if (String.Compare(this.Mapping.GaltaNiaType, "CDECISION", true) == 0)
                {
                    // The item is fetched fresh by key. Its ExclusiveParentFolderItem is the
                    // preferred source for the parent Case.
                    IGaltaNiaDecision decDecision = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(this.Item.ItemKey, this.Application, "CDECISION") as IGaltaNiaDecision;
                    if (decDecision != null)
                    {
                        if (this.AllowDeletedItem && decDecision.IsDeleted)
                        {
                            // Reading a deleted item's exclusive parent is allowed only when this
                            // retrieve itself allows deleted items.
                            decDecision.AllowDeleted = true;
                        }
                        IGaltaNiaFolder exlFolder = decDecision.ExclusiveParentFolderItem;
                        if (exlFolder != null)
                        {
                            oCase = new Case();
                            // An empty Identifier forces the Case retrieve to go by
                            // DornenoUniqueID, which is the folder key.
                            oCase.Identifier = String.Empty;
                            oCase.CollectionIdentifier = GetMappedCollectionIdentifierByPropertyName("CASE");
                            oCase.DornenoUniqueID = DornenoGlobal.ConvertNullAndTrim(exlFolder.ItemKey);
                            AppEntity oAppCase = AppEntity.GetAppEntityFromEntity(this.Application, oCase, this.ConnectSystem);
                            oCase = (Case)oAppCase.Retrieve();
                            // Once an exclusive folder exists, GetCase is skipped even if the
                            // retrieve returned null.
                            bDefaultCase = false;
                        }
                    }
                }
                if (bDefaultCase)
                {
                    // The fallback takes the first linked CASE entity, in the order Up, then Down,
                    // then NonHierarchical.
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
                    // The cast assumes the CASE filter only yields Case instances. If another type
                    // appears, the InvalidCastException is traced and null is returned.
                    oCase = (Case)arrEntities[0];
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return oCase;
        }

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
                    // Null rather than an empty array is returned when nothing is linked. Callers
                    // check for both.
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
            CaseDecisionEntity = (CaseDecision)base.Retrieve(drItemDataRow);
            if (CaseDecisionEntity != null)
            {
                // Unlike Retrieve(bool), this overload has no try/catch, so exceptions from
                // base.Retrieve or the cast reach the caller.
                CaseDecisionEntity.Case = GetLinkedCase();
            }
            return CaseDecisionEntity;
        }

        #endregion
    }
}
