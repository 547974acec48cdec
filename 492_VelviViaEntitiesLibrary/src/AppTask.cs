/*
 * Maps a Task entity onto a workflow link instance item and keeps the two in step. Insert creates
 * a manual workflow activity under the task's main item, Update validates the task and writes
 * checklist answers into the item, and Retrieve fills in the checklist and main entity. The Item
 * property finds the item once and keeps it in m_Item, and Insert replaces that field with the new
 * activity before it calls Update. GetTasksByCategory builds a container key from the user and
 * category, queries it through GetDataSet and SetFilterForTask, then retrieves each row through
 * its own AppEntity.
 */
using System;
using System.Collections.Generic;

using VelviVia.Entities;
using Dorneno;
using VelviVia.Mapping;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using GaltaNia = Dorneno.GaltaNia;
using DornenoApp = Dorneno.DornenoApp;
using VelviVia.Exceptions;
using System.Data;

namespace VelviVia.Entities.Library
{
    public class AppTask : AppEntity
    {
        /// <summary>
        /// Backing field for the Item getter; filled on first read and overwritten by Insert with
        /// the newly added manual activity.
        /// </summary>
        private Dorneno.GaltaNia.IGaltaNia m_Item;
        public AppTask(Dorneno.DornenoApp.App oApp)
            : base(oApp)
        { }

        public AppTask(Dorneno.DornenoApp.App oApp, Entity oEntity)
            : base(oApp, oEntity, false)
        { }
        /// <summary>
        /// Explicit cast of the base Entity, so an Entity of another type throws
        /// InvalidCastException on first use.
        /// </summary>
        private Task TaskEntity
        {
            get
            {
                return (Task)Entity;
            }
        }

        /// <summary>
        /// Resolves the item key in order: the entity's own unique ID first, then a lookup by the
        /// main entity's unique ID plus the task Identifier. If neither yields a key, a new blank
        /// WORKFLOWLINKINSTANCE item is used.
        /// </summary>
        protected internal override Dorneno.GaltaNia.IGaltaNia Item
        {
            get
            {
                if (m_Item == null)
                {
                    // Stays empty unless one of the two branches below finds a key.
                    string sItemKey = String.Empty;

                    if (!String.IsNullOrEmpty(Entity.DornenoUniqueID))
                    {
                        sItemKey = TaskEntity.DornenoUniqueID;
                    }
                    else if (!String.IsNullOrEmpty(Entity.Identifier) && (TaskEntity.MainEntity != null))
                    {
                        // The Identifier only locates a row together with the main entity's key,
                        // which is why both must be set for this branch.
                        DataTable dtTask = Application.WorkFlow.GetWorkflowLinkInstanceFromItem(TaskEntity.MainEntity.DornenoUniqueID, TaskEntity.Identifier);
                        if (dtTask != null && dtTask.Rows.Count > 0)
                        {
                            // Only the first row is read; an empty table leaves the key empty.
                            sItemKey = DornenoGlobal.ConvertNullAndTrim(dtTask.Rows[0]["ITEM_KEY"]);
                        }
                    }
                    else
                    {
                        // Only traces; the empty key then falls through to the blank-item branch.
                        System.Diagnostics.Trace.WriteLine("Identifier or MainEntity of task is not set");
                    }
                    // A found key loads the stored item; an empty key gives an unsaved item, which
                    // Insert detects through Item.Exists.
                    if (sItemKey.Length > 0)
                    {
                        m_Item = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, Application, "WORKFLOWLINKINSTANCE");
                    }
                    else
                    {
                        // The blank item has no Application of its own, so it is set here before
                        // the item is returned.
                        m_Item = GaltaNia.GaltaNia.GetIGaltaNiaFromType("WORKFLOWLINKINSTANCE");
                        m_Item.Application = Application;
                    }
                }
                return m_Item;
            }
            set
            {
                base.Item = value;
            }
        }

