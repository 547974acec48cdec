/*
 * Synchronises one published case type, given as XML with a /CaseType root, into a container below
 * the case-type root. Along with the container it syncs the profile, status, result and partner
 * tables, documents, decisions, checklists, action types, workflow and access rights.
 * ProcessCaseTypeXml drives the run: ShouldSyncCaseType compares the incoming Version and
 * UpdatedOn with the mapping record and sets IsVersionChanged, then CreateCaseType finds or
 * creates the container and stores the new date and version, and the other helpers fill it in. A
 * case type whose root entity is not valid goes to DeActivateCaseType instead, which makes a book
 * that still holds cases read-only or deletes an empty book with its profile. Because
 * CreateCaseType overwrites the values that ShouldSyncCaseType compares against, the check must
 * always run first on the same instance.
 */
using System;
using System.Linq;
using System.Xml;
using System.Data;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
using VelviVia.Mapping;
using GaltaNiaWorkFlow = Dorneno.GaltaNias.OGaltaNiaWorkFlow;
using GaltaNiaUserRole = Dorneno.GaltaNias.OGaltaNiaUserRole;
using GaltaNiaContainer = Dorneno.GaltaNias.OGaltaNiaContainer;

namespace Dorneno.Ztc.D5SyncCore
{
    /// <summary>
    /// Each instance is bound to one App. IsVersionChanged carries state from ShouldSyncCaseType to
    /// the later steps of ProcessCaseTypeXml, so two syncs running through one instance at the same
    /// time would overwrite each other's flag.
    /// </summary>
    public class PublishedCaseType
    {
        Dorneno.DornenoApp.App m_App;

        /// <summary>
        /// The same two formula names are used when the folder formulas are created and when they
        /// are linked to the book as FORMULA1 + "/" + FORMULA2, so both uses must change together.
        /// </summary>
        private const string FOLDERFORMULA1 = "Archiefreeks (zaaktypen.nl)";
        private const string FOLDERFORMULA2 = "Archiefnummer per reeks (zt.nl)";

        /// <summary>
        /// True only when the incoming Version attribute is numerically greater than the version
        /// stored in the mapping, for example 4 against 3. Equal or lower versions leave it false.
        /// </summary>
        private bool IsVersionChanged { get; set; }

        public PublishedCaseType(Dorneno.DornenoApp.App app)
        {
            m_App = app;
        }

