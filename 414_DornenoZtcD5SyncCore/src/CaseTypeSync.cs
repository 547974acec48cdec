/*
 * Sets up and synchronises ZTC case type data inside a Dorneno application. The constructor that
 * takes an app stores it and runs Init at once. Init prepares the app through Global, gets the ZTC
 * service client, resolves the customer and then calls InitZtcData. InitZtcData runs a fixed chain
 * of load-and-create steps and checks Global.DatabaseConnectionProblem between most of them,
 * returning false at the first one that finds it set. Static state records whether this is an
 * online server and which databases were already reported as non-customers; all instances in the
 * process share it. CreateCaseType and GetCaseTypeDetailsAsync use the client stored by Init, so
 * they depend on Init having reached that step first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex.Apm;
using GaltaNiaContainer = Dorneno.GaltaNias.OGaltaNiaContainer;

namespace Dorneno.Ztc.D5SyncCore
{
    /// <summary>
    /// Synchronisation of new or updated created ZTC Publications to the Dorneno Server
    /// <para>Use case: Initial import after ZTC Deployment Step 2.1 and 2.3, and a Deployment Step 3.</para>
    /// </summary>
    public partial class CaseTypeSync
    {
        /// <summary>
        /// Set by the app constructor and replaced by InitZtcData when a different app is passed
        /// in. The parameterless constructor leaves it null, so ZtcPublicationEnvId and the helper
        /// methods cannot run on such an instance until InitZtcData assigns it.
        /// </summary>
        private Dorneno.DornenoApp.App m_App;
        /// <summary>
        /// Service client stored by Init after Global.InitApp succeeds, or replaced by InitZtcData.
        /// It stays null if Init stops earlier, and CreateCaseType, GetCaseTypeDetailsAsync and
        /// InitZtcData all call through it.
        /// </summary>
        private WebServices.ZtcService.ZtcServiceClient m_zsc;

        /// <summary>
        /// Static, so it is set once by the static constructor and shared by every instance in the
        /// process.
        /// </summary>
        private static bool m_bDornenoOnline;
        /// <summary>
        /// Holds the database names that have already been traced as non-customers, so each
        /// database is reported only once per process however many instances run Init.
        /// </summary>
        private static List<string> m_lsDornenoOnlineNonCustomersLogged;
        /// <summary>
        /// The list of logged non-customers is created only on an online server, and it is the only
        /// place that touches it. Init reads it only when m_bDornenoOnline is true, which keeps it
        /// from being used while still null.
        /// </summary>
        static CaseTypeSync()
        {
            if (Dorneno.DornenoApp.ConfigDornenoOnline.IsDornenoOnlineServer)
            {
                m_bDornenoOnline = true;
                m_lsDornenoOnlineNonCustomersLogged = new List<string>();
            }
        }

        /// <summary>
        /// Cache for the publication environment id; empty means it has not been read from config
        /// yet.
        /// </summary>
        private string m_ZtcPublicationEnvId = string.Empty;
        /// <summary>
        /// Runs no Init, so m_App and m_zsc stay null until InitZtcData is called with values.
        /// </summary>
        public CaseTypeSync()
        {

        }
        /// <summary>
        /// SkipInit is assigned before Init runs because InitZtcData, reached from Init, reads it
        /// first and returns true without doing any work when it is set.
        /// </summary>
        public CaseTypeSync(Dorneno.DornenoApp.App app, bool bSkipInit = false)
        {
            m_App = app;
            SkipInit = bSkipInit;

            // Init returns false only when Global.InitApp fails; only then is SaveMappingField
            // skipped and CaseTypeSyncShouldAbort left true.
            if (Init())
            {
                Dorneno.Ztc.D5SyncCore.Global.SaveMappingField();
            }
        }
        /// <summary>
        /// Reads the value from m_App.Config lazily on first use. A config value that is blank or
        /// whitespace is fetched again on every read, because the check treats it as not yet
        /// cached.
        /// </summary>
        private string ZtcPublicationEnvId
        {
            get
            {
                if (string.IsNullOrWhiteSpace(m_ZtcPublicationEnvId))
                {
                    m_ZtcPublicationEnvId = m_App.Config.ZtcPublicationEnvId;
                }
                return m_ZtcPublicationEnvId;
            }
        }

        /// <summary>
        /// Retrieve a list of published case types
        /// </summary>
        public System.Guid[] GetPublisedCaseTypesAsync()
        {
            // Gets a fresh client from Global.GetZtcService instead of m_zsc, so this call does
            // not need Init to have stored a client.
            Guid[] gResult = null;
            try
            {
                // Any exception is traced and null is returned, so callers must handle null as
                // well as an empty array.
                gResult = Global.GetZtcService().GetPublisedCaseTypes(Global.CustomerId, WebServices.ZtcService.ZtcPublicationFormat.D53, this.ZtcPublicationEnvId);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return gResult;
        }

        /// <summary>
        /// Publish new casetype for Id
        /// </summary>
        public String CreateCaseType(System.Guid gCaseTypeId)
        {
            try
            {
                // Fetches the case type definition as D53 XML for the current customer and
                // environment; exceptions from the service fall to the catch below.
                string sXml = m_zsc.GetCaseTypeDetails(Global.CustomerId, gCaseTypeId, WebServices.ZtcService.ZtcPublicationFormat.D53, this.ZtcPublicationEnvId);
                PublishedCaseType publishedCaseType = new PublishedCaseType(m_App);
                if (!string.IsNullOrEmpty(sXml))
                {
                    // ProcessCaseTypeXml returns the root container it built, or null; only a
                    // non-null result counts as success.
                    IGaltaNiaContainer dicRoot = publishedCaseType.ProcessCaseTypeXml(sXml);
                    if (dicRoot != null)
                    {
                        // Archived entities are fixed only after a case type has been processed
                        // successfully, and before its title is returned.
                        AdminContainer.FixArchivedEntities(m_App);
                        return dicRoot.Title;
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            // Null covers three cases: empty XML, a null root container, and any exception along
            // the way.
            return null;
        }

        /// <summary>
        /// Retrieve XML of case type definition
        /// </summary>
        public string GetCaseTypeDetailsAsync(System.Guid gPublishedCaseTypesId)
        {
            // Unlike CreateCaseType, there is no try/catch here, so service exceptions reach the
            // caller.
            return m_zsc.GetCaseTypeDetails(Global.CustomerId, gPublishedCaseTypesId, WebServices.ZtcService.ZtcPublicationFormat.D53, this.ZtcPublicationEnvId);
        }

        /// <summary>
        /// Returns false only when Global.InitApp fails. A missing customer, a failing InitZtcData
        /// and any caught exception all still return true.
        /// </summary>
        private bool Init()
        {
            try
            {
                m_App.Config.AlwaysWriteGlobalConfigVar = true;
                if (Dorneno.Ztc.D5SyncCore.Global.InitApp(m_App) == false)
                {
                    m_bCaseTypeSyncShouldAbort = true;
                    return false;
                }

                m_zsc = Dorneno.Ztc.D5SyncCore.Global.GetZtcService();
                // InitCustomer uses the client to establish Global.CustomerId, which the logging
                // and every later service call rely on.
                if (Dorneno.Ztc.D5SyncCore.Global.InitCustomer(m_zsc))
                {
                    if (Dorneno.DornenoApp.ConfigDornenoOnline.IsDornenoOnlineServer)
                    {
                        System.Diagnostics.Trace.WriteLine(String.Format("{0} [{1}] casetypes.example customer id: {2}.", m_App.Config.License.CompanyName, m_App.DataConn.DatabaseName, Dorneno.Ztc.D5SyncCore.Global.CustomerId));
                        Trace.WriteLine("Updating Online Customer Id : " + Dorneno.Ztc.D5SyncCore.Global.CustomerId);
                    }

                    string sError;
                    // Neither the boolean result nor sError is checked here, so Init reports true
                    // whatever InitZtcData returns.
                    InitZtcData(m_App, this.m_zsc, out sError);
                }
                else if (m_bDornenoOnline)
                {
                    // The database name is the key for the once-per-process non-customer message.
                    string sDatabaseName = m_App.DataConn.DatabaseName;
                    // Checking Contains before Add means a database that reaches this branch again
                    // on a later instance is not logged twice.
                    if (!(m_lsDornenoOnlineNonCustomersLogged.Contains(sDatabaseName)))
                    {
                        m_lsDornenoOnlineNonCustomersLogged.Add(sDatabaseName);
                        System.Diagnostics.Trace.WriteLine(String.Format("{0} [{1}] is not identified to be a casetypes.example customer.", m_App.Config.License.CompanyName, sDatabaseName));
                    }
                }
                else
                {
                    // Reached only on servers that are not online servers, and it is traced on
                    // every call.
                    System.Diagnostics.Trace.WriteLine("No customer found. Skipping sync");
                }
            }
            catch (System.Exception exc)
            {
                // Exceptions are traced and swallowed, and execution falls through to return true.
                System.Diagnostics.Trace.WriteLine(exc);
            }
            return true;
        }
        /// <summary>
        /// <para>If true, Init() will not initialize case type data</para>
        /// <para>This is for instance useful when only the active data need to be retrieved from mapping fields</para>
        /// </summary>
        public bool SkipInit { get; set; }
        /// <summary>
        /// Set to true by Init when Global.InitApp fails. The public setter lets callers set or
        /// clear it afterwards.
        /// </summary>
        bool m_bCaseTypeSyncShouldAbort;
        /// <summary>
        /// Returns true if execution of Application_WaitingOperationsCompleted should be aborted
        /// </summary>
        public bool CaseTypeSyncShouldAbort
        {
            get { return m_bCaseTypeSyncShouldAbort; }
            set { m_bCaseTypeSyncShouldAbort = value; }
        }

        /// <summary>
        /// Represents the _Init procedure macro. 
        /// </summary>
        public bool InitZtcData(DornenoApp.App app, WebServices.ZtcService.ZtcServiceClient zsc, out string sError)
        {
            // The APM transaction spans the whole initialisation, and the using block disposes it
            // on every early return as well.
            using (Transaction apmTransaction = new Transaction("ZtcInit", "init", null))
            {
                // Records whether this run created the root book, so
                // UpdateRootExclusiveDocumentBookAndDocumentProfiles can later tell a new root
                // book from an existing one.
                bool bCreatedRootBook = false;
                sError = string.Empty;
                try
                {
                    // This returns before m_App and m_zsc are replaced, so the app and client
                    // passed in are ignored when SkipInit is set.
                    if (SkipInit)
                    {
                        return true;
                    }
                    // The parameters replace the fields because every helper below works through
                    // m_App and m_zsc instead of the arguments.
                    if (!ReferenceEquals(m_App, app))
                    {
                        m_App = app;
                    }
                    if (!ReferenceEquals(m_zsc, zsc))
                    {
                        m_zsc = zsc;
                    }

                    // Work starts only if the mapping dataset is loaded and no connection problem
                    // is already flagged. Otherwise sError gets a message and the method returns
                    // false.
                    if ((Global.MappingDataSet != null) && (Global.DatabaseConnectionProblem == false))
                    {
                        // From here each step is followed by a DatabaseConnectionProblem check,
                        // and the first check that finds it set returns false. Steps already
                        // completed are not undone.
                        MappingField.UpdateMappingDataSet();
                        if (Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        AdminContainer adminContainer = new AdminContainer(m_App);
                        adminContainer.CreateAdminContainers();

                        if (Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        UserProfile userProfile = new UserProfile(m_App);
                        // Access roles come from the service in D53 format and are loaded into
                        // user profiles.
                        userProfile.LoadUserProfiles(m_zsc.GetAccessRoles(Global.CustomerId, Dorneno.Ztc.D5SyncCore.WebServices.ZtcService.ZtcPublicationFormat.D53));
                        if (Dorneno.Ztc.D5SyncCore.Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        HandlingRole handlingRole = new HandlingRole(m_App);
                        handlingRole.LoadHandlingRoles(m_zsc.GetHandlingRoles(Global.CustomerId, Dorneno.Ztc.D5SyncCore.WebServices.ZtcService.ZtcPublicationFormat.D53));
                        if (Dorneno.Ztc.D5SyncCore.Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        OrganizationalUnit organizationalUnit = new OrganizationalUnit(m_App);
                        organizationalUnit.LoadOrganizationalUnitsAndRelatedEntities();
                        if (Dorneno.Ztc.D5SyncCore.Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        // One template loader is used for both kinds, so TemplateType must be set
                        // before each LoadTemplates call. Both template lists are fetched in J6024
                        // format.
                        clsTemplate clsTemplate = new clsTemplate(m_App);
                        clsTemplate.TemplateType = "Proposal"; //const
                        clsTemplate.LoadTemplates(m_zsc.GetProposalTemplates(Global.CustomerId, WebServices.ZtcService.ZtcPublicationFormat.J6024));
                        clsTemplate.TemplateType = "DecisionList"; //const
                        clsTemplate.LoadTemplates(m_zsc.GetDecisionListTemplates(Global.CustomerId, WebServices.ZtcService.ZtcPublicationFormat.J6024));

                        // There is no connection check between the template loads and the first
                        // action type creation.
                        ActionType actType = new ActionType(m_App);
                        actType.CreateActionTypeforManualDecision();

                        if (Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        actType.CreateActionTypeforDecisionMaking();
                        if (Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        // A check-case action type is created only when Global.CheckCaseActionType
                        // is empty or does not resolve to an action.
                        if (VerifyCheckCaseActiontypeExists() == false)
                        {
                            CreateCheckCaseActionType();
                        }
                        actType.CreateActionForRejectedCase();

                        // The root book has to exist before the root decision book, the metadata
                        // profile and the case profiles below, since they all work from
                        // Global.RootCaseTypeKey.
                        if (!CaseTypeRootBookExists())  //Check RootCaseType Existence
                        {
                            // The return value is ignored. The flag is set whenever a create was
                            // attempted, including when an existing key only had its deleted book
                            // restored.
                            CreateCaseTypeRootBook();
                            bCreatedRootBook = true;
                        }
                        if (Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        CaseTypeDecision.CreateRootDecisionBook();
                        if (Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        MetaData metaData = new MetaData(m_App);
                        // The metadata profile is attached to the root case type key, and its name
                        // is loaded as the NL string.
                        metaData.CreateMetaDataProfile(Global.RootCaseTypeKey, MappingField.BookMetaDataItemProfile, "bookdatakey", Global.LoadString("METADATAPROFILENAME", "NL"), "");
                        if (Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        ZtcTable ztcTable = new ZtcTable(m_App);
                        ztcTable.CreateDefaultTable();
                        if (Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        CasesProfile casesProfile = new CasesProfile(m_App);
                        string sProfileKey;
                        bool bNewRootCaseProfile = false;
                        // Resolves the root item profile. If the mapping has no ITEMPROFILEKEY, or
                        // the profile it names no longer exists, a profile with the localized root
                        // name is searched for. A profile found by name is written to the root
                        // container and the mapping; otherwise a new profile is created. For
                        // example, a stale key with no profile of that name leads to
                        // CreateRootCaseProfile.
                        if (MappingField.RootCaseAttributeExists("ITEMPROFILEKEY", out sProfileKey) == false || Global.ItemProfileExists(sProfileKey) == false)
                        {
                            if (EvdaBex.DornenoProfile.FindByName(m_App, Global.LoadString("ROOTCASEITEMPROFILE", "NL"), out sProfileKey))
                            {
                                Trace.WriteLine("Item Profile for Root Book is found by name. Updating in mapping xml and root casetype ITEMPROFILE_KEY2 field. Profile Key: " + sProfileKey, "WARNING");
                                IGaltaNiaContainer idic = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(Global.RootCaseTypeKey, m_App, "CONTAINER") as IGaltaNiaContainer;
                                idic.ItemDataRow["ITEMPROFILE_KEY2"] = sProfileKey;
                                idic.Commit();
                                MappingField.AddorUpdateRootCaseAttribute("itemprofilekey", sProfileKey);
                            }
                            else
                            {
                                sProfileKey = casesProfile.CreateRootCaseProfile();
                                bNewRootCaseProfile = true;
                            }

                        }
                        // Only a newly created profile with a non-empty key gets
                        // UpdateRootCaseProfile. An existing profile, or one found by name, skips
                        // this step.
                        if (!string.IsNullOrEmpty(sProfileKey) & bNewRootCaseProfile)
                        {
                            casesProfile.UpdateRootCaseProfile(sProfileKey, bNewRootCaseProfile);
                        }
                        if (Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        // bCreatedRootBook tells the update whether the root book was made in this
                        // run.
                        casesProfile.UpdateRootExclusiveDocumentBookAndDocumentProfiles(bCreatedRootBook);
                        if (Dorneno.Ztc.D5SyncCore.Global.DatabaseConnectionProblem)
                        {
                            return false;

                        }
                        MetadataSet metadataset = new MetadataSet(m_App);
                        // Metadata sets and document metadata sets are both fetched in J6024
                        // format.
                        metadataset.LoadMetadataSets(m_zsc.GetMetadataSets(Global.CustomerId, Dorneno.Ztc.D5SyncCore.WebServices.ZtcService.ZtcPublicationFormat.J6024));
                        if (Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        NonDMDocumentMetadataset nonDMDocumentMetadataset = new NonDMDocumentMetadataset(m_App);
                        nonDMDocumentMetadataset.LoadDocumentMetadatasets(m_zsc.GetDocumentMetadatasets(Global.CustomerId, Dorneno.Ztc.D5SyncCore.WebServices.ZtcService.ZtcPublicationFormat.J6024));
                        if (Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        casesProfile.UpdateDefaultWorkflowLinkProfile();
                        if (Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }

                        //Decision Making Profile
                        casesProfile.UpdateDecisionMakingProfile("");
                        if (Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }

                        //Decision List Profile
                        casesProfile.UpdateDecisionListProfile();
                        // The root container is loaded again after the profile updates.
                        // DefaultAnswerBook is filled with the root exclusive document book's key
                        // only when it is empty and that book exists.
                        IGaltaNiaContainer dic = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(Global.RootCaseTypeKey, m_App, "CONTAINER") as IGaltaNiaContainer;
                        if (dic != null)
                        {
                            if (string.IsNullOrEmpty(dic.DefaultAnswerBook) && dic.RootExclusiveDocumentBook != null)
                            {
                                dic.DefaultAnswerBook = dic.RootExclusiveDocumentBook.ItemKey;
                            }
                        }



                        // The notification role is checked after the profiles. Its errors are
                        // swallowed inside, so only the connection flag can stop the run here.
                        VerifyInitiatorRoleExists();
                        if (Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        DecisionListContainer decisionlistContainer = new DecisionListContainer(m_App);
                        decisionlistContainer.CreateRootDocumentBook();

                        if (Global.DatabaseConnectionProblem)
                        {
                            return false;
                        }
                        StatusHtmlTemplate statusHtmlTemplate = new StatusHtmlTemplate(m_App);
                        // Each status notification template is looked up by its config key and
                        // localized name, in the order last, other, first.
                        statusHtmlTemplate.VerifyHtmlTemplateExists("ZtcLastStatusHtmlEmalingTemplateKey", Global.LoadString("LAST_STATUS_NOTIFICATION_HTML_TEMPLATE_NAME"));
                        statusHtmlTemplate.VerifyHtmlTemplateExists("ZtcStatusHtmlEmalingTemplateKey", Global.LoadString("OTHER_STATUS_NOTIFICATION_HTML_TEMPLATE_NAME"));
                        statusHtmlTemplate.VerifyHtmlTemplateExists("ZtcFirstStatusHtmlEmalingTemplateKey", Global.LoadString("FIRST_STATUS_NOTIFICATION_HTML_TEMPLATE_NAME"));

                        // Failures in relation creation are caught inside, so the final result
                        // depends only on the connection flag.
                        CreateCaseTypeRelations();

                        return Global.DatabaseConnectionProblem == false;


                    }
                    else
                    {
                        sError = "MappingDataSet is not loaded. Skipping sync";
                        System.Diagnostics.Trace.WriteLine(sError);
                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception ends the run with false, and sError holds the exception
                    // message.
                    Trace.Write(ex);
                    sError = ex.Message;
                }
            }
            // Reached from the unloaded-mapping branch or after an exception. Successful runs and
            // connection failures return earlier.
            return false;
        }
        /// <summary>
        /// Create case to casetype references
        /// </summary>
        private void CreateCaseTypeRelations()
        {
            //Create Case to Case type References
            try
            {
                // For each CaseTypeRelationType value other than None, a relation named after the
                // value is created only if none of that type exists yet, so repeated runs add
                // nothing once every type has one.
                IGaltaNiaCaseRelation icr = GaltaNia.GaltaNia.GetIGaltaNiaFromType("CRELATION") as IGaltaNiaCaseRelation;
                if (icr != null)
                {
                    icr.Application = m_App;

                    foreach (EvdaBex.Ztc.CaseTypeRelation.CaseTypeRelationType i_ObjectiveType in System.Enum.GetValues(typeof(EvdaBex.Ztc.CaseTypeRelation.CaseTypeRelationType)))
                    {
                        if (i_ObjectiveType != EvdaBex.Ztc.CaseTypeRelation.CaseTypeRelationType.None && icr.GetCaseRelationByRelationType(i_ObjectiveType).Length == 0)
                        {
                            icr.NewCaseRelation(i_ObjectiveType.ToString(), i_ObjectiveType);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        /// <summary>
        /// Verify check Case actiontype actiontype
        /// </summary>
        private bool VerifyCheckCaseActiontypeExists()
        {
            // True only when the global key is non-empty and the expiring cache resolves it to an
            // IGaltaNiaAction. An exception gives false, and InitZtcData then creates a new action
            // type.
            bool bCheckCaseActionTypeKeyExists = false;
            try
            {
                if (!string.IsNullOrEmpty(Dorneno.Ztc.D5SyncCore.Global.CheckCaseActionType) && GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(Dorneno.Ztc.D5SyncCore.Global.CheckCaseActionType, m_App, "ACTION") is IGaltaNiaAction)
                {
                    bCheckCaseActionTypeKeyExists = true;
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bCheckCaseActionTypeKeyExists;
        }
        /// <summary>
        /// Create CheckCase actiontype
        /// </summary>
        private void CreateCheckCaseActionType()
        {
            try
            {
                // Builds a new action item. After Commit, its key is stored in
                // Global.CheckCaseActionType so that the next VerifyCheckCaseActiontypeExists
                // finds it. SUBJECT1 is the description in the current user's language.
                IGaltaNiaAction idia = GaltaNia.GaltaNia.GetIGaltaNiaFromType("ACTION") as IGaltaNiaAction;
                idia.Application = m_App;
                if (idia.NewItem("FOLDERACTION", "ACTION"))
                {
                    idia.ItemDataRow["SUBJECT1"] = Dorneno.Ztc.D5SyncCore.Global.LoadString("CHECKCASE_ACTION_DESCRIPTION", m_App.User.Language);
                    idia.ItemDataRow["TEXT2"] = "A";
                    idia.ItemDataRow["NUM3"] = 1;
                    idia.ItemDataRow["BOL2"] = "0";
                    idia.Commit();
                    Dorneno.Ztc.D5SyncCore.Global.CheckCaseActionType = idia.ItemKey;
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Create root book, if it does not exist.
        /// </summary>
        /// <returns>true if success</returns>
        private bool CreateCaseTypeRootBook()
        {
            // Returns false only when an exception is caught. With no stored key it creates a new
            // FOLDER with a fresh UID and the localized root name; with a key whose container does
            // not exist, it restores the deleted book instead.
            bool bSuccess = true;
            int iBookBrand = 0;
            try
            {
                Trace.WriteLine("Creating new casetype root book");
                if (string.IsNullOrEmpty(Global.RootCaseTypeKey))
                {
                    IGaltaNiaContainer idic = new GaltaNiaContainer();

                    idic.Application = m_App;
                    idic.NewItem("FOLDER", "FOLDER", EvdaBex.DornenoGlobal.DornenoGetUID(), Global.LoadString("ROOTCASENAME"));
                    iBookBrand = 43;
                    idic.ItemDataRow["NUM1"] = iBookBrand; //Document Book
                    idic.ItemDataRow["TEXT4"] = Global.LoadString("ROOTCASEDESCRIPTION");
                    idic.Commit();
                    // Clears the cached book properties for the new key, so later reads do not
                    // pick up a stale cache entry.
                    idic.Application.Cache.InMemoryCache[idic.ItemKey + "_BookProperties"] = null;
                    // Storing the key globally is what lets CaseTypeRootBookExists and the later
                    // InitZtcData steps find this book.
                    Global.RootCaseTypeKey = idic.ItemKey;
                }
                else
                {
                    Global.RestoreBookonDelete(Global.RootCaseTypeKey);
                }

            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
                bSuccess = false;
            }
            return bSuccess;
        }
        /// <summary>
        /// Verify whether root book exists
        /// </summary>
        /// <returns>true if exist</returns>
        private bool CaseTypeRootBookExists()
        {
            // Returns false when the key is empty, when the container does not exist, or when an
            // exception is thrown.
            try
            {
                if (!string.IsNullOrEmpty(Global.RootCaseTypeKey))
                {
                    IGaltaNiaContainer idic = new GaltaNiaContainer(Global.RootCaseTypeKey, m_App);
                    if (idic.Exists)
                    {
                        return true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }


        /// <summary>The role that status notifications go to (the global setting ZtcStatusNotificationRoleName, Initiator by
        /// default, as the computer actions read it) is made when no ROLE item has that name.</summary>
        private void VerifyInitiatorRoleExists()
        {
            try
            {
                // Unless the global setting overrides it, Initiator is the role name checked.
                string sRoleName = m_App.Config.GetGlobalConfigVar("ZtcStatusNotificationRoleName", "Initiator");
                if (DornenoApp.ItemRole.GetRoleItemByName(m_App, sRoleName) == null)
                {
                    IGaltaNia diRole = GaltaNia.GaltaNia.GetIGaltaNiaFromType("ROLE");
                    diRole.Application = m_App;
                    // The new role gets only SUBJECT1, set to the role name. Errors are traced and
                    // swallowed, so InitZtcData carries on.
                    if (diRole.NewItem("ROLE", "ROLE"))
                    {
                        diRole.ItemDataRow["SUBJECT1"] = sRoleName;
                        diRole.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
    }
}
