/*
 * Runs an advanced search in the background. It builds a temporary personal report over one
 * container, filters it with the user's saved filter plus the conditions in an XML parameter
 * document, and stores the matching item keys. BuildStatusURL has to run first: it parses
 * Parameters into m_xdParameters, resolves the container from the root's BOOK_KEY attribute, and
 * prepares the status file and OperationID. Work then calls CreateTempReport to assemble and save
 * the report, then ExecuteTempReport to generate keys and set Output and OutputAction. Work always
 * destroys the report item at the end, and a missing container or document ends the run with an
 * error status. Progress from the report and from Work's own milestones goes through
 * OnCreateReportProgressChanged.
 */
using System;
using System.Xml;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.DornenoRpt;
using Dorneno.Signing.Common;
using Dorneno.SigningService.Client;

namespace Dorneno.BackgroundServices
{
    #region "Background process"
    class DornenoBackgroundProcessAdvancedSearch : DornenoBackgroundProcess
    {
        /// <summary>
        /// Combined with the container's item key, these name the user app-status entries holding
        /// the saved filter field list and the matching value list.
        /// </summary>
        private const string FILTER_FIELDS_PREFIX = "ASPNET_FILTERFIELDS";
        private const string FILTER_VALUES_PREFIX = "ASPNET_FILTERVALUES";

        /// <summary>
        /// Container the search runs over, resolved by InitializeParameter; while it is null,
        /// CreateTempReport returns false and Work reports ERROR_ADVANCEDSEARCH.
        /// </summary>
        private IGaltaNiaContainer m_dicBook;
        /// <summary>
        /// Cache for the BookKey property; stays empty until the property is first read with a
        /// container present.
        /// </summary>
        private string m_sBookKey = string.Empty;
        private XmlDocument m_xdParameters;
        /// <summary>
        /// Report built fresh by each CreateTempReport call; its saved item is destroyed in Work's
        /// finally block.
        /// </summary>
        private DornenoRpt.DornenoRpt m_rptTempReport;

        public DornenoBackgroundProcessAdvancedSearch()
        {
            base.StoreProgressToFile = true;
            base.UseOperationIDAsProcessID = true;
            // Created here rather than in Work because BuildStatusURL also uses m_App
            // (LoadUserData, status paths) and so needs it from construction.
            m_App = CreateDornenoApp(GetName());
        }

        override public void Work()
        {
            // Starts true so that a failed precondition, a false CreateTempReport or any exception
            // leaves the error status for the finally block; only a complete successful pass
            // clears it.
            bool bShowError = true;
            try
            {
                m_App.IsAdminApp = false;      
                SetStartTime();
                WriteToProfiler("Parameters: " + Parameters, "Work");

                // Work never parses Parameters itself; the document must already have been loaded
                // by InitializeParameter through BuildStatusURL.
                if (Parameters.Length > 0 && m_xdParameters != null && m_xdParameters.DocumentElement != null)
                {
                    OnCreateReportProgressChanged(0, "REPORT_COLLECTING_DATA");

                    if (CreateTempReport())
                    {
                        OnCreateReportProgressChanged(0, "REPORT_PROCESSFILTER");
                        ExecuteTempReport();

                        // Pipe-separated key=value pairs, for example
                        // CLOSEME=1|OUTPUTACTION=RESULTXML|ITEMKEY=<container
                        // key>|OUTPUTURL=<report name> after a search with hits.
                        StatusAdditionalInfo = "CLOSEME=1|OUTPUTACTION=" + OutputAction + "|ITEMKEY=" + m_dicBook.ItemKey + "|OUTPUTURL=" + Output;
                        // ExecuteTempReport assigns Output only when at least one key was found,
                        // so an empty Output here selects the no-items message.
                        OnCreateReportProgressChanged(StatusPercentage, Output.Length == 0 ? "SEARCHRESULT_NOITEMS" : string.Empty);

                        bShowError = false;
                    }
                }
            }
            catch (Exception er)
            {
                // This also catches the exception that ExecuteTempReport rethrows; it is only
                // traced here, and bShowError turns it into the error status below.
                Trace.WriteLine(er);
            }
            finally
            {
                if (bShowError)
                {
                    StatusAdditionalInfo = "CLOSEME=1|ERROR=1";
                    OnCreateReportProgressChanged(100, "ERROR_ADVANCEDSEARCH");
                }

                Done = true;
                // Clearing the document means a later Work on this instance fails the check above
                // unless InitializeParameter reloads it.
                m_xdParameters = null;
                // The report item is only a vehicle for the query and is removed even on failure;
                // the found keys already live in the global memo.
                if (m_rptTempReport != null) m_rptTempReport.ReportItem.DestroyItem();
            }
        }