        /// <summary>
        /// Process Case Type Xml for Create/Modify/ShouldSync/DeActivateCaseType
        /// </summary>
        public IGaltaNiaContainer ProcessCaseTypeXml(string sPublishedCaseTypeXml)
        {
            // Item events stay off for the whole sync. The previous value is restored in the
            // finally block, so an exception anywhere below still puts the setting back as it was.
            bool bOldDisableItemEvents = m_App.Config.DisableItemEvents;
            m_App.Config.DisableItemEvents = true;
            try
            {
                // Without the book metadata item profile from the mapping, nothing is synced. The
                // method traces a message and returns null.
                if (MappingField.BookMetaDataItemProfile != null)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // Malformed XML makes LoadXml throw. The catch at the end only traces the
                    // exception, so the caller receives null.
                    xmlDoc.LoadXml(sPublishedCaseTypeXml);

                    // If the document has no /CaseType root, xnCaseType is null and reading
                    // Attributes throws, which also ends in the catch and a null result.
                    XmlNode xnCaseType = xmlDoc.SelectSingleNode("/CaseType");
                    XmlAttributeCollection xcNodeAttributeList = xnCaseType.Attributes;

                    // These attributes are read once here and reused by every step below. A
                    // missing attribute yields whatever Global.GetAttributeValue returns for
                    // absent names.
                    string sCaseTypeVersionId = Global.GetAttributeValue(xcNodeAttributeList, "VersionId");
                    string sCasetypeId = Global.GetAttributeValue(xcNodeAttributeList, "Id");
                    string sCasetypeVersionnr = Global.GetAttributeValue(xcNodeAttributeList, "Version");
                    string sCasetypeDesc = Global.GetAttributeValue(xcNodeAttributeList, "Description");

                    bool bCreateCaseTypeProfile = false;
                    bool bIsShared = false;
                    System.Diagnostics.Trace.WriteLine("Syncing CaseType :" + sCasetypeDesc + ", VersionId : " + sCaseTypeVersionId + " started");
                    // A valid entity goes through create or update. Any other entity, such as one
                    // marked deleted, is routed to deactivation in the else branch.
                    if (Global.IsValidEntity(xnCaseType))
                    {
                        // When neither the version, the update date nor any child validity changed
                        // since the last sync, the method returns null without touching anything.
                        if (ShouldSyncCaseType(xmlDoc, sCaseTypeVersionId))
                        {
                            // The APM transaction wraps only the update path. It is disposed when
                            // control leaves the using block, including through the return inside
                            // it.
                            using (Dorneno.EvdaBex.Apm.Transaction transaction = new Dorneno.EvdaBex.Apm.Transaction("Ztc Sync [" + sCasetypeDesc + "]", "ztcsync", null))
                            {
                                // The case type counts as shared as soon as at least one
                                // CasetypePartnerCustomer node exists. The flag then drives the
                                // book's shared property, the partner table, the URL column, BOL8
                                // on the workflow and the global config flag.
                                if (xmlDoc.SelectNodes("/CaseType/CasetypePartnerCustomers/CasetypePartnerCustomer").Count > 0)
                                {
                                    bIsShared = true;
                                }
                                // bCreateCaseTypeProfile comes back true only when a brand-new
                                // container was created. It later tells the profile, documents,
                                // workflow and rights steps to build from scratch instead of
                                // updating.
                                IGaltaNiaContainer hierarchicalSubBook = CreateCaseType(xcNodeAttributeList, ref sCaseTypeVersionId, ref bCreateCaseTypeProfile, bIsShared, sCasetypeId);
                                // CreateCaseType traces its own exceptions and returns null. In
                                // that case control leaves the using block and the method returns
                                // null, and no further entities are synced.
                                if (hierarchicalSubBook != null)
                                {
                                    //isVersionChanged is true for updating existing casetype
                                    if (IsVersionChanged)
                                    {
                                        DeleteCaseTypeEntities(sCaseTypeVersionId, hierarchicalSubBook.ItemKey, false, false, xmlDoc.SelectNodes("/CaseType/AccessRights/AccessRight"));
                                    }
                                    //Check if workflow has to be created
                                    bool bShouldCreateWorkflow = ShouldCreateWorkflow(xcNodeAttributeList);
                                    //Create or update casetype metadata item profile
                                    MetaData mtad = new MetaData(m_App);
                                    mtad.SyncMetaDataItem(hierarchicalSubBook,
                                        MappingField.BookMetaDataItemProfile, xcNodeAttributeList, xmlDoc);

                                    ZtcTable ztcTable = new ZtcTable(m_App);
                                    // The status and result table calls return keys of default
                                    // rows. These keys are handed to the profile and to
                                    // ZtcWorkflow.CreateWorkflow, so the tables must exist before
                                    // either of those runs.
                                    string sDefaultCaseTypeStatusTableKey = ztcTable.CreateOrUpdateCaseTypeStatus(sCaseTypeVersionId,
                                        hierarchicalSubBook, xmlDoc.SelectNodes("/CaseType/Statusses/Status"), sCasetypeVersionnr);
                                    string sDefaultCaseTypeResultTableKey = ztcTable.CreateOrUpdateCaseTypeResults(sCaseTypeVersionId,
                                        hierarchicalSubBook, xmlDoc.SelectNodes("/CaseType/Results/Result"), sCasetypeVersionnr, bShouldCreateWorkflow);
                                    // For case types that are not shared, the partner key stays
                                    // empty, and that empty string is what the profile receives.
                                    string sDefaultcasetypePartnerProfileTableKey = string.Empty;
                                    if (bIsShared)
                                    {
                                        sDefaultcasetypePartnerProfileTableKey = ztcTable.CreateOrUpdateCaseTypePartner(sCaseTypeVersionId, hierarchicalSubBook, xmlDoc);
                                    }

                                    //Create or update profile
                                    CasesProfile cp = new CasesProfile(m_App);
                                    cp.NewCaseTypeProfile = bCreateCaseTypeProfile;
                                    cp.CaseTypeStatusTableKey = sDefaultCaseTypeStatusTableKey;
                                    cp.CaseTypeResultTableKey = sDefaultCaseTypeResultTableKey;
                                    cp.CaseTypePartnerTableKey = sDefaultcasetypePartnerProfileTableKey;
                                    cp.CaseAttributesList = xcNodeAttributeList;
                                    cp.CasePropertiesList = xmlDoc.SelectNodes("/CaseType/Properties/Property");
                                    cp.StatusNodeList = xmlDoc.SelectNodes("/CaseType/Statusses/Status");
                                    cp.CaseDecisionList = xmlDoc.SelectNodes("/CaseType/CaseTypeDecisions/CaseTypeDecision/Decision");
                                    // The XPath selects Statusses elements that contain at least
                                    // one Status with InformInitiator=1. Only whether anything
                                    // matched is used, as a flag for the document sync.
                                    XmlNodeList xnInformInitiatorNodeList = xmlDoc.SelectNodes("/CaseType/Statusses[Status/@InformInitiator=1]");
                                    bool bStatussedInformInitiator = xnInformInitiatorNodeList != null && xnInformInitiatorNodeList.Count > 0;
                                    cp.ResultNodeList = xmlDoc.SelectNodes("/CaseType/Results/Result");

                                    DornenoProfile profRef;
                                    if (bIsShared)
                                    {
                                        // For shared case types the partner table key is stored in
                                        // the book's URL column. It is persisted by the
                                        // hierarchicalSubBook.Commit further down.
                                        hierarchicalSubBook.ItemDataRow["URL"] = sDefaultcasetypePartnerProfileTableKey;
                                        // This path has no leading slash, but it is evaluated from
                                        // the document node, so it selects the same nodes as the
                                        // absolute form used elsewhere.
                                        cp.PartnerNodeList = xmlDoc.SelectNodes("CaseType/CasetypePartnerCustomers/CasetypePartnerCustomer");
                                        //Create default user role if not exist when sycning shared case typw
                                        string sCaseTypeCustomerId = Global.GetAttributeValue(xcNodeAttributeList, "CustomerId");
                                        // A default handling role is created only on the online
                                        // server, only when the case type's CustomerId differs
                                        // from the configured ZtcCustomerId, and only when the
                                        // role table came back empty rather than null.
                                        if (ConfigDornenoOnline.IsDornenoOnlineServer && sCaseTypeCustomerId != m_App.Config.ZtcCustomerId)
                                        {
                                            DataTable dt = m_App.UserRole.GetAllUserRoles("UserRole");
                                            if (dt != null && dt.Rows.Count == 0)
                                                CreateDefaultHandlingRoleForDornenoOnline();
                                        }
                                    }
                                    cp.DecisionDocumentList = xmlDoc.SelectNodes("/CaseType/CaseTypeDocuments/CaseTypeDocument[Document/@InitiatesDecisionMakingProcess=1]");
                                    cp.ExternalApplicationNodeList = xmlDoc.SelectNodes("CaseType/CaseTypeExternalApplications/CaseTypeExternalApplication");
                                    cp.CustomedFieldList = xmlDoc.SelectNodes("CaseType/CustomizedFields/CustomizedField");
                                    // profRef is kept for two later uses: the TEXT4 field lookup
                                    // for folder formulas and the entity definition for question
                                    // value lists.
                                    profRef = cp.CreateOrUpdateCaseTypeProfile(hierarchicalSubBook);

                                    // The folder formula branch runs only when the PhysicalFolder
                                    // attribute equals "1", compared case-insensitively.
                                    if (string.Compare(Global.GetAttributeValue(cp.CaseAttributesList, "PhysicalFolder"), "1", true) == 0)
                                    {
                                        string sCustomizedFormulaId = string.Empty;
                                        DornenoProfile profRefObj = new DornenoProfile(m_App, DornenoProfile.ProfileType.Folder);
                                        // The formula profile key is read from the root case
                                        // attribute FOLDERFORMULAPROFILE. A new profile is created
                                        // when the key is empty or no longer exists. If creation
                                        // returns null, sCustomizedFormulaId keeps its earlier
                                        // value.
                                        MappingField.RootCaseAttributeExists("FOLDERFORMULAPROFILE", out sCustomizedFormulaId);
                                        if (string.IsNullOrEmpty(sCustomizedFormulaId) || !profRefObj.Exists(sCustomizedFormulaId))
                                        {
                                            profRefObj = cp.CreateOrUpdateFormulaProfile(sCustomizedFormulaId);
                                            if (profRefObj != null)
                                            {
                                                sCustomizedFormulaId = profRefObj.ProfileKey;
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(sCustomizedFormulaId))
                                        {
                                            // Both formulas are created on the same formula
                                            // profile and field TEXT3, differing only in name and
                                            // in the numeric arguments.
                                            cp.CreateFolderFormula(sCustomizedFormulaId, "FORMULA1", FOLDERFORMULA1, "TEXT3", 2, 1);
                                            cp.CreateFolderFormula(sCustomizedFormulaId, "FORMULA2", FOLDERFORMULA2, "TEXT3", 1, 1);
                                        }
                                        //Link folder formula to profile formula
                                        DornenoField df = profRef.FindField("TEXT4");
                                        // The book formula link is made only when the case type
                                        // profile has a TEXT4 field.
                                        if (df != null)
                                        {
                                            hierarchicalSubBook.LinkBookFormula(df.ItemFieldKey, FOLDERFORMULA1, "/", FOLDERFORMULA2);
                                        }
                                    }

                                    //Create or update casetype documents
                                    var ctd = new CaseTypeDocument(m_App);
                                    // Documents receive the inform-initiator flag computed above
                                    // and whether the profile is new.
                                    ctd.CreateOrUpdateCaseTypeDocuments(hierarchicalSubBook,
                                        sCaseTypeVersionId, xmlDoc, bStatussedInformInitiator, bCreateCaseTypeProfile);

                                    //Create or update casetype decisions
                                    CaseTypeDecision ctdn = new CaseTypeDecision(this.m_App);
                                    ctdn.CreateOrUpdateCaseTypeDecisions(hierarchicalSubBook,
                                        sCaseTypeVersionId, xmlDoc);

                                    //Create or update the checklist and the corresponding actions by type id. 
                                    Checklist checklist = new Checklist(m_App);
                                    checklist.SharedCaseType = bIsShared;
                                    // DirectingPartner is true when the case type's CustomerId
                                    // equals Global.CustomerId, ignoring case.
                                    checklist.DirectingPartner = string.Compare(Global.GetAttributeValue(xcNodeAttributeList, "CustomerId"), Global.CustomerId.ToString(), true) == 0;
                                    checklist.CreateChecklist(sCaseTypeVersionId, xmlDoc);

                                    //Create Action type
                                    ActionType at = new ActionType(m_App);
                                    // Action types are created after the checklist, using the same
                                    // version id and document.
                                    at.CreateActionType(sCaseTypeVersionId, xmlDoc);

                                    //Create or update the ZTC Workflow (if this flag is set, otherwise remove custom workflow from casetype)
                                    string sWorkflowId = string.Empty;
                                    // When a workflow is wanted, it is built and linked.
                                    // Otherwise, an existing book has any workflow made by this
                                    // sync removed, and a new book needs no cleanup.
                                    if (bShouldCreateWorkflow)
                                    {
                                        System.Diagnostics.Trace.WriteLine("Skipworkflow : false");
                                        IGaltaNiaWorkFlow iGaltaNiaWorkFlowRef = ZtcWorkflow.CreateWorkflow(hierarchicalSubBook,
                                            xmlDoc, sDefaultCaseTypeStatusTableKey, sDefaultCaseTypeResultTableKey, ref sWorkflowId);
                                        if (iGaltaNiaWorkFlowRef != null)
                                        {
                                            // BOL8 records the shared flag as "1" or "0" on the
                                            // workflow item before it is committed and linked.
                                            iGaltaNiaWorkFlowRef.ItemDataRow["BOL8"] = bIsShared ? "1" : "0";
                                            iGaltaNiaWorkFlowRef.Commit();
                                            //Assign new workflow to sub book
                                            AssignDefaultWorkflow(hierarchicalSubBook, iGaltaNiaWorkFlowRef, bCreateCaseTypeProfile);
                                        }
                                    }
                                    // -- if there is an old one, check if it is a ZTC workflow. 
                                    // -- If so, remove it, if not, do not remove it, because that is a user defined workflow.
                                    else if (!bCreateCaseTypeProfile)
                                    {
                                        System.Diagnostics.Trace.WriteLine("Skipworkflow : true");
                                        string sOldWorkflowKey = String.Empty;
                                        // Only the first related DEFAULTWORKFLOWSETTING key is
                                        // inspected. This is the same relation that
                                        // AssignDefaultWorkflow writes, with TEXT1 holding the
                                        // workflow key.
                                        string[] arrRelWorkflowKeys = hierarchicalSubBook.GetRelItemKeys("DEFAULTWORKFLOWSETTING", "BOOKDEFAULTWORKFLOW", true);
                                        if (arrRelWorkflowKeys != null && arrRelWorkflowKeys.Length > 0)
                                        {
                                            sOldWorkflowKey = arrRelWorkflowKeys[0];//Default Workflow may be of Default workflow
                                        }

                                        if (!string.IsNullOrEmpty(sOldWorkflowKey))
                                        {
                                            GaltaNiaWorkFlow workflowKeyRef = new GaltaNiaWorkFlow(sOldWorkflowKey, m_App);
                                            // sWorkflowId receives the workflow key that the
                                            // mapping holds for this case type version. The
                                            // setting is deleted only when its TEXT1 matches that
                                            // key exactly, ordinal and case-sensitive, so a
                                            // default workflow chosen by a user is left in place.
                                            MappingField.CaseTypeWorkflowExists(sCaseTypeVersionId, ref sWorkflowId);
                                            if (workflowKeyRef != null && !string.IsNullOrEmpty(sWorkflowId)
                                                && string.Compare(sWorkflowId, DornenoGlobal.ConvertNullAndTrim(workflowKeyRef.ItemDataRow["TEXT1"])) == 0)
                                            {
                                                //At this point we know this workflow was created by us for sure, so we can delete it.
                                                workflowKeyRef.DeleteItem();
                                                System.Diagnostics.Trace.WriteLine("Old ZTC worlflow unlinked");
                                            }
                                        }
                                    }

                                    //Create or update metadata related to the case type
                                    UserProfile uProf = new UserProfile(m_App);
                                    // Access rights are applied to the FOLDER items of the book
                                    // after all other entities exist, with the new-profile flag
                                    // deciding whether rights are set up fresh.
                                    uProf.SetUserProfileRights(xmlDoc.SelectNodes("/CaseType/AccessRights/AccessRight"), hierarchicalSubBook.ItemKey, "FOLDER", bCreateCaseTypeProfile, true);

                                    // This commit persists the URL column and any other changes
                                    // made to the book's data row after CreateCaseType committed
                                    // it.
                                    hierarchicalSubBook.Commit();

                                    //Create entity definitions for valuelists
                                    if (xmlDoc.SelectSingleNode("//CaseType/CaseTypeDocuments/CaseTypeDocument/Document[@QuestionCount!='0']") != null)
                                    {
                                        string sCaseTypeDesc = Global.GetAttributeValue(xcNodeAttributeList, "Description");
                                        // The version id is re-read from the attributes here
                                        // rather than taken from the ref variable that
                                        // CreateCaseType received.
                                        string sCasetTypeVersionId = Global.GetAttributeValue(xcNodeAttributeList, "VersionId");
                                        ConnectEntityDefinition connEntDef = new ConnectEntityDefinition(m_App,
                                            Global.StripText(sCaseTypeDesc), sCaseTypeDesc, hierarchicalSubBook.ItemKey, sCasetTypeVersionId);
                                        connEntDef.CreateOrUpdateEntityDefinition(profRef);
                                    }
                                    //Update Zaaktypen variable so the custom profiles for integration partners are synced as well
                                    if (bIsShared
                                        && String.IsNullOrWhiteSpace(m_App.Config.GetGlobalConfigVar("ZTCSHAREDCASETYPESPRESENT", String.Empty)))
                                    {
                                        bool bOrgValue = m_App.Config.AlwaysWriteGlobalConfigVar;
                                        m_App.Config.AlwaysWriteGlobalConfigVar = true;
                                        m_App.Config.SetGlobalConfigVar("ZTCSHAREDCASETYPESPRESENT", "True");
                                        m_App.Config.AlwaysWriteGlobalConfigVar = bOrgValue;
                                    }
                                    // FOLDER and DOCUMENT caches are cleared on both the update
                                    // and the deactivation paths, so later reads see the new books
                                    // and profiles.
                                    m_App.Cache.CacheResetAll(string.Empty, "FOLDER");
                                    m_App.Cache.CacheResetAll(string.Empty, "DOCUMENT");
                                    return hierarchicalSubBook;

                                }
                            }
                        }
                        else
                        {
                            // Reached when ShouldSyncCaseType found nothing to do.
                            return null;
                        }
                    }
                    else
                    {
                        //de-activate CaseType code
                        IGaltaNiaContainer hierarchicalSubBook = DeActivateCaseType(sCaseTypeVersionId, xmlDoc);
                        m_App.Cache.CacheResetAll(string.Empty, "FOLDER");
                        m_App.Cache.CacheResetAll(string.Empty, "DOCUMENT");
                        return hierarchicalSubBook;
                    }
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("Mapping XML for sub book MetaData Item is not loaded");
                }
            }
            catch (Exception exp)
            {
                // Every exception is swallowed here, including the one DeActivateCaseType
                // rethrows, and the method then returns null.
                System.Diagnostics.Trace.WriteLine(exp);
            }
            finally
            {
                m_App.Config.DisableItemEvents = bOldDisableItemEvents;
            }

            // Reached when the mapping profile is missing, after any exception, or when
            // CreateCaseType gave no container.
            return null;
        }