        /// <summary>
        /// Computed only when the entity has no CollectionIdentifier yet but does have a unique ID.
        /// The URL field of the item is read as the main entity key, its parent is looked up, and
        /// the TASK collection identifier for that parent's entity definition is stored on the
        /// Entity, so later calls return at once.
        /// </summary>
        protected override string CollectionIdentifier
        {
            get
            {
                if (String.IsNullOrEmpty(Entity.CollectionIdentifier) && !String.IsNullOrEmpty(Entity.DornenoUniqueID))
                {
                    EntityDefinition edEntityDefinition = new EntityDefinition(Application, string.Empty, "TASK", ConnectSystem);
                    string sMainEntityKey = DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow["URL"]);
                    object oCollectionIdenfier = null;
                    if (sMainEntityKey.Length > 0)
                    {
                        string sEthicalParent = Application.Item.GetItemParent(sMainEntityKey);
                        if (sEthicalParent.Length > 0)
                        {
                            // The cache key is per parent, so tasks whose main items share a
                            // parent share one lookup; for a parent key "P1" the key is
                            // "COLLECTION_IDENTIFIER_P1".
                            string sKey = "COLLECTION_IDENTIFIER_" + sEthicalParent;
                            // A cached null reads as missing here, so a null lookup result is
                            // fetched again on every call.
                            if (Application.Cache.InMemoryCache[sKey] == null)
                            {
                                oCollectionIdenfier = edEntityDefinition.GetCollectionIdentifier(edEntityDefinition.GetEntityDefinitionKey(sEthicalParent), "TASK");
                                Application.Cache.InMemoryCache[sKey] = oCollectionIdenfier;
                                // The stored object is cast to string, so a non-string result
                                // throws InvalidCastException.
                                Entity.CollectionIdentifier = (string)oCollectionIdenfier;
                            }
                            else
                            {
                                Entity.CollectionIdentifier = (string)Application.Cache.InMemoryCache[sKey];
                            }

                        }
                    }
                }
                return Entity.CollectionIdentifier;
            }
        }

        /// <summary>
        /// Creates the task only when Item does not exist yet; for an existing item nothing is
        /// written and Entity is returned as it is. A manual workflow instance on the main item is
        /// reused, or else one is added from a fixed workflow key typed to the main item's type. A
        /// manual activity is then added, and Update saves it, so the Identifier is read from
        /// IT_SEQUENCE only after the save.
        /// </summary>
        public override Entity Insert()
        {
            try
            {
                if (TaskEntity.MainEntity != null)
                {
                    if (!Item.Exists)
                    {
                        // The main item is loaded by the main entity's unique ID; a missing or
                        // non-existent main item leads to the TaskHasNoMainEntity branch below.
                        IGaltaNia oMainItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(TaskEntity.MainEntity.DornenoUniqueID, Application);

                        if (oMainItem != null && oMainItem.Exists)
                        {
                            IGaltaNiaWFInstance oWorkflow = Application.WorkFlow.GetManualWorkflowInstanceFromItem(oMainItem.ItemKey, oMainItem.ItemType);
                            if (oWorkflow == null)
                            {
                                IGaltaNiaWorkFlow oCurrentWorkflow = (IGaltaNiaWorkFlow)GaltaNia.GaltaNia.GetIGaltaNiaFromKey("DECOSMANUALWORKFLOW", Application, "WORKFLOW");
                                oCurrentWorkflow.WorkflowType = oMainItem.ItemType;
                                // Passing the main item's key ties the new manual workflow to that
                                // item.
                                oWorkflow = oCurrentWorkflow.AddManualWorkflow(oMainItem.ItemKey, false);
                            }
                            if (oWorkflow != null)
                            {
                                // Replacing m_Item makes the following Update, and every later
                                // Item read, act on the new activity instead of the blank
                                // placeholder.
                                m_Item = oWorkflow.AddManualActivity();
                            }
                            // Runs ValidateTask and the checklist handling, then base.Update
                            // against the activity set above.
                            Update();
                            Entity.Identifier = DornenoGlobal.ConvertNullAndTrim(m_Item.ItemDataRow["IT_SEQUENCE"]);
                        }
                        else
                        {
                            throw new BussinessException(BussinessExceptionType.TaskHasNoMainEntity, Application.User.Language);
                        }
                    }
                }
                else
                {
                    // A task without a main entity is rejected before any item is created.
                    throw new BussinessException(BussinessExceptionType.TaskHasNoMainEntity, Application.User.Language);
                }
            }
            catch (BussinessException ex)
            {
                // When a business rule fails, whatever was created is removed before the exception
                // is rethrown. Any other exception is traced, cleaned up and rethrown as well.
                Delete();
                throw ex;
            }
            catch (Exception ex)
            {
                // If oWorkflow was null, m_Item is still the unsaved placeholder, so any failure
                // from there on ends up here.
                System.Diagnostics.Trace.Write(ex);
                Delete();
                throw;
            }
            return Entity;
        }

        /// <summary>
        /// Validates first, then for checklist decisions pushes answers into the checklist
        /// instance. If Result equals one of the two configured outcome texts, every manual check
        /// is set to that outcome. Otherwise each manual check takes the Answer of the Check with
        /// the same unique ID, automatic checks are evaluated and the outcome is computed. The main
        /// entity key must still match the item's URL before base.Update saves.
        /// </summary>
        public override Entity Update()
        {
            try
            {
                ValidateTask();
                if (Item is IGaltaNiaDecisionLinkInstance)
                {
                    IGaltaNiaDecisionLinkInstance oItemDecisionWorkflow = (IGaltaNiaDecisionLinkInstance)Item;
                    if (oItemDecisionWorkflow.DecisionType == LinkDecisionType.ChecklistDecision)
                    {
                        if (TaskEntity.Checklist != null)
                        {
                            Check oCheck = null;
                            string sOutcome = TaskEntity.Result;
                            // The two outcome texts come from field SUBJECT1 of two configuration
                            // items; the first means true and the second false.
                            string sOutcomeTrue = Application.Item.QueryField("SUBJECT1", "CHECKLISTOUTCOME01");
                            string sOutcomeFalse = Application.Item.QueryField("SUBJECT1", "CHECKLISTOUTCOME02");
                            bool bOutcome = false;
                            if (!String.IsNullOrEmpty(sOutcome))
                            {
                                // string.Compare without options is case-sensitive, so a Result
                                // differing only in case from both texts counts as unrecognized.
                                if (string.Compare(sOutcome, sOutcomeTrue) == 0)
                                {
                                    bOutcome = true;
                                }
                                else if (string.Compare(sOutcome, sOutcomeFalse) == 0)
                                {
                                    bOutcome = false;
                                }
                                else
                                {
                                    // An unrecognized Result is cleared, so the outcome is taken
                                    // from the checklist instead of being forced.
                                    sOutcome = string.Empty;
                                }
                            }
                            bool bEvaluateOutCome = !String.IsNullOrEmpty(sOutcome);
                            foreach (DornenoCheckInstance oCheckInstance in oItemDecisionWorkflow.ChecklistInstance)
                            {
                                // Automatic checks are never set from the task; they are only
                                // evaluated in the non-forced path.
                                if (!oCheckInstance.IsAutomatic)
                                {
                                    if (bEvaluateOutCome)
                                    {
                                        oCheckInstance.Checked = bOutcome;
                                    }
                                    else
                                    {
                                        // Linear search per check instance; a check with no
                                        // matching Check keeps its current state.
                                        oCheck = TaskEntity.Checklist.Checks.Find(delegate(Check x)
                                        {
                                            return x.DornenoUniqueId == oCheckInstance.ItemKey;
                                        });
                                        if (oCheck != null)
                                        {
                                            oCheckInstance.Checked = oCheck.Answer;
                                        }

                                    }

                                }
                            }

                            // Only in the non-forced path is the outcome computed from the check
                            // states. For example, an empty Result leads here, while a Result
                            // equal to the first outcome text skips this and marks every manual
                            // check as checked.
                            if (!bEvaluateOutCome)
                            {
                                oItemDecisionWorkflow.ChecklistInstance.EvaluateAutoChecks();
                                sOutcome = oItemDecisionWorkflow.ChecklistInstance.OutCome();
                            }

                            // TEXT5 receives either the forced outcome text or the computed one,
                            // and the checklist XML is copied back to the task encoded.
                            oItemDecisionWorkflow.ItemDataRow["TEXT5"] = sOutcome;
                            TaskEntity.XmlData = DornenoGlobal.XmlEncode(oItemDecisionWorkflow.ChecklistInstance.ChecklistNode.OuterXml);
                        }

                    }
                }
                // Case-insensitive comparison. It runs after the checklist values were written to
                // the in-memory item, so when it throws, those changes are not saved because
                // base.Update is skipped. MainEntity is non-null here because ValidateTask has
                // already checked it.
                if (string.Compare(TaskEntity.MainEntity.DornenoUniqueID, DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow["URL"]), true) != 0)
                {
                    throw new BussinessException(BussinessExceptionType.TaskMainEntityCannotBeChanged, Application.User.Language);
                }
            }
            catch (BussinessException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Exceptions other than business ones are traced and rethrown, so base.Update
                // does not run.
                System.Diagnostics.Trace.Write(ex);
                throw;
            }
            return base.Update();
        }

        /// <summary>
        /// After the base retrieve, a checklist decision item is turned into a Checklist with one
        /// Check per non-null check instance. When no MainEntity came back and the
        /// NeighbourhoodServices scenario is not bypassed, a main entity is built from the task
        /// mapping's entity definition.
        /// </summary>
        public override Entity Retrieve(bool bAllowDeleted)
        {
            Entity oEntity = null;
            oEntity = base.Retrieve(bAllowDeleted);
            if (oEntity != null)
            {
                if (Item is IGaltaNiaDecisionLinkInstance)
                {
                    IGaltaNiaDecisionLinkInstance oItemDecision = (IGaltaNiaDecisionLinkInstance)Item;
                    if (oItemDecision.DecisionType == LinkDecisionType.ChecklistDecision)
                    {
                        Checklist oChecklist = new Checklist();
                        Check oCheck = null;
                        List<Check> lstChecks = new List<Check>();
                        oChecklist.Name = oItemDecision.ChecklistInstance.Name;
                        oChecklist.Description = oItemDecision.ChecklistInstance.Description;
                        foreach (DornenoCheckInstance oCheckInstane in oItemDecision.ChecklistInstance)
                        {
                            if (oCheckInstane != null)
                            {
                                oCheck = new Entities.Check();
                                oCheck.Automatic = oCheckInstane.IsAutomatic;
                                oCheck.Question = oCheckInstane.Question;
                                oCheck.Answer = oCheckInstane.Checked;
                                oCheck.DornenoUniqueId = oCheckInstane.ItemKey;
                                lstChecks.Add(oCheck);
                            }

                        }
                        oChecklist.Checks = lstChecks;
                        Task oTask = (Task)oEntity;
                        oTask.Checklist = oChecklist;
                        oEntity = oTask;
                    }
                }
                // The Task casts throw InvalidCastException if the base retrieve returns another
                // Entity type.
                if (((Task)oEntity).MainEntity == null && !Application.Config.BypassConnectScenario(Dorneno.DornenoApp.ConnectScenario.NeighbourhoodServices, this.Mapping.EntityDefinitionKey, this.ConnectSystem.SystemCode, this.MultipleEntitiesInvolved))
                {
                    EntityDefinition oEntityDefinition = new EntityDefinition(Application, Mapping.GetItemKeyForTask(Mapping.EntityDefinitionKey), false);
                    // Without an entity type key the MainEntity is left null.
                    if (!string.IsNullOrEmpty(oEntityDefinition.EntityTypeKey))
                    {
                        Entity oEntityMain = (Entity)new EntityType(Application, oEntityDefinition.EntityTypeKey).EntityInstance;
                        oEntityMain.Identifier = string.Empty;
                        // Item is cast to the workflow link interface to read the main item key,
                        // so a different item type throws InvalidCastException here.
                        oEntityMain.DornenoUniqueID = DornenoGlobal.ConvertNullAndTrim(((IGaltaNiaWFLinkInstance)Item).MainItemKey);
                        AppEntity oAppEntity = AppEntity.GetAppEntityFromEntity(Application, oEntityMain, ConnectSystem, null, false);

                        // Without authorization or view rights the main entity stays a stub
                        // holding only its unique ID, and that stub is still assigned.
                        if (oAppEntity.IsAuthorized(ConnectSystem.SystemCode) && oAppEntity.SystemMayView)
                        {
                            oEntityMain = oAppEntity.Retrieve();
                        }
                        ((Task)oEntity).MainEntity = oEntityMain;
                    }
                }
            }
            return oEntity;
        }
        /// <summary>
        /// Rows with an empty ITEM_KEY are skipped, and rows the system may not view are traced and
        /// left out. Any exception is traced, not rethrown, and the tasks gathered so far are
        /// returned, so a failure yields a partial or empty list. The record range is handed
        /// through to the container's paging.
        /// </summary>
        public List<Entity> GetTasksByCategory(string sUserName, TaskCategory eTaskCategory, Dictionary<string, string> dctFilters, int iStartRecord, int iEndRecord)
        {
            List<Entity> lstEntities = new List<Entity>();
            Task oTask = new Task();
            string sWorkflowKey = String.Empty;
            AppEntity oTaskTool = null;
            DataSet dsEntities;
            try
            {
                dsEntities = GetDataSet(dctFilters, GetContianerKeyForTask(sUserName, eTaskCategory), iStartRecord, iEndRecord);
                if (dsEntities != null && dsEntities.Tables.Count > 0 && dsEntities.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dsEntities.Tables[0].Rows)
                    {
                        sWorkflowKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                        if (!String.IsNullOrEmpty(sWorkflowKey))
                        {
                            oTask = new Task();
                            oTask.DornenoUniqueID = sWorkflowKey;
                            oTaskTool = AppEntity.GetAppEntityFromEntity(Application, oTask, ConnectSystem, null, false);
                            if (oTaskTool.SystemMayView)
                            {
                                oTask = (Task)oTaskTool.Retrieve();
                                lstEntities.Add(oTask);
                            }
                            else
                            {
                                System.Diagnostics.Trace.WriteLine("Failed to retrieve and add Entity to list, due to system insufficient rights :" + oTask.DornenoUniqueID);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return lstEntities;
        }

        /// <summary>
        /// The checks run in order and the first failure throws. The task needs a main entity and
        /// an action code name that resolves to a key. Its translated status must be a key of the
        /// possible Status values, and any end date must not be before the start date.
        /// </summary>
        private void ValidateTask()
        {
            if (TaskEntity.MainEntity == null)
            {
                throw new BussinessException(BussinessExceptionType.TaskHasNoMainEntity, Application.User.Language);
            }
            if (Application.WorkFlow.GetActionCodeKeyFromName(TaskEntity.ActionCode).Length == 0)
            {
                throw new BussinessException(BussinessExceptionType.TaskActionCodeIsNotValid, Application.User.Language);
            }
            string sStatus = Application.WorkFlow.TranslateStatus(TaskEntity.Status, Application.User.Language);
            // The untranslated status is passed to GetPossibleTableValues, while the translated
            // one is looked up as a key.
            if (!GetPossibleTableValues("Status", TaskEntity.Status, new List<string>()).ContainsKey(sStatus))
            {
                throw new BussinessException(BussinessExceptionType.TaskStatusIsNotValid, Application.User.Language);
            }
            // DateTime.MinValue marks an unset end date and skips the check, and equal start and
            // end dates pass.
            if (TaskEntity.EndDate != DateTime.MinValue && TaskEntity.EndDate < TaskEntity.StartDate)
            {
                throw new BussinessException(BussinessExceptionType.TaskStartDateAfterEndDate, Application.User.Language);
            }
        }

        /// <summary>
        /// Returns null for an empty container key. Otherwise it joins the SQL-encoded ITEM_KEY of
        /// every task entity definition into a comma list, together with the child book keys of
        /// hierarchical books. The query is restricted to items whose URL is a child of those keys
        /// through ITEMREL. Exceptions are traced and whatever was assigned so far, often null, is
        /// returned.
        /// </summary>
        private DataSet GetDataSet(Dictionary<string, string> dctFilters, string sContainerKey, int iStartRecord, int iEndRecord)
        {
            DataSet dsEntities = null;
            IGaltaNiaContainer oContainer = null;
            try
            {
                if (sContainerKey.Length > 0)
                {
                    EntityDefinition edEntityDefinition = new EntityDefinition(Application, string.Empty, "TASK", ConnectSystem);
                    oContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sContainerKey, Application, "CONTAINER") as IGaltaNiaContainer;
                    DataTable ed = edEntityDefinition.GetAllEntityDefinitionsForTask();
                    String EntityDefinitionItemKeys = string.Empty;
                    string sEntityDefinitionItemKey = string.Empty;
                    string sEntityDefinitionKey = string.Empty;
                    string sSql;
                    string sAndSql;
                    if (ed != null && ed.Rows.Count > 0)
                    {
                        int iCounter = 0;
                        foreach (DataRow dr in ed.Rows)
                        {
                            sEntityDefinitionItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);

                            // The entity definition key is taken from the first row whose lookup
                            // gives a non-empty key and then kept for all later rows.
                            if (sEntityDefinitionKey.Length == 0)
                            {
                                sEntityDefinitionKey = edEntityDefinition.GetEntityDefinitionKey(DornenoGlobal.ConvertNullAndTrim(dr["ENTITYDEFINITION_KEY"]));
                            }

                            if (sEntityDefinitionItemKey.Length > 0)
                            {
                                IGaltaNiaContainer oParentTaskContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sEntityDefinitionItemKey, Application, "CONTAINER") as IGaltaNiaContainer;
                                if (oParentTaskContainer != null
                                    && oParentTaskContainer.CheckBookProperty(DornenoApp.App.BookProperty.HierarchicalBookType))
                                {
                                    // Child keys are added before the parent key itself, and both
                                    // count toward iCounter.
                                    foreach (string sItemKey in Application.Item.GetHierachicalBookKeys(sEntityDefinitionItemKey, "N"))
                                    {
                                        DornenoGlobal.AddStringToList(ref EntityDefinitionItemKeys, Application.DataConn.SqlEncode(sItemKey), ",");
                                        // On SQL Server the inner loop stops at 999 entries so the
                                        // parent key can still be added. For example, a counter of
                                        // 998 reaches 999 with one child and breaks, the parent
                                        // key makes it 1000, and the outer loop ends too. Other
                                        // providers have no cap.
                                        if (++iCounter >= 999 && Application.DataConn.DbType == DornenoApp.Db.DbProvider.MicrosoftSqlServer)
                                        {
                                            break;
                                        }
                                    }
                                }
                                DornenoGlobal.AddStringToList(ref EntityDefinitionItemKeys, Application.DataConn.SqlEncode(sEntityDefinitionItemKey), ",");
                                if (++iCounter >= 1000 && Application.DataConn.DbType == DornenoApp.Db.DbProvider.MicrosoftSqlServer)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // Set filter with joined table
                    oContainer.Filter.JoinTables = "ITEMREL P";
                    SetFilterForTask(dctFilters, sEntityDefinitionKey, ref oContainer);
                    // Any filter SQL set by SetFilterForTask is read first, and the parent-key
                    // condition is appended with AND, or used alone when that SQL is empty.
                    sSql = oContainer.Filter.GetFilterSQL();
                    sAndSql = " P.PARENT_KEY IN (" + EntityDefinitionItemKeys + ") AND I.URL = P.CHILD_KEY ";
                    oContainer.Filter.FilterSql = DornenoGlobal.ConvertNullAndTrim(sSql).Length > 0 ? sSql + " AND " + sAndSql : sAndSql;
                    // Loads the matching items for the requested record range into ItemDataSet.
                    oContainer.SetItemFromParent(oContainer.ItemType2, oContainer.RelType, iStartRecord, iEndRecord);
                    dsEntities = oContainer.ItemDataSet;

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return dsEntities;
        }

        /// <summary>
        /// Builds "AB_" plus the book type plus "_" plus the user key from ToUserKey18, for example
        /// "AB_ACTIVE_" followed by the user key for TaskCategory.Active. An empty user name or an
        /// unmapped category gives an empty key, which makes GetDataSet return null. A null user
        /// name throws inside the try, is traced, and also gives an empty key.
        /// </summary>
        private string GetContianerKeyForTask(string sUserName, TaskCategory eTaskCategory)
        {
            string sContainerKey = string.Empty;
            string sBookType = String.Empty;
            try
            {
                if (sUserName.Length > 0)
                {
                    sBookType = GetBookType(eTaskCategory);
                    if (sBookType.Length > 0)
                    {
                        sContainerKey = "AB_" + sBookType + "_" + DornenoUser.ToUserKey18(sUserName);
                    }
                }
            }
            catch (Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(exception);
            }
            return sContainerKey;
        }

        /// <summary>
        /// Only the four listed categories map to a book type name; any other value returns an
        /// empty string.
        /// </summary>
        private string GetBookType(TaskCategory eTaskCategory)
        {
            string sBookType = string.Empty;
            try
            {
                switch (eTaskCategory)
                {
                    case TaskCategory.Active:
                        sBookType = "ACTIVE";
                        break;
                    case TaskCategory.Handled:
                        sBookType = "HANDLED";
                        break;
                    case TaskCategory.Inactive:
                        sBookType = "INACTIVE";
                        break;
                    case TaskCategory.Forwarded:
                        sBookType = "FORWARDED";
                        break;
                }
            }
            catch (Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(exception);
            }
            return sBookType;
        }

        /// <summary>
        /// Each filter key is matched first against the entity definition's field mappings, then
        /// against GetMappedDornenoFieldOrPropertyName; keys matching neither are dropped without
        /// notice. Filters are added to the caller's container in place. An exception is traced,
        /// and filters added before it stay on the container.
        /// </summary>
        private void SetFilterForTask(Dictionary<string, string> dctFilters, string sEntityDefinitinKey, ref IGaltaNiaContainer dc)
        {
            try
            {
                EntityDefinition edEntityDefinition = new EntityDefinition(Application, sEntityDefinitinKey, true);
                if (dctFilters != null && dctFilters.Count > 0)
                {
                    foreach (string sKey in dctFilters.Keys)
                    {
                        FieldMapping fp = edEntityDefinition.FindFieldMapping(sKey, false);
                        if (fp != null)
                        {
                            dc.Filter.AddFilter(fp.DornenoField, dctFilters[sKey]);
                        }
                        else
                        {
                            string DornenoField = GetMappedDornenoFieldOrPropertyName(sKey, true);
                            if (!String.IsNullOrEmpty(DornenoField))
                                dc.Filter.AddFilter(DornenoField, dctFilters[sKey]);
                        }

                    }
                }
            }
            catch (Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(exception);
            }
        }
    }
}