        #region "Private Methods"

        /// <summary>
        /// Builds the report named "&lt;container title&gt;_AdvancedSearch" for the container's
        /// type and profile, then applies the saved filter and hierarchy flag. It then layers one
        /// set of conditions per typed child node of the parameter root and saves the report so
        /// ExecuteTempReport can reload it by key. It returns false when there is no container or
        /// when any step throws.
        /// </summary>
        private bool CreateTempReport()
        {
            bool bContinue = false;
            try
            {
                if (m_dicBook != null)
                {
                    m_rptTempReport = new DornenoRpt.DornenoRpt(m_App);
                    // Progress from report building is routed into this process's status message
                    // and percentage.
                    m_rptTempReport.onCreateReportProgressChange += OnCreateReportProgressChanged;
                    m_rptTempReport.ShowDetailedProgress = true;

                    m_rptTempReport.Query.Show = 1;
                    m_rptTempReport.NewPersonalReport(BookKey, m_dicBook.ItemType2, m_dicBook.Title + "_AdvancedSearch", DornenoRptLayout.DornenoLayoutType.PersonalReport);
                    m_rptTempReport.Query.ItemProfileKey = m_dicBook.ItemProfileKey;
                    m_rptTempReport.Query.BookType = m_dicBook.ItemType2;
                    // Fields and sub-queries are refreshed for the profile before any filter is
                    // added; the lookups in AddFilterField and GetTargetQuery search these
                    // collections.
                    m_rptTempReport.Query.UpdateFields(m_rptTempReport.Query.ItemType, m_rptTempReport.Query.ItemProfileKey, string.Empty);
                    m_rptTempReport.Query.UpdateQueries();
                    
                    string sFilterFields = m_App.User.GetAppStatus(m_dicBook.ItemKey, 0, FILTER_FIELDS_PREFIX);
                    string sFilterValues = m_App.User.GetAppStatus(m_dicBook.ItemKey, 0, FILTER_VALUES_PREFIX);
                    // The BOL3 column of the container's row, read as a boolean, is passed on as
                    // the disable-triggers flag of the personal report filter.
                    bool bDisableTriggers = DornenoGlobal.ConvertNullToBool(m_dicBook.ItemDataRow["BOL3"]);

                    m_rptTempReport.SetPersonalReportFilter(sFilterFields, sFilterValues, false, bDisableTriggers, string.Empty);

                    if (m_dicBook.IsHierarchicalBook)
                    {
                        m_rptTempReport.Query.IncludeChildBookKeys = true;
                    }

                    DornenoRptQuery rptqTarget = null;
                    string sItemType = string.Empty;
                    // The TYPE attribute of each child node picks where its conditions go,
                    // compared case-insensitively; nodes with no TYPE are skipped.
                    foreach (XmlNode xnNode in m_xdParameters.DocumentElement.ChildNodes)
                    {
                        sItemType = DornenoGlobal.GetAttributeValueFromNode(xnNode, "TYPE", string.Empty);
                        if (sItemType.Length == 0) continue;

                        switch (sItemType.ToUpper())
                        {
                            // Every grandchild with a NAME attribute becomes a condition on that
                            // field of the main query, using its inner text as the condition;
                            // grandchildren without NAME are ignored.
                            case "MAINBOOKFILTER":
                                {
                                    foreach (XmlNode xnChildNode in xnNode.ChildNodes)
                                    {
                                        if (xnChildNode.Attributes["NAME"] != null)
                                        {
                                            AddFilterField(m_rptTempReport.Query, xnChildNode.Attributes["NAME"].Value, xnChildNode.InnerText);
                                        }
                                    }
                               
                                    break;
                                }
                            case "MEMO":
                                {
                                    AddFilterField(m_rptTempReport.Query, "MEMO", xnNode.InnerText);
                                    break;
                                }
                            // Without an XSDSCHEMAKEY attribute the node is ignored; otherwise the
                            // schema key and the node's text become the XML data filter.
                            case "XMLFILTER":
                                {
                                    if (xnNode.Attributes["XSDSCHEMAKEY"] != null)
                                    {
                                        m_rptTempReport.Query.XsdSchema = xnNode.Attributes["XSDSCHEMAKEY"].Value;
                                        m_rptTempReport.Query.XmlDataFilter = xnNode.InnerText;
                                    }
                                    break;
                                }
                            // Any other type names a sub-query, which is found or created by
                            // GetTargetQuery, made visible and given the NAME conditions; a type
                            // with no matching query is dropped silently.
                            default:
                                {
                                    rptqTarget = GetTargetQuery(sItemType);
                                    if (rptqTarget != null)
                                    {
                                        rptqTarget.Show = 1;

                                        foreach (XmlNode xnChildNode in xnNode.ChildNodes)
                                        {
                                            if (xnChildNode.Attributes["NAME"] != null)
                                            {
                                                AddFilterField(rptqTarget, xnChildNode.Attributes["NAME"].Value, xnChildNode.InnerText);
                                            }
                                        }
                                    }

                                    break;
                                }
                        }
                    }

                    // Saving gives the report an item key, which ExecuteTempReport uses to reload
                    // the report before generating results.
                    m_rptTempReport.SaveToItem();
                    bContinue = true;
                }
            }
            catch (Exception er)
            {
                Trace.WriteLine(er);
                bContinue = false;
            }
            return bContinue;
        }