        /// <summary>
        /// Create default user role for handling rights in DornenoOnline
        /// </summary>
        private void CreateDefaultHandlingRoleForDornenoOnline()
        {
            // Creates one user role under ROLES, named from the DEFAULT_HANDLINGROLENAME resource,
            // and links every user to it. It then registers the role in the mapping and the admin
            // container. Errors are only traced.
            try
            {
                if (ConfigDornenoOnline.IsDornenoOnlineServer)
                {
                    GaltaNiaUserRole duSystemMigrationUserRole = new GaltaNiaUserRole();
                    duSystemMigrationUserRole.Application = m_App;
                    string sCciKey = string.Empty;

                    if (duSystemMigrationUserRole.NewItem("ROLES", "USRROLE"))
                    {
                        duSystemMigrationUserRole.ItemDataRow["SUBJECT1"] = Global.LoadString("DEFAULT_HANDLINGROLENAME");
                        // The key is taken before Commit and is the only signal that the role
                        // exists. If NewItem fails, it stays empty and the registration below is
                        // skipped.
                        sCciKey = duSystemMigrationUserRole.ItemKey;
                        duSystemMigrationUserRole.Commit();
                        System.Diagnostics.Trace.WriteLine("Default Userrole for Dorneno online is created. Item Key:" + sCciKey);

                        DataTable dtbl = DornenoUser.GetAllUserList(m_App);

                        if (dtbl != null && dtbl.Rows.Count > 0)
                        {
                            string sNameKey;
                            foreach (DataRow dr in dtbl.Rows)
                            {
                                // Each user is linked by its ITEM_KEY column through the USERROLE
                                // relation. An empty or null user table leaves the role without
                                // members.
                                sNameKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                                duSystemMigrationUserRole.LinkItemByKey(sNameKey, "USERROLE", false);
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(sCciKey))
                    {
                        //Add roll to mapping tabel for reuse.
                        MappingField.AddHandlingRole("DEFAULT_HANDLINGROLENAME", sCciKey);
                        //Add to admin container.
                        AdminContainer.AddD5ItemToAdminContainer("ROLES", sCciKey, "ITEM", m_App);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }//End of try/catch
        }

        /// <summary>
        /// With bEmptyBook set, this clears checklists, action types, the status and result tables,
        /// and deactivates each mapped document book. With bArchiveWorkflow set, it deletes the
        /// workflow mapped to the version when the key resolves to a workflow item.
        /// </summary>
        private void DeleteCaseTypeEntities(string sCaseTypeVersionId, string sItemKey, bool bEmptyBook, bool bArchiveWorkflow, XmlNodeList xnAccessRoles)
        {
            if (bEmptyBook)
            {
                Checklist checklist = new Checklist(m_App);
                checklist.DeleteAllCaseTypeCheckList(sCaseTypeVersionId);

                ActionType at = new ActionType(m_App);
                at.DeleteAllCaseTypeActionTypes(sCaseTypeVersionId);

                ZtcTable ztcTbl = new ZtcTable(m_App);
                ztcTbl.DeleteTable(sCaseTypeVersionId, "statustable");
                ztcTbl.DeleteTable(sCaseTypeVersionId, "resulttable");


                CaseTypeDocument ctd = new CaseTypeDocument(m_App);
                // Each entry returned for the case type version is passed as the document version
                // number, together with the access roles, so the document books are deactivated
                // rather than deleted.
                foreach (string sVersionNr in MappingField.GetAllCaseTypeDocuments(sCaseTypeVersionId))
                {
                    ctd.DeActivateDocumentBook(sCaseTypeVersionId, sVersionNr, xnAccessRoles);
                }
            }

            if (bArchiveWorkflow)
            {
                //Mark the current casetype workflow as deleted
                string sWorkflowKey = String.Empty;
                if (MappingField.CaseTypeWorkflowExists(sCaseTypeVersionId, ref sWorkflowKey))
                {
                    // The as-cast yields null when the key does not resolve to a workflow, and
                    // then nothing is deleted.
                    IGaltaNiaWorkFlow iGaltaNiaWorkFlowRef = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sWorkflowKey, m_App, "WORKFLOW") as IGaltaNiaWorkFlow;
                    if (iGaltaNiaWorkFlowRef != null)
                    {
                        iGaltaNiaWorkFlowRef.DeleteItem();
                    }
                }
            }
        }

        /// <summary>
        /// Deactivation happens only once ValidUntil has passed. A book that still has cases is
        /// kept read-only and marked sync-controlled, while an empty book is removed along with all
        /// its entities and its profile.
        /// </summary>
        private IGaltaNiaContainer DeActivateCaseType(string sCaseTypeVersionId, XmlDocument oPublishedXmlDoc)
        {
            try
            {
                //CaseType Validation
                XmlNode xmlCaseTypeNode = oPublishedXmlDoc.SelectSingleNode("/CaseType");
                XmlNodeList accessRolesList = oPublishedXmlDoc.SelectNodes("/CaseType/AccessRights/AccessRight");
                XmlAttributeCollection xcNodeAttributeList = xmlCaseTypeNode.Attributes;
                // Without a ValidUntil value, the limit stays DateTime.MaxValue, DateTime.Now is
                // never greater, and the else branch only traces that the case type is still
                // valid.
                DateTime sCaseTypeValidDateTime = DateTime.MaxValue;
                // This variable holds the ValidUntil text, parsed as local time below. For
                // example, a value of yesterday makes the condition true and deactivation
                // proceeds.
                var sCaseTypeValidFromDate = Global.GetAttributeValue(xcNodeAttributeList, "ValidUntil");
                var sCastetypeDesc = Global.GetAttributeValue(xcNodeAttributeList, "Description");
                if (!string.IsNullOrWhiteSpace(sCaseTypeValidFromDate))
                    sCaseTypeValidDateTime = Global.ToDateTimeLocal(sCaseTypeValidFromDate);
                if (DateTime.Now > sCaseTypeValidDateTime)
                {
                    //CaseType(HierarchicalSubBook) Deactivation code 
                    string sHierarchicalSubBookKey = string.Empty;
                    Trace.WriteLine("DeActivateCaseType versionId " + sCaseTypeVersionId);
                    if (MappingField.CaseTypeExists(sCaseTypeVersionId, ref sHierarchicalSubBookKey))
                    {
                        IGaltaNiaContainer primaryContainerData = (Dorneno.GaltaNia.GaltaNia
                            .GetIGaltaNiaFromKey(sHierarchicalSubBookKey, m_App,
                            "CONTAINER") as IGaltaNiaContainer);
                        System.Diagnostics.Trace.WriteLine("CaseType " + primaryContainerData?.Title + " deactivation started");
                        if (primaryContainerData != null && primaryContainerData.Exists) //Deactivate CaseType Book only when subbook is exist
                        {

                            // The mapping is marked deleted before the case count is checked, so
                            // both branches below leave the version marked. CreateCaseType clears
                            // this mark again if the case type is later re-published.
                            MappingField.MarkDeleted("casetype", sCaseTypeVersionId, true, true);
                            //Check for cases in CaseType Book (Hierarchical Sub Book)
                            int iChildren = primaryContainerData.CountChildren("FOLDER");
                            if (iChildren < 1)
                            {
                                iChildren = m_App.Lock.ResetLockData(primaryContainerData.ItemKey, "FOLDER", false, false);
                            }
                            // A book with cases is kept: read rights are set,
                            // mbrfDornenoSyncControlled is added and committed, the workflow is
                            // deleted, and metadata is re-synced from the XML. CreateCaseType
                            // removes that flag again on a later update.
                            if (iChildren > 0)
                            {
                                UserProfile uProf = new UserProfile(m_App);
                                uProf.SetReadRights(primaryContainerData.ItemKey, "FOLDER", accessRolesList);
                                primaryContainerData.BookProperties = primaryContainerData.BookProperties | DornenoApp.App.BookProperty.mbrfDornenoSyncControlled;
                                primaryContainerData.Commit();
                                DeleteCaseTypeEntities(sCaseTypeVersionId, primaryContainerData.ItemKey, false, true, accessRolesList);

                                MetaData mtad = new MetaData(m_App);
                                mtad.SyncMetaDataItem(primaryContainerData,
                                    MappingField.BookMetaDataItemProfile, xcNodeAttributeList, oPublishedXmlDoc);
                            }
                            else
                            {
                                // Both flags are true here, so every case type entity and the
                                // workflow are removed before the book and its profile.
                                DeleteCaseTypeEntities(sCaseTypeVersionId, primaryContainerData.ItemKey, true, true, accessRolesList);
                                PublishedCaseType.DeleteBookAndProfile(primaryContainerData, true);
                            }
                            System.Diagnostics.Trace.WriteLine("DeActivateCaseType " + sCastetypeDesc + " versionId " + sCaseTypeVersionId + " is completed");
                            return primaryContainerData;
                        }
                    }
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("CaseType :" + sCastetypeDesc + ", VersionId : " + sCaseTypeVersionId + ", marked deleted in Zaaktypen, but can not be deactivated in JOIN because it is still valid till : " + sCaseTypeValidFromDate);
                }
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLine(exp);
                // The exception is rethrown after tracing. The caller traces it again and returns
                // null.
                throw;
            }
            // Reached when the case type is still valid, has no mapping entry, or its container is
            // missing.
            return null;
        }

        /// <summary>
        /// Returns the container's IsDeleted state after deletion. It returns false when the
        /// container does not exist or an exception occurs. The profile is deleted first,
        /// regardless of whether the book deletion later succeeds.
        /// </summary>
        internal static bool DeleteBookAndProfile(IGaltaNiaContainer dic, bool bDeleteProfile)
        {
            bool bSucceeded = false;
            try
            {
                if (bDeleteProfile)
                {
                    DornenoProfile prof = new DornenoProfile(dic.Application, DornenoProfile.ProfileType.Folder);
                    // The as-cast gives null when the column does not hold a string. That null is
                    // what prof.Exists receives.
                    string sProfile = dic.ItemDataRow["ITEMPROFILE_KEY2"] as string;
                    if (prof.Exists(sProfile))
                    {
                        prof = new DornenoProfile(dic.Application, sProfile, DornenoProfile.ProfileType.Folder);
                        if (prof != null && prof.DeleteItemProfile(string.Empty))
                        {
                            System.Diagnostics.Trace.WriteLine("Item Profile Deleted : " + dic.Title);
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine("Failed to delete Item Profile : " + dic.Title);
                        }
                    }
                }
                if (dic.Exists)
                {
                    Dorneno.DornenoApp.App targetapp = dic.Application;
                    string tempAppId = targetapp.AppId;
                    // The book is loaded and deleted under the AppId
                    // "BACKGROUNDSERVICE_DELETEBOOK" with SkipLockCheckForZTCSync set in its
                    // display context. The original AppId is put back afterwards.
                    targetapp.AppId = "BACKGROUNDSERVICE_DELETEBOOK";

                    IGaltaNiaContainer icBook = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(dic.ItemKey, targetapp, "CONTAINER") as IGaltaNiaContainer;
                    System.Diagnostics.Trace.WriteLine("Deleted Book : " + icBook.Title);
                    icBook.DisplayContext["SkipLockCheckForZTCSync"] = true;
                    icBook.DeleteItem();

                    // Success is read from the reloaded book's IsDeleted rather than from a return
                    // value of DeleteItem.
                    bSucceeded = icBook.IsDeleted;

                    targetapp.AppId = tempAppId;
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("Failed to delete Book : " + dic.Title);
                }//End of if/else
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLine(exp);
            }
            return bSucceeded;
        }

        /// <summary>
        /// Returns true when the incoming Version is higher than the mapped one or UpdatedOn is
        /// later than the stored sync time. Otherwise it returns true when a child entity became
        /// invalid after the last sync. Any exception, for example a missing UpdatedOn that
        /// XmlConvert cannot parse, gives false.
        /// </summary>
        public bool ShouldSyncCaseType(XmlDocument oPublishedXmlDoc, string sCaseTypeVersionId)
        {
            try
            {
                XmlNode xmlCaseTypeNode = oPublishedXmlDoc.SelectSingleNode("/CaseType");
                XmlAttributeCollection xcNodeAttributeList = xmlCaseTypeNode.Attributes;
                // Setting IsVersionChanged here is a side effect that ProcessCaseTypeXml relies
                // on. If an exception occurs before this point, the property keeps its value from
                // an earlier call.
                int iCasetypeMappedVersion = MappingField.GetCaseTypeVersion(sCaseTypeVersionId);
                int iCasetypeVersion = DornenoGlobal.ConvertNullToInt32(Global.GetAttributeValue(xcNodeAttributeList, "Version"));
                if (iCasetypeVersion > iCasetypeMappedVersion)
                    IsVersionChanged = true;
                else
                    IsVersionChanged = false;
                DateTime sCaseTypeLastUpdateDate = MappingField.GetCaseTypeLastUpdatedDate(sCaseTypeVersionId);
                
                // UpdatedOn is parsed as UTC, and CreateCaseType stores DateTime.UtcNow as the
                // last update. A re-run with the same UpdatedOn therefore compares an earlier
                // timestamp against the later sync time and falls through to the child check.
                if (XmlConvert.ToDateTime(Global.GetAttributeValue(xcNodeAttributeList,
                    "UpdatedOn"), XmlDateTimeSerializationMode.Utc) > sCaseTypeLastUpdateDate
                    || IsVersionChanged)
                {
                    return true;
                }
                else
                {
                    return !AllChildNodesAreStillValid(xmlCaseTypeNode, sCaseTypeLastUpdateDate); //We don't have to recreate the top level node, its update date has not changed.
                }
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLine(exp);
            }
            return false;
        }

        /// <summary>
        /// Walks the XML tree recursively and returns false at the first node that is invalid now
        /// but was still valid at the last sync, meaning its deletion or expiry has not been synced
        /// yet. Exceptions are traced and treated as valid.
        /// </summary>
        private bool AllChildNodesAreStillValid(XmlNode xn, DateTime dtCaseTypeLastUpdateDate)
        {
            try
            {
                // Both conditions must hold. A node already deleted or expired before the last
                // sync returns true from neither check failing here, so it does not force a new
                // sync.
                if (!Global.IsValidEntity(xn) && IsValidEntityFromLastCaseTypeUpdate(xn, dtCaseTypeLastUpdateDate))
                {
                    return false; //Parent has been deleted since the last update of the case type, sync needed.
                }
                foreach (XmlNode xnChild in xn.ChildNodes)
                {
                    // Subtrees named AccessRole, HandlingRole or PropertyTable are skipped. The
                    // pipes make the lookup match whole names only, so a node called "Role" does
                    // not match inside "AccessRole".
                    if ("|AccessRole|HandlingRole|PropertyTable|".IndexOf("|" + xnChild.Name + "|") < 0 && !AllChildNodesAreStillValid(xnChild, dtCaseTypeLastUpdateDate))
                    {
                        return false; // No need to process further
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }//End Of Try-Catch

            return true;
        }

        /// <summary>
        /// Returns false when the entity was already deleted or expired at the last sync time. A
        /// never-synced case type, whose stored date is DateTime.MinValue, always yields true.
        /// </summary>
        private bool IsValidEntityFromLastCaseTypeUpdate(
         XmlNode oEntity, DateTime dtCaseTypeLastUpdateDate)
        {
            bool bAllChildEntityAreValid = true;
            try
            {
                string sDeletedDate = DornenoGlobal.GetAttributeValue(ref oEntity, "DeletedOn", string.Empty);
                DateTime dtDeletedDate;
                // Example: a node deleted two days after the last sync keeps the result true, so
                // the caller's check requests a sync. A node deleted before the last sync gives
                // false, meaning it was already handled.
                if (!string.IsNullOrEmpty(sDeletedDate) && dtCaseTypeLastUpdateDate != DateTime.MinValue)
                {
                    dtDeletedDate = Global.ToDateTimeLocal(sDeletedDate);
                    if (dtCaseTypeLastUpdateDate.ToLocalTime() > dtDeletedDate)
                    {
                        bAllChildEntityAreValid = false;
                    }
                }
                string sValidFromUntil = DornenoGlobal.GetAttributeValue(ref oEntity, "ValidUntil", string.Empty);
                if (!string.IsNullOrEmpty(sValidFromUntil) && dtCaseTypeLastUpdateDate != DateTime.MinValue)
                {
                    DateTime dtValidFromUntil = Global.ToDateTimeLocal(sValidFromUntil);
                    // Only the date parts are compared, so a ValidUntil on the same day as the
                    // last sync already counts as expired at that sync.
                    if (dtCaseTypeLastUpdateDate.ToLocalTime().Date >= dtValidFromUntil.Date)
                    {
                        bAllChildEntityAreValid = false;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return bAllChildEntityAreValid;
        }

        /// <summary>
        /// Check if the attribute 'skipworkflow' is set. If so, it must not create a workflow, if not it must create one.
        /// </summary>
        private bool ShouldCreateWorkflow(XmlAttributeCollection xnCaseAttributesList)
        {
            // Returns the inverse of the SkipWorkflow attribute as converted by
            // DornenoGlobal.ConvertNullToBool. A null collection or an exception gives false, so
            // no workflow is built.
            bool bCreateWorkflow = false;
            try
            {
                if (xnCaseAttributesList != null)
                {
                    bCreateWorkflow = !DornenoGlobal.ConvertNullToBool(Global.GetAttributeValue(xnCaseAttributesList, "SkipWorkflow"));
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return bCreateWorkflow;
        }

        /// <summary>
        /// Update sub-book's default workflow with custom newly created workflow
        /// </summary>
        private void AssignDefaultWorkflow(IGaltaNiaContainer dicHierarchicalSubBook, IGaltaNiaWorkFlow diWorkflow, bool bCreateNew)
        {
            // Registers the workflow under FOLDERWORKFLOWS in the admin container, then points the
            // book's default workflow setting at it. The first existing setting is reused unless
            // the book is new or has none, in which case a new DEFAULTWORKFLOWSETTING item is
            // created under the book.
            AdminContainer.AddD5ItemToAdminContainer("FOLDERWORKFLOWS", diWorkflow.ItemKey, "ITEM", m_App);
            IGaltaNiaWorkFlow diWorkflowDefaultSetting = new GaltaNiaWorkFlow(string.Empty, m_App);
            string[] arrRelWorkflowKeys = dicHierarchicalSubBook.GetRelItemKeys("DEFAULTWORKFLOWSETTING", "BOOKDEFAULTWORKFLOW", true);
            string sRelWorkflowKey = String.Empty;
            if (arrRelWorkflowKeys != null && arrRelWorkflowKeys.Length > 0)
            {
                sRelWorkflowKey = arrRelWorkflowKeys[0];//Default Workflow may be of Default workflow
            }
            if (bCreateNew || string.IsNullOrWhiteSpace(sRelWorkflowKey))
            {
                diWorkflowDefaultSetting.NewItem(dicHierarchicalSubBook.ItemKey, "DEFAULTWORKFLOWSETTING");
            }
            else
            {
                diWorkflowDefaultSetting.ItemKey = sRelWorkflowKey;
            }
            if (diWorkflowDefaultSetting != null)
            {
                // TEXT1 holds the workflow key. This is the value the skip-workflow cleanup in
                // ProcessCaseTypeXml compares against the mapping before deleting the setting.
                diWorkflowDefaultSetting.ItemDataRow["TEXT1"] = diWorkflow.ItemKey;
                diWorkflowDefaultSetting.ItemDataRow["NUM2"] = "2";
                diWorkflowDefaultSetting.Commit();
                System.Diagnostics.Trace.WriteLine("New ZTC workflow linked");
                dicHierarchicalSubBook.Commit();
            }
        }

        /// <summary>
        /// Create or Update CaseType
        /// </summary>
        public IGaltaNiaContainer CreateCaseType(XmlAttributeCollection oCaseTypeAttributeCollection, ref string sCaseTypeVersionId, ref bool bNewCaseTypeCreated, bool bSharedCaseType = false, string sCasetypeId = "")
        {
            // There are four cases. A mapped, existing book is reused. A mapped book whose
            // container is gone has its mapping dropped and is recreated. An unmapped case type
            // whose description matches a book is mapped to that book. Anything else gets a new
            // book.
            IGaltaNiaContainer oHierarchicalSubBook = null;

            try
            {
                IGaltaNiaContainer primaryContainerData = null;

                if (oCaseTypeAttributeCollection != null)
                {
                    // The indexer returns null when the Description attribute is absent. Reading
                    // Value then throws, which is traced and gives a null result.
                    string sCaseDesc = DornenoGlobal.ConvertNullAndTrim(oCaseTypeAttributeCollection["Description"].Value);
                    string sPrimaryContainerDataKey = string.Empty;

                    if (!MappingField.CaseTypeExists(sCaseTypeVersionId, ref sPrimaryContainerDataKey))
                    {
                        if (FindExistingBookByName(sCaseTypeVersionId, sCaseDesc, ref sPrimaryContainerDataKey))
                        {
                            primaryContainerData = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sPrimaryContainerDataKey, m_App, "CONTAINER") as IGaltaNiaContainer;
                            // Clearing the deleted mark lets a case type deactivated earlier
                            // become active again when it is re-published.
                            MappingField.MarkDeleted("casetype", sCaseTypeVersionId, false, true);
                        }
                        else
                        {
                            // bNewCaseTypeCreated is set only through this call. Reused books
                            // leave the caller's value untouched, which ProcessCaseTypeXml
                            // initialises to false.
                            primaryContainerData = CreateNewHierarchicalSubBook(sCaseTypeVersionId, ref bNewCaseTypeCreated);
                        }
                    }
                    else
                    {
                        if (FindExistingBookByKey(sPrimaryContainerDataKey))
                        {
                            primaryContainerData = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sPrimaryContainerDataKey, m_App, "CONTAINER") as IGaltaNiaContainer;
                            MappingField.MarkDeleted("casetype", sCaseTypeVersionId, false, true);
                        }
                        else
                        {
                            MappingField.DeleteCaseType(sCaseTypeVersionId, sPrimaryContainerDataKey);
                            primaryContainerData = CreateNewHierarchicalSubBook(sCaseTypeVersionId, ref bNewCaseTypeCreated);
                        }
                    }

                    DornenoApp.App.BookProperty propCaseType = primaryContainerData.BookProperties;
                    // IsSharedBook is only ever added, never removed, so a book stays shared even
                    // if later XML has no partner customers.
                    if (bSharedCaseType && (primaryContainerData.BookProperties & DornenoApp.App.BookProperty.IsSharedBook) != DornenoApp.App.BookProperty.IsSharedBook)
                    {
                        propCaseType |= DornenoApp.App.BookProperty.IsSharedBook;
                    }
                    // The sync-controlled flag that deactivation sets on books with cases is
                    // cleared, because the case type is being published again.
                    if ((propCaseType & DornenoApp.App.BookProperty.mbrfDornenoSyncControlled) == DornenoApp.App.BookProperty.mbrfDornenoSyncControlled)
                    {
                        propCaseType &= ~DornenoApp.App.BookProperty.mbrfDornenoSyncControlled;
                    }
                    primaryContainerData.BookProperties = propCaseType;
                    primaryContainerData.ItemDataRow["TEXT1"] = sCaseDesc;
                    primaryContainerData.ItemType2 = "FOLDER";
                    primaryContainerData.ItemDataRow["MARK"] = sCaseTypeVersionId;
                    primaryContainerData.Commit();
                    // The stored UTC time and Version are what ShouldSyncCaseType compares against
                    // on the next run, so this must happen only after the container was committed.
                    MappingField.UpdateCaseTypeLastUpdatedDateAndVersion(sCaseTypeVersionId, DateTime.UtcNow, Global.GetAttributeValue(oCaseTypeAttributeCollection, "Version"));
                    oHierarchicalSubBook = primaryContainerData;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return oHierarchicalSubBook;
        }

        /// <summary>
        /// Looks for a container below the ZTC root book whose TEXT1 equals the description,
        /// ignoring case, by upper-casing both sides. On a match it records the mapping before
        /// returning the key.
        /// </summary>
        private bool FindExistingBookByName(string sCaseTypeVersionId, string sDescription, ref string sItemKey)
        {
            if (string.IsNullOrEmpty(sDescription))
            {
                return false;
            }

            string sSql = m_App.Item.FindChildItem(m_App.Config.ZtcRootBookKey, "CONTAINER",
                   m_App.DataConn.UpperWhenNeeded("TEXT1") + " = " + m_App.DataConn.SqlEncode(sDescription.ToUpper()));

            // Although named sSql, this value is used as the found item key. An empty result means
            // no match.
            if (string.IsNullOrEmpty(sSql)) 
            {
                return false;
            }

            // The mapping entry is written here as a side effect, so the caller does not add it
            // again.
            MappingField.AddCaseType(sCaseTypeVersionId, sSql);
            System.Diagnostics.Trace.WriteLine($"Duplicate casetype found for {sDescription}, case type id {sCaseTypeVersionId}, reusing existing book {sSql}", "WARNING");
            sItemKey = sSql;
            return true;
        }

        /// <summary>
        /// Returns true only when the key belongs to a CONTAINER child of the configured ZTC root
        /// book. An empty key returns false without querying.
        /// </summary>
        private bool FindExistingBookByKey(string sItemKey)
        {
            if (string.IsNullOrEmpty(sItemKey))
            {
                return false;
            }

            string sSql = m_App.Item.FindChildItem(m_App.Config.ZtcRootBookKey, "CONTAINER",
                   m_App.DataConn.UpperWhenNeeded("ITEM_KEY") + " = " + m_App.DataConn.SqlEncode(sItemKey));

            //If there are any book items returned, there is no need to continue
            if (!string.IsNullOrEmpty(sSql) && sSql.Length > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Creates an uncommitted FOLDER container under Global.RootCaseTypeKey and adds four
        /// property flags to NUM1 while keeping any bits already there. The version is mapped to
        /// the new key. CreateCaseType sets the remaining fields and commits.
        /// </summary>
        private IGaltaNiaContainer CreateNewHierarchicalSubBook(string sCaseTypeVersionId, ref bool bNewCaseTypeCreated)
        {
            IGaltaNiaContainer container = new GaltaNiaContainer();
            // The flag is reset first and set true only on the last step, so an exception part-way
            // leaves it false.
            bNewCaseTypeCreated = false;
            container.Application = m_App;
            container.NewItem(Global.RootCaseTypeKey, "FOLDER");
            int iCaseTypeFlag = DornenoGlobal.ConvertNullToInt32(container.ItemDataRow["NUM1"]);
            iCaseTypeFlag = iCaseTypeFlag | (int)DornenoApp.App.BookProperty.CanContainDocuments
                | (int)DornenoApp.App.BookProperty.IsSecured | (int)DornenoApp.App.BookProperty.mbrfSystem
                | (int)DornenoApp.App.BookProperty.participents;
            container.ItemDataRow["NUM1"] = iCaseTypeFlag;
            // Any in-memory cache entry for this item's BookProperties is dropped, so the
            // BookProperties read in CreateCaseType is not served from an earlier cached value.
            container.Application.Cache.InMemoryCache[container.ItemKey + "_BookProperties"] = null;
            MappingField.AddCaseType(sCaseTypeVersionId, container.ItemKey);
            bNewCaseTypeCreated = true;
            return container;
        }
    }

}
