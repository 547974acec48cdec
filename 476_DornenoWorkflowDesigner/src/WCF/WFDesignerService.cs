/*
 * Serves the workflow designer's WCF operations on top of ASP.NET, with a fresh service instance
 * for each call. Each constructor first binds the request's HttpContext and clears any ambient
 * transaction, then authorizes the caller, letting only the Authenticate operation through
 * unauthenticated. The operations load and save workflows and workflow links, build drop-down
 * lists and tree views from list data, and report properties of decisions, computer actions, books
 * and actions. Most of them trace exceptions and return null, empty or default results instead of
 * faulting. List tables fetched without a filter go through a process-wide cache made of two
 * static dictionaries keyed by list type and deduplication mode, and entries expire after five
 * minutes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Threading;
using System.Web;
using System.Web.Security;
using Dorneno.QuanoBex;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Workflow.Designer.Interfaces;
using GaltaNiaWorkFlow = Dorneno.GaltaNias.OGaltaNiaWorkFlow;
using GaltaNiaTable = Dorneno.GaltaNias.OGaltaNiaTable;

namespace Dorneno.Workflow.Designer.WCF
{
    /// <summary>
    /// PerCall gives every operation its own instance, so the constructor (and with it the
    /// authorization check) runs on every call. ConcurrencyMode.Multiple together with per-call
    /// instances means several calls can run at once, and the only state they share is the static
    /// cache dictionaries. AspNetCompatibility is required because authorization and Authenticate
    /// read HttpContext.Current.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
    [ServiceBehavior(AddressFilterMode = AddressFilterMode.Any,
        MaxItemsInObjectGraph = 2147483647,
        InstanceContextMode = InstanceContextMode.PerCall,
        Name = "WFDesignerService",
        Namespace = "Dorneno.Workflow.Designer.WCF"
        , ConcurrencyMode = ConcurrencyMode.Multiple
        )]
    public class WFDesignerService : IWFDesignerService
    {
        /// <summary>
        /// Filled lazily by DornenoApplication, or set by the App constructor before authorization
        /// runs.
        /// </summary>
        private App m_App;
        /// <summary>
        /// Static, so one cache is shared by every per-call instance and every caller. Keys are
        /// built in GetList from the list type, the deduplication flag and the deduplication field.
        /// </summary>
        private static readonly ConcurrentDictionary<string, DataTable> m_cachedTables = new ConcurrentDictionary<string, DataTable>();
        /// <summary>
        /// Holds the insertion time for each key in m_cachedTables. GetTableFromCache compares it
        /// against CACHEMINUTES to decide whether the entry has expired.
        /// </summary>
        private static readonly ConcurrentDictionary<string, DateTime> m_cachedTimes = new ConcurrentDictionary<string, DateTime>();
        /// <summary>
        /// An entry counts as stale once it is strictly more than five minutes old.
        /// </summary>
        private const int CACHEMINUTES = 5;

        #region " Constructor "

        /// <summary>
        /// The call is authorised when its instance is created, because the instance is per call (basic
        /// HTTP has no session). If the check fails, the constructor throws and the operation does not run.
        /// </summary>
        public WFDesignerService()
        {
            // Must run before IsUserAuthorized, which reads HttpContext.Current and would
            // otherwise see a null context.
            SetRequestContext();
            IsUserAuthorized();
        }

        /// <summary>
        /// Stores the given App before authorizing, so the permission check runs against this App
        /// instead of the lazily read global one.
        /// </summary>
        public WFDesignerService(App app)
        {
            SetRequestContext();
            this.m_App = app;
            IsUserAuthorized(app);
        }

        /// <summary>
        /// Mono's WCF runs the service (its constructor and operations) off the request's thread, where
        /// HttpContext.Current is null; the request's context is the one its request context holds.
        /// </summary>
        private static void SetRequestContext()
        {
            // Walks RequestContext, then its "Context" property, then that object's "Source"
            // property through reflection. If any step is missing, oContext becomes null, so the
            // HttpContext check below simply fails instead of throwing.
            object oContext = OperationContext.Current == null ? null : OperationContext.Current.RequestContext;
            foreach (string sProperty in new[] { "Context", "Source" })
            {
                System.Reflection.PropertyInfo oProperty = oContext == null ? null : oContext.GetType().GetProperty(sProperty);
                oContext = oProperty == null ? null : oProperty.GetValue(oContext, null);
            }
            // HttpContext.Current is replaced only when the chain actually ends in an HttpContext.
            // Otherwise any existing value is left untouched.
            if (oContext is HttpContext)
            {
                HttpContext.Current = (HttpContext)oContext;
            }
            // The binding flows no transaction: an ambient one on this thread was left by Mono's WCF and is never
            // completed (every query of the operation joined it and kept its locks, so a later save waited and failed).
            System.Transactions.Transaction.Current = null;
        }

        #endregion

        #region " IsUserAuthorized "

        /// <summary>
        /// Returns normally when the call is allowed and throws a 401 HttpException otherwise. When
        /// it runs from a constructor, that exception stops the operation from running at all.
        /// </summary>
        private void IsUserAuthorized(App app = null)
        {
            // A POST whose SOAP action ends with the Authenticate operation is let through
            // unchecked, because that call is how an unauthenticated client obtains its forms
            // cookie. The action suffix is compared case-insensitively.
            if (HttpContext.Current.Request.HttpMethod == "POST" && OperationContext.Current.IncomingMessageHeaders.Action.EndsWith("/IWFDesignerService/Authenticate", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            // An authenticated user still needs the admin-node permission below. An anonymous
            // request falls straight through to the 401.
            if (HttpContext.Current.User.Identity.IsAuthenticated) { 
                // Copies the web user onto the thread, so code that reads Thread.CurrentPrincipal
                // sees the same identity as HttpContext.User.
                Thread.CurrentPrincipal = HttpContext.Current.User;
                if (app == null)
                {
                    app = this.DornenoApplication;
                }
                // The user must be allowed to control the workflows admin node. Being
                // authenticated alone is not enough.
                if (app.User.MayControlAdminNode("_WORKFLOWS", "|ADMINROOTNODE|_WORKFLOWS|"))
                    return;
            }

            throw new HttpException(401, "Unauthorized");
        }

        #endregion

        #region " Dorneno Specific "

        /// <summary>
        /// Without an explicit App, the getter reads QuanoBexGlobal.Application on first use and
        /// keeps it for the rest of this per-call instance.
        /// </summary>
        public App DornenoApplication
        {
            get
            {
                if (this.m_App == null)
                {
                    this.m_App = QuanoBexGlobal.Application;
                }

                return this.m_App;
            }
            set
            {
                this.m_App = value;
                // Setting the property also replaces the process-wide
                // QuanoBexGlobal.Application, which affects every other session that reads it.
                QuanoBexGlobal.Application = this.m_App;
            }
        }

        #endregion

        #region " IWFDesignerService implementation "

        /// <summary>
        /// Turns an encrypted forms-authentication ticket into a forms cookie for the ticket's
        /// user. It returns true only when a cookie was set.
        /// </summary>
        public bool Authenticate(string sToken)
        {
            bool bRet = false;

            try
            {
                // Nothing is done for an empty token or for a caller who is already authenticated,
                // so both of those cases return false.
                if (!string.IsNullOrEmpty(sToken) && !HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    FormsAuthenticationTicket oTicket = FormsAuthentication.Decrypt(sToken);
                    // An expired ticket is ignored. A token that fails to decrypt throws, and the
                    // catch below turns that into false.
                    if (!oTicket.Expired)
                    {
                        DornenoGlobal.SetFormsAuthenticationCookie(oTicket.Name);
                        bRet = true;
                    }
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return bRet;
        }

        public string GetToken()
        {
            return string.Empty;
        }

        /// <summary>
        /// Loads a workflow by key and makes sure it has a start link. An empty key or any
        /// exception returns null.
        /// </summary>
        public Workflow GetWorkflow(string sToken, string sWFItemKey)
        {
            Workflow RetWF = null;
            try
            {
                if (!string.IsNullOrEmpty(sWFItemKey))
                {
                    RetWF = new Workflow(sWFItemKey);
                    // The start link is looked up in this order: the stored start link, then the
                    // first of AllLinkKeys, then a newly built start-point link.
                    if (RetWF.StartLink == null)
                    {
                        // The "as" cast gives null when the first link key is not a start point,
                        // which leads to the fallback below.
                        if (RetWF.AllLinkKeys.Count > 0)
                        {
                            RetWF.StartLink = WorkflowLink.GetWorkflowLinkFromKey(RetWF.AllLinkKeys[0], false) as WorkflowStartPointLink;
                        }
                        // The fresh start point is labelled with the workflow name so it shows
                        // something in the designer.
                        if (RetWF.StartLink == null)
                        {
                            RetWF.StartLink = GetWorkflowLinkFromType(sToken, LinkTypes.StartPoint) as WorkflowStartPointLink;
                            RetWF.StartLink.DesignerDescription = RetWF.WorkflowName;
                        }

                    }
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return RetWF;
        }

        /// <summary>
        /// Returns whatever the workflow's BeginSaveWorkflow returns. A null workflow or an
        /// exception gives an empty string.
        /// </summary>
        public string BeginSaveWorkflow(string sToken, Workflow oWorkflow)
        {
            try
            {
                if (oWorkflow != null)
                {
                    return oWorkflow.BeginSaveWorkflow();
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return String.Empty;
        }

        /// <summary>
        /// Delegates to the data object's BeginSave. A null argument or an exception gives an empty
        /// string.
        /// </summary>
        public string BeginSave(string sToken, WorkflowBeginSaveData data)
        {
            try
            {
                if (data != null)
                {
                    return data.BeginSave();
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.Write(err);
            }
            return String.Empty;
        }

        /// <summary>
        /// Saves one link at the given sequence and returns the committed link. If Commit returns
        /// false or anything throws, it returns null.
        /// </summary>
        public WorkflowLink CommitWorkflowLink(String sToken, WorkflowLink WFLinkToSave, int iWFLinkSequence)
        {
            WorkflowLink RetWFLink = null;
            try
            {
                // A link sent only for display is reloaded from storage, keeping just the
                // client-side position, parent and status value (see LoadNonDisplayProperties).
                if (WFLinkToSave.ForDisplay)
                {
                    WFLinkToSave = LoadNonDisplayProperties(WFLinkToSave);
                }
                // The sequence is set after any reload, because a reload replaces the object and
                // would lose it.
                WFLinkToSave.NewSequence = iWFLinkSequence;
                if (WFLinkToSave.Commit())
                {
                    RetWFLink = WFLinkToSave;
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return RetWFLink;
        }

        /// <summary>
        /// Works like CommitWorkflowLink, but reports the result with the sender id echoed back.
        /// ItemKey stays empty unless Commit succeeds.
        /// </summary>
        public SaveWorkflowLinkResult SaveWorkflowLink(String sToken, WorkflowLink WFLinkToSave, int iWFLinkSequence, String sSenderId)
        {
            SaveWorkflowLinkResult oSaveResult = new SaveWorkflowLinkResult();
            oSaveResult.SenderId = sSenderId;
            oSaveResult.ItemKey = String.Empty;
            try
            {
                if (WFLinkToSave.ForDisplay)
                {
                    WFLinkToSave = LoadNonDisplayProperties(WFLinkToSave);
                }
                WFLinkToSave.NewSequence = iWFLinkSequence;
                if (WFLinkToSave.Commit())
                {
                    oSaveResult.ItemKey = WFLinkToSave.ItemKey;
                    // Only automatic decision links return their Conditions, so the designer can
                    // refresh them after the save.
                    if (WFLinkToSave is WorkflowAutomaticDecisionLink)
                    {
                        oSaveResult.Conditions = ((WorkflowAutomaticDecisionLink)WFLinkToSave).Conditions;
                    }
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return oSaveResult;
        }

        /// <summary>
        /// Saves a link the client has not edited beyond its position and parent. The link is
        /// always reloaded by key first, and the result follows the same rules as SaveWorkflowLink.
        /// </summary>
        public SaveWorkflowLinkResult SaveUnchangedWorkflowLink(String sToken, UnchangedWorkflowLinkData data, String sSenderId)
        {
            SaveWorkflowLinkResult oSaveResult = new SaveWorkflowLinkResult();
            oSaveResult.SenderId = sSenderId;
            oSaveResult.ItemKey = String.Empty;
            try
            {
                WorkflowLink WFLinkToSave = LoadNonDisplayProperties(data);
                if (WFLinkToSave.Commit())
                {
                    oSaveResult.ItemKey = WFLinkToSave.ItemKey;
                    if (WFLinkToSave is WorkflowAutomaticDecisionLink)
                    {
                        oSaveResult.Conditions = ((WorkflowAutomaticDecisionLink)WFLinkToSave).Conditions;
                    }
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.Write(err);
            }
            return oSaveResult;
        }

        /// <summary>
        /// Reloads the stored link and applies only Location and ParentKey from the client data. No
        /// status-table value is carried over here.
        /// </summary>
        private static WorkflowLink LoadNonDisplayProperties(UnchangedWorkflowLinkData data)
        {
            WorkflowLink RetWFLink = WorkflowLink.GetWorkflowLinkFromKey(data.ItemKey, false) as WorkflowLink;
            RetWFLink.Location = data.Location;
            RetWFLink.ParentKey = data.ParentKey;
            return RetWFLink;
        }

        /// <summary>
        /// Captures the three client-editable values before WFLinkToSave is reassigned, because the
        /// reload replaces the object with the stored version.
        /// </summary>
        private static WorkflowLink LoadNonDisplayProperties(WorkflowLink WFLinkToSave)
        {
            WFLinkPosition oWFLinkPosition = WFLinkToSave.Location;
            String sParentKey = WFLinkToSave.ParentKey;
            String sValueMemberItemKey = WFLinkToSave.StatusTableValueItemKey;
            // Loads the full stored link by key. Every property other than the three values
            // captured above comes from storage.
            WFLinkToSave = WorkflowLink.GetWorkflowLinkFromKey(WFLinkToSave.ItemKey, false) as WorkflowLink;
            WFLinkToSave.Location = oWFLinkPosition;
            WFLinkToSave.ParentKey = sParentKey;
            WFLinkToSave.SetStatusTableValueFromKey(sValueMemberItemKey);
            return WFLinkToSave;
        }

        /// <summary>
        /// Commits each path in order. Null returns false, and an empty collection returns true.
        /// </summary>
        public Boolean CommitLinkedPath(String sToken, ObservableCollection<WFLinkPath> WFLinkPathsToSave)
        {
            try
            {
                if (WFLinkPathsToSave != null)
                {
                    // An exception part way through stops the loop and returns false. Paths
                    // committed before it stay committed.
                    foreach (WFLinkPath oWFLinkPath in WFLinkPathsToSave)
                    {
                        oWFLinkPath.Commit();
                    }
                    return true;
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.Write(err);
            }
            return false;
        }

        /// <summary>
        /// Loads the source link's paths and returns its LinkedPaths even when loading threw, so
        /// the result may be incomplete.
        /// </summary>
        public ObservableCollection<WFLinkPath> GetWFLinkPathsForWorkflowLink(WorkflowLink SourceLink)
        {
            try
            {
                if (SourceLink != null)
                {
                    SourceLink.LoadWorkflowLinkPaths();
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return SourceLink != null ? SourceLink.LinkedPaths : null;
        }

        public ListData GetListData(string sToken, string sListType, string sSenderId)
        {
            return this.GetListDataInternal(sListType, sSenderId, false);
        }

        /// <summary>
        /// Turns list rows into parallel Values and DisplayMembers arrays. Deduplication applies
        /// only when the config flag is on and bAllowDuplicates is false.
        /// </summary>
        private ListData GetListDataInternal(string sListType, string sSenderId, bool bAllowDuplicates)
        {
            ListData lstData = new ListData();
            lstData.ListType = sListType;
            lstData.SenderId = sSenderId;
            ObservableCollection<DropDownItem> oCollection = this.GetListDataTableInternal(sListType, String.Empty, this.DornenoApplication.Config.DeduplicateWorkflowTableValues && !bAllowDuplicates);
            // An empty or failed list becomes one empty entry in each array instead of empty
            // arrays.
            if (oCollection == null || oCollection.Count == 0)
            {
                lstData.DisplayMembers = new String[] { String.Empty };
                lstData.Values = new String[] { String.Empty };
            }
            else
            {
                List<String> displayMemberList = new List<String>();
                List<String> valueMemberList = new List<String>();
                Int32 insertedItems = 0;
                // A non-empty list always starts with a "<None>" entry. For example, rows a/A and
                // b/B give Values ["<None>","a","b"] and DisplayMembers ["<None>","A","B"].
                valueMemberList.Add("<None>");
                displayMemberList.Add("<None>");
                foreach (DropDownItem ddItem in oCollection)
                {
                    try
                    {
                        valueMemberList.Add(ddItem.ValueMember as String);
                        displayMemberList.Add(ddItem.DisplayMember as String);
                        insertedItems++;
                    }
                    catch (Exception err)
                    {
                        System.Diagnostics.Trace.Write(err);
                    }
                }
                lstData.DisplayMembers = displayMemberList.ToArray();
                lstData.Values = valueMemberList.ToArray();
            }
            return lstData;
        }

        /// <summary>
        /// Finds the display text for a selected value in a list and reports the list size. Value
        /// matching is case-insensitive.
        /// </summary>
        public ListSelected GetListSelected(string sToken, string sListType, String sSelectedValue, string sSenderId)
        {
            ListSelected lstData = new ListSelected();
            lstData.ListType = sListType;
            lstData.SenderId = sSenderId;
            lstData.SelectedValue = sSelectedValue;
            lstData.SelectedDisplayMember = String.Empty;

            // A list type ending in "|DD" is deduplicated here when the config flag is on. Every
            // other list type is first read without deduplication.
            bool bAllowDuplicates = sListType.EndsWith("|DD");
            ListData lstFullData = this.GetListDataInternal(sListType, sSenderId, !bAllowDuplicates);
            lstData.ListSize = Math.Min(lstFullData.Values.Length, lstFullData.DisplayMembers.Length);
            // Non-DD lists stop at the first value match. DD lists keep scanning until a match has
            // an indent level above zero, so if none is indented, the last match wins.
            for (Int32 i = 0; i < lstData.ListSize; i++)
            {
                if (String.Compare(lstFullData.Values[i], sSelectedValue, true) == 0)
                {
                    lstData.SelectedDisplayMember = lstFullData.DisplayMembers[i];
                    if (!bAllowDuplicates || DropDownItem.DisplayMemberIndentLevel(lstData.SelectedDisplayMember) > 0)
                        break;
                }
            }

            // For non-DD lists with deduplication configured, the size and the selected value are
            // adjusted to the deduplicated list.
            if (!bAllowDuplicates && this.DornenoApplication.Config.DeduplicateWorkflowTableValues)
            {

                // Get the list without deduplication...
                lstFullData = this.GetListDataInternal(sListType, sSenderId, false);
                Int32 iKeysSize = Math.Min(lstFullData.Values.Length, lstFullData.DisplayMembers.Length);

                // This branch runs only when deduplication actually removed entries. For example,
                // if the full list "<None>", x/Alpha, y/Alpha (size 3) shrinks to size 2, a
                // selected "y" is replaced by the value of the first remaining entry whose display
                // member is "Alpha".
                if (iKeysSize < lstData.ListSize)
                {
                    lstData.ListSize = iKeysSize;
                    if (!String.IsNullOrEmpty(lstData.SelectedDisplayMember))
                    {
                        // Replace the selected value with the value of the first entry that has the same displayMember
                        for (Int32 i = 0; i < lstData.ListSize; i++)
                        {
                            if (String.Compare(lstFullData.DisplayMembers[i], lstData.SelectedDisplayMember, true) == 0)
                            {
                                lstData.SelectedValue = lstFullData.Values[i];
                                break;
                            }
                        }
                    }
                }

            }


            return lstData;
        }

        public ObservableCollection<DropDownItem> GetListDataTable(string sToken, string sListType, string sSortField)
        {
            return this.GetListDataTableInternal(sListType, sSortField, this.DornenoApplication.Config.DeduplicateWorkflowTableValues);
        }

        /// <summary>
        /// Builds drop-down items for a list type of the form "KIND|arg|arg". Some kinds are
        /// handled by dedicated loaders, while the rest fetch a table through GetList and map its
        /// value and display columns. Any exception returns null.
        /// </summary>
        private ObservableCollection<DropDownItem> GetListDataTableInternal(string sListType, string sSortField, Boolean bDeduplicateList)
        {
            ObservableCollection<DropDownItem> oCollection = null;
            try
            {
                String sParentKey = null;
                if (sListType != null)
                {
                    // The first segment, uppercased, selects the case. The default value column is
                    // ITEM_KEY, and the display column stays empty unless a case below sets it.
                    String[] asListTypeItems = sListType.Split('|');
                    String sValueMember = "ITEM_KEY";
                    String sDisplayMember = String.Empty;
                    String sListTypePart0 = asListTypeItems[0].ToUpper();
                    // "x|USERMENU|..." is treated as the USERMENU kind whatever the first segment
                    // is.
                    if (asListTypeItems.Length > 1 && String.Compare(asListTypeItems[1], "USERMENU", true) == 0)
                    {
                        sListTypePart0 = asListTypeItems[1].ToUpper();
                    }
                    String sFilterXml = String.Empty;
                    switch (sListTypePart0)
                    {
                        case "TABLEVALUES":
                            // Any TABLEVALUES type with an argument gets a filter on BOL1 being
                            // '0' or null. A non-empty filter also means GetList bypasses the
                            // cache.
                            if (asListTypeItems.Length > 1)
                            {
                                sFilterXml = "<FILTER><FIELD FIELDNAME='BOL1'> = '0' OR IS NULL </FIELD></FILTER>";
                            }
                            // The display-column override needs at least three segments, for
                            // example "TABLEVALUES|key|3".
                            if (asListTypeItems.Length <= 2) break;
                            sParentKey = DornenoGlobal.ConvertNullAndTrim(asListTypeItems[1]);
                            // When the parent item's TEXT2 field is set, the display column
                            // becomes TEXT plus the third segment (TEXT3 in the example), and
                            // deduplication is switched off.
                            if (sParentKey.Length > 0
                                && DornenoGlobal.ConvertNullAndTrim(this.DornenoApplication.Item.QueryField("TEXT2", sParentKey, true)).Length > 0)
                            {
                                sDisplayMember = "TEXT" + asListTypeItems[2];
                                bDeduplicateList = false;
                            }
                            break;
                        // For "WORKFLOW|CASES|SUBWORKFLOWDECISIONS", the list type is rewritten to
                        // the FOLDER form and CASEDOC to the DOCUMENT form. The DEPARTMENT filter
                        // is set for both. The third segment is compared case-sensitively.
                        case "WORKFLOW":
                            if (asListTypeItems.Length > 2 && String.Compare(asListTypeItems[2], "SUBWORKFLOWDECISIONS") == 0)
                            {
                                sFilterXml = "<FILTER><FIELD FIELDNAME='DEPARTMENT' > IS NOT NULL </FIELD></FILTER>";
                                switch (asListTypeItems[1])
                                {
                                    case "CASES":
                                        sListType = "WORKFLOW|FOLDER|SUBWORKFLOWDECISIONS|";
                                        break;
                                    case "CASEDOC":
                                        sListType = "WORKFLOW|DOCUMENT|SUBWORKFLOWDECISIONS|";
                                        break;
                                }
                            }
                            break;
                        // The appended segment changes the list type that is fetched, and with it
                        // the cache key in GetList.
                        case "ITEMPROFILES":
                            sListType += "|AUTOMATICDECISIONS";
                            break;
                        // Book types come from their own loader and skip GetList and the column
                        // mapping.
                        case "BOOKTYPE":
                            return DropDownItem.GetBookTypes(this.DornenoApplication, sListType);
                        // "BOOKS|x|DD" returns from its own loader. Other BOOKS types continue and
                        // use TEXT1 as the display column.
                        case "BOOKS":
                            if (asListTypeItems.Length > 2 && asListTypeItems[2] == "DD")
                            {
                                return DropDownItem.GetBooksDD(this.DornenoApplication, asListTypeItems[1]);
                            }
                            break;
                    }
                    // Uses the possibly rewritten sListType but the original sListTypePart0, so
                    // the column mapping below still follows the original kind.
                    DataTable dtList = this.GetList(sListType, sFilterXml, bDeduplicateList);
                    // Kinds not listed here keep ITEM_KEY as the value column and the display
                    // column set above, which may be empty.
                    switch (sListTypePart0)
                    {
                        case "TABLES":
                        case "TEMPLATES":
                        case "HTMLTEMPLATES":
                        case "BOOKS":
                            sDisplayMember = "TEXT1";
                            break;
                        case "USERS":
                        case "USERMENU":
                            sDisplayMember = "NAME";
                            break;
                        case "ITEMPROFILES":
                            sDisplayMember = "PROFILE_NAME";
                            break;
                        case "PROFILEFIELDS":
                            sDisplayMember = "DESCRIPTION";
                            sValueMember = "FIELD";
                            break;
                        case "ROLES":
                            sDisplayMember = "DISPLAYMEMBER";
                            sValueMember = "VALUEMEMBER";
                            break;
                    }
                    oCollection = DropDownItem.GetCollectionFromDataTable(dtList, sValueMember, sDisplayMember, this.DornenoApplication, bDeduplicateList, sParentKey);
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return oCollection;
        }

        /// <summary>
        /// Returns both drop-down items and field descriptions for PROFILEFIELDS lists. For any
        /// other list type, only ListType and SenderId are filled.
        /// </summary>
        public DropDownFieldInfo GetListDataWithFieldInfo(string sToken, string sListType, string sSenderId)
        {
            DropDownFieldInfo WFTableValue = new DropDownFieldInfo();
            try
            {
                WFTableValue.ListType = sListType;
                WFTableValue.SenderId = sSenderId;
                DataTable dtList = this.GetList(sListType, String.Empty, this.DornenoApplication.Config.DeduplicateWorkflowTableValues);
                // The kind check is case-insensitive. The list was already fetched, and possibly
                // cached, before this check.
                if (String.Compare(sListType.Split('|')[0], "PROFILEFIELDS", true) == 0) {
                    if (dtList != null && dtList.Rows.Count > 0)
                    {
                        WFTableValue.DropDownItems = new ObservableCollection<DropDownItem>();
                        WFTableValue.Fields = new ObservableCollection<FieldInfo>();
                        DropDownItem oTableData = null;
                        FieldInfo oFieldInfo = null;
                        // Each row produces one drop-down item (value FIELD, display DESCRIPTION)
                        // and one FieldInfo, so the two collections line up index by index.
                        foreach (DataRow dr in dtList.Rows)
                        {
                            oTableData = new DropDownItem(dr, "FIELD", "DESCRIPTION");
                            if (oTableData != null)
                            {
                                WFTableValue.DropDownItems.Add(oTableData);
                            }
                            oFieldInfo = new FieldInfo(dr);
                            if (oFieldInfo != null)
                            {
                                WFTableValue.Fields.Add(oFieldInfo);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return WFTableValue;
        }

        /// <summary>
        /// On an exception ItemType stays empty, and the key and sender id are still echoed back.
        /// </summary>
        public BookItemType GetBookItemType(String sBookKey, String sSenderId)
        {
            BookItemType oBookItem = new BookItemType { BookKey = sBookKey, SenderId = sSenderId, ItemType = String.Empty };

            try
            {
                oBookItem.ItemType = this.DornenoApplication.Item.GetItemType2(sBookKey);
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.Write(err);
            }

            return oBookItem;
        }

        /// <summary>
        /// Reads a book's display name. The key is passed through SqlEncode before it is placed in
        /// the SQL text.
        /// </summary>
        public BookName GetBookName(String sBookKey, String sSenderId)
        {
            BookName oBookName = new BookName { BookKey = sBookKey, SenderId = sSenderId, Name = String.Empty };

            try
            {
                String sSql = "SELECT IT_PARENT_KEY, TEXT1, SUBJECT1 FROM ITEM WHERE ITEM_KEY=" + this.DornenoApplication.DataConn.SqlEncode(sBookKey);
                DataRow data = this.DornenoApplication.DataConn.SqlFirstRow(sSql);
                // Items whose parent key is FOLDERACTION take their name from SUBJECT1, and all
                // others from TEXT1. Any exception, including a missing row, leaves Name empty.
                if (DornenoGlobal.ConvertNullAndTrim(data[0]) == "FOLDERACTION")
                {
                    oBookName.Name = DornenoGlobal.ConvertNullAndTrim(data[2]);
                }
                else
                {
                    oBookName.Name = DornenoGlobal.ConvertNullAndTrim(data[1]);
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.Write(err);
            }

            return oBookName;
        }

        /// <summary>
        /// A cache hit needs a stored time that is not stale and a stored table under the same key.
        /// </summary>
        private static Boolean GetTableFromCache(String sCacheKey, out DataTable dtList)
        {
            DateTime cachedTime;
            if (m_cachedTimes.TryGetValue(sCacheKey, out cachedTime))
            {
                // A stale entry is removed from both dictionaries and reported as a miss, so the
                // caller reloads it and stores it again.
                if (DateTime.Now.Subtract(cachedTime).TotalMinutes > CACHEMINUTES)
                {
                    m_cachedTimes.TryRemove(sCacheKey, out cachedTime);
                    m_cachedTables.TryRemove(sCacheKey, out dtList);
                    return false;
                }
                // If a time exists but its table is not stored yet, this returns false, and the
                // caller treats it as a miss.
                return m_cachedTables.TryGetValue(sCacheKey, out dtList);
            }
            dtList = null;
            return false;
        }

        /// <summary>
        /// TryAdd never overwrites an existing entry. When two calls load the same key at once, the
        /// first one to add wins and the other's table is simply dropped.
        /// </summary>
        private void InsertTableInCache(String sCacheKey, DataTable dtList)
        {
            // The time is stored before the table, and GetTableFromCache treats a time without a
            // table as a miss.
            m_cachedTimes.TryAdd(sCacheKey, DateTime.Now);
            m_cachedTables.TryAdd(sCacheKey, dtList);
        }

        /// <summary>
        /// Fetches the table for a list type, choosing a source by kind. Only unfiltered requests
        /// read from or write to the shared cache, and any exception returns null.
        /// </summary>
        private DataTable GetList(string sListType, String sFilterXml = null, Boolean bDeduplicateList = false, String sDeduplicateField = null)
        {
            DataTable dtList = null;
            try
            {
                Boolean bNoFilter = string.IsNullOrEmpty(sFilterXml);
                // A plain "TABLES" request without a filter is always deduplicated, whatever the
                // caller passed.
                bDeduplicateList = bDeduplicateList || (sListType == "TABLES" && bNoFilter);
                // For example, "TABLES" without a filter gives "TABLES.1". A null deduplication
                // field adds nothing to the key, and the key is built before the default field is
                // picked below.
                String sCacheKey = sListType + (bDeduplicateList ? ".1" : ".0") + sDeduplicateField;
                // With a filter, the cache is neither read nor written, because the key does not
                // include the filter.
                if (!(bNoFilter && GetTableFromCache(sCacheKey, out dtList)))
                {
                    // Picks a default column when deduplicating without an explicit field. It can
                    // still be null for kinds with no default.
                    if (bDeduplicateList && sDeduplicateField == null)
                    {
                        sDeduplicateField = this.DefaultDeduplicateField(sListType);
                    }
                    String[] asListTypeParts = sListType.Split('|');
                    // The user list is used for "USERS" itself and for any type whose second
                    // segment is USERMENU.
                    if (String.Compare(sListType, "USERS", true) == 0 || (asListTypeParts.Length > 1 && String.Compare(asListTypeParts[1], "USERMENU", true) == 0))
                    {
                        dtList = DornenoUser.GetAllUserList(this.DornenoApplication);
                    }
                    else if (String.Compare(sListType, "ROLES", true) == 0)
                    {
                        dtList = GetRoles();
                    }
                    else if (asListTypeParts.Length > 1 && String.Compare(asListTypeParts[1], "USERROLE", true) == 0)
                    {
                        dtList = GetUserRoles();
                    }
                    else
                    {
                        // When deduplicating, the deduplication field is also passed as the sort
                        // field.
                        String sSortField = (bDeduplicateList ? sDeduplicateField : String.Empty);
                        dtList = QuanoBexGlobal.GetListDataAsTable(this.DornenoApplication, sListType, String.Empty, sFilterXml, sSortField, String.Empty, bDeduplicateList);
                    }
                    // The result is stored even when it is null, and it is then returned from the
                    // cache until it expires.
                    if (bNoFilter)
                    {
                        this.InsertTableInCache(sCacheKey, dtList);
                    }
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return dtList;
        }

        /// <summary>
        /// Names ending in ACTION use SUBJECT1, and names starting with TABLES use TEXT1. Both
        /// checks are case-sensitive, and every other name gets null.
        /// </summary>
        private String DefaultDeduplicateField(String sListType)
        {
            String sDeduplicateField = null;
            if (sListType.EndsWith("ACTION"))
            {
                sDeduplicateField = "SUBJECT1";
            }
            else if (sListType.StartsWith("TABLES"))
            {
                sDeduplicateField = "TEXT1";
            }
            return sDeduplicateField;
        }

        /// <summary>
        /// Returns the first table of the roles data set, or null when there is none or loading
        /// throws.
        /// </summary>
        private DataTable GetRoles()
        {
            DataTable dt = null;
            try
            {
                var ds = ItemRole.GetRoles(this.DornenoApplication, true, true);
                if (ds != null && ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return dt;
        }

        /// <summary>
        /// Returns the first table of the user-roles data set, or null when there is none or
        /// loading throws.
        /// </summary>
        private DataTable GetUserRoles()
        {
            DataTable dt = null;
            try
            {
                var ds = DornenoUserRole.GetUserRolesWithUsers(this.DornenoApplication);
                if (ds != null && ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return dt;
        }

        public WorkflowLink GetWorkflowLinkFromType(string sToken, LinkTypes LinkType)
        {
            return WorkflowLink.GetWorkflowLinkFromType(LinkType, false); 
        }

        /// <summary>
        /// Loads a single link by key together with its linked paths.
        /// </summary>
        public WorkflowLink GetWorkflowLinkFromKey(string sToken, string sLinkkey)
        {
            WorkflowLink RetLink = WorkflowLink.GetWorkflowLinkFromKey(sLinkkey, false) as WorkflowLink;
            RetLink.LoadWorkflowLinkPaths();
            return RetLink;
        }

        /// <summary>
        /// Loads at most the first ten keys in order and ignores the rest. A null or empty key list
        /// returns null.
        /// </summary>
        public ObservableCollection<WorkflowLink> GetWorkflowLinks(string sToken, ObservableCollection<string> asLinkKeys)
        {
            if (asLinkKeys != null && asLinkKeys.Count > 0)
            {
                ObservableCollection<WorkflowLink> oRetLinks = new ObservableCollection<WorkflowLink>();

                foreach (String sLinkKey in asLinkKeys)
                {
                    WorkflowLink oWorkflowLink = WorkflowLink.GetWorkflowLinkFromKey(sLinkKey, true) as WorkflowLink;
                    oRetLinks.Add(oWorkflowLink);
                    // Im/Export 10 items at a time.
                    if (oRetLinks.Count >= 10)
                    {
                        break;
                    }
                }
                // Paths are resolved against the links in this batch, and this must happen before
                // the clearing step below.
                foreach (WorkflowLink oWorkflowLink in oRetLinks)
                {
                    oWorkflowLink.LoadWorkflowLinkPaths(oRetLinks);
                }
                // The batch is trimmed to its display properties before it is returned.
                foreach (WorkflowLink oWorkflowLink in oRetLinks)
                {
                    oWorkflowLink.ClearNonDisplayProperties();
                }
                return oRetLinks;
            }
            return null;
        }

        /// <summary>
        /// Reloads a decision link's conditions and returns them with its key and the sender id. A
        /// null link or an exception returns null.
        /// </summary>
        public SaveWorkflowLinkResult LoadConditionsForAutomaticDecision(String sToken, WorkflowAutomaticDecisionLink WFDecisionLink, String sSenderId)
        {
            try
            {
                if (WFDecisionLink != null)
                {
                    SaveWorkflowLinkResult oSaveResult = new SaveWorkflowLinkResult();
                    oSaveResult.ItemKey = WFDecisionLink.ItemKey;
                    oSaveResult.Conditions = null;
                    oSaveResult.SenderId = sSenderId;
                    WFDecisionLink.LoadDecisions();
                    oSaveResult.Conditions = WFDecisionLink.Conditions;
                    return oSaveResult;
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return null;
        }

        /// <summary>
        /// The call method and standard action are set on the link before LoadProperties, so the
        /// load runs with them.
        /// </summary>
        public ComputerActionProperties GetComputerActionProperties(string sToken, WorkflowComputerActionLink WFComputerLink, ComputerActionCallMethods CallMethod, StandardActionTypes StandardAction)
        {
            try
            {
                if (WFComputerLink != null)
                {
                    WFComputerLink.CallMethodType = CallMethod;
                    WFComputerLink.StandardAction = StandardAction;
                    WFComputerLink.LoadProperties();
                    return WFComputerLink.Properties;
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return null;
        }

        /// <summary>
        /// The "as" cast gives null when the key does not resolve to a computer action link. In
        /// that case a new computer action link is built from its type instead.
        /// </summary>
        public ComputerActionProperties GetComputerActionPropertiesData(string sToken, String sWFLinkItemKey, ComputerActionCallMethods CallMethod, StandardActionTypes StandardAction, String sSenderId)
        {
            WorkflowComputerActionLink WFComputerLink = WorkflowLink.GetWorkflowLinkFromKey(sWFLinkItemKey, false) as WorkflowComputerActionLink;
            if (WFComputerLink == null)
            {
                WFComputerLink = GetWorkflowLinkFromType(sToken, LinkTypes.ComputerAction) as WorkflowComputerActionLink;
            }
            if (WFComputerLink != null)
            {
                ComputerActionProperties RetProperties = this.GetComputerActionProperties(sToken, WFComputerLink, CallMethod, StandardAction);
                RetProperties.SenderId = sSenderId;
                return RetProperties;
            }
            return null;
        }

        /// <summary>
        /// Returns tree children for a parent key, which doubles as the list type passed to
        /// GetList. An empty key or an exception returns null.
        /// </summary>
        public ObservableCollection<CustomTreeViewItem> GetTreeViewItems(String sToken, String sParentKey)
        {
            ObservableCollection<CustomTreeViewItem> retItems = null;
            try
            {
                if (!String.IsNullOrEmpty(sParentKey))
                {
                    // Special function to load exclusive document folder  books on the first two levels...
                    if (sParentKey.StartsWith("EXCLUSIVEDOCUMENTFOLDERBOOKS|"))
                    {
                        // Replace removes every occurrence of the prefix, leaving the bare parent
                        // key. For example, "EXCLUSIVEDOCUMENTFOLDERBOOKS|K" becomes "K".
                        sParentKey = sParentKey.Replace("EXCLUSIVEDOCUMENTFOLDERBOOKS|", String.Empty);
                        retItems = CustomTreeViewItem.GetCollectionFromDataTable(this.GetList("EXCLUSIVEDOCBOOKS|" + sParentKey), "ITEM_KEY", "TEXT1", sParentKey, false, true);
                        CustomTreeViewItem exclusiveFolderItem = null;
                        // The exclusive-books list is kept only when it has exactly one item. That
                        // item is then placed first, ahead of the ordinary BOOKS children.
                        if (retItems != null && retItems.Count == 1)
                        {
                            exclusiveFolderItem = retItems[0];
                        }
                        retItems = CustomTreeViewItem.GetCollectionFromDataTable(this.GetList("BOOKS|" + sParentKey), "ITEM_KEY", "TEXT1", sParentKey, bLoadExclusiveDocumentFolderBooks: true);
                        if (exclusiveFolderItem != null)
                        {
                            retItems.Insert(0, exclusiveFolderItem);
                        }
                    }
                    else if (sParentKey.StartsWith("EXCLUSIVEDOCBOOKS|"))
                    {
                        retItems = CustomTreeViewItem.GetCollectionFromDataTable(this.GetList(sParentKey), "ITEM_KEY", "TEXT1", sParentKey, false, true);
                    }
                    else
                    {
                        retItems = CustomTreeViewItem.GetCollectionFromDataTable(this.GetList(sParentKey), "ITEM_KEY", "TEXT1", sParentKey);
                    }
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return retItems;
        }

        /// <summary>
        /// Builds the two fixed root nodes, DOCUMENT and FOLDER. An exception returns whatever was
        /// added before it.
        /// </summary>
        public ObservableCollection<CustomTreeViewItem> GetCaseTypeTreeViewItems()
        {
            ObservableCollection<CustomTreeViewItem> retItems = new ObservableCollection<CustomTreeViewItem>();
            try
            {
                retItems.Add(CustomTreeViewItem.GetItemTypeTreeViewItem("DOCUMENT"));
                // Add the special tree view item of type FOLDER, which has special properties how books get loaded..
                CustomTreeViewItem folderItem = CustomTreeViewItem.GetItemTypeTreeViewItem("FOLDER");
                // Only the FOLDER root gets this flag, and GetTreeViewItems uses it to handle that
                // folder's books.
                folderItem.LoadExclusiveDocumentFolderBooks = true;
                retItems.Add(folderItem);
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return retItems;
        }

        /// <summary>
        /// Reads the decision table of a sub-workflow. The workflow's DEPARTMENT field holds the
        /// key of the table whose values are returned.
        /// </summary>
        public ObservableCollection<DropDownItem> GetDecisionTableFromWorkflow(String sToken, String sSubworkflowKey)
        {
            try
            {
                if (!String.IsNullOrEmpty(sSubworkflowKey))
                {
                    IGaltaNiaWorkFlow WFApplication = new GaltaNiaWorkFlow(sSubworkflowKey, this.DornenoApplication);
                    String sParentKey = null;
                    if (WFApplication.ItemDataRow != null)
                    {
                        sParentKey = DornenoGlobal.ConvertNullAndTrim(WFApplication.ItemDataRow["DEPARTMENT"]);
                    }
                    // A missing item row or an empty DEPARTMENT field falls through to the empty
                    // collection.
                    if (! String.IsNullOrEmpty(sParentKey))
                    {
                        GaltaNiaTable ditDecisionTable = new GaltaNiaTable(sParentKey, this.DornenoApplication);
                        DataSet RetTable = ditDecisionTable.GetTableValues();
                        if (RetTable != null && RetTable.Tables.Count > 0)
                        {
                            return DropDownItem.GetCollectionFromDataTable(RetTable.Tables[0], "VALUEMEMBER", "DISPLAYMEMBER", null);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            // Callers always get a collection and never null, even on an exception.
            return new ObservableCollection<DropDownItem>();
        }

        /// <summary>
        /// Wraps the sub-workflow's decision-table values together with the workflow key and sender
        /// id.
        /// </summary>
        public WorkflowTableData GetResultTableDataForWorkflow(String sToken, String sWorkflowItemKey, String sSenderId)
        {
            WorkflowTableData data = new WorkflowTableData();
            data.WorkflowKey = sWorkflowItemKey;
            data.SenderId = sSenderId;
            data.TableValues = this.GetDecisionTableFromWorkflow(sToken, sWorkflowItemKey);

            return data;
        }

        /// <summary>
        /// Appends a client's exception and stack trace to a log only when error logging is
        /// configured. It returns true when logging is off, and false only when something throws.
        /// </summary>
        public Boolean WriteLog(ClientLogMetaData ClientLog)
        {
            Boolean bRet = true;
            try
            {
                if (this.DornenoApplication.Config.ErrorLogging)
                {
                    // The listener name includes the uppercased client host name, and a null
                    // HostName throws, which the catch turns into false.
                    System.Diagnostics.TraceListener oCln = new ObleRixTraceListener("WFDesigner.Client." + ClientLog.HostName.ToUpper(), this.DornenoApplication.Config.TempPath);
                    try
                    {
                        oCln.WriteLine(ClientLog.Exception + Environment.NewLine + ClientLog.StackTrace);
                    }
                    finally
                    {
                        // The listener is disposed in finally, so it is released even if the write
                        // throws.
                        oCln.Dispose();
                    }
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Creates a storage context and applies it. No app or an exception gives null.
        /// </summary>
        public WorkflowStorageContext SetAppContextForStorage()
        {
            WorkflowStorageContext WFContext = null;
            try
            {
                if (this.DornenoApplication != null)
                {
                    WFContext = new WorkflowStorageContext();
                    WFContext.SetContextForWorkflowStorage();
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return WFContext;
        }

        /// <summary>
        /// Resets the context only when one is given and an app is available, and exceptions are
        /// only traced.
        /// </summary>
        public Boolean ResetAppContextForStorage(WorkflowStorageContext WFContext)
        {
            Boolean bRet = false;
            try
            {
                if (WFContext != null && this.DornenoApplication != null)
                {
                    WFContext.ResetContextForWorkflowStorage();
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return bRet;
        }

        /// <summary>
        /// Delegates to Workflow.EndSaveWorkflow with the old and new keys, and exceptions are only
        /// traced.
        /// </summary>
        public void EndSaveWorkflow(String sOldWFKey, String sNewWFKey)
        {
            try
            {
                Workflow.EndSaveWorkflow(sOldWFKey, sNewWFKey);
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }

        }

        /// <summary>
        /// An empty key, an action that does not exist, or an exception returns a default
        /// ActionTypeProperties.
        /// </summary>
        public ActionTypeProperties GetActionTypeProperties(String sActionCodeKey)
        {
            ActionTypeProperties oProperties = new ActionTypeProperties();
            try
            {
                if (!String.IsNullOrEmpty(sActionCodeKey))
                {
                    IGaltaNia oAction = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sActionCodeKey, this.DornenoApplication, "ACTION");
                    if (oAction != null && oAction.Exists)
                    {
                        // NUM1 supplies RappleTermInDays, and BOL2 supplies CountInWorkDays.
                        oProperties.RappleTermInDays = DornenoGlobal.ConvertNullToInt32(oAction.ItemDataRow["NUM1"]);
                        oProperties.CountInWorkDays = DornenoGlobal.ConvertNullToBool(oAction.ItemDataRow["BOL2"]);
                    }
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine(err);
            }
            return oProperties;
        }

        #endregion

    }

    /// <summary>
    /// Carries a client-side error report to WriteLog, which writes Exception and StackTrace under
    /// a log name built from HostName.
    /// </summary>
    [DataContract]
    public class ClientLogMetaData
    {
        [DataMember]
        public String Exception { get; set; }
        [DataMember]
        public String StackTrace { get; set; }
        [DataMember]
        public String HostName { get; set; }
    }

}