        /// <summary>
        /// Maps a TYPE value to the sub-query that should receive its conditions; returns null when
        /// none is found or when the lookup throws.
        /// </summary>
        private DornenoRptQuery GetTargetQuery(string sItemType)
        {
            DornenoRptQuery rptqTarget = null;
            try
            {
                switch (sItemType.ToUpper().Trim())
                {
                    case "TABS":
                        {
                            // If no TABS query exists, one is created under the main query with
                            // its application, report and parent links set, so later field
                            // additions work on it.
                            rptqTarget = m_rptTempReport.Query.FindQuery("TABS");
                            if (rptqTarget == null)
                            {
                                //Added the query
                                rptqTarget = new DornenoRptQuery(m_App);
                                rptqTarget.Fields.Application = m_App;
                                rptqTarget.Rpt = m_rptTempReport;
                                rptqTarget.Parent = m_rptTempReport.Query.Queries;
                                m_rptTempReport.Query.Queries.Add(rptqTarget);
                                rptqTarget.ItemType = sItemType;
                            }

                            break;
                        }
                    case "WORKFLOWLINKINSTANCE":
                        {
                            // WORKFLOWLINKINSTANCE sits under WORKFLOWINSTANCE. The parent is
                            // shown and given a SEQUENCE condition that accepts both null and
                            // non-null values, so it is included without narrowing its rows. Null
                            // is returned when the parent is absent.
                            rptqTarget = m_rptTempReport.Query.FindQuery("WORKFLOWINSTANCE");
                            if (rptqTarget != null)
                            {
                                rptqTarget.Show = 1;
                                AddFilterField(rptqTarget, "SEQUENCE", "IS NOT NULL OR IS NULL");
                                rptqTarget = rptqTarget.FindQuery("WORKFLOWLINKINSTANCE");
                            }
                            break;
                        }
                    default:
                        {
                            // The switch compares a trimmed, upper-cased copy, but this lookup
                            // uses sItemType exactly as it came from the XML.
                            rptqTarget = m_rptTempReport.Query.FindQuery(sItemType);
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return rptqTarget;
        }

        /// <summary>
        /// Finds the named field in the query or appends a new one, then sets its first condition
        /// and makes it visible. A null query is ignored, and exceptions are traced rather than
        /// passed on.
        /// </summary>
        private void AddFilterField(DornenoRptQuery rptqQury, string sField, string sFilterCondition)
        {
            try
            {
                if (rptqQury == null) return;

                DornenoRptField rptfField = rptqQury.Fields.FindField(sField);
                if (rptfField == null)
                {
                    rptfField = new DornenoRptField();
                    rptfField.Application = m_App;
                    rptfField.Name = sField;
                    rptfField.Parent = rptqQury.Fields;
                    rptqQury.Fields.Add(rptfField);
                }

                rptfField.QueryCond1 = sFilterCondition;
                rptfField.Show = 1;

                // Only the first sub-query (Level above 0) to receive a condition is recorded. For
                // example, for a WORKFLOWLINKINSTANCE node, the SEQUENCE condition added to
                // WORKFLOWINSTANCE is recorded first, and conditions on the main query never are.
                if (m_rptTempReport.AdvancedSearchRptQuery == null && rptqQury.Level > 0)
                {
                    m_rptTempReport.AdvancedSearchRptQuery = rptqQury;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        private void ExecuteTempReport()
        {
            string sKeys = string.Empty;
            try
            {
                // Reloads the report saved by CreateTempReport. The result is expected to hold an
                // Items node with a Count attribute and Item children carrying Key attributes.
                m_rptTempReport.FromKey(m_rptTempReport.ReportItem.ItemKey);
                XmlDocument xdResult = m_rptTempReport.GenerateKeys();
                if (xdResult != null && xdResult.DocumentElement != null)
                {
                    XmlNode xnItems = xdResult.DocumentElement.SelectSingleNode("Items");
                    if (xnItems != null)
                    {
                        // A missing Count defaults to "0" and takes the no-result branch; a
                        // positive Count with no Item children stores an empty key list.
                        if (DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetAttributeValueFromNode(xnItems, "Count", "0")) > 0)
                        {
                            //Add keys
                            foreach (XmlNode xnItem in xnItems.SelectNodes("Item"))
                            {
                                DornenoGlobal.AddStringToList(ref sKeys, DornenoGlobal.GetAttributeValueFromNode(xnItem, "Key", string.Empty), "|");
                            }
                            // The keys, joined with "|", go into a global memo whose key depends
                            // only on the user name, so each user has one advanced-search slot.
                            m_App.Config.SetGlobalMemo(m_App.User.UserName + "_ADVANCEDSEARCH", sKeys, false);
                            Output = m_rptTempReport.ReportName;
                            OutputAction = "RESULTXML";
                        }
                        else
                        {
                            OutputAction = "NORESULTXML";
                        }

                        // Reached only when an Items node exists; otherwise neither the percentage
                        // nor OutputAction is changed here.
                        StatusPercentage = 100;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                // Rethrown so that Work's catch runs and bShowError stays true.
                throw;
            }
        }

        /// <summary>
        /// Parses Parameters only once per instance, then resolves the BOOK_KEY attribute to a
        /// container. Any failure is traced and leaves m_dicBook unchanged, usually null.
        /// </summary>
        private void InitializeParameter()
        {
            try
            {
                if (m_xdParameters == null)
                {
                    m_xdParameters = DornenoGlobal.CreateXmlDocument(Parameters, true, true);
                }

                if (m_xdParameters != null &&
                    m_xdParameters.DocumentElement != null &&
                    m_xdParameters.DocumentElement.Attributes["BOOK_KEY"] != null)
                {
                    m_dicBook = (IGaltaNiaContainer)GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_xdParameters.DocumentElement.Attributes["BOOK_KEY"].Value, m_App, "CONTAINER");
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        #endregion

        #region "Event Handlers"

        /// <summary>
        /// Receives both the report's progress events and Work's own milestones; sStatus is a
        /// message key handed to SetStatusMessage.
        /// </summary>
        void OnCreateReportProgressChanged(int iProgress, string sStatus)
        {
            WriteToProfiler("Status Changed: " + iProgress.ToString() + " " + sStatus, "OnCreateReportProgressChanged");
            SetStatusMessage(sStatus);
            StatusPercentage = iProgress;
        }

        #endregion

        #region "Override Public Methods"

        public override string GetName()
        {
            return "WEB_ADVANCEDSEARCH";
        }

        /// <summary>
        /// Must run before Work. It loads parameters and user data, then points the status file and
        /// URL at the container. It sets OperationID to "&lt;container key&gt;-&lt;user&gt;" and
        /// deletes any existing status file, so progress from an earlier run is not shown. If no
        /// container is found, StatusURL is returned unchanged.
        /// </summary>
        public override string BuildStatusURL()
        {
            try
            {
                InitializeParameter();
                m_App.User.LoadUserData(this.User);

                if (m_dicBook != null)
                {
                    StatusFilePath = m_App.Item.GetStatusFilePath(m_dicBook.ItemKey, "CONTAINER");
                    StatusURL = m_App.Item.GetStatusFileHTMLURL(m_dicBook);
                    OperationID = m_dicBook.ItemKey + "-" + User;

                    if (DornenoFSO.FileExists(StatusFilePath))
                    {
                        DornenoFSO.DeleteFile(StatusFilePath);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return StatusURL;
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// Derived lazily from the container's key and cached; while the container is null it stays
        /// empty and is tried again on the next read.
        /// </summary>
        string BookKey
        {
            get
            {
                if (string.IsNullOrEmpty(m_sBookKey) && m_dicBook != null)
                {
                    m_sBookKey = m_App.Item.GetBookKeyFromParentKey(m_dicBook.ItemKey);
                }

                return m_sBookKey;
            }
        }
        #endregion
    };
    #endregion
}
